// Stand-in for the Visual J# runtime (vjslib): java.math.BigDecimal, written from the project's callers.
// An unscaled BigInteger and a scale (never negative): the value is unscaled / 10^scale.
using NBig = global::System.Numerics.BigInteger;

namespace java.math
{
	public class BigDecimal : java.lang.Number
	{
		public const int ROUND_UP = 0, ROUND_DOWN = 1, ROUND_CEILING = 2, ROUND_FLOOR = 3, ROUND_HALF_UP = 4,
			ROUND_HALF_DOWN = 5, ROUND_HALF_EVEN = 6, ROUND_UNNECESSARY = 7;
		private readonly NBig unscaled;
		private readonly int scale_;

		private BigDecimal(NBig unscaled, int scale)
		{
			if (scale < 0) { unscaled *= NBig.Pow(10, -scale); scale = 0; }
			this.unscaled = unscaled;
			scale_ = scale;
		}

		public BigDecimal(BigInteger val) : this(val.value, 0) { }

		public BigDecimal(BigInteger unscaledVal, int scale) : this(unscaledVal.value, checkScale(scale)) { }

		private static int checkScale(int scale) { if (scale < 0) throw new java.lang.NumberFormatException("Negative scale"); return scale; }

		/// <summary>The exact value of the double, e.g. 0.1 gives 0.1000000000000000055511151231257827021181583404541015625.</summary>
		public BigDecimal(double val)
		{
			if (double.IsNaN(val) || double.IsInfinity(val)) throw new java.lang.NumberFormatException("Infinite or NaN");
			long bits = global::System.BitConverter.DoubleToInt64Bits(val);
			int sign = bits < 0 ? -1 : 1;
			int exponent = (int)((bits >> 52) & 0x7ff);
			long mantissa = exponent == 0 ? (bits & ((1L << 52) - 1)) << 1 : (bits & ((1L << 52) - 1)) | (1L << 52);
			exponent -= 1075;
			NBig m = new NBig(mantissa);
			if (mantissa == 0) { unscaled = NBig.Zero; scale_ = 0; return; }
			while ((mantissa & 1) == 0 && exponent < 0) { mantissa >>= 1; exponent++; }
			m = new NBig(mantissa);
			if (exponent >= 0) { unscaled = sign * m * NBig.Pow(2, exponent); scale_ = 0; }
			else { unscaled = sign * m * NBig.Pow(5, -exponent); scale_ = -exponent; }
		}

		/// <summary>Parses an optional sign, digits with an optional point, and an optional exponent.</summary>
		public BigDecimal(string val)
		{
			if (val == null) throw new java.lang.NullPointerException();
			string s = val;
			int exp = 0;
			int e = s.IndexOfAny(new char[] { 'e', 'E' });
			if (e >= 0)
			{
				if (!int.TryParse(s.Substring(e + 1), global::System.Globalization.NumberStyles.AllowLeadingSign, global::System.Globalization.CultureInfo.InvariantCulture, out exp)) throw new java.lang.NumberFormatException(val);
				s = s.Substring(0, e);
			}
			bool neg = false;
			if (s.StartsWith("-") || s.StartsWith("+")) { neg = s[0] == '-'; s = s.Substring(1); }
			int dot = s.IndexOf('.');
			string digits = dot < 0 ? s : s.Remove(dot, 1);
			if (digits.Length == 0) throw new java.lang.NumberFormatException(val);
			foreach (char c in digits) if (c < '0' || c > '9') throw new java.lang.NumberFormatException(val);
			int scale = (dot < 0 ? 0 : s.Length - dot - 1) - exp;
			NBig u = NBig.Parse(digits, global::System.Globalization.CultureInfo.InvariantCulture);
			if (neg) u = -u;
			if (scale < 0) { u *= NBig.Pow(10, -scale); scale = 0; }
			unscaled = u;
			scale_ = scale;
		}

		public virtual int scale() { return scale_; }
		public virtual int signum() { return unscaled.Sign; }
		public virtual BigDecimal abs() { return unscaled.Sign < 0 ? new BigDecimal(-unscaled, scale_) : this; }

		/// <summary>Value times 10^-n; scale max(scale + n, 0).</summary>
		public virtual BigDecimal movePointLeft(int n) { return new BigDecimal(unscaled, scale_ + n); }

		/// <summary>Value times 10^n; scale max(scale - n, 0).</summary>
		public virtual BigDecimal movePointRight(int n) { return new BigDecimal(unscaled, scale_ - n); }

		/// <summary>The same value with the new scale; ArithmeticException when digits would be lost.</summary>
		public virtual BigDecimal setScale(int newScale) { return setScale(newScale, ROUND_UNNECESSARY); }

		public virtual BigDecimal setScale(int newScale, int roundingMode)
		{
			if (newScale < 0) throw new java.lang.ArithmeticException("Negative scale");
			if (newScale >= scale_) return new BigDecimal(unscaled * NBig.Pow(10, newScale - scale_), newScale);
			// An invalid rounding mode is rejected only when a remainder is left (and never when
			// the scale grows), while Java's BigDecimal rejects it before dividing.
			return new BigDecimal(divide(unscaled, NBig.Pow(10, scale_ - newScale), roundingMode), newScale);
		}

		/// <summary>num / den rounded to a whole number by the rounding mode.</summary>
		private static NBig divide(NBig num, NBig den, int roundingMode)
		{
			NBig rem;
			NBig q = NBig.DivRem(num, den, out rem);
			if (rem.IsZero) return q;
			int sign = num.Sign * den.Sign;
			int cmpHalf = (NBig.Abs(rem) * 2).CompareTo(NBig.Abs(den));
			bool up;
			switch (roundingMode)
			{
				case ROUND_UP: up = true; break;
				case ROUND_DOWN: up = false; break;
				case ROUND_CEILING: up = sign > 0; break;
				case ROUND_FLOOR: up = sign < 0; break;
				case ROUND_HALF_UP: up = cmpHalf >= 0; break;
				case ROUND_HALF_DOWN: up = cmpHalf > 0; break;
				case ROUND_HALF_EVEN: up = cmpHalf > 0 || (cmpHalf == 0 && !q.IsEven); break;
				case ROUND_UNNECESSARY: throw new java.lang.ArithmeticException("Rounding necessary");
				default: throw new java.lang.IllegalArgumentException("Invalid rounding mode");
			}
			return up ? q + sign : q;
		}

		/// <summary>This divided by divisor, with the given scale, rounded by the rounding mode.</summary>
		public virtual BigDecimal divide(BigDecimal divisor, int scale, int roundingMode)
		{
			if (scale < 0) throw new java.lang.ArithmeticException("Negative scale");
			if (divisor.unscaled.IsZero) throw new java.lang.ArithmeticException("Division by zero");
			NBig num = unscaled * NBig.Pow(10, divisor.scale_ + scale);
			NBig den = divisor.unscaled * NBig.Pow(10, scale_);
			// As in setScale, an invalid rounding mode passes unnoticed when the division is
			// exact, unlike Java's divide, which checks it first.
			return new BigDecimal(divide(num, den, roundingMode), scale);
		}

		public static BigDecimal valueOf(long val) { return new BigDecimal(new NBig(val), 0); }

		public virtual BigDecimal negate() { return new BigDecimal(-unscaled, scale_); }

		public virtual BigInteger unscaledValue() { return new BigInteger(unscaled); }

		/// <summary>Sum and difference take the larger scale; the product the sum of the scales.</summary>
		public virtual BigDecimal add(BigDecimal val) { NBig x, y; int s; align(this, val, out x, out y, out s); return new BigDecimal(x + y, s); }
		public virtual BigDecimal subtract(BigDecimal val) { NBig x, y; int s; align(this, val, out x, out y, out s); return new BigDecimal(x - y, s); }
		public virtual BigDecimal multiply(BigDecimal val) { return new BigDecimal(unscaled * val.unscaled, scale_ + val.scale_); }

		private static void align(BigDecimal a, BigDecimal b, out NBig x, out NBig y, out int scale)
		{
			scale = global::System.Math.Max(a.scale_, b.scale_);
			x = a.unscaled * NBig.Pow(10, scale - a.scale_);
			y = b.unscaled * NBig.Pow(10, scale - b.scale_);
		}

		/// <summary>Compares the values, whatever the scales (2.0 equals 2.00 here, unlike Equals).</summary>
		public virtual int compareTo(BigDecimal val) { NBig x, y; int s; align(this, val, out x, out y, out s); return x.CompareTo(y); }

		public virtual BigInteger toBigInteger() { return new BigInteger(NBig.Divide(unscaled, NBig.Pow(10, scale_))); }

		public override int intValue() { return toBigInteger().intValue(); }
		public override long longValue() { return toBigInteger().longValue(); }
		public override double doubleValue() { return double.Parse(ToString(), global::System.Globalization.CultureInfo.InvariantCulture); }
		public override float floatValue() { return (float)doubleValue(); }

		/// <summary>Plain notation with exactly scale() digits after the point.</summary>
		public override string ToString()
		{
			string d = NBig.Abs(unscaled).ToString();
			if (scale_ > 0)
			{
				if (d.Length <= scale_) d = new string('0', scale_ - d.Length + 1) + d;
				d = d.Substring(0, d.Length - scale_) + "." + d.Substring(d.Length - scale_);
			}
			return unscaled.Sign < 0 ? "-" + d : d;
		}

		/// <summary>Equal value and equal scale.</summary>
		public override bool Equals(object o) { BigDecimal b = o as BigDecimal; return b != null && b.scale_ == scale_ && b.unscaled == unscaled; }
		/// <summary>
		/// Built on .NET's BigInteger hash rather than Java's, so hash values need not match those
		/// Java's BigDecimal gives for the same value and scale.
		/// </summary>
		public override int GetHashCode() { return 31 * unscaled.GetHashCode() + scale_; }
	}
}
