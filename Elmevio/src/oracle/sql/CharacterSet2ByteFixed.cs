/*
 * Handles a fixed-width encoding for converters of group id 6, where every character is exactly
 * two bytes, high byte first: decode joins two bytes into one code and encode splits a code back
 * into two.
 */
namespace oracle.sql
{
	using CharacterConverter = oracle.sql.converter.CharacterConverter;
	using CharacterConverter2ByteFixed = oracle.sql.converter.CharacterConverter2ByteFixed;
	using SQLException = java.sql.SQLException;
	
	public class CharacterSet2ByteFixed:CharacterSetWithConverter
	{
		public static readonly System.String CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverter2ByteFixed";
		public const short MAX_7BIT = (short) 127;
		public const short MIN_8BIT_SB = (short) 161;
		public const short MAX_8BIT_SB = (short) 223;
		public const short CHARLENGTH = (short) 2;
		// Value lost; no caller determines it.
		public static java.lang.Class m_charConvSuperclass;
		public CharacterSet2ByteFixed(int param0, CharacterConverter2ByteFixed param1):base(param0, param1)
		{
		}
		public static CharacterSet2ByteFixed getInstance(int id, CharacterConverter converter)
		{
			if (converter.getGroupId() == 6)
			{
				CharacterSet2ByteFixed localCharacterSet2ByteFixed = new CharacterSet2ByteFixed(id, (CharacterConverter2ByteFixed) converter);
				return localCharacterSet2ByteFixed;
			}
			return null;
		}
		public override int decode(CharacterWalker param0)
		{
			int i = param0.bytes[param0.next] & 0xff;
			param0.next++;
			// A lead byte with no byte after it throws, but next has already moved past the lead
			// byte.
			if (param0.bytes.Length > param0.next)
			{
				// For bytes 0x12 0x34 the code is 0x1234 and next advances by two.
				i = (i << 8) | (param0.bytes[param0.next] & 0xff);
				param0.next++;
			}
			else
			{
				SQLException localSQLException = new SQLException("destination too small");
				throw localSQLException;
			}
			return i;
		}
		
		public override void  encode(CharacterBuffer param0, int param1)
		{
			need(param0, 2);
			// Only the low 16 bits are written, so 0x1234 becomes 0x12 then 0x34.
			param0.bytes[param0.next++] = (sbyte) ((param1 >> 8) & 0xff);
			param0.bytes[param0.next++] = (sbyte) (param1 & 0xff);
		}
	}
}
