/*
 * Declares, as a Java interface, arithmetic on sbyte[] NUMBER images. LnxLibThin implements every
 * method by reading the operands as BigDecimal or double, computing, and writing the result back
 * as bytes; each method may throw SQLException.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// Arithmetic and conversions on the NUMBER byte image; LnxLibServer and LnxLibThin implement it.
	/// </summary>
	[JavaInterface]
	public interface LnxLib
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxabs(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxacos(sbyte[] param0);
		/// <summary>
		/// In LnxLibThin the sum is exact, whereas lnxmul and lnxdiv round to 40 significant
		/// digits.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxadd(sbyte[] param0, sbyte[] param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxasin(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxatan(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxatan2(sbyte[] param0, sbyte[] param1);
		/// <summary>
		/// The exponent is itself a NUMBER and is computed in double, unlike lnxpow, which takes an
		/// int.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxbex(sbyte[] param0, sbyte[] param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxceil(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxcos(sbyte[] param0);
		/// <summary>
		/// In LnxLibThin, with param3 set, "123.456" at scale 2 rounds to 123.46. That has 3
		/// integer digits plus 2 = 5, which passes precision 5 but overflows at precision 4.
		/// Unparsable text also raises OVERFLOW.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxcpn(string param0, bool param1, int param2, bool param3, int param4, string param5);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxcsh(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxdec(sbyte[] param0);
		/// <summary>
		/// LnxLibThin raises OVERFLOW for a zero divisor.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxdiv(sbyte[] param0, sbyte[] param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxexp(sbyte[] param0);
		/// <summary>
		/// LnxLibThin throws unsupported-feature for a non-null param1; otherwise it is lnxcpn with
		/// no checks.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxfcn(string param0, string param1, string param2);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxflo(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxfpr(sbyte[] param0, int param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxinc(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxln(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxlog(sbyte[] param0, sbyte[] param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxmin(long param0);
		/// <summary>
		/// Example: -7 mod 3 truncates the quotient to -2, giving -7 - (3 × -2) = -1.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxmod(sbyte[] param0, sbyte[] param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxmul(sbyte[] param0, sbyte[] param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxneg(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		string lnxnfn(sbyte[] param0, string param1, string param2);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		string lnxnuc(sbyte[] param0, int param1, string param2);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		double lnxnur(sbyte[] param0);
		/// <summary>
		/// In LnxLibThin a power of 0 returns 1, and each multiplication step is rounded to 40
		/// digits.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxpow(sbyte[] param0, int param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxren(double param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxren(float param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxrou(sbyte[] param0, int param1);
		/// <summary>
		/// Example: 12.345 at precision 4 and scale 2 becomes 12.35 with param3[0] true; its 2
		/// integer digits fit 4 - 2.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxsca(sbyte[] param0, int param1, int param2, bool[] param3);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxshift(sbyte[] param0, int param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxsin(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxsnh(sbyte[] param0);
		/// <summary>
		/// longValue truncates any fraction, so 2.9 returns 2.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		long lnxsni(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxsqr(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxsub(sbyte[] param0, sbyte[] param1);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxtan(sbyte[] param0);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxtnh(sbyte[] param0);
		/// <summary>
		/// Rounding goes toward zero, so -1.27 at 1 place gives -1.2.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		sbyte[] lnxtru(sbyte[] param0, int param1);
	}
}
