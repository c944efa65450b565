// Stand-in for the Visual J# runtime (vjslib): java.util.zip.ZipFile, written from the project's callers.
using Compression = global::System.IO.Compression;

namespace java.util.zip
{
	public class ZipFile
	{
		private readonly string name;
		private Compression.ZipArchive archive;

		public ZipFile(string name)
		{
			this.name = name;
			try { archive = new Compression.ZipArchive(global::System.IO.File.OpenRead(name), Compression.ZipArchiveMode.Read); }
			catch (global::System.IO.FileNotFoundException) { throw new java.io.FileNotFoundException(name); }
			catch (global::System.IO.DirectoryNotFoundException) { throw new java.io.FileNotFoundException(name); }
			catch (global::System.IO.InvalidDataException e) { throw new ZipException(e.Message); }
		}

		public ZipFile(java.io.File file) : this(file.getPath()) { }

		public virtual string getName() { return name; }

		public virtual ZipEntry getEntry(string entryName)
		{
			if (archive == null) throw new java.lang.IllegalStateException("zip file closed");
			// Matches the exact name only; Java's ZipFile also tries the name with a trailing
			// slash.
			return archive.GetEntry(entryName) == null ? null : new ZipEntry(entryName);
		}

		public virtual java.io.InputStream getInputStream(ZipEntry e)
		{
			if (archive == null) throw new java.lang.IllegalStateException("zip file closed");
			Compression.ZipArchiveEntry z = archive.GetEntry(e.getName());
			return z == null ? null : new java.io.FileInputStream(z.Open());
		}

		public virtual void close()
		{
			if (archive != null) { archive.Dispose(); archive = null; }
		}
	}
}
