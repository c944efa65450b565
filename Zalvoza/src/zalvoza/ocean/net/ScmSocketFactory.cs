namespace zalvoza.ocean.net
{
	/// <summary>
	/// A socket factory used by simulation to run in place of the
	/// java.net.Socket socket factory.
	/// </summary>

	public interface ScmSocketFactory {
		/// Connect to server.

		ScmSocket connect();
	}
}
