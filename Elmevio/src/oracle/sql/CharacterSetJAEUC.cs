/*
 * Reads and writes EUC-style Japanese byte sequences for converters of group id 2. Bytes up to 127
 * are single characters, lead byte 143 begins a three-byte character, and any other byte above 127
 * begins a two-byte one. The bytes are packed high byte first into one int.
 */
namespace oracle.sql
{
	using CharacterConverter = oracle.sql.converter.CharacterConverter;
	using CharacterConverterJAEUC = oracle.sql.converter.CharacterConverterJAEUC;
	using SQLException = java.sql.SQLException;
	
	public class CharacterSetJAEUC:CharacterSetWithConverter
	{
		public static readonly System.String CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterJAEUC";
		public const short MAX_7BIT = (short) 127;
		public const short LEADINGCODE = (short) 143;
		// Value lost; no caller determines it.
		public static java.lang.Class m_charConvSuperclass;
		public CharacterSetJAEUC(int param0, CharacterConverterJAEUC param1):base(param0, param1)
		{
		}
		public static CharacterSetJAEUC getInstance(int id, CharacterConverter converter)
		{
			if (converter.getGroupId() == 2)
			{
				CharacterSetJAEUC localCharacterSetJAEUC = new CharacterSetJAEUC(id, (CharacterConverterJAEUC) converter);
				return localCharacterSetJAEUC;
			}
			return null;
		}
		
		public override int decode(CharacterWalker param0)
		{
			int i = param0.bytes[param0.next] & 0xff;
			param0.next++;
			if (i > MAX_7BIT)
			{
				// For 0xA4 0xA2 the result is 0xA4A2; for 143 0xB0 0xA1 it is 0x8FB0A1.
				if (i != LEADINGCODE)
				{
					// When the array ends early, the bytes read so far are returned without an
					// exception.
					if (param0.bytes.Length > param0.next)
					{
						i = (i << 8) | (param0.bytes[param0.next] & 0xff);
						param0.next++;
					}
				}
				else
				{
					for (int j = 0; j < 2; j++)
						if (param0.bytes.Length > param0.next)
						{
							i = (i << 8) | (param0.bytes[param0.next] & 0xff);
							param0.next++;
						}
				}
			}
			return i;
		}
		
		public override void  encode(CharacterBuffer param0, int param1)
		{
			int i = 0;
			int j = 1;
			// For 0xA4A2 the loop ends with i=8 and j=2. need reserves j bytes, and bytes are
			// written from bit i down to bit 0.
			while (((param1 >> i) & ~0xff) != 0)
			{
				i = (short) (i + 8);
				j = (short) (j + 1);
			}
			need(param0, j);
			// Bytes go out high byte first, matching the order in which decode packs them.
			for (; i >= 0; i = (short) (i - 8))
				param0.bytes[param0.next++] = (sbyte) ((param1 >> i) & 0xff);
		}
	}
}
