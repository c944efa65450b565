// Stand-in for the Visual J# runtime (vjslib): java.io.RandomAccessFile, written from the project's callers.
namespace java.io
{
	/// <summary>
	/// Only DataInput is declared, whereas Java's RandomAccessFile also implements DataOutput, so
	/// typed writes such as writeInt and writeUTF are absent here.
	/// </summary>
	public class RandomAccessFile : DataInput
	{
		private readonly global::System.IO.FileStream stream;
		private readonly FileInputStream input;

		/// <summary>mode "r" reads; "rw" reads and writes, creating the file.</summary>
		public RandomAccessFile(string name, string mode)
		{
			// Java also accepts "rws" and "rwd"; this stub rejects them with
			// IllegalArgumentException, as Java does for any other mode.
			if (mode != "r" && mode != "rw") throw new java.lang.IllegalArgumentException("mode must be r or rw");
			try
			{
				stream = mode == "r"
					? new global::System.IO.FileStream(name, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.ReadWrite)
					: new global::System.IO.FileStream(name, global::System.IO.FileMode.OpenOrCreate, global::System.IO.FileAccess.ReadWrite, global::System.IO.FileShare.ReadWrite);
			}
			catch (global::System.Exception e) when (e is global::System.IO.IOException || e is global::System.UnauthorizedAccessException || e is global::System.ArgumentException)
			{
				throw new FileNotFoundException(name + " (" + e.Message + ")");
			}
			input = new FileInputStream(stream);
		}

		public RandomAccessFile(File file, string mode) : this(file.getPath(), mode) { }

		public virtual int read() { return input.read(); }
		public virtual int read(sbyte[] b) { return input.read(b, 0, b.Length); }
		public virtual int read(sbyte[] b, int off, int len) { return input.read(b, off, len); }
		public virtual void seek(long pos)
		{
			if (pos < 0) throw new IOException("Negative seek offset");
			stream.Position = pos;
		}
		public virtual long length() { return stream.Length; }
		public virtual int skipBytes(int n)
		{
			if (n <= 0) return 0;
			long k = global::System.Math.Min(n, global::System.Math.Max(0, stream.Length - stream.Position));
			stream.Position += k;
			return (int)k;
		}
		public void readFully(sbyte[] b) { DataInputStream.readFully(input, b, 0, b.Length); }
		public void readFully(sbyte[] b, int off, int len) { DataInputStream.readFully(input, b, off, len); }
		public bool readBoolean() { return DataInputStream.next(input) != 0; }
		public sbyte readByte() { return (sbyte)DataInputStream.next(input); }
		public int readUnsignedByte() { return DataInputStream.next(input); }
		public short readShort() { return (short)DataInputStream.readBig(input, 2); }
		public int readUnsignedShort() { return (int)DataInputStream.readBig(input, 2); }
		public char readChar() { return (char)DataInputStream.readBig(input, 2); }
		public int readInt() { return (int)DataInputStream.readBig(input, 4); }
		public long readLong() { return DataInputStream.readBig(input, 8); }
		public double readDouble() { return global::System.BitConverter.Int64BitsToDouble(readLong()); }
		public string readUTF() { return DataInputStream.readUTF(input); }
		public virtual void write(int b) { stream.WriteByte((byte)b); }
		public virtual void write(sbyte[] b, int off, int len) { stream.Write((byte[])(object)b, off, len); }
		public virtual void close() { stream.Dispose(); }
	}
}
