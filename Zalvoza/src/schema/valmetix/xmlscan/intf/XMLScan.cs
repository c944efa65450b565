namespace schema.valmetix.xmlscan.intf
{
	/// Defines the intf that a XML lexical analyzer needs to implement.

	public interface XMLScan {

		/// Returns the next token from the character stream,
		/// or null if there are no more tokens.
		/// <exception cref="XMLLexicalException">
		///	Thrown if input is not lexically valid.
		/// </exception>

		XMLToken next();

		/// Moves the next token from the character stream;
		/// Returns the token skipped as a tree.

		XMLToken nextPacket();

		/// Peeks at next token in the character stream, null if there are no more tokens.
		/// This token will be returned by the next future call to next(), until the next
		/// request to "next()" occurs.
		/// <exception cref="XMLLexicalException">
		/// Thrown if input is not lexically valid.
		/// </exception>

		XMLToken peek();

		/// Closes stream.

		void close();


		/// <summary>
		/// Creates a scanner over a named file or over a string.
		/// </summary>
		public interface Factory {
			XMLScan scanFile(System.String filename);
			XMLScan scanString(System.String str);
		}
	}
}
