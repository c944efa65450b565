// Stand-in for the Visual J# runtime (vjslib): java.io.ObjectOutputStream, written from the project's callers.
// Not Java's wire format: primitives as DataOutputStream writes them, and writeObject for null, strings,
// the java.lang boxes and arrays of these, which ObjectInputStream reads back.
namespace java.io
{
	public class ObjectOutputStream : OutputStream
	{
		internal const int NULL = 0, STRING = 1, INTEGER = 2, LONG = 3, DOUBLE = 4, FLOAT = 5, SHORT = 6, BYTE = 7, BOOLEAN = 8, CHARACTER = 9,
			BYTES = 10, CHARS = 11, INTS = 12, OBJECTS = 13;
		private readonly DataOutputStream @out;

		/// <summary>
		/// Java writes a serialization stream header here; this constructor writes nothing until
		/// the first call.
		/// </summary>
		public ObjectOutputStream(OutputStream @out) { this.@out = new DataOutputStream(@out); }

		public override void write(int b) { @out.write(b); }
		public override void write(sbyte[] b, int off, int len) { @out.write(b, off, len); }
		public override void flush() { @out.flush(); }
		public override void close() { @out.close(); }
		public virtual void writeBoolean(bool v) { @out.writeBoolean(v); }
		public virtual void writeByte(int v) { @out.writeByte(v); }
		public virtual void writeShort(int v) { @out.writeShort(v); }
		public virtual void writeChar(int v) { @out.writeChar(v); }
		public virtual void writeInt(int v) { @out.writeInt(v); }
		public virtual void writeLong(long v) { @out.writeLong(v); }
		public virtual void writeDouble(double v) { @out.writeDouble(v); }
		public virtual void writeUTF(string s) { @out.writeUTF(s); }

		/// <summary>The serializable fields of the object being written; this stream writes none by itself.</summary>
		public virtual void defaultWriteObject() { }

		public virtual void writeObject(object o)
		{
			if (o == null) { @out.writeByte(NULL); return; }
			if (o is string) { @out.writeByte(STRING); writeLongString((string)o); return; }
			if (o is java.lang.Integer) { @out.writeByte(INTEGER); @out.writeInt(((java.lang.Integer)o).intValue()); return; }
			if (o is java.lang.Long) { @out.writeByte(LONG); @out.writeLong(((java.lang.Long)o).longValue()); return; }
			if (o is java.lang.Double) { @out.writeByte(DOUBLE); @out.writeDouble(((java.lang.Double)o).doubleValue()); return; }
			if (o is java.lang.Float) { @out.writeByte(FLOAT); @out.writeDouble(((java.lang.Float)o).floatValue()); return; }
			if (o is java.lang.Short) { @out.writeByte(SHORT); @out.writeShort(((java.lang.Short)o).shortValue()); return; }
			if (o is java.lang.Byte) { @out.writeByte(BYTE); @out.writeByte(((java.lang.Byte)o).byteValue()); return; }
			if (o is java.lang.Boolean) { @out.writeByte(BOOLEAN); @out.writeBoolean(((java.lang.Boolean)o).booleanValue()); return; }
			if (o is java.lang.Character) { @out.writeByte(CHARACTER); @out.writeChar(((java.lang.Character)o).charValue()); return; }
			if (o is sbyte[]) { sbyte[] a = (sbyte[])o; @out.writeByte(BYTES); @out.writeInt(a.Length); @out.write(a, 0, a.Length); return; }
			if (o is char[]) { char[] a = (char[])o; @out.writeByte(CHARS); @out.writeInt(a.Length); foreach (char c in a) @out.writeChar(c); return; }
			if (o is int[]) { int[] a = (int[])o; @out.writeByte(INTS); @out.writeInt(a.Length); foreach (int i in a) @out.writeInt(i); return; }
			if (o is object[] && o.GetType().GetElementType() == typeof(object)) { object[] a = (object[])o; @out.writeByte(OBJECTS); @out.writeInt(a.Length); foreach (object e in a) writeObject(e); return; }
			// Every type not matched above fails here, including Serializable classes and arrays
			// such as string[] that Java would write; Java throws NotSerializableException only
			// for objects that are not Serializable.
			throw new NotSerializableException(o.GetType().FullName);
		}

		private void writeLongString(string s)
		{
			@out.writeInt(s.Length);
			foreach (char c in s) @out.writeChar(c);
		}
	}
}
