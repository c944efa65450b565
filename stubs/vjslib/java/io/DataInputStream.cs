// Stand-in for the Visual J# runtime (vjslib): java.io.DataInputStream, written from the project's callers.
// Big-endian primitives; strings in Java's modified UTF-8 with a two-byte length.
namespace java.io
{
	public class DataInputStream : FilterInputStream, DataInput
	{
		public DataInputStream(InputStream @in) : base(@in) { }

		internal static int next(InputStream s)
		{
			int b = s.read();
			if (b < 0) throw new EOFException();
			return b;
		}

		internal static void readFully(InputStream s, sbyte[] b, int off, int len)
		{
			while (len > 0)
			{
				int n = s.read(b, off, len);
				if (n < 0) throw new EOFException();
				off += n;
				len -= n;
			}
		}

		internal static long readBig(InputStream s, int bytes)
		{
			long v = 0;
			for (int i = 0; i < bytes; i++) v = (v << 8) | (uint)next(s);
			return v;
		}

		/// <summary>Decodes modified UTF-8 (1-3 bytes a char).</summary>
		internal static string readUTF(InputStream s)
		{
			int len = (int)readBig(s, 2);
			sbyte[] b = new sbyte[len];
			readFully(s, b, 0, len);
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder(len);
			for (int i = 0; i < len;)
			{
				int c = b[i] & 0xff;
				if (c < 0x80) { sb.Append((char)c); i++; }
				else if ((c & 0xe0) == 0xc0)
				{
					if (i + 1 >= len) throw new UTFDataFormatException();
					// The second byte is not checked for the 10xxxxxx form, and neither are the
					// later bytes in the three-byte case. Java's DataInputStream rejects such
					// input with UTFDataFormatException.
					sb.Append((char)(((c & 0x1f) << 6) | (b[i + 1] & 0x3f))); i += 2;
				}
				else if ((c & 0xf0) == 0xe0)
				{
					if (i + 2 >= len) throw new UTFDataFormatException();
					sb.Append((char)(((c & 0x0f) << 12) | ((b[i + 1] & 0x3f) << 6) | (b[i + 2] & 0x3f))); i += 3;
				}
				else throw new UTFDataFormatException();
			}
			return sb.ToString();
		}

		public void readFully(sbyte[] b) { readFully(@in, b, 0, b.Length); }
		public void readFully(sbyte[] b, int off, int len) { readFully(@in, b, off, len); }
		public bool readBoolean() { return next(@in) != 0; }
		public sbyte readByte() { return (sbyte)next(@in); }
		public int readUnsignedByte() { return next(@in); }
		public short readShort() { return (short)readBig(@in, 2); }
		public int readUnsignedShort() { return (int)readBig(@in, 2); }
		public char readChar() { return (char)readBig(@in, 2); }
		public int readInt() { return (int)readBig(@in, 4); }
		public long readLong() { return readBig(@in, 8); }
		public double readDouble() { return global::System.BitConverter.Int64BitsToDouble(readLong()); }
		public string readUTF() { return readUTF(@in); }
	}
}
