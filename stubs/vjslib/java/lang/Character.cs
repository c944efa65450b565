// Stand-in for the Visual J# runtime (vjslib): java.lang.Character, written from the project's callers.
namespace java.lang
{
	public sealed class Character
	{
		public static readonly Class TYPE = Class.FromType(typeof(char));
		public const int MIN_RADIX = 2;
		public const int MAX_RADIX = 36;
		private readonly char value;

		public Character(char value) { this.value = value; }

		public char charValue() { return value; }

		/// <summary>The value of ch as a digit in radix, or -1.</summary>
		public static int digit(char ch, int radix)
		{
			if (radix < MIN_RADIX || radix > MAX_RADIX) return -1;
			int d;
			if (ch >= '0' && ch <= '9') d = ch - '0';
			else if (ch >= 'a' && ch <= 'z') d = ch - 'a' + 10;
			else if (ch >= 'A' && ch <= 'Z') d = ch - 'A' + 10;
			else if (char.IsDigit(ch)) d = (int)char.GetNumericValue(ch);
			else return -1;
			return d < radix ? d : -1;
		}

		public static char forDigit(int digit, int radix)
		{
			if (digit < 0 || digit >= radix || radix < MIN_RADIX || radix > MAX_RADIX) return '\0';
			return digit < 10 ? (char)('0' + digit) : (char)('a' + digit - 10);
		}

		public static bool isDigit(char ch) { return char.IsDigit(ch); }
		public static bool isLetter(char ch) { return char.IsLetter(ch); }
		public static bool isLetterOrDigit(char ch) { return char.IsLetterOrDigit(ch); }
		/// <summary>
		/// Java's version also accepts numeric letters, currency symbols other than '$', connecting
		/// punctuation other than '_', combining marks and ignorable controls, but this stub
		/// accepts only letters, digits, '_' and '$'.
		/// </summary>
		public static bool isJavaLetterOrDigit(char ch) { return char.IsLetterOrDigit(ch) || ch == '_' || ch == '$'; }
		public static bool isUpperCase(char ch) { return char.IsUpper(ch); }
		public static bool isLowerCase(char ch) { return char.IsLower(ch); }
		/// <summary>Java whitespace: Unicode space separators except no-break spaces, and the ASCII controls 9-13, 28-31.</summary>
		public static bool isWhitespace(char ch)
		{
			if (ch == '\u00a0' || ch == '\u2007' || ch == '\u202f') return false;
			return char.IsSeparator(ch) || (ch >= '\t' && ch <= '\r') || (ch >= '\u001c' && ch <= '\u001f');
		}
		public static char toLowerCase(char ch) { return char.ToLowerInvariant(ch); }
		public static char toUpperCase(char ch) { return char.ToUpperInvariant(ch); }

		public static string toString(char c) { return c.ToString(); }
		public string toString() { return ToString(); }
		public override string ToString() { return value.ToString(); }
		public override bool Equals(object o) { return o is Character && ((Character)o).value == value; }
		public override int GetHashCode() { return value; }
	}
}
