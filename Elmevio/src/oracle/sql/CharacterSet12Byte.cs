/*
 * Converts characters for a character set in which codes up to 127 take one byte and higher codes
 * take two. getInstance builds one only for converters whose group id is 1 and returns null
 * otherwise. decode reads from a walker's byte array and moves its cursor forward, while encode
 * reserves room in a buffer and then writes the bytes.
 */
using System;

namespace oracle
{
	namespace sql
	{
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public class CharacterSet12Byte : oracle.sql.CharacterSetWithConverter
		{
			[com.ms.vjsharp.cor.JavaFlags(24)]
			public const int MAX_7BIT = 127;

			[com.ms.vjsharp.cor.JavaFlags(24)]
			public static readonly System.String CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverter12Byte";

			[com.ms.vjsharp.cor.JavaFlags(8)]
			// Value lost; no caller determines it.
			public static java.lang.Class m_charConvSuperclass;

			[com.ms.vjsharp.cor.JavaFlags(0)]
			public CharacterSet12Byte(int param0, oracle.sql.converter.CharacterConverter12Byte param1) : base(param0, param1)
			{
			}

			[com.ms.vjsharp.cor.JavaFlags(8)]
			public static oracle.sql.CharacterSet12Byte getInstance(int id, oracle.sql.converter.CharacterConverter converter)
			{
				if (converter.getGroupId() == 1)
				{
					oracle.sql.CharacterSet12Byte characterSet = new oracle.sql.CharacterSet12Byte(id, (oracle.sql.converter.CharacterConverter12Byte) converter);
					return characterSet;
				}
				else
				{
					return null;
				}
			}

			[com.ms.vjsharp.cor.JavaFlags(0)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
			public override int decode(oracle.sql.CharacterWalker param0)
			{
				int charCode = param0.bytes[param0.next] & 255;
				param0.next++;
				// A lead byte above 127 joins the next byte. For example, 0x81 followed by 0x40
				// yields 0x8140.
				if (charCode > MAX_7BIT)
				{
					// If the lead byte is the last byte in the array, this throws instead of
					// reading past the end.
					if ((uint) param0.bytes.Length > (uint) param0.next)
					{
						charCode = (charCode << 8) | (param0.bytes[param0.next] & 255);
						param0.next++;
					}
					else
					{
						java.sql.SQLException exception = new java.sql.SQLException("destination too small");
						throw exception;
					}

				}
				return charCode;
			}

			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
			[com.ms.vjsharp.cor.JavaFlags(0)]
			public override void encode(oracle.sql.CharacterBuffer param0, int param1)
			{
				int shift = 0;
				int byteCount;
				// Counts the fewest bytes needed. For 0x8140, 0x8140 >> 8 is 0x81, which is at
				// most 255, so two bytes are needed with shift 8. Zero needs one byte.
				for (byteCount = 1; ((uint) param1 >> shift) > 255; byteCount++)
				{
					shift = (short) (shift + 8);
				}
				oracle.sql.CharacterSet.need(param0, byteCount);
				// Writes the most significant byte first, so 0x8140 is stored as 0x81 and then
				// 0x40.
				for (; shift >= 0; shift = (short) (shift - 8))
				{
					param0.bytes[param0.next++] = (sbyte) ((param1 >> shift) & 255);
				}
			}

		}
	}
}
