// Stand-in for the Visual J# runtime (vjslib): java.io.BufferedInputStream, written from the project's callers.
namespace java.io
{
	/// <summary>
	/// Buffers reads as Java's class does, but offers no mark or reset: markSupported is false
	/// here, where Java's BufferedInputStream returns true.
	/// </summary>
	public class BufferedInputStream : FilterInputStream
	{
		private readonly sbyte[] buf;
		private int pos, count;

		public BufferedInputStream(InputStream @in) : this(@in, 2048) { }

		public BufferedInputStream(InputStream @in, int size) : base(@in)
		{
			if (size <= 0) throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			buf = new sbyte[size];
		}

		private bool fill()
		{
			int n = @in.read(buf, 0, buf.Length);
			pos = 0;
			count = n < 0 ? 0 : n;
			return n > 0;
		}

		public override int read()
		{
			lock (this)
			{
				if (pos >= count && !fill()) return -1;
				return buf[pos++] & 0xff;
			}
		}

		public override int read(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			if (len == 0) return 0;
			lock (this)
			{
				if (pos >= count)
				{
					if (len >= buf.Length) return @in.read(b, off, len);
					if (!fill()) return -1;
				}
				int n = global::System.Math.Min(len, count - pos);
				global::System.Array.Copy(buf, pos, b, off, n);
				pos += n;
				return n;
			}
		}

		public override long skip(long n)
		{
			lock (this)
			{
				if (n <= 0) return 0;
				int left = count - pos;
				if (left > 0) { long k = global::System.Math.Min(n, left); pos += (int)k; return k; }
				return @in.skip(n);
			}
		}

		public override int available() { lock (this) return count - pos + @in.available(); }
		public override bool markSupported() { return false; }
	}
}
