// Tests of the J# runtime stand-in (stubs/vjslib): the Java rules that the value types, the Oracle
// date and number conversions and the PDF writer rest on, where a .NET default would differ.
using Xunit;
using java.util;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace Zalvoza.Tests
{
	public class JSharpRuntimeTests
	{
		[Fact]
		public void HashCodesFollowJava()
		{
			// String.hashCode: s[0]*31^(n-1) + ... in 32-bit arithmetic, overflow included.
			Assert.Equal(0, StringImpl.hashCode(""));
			Assert.Equal(99162322, StringImpl.hashCode("hello"));
			Assert.Equal(int.MinValue, StringImpl.hashCode("polygenelubricants"));
			// The boxes hash as Java's do, so Hashtable keys and value-type hashes agree with J#.
			Assert.Equal(1231, new java.lang.Boolean(true).GetHashCode());
			Assert.Equal(1072693248, new java.lang.Double(1.0).GetHashCode());
			Assert.Equal(-1, new java.lang.Long(-4294967296L).GetHashCode());
			Assert.Equal(new java.lang.Integer(7), new java.lang.Integer(7));
		}

		[Fact]
		public void NumbersPrintAndConvertAsJava()
		{
			Assert.Equal("1.0", java.lang.Double.toString(1.0));
			Assert.Equal("100.5", java.lang.Double.toString(100.5));
			Assert.Equal("0.001", java.lang.Double.toString(0.001));
			Assert.Equal("1.0E-4", java.lang.Double.toString(0.0001));
			Assert.Equal("1.0E7", java.lang.Double.toString(1e7));
			Assert.Equal("-1.25E10", java.lang.Double.toString(-1.25e10));
			Assert.Equal("0.30000000000000004", java.lang.Double.toString(0.1 + 0.2));
			Assert.Equal("33.333333333333336", java.lang.Double.toString(100.0 / 3));
			Assert.Equal("1.1", java.lang.Float.toString(1.1f));
			Assert.Equal("x=2.5 true null", new java.lang.StringBuffer("x=").append(2.5).append(' ').append(true).append(' ').append((object)null).ToString());
			// (int) and (long) casts of doubles, and Math.round, follow Java.
			Assert.Equal(0, com.ms.vjsharp.util.Utilities.doubleToInt(double.NaN));
			Assert.Equal(int.MaxValue, com.ms.vjsharp.util.Utilities.doubleToInt(1e20));
			Assert.Equal(-2, com.ms.vjsharp.util.Utilities.doubleToInt(-2.7));
			Assert.Equal(-2L, java.lang.Math.round(-2.5));
			Assert.Equal(3L, java.lang.Math.round(2.5));
			Assert.Equal("ff", java.lang.Integer.toHexString(255));
			Assert.Equal("ffffffff", java.lang.Integer.toHexString(-1));
			Assert.Equal(-255, java.lang.Integer.parseInt("-ff", 16));
			Assert.Equal(8, java.lang.Integer.decode("010").intValue());
			Assert.Throws<java.lang.NumberFormatException>(() => java.lang.Integer.parseInt(" 1"));
			Assert.Throws<java.lang.NumberFormatException>(() => java.lang.Integer.parseInt("2147483648"));
		}

		[Fact]
		public void CalendarFieldArithmeticIsLenientAndGregorian()
		{
			Calendar c = Calendar.getInstance(TimeZone.getTimeZone("GMT"));
			c.clear();
			c.set(Calendar.YEAR, 2004);
			c.set(Calendar.MONTH, Calendar.JANUARY);
			c.set(Calendar.DAY_OF_MONTH, 31);
			Assert.Equal(1075507200000L, c.getTime().getTime());
			// Adding a month keeps the day inside the shorter month.
			c.add(Calendar.MONTH, 1);
			Assert.Equal(Calendar.FEBRUARY, c.get(Calendar.MONTH));
			Assert.Equal(29, c.get(Calendar.DAY_OF_MONTH));
			// Out-of-range fields roll over on the next get: month 13 of 2004 is February 2005,
			// which has no 29th, so the date becomes March 1st.
			c.set(Calendar.MONTH, 13);
			Assert.Equal(2005, c.get(Calendar.YEAR));
			Assert.Equal(Calendar.MARCH, c.get(Calendar.MONTH));
			Assert.Equal(1, c.get(Calendar.DAY_OF_MONTH));
			c.set(Calendar.HOUR_OF_DAY, 25);
			Assert.Equal(2, c.get(Calendar.DAY_OF_MONTH));
			Assert.Equal(1, c.get(Calendar.HOUR_OF_DAY));
			// Smaller units move the time itself.
			c.add(Calendar.MINUTE, -61);
			Assert.Equal(1, c.get(Calendar.DAY_OF_MONTH));
			Assert.Equal(23, c.get(Calendar.HOUR_OF_DAY));
			Assert.Equal(59, c.get(Calendar.MINUTE));
			// 2000-01-01 was a Saturday; before 1582-10-15 the Julian calendar applies.
			c.clear();
			c.set(2000, Calendar.JANUARY, 1);
			Assert.Equal(Calendar.SATURDAY, c.get(Calendar.DAY_OF_WEEK));
			c.clear();
			c.set(1582, Calendar.OCTOBER, 4);
			c.add(Calendar.DAY_OF_MONTH, 1);
			Assert.Equal(15, c.get(Calendar.DAY_OF_MONTH));
			// The zone's offset shifts the fields, not the instant.
			Calendar w = Calendar.getInstance(TimeZone.getTimeZone("GMT+02:00"));
			w.setTimeInMillis(0);
			Assert.Equal(2, w.get(Calendar.HOUR_OF_DAY));
			Assert.Equal(7200000, w.get(Calendar.ZONE_OFFSET));
		}

		[Fact]
		public void SqlTimestampKeepsNanosApart()
		{
			java.sql.Timestamp t = java.sql.Timestamp.valueOf("2004-02-29 13:45:01.5");
			Assert.Equal(500000000, t.getNanos());
			Assert.Equal("2004-02-29 13:45:01.5", t.ToString());
			long ms = t.getTime();
			Assert.Equal(500, (int)(ms % 1000));
			Assert.Equal(t, new java.sql.Timestamp(ms));
		}

		[Fact]
		public void BigDecimalKeepsItsScale()
		{
			Assert.Equal("0.1000000000000000055511151231257827021181583404541015625", new java.math.BigDecimal(0.1).ToString());
			java.math.BigDecimal d = new java.math.BigDecimal("12.50");
			Assert.Equal(2, d.scale());
			Assert.Equal("0.01250", d.movePointLeft(3).ToString());
			Assert.Equal("1250", d.movePointRight(2).ToString());
			Assert.Equal(0, d.movePointRight(3).scale());
			Assert.Equal("12.5000", d.setScale(4).ToString());
			Assert.Throws<java.lang.ArithmeticException>(() => d.setScale(0));
			Assert.Equal("13", d.setScale(0, java.math.BigDecimal.ROUND_HALF_UP).ToString());
			Assert.Equal("3.33", new java.math.BigDecimal("10").divide(new java.math.BigDecimal("3"), 2, java.math.BigDecimal.ROUND_HALF_UP).ToString());
			Assert.Equal("-0.7", new java.math.BigDecimal("-2").divide(new java.math.BigDecimal("3"), 1, java.math.BigDecimal.ROUND_HALF_UP).ToString());
			Assert.Equal("-2", new java.math.BigDecimal("-2.5").setScale(0, java.math.BigDecimal.ROUND_HALF_EVEN).ToString());
			// compareTo ignores the scale, equals does not.
			Assert.Equal(0, new java.math.BigDecimal("2.0").compareTo(new java.math.BigDecimal("2.00")));
			Assert.False(new java.math.BigDecimal("2.0").Equals(new java.math.BigDecimal("2.00")));
			// BigInteger bytes are big-endian two's complement.
			java.math.BigInteger b = new java.math.BigInteger(-1, new sbyte[] { 1, 0 });
			Assert.Equal(new sbyte[] { -1, 0 }, b.toByteArray());
			Assert.Equal(8, b.bitLength());
		}

		[Fact]
		public void StreamsUseJavaFormats()
		{
			// Modified UTF-8: '\0' takes two bytes, the length comes first, big-endian.
			java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
			java.io.DataOutputStream o = new java.io.DataOutputStream(bytes);
			o.writeUTF("a\0\u20ac");
			o.writeInt(-2);
			Assert.Equal(new sbyte[] { 0, 6, 97, -64, -128, -30, -126, -84, -1, -1, -1, -2 }, bytes.toByteArray());
			java.io.DataInputStream i = new java.io.DataInputStream(new java.io.ByteArrayInputStream(bytes.toByteArray()));
			Assert.Equal("a\0\u20ac", i.readUTF());
			Assert.Equal(-2, i.readInt());
			Assert.Throws<java.io.EOFException>(() => i.readByte());
			// Deflater writes zlib: header, deflate data, Adler-32 of the input.
			sbyte[] input = StringImpl.getBytes("abcabcabcabcabcabc", "ASCII");
			java.util.zip.Deflater z = new java.util.zip.Deflater();
			z.setInput(input, 0, input.Length);
			z.finish();
			sbyte[] output = new sbyte[100];
			int n = z.deflate(output);
			Assert.Equal(0x78, output[0] & 0xff);
			Assert.Equal(new sbyte[] { 65, 124, 6, -27 }, new sbyte[] { output[n - 4], output[n - 3], output[n - 2], output[n - 1] });
			var raw = new System.IO.MemoryStream((byte[])(object)output, 2, n - 6);
			var back = new System.IO.StreamReader(new System.IO.Compression.DeflateStream(raw, System.IO.Compression.CompressionMode.Decompress)).ReadToEnd();
			Assert.Equal("abcabcabcabcabcabc", back);
		}
	}
}
