// Stand-in for the Visual J# runtime (vjslib): java.util.zip.ZipOutputStream, written from the project's callers.
// Writes a zip archive through System.IO.Compression.ZipArchive.
using Compression = global::System.IO.Compression;

namespace java.util.zip
{
	/// <summary>
	/// Unlike Java's ZipOutputStream, this stub has no finish, setLevel, setMethod or setComment;
	/// the central directory is written only by close.
	/// </summary>
	public class ZipOutputStream : DeflaterOutputStream
	{
		private Compression.ZipArchive archive;
		private global::System.IO.Stream entry;

		public ZipOutputStream(java.io.OutputStream @out) : base(@out)
		{
			archive = new Compression.ZipArchive(new Sink(@out), Compression.ZipArchiveMode.Create, true);
		}

		private void ensureOpen() { if (archive == null) throw new java.io.IOException("Stream closed"); }

		public virtual void putNextEntry(ZipEntry e)
		{
			ensureOpen();
			closeEntry();
			// Only the entry's name is used; a repeated name makes a second entry, where Java
			// throws ZipException for a duplicate entry.
			entry = archive.CreateEntry(e.getName()).Open();
		}

		public virtual void closeEntry()
		{
			ensureOpen();
			if (entry != null) { entry.Dispose(); entry = null; }
		}

		public override void write(int b) { write(new sbyte[] { (sbyte)b }, 0, 1); }

		public override void write(sbyte[] b, int off, int len)
		{
			ensureOpen();
			if (entry == null) throw new ZipException("no current ZIP entry");
			entry.Write((byte[])(object)b, off, len);
		}

		public override void flush() { @out.flush(); }

		/// <summary>Ends the entry, writes the central directory and closes the underlying stream.</summary>
		public override void close()
		{
			if (archive == null) return;
			closeEntry();
			archive.Dispose();
			archive = null;
			@out.close();
		}

		/// <summary>A write-only System.IO.Stream over a Java OutputStream.</summary>
		private sealed class Sink : global::System.IO.Stream
		{
			private readonly java.io.OutputStream @out;
			private long written;

			internal Sink(java.io.OutputStream @out) { this.@out = @out; }

			public override bool CanRead { get { return false; } }
			public override bool CanSeek { get { return false; } }
			public override bool CanWrite { get { return true; } }
			public override long Length { get { throw new global::System.NotSupportedException(); } }
			public override long Position { get { return written; } set { throw new global::System.NotSupportedException(); } }
			public override void Flush() { @out.flush(); }
			public override int Read(byte[] buffer, int offset, int count) { throw new global::System.NotSupportedException(); }
			public override long Seek(long offset, global::System.IO.SeekOrigin origin) { throw new global::System.NotSupportedException(); }
			public override void SetLength(long value) { throw new global::System.NotSupportedException(); }
			public override void Write(byte[] buffer, int offset, int count)
			{
				sbyte[] b = new sbyte[count];
				global::System.Buffer.BlockCopy(buffer, offset, b, 0, count);
				@out.write(b, 0, count);
				written += count;
			}
		}
	}
}
