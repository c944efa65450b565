namespace zalvoza.ocean.net
{
	/// <summary>
	/// Listening socket that yields one ScmSocket per client.
	/// </summary>
	public interface ScmServerSocket
	{
		void close();

		/// <summary>
		/// Wait for a connection from a client.
		/// 
		/// This method blocks until a connection to a client is accepted.
		/// </summary>
		
		ScmSocket accept();
	}
}
