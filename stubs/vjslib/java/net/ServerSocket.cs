// Stand-in for the Visual J# runtime (vjslib): java.net.ServerSocket, written from the project's callers.
// A TCP listener over System.Net.Sockets.TcpListener, on all local addresses.
using Sockets = global::System.Net.Sockets;

namespace java.net
{
	public class ServerSocket
	{
		private readonly Sockets.TcpListener listener;

		public ServerSocket(int port) : this(port, 50) { }

		public ServerSocket(int port, int backlog)
		{
			try
			{
				listener = new Sockets.TcpListener(global::System.Net.IPAddress.Any, port);
				listener.Start(backlog > 0 ? backlog : 50);
			}
			catch (Sockets.SocketException e) { throw new java.net.SocketException(e.Message); }
		}

		/// <summary>Waits for the next connection.</summary>
		public virtual Socket accept()
		{
			try { return new Socket(listener.AcceptTcpClient()); }
			catch (Sockets.SocketException e) { throw new java.net.SocketException(e.Message); }
			catch (global::System.ObjectDisposedException) { throw new java.net.SocketException("Socket is closed"); }
			catch (global::System.InvalidOperationException) { throw new java.net.SocketException("Socket is closed"); }
		}

		public virtual void close() { listener.Stop(); }
	}
}
