using System;
using com.ms.vjsharp.cor;
using java.math;

namespace oracle.sql
{
	/// <summary>
	/// The number library of the thin driver: every operation reads its operands from NUMBER
	/// bytes as exact decimals (NUMBER.toBigDecimal), computes, and writes the result back
	/// (NUMBER.toBytes). Quotients keep 40 significant digits; the transcendental functions
	/// work in double precision. Format models (lnxfcn, lnxnfn) are not supported.
	/// </summary>
	[JavaInterfaces("1;oracle/sql/LnxLib;")]
	public class LnxLibThin : LnxLib
	{
		private const int DIGITS = 40;

		public LnxLibThin()
		{
		}

		private static BigDecimal dec(sbyte[] bytes)
		{
			return NUMBER.toBigDecimal(bytes);
		}

		private static sbyte[] num(BigDecimal value)
		{
			if (value.signum() == 0)
				return NUMBER._makeZero();
			return NUMBER.toBytes(value);
		}

		private static double dbl(sbyte[] bytes)
		{
			return NUMBER.toDouble(bytes);
		}

		private static sbyte[] num(double value)
		{
			return NUMBER.toBytes(value);
		}

		/// <summary>
		/// value rounded half up to the given number of significant digits.
		/// </summary>
		private static BigDecimal toPrecision(BigDecimal value, int digits)
		{
			if (value.signum() == 0)
				return value;
			int intDigits = value.abs().toBigInteger().ToString().Length;
			if (value.abs().compareTo(new BigDecimal("1")) < 0)
			{
				string text = value.abs().ToString();
				int leadingZeros = 0;
				for (int i = text.IndexOf('.') + 1; i < text.Length && text[i] == '0'; i++)
					leadingZeros++;
				intDigits = -leadingZeros;
			}
			return roundAt(value, digits - intDigits, BigDecimal.ROUND_HALF_UP);
		}

		/// <summary>
		/// value rounded at the given decimal place (negative places round to tens, hundreds...).
		/// </summary>
		private static BigDecimal roundAt(BigDecimal value, int decimals, int mode)
		{
			if (decimals >= 0)
				return value.scale() <= decimals ? value : value.setScale(decimals, mode);
			return value.movePointLeft(-decimals).setScale(0, mode).movePointRight(-decimals);
		}

		public virtual sbyte[] lnxabs(sbyte[] param0) { return num(dec(param0).abs()); }

		public virtual sbyte[] lnxacos(sbyte[] param0) { return num(Math.Acos(dbl(param0))); }

		public virtual sbyte[] lnxadd(sbyte[] param0, sbyte[] param1) { return num(dec(param0).add(dec(param1))); }

		public virtual sbyte[] lnxasin(sbyte[] param0) { return num(Math.Asin(dbl(param0))); }

		public virtual sbyte[] lnxatan(sbyte[] param0) { return num(Math.Atan(dbl(param0))); }

		public virtual sbyte[] lnxatan2(sbyte[] param0, sbyte[] param1) { return num(Math.Atan2(dbl(param0), dbl(param1))); }

		/// <summary>
		/// param0 raised to the NUMBER power param1.
		/// </summary>
		public virtual sbyte[] lnxbex(sbyte[] param0, sbyte[] param1) { return num(Math.Pow(dbl(param0), dbl(param1))); }

		public virtual sbyte[] lnxceil(sbyte[] param0) { return num(dec(param0).setScale(0, BigDecimal.ROUND_CEILING)); }

		public virtual sbyte[] lnxcos(sbyte[] param0) { return num(Math.Cos(dbl(param0))); }

		/// <summary>
		/// The number written in text, rounded to scale decimal places when scaleFlag is set; with
		/// precisionFlag set, more than precision significant digits is an overflow.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxcpn(string param0, bool param1, int param2, bool param3, int param4, string param5)
		{
			BigDecimal value;
			try
			{
				value = new BigDecimal(param0.Trim());
			}
			catch (java.lang.NumberFormatException)
			{
				throw new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage(oracle.core.lmx.CoreException.OVERFLOW));
			}
			if (param3)
				value = roundAt(value, param4, BigDecimal.ROUND_HALF_UP);
			if (param1 && value.signum() != 0 && value.abs().toBigInteger().ToString().Length + (param3 ? param4 : 0) > param2)
				throw new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage(oracle.core.lmx.CoreException.OVERFLOW));
			return num(value);
		}

		public virtual sbyte[] lnxcsh(sbyte[] param0) { return num(Math.Cosh(dbl(param0))); }

		public virtual sbyte[] lnxdec(sbyte[] param0) { return num(dec(param0).subtract(new BigDecimal("1"))); }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxdiv(sbyte[] param0, sbyte[] param1)
		{
			BigDecimal divisor = dec(param1);
			if (divisor.signum() == 0)
				throw new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage(oracle.core.lmx.CoreException.OVERFLOW));
			BigDecimal dividend = dec(param0);
			return num(toPrecision(dividend.divide(divisor, DIGITS + Math.Max(dividend.scale(), divisor.scale()) + 1, BigDecimal.ROUND_HALF_UP), DIGITS));
		}

		public virtual sbyte[] lnxexp(sbyte[] param0) { return num(Math.Exp(dbl(param0))); }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxfcn(string param0, string param1, string param2)
		{
			if (param1 != null)
				oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
			return lnxcpn(param0, false, 0, false, 0, param2);
		}

		public virtual sbyte[] lnxflo(sbyte[] param0) { return num(dec(param0).setScale(0, BigDecimal.ROUND_FLOOR)); }

		/// <summary>
		/// Rounded to param1 significant digits.
		/// </summary>
		public virtual sbyte[] lnxfpr(sbyte[] param0, int param1) { return num(toPrecision(dec(param0), param1)); }

		public virtual sbyte[] lnxinc(sbyte[] param0) { return num(dec(param0).add(new BigDecimal("1"))); }

		public virtual sbyte[] lnxln(sbyte[] param0) { return num(Math.Log(dbl(param0))); }

		/// <summary>
		/// The logarithm of param0 to the base param1.
		/// </summary>
		public virtual sbyte[] lnxlog(sbyte[] param0, sbyte[] param1) { return num(Math.Log(dbl(param0)) / Math.Log(dbl(param1))); }

		public virtual sbyte[] lnxmin(long param0) { return num(BigDecimal.valueOf(param0)); }

		/// <summary>
		/// The remainder of param0 divided by param1, with the sign of param0; param0 when param1
		/// is zero.
		/// </summary>
		public virtual sbyte[] lnxmod(sbyte[] param0, sbyte[] param1)
		{
			BigDecimal dividend = dec(param0);
			BigDecimal divisor = dec(param1);
			if (divisor.signum() == 0)
				return num(dividend);
			BigDecimal quotient = dividend.divide(divisor, 0, BigDecimal.ROUND_DOWN);
			return num(dividend.subtract(divisor.multiply(quotient)));
		}

		public virtual sbyte[] lnxmul(sbyte[] param0, sbyte[] param1) { return num(toPrecision(dec(param0).multiply(dec(param1)), DIGITS)); }

		public virtual sbyte[] lnxneg(sbyte[] param0) { return num(dec(param0).negate()); }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string lnxnfn(sbyte[] param0, string param1, string param2)
		{
			if (param1 != null)
				oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
			return lnxnuc(param0, 0, param2);
		}

		/// <summary>
		/// The number as plain text without trailing zeros after the point; more than param1
		/// characters (when param1 is positive) is an overflow.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string lnxnuc(sbyte[] param0, int param1, string param2)
		{
			string text = NUMBER._isZero(param0) ? "0" : dec(param0).ToString();
			if (text.IndexOf('.') >= 0)
				text = text.TrimEnd('0').TrimEnd('.');
			if (param1 > 0 && text.Length > param1)
				throw new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage(oracle.core.lmx.CoreException.OVERFLOW));
			return text;
		}

		public virtual double lnxnur(sbyte[] param0) { return dbl(param0); }

		/// <summary>
		/// param0 to the integer power param1, exactly for positive powers.
		/// </summary>
		public virtual sbyte[] lnxpow(sbyte[] param0, int param1)
		{
			if (param1 < 0)
				return num(Math.Pow(dbl(param0), param1));
			BigDecimal value = dec(param0);
			BigDecimal result = new BigDecimal("1");
			for (int i = 0; i < param1; i++)
				result = toPrecision(result.multiply(value), DIGITS);
			return num(result);
		}

		/// <summary>
		/// The double as the shortest decimal that reads back as the same double.
		/// </summary>
		public virtual sbyte[] lnxren(double param0) { return num(new BigDecimal(param0.ToString("R", System.Globalization.CultureInfo.InvariantCulture))); }

		public virtual sbyte[] lnxren(float param0) { return num(new BigDecimal(param0.ToString("R", System.Globalization.CultureInfo.InvariantCulture))); }

		/// <summary>
		/// Rounded half up at param1 decimal places (negative: to tens, hundreds...).
		/// </summary>
		public virtual sbyte[] lnxrou(sbyte[] param0, int param1) { return num(roundAt(dec(param0), param1, BigDecimal.ROUND_HALF_UP)); }

		/// <summary>
		/// Rounded to param2 decimal places for a column of precision param1; param3[0] tells
		/// whether digits were lost, and more integer digits than param1 - param2 is an overflow.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] lnxsca(sbyte[] param0, int param1, int param2, bool[] param3)
		{
			BigDecimal value = dec(param0);
			BigDecimal rounded = roundAt(value, param2, BigDecimal.ROUND_HALF_UP);
			if (param3 != null && param3.Length > 0)
				param3[0] = rounded.compareTo(value) != 0;
			if (rounded.signum() != 0 && rounded.abs().toBigInteger().signum() != 0 && rounded.abs().toBigInteger().ToString().Length > param1 - param2)
				throw new java.sql.SQLException(oracle.core.lmx.CoreException.getMessage(oracle.core.lmx.CoreException.OVERFLOW));
			return num(rounded);
		}

		/// <summary>
		/// param0 times ten to the power param1.
		/// </summary>
		public virtual sbyte[] lnxshift(sbyte[] param0, int param1) { return num(param1 >= 0 ? dec(param0).movePointRight(param1) : dec(param0).movePointLeft(-param1)); }

		public virtual sbyte[] lnxsin(sbyte[] param0) { return num(Math.Sin(dbl(param0))); }

		public virtual sbyte[] lnxsnh(sbyte[] param0) { return num(Math.Sinh(dbl(param0))); }

		public virtual long lnxsni(sbyte[] param0) { return NUMBER._isZero(param0) ? 0L : dec(param0).longValue(); }

		public virtual sbyte[] lnxsqr(sbyte[] param0) { return num(Math.Sqrt(dbl(param0))); }

		public virtual sbyte[] lnxsub(sbyte[] param0, sbyte[] param1) { return num(dec(param0).subtract(dec(param1))); }

		public virtual sbyte[] lnxtan(sbyte[] param0) { return num(Math.Tan(dbl(param0))); }

		public virtual sbyte[] lnxtnh(sbyte[] param0) { return num(Math.Tanh(dbl(param0))); }

		/// <summary>
		/// Truncated at param1 decimal places.
		/// </summary>
		public virtual sbyte[] lnxtru(sbyte[] param0, int param1) { return num(roundAt(dec(param0), param1, BigDecimal.ROUND_DOWN)); }
	}
}
