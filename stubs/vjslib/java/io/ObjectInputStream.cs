// Stand-in for the Visual J# runtime (vjslib): java.io.ObjectInputStream, written from the project's callers.
// Reads what ObjectOutputStream writes (not Java's wire format).
namespace java.io
{
	public class ObjectInputStream : InputStream
	{
		private readonly DataInputStream @in;

		/// <summary>
		/// Java reads and checks a serialization stream header here and throws
		/// StreamCorruptedException when the header is missing; this constructor reads nothing from
		/// the stream.
		/// </summary>
		public ObjectInputStream(InputStream @in) { this.@in = new DataInputStream(@in); }

		public override int read() { return @in.read(); }
		public override int read(sbyte[] b, int off, int len) { return @in.read(b, off, len); }
		public override int available() { return @in.available(); }
		public override void close() { @in.close(); }
		public virtual bool readBoolean() { return @in.readBoolean(); }
		public virtual sbyte readByte() { return @in.readByte(); }
		public virtual short readShort() { return @in.readShort(); }
		public virtual char readChar() { return @in.readChar(); }
		public virtual int readInt() { return @in.readInt(); }
		public virtual long readLong() { return @in.readLong(); }
		public virtual double readDouble() { return @in.readDouble(); }
		public virtual string readUTF() { return @in.readUTF(); }
		public virtual void readFully(sbyte[] b) { @in.readFully(b); }

		/// <summary>The serializable fields of the object being read; this stream has none of its own to read.</summary>
		public virtual void defaultReadObject() { }

		public virtual object readObject()
		{
			int tag = @in.readByte();
			switch (tag)
			{
				case ObjectOutputStream.NULL: return null;
				case ObjectOutputStream.STRING:
				{
					char[] c = new char[@in.readInt()];
					for (int i = 0; i < c.Length; i++) c[i] = @in.readChar();
					return new string(c);
				}
				case ObjectOutputStream.INTEGER: return new java.lang.Integer(@in.readInt());
				case ObjectOutputStream.LONG: return new java.lang.Long(@in.readLong());
				case ObjectOutputStream.DOUBLE: return new java.lang.Double(@in.readDouble());
				case ObjectOutputStream.FLOAT: return new java.lang.Float((float)@in.readDouble());
				case ObjectOutputStream.SHORT: return new java.lang.Short(@in.readShort());
				case ObjectOutputStream.BYTE: return new java.lang.Byte(@in.readByte());
				case ObjectOutputStream.BOOLEAN: return new java.lang.Boolean(@in.readBoolean());
				case ObjectOutputStream.CHARACTER: return new java.lang.Character(@in.readChar());
				case ObjectOutputStream.BYTES: { sbyte[] a = new sbyte[@in.readInt()]; @in.readFully(a); return a; }
				case ObjectOutputStream.CHARS: { char[] a = new char[@in.readInt()]; for (int i = 0; i < a.Length; i++) a[i] = @in.readChar(); return a; }
				case ObjectOutputStream.INTS: { int[] a = new int[@in.readInt()]; for (int i = 0; i < a.Length; i++) a[i] = @in.readInt(); return a; }
				case ObjectOutputStream.OBJECTS: { object[] a = new object[@in.readInt()]; for (int i = 0; i < a.Length; i++) a[i] = readObject(); return a; }
				default: throw new StreamCorruptedException("unknown object tag " + tag);
			}
		}
	}
}
