using System;
namespace oracle.gss.util.CharConvBuilder
{
	using java.io;

	/// <summary>
	/// CharDataParser for the data files of character sets whose codes take up to four bytes;
	/// the header entries it reads are the same.
	/// </summary>
	public class BigCharDataParser : CharDataParser
	{
		/// <exception cref="IOException"/>
		public BigCharDataParser(FileInputStream @in) : base(@in)
		{
		}
	}
}
