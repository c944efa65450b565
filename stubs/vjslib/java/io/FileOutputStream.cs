// Stand-in for the Visual J# runtime (vjslib): java.io.FileOutputStream, written from the project's callers.
// Writes a System.IO.Stream: a file, or (inside this runtime) a socket's, process's or console's stream.
namespace java.io
{
	public class FileOutputStream : OutputStream
	{
		private readonly global::System.IO.Stream stream;

		public FileOutputStream(string name) : this(name, false) { }

		public FileOutputStream(string name, bool append)
		{
			if (name == null) throw new java.lang.NullPointerException();
			try { stream = new global::System.IO.FileStream(name, append ? global::System.IO.FileMode.Append : global::System.IO.FileMode.Create, global::System.IO.FileAccess.Write, global::System.IO.FileShare.ReadWrite); }
			catch (global::System.IO.IOException e) { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
			catch (global::System.UnauthorizedAccessException e) { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
			catch (global::System.ArgumentException e) { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
		}

		public FileOutputStream(File file) : this(file.getPath(), false) { }

		public FileOutputStream(File file, bool append) : this(file.getPath(), append) { }

		internal FileOutputStream(global::System.IO.Stream stream) { this.stream = stream; }

		public override void write(int b)
		{
			// Java's FileOutputStream is unbuffered, but writes here go into FileStream's own
			// buffer. Other readers of the file may not see them until flush or close.
			try { stream.WriteByte((byte)b); }
			catch (global::System.IO.IOException e) { throw new IOException(e.Message); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}

		public override void write(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			try { stream.Write((byte[])(object)b, off, len); }
			catch (global::System.IO.IOException e) { throw new IOException(e.Message); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}

		public override void flush()
		{
			try { stream.Flush(); }
			catch (global::System.IO.IOException e) { throw new IOException(e.Message); }
		}

		public override void close() { stream.Dispose(); }
	}
}
