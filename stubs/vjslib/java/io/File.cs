// Stand-in for the Visual J# runtime (vjslib): java.io.File, written from the project's callers.
using IOPath = global::System.IO.Path;
using SFile = global::System.IO.File;
using SDirectory = global::System.IO.Directory;

namespace java.io
{
	public class File
	{
		public static readonly char separatorChar = IOPath.DirectorySeparatorChar;
		public static readonly string separator = separatorChar.ToString();
		public static readonly char pathSeparatorChar = IOPath.PathSeparator;
		public static readonly string pathSeparator = pathSeparatorChar.ToString();
		private readonly string path;

		/// <summary>The path with either slash turned into this platform's separator and any trailing one dropped.</summary>
		public File(string pathname)
		{
			if (pathname == null) throw new java.lang.NullPointerException();
			path = normalize(pathname);
		}

		public File(string parent, string child)
		{
			if (child == null) throw new java.lang.NullPointerException();
			// An empty parent gives the child unchanged here, so new File("", "a") has the path
			// "a". Java's File puts a separator in front of the child instead.
			path = parent == null ? normalize(child) : join(normalize(parent), normalize(child));
		}

		public File(File parent, string child) : this(parent == null ? null : parent.path, child) { }

		private static string normalize(string p)
		{
			// Backslashes also become the separator on systems whose separator is '/', where
			// Java's File keeps them as ordinary name characters.
			p = p.Replace('/', separatorChar).Replace('\\', separatorChar);
			while (p.Length > 1 && p[p.Length - 1] == separatorChar && !(p.Length == 3 && p[1] == ':')) p = p.Substring(0, p.Length - 1);
			return p;
		}

		private static string join(string parent, string child)
		{
			if (parent.Length == 0) return child;
			if (child.StartsWith(separator)) child = child.Substring(1);
			return parent.EndsWith(separator) ? parent + child : parent + separator + child;
		}

		public virtual string getPath() { return path; }

		public virtual string getName() { int i = path.LastIndexOf(separatorChar); return i < 0 ? path : path.Substring(i + 1); }

		public virtual string getParent()
		{
			int i = path.LastIndexOf(separatorChar);
			if (i < 0) return null;
			if (i == 0) return path.Length > 1 ? separator : null;
			return path.Substring(0, i);
		}

		private bool isAbsolute() { return IOPath.IsPathRooted(path) && (separatorChar == '/' || path.Length > 2 && path[1] == ':' || path.StartsWith(@"\\")); }

		public virtual string getAbsolutePath() { return isAbsolute() ? path : join(global::System.Environment.CurrentDirectory, path); }

		public virtual string getCanonicalPath()
		{
			try { return normalize(IOPath.GetFullPath(getAbsolutePath())); }
			catch (global::System.Exception e) { throw new IOException(e.Message); }
		}

		public virtual bool exists() { return SFile.Exists(path) || SDirectory.Exists(path); }
		public virtual bool isFile() { return SFile.Exists(path); }
		public virtual bool isDirectory() { return SDirectory.Exists(path); }
		public virtual bool canRead() { return exists(); }

		public virtual bool canWrite()
		{
			if (SDirectory.Exists(path)) return true;
			return SFile.Exists(path) && (SFile.GetAttributes(path) & global::System.IO.FileAttributes.ReadOnly) == 0;
		}

		public virtual long length()
		{
			try { return SFile.Exists(path) ? new global::System.IO.FileInfo(path).Length : 0L; }
			catch (global::System.Exception) { return 0L; }
		}

		/// <summary>Deletes the file, or the directory when it is empty; false when that fails.</summary>
		public virtual bool delete()
		{
			try
			{
				if (SFile.Exists(path)) { SFile.Delete(path); return true; }
				if (SDirectory.Exists(path)) { SDirectory.Delete(path, false); return true; }
			}
			catch (global::System.Exception) { }
			return false;
		}

		/// <summary>Moves the file to dest's path; false when it cannot be moved.</summary>
		public virtual bool renameTo(File dest)
		{
			try
			{
				// A null dest throws inside the try and is caught, so this stub returns false.
				// Java's renameTo throws NullPointerException in that case.
				if (SFile.Exists(path)) { SFile.Move(path, dest.path); return true; }
				if (SDirectory.Exists(path)) { SDirectory.Move(path, dest.path); return true; }
			}
			catch (global::System.Exception) { }
			return false;
		}

		/// <summary>Creates an empty file when none exists there; false when one does.</summary>
		public virtual bool createNewFile()
		{
			try
			{
				using (new global::System.IO.FileStream(path, global::System.IO.FileMode.CreateNew, global::System.IO.FileAccess.Write)) { }
				return true;
			}
			catch (global::System.IO.IOException e)
			{
				if (exists()) return false;
				throw new IOException(e.Message);
			}
			catch (global::System.UnauthorizedAccessException e) { throw new IOException(e.Message); }
		}

		public virtual bool mkdir()
		{
			if (exists()) return false;
			string parent = getParent();
			if (parent != null && !SDirectory.Exists(parent)) return false;
			try { SDirectory.CreateDirectory(path); return true; }
			catch (global::System.Exception) { return false; }
		}

		public virtual bool mkdirs()
		{
			if (exists()) return false;
			try { SDirectory.CreateDirectory(path); return true; }
			catch (global::System.Exception) { return false; }
		}

		/// <summary>The names in this directory, or null when it is not one.</summary>
		public virtual string[] list()
		{
			if (!SDirectory.Exists(path)) return null;
			try
			{
				string[] all = SDirectory.GetFileSystemEntries(path);
				for (int i = 0; i < all.Length; i++) all[i] = IOPath.GetFileName(all[i]);
				return all;
			}
			catch (global::System.Exception) { return null; }
		}

		public override bool Equals(object o) { File f = o as File; return f != null && f.path == path; }
		public override int GetHashCode() { return com.ms.vjsharp.lang.StringImpl.hashCode(path) ^ 1234321; }
		public override string ToString() { return path; }
	}
}
