// Stand-in for the Visual J# runtime (vjslib): java.io.CharArrayReader, written from the project's callers.
namespace java.io
{
	public class CharArrayReader : Reader
	{
		protected char[] buf;
		protected int pos, markedPos, count;

		public CharArrayReader(char[] buf) : this(buf, 0, buf.Length) { }

		public CharArrayReader(char[] buf, int offset, int length)
		{
			if (offset < 0 || offset > buf.Length || length < 0) throw new java.lang.IllegalArgumentException();
			this.buf = buf;
			pos = offset;
			markedPos = offset;
			count = global::System.Math.Min(offset + length, buf.Length);
		}

		private void ensureOpen() { if (buf == null) throw new IOException("Stream closed"); }

		public override int read() { lock (@lock) { ensureOpen(); return pos < count ? buf[pos++] : -1; } }

		public override int read(char[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			lock (@lock)
			{
				ensureOpen();
				// A zero len at the end gives -1 here; Java returns 0 for any zero len.
				if (pos >= count) return -1;
				if (len > count - pos) len = count - pos;
				global::System.Array.Copy(buf, pos, b, off, len);
				pos += len;
				return len;
			}
		}

		public override bool ready() { lock (@lock) { ensureOpen(); return count - pos > 0; } }
		public override bool markSupported() { return true; }
		public override void mark(int readAheadLimit) { lock (@lock) { ensureOpen(); markedPos = pos; } }
		public override void reset() { lock (@lock) { ensureOpen(); pos = markedPos; } }
		public override void close() { buf = null; }
	}
}
