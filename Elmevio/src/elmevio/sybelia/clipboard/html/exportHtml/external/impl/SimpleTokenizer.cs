/*
 * Reads an encoded image name from the front by replacing the stored string with its remainder
 * after each consumed character. Running past the end, or meeting an unexpected sign, raises
 * URIDecodeException for the caller to catch.
 */
using System.Text;

namespace elmevio.sybelia.clipboard.html.exportHtml.external.impl
{
	public partial class SimpleTokenizer
	{
		private string hash;

		public SimpleTokenizer(string hash)
		{
			this.hash = hash;
		}

		public virtual char readFirst()
		{
			ensure(hash.Length > 0);

			char first = hash[0];
			this.hash = hash.Substring(1);

			return first;
		}

		/// <summary>
		/// Collects characters up to the separator and drops the separator itself: "12xT" yields 12
		/// and leaves "T". A missing separator ends in URIDecodeException once the string runs out.
		/// </summary>
		public virtual int readInt()
		{
			StringBuilder intBuff = new StringBuilder();
			for (;;)
			{
				char c = readFirst();
				if (eq(c, Keywords.INT_SEPARATOR)) break;
				intBuff.Append(c);
			}

			int asInt = java.lang.Integer.parseInt(intBuff.ToString());
			return asInt;
		}

		/// <summary>
		/// Consumes the character only when it matches, so a failed check leaves the stream
		/// unchanged for the next alternative.
		/// </summary>
		public virtual bool tryReadToken(char expectedSign)
		{
			char first = peekFirst();

			if (eq(first, expectedSign))
			{
				readFirst();
				return true;
			}
			else
			{
				return false;
			}
		}

		private char peekFirst()
		{
			char ret = hash[0];
			return ret;
		}

		/// <summary>
		/// Always consumes one character, then throws when it is not the expected sign.
		/// </summary>
		public virtual void readToken(char expectedSign)
		{
			char first = readFirst();

			ensure(eq(first, expectedSign));
		}

		private void ensure(bool cond)
		{
			if (!cond) throw new URIDecodeException();
		}

		public static bool eq(char c1, char c2)
		{
			bool res = (c1 == c2);
			return res;
		}
	}
}
