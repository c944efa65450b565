// Stand-in for the Visual J# runtime (vjslib): java.io.FilterOutputStream, written from the project's callers.
namespace java.io
{
	public class FilterOutputStream : OutputStream
	{
		protected OutputStream @out;

		public FilterOutputStream(OutputStream @out) { this.@out = @out; }

		public override void write(int b) { @out.write(b); }

		public override void write(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			for (int i = 0; i < len; i++) write(b[off + i]);
		}

		public override void flush() { @out.flush(); }

		/// <summary>Flushes, then closes the underlying stream.</summary>
		public override void close()
		{
			try { flush(); } catch (IOException) { }
			@out.close();
		}
	}
}
