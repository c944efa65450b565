// Stand-in for the Visual J# runtime (vjslib): java.io.Writer, written from the project's callers.
namespace java.io
{
	public abstract class Writer
	{
		protected object @lock;

		protected Writer() { @lock = this; }

		protected Writer(object @lock) { this.@lock = @lock; }

		public abstract void write(char[] cbuf, int off, int len);
		public abstract void flush();
		public abstract void close();

		/// <summary>Writes the low sixteen bits of c as one char.</summary>
		public virtual void write(int c) { write(new char[] { (char)c }, 0, 1); }

		public virtual void write(char[] cbuf) { write(cbuf, 0, cbuf.Length); }

		public virtual void write(string str) { write(str, 0, str.Length); }

		public virtual void write(string str, int off, int len) { write(str.ToCharArray(off, len), 0, len); }
	}
}
