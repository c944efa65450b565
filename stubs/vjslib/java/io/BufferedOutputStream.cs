// Stand-in for the Visual J# runtime (vjslib): java.io.BufferedOutputStream, written from the project's callers.
namespace java.io
{
	public class BufferedOutputStream : FilterOutputStream
	{
		protected sbyte[] buf;
		protected int count;

		public BufferedOutputStream(OutputStream @out) : this(@out, 512) { }

		public BufferedOutputStream(OutputStream @out, int size) : base(@out)
		{
			if (size <= 0) throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			buf = new sbyte[size];
		}

		private void flushBuffer()
		{
			if (count > 0) { @out.write(buf, 0, count); count = 0; }
		}

		public override void write(int b)
		{
			lock (this)
			{
				if (count >= buf.Length) flushBuffer();
				buf[count++] = (sbyte)b;
			}
		}

		public override void write(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			lock (this)
			{
				if (len >= buf.Length) { flushBuffer(); @out.write(b, off, len); return; }
				if (len > buf.Length - count) flushBuffer();
				global::System.Array.Copy(b, off, buf, count, len);
				count += len;
			}
		}

		public override void flush() { lock (this) { flushBuffer(); @out.flush(); } }
	}
}
