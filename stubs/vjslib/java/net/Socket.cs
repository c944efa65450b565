// Stand-in for the Visual J# runtime (vjslib): java.net.Socket, written from the project's callers.
// A TCP client over System.Net.Sockets.TcpClient.
using Sockets = global::System.Net.Sockets;

namespace java.net
{
	public class Socket
	{
		private readonly Sockets.TcpClient client;
		private java.io.InputStream input;
		private java.io.OutputStream output;

		public Socket(string host, int port)
		{
			try { client = new Sockets.TcpClient(host, port); }
			catch (Sockets.SocketException e)
			{
				// A refused connection gives a plain SocketException here, where Java throws its
				// subclass ConnectException.
				if (e.SocketErrorCode == Sockets.SocketError.HostNotFound || e.SocketErrorCode == Sockets.SocketError.NoData) throw new UnknownHostException(host);
				throw new java.net.SocketException(e.Message);
			}
		}

		internal Socket(Sockets.TcpClient client) { this.client = client; }

		private Sockets.NetworkStream stream()
		{
			try { return client.GetStream(); }
			catch (global::System.ObjectDisposedException) { throw new java.net.SocketException("Socket is closed"); }
			catch (global::System.InvalidOperationException e) { throw new java.net.SocketException(e.Message); }
		}

		public virtual java.io.InputStream getInputStream() { lock (this) return input ?? (input = new java.io.FileInputStream(stream())); }

		public virtual java.io.OutputStream getOutputStream() { lock (this) return output ?? (output = new java.io.FileOutputStream(stream())); }

		public virtual void setTcpNoDelay(bool on)
		{
			try { client.NoDelay = on; }
			catch (global::System.ObjectDisposedException) { throw new java.net.SocketException("Socket is closed"); }
		}

		public virtual void close() { client.Close(); }
	}
}
