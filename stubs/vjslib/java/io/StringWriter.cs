// Stand-in for the Visual J# runtime (vjslib): java.io.StringWriter, written from the project's callers.
namespace java.io
{
	public class StringWriter : Writer
	{
		private readonly java.lang.StringBuffer buf;

		public StringWriter() { buf = new java.lang.StringBuffer(); @lock = buf; }

		public StringWriter(int initialSize) { buf = new java.lang.StringBuffer(initialSize); @lock = buf; }

		public override void write(int c) { buf.append((char)c); }
		public override void write(char[] cbuf, int off, int len) { buf.append(cbuf, off, len); }
		public override void write(string str) { buf.append(str); }
		/// <summary>
		/// A bad off or len throws .NET ArgumentOutOfRangeException from Substring, not Java's
		/// IndexOutOfBoundsException.
		/// </summary>
		public override void write(string str, int off, int len) { buf.append(str.Substring(off, len)); }

		public virtual java.lang.StringBuffer getBuffer() { return buf; }

		public override void flush() { }
		public override void close() { }

		public override string ToString() { return buf.ToString(); }
	}
}
