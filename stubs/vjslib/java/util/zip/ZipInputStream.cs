// Stand-in for the Visual J# runtime (vjslib): java.util.zip.ZipInputStream, written from the project's callers.
// Reads the whole archive into memory, then hands out its entries through System.IO.Compression.ZipArchive.
using Compression = global::System.IO.Compression;

namespace java.util.zip
{
	public class ZipInputStream : InflaterInputStream
	{
		private Compression.ZipArchive archive;
		private int next;
		private global::System.IO.Stream entry;
		private bool entryEOF;

		public ZipInputStream(java.io.InputStream @in) : base(@in) { }

		private void open()
		{
			if (archive != null) return;
			global::System.IO.MemoryStream all = new global::System.IO.MemoryStream();
			sbyte[] buf = new sbyte[8192];
			int n;
			while ((n = @in.read(buf, 0, buf.Length)) > 0) all.Write((byte[])(object)buf, 0, n);
			all.Position = 0;
			try { archive = new Compression.ZipArchive(all, Compression.ZipArchiveMode.Read); }
			catch (global::System.IO.InvalidDataException e) { throw new ZipException(e.Message); }
		}

		/// <summary>The next entry, positioned at its data; null after the last.</summary>
		public virtual ZipEntry getNextEntry()
		{
			open();
			closeEntry();
			if (next >= archive.Entries.Count) { entryEOF = true; return null; }
			Compression.ZipArchiveEntry e = archive.Entries[next++];
			entry = e.Open();
			entryEOF = false;
			return new ZipEntry(e.FullName);
		}

		public virtual void closeEntry()
		{
			if (entry != null) { entry.Dispose(); entry = null; }
			entryEOF = true;
		}

		/// <summary>0 once the current entry's data is used up, else 1.</summary>
		public override int available() { return entryEOF ? 0 : 1; }

		public override int read() { sbyte[] b = new sbyte[1]; return read(b, 0, 1) == -1 ? -1 : b[0] & 0xff; }

		public override int read(sbyte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || off + len > b.Length) throw new java.lang.IndexOutOfBoundsException();
			if (entry == null) return -1;
			if (len == 0) return 0;
			int n = entry.Read((byte[])(object)b, off, len);
			if (n == 0) { entryEOF = true; return -1; }
			return n;
		}

		public override long skip(long n)
		{
			sbyte[] buf = new sbyte[512];
			long total = 0;
			while (total < n)
			{
				int k = read(buf, 0, (int)global::System.Math.Min(buf.Length, n - total));
				if (k == -1) break;
				total += k;
			}
			return total;
		}

		public override void close()
		{
			closeEntry();
			if (archive != null) archive.Dispose();
			@in.close();
		}
	}
}
