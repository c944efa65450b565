/*
 * Reads and writes Shift-JIS style byte sequences for converters of group id 4. A character is one
 * or two bytes, and decode packs a two-byte character into an int with the lead byte high.
 */
namespace oracle.sql
{
	using CharacterConverter = oracle.sql.converter.CharacterConverter;
	using CharacterConverterSJIS = oracle.sql.converter.CharacterConverterSJIS;
	using SQLException = java.sql.SQLException;
	
	public class CharacterSetSJIS:CharacterSetWithConverter
	{
		public static readonly System.String CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterSJIS";
		public const short MAX_7BIT = (short) 127;
		public const short MIN_8BIT_SB = (short) 161;
		public const short MAX_8BIT_SB = (short) 223;
		// Value lost; no caller determines it.
		public static java.lang.Class m_charConvSuperclass;
		public CharacterSetSJIS(int param0, CharacterConverterSJIS param1):base(param0, param1)
		{
		}
		public static CharacterSetSJIS getInstance(int id, CharacterConverter converter)
		{
			if (converter.getGroupId() == 4)
			{
				CharacterSetSJIS localCharacterSetSJIS = new CharacterSetSJIS(id, (CharacterConverterSJIS) converter);
				return localCharacterSetSJIS;
			}
			return null;
		}
		public override int decode(CharacterWalker param0)
		{
			int i = param0.bytes[param0.next] & 0xff;
			param0.next++;
			// Bytes 128–160 and 224–255 are lead bytes needing a trail byte, while 0–127 and
			// 161–223 stand alone; so 0xB1 gives 177, but 0x82 0xA0 gives 0x82A0.
			if (i > MAX_8BIT_SB || (i > MAX_7BIT && i < MIN_8BIT_SB))
			{
				// A lead byte at the end of the array throws, with next already past it.
				if (param0.bytes.Length > param0.next)
				{
					i = (i << 8) | (param0.bytes[param0.next] & 0xff);
					param0.next++;
				}
				else
				{
					SQLException localSQLException = new SQLException("destination too small");
					throw localSQLException;
				}
			}
			return i;
		}
		
		public override void  encode(CharacterBuffer param0, int param1)
		{
			int i = 0;
			int j = 1;
			// For 0x82A0 the loop ends with i=8 and j=2. need reserves j bytes, and bytes are
			// written from bit i down to bit 0.
			while ((param1 >> (i + 8)) != 0)
			{
				i = (short) (i + 8);
				j = (short) (j + 1);
			}
			need(param0, j);
			// A code below 256 leaves i at 0 and writes one byte.
			for (; i >= 0; i = (short) (i - 8))
				param0.bytes[param0.next++] = (sbyte) ((param1 >> i) & 0xff);
		}
	}
}
