namespace oracle.jdbc.driver
{
	using System.Runtime.InteropServices;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.lang;
	using java.util;
	using java.sql;
	using oracle.jdbc.dbaccess;
	using oracle.sql;
	using oracle.jpub.runtime;
	
	
    /// <summary>
    /// This is the device driver class for the oci, thin, kprb and ultra protocols.
    /// It implements the java.sql.Driver interface.
    /// </summary>
    [JavaInterfaces("1;java/sql/Driver;")]
    public partial class OracleDriver : java.sql.Driver
    {
		
		/// <summary>
		/// Logon modes supported
		/// </summary>
		public const char slash_character = '/';
		
		/// <summary>
		/// Logon modes supported
		/// </summary>
		public const char at_sign_character = '@';
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string oracle_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string user_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string password_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string database_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string server_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string access_string;
		
		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string protocol_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string dll_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string logon_as_internal_str;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string prefetch_string;
		
		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string row_prefetch_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string default_row_prefetch_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string batch_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string execute_batch_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string default_execute_batch_string;
		
		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string process_escapes_string;

		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string dms_parent_name_string;

		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string dms_parent_type_string;

		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string dms_stmt_metrics_string;

		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string dms_stmt_caching_metrics_string;

		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string accumulate_batch_result;

		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string j2ee_compliance;

		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string v8compatible_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string remarks_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		[JavaFlags(24)]
		// Value lost; no caller determines it.
		public static readonly string report_remarks_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string tcp_no_delay;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string synonyms_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string include_synonyms_string;
		
		/// <summary>
		/// Optional URI Attributes
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string restrict_getTables_string;
		
		/// <summary>
		/// Optional URI Attributes 
		/// </summary>
		// Value lost; no caller determines it.
		public static readonly string fixed_string_string;
		
		/// <summary>
		/// Error codes for acceptsURL() 
		/// </summary>
		private const int ACCEPTS_URL_GEN_ERROR = 1;
		
		/// <summary>
		/// Error codes for acceptsURL()
		/// </summary>
		private const int ACCEPTS_URL_ORACLE_ERROR = 2;
		
		/// <summary>
		/// Error codes for acceptsURL() 
		/// </summary>
		private const int ACCEPTS_URL_SUCCESS = 3;
		
		// Value lost; no caller determines it.
		private static readonly string DRIVER_ULTRA;
		
		// Value lost; no caller determines it.
		private static Properties m_driverAccess;
		
		/// <summary>
		/// Default server-side connection returned by defaultConnection()
		/// </summary>
		[JavaFlags(12)]
		public static Connection m_defaultConn;
		
		static OracleDriver m_defaultDriver;
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Connection connect(string url, Properties info)
		{
			
			// "jdbc:default:connection" is rewritten as a kprb address before acceptance checks,
			// keeping any tail after the 23-character prefix, so "jdbc:default:connection:"
			// becomes "jdbc:oracle:kprb:" and a bare prefix gets ":" appended.
			if (StringImpl.regionMatches(url, 0, "jdbc:default:connection", 0, 23))
			{
				string kprbPrefix = "jdbc:oracle:kprb";
				int urlLength = StringImpl.length(url);
				if (urlLength > 23)
					url = StringImpl.concat(kprbPrefix, StringImpl.substring(url, 23, StringImpl.length(url)));
				else
					url = StringImpl.concat(kprbPrefix, ":");
			}
			// Code 1 means the address is not for this driver and null is returned so
			// DriverManager can try another driver; code 2 means it names oracle with an unknown
			// or missing subprotocol and fails with an error.
			int acceptCode = this.oracleAcceptsURL(url);
			if (acceptCode == 1)
				return null;
			if (acceptCode == 2)
			{
				DBError.throwSqlException(67, null);
				return null;
			}

			// A null result here comes from parseUrl for an address with "@" but no "/", so
			// connect returns null rather than throwing.
			Hashtable urlParts = this.parseUrl(url);
			if (urlParts == null)
				return null;
			// Values in info take precedence over those in the address; the address only fills in
			// user, password and database when the property is absent.
			string user = info.getProperty("user");
			string password = info.getProperty("password");
			string database;
			if ((database = info.getProperty("database")) == null)
				database = info.getProperty("server");
			if (user == null)
				user = (string) urlParts.get("user");
			// Runs on the user from either source, so a trailing " as option" is split off
			// whichever supplied it.
			user = this.parseLoginOption(user, info);
			if (password == null)
				password = (string) urlParts.get("password");
			if (database == null)
				database = (string) urlParts.get("database");
			string protocol = (string) urlParts.get("protocol");
			// Protocol is stored into the caller's Properties before the null check, so info is
			// changed even when connect throws.
			info.put("protocol", protocol);
			if (protocol == null)
			{
				DBError.throwSqlException(40, "Protocol is not specified in URL");
				return null;
			}

			string dll = info.getProperty("dll");
			// The caller's Properties gains a "dll" entry when none was given.
			if (dll == null)
				info.put("dll", "ocijdbc9");
			string prefetch;
			if ((prefetch = info.getProperty("prefetch")) == null)
				prefetch = info.getProperty("rowPrefetch");
			if (prefetch == null)
				prefetch = info.getProperty("defaultRowPrefetch");
			// Zero or negative prefetch or batch values are dropped and the connection default is
			// kept; a non-numeric value throws NumberFormatException from parseInt.
			if (prefetch != null && Integer.parseInt(prefetch) <= 0)
				prefetch = null;
			string batch;
			if ((batch = info.getProperty("batch")) == null)
				batch = info.getProperty("executeBatch");
			if (batch == null)
				batch = info.getProperty("defaultExecuteBatch");
			if (batch != null && Integer.parseInt(batch) <= 0)
				batch = null;
			string remarks;
			if ((remarks = info.getProperty("remarks")) == null)
				remarks = info.getProperty("remarksReporting");
			string synonyms;
			if ((synonyms = info.getProperty("synonyms")) == null)
				synonyms = info.getProperty("includeSynonyms");
			string restrictGetTables = info.getProperty("restrictGetTables");
			string fixedString = info.getProperty("fixedString");
			string dataSizeUnits = info.getProperty("dataSizeUnits");
			// Batch result accumulation defaults to on and V8 compatibility to off, and both are
			// always applied, unlike the other options which are only set when present.
			string accumulateBatch = info.getProperty("AccumulateBatchResult");
			if (accumulateBatch == null)
				accumulateBatch = "true";
			string v8Compatible = info.getProperty("oracle.jdbc.V8Compatible");
			if (v8Compatible == null)
				v8Compatible = "false";
			// Skips drivers up to and including the first OracleDriver, then deregisters every
			// later OracleDriver, leaving one registered instance.
			java.util.Enumeration enumeration = java.sql.DriverManager.getDrivers();
			while (enumeration.hasMoreElements() && 
				!(enumeration.nextElement() is OracleDriver))
			{
			}

			while (enumeration.hasMoreElements())
			{
				java.sql.Driver driver;
				if ((driver = (java.sql.Driver) enumeration.nextElement()) is OracleDriver)
					java.sql.DriverManager.deregisterDriver(driver);
			}

			// Every option below is applied through a cast, so getConnectionInstance must return
			// an OracleConnection or these calls throw InvalidCastException.
			java.sql.Connection connection = this.getConnectionInstance(protocol, url, user, password, database, info);
			if (prefetch != null)
				((OracleConnection) connection).setDefaultRowPrefetch(Integer.parseInt(prefetch));
			if (batch != null)
				((OracleConnection) connection).setDefaultExecuteBatch(Integer.parseInt(batch));
			if (remarks != null)
				((OracleConnection) connection).setRemarksReporting(StringImpl.equalsIgnoreCase(remarks, "true"));
			if (synonyms != null)
				((OracleConnection) connection).setIncludeSynonyms(StringImpl.equalsIgnoreCase(synonyms, "true"));
			if (restrictGetTables != null)
				((OracleConnection) connection).setRestrictGetTables(StringImpl.equalsIgnoreCase(restrictGetTables, "true"));
			if (fixedString != null)
				((OracleConnection) connection).setDefaultFixedString(StringImpl.equalsIgnoreCase(fixedString, "true"));
			if (dataSizeUnits != null)
				((OracleConnection) connection).setDataSizeUnits(dataSizeUnits);
			((OracleConnection) connection).setAccumulateBatchResult(StringImpl.equalsIgnoreCase(accumulateBatch, "true"));
			((OracleConnection) connection).m_v8compatible = StringImpl.equalsIgnoreCase(v8Compatible, "true");
			// The TcpNoDelay setting is read from info before the system property and is only
			// written into info after the connection is created.
			string tcpNoDelay = info.getProperty("oracle.jdbc.TcpNoDelay");
			if (tcpNoDelay == null)
				tcpNoDelay = getSystemProperty("oracle.jdbc.TcpNoDelay", null);
			if (tcpNoDelay != null && StringImpl.equalsIgnoreCase(tcpNoDelay, "true"))
				info.put("TCP.NODELAY", "YES");
			string j2ee13Compliant;
			// For J2EE13Compliant the system property wins over info, the reverse of the order
			// used for TcpNoDelay.
			if ((j2ee13Compliant = java.lang.System.getProperty("oracle.jdbc.J2EE13Compliant")) == null)
			{
				j2ee13Compliant = info.getProperty("oracle.jdbc.J2EE13Compliant");
				if (j2ee13Compliant == null)
					j2ee13Compliant = "false";
			}
			((OracleConnection) connection).setJ2EE13Compliant(StringImpl.equalsIgnoreCase(j2ee13Compliant, "true"));
			return connection;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Connection defaultConnection()
		{
			// Reuses the cached server-side connection until it is closed, then opens a new kprb
			// one; the shared static field is not synchronised.
			if (m_defaultConn == null || m_defaultConn.isClosed())
				m_defaultConn = java.sql.DriverManager.getConnection("jdbc:oracle:kprb:");
			return m_defaultConn;
		}

		
		/// <summary>
		/// Returns 1 when the address has fewer than two colons or its second part is not "oracle"
		/// (case-insensitive), 2 when oracle has no known subprotocol or no third colon, and 3 for
		/// oci8, oci, thin, kprb or ultra, matched case-sensitively.
		/// </summary>
		private int oracleAcceptsURL(string url)
		{
			int firstColon;
			if ((firstColon = StringImpl.indexOf(url, ':')) == -1)
				return 1;
			int secondColon;
			if ((secondColon = StringImpl.indexOf(url, ':', firstColon + 1)) == -1)
				return 1;
			// Compares only as many characters as lie between the first two colons, so
			// "jdbc:ora:thin:" also matches as a prefix of "oracle".
			if (!StringImpl.regionMatches(url, true, firstColon + 1, "oracle", 0, secondColon - (firstColon + 1)))
				return 1;
			int thirdColon;
			if ((thirdColon = StringImpl.indexOf(url, ':', secondColon + 1)) == -1)
				return 2;
			string subProtocol = StringImpl.substring(url, secondColon + 1, thirdColon);
			if ((StringImpl.equals(subProtocol, "oci8") || StringImpl.equals(subProtocol, "oci")) || (StringImpl.equals(subProtocol, "thin") || StringImpl.equals(subProtocol, "kprb")) || StringImpl.equals(subProtocol, "ultra"))
				return 3;
			return 2;
		}
		
		public virtual bool acceptsURL(string url)
		{
			
			if (this.oracleAcceptsURL(url) == 3)
				return true;
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DriverPropertyInfo[] getPropertyInfo(string url, Properties info)
		{
			return new DriverPropertyInfo[0];
		}

		public virtual int getMajorVersion()
		{
			return 1;
		}

		public virtual int getMinorVersion()
		{
			return 0;
		}

		public virtual bool jdbcCompliant()
		{
			return true;
		}
		
		/// <summary>
		/// The parseLoginOption() method splits a trailing " as option" part
		/// off the user name and stores the option as "internal_logon".
		/// </summary>
		private string parseLoginOption(string user, Properties info)
		{
			int pos = 0;
			if (user == null)
				return null;
			int length;
			if ((length = StringImpl.length(user)) == 0)
				return null;
			string lower = StringImpl.toLowerCase(user);
			// The split is ignored when a double quote appears after the last " as ", so a quoted
			// name containing " as " is kept whole.
			if ((pos = StringImpl.lastIndexOf(lower, " as ")) == -1 || pos < StringImpl.lastIndexOf(lower, "\""))
				return user;
			string userName = StringImpl.substring(user, 0, pos);
			// Skips past " as " and any extra spaces; a name ending in spaces after "as" is
			// returned unchanged.
			pos += 4;
			for (; pos < length; ++pos)
			{
				if (StringImpl.charAt(lower, pos) != ' ')
					break;
			}
			if (pos == length)
				return user;
			// The option is taken from the lower-cased copy, so "scott as SYSDBA" stores "sysdba"
			// and returns "scott".
			string option = StringImpl.trim(StringImpl.substring(lower, pos));
			if (StringImpl.length(option) > 0)
				info.put("internal_logon", option);
			return userName;
		}
		
		/// <summary>
		/// The parseUrl() method checks each char in the URL to
		/// split the url into segments. Urls with missing segments are
		/// handled properly.
		/// </summary>
		/// <param name="url">  jdbc oracle url </param>
		/// <returns>       Hashtable </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private Hashtable parseUrl(string url)
		{
			Hashtable parts = new Hashtable(5);
			// Parsing starts after the second colon, so for "jdbc:oracle:thin:scott/tiger@db"
			// protocol is "thin", user "scott", password "tiger" and database "db".
			int start = StringImpl.indexOf(url, ':', StringImpl.indexOf(url, ':') + 1) + 1;
			int length = StringImpl.length(url);
			if (start == length)
				return parts;
			int protocolEnd;
			if ((protocolEnd = StringImpl.indexOf(url, ':', start)) == -1)
				return parts;
			parts.put("protocol", StringImpl.substring(url, start, protocolEnd));
			int credentialsStart = protocolEnd + 1;
			int slash = StringImpl.indexOf(url, '/', credentialsStart);
			int at = StringImpl.indexOf(url, '@', credentialsStart);
			// Credentials with "@" but no "/" make the whole address rejected by returning null.
			if (at > credentialsStart && credentialsStart > start && slash == -1)
				return null;
			if (at == -1)
				at = length;
			if (slash == -1)
				slash = at;
			// User and password are set only when a "/" comes before "@"; "jdbc:oracle:thin:@db"
			// yields just protocol and database.
			if (slash < at)
			{
				parts.put("user", StringImpl.substring(url, credentialsStart, slash));
				parts.put("password", StringImpl.substring(url, slash + 1, at));
			}
			if (at < length)
				parts.put("database", StringImpl.substring(url, at + 1));
			return parts;
		}

		
		/// <summary>
		/// getCompileTime returns the base compile time
		///
		/// </summary>
		/// <returns>    base compile time </returns>
		public static string getCompileTime()
		{
			return "DBJAVA_COMPILE_TIME";
		}
		
		/// <summary>
		/// getSystemProperty returns the named system property without a default
		/// </summary>
		public static string getSystemProperty(string name)
		{
			return getSystemProperty(name, (string) null);
		}

		/// <summary>
		/// getSystemProperty returns the named system property, or def when it is not set
		/// </summary>
		public static string getSystemProperty(string name, string def)
		{
			string value = java.lang.System.getProperty(name);
			return value == null ? def : value;
		}
		/// <summary>
		/// Opens the physical connection for the subprotocol: "thin" speaks the wire protocol
		/// itself (TTC7Protocol), "oci8" and "oci" go through the native client library
		/// (OCIDBAccess). The server-side "kprb" and "ultra" protocols need the database's own
		/// JVM and are refused like an unknown subprotocol.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private java.sql.Connection getConnectionInstance(string protocol, string url, string user, string password, string database, Properties info)
		{
			DBAccess access = null;
			if (StringImpl.equals(protocol, "thin"))
				access = new oracle.jdbc.ttc7.TTC7Protocol();
			else if (StringImpl.equals(protocol, "oci8") || StringImpl.equals(protocol, "oci"))
				access = new oracle.jdbc.oci8.OCIDBAccess();
			else
				DBError.throwSqlException(67, null);
			return new OracleConnection(access, url, user, password, database, info);
		}
		/// <summary>
		/// The first driver instance is registered with DriverManager as the class loads, so
		/// creating an OracleDriver is enough for DriverManager.getConnection to find it. The
		/// "Optional URI Attributes" strings above hold no value: their values were lost, and no
		/// code reads them.
		/// </summary>
		static OracleDriver()
		{
			m_defaultDriver = new OracleDriver();
			java.sql.DriverManager.registerDriver(m_defaultDriver);
		}
		public OracleDriver()
		{
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
