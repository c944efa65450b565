// Stand-in for the Visual J# runtime (vjslib): java.io.Reader, written from the project's callers.
namespace java.io
{
	public abstract class Reader
	{
		protected object @lock;

		protected Reader() { @lock = this; }

		/// <summary>
		/// A null lock is stored here, whereas Java's Reader throws NullPointerException at once.
		/// </summary>
		protected Reader(object @lock) { this.@lock = @lock; }

		public abstract int read(char[] cbuf, int off, int len);
		public abstract void close();

		/// <summary>One char as 0-65535, or -1 at the end.</summary>
		public virtual int read()
		{
			char[] c = new char[1];
			return read(c, 0, 1) == -1 ? -1 : c[0];
		}

		public virtual int read(char[] cbuf) { return read(cbuf, 0, cbuf.Length); }

		public virtual long skip(long n)
		{
			if (n < 0) throw new java.lang.IllegalArgumentException("skip value is negative");
			char[] buf = new char[(int)global::System.Math.Min(n, 8192)];
			long left = n;
			while (left > 0)
			{
				int k = read(buf, 0, (int)global::System.Math.Min(left, buf.Length));
				if (k == -1) break;
				left -= k;
			}
			return n - left;
		}

		public virtual bool ready() { return false; }
		public virtual bool markSupported() { return false; }
		public virtual void mark(int readAheadLimit) { throw new IOException("mark() not supported"); }
		public virtual void reset() { throw new IOException("reset() not supported"); }
	}
}
