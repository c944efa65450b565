// Stand-in for the Visual J# runtime (vjslib): java.io.InputStreamReader, written from the project's callers.
// Decodes the bytes with a .NET Decoder for the named (or the default) charset.
namespace java.io
{
	public class InputStreamReader : Reader
	{
		private InputStream @in;
		private readonly global::System.Text.Decoder decoder;
		private readonly sbyte[] bytes = new sbyte[8192];
		private readonly char[] chars = new char[8192];
		private int pos, count;
		private bool eof;

		public InputStreamReader(InputStream @in) : this(@in, global::System.Text.Encoding.Default) { }

		public InputStreamReader(InputStream @in, string enc) : this(@in, com.ms.vjsharp.lang.StringImpl.encoding(enc)) { }

		private InputStreamReader(InputStream @in, global::System.Text.Encoding e) : base(@in)
		{
			this.@in = @in;
			decoder = e.GetDecoder();
		}

		private void ensureOpen() { if (@in == null) throw new IOException("Stream closed"); }

		private bool fill()
		{
			while (pos >= count)
			{
				if (eof) return false;
				int n = @in.read(bytes, 0, bytes.Length);
				pos = 0;
				if (n < 0) { eof = true; count = decoder.GetChars(new byte[0], 0, 0, chars, 0, true); }
				else count = decoder.GetChars((byte[])(object)bytes, 0, n, chars, 0, false);
			}
			return true;
		}

		public override int read(char[] cbuf, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > cbuf.Length) throw new java.lang.IndexOutOfBoundsException();
			lock (@lock)
			{
				ensureOpen();
				if (len == 0) return 0;
				if (!fill()) return -1;
				int n = global::System.Math.Min(len, count - pos);
				global::System.Array.Copy(chars, pos, cbuf, off, n);
				pos += n;
				return n;
			}
		}

		public override bool ready() { lock (@lock) { ensureOpen(); return pos < count || @in.available() > 0; } }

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
