namespace ocean.pdfgenerator.codec
{
	/// <summary>
	/// Versions of the charset map files (*.ccs) that Mappers hands to UnicodeMapper.create as the
	/// line format to read. A CCSV1 line is "unicode byte ; glyph-name" (hex numbers, read as
	/// UnicodeMapper.TYPE_SYMBZAPF); a CCSV2 line is "unicode byte" (read as
	/// UnicodeMapper.TYPE_SYMBTT, the byte-to-Unicode table of a symbolic TrueType font).
	/// </summary>
	public class CharsetCodec
	{
		public const int CCSV1 = 1;
		public const int CCSV2 = 2;
	}
}
