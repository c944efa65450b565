// Stand-in for the Visual J# runtime (vjslib): java.io.BufferedReader, written from the project's callers.
namespace java.io
{
	public class BufferedReader : Reader
	{
		private Reader @in;
		private readonly char[] buf;
		private int pos, count;

		public BufferedReader(Reader @in) : this(@in, 8192) { }

		public BufferedReader(Reader @in, int size) : base(@in)
		{
			if (size <= 0) throw new java.lang.IllegalArgumentException("Buffer size <= 0");
			this.@in = @in;
			buf = new char[size];
		}

		private void ensureOpen() { if (@in == null) throw new IOException("Stream closed"); }

		private bool fill()
		{
			int n = @in.read(buf, 0, buf.Length);
			pos = 0;
			count = n < 0 ? 0 : n;
			return n > 0;
		}

		public override int read()
		{
			lock (@lock)
			{
				ensureOpen();
				if (pos >= count && !fill()) return -1;
				return buf[pos++];
			}
		}

		public override int read(char[] cbuf, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > cbuf.Length) throw new java.lang.IndexOutOfBoundsException();
			if (len == 0) return 0;
			lock (@lock)
			{
				ensureOpen();
				if (pos >= count && !fill()) return -1;
				int n = global::System.Math.Min(len, count - pos);
				global::System.Array.Copy(buf, pos, cbuf, off, n);
				pos += n;
				return n;
			}
		}

		/// <summary>A line without its terminator ("\n", "\r" or "\r\n"); null at the end.</summary>
		public virtual string readLine()
		{
			lock (@lock)
			{
				ensureOpen();
				global::System.Text.StringBuilder sb = null;
				while (true)
				{
					if (pos >= count && !fill()) return sb == null ? null : sb.ToString();
					if (sb == null) sb = new global::System.Text.StringBuilder();
					char c = buf[pos++];
					if (c == '\n') return sb.ToString();
					if (c == '\r')
					{
						// When a '\r' ends the buffer, this stub reads ahead to look for a '\n',
						// which can block on an interactive stream. Java's BufferedReader returns
						// the line at once and skips a following '\n' on the next read.
						if (pos < count || fill()) { if (buf[pos] == '\n') pos++; }
						return sb.ToString();
					}
					sb.Append(c);
				}
			}
		}

		public override bool ready() { lock (@lock) { ensureOpen(); return pos < count || @in.ready(); } }

		public override void close()
		{
			lock (@lock)
			{
				if (@in == null) return;
				@in.close();
				@in = null;
			}
		}
	}
}
