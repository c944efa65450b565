// Stand-in for the Visual J# runtime (vjslib): java.io.StringReader, written from the project's callers.
namespace java.io
{
	/// <summary>
	/// skip is inherited from Reader here, so a negative count throws, whereas Java's StringReader
	/// moves backward for it.
	/// </summary>
	public class StringReader : Reader
	{
		private string str;
		private int next, mark_;

		public StringReader(string s) { if (s == null) throw new java.lang.NullPointerException(); str = s; }

		private void ensureOpen() { if (str == null) throw new IOException("Stream closed"); }

		public override int read() { lock (@lock) { ensureOpen(); return next < str.Length ? str[next++] : -1; } }

		public override int read(char[] cbuf, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > cbuf.Length) throw new java.lang.IndexOutOfBoundsException();
			lock (@lock)
			{
				ensureOpen();
				if (len == 0) return 0;
				if (next >= str.Length) return -1;
				int n = global::System.Math.Min(str.Length - next, len);
				str.CopyTo(next, cbuf, off, n);
				next += n;
				return n;
			}
		}

		public override bool ready() { lock (@lock) { ensureOpen(); return true; } }
		public override bool markSupported() { return true; }
		public override void mark(int readAheadLimit) { lock (@lock) { ensureOpen(); mark_ = next; } }
		public override void reset() { lock (@lock) { ensureOpen(); next = mark_; } }
		public override void close() { str = null; }
	}
}
