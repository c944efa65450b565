// Stand-in for the Visual J# runtime (vjslib): java.io.DataOutputStream, written from the project's callers.
// Big-endian primitives; strings in Java's modified UTF-8 with a two-byte length.
namespace java.io
{
	public class DataOutputStream : FilterOutputStream, DataOutput
	{
		protected int written;

		public DataOutputStream(OutputStream @out) : base(@out) { }

		internal static void writeBig(OutputStream s, long v, int bytes)
		{
			for (int i = bytes - 1; i >= 0; i--) s.write((int)(v >> (8 * i)));
		}

		/// <summary>Encodes modified UTF-8: '\0' and chars above 0x7f take two or three bytes; at most 65535 bytes.</summary>
		internal static int writeUTF(OutputStream s, string str)
		{
			int len = 0;
			foreach (char c in str) len += (c >= 1 && c <= 0x7f) ? 1 : c > 0x7ff ? 3 : 2;
			if (len > 65535) throw new UTFDataFormatException();
			sbyte[] b = new sbyte[len + 2];
			b[0] = (sbyte)(len >> 8);
			b[1] = (sbyte)len;
			int i = 2;
			foreach (char c in str)
			{
				if (c >= 1 && c <= 0x7f) b[i++] = (sbyte)c;
				else if (c > 0x7ff)
				{
					b[i++] = (sbyte)(0xe0 | (c >> 12));
					b[i++] = (sbyte)(0x80 | ((c >> 6) & 0x3f));
					b[i++] = (sbyte)(0x80 | (c & 0x3f));
				}
				else
				{
					b[i++] = (sbyte)(0xc0 | (c >> 6));
					b[i++] = (sbyte)(0x80 | (c & 0x3f));
				}
			}
			s.write(b, 0, b.Length);
			return b.Length;
		}

		public override void write(int b) { @out.write(b); written++; }
		public override void write(sbyte[] b, int off, int len) { @out.write(b, off, len); written += len; }
		public void writeBoolean(bool v) { write(v ? 1 : 0); }
		public void writeByte(int v) { write(v); }
		public void writeShort(int v) { writeBig(@out, v, 2); written += 2; }
		public void writeChar(int v) { writeBig(@out, v, 2); written += 2; }
		public void writeInt(int v) { writeBig(@out, v, 4); written += 4; }
		public void writeLong(long v) { writeBig(@out, v, 8); written += 8; }
		public void writeFloat(float v) { writeInt(global::System.BitConverter.ToInt32(global::System.BitConverter.GetBytes(v), 0)); }
		/// <summary>
		/// A NaN keeps its own bit pattern here, and writeFloat does the same. Java's writeDouble
		/// and writeFloat go through doubleToLongBits and floatToIntBits, which write every NaN as
		/// one canonical value.
		/// </summary>
		public void writeDouble(double v) { writeLong(global::System.BitConverter.DoubleToInt64Bits(v)); }
		public void writeChars(string s) { foreach (char c in s) writeChar(c); }
		public void writeBytes(string s) { foreach (char c in s) write(c); }
		public void writeUTF(string s) { written += writeUTF(@out, s); }
		public int size() { return written; }
	}
}
