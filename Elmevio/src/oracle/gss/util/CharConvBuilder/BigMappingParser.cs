using System;
namespace oracle.gss.util.CharConvBuilder
{
	using java.io;

	/// <summary>
	/// MappingParser for character sets whose codes take up to four bytes: each value is read
	/// as a 32-bit unsigned number.
	/// </summary>
	public class BigMappingParser : MappingParser
	{
		public BigMappingParser(System.String keyword, java.io.StreamTokenizer tokenizer, MappingSetter mappingSetter) : base(keyword, tokenizer, mappingSetter)
		{
		}

		/// <exception cref="IOException"/>
		override public int readValue(java.io.StreamTokenizer tokenizer)
		{
			return (int)TokenParser.getLong(tokenizer);
		}
	}
}
