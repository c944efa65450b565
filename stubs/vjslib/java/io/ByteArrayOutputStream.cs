// Stand-in for the Visual J# runtime (vjslib): java.io.ByteArrayOutputStream, written from the project's callers.
namespace java.io
{
	public class ByteArrayOutputStream : OutputStream
	{
		protected sbyte[] buf;
		protected int count;

		public ByteArrayOutputStream() : this(32) { }

		public ByteArrayOutputStream(int size)
		{
			if (size < 0) throw new java.lang.IllegalArgumentException("Negative initial size: " + size);
			buf = new sbyte[size];
		}

		private void grow(int min)
		{
			if (min <= buf.Length) return;
			sbyte[] n = new sbyte[global::System.Math.Max(buf.Length * 2, min)];
			global::System.Array.Copy(buf, n, count);
			buf = n;
		}

		public override void write(int b)
		{
			lock (this)
			{
				grow(count + 1);
				buf[count++] = (sbyte)b;
			}
		}

		public override void write(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			lock (this)
			{
				grow(count + len);
				global::System.Array.Copy(b, off, buf, count, len);
				count += len;
			}
		}

		public virtual void writeTo(OutputStream @out) { lock (this) @out.write(buf, 0, count); }

		public virtual void reset() { lock (this) count = 0; }

		public virtual sbyte[] toByteArray()
		{
			lock (this)
			{
				sbyte[] r = new sbyte[count];
				global::System.Array.Copy(buf, r, count);
				return r;
			}
		}

		public virtual int size() { return count; }

		/// <summary>The bytes decoded with the default charset.</summary>
		public override string ToString() { lock (this) return com.ms.vjsharp.lang.StringImpl.createString(buf, 0, count); }

		public virtual string toString(string enc) { lock (this) return com.ms.vjsharp.lang.StringImpl.createString(buf, 0, count, enc); }
	}
}
