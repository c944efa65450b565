namespace elmevio.htmlparser.parser.css.intf
{
	/// <summary>
	/// Parses CSS; both methods report failure through return values instead of exceptions.
	/// </summary>
	public interface CSSParser
	{
		/// <param name="s">Must not be null. Not even empty string.</param>
		/// <returns>This function tries to be very robust, so it will never
		/// throw exception (unless heap exhausted).
		/// 
		/// If reporting some errors from parsing: this method returns StyleSheet
		/// with empty list and null rules - and errors are stored in
		/// ElmevioLog.</returns>
		elmevio.htmlparser.parser.css.intf.types.StyleSheet tryParseStyleSheet(string s);
		/// <summary>
		/// Tries to parse style attribute value
		/// </summary>
		/// <returns>NULL if passed form is not recognized</returns>
		elmevio.convertschema.StyleDeclaration tryParseStyleDeclaration(string s);
	}
}
