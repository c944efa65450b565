// Stand-in for the Visual J# runtime (vjslib): java.lang.System, written from the project's callers.
namespace java.lang
{
	public sealed class System
	{
		public static java.io.PrintStream @out = new java.io.PrintStream(new java.io.FileOutputStream(global::System.Console.OpenStandardOutput()), true);
		public static java.io.PrintStream err = new java.io.PrintStream(new java.io.FileOutputStream(global::System.Console.OpenStandardError()), true);
		private static java.util.Properties props;

		private System() { }

		public static void setOut(java.io.PrintStream s) { @out = s; }

		public static void setErr(java.io.PrintStream s) { err = s; }

		/// <summary>Copies length elements; overlapping ranges of one array copy as if through a temporary array.</summary>
		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
		{
			if (src == null || dest == null) throw new NullPointerException();
			global::System.Array s = src as global::System.Array, d = dest as global::System.Array;
			if (s == null || d == null) throw new ArrayStoreException();
			if (srcPos < 0 || destPos < 0 || length < 0 || srcPos + length > s.Length || destPos + length > d.Length)
				throw new ArrayIndexOutOfBoundsException();
			// Incompatible element types surface from Array.Copy as ArrayTypeMismatchException or
			// InvalidCastException, not as Java's ArrayStoreException.
			global::System.Array.Copy(s, srcPos, d, destPos, length);
		}

		private static readonly global::System.DateTime epoch = new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc);

		public static long currentTimeMillis() { return (global::System.DateTime.UtcNow.Ticks - epoch.Ticks) / 10000; }

		public static java.util.Properties getProperties()
		{
			lock (typeof(System))
			{
				if (props == null)
				{
					// Only the keys put below exist, so standard Java keys such as java.home,
					// java.class.path and os.arch give null here.
					props = new java.util.Properties();
					string sep = global::System.IO.Path.DirectorySeparatorChar.ToString();
					string tmp = global::System.IO.Path.GetTempPath();
					props.put("java.version", "1.1.4");
					props.put("java.vendor", "Microsoft Corp.");
					props.put("java.io.tmpdir", tmp.EndsWith(sep) ? tmp : tmp + sep);
					props.put("file.separator", sep);
					props.put("path.separator", global::System.IO.Path.PathSeparator.ToString());
					props.put("line.separator", global::System.Environment.NewLine);
					props.put("user.dir", global::System.Environment.CurrentDirectory);
					props.put("user.home", global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile));
					props.put("user.name", global::System.Environment.UserName);
					props.put("os.name", global::System.Environment.OSVersion.Platform == global::System.PlatformID.Win32NT ? "Windows NT" : global::System.Environment.OSVersion.Platform.ToString());
					props.put("os.version", global::System.Environment.OSVersion.Version.ToString());
					// J#'s own property: the Windows directory, where there is one.
					string windir = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Windows);
					if (!string.IsNullOrEmpty(windir)) props.put("com.ms.windir", windir);
				}
				return props;
			}
		}

		public static string getProperty(string key) { return getProperties().getProperty(key); }

		public static string getProperty(string key, string def) { return getProperties().getProperty(key, def); }

		public static void exit(int status)
		{
			@out.flush();
			err.flush();
			global::System.Environment.Exit(status);
		}

	}
}
