// Stand-in for the Visual J# runtime (vjslib): java.io.StreamTokenizer, written from the project's callers.
// Splits a character stream into numbers, words, quoted strings and single ordinary characters,
// by a per-character syntax table; the default table is Java's.
namespace java.io
{
	public class StreamTokenizer
	{
		public const int TT_EOF = -1, TT_EOL = '\n', TT_NUMBER = -2, TT_WORD = -3;
		private const int TT_NOTHING = -4;
		private const byte WHITESPACE = 1, DIGIT = 2, ALPHA = 4, QUOTE = 8, COMMENT = 16;
		private const int NEED_CHAR = int.MaxValue, SKIP_LF = int.MaxValue - 1;

		public int ttype = TT_NOTHING;
		public string sval;
		public double nval;
		private readonly Reader reader;
		private readonly InputStream input;
		private readonly byte[] ctype = new byte[256];
		private bool eolSignificant, lowerCase, slashSlash, slashStar, pushedBack;
		private int lineNumber = 1;
		private int peekc = NEED_CHAR;

		private StreamTokenizer()
		{
			wordChars('a', 'z');
			wordChars('A', 'Z');
			wordChars(128 + 32, 255);
			whitespaceChars(0, ' ');
			commentChar('/');
			quoteChar('"');
			quoteChar('\'');
			parseNumbers();
		}

		public StreamTokenizer(Reader r) : this() { if (r == null) throw new java.lang.NullPointerException(); reader = r; }

		public StreamTokenizer(InputStream @is) : this() { if (@is == null) throw new java.lang.NullPointerException(); input = @is; }

		private int read() { return reader != null ? reader.read() : input.read(); }

		private void mark(int low, int hi, byte flag, bool only)
		{
			if (low < 0) low = 0;
			if (hi >= ctype.Length) hi = ctype.Length - 1;
			for (int i = low; i <= hi; i++) ctype[i] = only ? flag : (byte)(ctype[i] | flag);
		}

		public void resetSyntax() { mark(0, 255, 0, true); }
		public void wordChars(int low, int hi) { mark(low, hi, ALPHA, false); }
		public void whitespaceChars(int low, int hi) { mark(low, hi, WHITESPACE, true); }
		public void ordinaryChars(int low, int hi) { mark(low, hi, 0, true); }
		public void ordinaryChar(int ch) { if (ch >= 0 && ch < ctype.Length) ctype[ch] = 0; }
		public void commentChar(int ch) { if (ch >= 0 && ch < ctype.Length) ctype[ch] = COMMENT; }
		public void quoteChar(int ch) { if (ch >= 0 && ch < ctype.Length) ctype[ch] = QUOTE; }
		public void parseNumbers() { for (int i = '0'; i <= '9'; i++) ctype[i] |= DIGIT; ctype['.'] |= DIGIT; ctype['-'] |= DIGIT; }
		public void eolIsSignificant(bool flag) { eolSignificant = flag; }
		public void slashStarComments(bool flag) { slashStar = flag; }
		public void slashSlashComments(bool flag) { slashSlash = flag; }
		public void lowerCaseMode(bool fl) { lowerCase = fl; }
		public void pushBack() { if (ttype != TT_NOTHING) pushedBack = true; }
		public int lineno() { return lineNumber; }

		private byte type(int c) { return c < 256 ? ctype[c] : ALPHA; }

		/// <summary>Reads the next token into ttype (and sval or nval) and returns ttype.</summary>
		public int nextToken()
		{
			if (pushedBack) { pushedBack = false; return ttype; }
			sval = null;
			int c = peekc;
			if (c < 0) c = NEED_CHAR;
			if (c == SKIP_LF)
			{
				c = read();
				if (c < 0) return ttype = TT_EOF;
				if (c == '\n') c = NEED_CHAR;
			}
			if (c == NEED_CHAR)
			{
				c = read();
				if (c < 0) return ttype = TT_EOF;
			}
			ttype = c;
			peekc = NEED_CHAR;
			byte ct = type(c);
			while ((ct & WHITESPACE) != 0)
			{
				if (c == '\r')
				{
					lineNumber++;
					if (eolSignificant) { peekc = SKIP_LF; return ttype = TT_EOL; }
					c = read();
					if (c == '\n') c = read();
				}
				else
				{
					if (c == '\n')
					{
						lineNumber++;
						if (eolSignificant) return ttype = TT_EOL;
					}
					c = read();
				}
				if (c < 0) return ttype = TT_EOF;
				ct = type(c);
			}
			if ((ct & DIGIT) != 0)
			{
				bool neg = false;
				if (c == '-')
				{
					c = read();
					if (c != '.' && (c < '0' || c > '9')) { peekc = c; return ttype = '-'; }
					neg = true;
				}
				double v = 0;
				int decexp = 0, seendot = 0;
				while (true)
				{
					if (c == '.' && seendot == 0) seendot = 1;
					else if (c >= '0' && c <= '9') { v = v * 10 + (c - '0'); decexp += seendot; }
					else break;
					c = read();
				}
				peekc = c;
				if (decexp != 0) v /= global::System.Math.Pow(10, decexp);
				nval = neg ? -v : v;
				return ttype = TT_NUMBER;
			}
			if ((ct & ALPHA) != 0)
			{
				global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
				do
				{
					sb.Append((char)c);
					c = read();
					ct = c < 0 ? WHITESPACE : type(c);
				} while ((ct & (ALPHA | DIGIT)) != 0);
				peekc = c;
				// Lower-casing here uses the invariant culture, whereas Java's toLowerCase()
				// follows the default locale.
				sval = lowerCase ? sb.ToString().ToLowerInvariant() : sb.ToString();
				return ttype = TT_WORD;
			}
			if ((ct & QUOTE) != 0)
			{
				ttype = c;
				global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();
				int d = read();
				while (d >= 0 && d != ttype && d != '\n' && d != '\r')
				{
					if (d == '\\')
					{
						c = read();
						int first = c;
						if (c >= '0' && c <= '7')
						{
							c = c - '0';
							int c2 = read();
							if (c2 >= '0' && c2 <= '7')
							{
								c = (c << 3) + (c2 - '0');
								c2 = read();
								if (c2 >= '0' && c2 <= '7' && first <= '3') { c = (c << 3) + (c2 - '0'); d = read(); }
								else d = c2;
							}
							else d = c2;
						}
						else
						{
							switch (c)
							{
								case 'a': c = 0x7; break;
								case 'b': c = '\b'; break;
								case 'f': c = 0xC; break;
								case 'n': c = '\n'; break;
								case 'r': c = '\r'; break;
								case 't': c = '\t'; break;
								case 'v': c = 0xB; break;
							}
							d = read();
						}
					}
					else
					{
						c = d;
						d = read();
					}
					sb.Append((char)c);
				}
				peekc = d == ttype ? NEED_CHAR : d;
				sval = sb.ToString();
				return ttype;
			}
			if (c == '/' && (slashSlash || slashStar))
			{
				c = read();
				if (c == '*' && slashStar)
				{
					int prev = 0;
					while ((c = read()) != '/' || prev != '*')
					{
						// Only '\n' advances the line count inside a slash-star comment here, so a
						// lone '\r' line break is not counted; Java counts '\r' and "\r\n" as line
						// breaks there too.
						if (c == '\n') lineNumber++;
						if (c < 0) return ttype = TT_EOF;
						prev = c;
					}
					return nextToken();
				}
				if (c == '/' && slashSlash)
				{
					while ((c = read()) != '\n' && c != '\r' && c >= 0) { }
					peekc = c;
					return nextToken();
				}
				if ((ctype['/'] & COMMENT) != 0)
				{
					while ((c = read()) != '\n' && c != '\r' && c >= 0) { }
					peekc = c;
					return nextToken();
				}
				peekc = c;
				return ttype = '/';
			}
			if ((ct & COMMENT) != 0)
			{
				while ((c = read()) != '\n' && c != '\r' && c >= 0) { }
				peekc = c;
				return nextToken();
			}
			return ttype = c;
		}

		public override string ToString()
		{
			string t;
			switch (ttype)
			{
				case TT_EOF: t = "EOF"; break;
				case TT_EOL: t = "EOL"; break;
				case TT_WORD: t = sval; break;
				// The number is formatted by .NET string concatenation, so 1.0 shows as "n=1"
				// here, whereas Java shows "n=1.0".
				case TT_NUMBER: t = "n=" + nval; break;
				case TT_NOTHING: t = "NOTHING"; break;
				// A quoted-string token shows its quote character here, whereas Java's toString
				// shows sval for such tokens.
				default: t = "'" + (char)ttype + "'"; break;
			}
			return "Token[" + t + "], line " + lineNumber;
		}
	}
}
