/*
 * A builder whose constructor swaps in a CharacterConverter2ByteFixed object, so the inherited
 * buildGLB fills and archives that converter instead of the default one.
 */
using oracle.sql;

namespace oracle.gss.util.CharConvBuilder
{
	public class CharConv2ByteFixedBuilder : CharConv12ByteBuilder
	{
			public const bool DEBUG = false;
		public static readonly string CHARCONVSUPERSUPERCLASS = "CharacterConverter";
		public static readonly string CHARCONVSUPERCLASS = "CharacterConverter2ByteFixed";

		public CharConv2ByteFixedBuilder()
		{
			charConv12ByteObj = new oracle.sql.converter.CharacterConverter2ByteFixed();
		}
	}
}
