// Stand-in for the Visual J# runtime (vjslib): java.io.PrintWriter, written from the project's callers.
// Never throws IOException, but records it for checkError.
namespace java.io
{
	public class PrintWriter : Writer
	{
		protected Writer @out;
		private readonly bool autoFlush;
		private bool trouble;

		public PrintWriter(Writer @out) : this(@out, false) { }

		public PrintWriter(Writer @out, bool autoFlush) : base(@out)
		{
			this.@out = @out;
			this.autoFlush = autoFlush;
		}

		/// <summary>
		/// Java also wraps the stream in a BufferedWriter; here chars go straight to the
		/// OutputStreamWriter, unbuffered.
		/// </summary>
		public PrintWriter(OutputStream @out) : this(new OutputStreamWriter(@out), false) { }

		public PrintWriter(OutputStream @out, bool autoFlush) : this(new OutputStreamWriter(@out), autoFlush) { }

		public override void write(char[] buf, int off, int len)
		{
			try { lock (@lock) @out.write(buf, off, len); }
			catch (IOException) { trouble = true; }
		}

		public override void write(string s) { write(s.ToCharArray(), 0, s.Length); }

		public override void flush()
		{
			try { lock (@lock) @out.flush(); }
			catch (IOException) { trouble = true; }
		}

		public override void close()
		{
			try { lock (@lock) @out.close(); }
			catch (IOException) { trouble = true; }
		}

		public virtual bool checkError()
		{
			flush();
			return trouble;
		}

		public virtual void print(bool b) { write(com.ms.vjsharp.lang.StringImpl.valueOf(b)); }
		public virtual void print(char c) { write(c.ToString()); }
		/// <summary>
		/// A null array prints nothing here, because new string(null) gives an empty string in
		/// .NET, whereas Java throws NullPointerException.
		/// </summary>
		public virtual void print(char[] s) { write(new string(s)); }
		public virtual void print(double d) { write(java.lang.Double.toString(d)); }
		public virtual void print(float f) { write(java.lang.Float.toString(f)); }
		public virtual void print(int i) { write(java.lang.Integer.toString(i)); }
		public virtual void print(object obj) { write(com.ms.vjsharp.lang.StringImpl.valueOf(obj)); }
		public virtual void print(string s) { write(s ?? "null"); }
		public virtual void print(long l) { write(java.lang.Long.toString(l)); }

		public virtual void println() { write(global::System.Environment.NewLine); if (autoFlush) flush(); }
		public virtual void println(bool b) { lock (@lock) { print(b); println(); } }
		public virtual void println(char c) { lock (@lock) { print(c); println(); } }
		public virtual void println(char[] s) { lock (@lock) { print(s); println(); } }
		public virtual void println(double d) { lock (@lock) { print(d); println(); } }
		public virtual void println(float f) { lock (@lock) { print(f); println(); } }
		public virtual void println(int i) { lock (@lock) { print(i); println(); } }
		public virtual void println(object obj) { lock (@lock) { print(obj); println(); } }
		public virtual void println(string s) { lock (@lock) { print(s); println(); } }
		public virtual void println(long l) { lock (@lock) { print(l); println(); } }
	}
}
