/*
 * Opens a new outbound connection to the fixed host and port on each connect call, wrapping it in
 * a JavaSocket; a failed connection is rethrown as OceanIOException, so connect never returns
 * null.
 */
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	
	
	public class JavaSocketFactory : ScmSocketFactory
	{
		
		private readonly System.String host;
		private readonly int port;
		public JavaSocketFactory(System.String host, int port)
		{
			this.host = host;
			this.port = port;
		}
		
		public virtual ScmSocket connect()
		{
			java.net.Socket s;
			try
			{
				s = new java.net.Socket(host, port);
			}
			catch (java.io.IOException e)
			{
				throw new OceanIOException(e);
			}
			
			ScmSocket ret = new JavaSocket(s);
			
			return ret;
		}
		
		
	}
}
