using java.io;
using zalvoza.ocean.common;
using zalvoza.ocean.util;


namespace zalvoza.ocean.filecache {
/// <summary>
/// Uses the physical file system underneath as storage.
/// This should not be used directly except when creating a new FileCache.
/// </summary>
public class FileSystemImpl : FileSystem {

	private readonly File root;
	private readonly Path rootPath;

	public FileSystemImpl(File root) {
		this.rootPath = new Path();
		this.root = root;
	}

	/// <summary>
	/// Resolves each path part under root in turn; the empty path gives root itself.
	/// </summary>
	private File file(Path p) {
		File ret = root;
		string[] path = p.getPath();
		for (int i=0; i<path.Length; i++) {
			ret = new File(ret, path[i]);
		}
		return ret;
	}

	public Path getRoot() {
		return rootPath;
	}

	public bool exists(Path f) {
		return file(f).exists();
	}

	public bool isFile(Path f) {
		return file(f).isFile();
	}

	public bool isDir(Path f) {
		return file(f).isDirectory();
	}

	public Path[] listFiles(Path dir) {
		// File.list returns null when the path is not a readable folder, and then Length throws.
		string[] children = file(dir).list();
		Path[] ret = new Path[children.Length];
		for (int i=0; i<children.Length; i++) {
			ret[i] = new Path(dir, children[i]);
		}
		return ret;
	}

	/// <summary>
	/// Creates an empty file; false when it already exists or cannot be made.
	/// </summary>
	public bool create(Path f) {
		try {
			return file(f).createNewFile();
		}
		catch (IOException i) {
			Err.info(i, "creating cache path " + f);
			return false;
		}
	}

	public bool mkdirs(Path f) {
		return file(f).mkdirs();
	}

	/// <summary>
	/// IO errors are logged and reported as false rather than thrown.
	/// </summary>
	public bool copyFile(File src, Path dest) {
		try {
			FileUtils.copyFile(src, file(dest));
			return true;
		}
		catch (IOException i) {
			Err.info(i, "copying " + src + " to cache path " + dest);
			return false;
		}
	}

	public bool equalContents(File f1, Path f2) {
		try {
			return FileUtils.equalContents(f1, file(f2));
		}
		catch (IOException i) {
			Err.info(i, "comparing file " + f1 + " and " + f2);
			return false;
		}
	}

	/// <summary>
	/// Null when nothing exists at p.
	/// </summary>
	public File asFile(Path p) {
		return (exists(p) ? file(p) : null);
	}
}
}
