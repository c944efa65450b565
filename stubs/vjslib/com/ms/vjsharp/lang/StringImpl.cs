// Stand-in for the Visual J# runtime (vjslib): com.ms.vjsharp.lang.StringImpl, written from the project's callers.
// J# convention: java.lang.String is System.String, and Java's String methods are these static helpers.
using java.lang;
using Encoding = global::System.Text.Encoding;

namespace com.ms.vjsharp.lang
{
	/// <summary>
	/// Java's String methods as static helpers over System.String, each rejecting a null receiver
	/// with NullPointerException; unlike Java, case mapping here goes char by char, so toUpperCase
	/// leaves 'ß' as one char where Java gives "SS".
	/// </summary>
	public sealed class StringImpl
	{
		private StringImpl() { }

		private static string nn(string s) { if (s == null) throw new NullPointerException(); return s; }

		public static int length(string s) { return nn(s).Length; }

		public static char charAt(string s, int index)
		{
			if (index < 0 || index >= nn(s).Length) throw new StringIndexOutOfBoundsException(index.ToString());
			return s[index];
		}

		/// <summary>Java's String.hashCode: s[0]*31^(n-1) + ... + s[n-1], in 32-bit arithmetic.</summary>
		public static int hashCode(string s)
		{
			int h = 0;
			foreach (char c in nn(s)) h = unchecked(31 * h + c);
			return h;
		}

		public static bool equals(string s, object o) { return nn(s).Equals(o as string, global::System.StringComparison.Ordinal); }

		public static bool equalsIgnoreCase(string s, string other)
		{
			if (other == null || nn(s).Length != other.Length) return false;
			for (int i = 0; i < s.Length; i++)
			{
				char a = s[i], b = other[i];
				if (a != b && char.ToUpperInvariant(a) != char.ToUpperInvariant(b) && char.ToLowerInvariant(a) != char.ToLowerInvariant(b)) return false;
			}
			return true;
		}

		/// <summary>Java's compareTo: the difference of the first differing chars, else of the lengths.</summary>
		public static int compareTo(string s, string other)
		{
			nn(s); nn(other);
			int n = global::System.Math.Min(s.Length, other.Length);
			for (int i = 0; i < n; i++)
				if (s[i] != other[i]) return s[i] - other[i];
			return s.Length - other.Length;
		}

		/// <summary>
		/// A non-string argument fails the C# cast with System.InvalidCastException rather than
		/// Java's ClassCastException.
		/// </summary>
		public static int compareTo(string s, object other) { return compareTo(s, (string)other); }

		public static string concat(string s, string other) { nn(other); return nn(s) + other; }

		public static bool startsWith(string s, string prefix) { return startsWith(s, prefix, 0); }

		public static bool startsWith(string s, string prefix, int toffset)
		{
			nn(s); nn(prefix);
			if (toffset < 0 || toffset > s.Length - prefix.Length) return false;
			return string.CompareOrdinal(s, toffset, prefix, 0, prefix.Length) == 0;
		}

		public static bool endsWith(string s, string suffix) { nn(suffix); return startsWith(s, suffix, nn(s).Length - suffix.Length); }

		public static int indexOf(string s, int ch) { return indexOf(s, ch, 0); }

		public static int indexOf(string s, int ch, int fromIndex)
		{
			nn(s);
			if (fromIndex < 0) fromIndex = 0;
			if (fromIndex >= s.Length || ch < 0 || ch > 0xffff) return -1;
			return s.IndexOf((char)ch, fromIndex);
		}

		public static int indexOf(string s, string str) { return indexOf(s, str, 0); }

		public static int indexOf(string s, string str, int fromIndex)
		{
			nn(s); nn(str);
			if (fromIndex < 0) fromIndex = 0;
			if (fromIndex > s.Length) return str.Length == 0 ? s.Length : -1;
			return s.IndexOf(str, fromIndex, global::System.StringComparison.Ordinal);
		}

		public static int lastIndexOf(string s, int ch) { return lastIndexOf(s, ch, nn(s).Length - 1); }

		public static int lastIndexOf(string s, int ch, int fromIndex)
		{
			nn(s);
			if (fromIndex >= s.Length) fromIndex = s.Length - 1;
			if (fromIndex < 0 || ch < 0 || ch > 0xffff) return -1;
			return s.LastIndexOf((char)ch, fromIndex);
		}

		public static int lastIndexOf(string s, string str) { return lastIndexOf(s, str, nn(s).Length); }

		public static int lastIndexOf(string s, string str, int fromIndex)
		{
			nn(s); nn(str);
			int start = global::System.Math.Min(fromIndex, s.Length - str.Length);
			for (int i = start; i >= 0; i--)
				if (string.CompareOrdinal(s, i, str, 0, str.Length) == 0) return i;
			return -1;
		}

		public static bool regionMatches(string s, int toffset, string other, int ooffset, int len) { return regionMatches(s, false, toffset, other, ooffset, len); }

		public static bool regionMatches(string s, bool ignoreCase, int toffset, string other, int ooffset, int len)
		{
			nn(s); nn(other);
			if (toffset < 0 || ooffset < 0 || toffset > (long)s.Length - len || ooffset > (long)other.Length - len) return false;
			if (len <= 0) return true;
			string a = s.Substring(toffset, len), b = other.Substring(ooffset, len);
			return ignoreCase ? equalsIgnoreCase(a, b) : a == b;
		}

		public static string substring(string s, int beginIndex) { return substring(s, beginIndex, nn(s).Length); }

		public static string substring(string s, int beginIndex, int endIndex)
		{
			nn(s);
			if (beginIndex < 0 || endIndex > s.Length || beginIndex > endIndex) throw new StringIndexOutOfBoundsException(beginIndex + ", " + endIndex);
			return s.Substring(beginIndex, endIndex - beginIndex);
		}

		public static string replace(string s, char oldChar, char newChar) { return nn(s).Replace(oldChar, newChar); }

		/// <summary>
		/// Java's no-argument toLowerCase and toUpperCase follow the default locale, so under
		/// Turkish 'I' lowers to dotless 'ı'; these two use the invariant culture whatever the
		/// locale.
		/// </summary>
		public static string toLowerCase(string s) { return nn(s).ToLowerInvariant(); }

		public static string toUpperCase(string s) { return nn(s).ToUpperInvariant(); }

		public static string toUpperCase(string s, java.util.Locale locale) { return nn(s).ToUpper(locale.culture()); }

		public static string toLowerCase(string s, java.util.Locale locale) { return nn(s).ToLower(locale.culture()); }

		/// <summary>Java's trim: drops leading and trailing chars up to ' ' (controls included).</summary>
		public static string trim(string s)
		{
			int b = 0, e = nn(s).Length;
			while (b < e && s[b] <= ' ') b++;
			while (e > b && s[e - 1] <= ' ') e--;
			return (b == 0 && e == s.Length) ? s : s.Substring(b, e - b);
		}

		public static char[] toCharArray(string s) { return nn(s).ToCharArray(); }

		public static string intern(string s) { return string.Intern(nn(s)); }

		public static void getChars(string s, int srcBegin, int srcEnd, char[] dst, int dstBegin)
		{
			if (srcBegin < 0 || srcEnd > nn(s).Length || srcBegin > srcEnd) throw new StringIndexOutOfBoundsException();
			s.CopyTo(srcBegin, dst, dstBegin, srcEnd - srcBegin);
		}

		/// <summary>Java's deprecated getBytes(int, int, byte[], int): the low eight bits of each char.</summary>
		public static void getBytes(string s, int srcBegin, int srcEnd, sbyte[] dst, int dstBegin)
		{
			if (srcBegin < 0 || srcEnd > nn(s).Length || srcBegin > srcEnd) throw new StringIndexOutOfBoundsException();
			for (int i = srcBegin; i < srcEnd; i++) dst[dstBegin++] = (sbyte)s[i];
		}

		public static sbyte[] getBytes(string s) { return sbytes(Encoding.Default.GetBytes(nn(s))); }

		public static sbyte[] getBytes(string s, string enc) { return sbytes(encoding(enc).GetBytes(nn(s))); }

		/// <summary>A real sbyte[] copy of .NET bytes (a byte[] cast to sbyte[] would break Array.Copy into sbyte arrays).</summary>
		internal static sbyte[] sbytes(byte[] b)
		{
			sbyte[] r = new sbyte[b.Length];
			global::System.Buffer.BlockCopy(b, 0, r, 0, b.Length);
			return r;
		}

		public static string createString() { return ""; }

		public static string createString(string s) { return nn(s); }

		public static string createString(java.lang.StringBuffer sb) { return sb.ToString(); }

		/// <summary>
		/// A null array gives an empty string here, because .NET's string constructor accepts null;
		/// Java's String(char[]) throws NullPointerException, and so does its valueOf(char[]),
		/// which below also gives an empty string.
		/// </summary>
		public static string createString(char[] value) { return new string(value); }

		public static string createString(char[] value, int offset, int count)
		{
			if (offset < 0 || count < 0 || offset > value.Length - count) throw new StringIndexOutOfBoundsException();
			return new string(value, offset, count);
		}

		public static string createString(sbyte[] bytes) { return Encoding.Default.GetString((byte[])(object)bytes); }

		public static string createString(sbyte[] bytes, int offset, int length) { return Encoding.Default.GetString((byte[])(object)bytes, offset, length); }

		public static string createString(sbyte[] bytes, string enc) { return encoding(enc).GetString((byte[])(object)bytes); }

		public static string createString(sbyte[] bytes, int offset, int length, string enc) { return encoding(enc).GetString((byte[])(object)bytes, offset, length); }

		/// <summary>Java's deprecated String(byte[] ascii, int hibyte): each char is (hibyte << 8) | (b & 0xff).</summary>
		public static string createString(sbyte[] ascii, int hibyte) { return createString(ascii, hibyte, 0, ascii.Length); }

		public static string createString(sbyte[] ascii, int hibyte, int offset, int count)
		{
			if (offset < 0 || count < 0 || offset > ascii.Length - count) throw new StringIndexOutOfBoundsException();
			char[] c = new char[count];
			for (int i = 0; i < count; i++) c[i] = (char)(((hibyte & 0xff) << 8) | (ascii[offset + i] & 0xff));
			return new string(c);
		}

		public static string valueOf(object o)
		{
			if (o == null) return "null";
			if (o is bool) return (bool)o ? "true" : "false";
			if (o is double) return java.lang.Double.toString((double)o);
			if (o is float) return java.lang.Float.toString((float)o);
			if (o is string) return (string)o;
			return o.ToString();
		}

		public static string valueOf(char[] data) { return new string(data); }
		public static string valueOf(bool b) { return b ? "true" : "false"; }
		public static string valueOf(char c) { return c.ToString(); }
		public static string valueOf(int i) { return Integer.toString(i); }
		public static string valueOf(long l) { return Long.toString(l); }
		public static string valueOf(float f) { return java.lang.Float.toString(f); }
		public static string valueOf(double d) { return java.lang.Double.toString(d); }

		/// <summary>The .NET encoding for a Java charset name; UnsupportedEncodingException when there is none.</summary>
		public static Encoding encoding(string name)
		{
			if (name == null) throw new NullPointerException();
			string n = name.ToUpperInvariant().Replace("-", "").Replace("_", "");
			try
			{
				switch (n)
				{
					case "ASCII": case "USASCII": case "ASCII7": case "646": return Encoding.ASCII;
					case "UTF8": return new global::System.Text.UTF8Encoding(false);
					case "ISO88591": case "88591": case "LATIN1": case "CP819": case "ISOLATIN1": return Encoding.GetEncoding(28591);
					// These encoders write no byte-order mark, and decoding keeps a leading mark
					// as U+FEFF; Java's "UTF-16" charset writes FE FF before the bytes and
					// consumes a mark when it decodes.
					case "UTF16": case "UNICODE": case "UNICODEBIG": case "UTF16BE": case "UNICODEBIGUNMARKED": return new global::System.Text.UnicodeEncoding(true, false);
					case "UTF16LE": case "UNICODELITTLE": case "UNICODELITTLEUNMARKED": return new global::System.Text.UnicodeEncoding(false, false);
				}
				int cp;
				if (n.StartsWith("CP") && int.TryParse(n.Substring(2), out cp)) return Encoding.GetEncoding(cp);
				if (n.StartsWith("MS") && int.TryParse(n.Substring(2), out cp)) return Encoding.GetEncoding(cp);
				return Encoding.GetEncoding(name);
			}
			catch (global::System.ArgumentException) { throw new java.io.UnsupportedEncodingException(name); }
			catch (global::System.NotSupportedException) { throw new java.io.UnsupportedEncodingException(name); }
		}
	}
}
