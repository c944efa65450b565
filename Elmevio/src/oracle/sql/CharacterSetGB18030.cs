/*
 * Reads and writes GB18030 byte sequences of one, two or four bytes for converters of group id 9.
 * decode packs one character's bytes into an int, high byte first, and encode writes them back in
 * the same order, choosing the length from the int's size.
 */
namespace oracle.sql
{
	using CharacterConverter = oracle.sql.converter.CharacterConverter;
	using CharacterConverterGB18030 = oracle.sql.converter.CharacterConverterGB18030;
	using SQLException = java.sql.SQLException;
	
	public class CharacterSetGB18030:CharacterSetWithConverter
	{
		public const int MAX_7BIT = 127;
		// Value lost; no caller determines it.
		public static java.lang.Class m_charConvSuperclass;
		public CharacterSetGB18030(int param0, CharacterConverterGB18030 param1):base(param0, param1)
		{
		}
		public static CharacterSetGB18030 getInstance(int id, CharacterConverter converter)
		{
			if (converter.getGroupId() == 9)
			{
				CharacterSetGB18030 localCharacterSetGB18030 = new CharacterSetGB18030(id, (CharacterConverterGB18030) converter);
				return localCharacterSetGB18030;
			}
			return null;
		}
		public override int decode(CharacterWalker param0)
		{
			int i = param0.bytes[param0.next] & 0xff;
			if (i > MAX_7BIT)
			{
				if (param0.bytes.Length > ((param0.next + 1)))
				{
					// A lead byte in 129–254 followed by an ASCII digit byte (48–57) starts a
					// four-byte sequence; any other second byte makes a two-byte code, so 0x81
					// 0x40 gives 0x8140.
					if ((param0.bytes[param0.next] & 0xff) >= 129 && (param0.bytes[param0.next] & 0xff) <= 254 && (param0.bytes[param0.next + 1] & 0xff) >= 48 && (param0.bytes[param0.next + 1] & 0xff) <= 57)
					{
						if (param0.bytes.Length > ((param0.next + 3)))
						{
							if ((param0.bytes[param0.next + 2] & 0xff) >= 129 && (param0.bytes[param0.next + 2] & 0xff) <= 254 && (param0.bytes[param0.next + 3] & 0xff) >= 48 && (param0.bytes[param0.next + 3] & 0xff) <= 57)
							{
								// For 0x81 0x30 0x81 0x30 the code is 0x81308130 and next advances
								// by four.
								i = ((param0.bytes[param0.next] & 0xff) << 24) | ((param0.bytes[param0.next + 1] & 0xff) << 16) | ((param0.bytes[param0.next + 2] & 0xff) << 8) | (param0.bytes[param0.next + 3] & 0xff);
								param0.next += 4;
							}
							else
							{
								// Otherwise only the lead byte is consumed and returned.
								i = param0.bytes[param0.next] & 0xff;
								param0.next += 1;
							}
						}
						else
						{
							SQLException localSQLException = new SQLException("destination too small");
							throw localSQLException;
						}
					}
					else
					{
						i = ((param0.bytes[param0.next] & 0xff) << 8) | (param0.bytes[param0.next + 1] & 0xff);
						param0.next += 2;
					}
				}
				else
				{
					SQLException localSQLException1 = new SQLException("destination too small");
					throw localSQLException1;
				}
			}
			return i;
		}
		
		public override void  encode(CharacterBuffer param0, int param1)
		{
			int i = 0;
			int j = 0;
			while (i < 32 && (param1 >> i) != 0)
			{
				i = (short) (i + 8);
				j = (short) (j + 1);
			}
			// The byte count comes from the highest set bits: anything above bit 15 writes four
			// bytes from bit 24 down, anything above bit 7 writes two, otherwise one; 0x8140 gives
			// the two bytes 0x81 0x40.
			if ((param1 >> 16) != 0)
			{
				i = 24;
				j = 4;
			}
			else if ((param1 >> 8) != 0)
			{
				i = 8;
				j = 2;
			}
			else
			{
				i = 0;
				j = 1;
			}
			need(param0, j);
			for (; i >= 0; i = (short) (i - 8))
				param0.bytes[param0.next++] = (sbyte) ((param1 >> i) & 0xff);
		}
	}
}
