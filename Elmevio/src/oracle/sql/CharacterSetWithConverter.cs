/*
 * Wraps a CharacterConverter and forwards the four string conversions to it. getInstance looks up
 * the converter for an id and picks the subclass from the converter's group id. It returns null
 * when no converter exists or the group id matches none of the handled cases. Two character sets
 * count as compatible only when their ids are equal.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using System.Runtime.CompilerServices;
namespace oracle.sql {
[JavaFlags(1024)]
public abstract class CharacterSetWithConverter : CharacterSet {
	/// <summary>
	/// Set once by the constructor; toString, toStringWithReplacement, convert(string) and
	/// convertWithReplacement all delegate to it.
	/// </summary>
	[JavaFlags(0)] public oracle.sql.converter.CharacterConverter m_converter;

	[JavaFlags(0)] public CharacterSetWithConverter(int param0, oracle.sql.converter.CharacterConverter param1): base(param0) {
		this.m_converter = param1;
	}

	/// <summary>
	/// Group ids map to CharacterSet1Byte for 0, CharacterSetSJIS for 4, CharacterSetShift for 7,
	/// CharacterSet2ByteFixed for 6, CharacterSetGB18030 for 9, CharacterSet12Byte for 1,
	/// CharacterSetJAEUC for 2, CharacterSetZHTEUC for 5 and CharacterSetLCFixed for 3. Each cast
	/// through object assumes the converter's class matches its group id; otherwise it throws
	/// InvalidCastException.
	/// </summary>
	[JavaFlags(8)]
	public static CharacterSet getInstance(int oracleId) {
		oracle.sql.converter.CharacterConverter a = oracle.sql.converter.CharacterConverter.getInstance(oracleId);
		if (a == null) {
			return null;
		}
		CharacterSet1Byte c, t;
		if (a.getGroupId() == 0) {
			c = new CharacterSet1Byte(oracleId, (oracle.sql.converter.CharacterConverter1Byte)(object)a);
			t = c;
		}
		else {
			t = null;
		}
		CharacterSet1Byte d = (CharacterSet1Byte)t;
		if (t != null) {
			return d;
		}
		CharacterSetSJIS e, u;
		if (a.getGroupId() == 4) {
			e = new CharacterSetSJIS(oracleId, (oracle.sql.converter.CharacterConverterSJIS)(object)a);
			u = e;
		}
		else {
			u = null;
		}
		CharacterSetSJIS f = (CharacterSetSJIS)u;
		if (u != null) {
			return f;
		}
		CharacterSetShift g, v;
		if (a.getGroupId() == 7) {
			g = new CharacterSetShift(oracleId, (oracle.sql.converter.CharacterConverterShift)(object)a);
			v = g;
		}
		else {
			v = null;
		}
		CharacterSetShift h = (CharacterSetShift)v;
		if (v != null) {
			return h;
		}
		CharacterSet2ByteFixed i, w;
		if (a.getGroupId() == 6) {
			i = new CharacterSet2ByteFixed(oracleId, (oracle.sql.converter.CharacterConverter2ByteFixed)(object)a);
			w = i;
		}
		else {
			w = null;
		}
		CharacterSet2ByteFixed j = (CharacterSet2ByteFixed)w;
		if (w != null) {
			return j;
		}
		CharacterSetGB18030 k, x;
		if (a.getGroupId() == 9) {
			k = new CharacterSetGB18030(oracleId, (oracle.sql.converter.CharacterConverterGB18030)(object)a);
			x = k;
		}
		else {
			x = null;
		}
		CharacterSetGB18030 l = (CharacterSetGB18030)x;
		if (x != null) {
			return l;
		}
		CharacterSet12Byte m, y;
		if (a.getGroupId() == 1) {
			m = new CharacterSet12Byte(oracleId, (oracle.sql.converter.CharacterConverter12Byte)(object)a);
			y = m;
		}
		else {
			y = null;
		}
		CharacterSet12Byte n = (CharacterSet12Byte)y;
		if (y != null) {
			return n;
		}
		CharacterSetJAEUC o, z;
		if (a.getGroupId() == 2) {
			o = new CharacterSetJAEUC(oracleId, (oracle.sql.converter.CharacterConverterJAEUC)(object)a);
			z = o;
		}
		else {
			z = null;
		}
		CharacterSetJAEUC p = (CharacterSetJAEUC)z;
		if (z != null) {
			return p;
		}
		CharacterSetZHTEUC q, ab;
		if (a.getGroupId() == 5) {
			q = new CharacterSetZHTEUC(oracleId, (oracle.sql.converter.CharacterConverterZHTEUC)(object)a);
			ab = q;
		}
		else {
			ab = null;
		}
		CharacterSetZHTEUC r = (CharacterSetZHTEUC)ab;
		if (ab != null) {
			return r;
		}
		if (a.getGroupId() == 3) {
			CharacterSetLCFixed s = new CharacterSetLCFixed(oracleId, (oracle.sql.converter.CharacterConverterLCFixed)(object)a);
			return s;
		}
		return null;
	}

	/// <summary>
	/// Lossless only for a source with the same id. Every other source counts as lossy, including
	/// one that is Unicode.
	/// </summary>
	public override bool isLossyFrom(CharacterSet param0) {
		if (param0.getOracleId() == this.getOracleId()) {
			return false;
		}
		return true;
	}

	/// <summary>
	/// Accepts only a source with the same id, the opposite of the test in isLossyFrom.
	/// </summary>
	public override bool isConvertibleFrom(CharacterSet param0) {
		if (param0.getOracleId() != this.getOracleId()) {
			return false;
		}
		return true;
	}

	public override string toStringWithReplacement(sbyte[] bytes, int offset, int length) {
		return this.m_converter.toUnicodeStringWithReplacement(bytes, offset, length);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public override string toString(sbyte[] bytes, int offset, int length) {
		return this.m_converter.toUnicodeString(bytes, offset, length);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public override sbyte[] convert(string param0) {
		return this.m_converter.toOracleString(param0);
	}

	public override sbyte[] convertWithReplacement(string param0) {
		return this.m_converter.toOracleStringWithReplacement(param0);
	}

	/// <summary>
	/// A source with the same id already has bytes in this encoding, so they go through useOrCopy.
	/// Otherwise the source decodes them to a string, and convert re-encodes it, which can throw
	/// SQLException.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public override sbyte[] convert(CharacterSet param0, sbyte[] param1, int param2, int param3) {
		if (param0.getOracleId() == this.getOracleId()) {
			return CharacterSet.useOrCopy(param1, param2, param3);
		}
		return this.convert(param0.toString(param1, param2, param3));
	}

}; // CharacterSetWithConverter
} // end of namespace oracle.sql
