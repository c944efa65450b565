// Stand-in for the Visual J# runtime (vjslib): java.io.ByteArrayInputStream, written from the project's callers.
namespace java.io
{
	public class ByteArrayInputStream : InputStream
	{
		protected sbyte[] buf;
		protected int pos, mark_, count;

		public ByteArrayInputStream(sbyte[] buf) : this(buf, 0, buf.Length) { }

		public ByteArrayInputStream(sbyte[] buf, int offset, int length)
		{
			this.buf = buf;
			pos = offset;
			mark_ = offset;
			count = global::System.Math.Min(offset + length, buf.Length);
		}

		public override int read() { lock (this) return pos < count ? buf[pos++] & 0xff : -1; }

		public override int read(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			lock (this)
			{
				if (pos >= count) return -1;
				if (len > count - pos) len = count - pos;
				if (len <= 0) return 0;
				global::System.Array.Copy(buf, pos, b, off, len);
				pos += len;
				return len;
			}
		}

		public override long skip(long n)
		{
			lock (this)
			{
				if (n > count - pos) n = count - pos;
				if (n < 0) return 0;
				pos += (int)n;
				return n;
			}
		}

		public override int available() { lock (this) return count - pos; }
		public override bool markSupported() { return true; }
		public override void mark(int readAheadLimit) { mark_ = pos; }
		public override void reset() { pos = mark_; }
	}
}
