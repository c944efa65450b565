// Stand-in for the Visual J# runtime (vjslib): java.math.BigInteger, written from the project's callers.
// Hands the arithmetic on to System.Numerics.BigInteger; byte arrays are big-endian two's complement, as Java's.
using NBig = global::System.Numerics.BigInteger;

namespace java.math
{
	public class BigInteger : java.lang.Number
	{
		public static readonly BigInteger ZERO = new BigInteger(NBig.Zero);
		public static readonly BigInteger ONE = new BigInteger(NBig.One);
		internal readonly NBig value;

		internal BigInteger(NBig value) { this.value = value; }

		public BigInteger(string val) : this(val, 10) { }

		public BigInteger(string val, int radix)
		{
			if (val == null) throw new java.lang.NullPointerException();
			if (val.Length == 0 || radix < 2 || radix > 36) throw new java.lang.NumberFormatException(val);
			bool neg = val[0] == '-';
			int i = neg ? 1 : 0;
			if (i == val.Length) throw new java.lang.NumberFormatException(val);
			NBig v = NBig.Zero;
			for (; i < val.Length; i++)
			{
				int d = java.lang.Character.digit(val[i], radix);
				if (d < 0) throw new java.lang.NumberFormatException(val);
				v = v * radix + d;
			}
			value = neg ? -v : v;
		}

		/// <summary>From a sign (-1, 0, 1) and a big-endian magnitude.</summary>
		public BigInteger(int signum, sbyte[] magnitude)
		{
			if (signum < -1 || signum > 1) throw new java.lang.NumberFormatException("Invalid signum value");
			byte[] le = new byte[magnitude.Length + 1];
			for (int i = 0; i < magnitude.Length; i++) le[i] = (byte)magnitude[magnitude.Length - 1 - i];
			NBig m = new NBig(le);
			if (signum == 0 && !m.IsZero) throw new java.lang.NumberFormatException("signum-magnitude mismatch");
			value = signum < 0 ? -m : m;
		}

		/// <summary>From big-endian two's complement bytes.</summary>
		public BigInteger(sbyte[] val)
		{
			if (val.Length == 0) throw new java.lang.NumberFormatException("Zero length BigInteger");
			byte[] le = new byte[val.Length];
			for (int i = 0; i < val.Length; i++) le[i] = (byte)val[val.Length - 1 - i];
			value = new NBig(le);
		}

		public static BigInteger valueOf(long val) { return new BigInteger(new NBig(val)); }

		public virtual BigInteger multiply(BigInteger val) { return new BigInteger(value * val.value); }

		public virtual BigInteger pow(int exponent)
		{
			if (exponent < 0) throw new java.lang.ArithmeticException("Negative exponent");
			return new BigInteger(NBig.Pow(value, exponent));
		}

		public virtual BigInteger abs() { return value.Sign < 0 ? new BigInteger(-value) : this; }
		public virtual int signum() { return value.Sign; }
		public virtual int compareTo(BigInteger val) { return value.CompareTo(val.value); }

		/// <summary>Bits of the minimal two's complement form, the sign bit excluded.</summary>
		public virtual int bitLength()
		{
			NBig v = value.Sign < 0 ? -value - 1 : value;
			int n = 0;
			while (!v.IsZero) { v >>= 1; n++; }
			return n;
		}

		public virtual sbyte[] toByteArray()
		{
			byte[] le = value.ToByteArray();
			sbyte[] be = new sbyte[le.Length];
			for (int i = 0; i < le.Length; i++) be[i] = (sbyte)le[le.Length - 1 - i];
			return be;
		}

		public override int intValue() { return (int)(uint)(value & uint.MaxValue); }
		public override long longValue() { return (long)(ulong)(value & ulong.MaxValue); }
		public override float floatValue() { return (float)value; }
		public override double doubleValue() { return (double)value; }

		public virtual string toString(int radix)
		{
			// Radix 10 and any radix outside 2 to 36 take their text from System.Numerics, whose
			// negative sign follows the current culture, whereas Java always writes '-'; the loop
			// below inserts '-' itself.
			if (radix == 10 || radix < 2 || radix > 36) return value.ToString();
			if (value.IsZero) return "0";
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
			NBig v = NBig.Abs(value);
			while (!v.IsZero) { sb.Insert(0, java.lang.Character.forDigit((int)(v % radix), radix)); v /= radix; }
			if (value.Sign < 0) sb.Insert(0, '-');
			return sb.ToString();
		}

		/// <summary>
		/// The negative sign here also follows the current culture, unlike Java's toString, which
		/// always writes '-'.
		/// </summary>
		public override string ToString() { return value.ToString(); }
		public override bool Equals(object o) { BigInteger b = o as BigInteger; return b != null && b.value == value; }
		public override int GetHashCode() { return value.GetHashCode(); }
	}
}
