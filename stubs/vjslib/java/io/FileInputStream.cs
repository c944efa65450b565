// Stand-in for the Visual J# runtime (vjslib): java.io.FileInputStream, written from the project's callers.
// Reads a System.IO.Stream: a file, or (inside this runtime) a socket's, process's or console's stream.
namespace java.io
{
	public class FileInputStream : InputStream
	{
		private readonly global::System.IO.Stream stream;

		public FileInputStream(string name)
		{
			if (name == null) throw new java.lang.NullPointerException();
			try
			{
				if (global::System.IO.Directory.Exists(name)) throw new FileNotFoundException(name + " (Is a directory)");
				stream = new global::System.IO.FileStream(name, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.ReadWrite);
			}
			catch (global::System.IO.IOException e) { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
			catch (global::System.UnauthorizedAccessException e) { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
			catch (global::System.ArgumentException e) { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
		}

		public FileInputStream(File file) : this(file.getPath()) { }

		internal FileInputStream(global::System.IO.Stream stream) { this.stream = stream; }

		public override int read()
		{
			try { return stream.ReadByte(); }
			catch (global::System.IO.IOException e) { throw new IOException(e.Message); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}

		public override int read(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			if (len == 0) return 0;
			try
			{
				int n = stream.Read((byte[])(object)b, off, len);
				return n == 0 ? -1 : n;
			}
			catch (global::System.IO.IOException e) { throw new IOException(e.Message); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}

		public override long skip(long n)
		{
			if (n <= 0) return 0;
			if (stream.CanSeek)
			{
				long left = stream.Length - stream.Position;
				// The skip is clamped to the bytes left, so it returns 0 at the end of the file.
				// Java's FileInputStream may seek past the end and report the full count asked
				// for.
				long k = global::System.Math.Min(n, global::System.Math.Max(0, left));
				stream.Position += k;
				return k;
			}
			return base.skip(n);
		}

		public override int available()
		{
			try
			{
				if (stream.CanSeek) return (int)global::System.Math.Min(int.MaxValue, stream.Length - stream.Position);
				if (stream is global::System.Net.Sockets.NetworkStream) return ((global::System.Net.Sockets.NetworkStream)stream).DataAvailable ? 1 : 0;
				return 0;
			}
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}

		public override void close() { stream.Dispose(); }
	}
}
