// Stand-in for the Visual J# runtime (vjslib): java.io.OutputStreamWriter, written from the project's callers.
// Encodes chars with a .NET Encoder for the named (or the default) charset.
namespace java.io
{
	public class OutputStreamWriter : Writer
	{
		private OutputStream @out;
		private readonly global::System.Text.Encoder encoder;

		public OutputStreamWriter(OutputStream @out) : this(@out, global::System.Text.Encoding.Default) { }

		public OutputStreamWriter(OutputStream @out, string enc) : this(@out, com.ms.vjsharp.lang.StringImpl.encoding(enc)) { }

		private OutputStreamWriter(OutputStream @out, global::System.Text.Encoding e) : base(@out)
		{
			this.@out = @out;
			encoder = e.GetEncoder();
		}

		private void ensureOpen() { if (@out == null) throw new IOException("Stream closed"); }

		private void encode(char[] cbuf, int off, int len, bool flush)
		{
			byte[] b = new byte[encoder.GetByteCount(cbuf, off, len, flush)];
			encoder.GetBytes(cbuf, off, len, b, 0, flush);
			if (b.Length > 0) @out.write(com.ms.vjsharp.lang.StringImpl.sbytes(b), 0, b.Length);
		}

		public override void write(char[] cbuf, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > cbuf.Length) throw new java.lang.IndexOutOfBoundsException();
			// Encoded bytes go to the underlying stream on every write, whereas Java's
			// OutputStreamWriter buffers them until its buffer fills or flush is called.
			lock (@lock) { ensureOpen(); encode(cbuf, off, len, false); }
		}

		public override void flush() { lock (@lock) { ensureOpen(); @out.flush(); } }

		public override void close()
		{
			lock (@lock)
			{
				if (@out == null) return;
				encode(new char[0], 0, 0, true);
				@out.flush();
				@out.close();
				@out = null;
			}
		}
	}
}
