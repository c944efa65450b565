// Stand-in for the Visual J# runtime (vjslib): java.io.PrintStream, written from the project's callers.
// Prints text in the default charset; never throws IOException, but records it for checkError.
namespace java.io
{
	public class PrintStream : FilterOutputStream
	{
		private readonly bool autoFlush;
		private bool trouble;

		public PrintStream(OutputStream @out) : this(@out, false) { }

		public PrintStream(OutputStream @out, bool autoFlush) : base(@out) { this.autoFlush = autoFlush; }

		public override void write(int b)
		{
			try
			{
				lock (this)
				{
					@out.write(b);
					if (b == '\n' && autoFlush) @out.flush();
				}
			}
			catch (IOException) { trouble = true; }
		}

		public override void write(sbyte[] buf, int off, int len)
		{
			try
			{
				lock (this)
				{
					@out.write(buf, off, len);
					if (autoFlush) @out.flush();
				}
			}
			catch (IOException) { trouble = true; }
		}

		public override void flush()
		{
			try { lock (this) @out.flush(); }
			catch (IOException) { trouble = true; }
		}

		public override void close()
		{
			try { lock (this) { @out.flush(); @out.close(); } }
			catch (IOException) { trouble = true; }
		}

		public virtual bool checkError()
		{
			flush();
			return trouble;
		}

		public virtual void setError() { trouble = true; }

		private void text(string s)
		{
			sbyte[] b = com.ms.vjsharp.lang.StringImpl.getBytes(s);
			try
			{
				lock (this)
				{
					@out.write(b, 0, b.Length);
					if (autoFlush && s.IndexOf('\n') >= 0) @out.flush();
				}
			}
			catch (IOException) { trouble = true; }
		}

		public virtual void print(bool b) { text(com.ms.vjsharp.lang.StringImpl.valueOf(b)); }
		public virtual void print(char c) { text(c.ToString()); }
		/// <summary>
		/// A null array prints nothing here, because new string(null) gives an empty string in
		/// .NET, whereas Java's print(char[]) throws NullPointerException; println(char[]) behaves
		/// the same way.
		/// </summary>
		public virtual void print(char[] s) { text(new string(s)); }
		public virtual void print(double d) { text(java.lang.Double.toString(d)); }
		public virtual void print(float f) { text(java.lang.Float.toString(f)); }
		public virtual void print(int i) { text(java.lang.Integer.toString(i)); }
		public virtual void print(object obj) { text(com.ms.vjsharp.lang.StringImpl.valueOf(obj)); }
		public virtual void print(string s) { text(s ?? "null"); }
		public virtual void print(long l) { text(java.lang.Long.toString(l)); }

		public virtual void println() { text(global::System.Environment.NewLine); if (autoFlush) flush(); }
		public virtual void println(bool b) { lock (this) { print(b); println(); } }
		public virtual void println(char c) { lock (this) { print(c); println(); } }
		public virtual void println(char[] s) { lock (this) { print(s); println(); } }
		public virtual void println(double d) { lock (this) { print(d); println(); } }
		public virtual void println(float f) { lock (this) { print(f); println(); } }
		public virtual void println(int i) { lock (this) { print(i); println(); } }
		public virtual void println(object obj) { lock (this) { print(obj); println(); } }
		public virtual void println(string s) { lock (this) { print(s); println(); } }
		public virtual void println(long l) { lock (this) { print(l); println(); } }
	}
}
