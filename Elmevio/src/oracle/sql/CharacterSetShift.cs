/*
 * Handles a shift-based encoding for converters of group id 7, where control byte 14 starts
 * two-byte mode and 15 returns to single bytes. decode uses fixed lead-byte ranges and keeps no
 * shift state. encode scans the buffer's earlier bytes for the current mode and inserts a shift
 * byte when the character's width needs it.
 */
namespace oracle.sql
{
	using CharacterConverter = oracle.sql.converter.CharacterConverter;
	using CharacterConverterShift = oracle.sql.converter.CharacterConverterShift;
	using SQLException = java.sql.SQLException;
	
	public class CharacterSetShift:CharacterSetWithConverter
	{
		public static readonly System.String CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterShift";
		public const short MAX_7BIT = (short) 127;
		public const short MIN_8BIT_SB = (short) 161;
		public const short MAX_8BIT_SB = (short) 223;
		// Value lost; no caller determines it.
		public static java.lang.Class m_charConvSuperclass;
		public CharacterSetShift(int param0, CharacterConverterShift param1):base(param0, param1)
		{
		}
		public static CharacterSetShift getInstance(int id, CharacterConverter converter)
		{
			if (converter.getGroupId() == 7)
			{
				CharacterSetShift localCharacterSetShift = new CharacterSetShift(id, (CharacterConverterShift) converter);
				return localCharacterSetShift;
			}
			return null;
		}
		public override int decode(CharacterWalker param0)
		{
			int i = param0.bytes[param0.next] & 0xff;
			param0.next++;
			if (i > MAX_8BIT_SB || (i > MAX_7BIT && i < MIN_8BIT_SB))
			{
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
			int i = param0.next - 1;
			int j = 1;
			// The backward scan from next-1 stops at the nearest 14 or 15; j is 0 after 14 and 1
			// after 15 or when none is found, so an empty buffer means single-byte mode.
			while (i >= 0)
			{
				if (param0.bytes[i] == 15)
				{
					j = 1;
					break;
				}
				if (param0.bytes[i] == 14)
				{
					j = 0;
					break;
				}
				i--;
			}
			int k = 0;
			int m = 1;
			while ((param1 >> (k + 8)) != 0)
			{
				k = (short) (k + 8);
				m = (short) (m + 1);
			}
			// Codes wider than two bytes throw before any space is reserved.
			if (m > 2)
			{
				SQLException localSQLException = new SQLException("Character invalid, too many bytes");
				throw localSQLException;
			}
			int n = 0, i1 = 0;
			// m grows by one for the shift byte; for example, after a 14 the code 0x41 is written
			// as 15 then 0x41.
			if ((m == 1) && (j == 0))
			{
				n = 1;
				m = (short) (m + 1);
			}
			else if ((m == 2) && (j != 0))
			{
				i1 = 1;
				m = (short) (m + 1);
			}
			need(param0, m);
			if (n != 0)
			{
				param0.bytes[param0.next++] = 15;
			}
			if (i1 != 0)
			{
				param0.bytes[param0.next++] = 14;
			}
			for (; k >= 0; k = (short) (k - 8))
				param0.bytes[param0.next++] = (sbyte) ((param1 >> k) & 0xff);
		}
	}
}
