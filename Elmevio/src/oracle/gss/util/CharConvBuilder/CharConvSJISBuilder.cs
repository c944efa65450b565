/*
 * A builder whose constructor replaces the inherited converter field with a
 * CharacterConverterSJIS, which the inherited buildGLB then fills and archives.
 */
using oracle.sql;

namespace oracle.gss.util.CharConvBuilder
{
	public class CharConvSJISBuilder : CharConv12ByteBuilder
	{
		public const bool DEBUG = false;
		public static readonly string CHARCONVSUPERSUPERCLASS = "CharacterConverter";
		public static readonly string CHARCONVSUPERCLASS = "CharacterConverterSJIS";

		public CharConvSJISBuilder()
		{
			charConv12ByteObj = new oracle.sql.converter.CharacterConverterSJIS();
		}
	}
}
