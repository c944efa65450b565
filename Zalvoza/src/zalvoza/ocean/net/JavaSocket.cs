/*
 * Wraps a java.net.Socket as an ScmSocket, rethrowing IOExceptions from the stream lookups as
 * OceanIOException, delegating close to ScmUtils.closeSock and letting keep-alive be switched on
 * after construction.
 */
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	
	
	public class JavaSocket : ScmSocket
	{
		private readonly java.net.Socket socket;
		
		public JavaSocket(java.net.Socket socket)
		{
			this.socket = socket;
		}
		
		public virtual java.io.InputStream getInputStream()
		{
			try
			{
				return socket.getInputStream();
			}
			catch (java.io.IOException ioe)
			{
				throw new OceanIOException(ioe);
			}
		}
		
		public virtual java.io.OutputStream getOutputStream()
		{
			try
			{
				return socket.getOutputStream();
			}
			catch (java.io.IOException ioe)
			{
				throw new OceanIOException(ioe);
			}
		}
		
		public virtual void  close()
		{
			ScmUtils.closeSock(socket);
		}
		
		public virtual void  keepAlive()
		{
			SocketUtils.setKeepAlive(socket, true);
		}
		
		public override System.String ToString()
		{
			// Appends the wrapped socket's own text so log lines, such as the one in
			// Greetings.greet, show which connection was involved.
			return base.ToString() + "(" + socket + ")";
		}
	}
}
