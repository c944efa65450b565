// Stand-in for the Visual J# runtime (vjslib): java.util.StringTokenizer, written from the project's callers.
namespace java.util
{
	/// <summary>
	/// Unlike Java's StringTokenizer, this stub does not implement Enumeration and has no
	/// countTokens or nextToken(delim).
	/// </summary>
	public class StringTokenizer
	{
		private readonly string str;
		private readonly string delims;
		private readonly bool returnDelims;
		private int pos;

		public StringTokenizer(string str, string delim, bool returnDelims)
		{
			if (str == null) throw new java.lang.NullPointerException();
			this.str = str;
			this.delims = delim;
			this.returnDelims = returnDelims;
		}

		public StringTokenizer(string str, string delim) : this(str, delim, false) { }

		public StringTokenizer(string str) : this(str, " \t\n\r\f", false) { }

		private bool isDelim(char c) { return delims.IndexOf(c) >= 0; }

		private int skip(int p)
		{
			if (!returnDelims) while (p < str.Length && isDelim(str[p])) p++;
			return p;
		}

		public virtual bool hasMoreTokens() { return skip(pos) < str.Length; }

		public virtual string nextToken()
		{
			pos = skip(pos);
			if (pos >= str.Length) throw new NoSuchElementException();
			int start = pos;
			if (returnDelims && isDelim(str[pos])) return str.Substring(start, ++pos - start);
			while (pos < str.Length && !isDelim(str[pos])) pos++;
			return str.Substring(start, pos - start);
		}

	}
}
