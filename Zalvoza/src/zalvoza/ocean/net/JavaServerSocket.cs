/*
 * Adapts a java.net.ServerSocket to ScmServerSocket: each accepted connection gets the configured
 * keep-alive flag and is wrapped in a JavaSocket, while IOExceptions from close are ignored and
 * those from accept become null.
 */
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	public class JavaServerSocket : ScmServerSocket
	{
		private readonly java.net.ServerSocket socket;
		private readonly bool keepAlive;
		public JavaServerSocket(java.net.ServerSocket socket)
		{
			this.socket = socket;
			this.keepAlive = true;
		}
		
		public JavaServerSocket(java.net.ServerSocket socket, bool keepAlive)
		{
			this.socket = socket;
			this.keepAlive = keepAlive;
		}
		
		public virtual void  close()
		{
			try
			{
				socket.close();
			}
			catch (java.io.IOException)
			{
				// don't care
			}
		}
		
		public virtual ScmSocket accept()
		{
			try
			{
				java.net.Socket s = socket.accept();
				if (s == null)
				{
					return null;
				}
				SocketUtils.setKeepAlive(s, keepAlive);
				return new JavaSocket(s);
			}
			catch (java.io.IOException)
			{
				// A null result is what ends the accept loop in MultiServerSocket, including after
				// close.
				return null;
			}
		}
	}
}
