// Stand-in for the Visual J# runtime (vjslib): java.sql.DriverManager, written from the project's callers.
// Keeps the registered drivers; the classes named in the "jdbc.drivers" system property are loaded first.
namespace java.sql
{
	public class DriverManager
	{
		private static readonly java.util.Vector drivers = new java.util.Vector();
		private static java.io.PrintStream logStream;
		private static bool initialized;

		private DriverManager() { }

		private static void init()
		{
			lock (drivers)
			{
				if (initialized) return;
				initialized = true;
			}
			string names = java.lang.System.getProperty("jdbc.drivers");
			if (names == null) return;
			foreach (string n in names.Split(':'))
			{
				// Each named class is also instantiated here, where Java only loads it and leaves
				// registration to the class's static initializer.
				try { if (n.Trim().Length > 0) java.lang.Class.forName(n.Trim()).newInstance(); }
				catch (global::System.Exception e) { println("DriverManager.initialize: load failed: " + e.Message); }
			}
		}

		public static void registerDriver(Driver driver)
		{
			if (driver == null) throw new java.lang.NullPointerException();
			lock (drivers) if (!drivers.contains(driver)) drivers.addElement(driver);
		}

		public static void deregisterDriver(Driver driver) { lock (drivers) drivers.removeElement(driver); }

		public static java.util.Enumeration getDrivers() { init(); lock (drivers) return drivers.elements(); }

		public static Connection getConnection(string url) { return getConnection(url, new java.util.Properties()); }

		public static Connection getConnection(string url, string user, string password)
		{
			java.util.Properties info = new java.util.Properties();
			if (user != null) info.put("user", user);
			if (password != null) info.put("password", password);
			return getConnection(url, info);
		}

		/// <summary>The connection of the first registered driver that takes the URL.</summary>
		public static Connection getConnection(string url, java.util.Properties info)
		{
			if (url == null) throw new SQLException("The url cannot be null", "08001");
			init();
			SQLException reason = null;
			object[] all;
			lock (drivers) all = drivers.toArray();
			foreach (Driver d in all)
			{
				try
				{
					Connection c = d.connect(url, info);
					if (c != null) return c;
				}
				catch (SQLException e) { if (reason == null) reason = e; }
			}
			if (reason != null) throw reason;
			throw new SQLException("No suitable driver", "08001");
		}

		public static java.io.PrintStream getLogStream() { return logStream; }

		public static void setLogStream(java.io.PrintStream @out) { logStream = @out; }

		public static void println(string message) { java.io.PrintStream s = logStream; if (s != null) { s.println(message); s.flush(); } }
	}
}
