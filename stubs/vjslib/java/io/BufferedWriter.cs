// Stand-in for the Visual J# runtime (vjslib): java.io.BufferedWriter, written from the project's callers.
namespace java.io
{
	public class BufferedWriter : Writer
	{
		private Writer @out;
		private readonly char[] buf;
		private int count;

		public BufferedWriter(Writer @out) : this(@out, 8192) { }

		public BufferedWriter(Writer @out, int size) : base(@out)
		{
			if (size <= 0) throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			this.@out = @out;
			buf = new char[size];
		}

		private void ensureOpen() { if (@out == null) throw new IOException("Stream closed"); }

		private void flushBuffer()
		{
			if (count > 0) { @out.write(buf, 0, count); count = 0; }
		}

		public override void write(char[] cbuf, int off, int len)
		{
			lock (@lock)
			{
				ensureOpen();
				// No bounds check on off and len here, unlike Java's BufferedWriter, which throws
				// IndexOutOfBoundsException for them.
				if (len >= buf.Length) { flushBuffer(); @out.write(cbuf, off, len); return; }
				if (len > buf.Length - count) flushBuffer();
				global::System.Array.Copy(cbuf, off, buf, count, len);
				count += len;
			}
		}

		public virtual void newLine() { write(global::System.Environment.NewLine); }

		public override void flush() { lock (@lock) { ensureOpen(); flushBuffer(); @out.flush(); } }

		public override void close()
		{
			lock (@lock)
			{
				if (@out == null) return;
				flushBuffer();
				@out.close();
				@out = null;
			}
		}
	}
}
