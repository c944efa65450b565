using zalvoza.ocean.common;
using java.io;
using java.util;

namespace zalvoza.ocean.filecache {
/// <summary>
/// Utilities which operate on fs.  Ideally almost all filecache code should just call
/// these.
/// </summary>
public class FileCacheUtils {

	private const int DIRNAME_LENGTH = 2;
	private const int MAX_FILES_PER_DIR = 16;
	private const string FULL_FLAG_FILE = ".full";
	private const char DOT = '.';

	/// <summary>
	/// Store file with given classname into file system.
	/// </summary>
	public static bool storeFile(FileSystem fs, File file, string name) {
		Path destFile = getDestFile(fs, name);
		if (fs.exists(destFile)) {
			return false;
		}
		else {
			Path dir = destFile.getParent();
			fs.mkdirs(dir);
			if (!fs.copyFile(file, destFile)) {
				return false;
			}
			// Once a folder holds 16 entries it gets the .full marker, and later names go one
			// level deeper. The marker counts toward the 16.
			if (fs.listFiles(dir).Length >= MAX_FILES_PER_DIR) {
				fs.create(new Path(dir, FULL_FLAG_FILE));
			}
			return true;
		}
	}

	/// <summary>
	/// Copy file to name directory with file_name.
	/// </summary>
	public static bool storeFileInDir(FileSystem fs, File file, string dir_name, string file_name) {
		Path destFile = getDestFile(fs, dir_name);
		if (fs.exists(destFile) && !fs.isDir(destFile)) {
			return false;
		}
		else {
			fs.mkdirs(destFile);
			return fs.copyFile(file, new Path(destFile, file_name));
		}
	}

	/// <summary>
	/// Takes two characters off the name for each full folder. Example: "abcdef" under a full root
	/// gives ab/cdef. Names shorter than two stay put.
	/// </summary>
	private static Path getDestFile(FileSystem fs, string name) {
		Path currentDir = fs.getRoot();
		while (true) {
			Path full = new Path(currentDir, FULL_FLAG_FILE);
			if (!fs.exists(full) || name.Length < DIRNAME_LENGTH) {
				return new Path(currentDir, name);
			}
			else {
				currentDir = new Path(currentDir, name.Substring(0, DIRNAME_LENGTH));
				name = name.Substring(DIRNAME_LENGTH);
			}
		}
	}

	/// <summary>
	/// Find file or directory given name in fs. null is returned if not found. This operation
	/// is the reverse of storeFile or storeFileInDir
	/// </summary>
	private static Path find(FileSystem fs, string name) {
		Path currentDir = fs.getRoot();
		while (true) {
			Path file = new Path(currentDir, name);
			if (fs.exists(file)) return file;
			if (name.Length < DIRNAME_LENGTH) {
				break;
			}
			Path dir = new Path(currentDir, name.Substring(0, DIRNAME_LENGTH));
			if (fs.isDir(dir)) {
				currentDir = dir;
				name = name.Substring(DIRNAME_LENGTH);
			}
			else {
				break;
			}
		}
		return null;
	}

	public static Path findFile(FileSystem fs, string name) {
		Path svc = find(fs, name);
		return (svc != null && fs.isFile(svc) ? svc : null);
	}

	public static Path findDir(FileSystem fs, string name) {
		Path dir = find(fs, name);
		return (dir != null && fs.isDir(dir) ? dir : null);
	}

	public static string[] listFiles(FileSystem fs) {
		List list = new ArrayList();
		addFilenames(fs, fs.getRoot(), list, "");
		string[] ret = new string[list.size()];
		list.toArray(ret);
		return ret;
	}

	private static bool isSpecial(Path file) {
		// Names starting with a dot, such as .full, are skipped. An empty name would throw here.
		return file.getName()[0] == DOT;
	}

	/// <summary>
	/// Prefix folder names are joined back on, so stored names come out whole.
	/// </summary>
	private static void addFilenames(FileSystem fs, Path dir, List list, string prefix) {
		Path[] files = fs.listFiles(dir);
		for (int i=0; i<files.Length; i++) {
			if (fs.isDir(files[i])) {
				addFilenames(fs, files[i], list, prefix + files[i].getName());
			}
			else if (fs.isFile(files[i]) && !isSpecial(files[i])) {
				list.add(prefix + files[i].getName());
			}
		}
	}
}
}
