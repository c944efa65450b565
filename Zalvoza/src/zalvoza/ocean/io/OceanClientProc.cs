using zalvoza.ocean.net;

namespace zalvoza.ocean.io
{
	/// When a server accepts a connection from a client, the
	/// OceanClientProc is run with the established socket as an argument.

	public interface OceanClientProc
	{
		/// <summary>
		/// Runs once per accepted client connection.
		/// </summary>
		void run(ScmSocket socket);
	}
}
