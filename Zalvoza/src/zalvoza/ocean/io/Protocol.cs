namespace zalvoza.ocean.io
{
	/// <summary>
	/// Reads and writes objects over a stream.
	/// </summary>
	public interface Protocol
	{
	  /// <summary>
	  /// Writes an object to this stream;
	  /// serialization used is implementation-dependent.
	  /// </summary>
	  /// <param name="obj">Object to be written.</param>
		void write(object obj);


	  /// <summary>
	  /// Reads the next object from this stream.
	  /// </summary>
	  /// <returns>The next object from this stream.</returns>

		object read();
	}
}
