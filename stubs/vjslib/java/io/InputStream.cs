// Stand-in for the Visual J# runtime (vjslib): java.io.InputStream, written from the project's callers.
// Java bytes are sbyte; read() returns 0-255, or -1 at the end.
namespace java.io
{
	public abstract class InputStream
	{
		public abstract int read();

		public virtual int read(sbyte[] b) { return read(b, 0, b.Length); }

		/// <summary>Reads up to len bytes through read(): -1 at the end, else the count read (at least one).</summary>
		public virtual int read(sbyte[] b, int off, int len)
		{
			if (b == null) throw new java.lang.NullPointerException();
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			if (len == 0) return 0;
			int c = read();
			if (c == -1) return -1;
			b[off] = (sbyte)c;
			int i = 1;
			try
			{
				for (; i < len; i++)
				{
					c = read();
					if (c == -1) break;
					b[off + i] = (sbyte)c;
				}
			}
			catch (IOException) { }
			return i;
		}

		public virtual long skip(long n)
		{
			long i = 0;
			for (; i < n; i++) if (read() < 0) break;
			return i;
		}

		public virtual int available() { return 0; }

		public virtual void close() { }

		public virtual void mark(int readlimit) { }

		public virtual void reset() { throw new IOException("mark/reset not supported"); }

		public virtual bool markSupported() { return false; }
	}
}
