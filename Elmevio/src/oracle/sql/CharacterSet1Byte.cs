/*
 * Converts between single bytes and character codes for converters of group id 0, reading or
 * writing exactly one byte per call at the walker's or buffer's next position.
 */
namespace oracle.sql
{
	using CharacterConverter = oracle.sql.converter.CharacterConverter;
	using CharacterConverter1Byte = oracle.sql.converter.CharacterConverter1Byte;
	using SQLException = java.sql.SQLException;
	
	public class CharacterSet1Byte:CharacterSetWithConverter
	{
		public static readonly System.String CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverter1Byte";
		// Value lost; no caller determines it.
		public static java.lang.Class m_charConvSuperclass;
		public CharacterSet1Byte(int param0, CharacterConverter1Byte param1):base(param0, param1)
		{
		}
		public static CharacterSet1Byte getInstance(int id, CharacterConverter converter)
		{
			if (converter.getGroupId() == 0)
			{
				CharacterSet1Byte localCharacterSet1Byte = new CharacterSet1Byte(id, (CharacterConverter1Byte) converter);
				return localCharacterSet1Byte;
			}
			return null;
		}
		public override int decode(CharacterWalker param0)
		{
			// The 0xff mask reads the signed byte as 0–255, so 0xE9 gives 233.
			int i = param0.bytes[param0.next] & 0xff;
			param0.next++;
			return i;
		}
		
		public override void  encode(CharacterBuffer param0, int param1)
		{
			need(param0, 1);
			// A code of 256 or more writes nothing and leaves next unchanged.
			if (param1 < 256)
			{
				param0.bytes[param0.next] = (sbyte) param1;
				param0.next++;
			}
		}
	}
}
