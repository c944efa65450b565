/*
 * Reads and writes chars in a mixed-width byte encoding whose converter supplies a list of leading
 * codes. A two-byte prefix matching one of those codes marks a four-byte char, a byte above 127
 * starts a two-byte char, and any other byte stands alone. decode and encode both pack the bytes
 * high byte first into one int, so their layouts match. String conversions are inherited from
 * CharacterSetWithConverter.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using System.Runtime.CompilerServices;
namespace oracle.sql {
[JavaFlags(0)]
public class CharacterSetZHTEUC : CharacterSetWithConverter {
	[JavaFlags(24)] public static readonly string CHAR_CONV_SUPERCLASS_NAME;
	[JavaFlags(24)] public const int MAX_7BIT = 127;
	[JavaFlags(24)] public const int CHARLENGTH = 4;

	[JavaFlags(8)]
	// Value lost; no caller determines it.
	public static java.lang.Class m_charConvSuperclass;

	[JavaFlags(0)]
	public char[] m_leadingCodes;

	[JavaFlags(0)]
	public CharacterSetZHTEUC(int param0, oracle.sql.converter.CharacterConverterZHTEUC param1): base(param0, param1) {
		// The converter is cast to CharacterConverterLC to get its leading codes. decode compares
		// them with the first two bytes of a char, and encode compares them with the upper 16 bits
		// of a char.
		this.m_leadingCodes = ((oracle.sql.converter.CharacterConverterLC)param1).getLeadingCodes();
	}

	[JavaFlags(8)]
	public static CharacterSetZHTEUC getInstance(int id, oracle.sql.converter.CharacterConverter converter) {
		if (converter.getGroupId() == 5) {
			return new CharacterSetZHTEUC(id, (oracle.sql.converter.CharacterConverterZHTEUC)(object)converter);
		}
		return null;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[JavaFlags(0)]
	public override int decode(CharacterWalker param0) {
		int a, b;
		java.sql.SQLException c;
		// Needs two bytes from next to test for a leading code. The pair is read big-endian, so
		// bytes 0xA4 0xA1 give 0xA4A1.
		if (param0.next + 1 < param0.bytes.Length) {
			a = ((int)param0.bytes[param0.next] & 255) << 8 | ((int)param0.bytes[param0.next + 1] & 255);
			for (b = 0; b < this.m_leadingCodes.Length; b ++) {
				if (a == this.m_leadingCodes[b]) {
					// A leading code needs four bytes from next to the array's end, or
					// SQLException is thrown. The four bytes are then packed high byte first, and
					// next advances by four.
					if ((uint)(param0.bytes.Length - param0.next) < (uint)CharacterSetZHTEUC.CHARLENGTH) {
						c = new java.sql.SQLException("destination too small");
						throw c;
					}
					int d = 0;
					for (int e = 0; e < 4; e ++) {
						int h = d << 8;
						sbyte[] i = param0.bytes;
						CharacterWalker j = param0;
						int f = j.next;
						CharacterWalker g = j;
						int k = f;
						g.next = f + 1;
						d = h | ((int)i[k] & 255);
					}
					return d;
				}
			}
		}
		// Otherwise a byte 0–127 is a whole char, and a higher byte pulls in one more. For
		// example, 0xA4 then 0xA1 returns 0xA4A1 and advances next by two.
		a = (int)param0.bytes[param0.next] & 255;
		param0.next ++;
		if (a > 127) {
			if ((uint)param0.bytes.Length > (uint)param0.next) {
				a = a << 8 | ((int)param0.bytes[param0.next] & 255);
				param0.next ++;
			}
			else {
				c = new java.sql.SQLException("destination too small");
				throw c;
			}
		}
		return a;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[JavaFlags(0)]
	public override void encode(CharacterBuffer param0, int param1) {
		// Characters whose upper 16 bits are a leading code are written as four bytes; one-byte
		// and two-byte values are written as they are, and every other value throws an SQLException.
		int a = param1 >> 16 & 65535;
		int b, c, d;
		CharacterBuffer e;
		for (b = 0; b < this.m_leadingCodes.Length; b ++) {
			if (a == this.m_leadingCodes[b]) {
				CharacterSet.need(param0, 4);
				for (c = 0; c < 4; c ++) {
					sbyte[] g = param0.bytes;
					CharacterBuffer h = param0;
					d = h.next;
					e = h;
					int i = d;
					e.next = d + 1;
					// Bytes are written high byte first, the order decode reads
					// them.
					g[i] = (sbyte)(param1 >> 24);
					param1 <<= 8;
				}
				return;
			}
		}
		// The uint cast sends negative values to the exception. Values 256–65535 take two bytes,
		// high byte first, and values 0–255 take one byte.
		if ((uint)param1 <= 65535) {
			if (param1 > 255) {
				CharacterSet.need(param0, 2);
				param0.bytes[param0.next ++] = (sbyte)(param1 >> 8);
			}
			else {
				CharacterSet.need(param0, 1);
			}
			param0.bytes[param0.next ++] = (sbyte)param1;
			return;
		}
		java.sql.SQLException f = new java.sql.SQLException();
		throw f;
	}

	/// <summary>
	/// Runs CharacterSet's static constructor before setting the converter class name.
	/// </summary>
	static CharacterSetZHTEUC() {
		RuntimeHelpers.RunClassConstructor(typeof(CharacterSet).TypeHandle);
		CHAR_CONV_SUPERCLASS_NAME = "oracle.sql.converter.CharacterConverterZHTEUC";
	}
}; // CharacterSetZHTEUC
} // end of namespace oracle.sql
