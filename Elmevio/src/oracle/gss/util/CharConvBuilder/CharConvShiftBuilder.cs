/*
 * A builder whose constructor replaces the inherited converter field with a
 * CharacterConverterShift, which the inherited buildGLB then fills and archives.
 */
using oracle.sql;

namespace oracle.gss.util.CharConvBuilder
{
	public class CharConvShiftBuilder : CharConv12ByteBuilder
	{
			public const bool DEBUG = false;
		public static readonly string CHARCONVSUPERSUPERCLASS = "CharacterConverter";
		public static readonly string CHARCONVSUPERCLASS = "CharacterConverterShift";

		public CharConvShiftBuilder()
		{
			charConv12ByteObj = new oracle.sql.converter.CharacterConverterShift();
		}
	}
}
