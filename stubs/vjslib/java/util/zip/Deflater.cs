// Stand-in for the Visual J# runtime (vjslib): java.util.zip.Deflater, written from the project's callers.
// zlib format (RFC 1950): a two-byte header, the deflate data System.IO.Compression.DeflateStream writes,
// and the Adler-32 of the input. The input given before finish() is compressed as one block of output.
using Compression = global::System.IO.Compression;

namespace java.util.zip
{
	public class Deflater
	{
		private global::System.IO.MemoryStream input = new global::System.IO.MemoryStream();
		private byte[] output;
		private int outPos;
		private bool finishCalled;

		public Deflater() { }

		public virtual void setInput(sbyte[] b) { setInput(b, 0, b.Length); }

		public virtual void setInput(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.ArrayIndexOutOfBoundsException();
			if (input == null) throw new java.lang.NullPointerException();
			input.Write((byte[])(object)b, off, len);
		}

		public virtual void finish() { finishCalled = true; }

		public virtual bool finished() { return output != null && outPos >= output.Length; }

		/// <summary>Copies out compressed bytes, as many as fit; nothing comes out before finish().</summary>
		public virtual int deflate(sbyte[] b) { return deflate(b, 0, b.Length); }

		public virtual int deflate(sbyte[] b, int off, int len)
		{
			if (input == null) throw new java.lang.NullPointerException();
			if (!finishCalled) return 0;
			if (output == null) output = zlib(input.ToArray());
			int n = global::System.Math.Min(len, output.Length - outPos);
			global::System.Buffer.BlockCopy(output, outPos, b, off, n);
			outPos += n;
			return n;
		}

		private static byte[] zlib(byte[] data)
		{
			global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream();
			ms.WriteByte(0x78);
			ms.WriteByte(0x9c);
			using (Compression.DeflateStream d = new Compression.DeflateStream(ms, Compression.CompressionLevel.Optimal, true))
				d.Write(data, 0, data.Length);
			uint a = 1, b = 0;
			foreach (byte x in data)
			{
				a = (a + x) % 65521;
				b = (b + a) % 65521;
			}
			uint adler = (b << 16) | a;
			ms.WriteByte((byte)(adler >> 24));
			ms.WriteByte((byte)(adler >> 16));
			ms.WriteByte((byte)(adler >> 8));
			ms.WriteByte((byte)adler);
			return ms.ToArray();
		}

		public virtual void reset()
		{
			if (input == null) throw new java.lang.NullPointerException();
			input = new global::System.IO.MemoryStream();
			output = null;
			outPos = 0;
			finishCalled = false;
		}

		/// <summary>Frees the buffers; the deflater is unusable afterwards.</summary>
		public virtual void end() { input = null; output = null; }
	}
}
