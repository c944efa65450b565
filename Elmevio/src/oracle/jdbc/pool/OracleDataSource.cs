/*
 * Builds database connections from properties held on a single object, and can publish those
 * properties as a naming Reference. Setters fill the m_ fields. getConnection then calls makeURL,
 * which turns those fields into a "jdbc:oracle:..." URL unless setURL gave one explicitly. It
 * hands the URL and the credentials to an OracleDriver and applies the statement-cache settings to
 * the connection it gets back. getReference writes the same fields out as string address entries.
 * Most accessors lock on the instance, so setters and connection building do not interleave.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using javax.naming;
using java.io;
using java.lang;
using java.util;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using java.sql;

namespace oracle.jdbc.pool
{
	
	/// <summary>
	/// Holds connection settings. A fresh instance has no driver type and port 0, so makeURL
	/// rejects it until setDriverType or setURL is called.
	/// </summary>
	[JavaInterfaces("3;javax/sql/DataSource;java/io/Serializable;javax/naming/Referenceable;")]
	public class OracleDataSource : javax.sql.DataSource, java.io.Serializable, javax.naming.Referenceable
	{
		/// <summary>
		/// Kept so getLogWriter can return it; setLogWriter also passes the same writer to
		/// OracleLog.
		/// </summary>
		[JavaFlags(4)]
		public PrintWriter m_pw;
	
		[JavaFlags(4)]
		public int m_timeout;
	
		[JavaFlags(4)]
		public string m_databaseName;
	
		[JavaFlags(4)]
		public string m_serviceName;
	
		[JavaFlags(4)]
		public string m_dataSourceName;
	
		[JavaFlags(4)]
		public string m_description;
	
		[JavaFlags(4)]
		public string m_networkProtocol;
	
		[JavaFlags(4)]
		public int m_portNumber;
	
		[JavaFlags(4)]
		public string m_user;
	
		[JavaFlags(4)]
		public string m_password;
	
		[JavaFlags(4)]
		public string m_serverName;
	
		[JavaFlags(4)]
		public string m_url;
	
		[JavaFlags(4)]
		public string m_driverType;
	
		[JavaFlags(4)]
		public string m_tnsentry;
	
		[JavaFlags(4)]
		public int m_maxStatements;
	
		[JavaFlags(4)]
		public bool m_implicitCachingEnabled;
	
		[JavaFlags(4)]
		public bool m_explicitCachingEnabled;
	
		/// <summary>
		/// When set, getConnection writes user and password into this same object rather than into
		/// a copy.
		/// </summary>
		[JavaFlags(4)]
		public Properties m_connectionProperties;
		/// <summary>
		/// True once setURL receives a non-null value; makeURL then leaves m_url alone and getURL
		/// returns it unchanged.
		/// </summary>
		private bool m_url_explicit;
	
		/// <summary>
		/// Set by makeURL for the "kprb" driver type. Nothing in this class clears it again.
		/// </summary>
		private bool m_use_defConn;
	
		/// <summary>
		/// Not serialized, so it is null after deserialization; getConnection recreates it on
		/// demand.
		/// </summary>
		[NonSerialized]
		[JavaFlags(0x84)]
		public OracleDriver m_od;
	
		/// <summary>
		/// Sets defaults of data source name "OracleDataSource" and protocol "tcp", with both cache
		/// flags off, and creates the driver used by getConnection.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleDataSource()
		{
			this.m_dataSourceName = "OracleDataSource";
			this.m_networkProtocol = "tcp";
			this.m_implicitCachingEnabled = false;
			this.m_explicitCachingEnabled = false;
			this.m_url_explicit = false;
			this.m_use_defConn = false;
			this.m_od = new OracleDriver();
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Connection getConnection()
		{
			return this.getConnection(this.m_user, this.m_password);
		}
	
		/// <summary>
		/// The arguments override m_user and m_password only when non-null; a null argument leaves
		/// any value already in the properties in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Connection getConnection(string param0, string param1)
		{
			// Runs first so m_url and m_use_defConn reflect the current settings. An invalid
			// driver type stops the call here, before any connection attempt.
			this.makeURL();
			Properties properties = null;
			// Without caller-supplied properties a fresh Properties is used, so credentials do not
			// leak into shared state.
			if (null == this.m_connectionProperties)
			{
				properties = new Properties();
			}
			else
			{
				properties = this.m_connectionProperties;
			}
			if (param0 != null)
			{
				properties.put("user", param0);
			}
			if (param1 != null)
			{
				properties.put("password", param1);
			}
			// Covers the case where this object was deserialized and m_od was skipped.
			if (null == this.m_od)
			{
				this.m_od = new OracleDriver();
			}
			// Whichever way the connection is obtained, it is cast to
			// oracle.jdbc.driver.OracleConnection and given the cache size and both caching flags.
			// A connection of any other type makes the cast throw.
			Connection connection;
			// The "kprb" path ignores the URL and the properties, including the credentials, and
			// takes the driver's default connection.
			if (this.m_use_defConn)
			{
				connection = this.m_od.defaultConnection();
			}
			else
			{
				connection = this.m_od.connect(this.m_url, properties);
			}
			((oracle.jdbc.driver.OracleConnection) connection).setStatementCacheSize(this.m_maxStatements);
			((oracle.jdbc.driver.OracleConnection) connection).setImplicitCachingEnabled(this.m_implicitCachingEnabled);
			((oracle.jdbc.driver.OracleConnection) connection).setExplicitCachingEnabled(this.m_explicitCachingEnabled);
			return connection;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getLoginTimeout()
		{
			return this.m_timeout;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setLoginTimeout(int param0)
		{
			this.m_timeout = param0;
		}
	
		/// <summary>
		/// The writer is also handed to OracleLog, so it affects logging beyond this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setLogWriter(PrintWriter writer)
		{
			this.m_pw = writer;
			OracleLog.setLogWriter(writer);
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual PrintWriter getLogWriter()
		{
			return this.m_pw;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setTNSEntryName(string param0)
		{
			this.m_tnsentry = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getTNSEntryName()
		{
			return this.m_tnsentry;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setDataSourceName(string param0)
		{
			this.m_dataSourceName = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getDataSourceName()
		{
			return this.m_dataSourceName;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getDatabaseName()
		{
			return this.m_databaseName;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setDatabaseName(string param0)
		{
			this.m_databaseName = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setServiceName(string param0)
		{
			this.m_serviceName = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getServiceName()
		{
			return this.m_serviceName;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setServerName(string param0)
		{
			this.m_serverName = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getServerName()
		{
			return this.m_serverName;
		}
	
		/// <summary>
		/// A null argument clears m_url but does not reset m_url_explicit. If the flag was already
		/// true, makeURL keeps skipping and getURL returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setURL(string param0)
		{
			this.m_url = param0;
			if (this.m_url != null)
			{
				this.m_url_explicit = true;
			}
		}
	
		/// <summary>
		/// Without an explicit URL the value is rebuilt on every call, so it tracks later setter
		/// changes and throws SQLException for a bad driver type.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getURL()
		{
			if (!this.m_url_explicit)
			{
				this.makeURL();
			}
			return this.m_url;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setUser(string param0)
		{
			this.m_user = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getUser()
		{
			return this.m_user;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setPassword(string param0)
		{
			this.m_password = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaFlags(0x24)]
		public virtual string getPassword()
		{
			return this.m_password;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getDescription()
		{
			return this.m_description;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setDescription(string param0)
		{
			this.m_description = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getDriverType()
		{
			return this.m_driverType;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setDriverType(string param0)
		{
			this.m_driverType = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual string getNetworkProtocol()
		{
			return this.m_networkProtocol;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setNetworkProtocol(string param0)
		{
			this.m_networkProtocol = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void setPortNumber(int param0)
		{
			this.m_portNumber = param0;
		}
	
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int getPortNumber()
		{
			return this.m_portNumber;
		}
	
		/// <summary>
		/// The Reference names this object's runtime class and the factory class
		/// "oracle.jdbc.pool.OracleDataSourceFactory", with no factory location.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;javax/naming/NamingException;")]
		public virtual Reference getReference()
		{
			Reference reference = new Reference(ObjectImpl.getClass(this).getName(), "oracle.jdbc.pool.OracleDataSourceFactory", null);
			this.addRefProperties(reference);
			return reference;
		}
	
		/// <summary>
		/// Adds one StringRefAddr per set value: strings only when non-null, port and maxStatements
		/// only when non-zero, and cache flags only when true. The key spellings ("userName",
		/// "passWord", "tnsentryname") must match whatever reads the Reference back.
		/// </summary>
		[JavaFlags(4)]
		public virtual void addRefProperties(Reference param0)
		{
            StringRefAddr stringRefAddr;
			if (this.m_url != null)
			{
				stringRefAddr = new StringRefAddr("url", this.m_url);
				param0.add(stringRefAddr);
			}
			if (this.m_user != null)
			{
				stringRefAddr = new StringRefAddr("userName", this.m_user);
				param0.add(stringRefAddr);
			}
			if (this.m_password != null)
			{
				stringRefAddr = new StringRefAddr("passWord", this.m_password);
				param0.add(stringRefAddr);
			}
			if (this.m_description != null)
			{
				stringRefAddr = new StringRefAddr("description", this.m_description);
				param0.add(stringRefAddr);
			}
			if (this.m_driverType != null)
			{
				stringRefAddr = new StringRefAddr("driverType", this.m_driverType);
				param0.add(stringRefAddr);
			}
			if (this.m_serverName != null)
			{
				stringRefAddr = new StringRefAddr("serverName", this.m_serverName);
				param0.add(stringRefAddr);
			}
			if (this.m_databaseName != null)
			{
				stringRefAddr = new StringRefAddr("databaseName", this.m_databaseName);
				param0.add(stringRefAddr);
			}
			if (this.m_serviceName != null)
			{
				stringRefAddr = new StringRefAddr("serviceName", this.m_serviceName);
				param0.add(stringRefAddr);
			}
			if (this.m_networkProtocol != null)
			{
				stringRefAddr = new StringRefAddr("networkProtocol", this.m_networkProtocol);
				param0.add(stringRefAddr);
			}
			// Port 0 counts as unset, so it is omitted; a reader sees no "portNumber" entry in
			// that case.
			if (this.m_portNumber != 0)
			{
				stringRefAddr = new StringRefAddr("portNumber", Integer.toString(this.m_portNumber));
				param0.add(stringRefAddr);
			}
			if (this.m_tnsentry != null)
			{
				stringRefAddr = new StringRefAddr("tnsentryname", this.m_tnsentry);
				param0.add(stringRefAddr);
			}
			if (this.m_maxStatements != 0)
			{
				stringRefAddr = new StringRefAddr("maxStatements", Integer.toString(this.m_maxStatements));
				param0.add(stringRefAddr);
			}
			if (this.m_implicitCachingEnabled)
			{
				stringRefAddr = new StringRefAddr("implicitCachingEnabled", "true");
				param0.add(stringRefAddr);
			}
			if (this.m_explicitCachingEnabled)
			{
				stringRefAddr = new StringRefAddr("explicitCachingEnabled", "true");
				param0.add(stringRefAddr);
			}
		}
	
		/// <summary>
		/// Chooses a URL in strict priority: explicit URL, then "kprb", then OCI over IPC, then TNS
		/// entry, then service name, then SID. The result is stored in m_url.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public virtual void makeURL()
		{
			if (this.m_url_explicit)
			{
				return;
			}
			// Only "oci8", "oci", "thin" and "kprb" are accepted; null or anything else is
			// reported as error 67 through DBError.
			if (null == this.m_driverType || (!StringImpl.equals(this.m_driverType, "oci8") && !StringImpl.equals(this.m_driverType, "oci") && !StringImpl.equals(this.m_driverType, "thin") && !StringImpl.equals(this.m_driverType, "kprb")))
			{
				DBError.throwSqlException(67, "OracleDataSource.makeURL");
			}
			// For "kprb" the URL is fixed and getConnection switches to the driver's default
			// connection.
			if (StringImpl.equals(this.m_driverType, "kprb"))
			{
				this.m_use_defConn = true;
				this.m_url = "jdbc:oracle:kprb:@";
				return;
			}
			// OCI with protocol "ipc" gets a bare OCI URL, ignoring host, port, TNS entry and
			// database names. "oci8" also maps to "jdbc:oracle:oci:@" here.
			if ((StringImpl.equals(this.m_driverType, "oci8") || StringImpl.equals(this.m_driverType, "oci")) && this.m_networkProtocol != null && StringImpl.equals(this.m_networkProtocol, "ipc"))
			{
				this.m_url = "jdbc:oracle:oci:@";
				return;
			}
			// A TNS entry wins over host, port and service settings, e.g. driver "thin" with entry
			// "ORCL" gives "jdbc:oracle:thin:@ORCL".
			if (this.m_tnsentry != null)
			{
				this.m_url = new StringBuffer("jdbc:oracle:").append(this.m_driverType).append(":@").append(this.m_tnsentry).ToString();
				return;
			}
			// Service name wins over database name, and is placed in CONNECT_DATA as SERVICE_NAME.
			if (this.m_serviceName != null)
			{
				this.m_url = new StringBuffer("jdbc:oracle:").append(this.m_driverType).append(":@(DESCRIPTION=(ADDRESS=(PROTOCOL=").append(this.m_networkProtocol).append(")(PORT=").append(this.m_portNumber).append(")(HOST=").append(this.m_serverName).append("))(CONNECT_DATA=(SERVICE_NAME=").append(this.m_serviceName).append(")))")
                    .ToString();
				return;
			}
			// Fallback uses the database name as SID. For example, thin, tcp, port 1521, host "h"
			// and database "db" give
			// "jdbc:oracle:thin:@(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(PORT=1521)(HOST=h))(CONNECT_DATA=(SID=db)))".
			// Unset values appear literally as "null" or port 0.
			this.m_url = new StringBuffer("jdbc:oracle:").append(this.m_driverType).append(":@(DESCRIPTION=(ADDRESS=(PROTOCOL=").append(this.m_networkProtocol).append(")(PORT=").append(this.m_portNumber).append(")(HOST=").append(this.m_serverName).append("))(CONNECT_DATA=(SID=").append(this.m_databaseName).append(")))")
                    .ToString();
		}
	
		[JavaFlags(4)]
		public virtual void trace(string message)
		{
			if (null != this.m_pw)
			{
				OracleLog.print(this, 1, 512, 32, "OracleDataSource.trace(s): m_pw is not null");
			}
		}
	
		/// <summary>
		/// Copies only user, password, TNS entry and the resolved URL into the target; protocol,
		/// port, caching and other fields stay as the target had them.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		public virtual void copy(OracleDataSource param0)
		{
			param0.setUser(this.m_user);
			param0.setPassword(this.m_password);
			param0.setTNSEntryName(this.m_tnsentry);
			// Resolving the URL here means the target gets a concrete URL. When it is non-null,
			// the target's setURL marks it explicit, so the target never rebuilds it from its own
			// fields.
			this.makeURL();
			param0.setURL(this.m_url);
		}
	
		/// <summary>
		/// This and the other cache and connection-property accessors below are not synchronized,
		/// unlike the earlier accessors. Values are read only when getConnection applies them to a
		/// connection.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setMaxStatements(int param0)
		{
			this.m_maxStatements = param0;
		}
	
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxStatements()
		{
			return this.m_maxStatements;
		}
	
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setImplicitCachingEnabled(bool param0)
		{
			this.m_implicitCachingEnabled = param0;
		}
	
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getImplicitCachingEnabled()
		{
			return this.m_implicitCachingEnabled;
		}
	
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setExplicitCachingEnabled(bool param0)
		{
			this.m_explicitCachingEnabled = param0;
		}
	
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getExplicitCachingEnabled()
		{
			return this.m_explicitCachingEnabled;
		}
	
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setConnectionProperties(Properties param0)
		{
			this.m_connectionProperties = param0;
		}
	
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Properties getConnectionProperties()
		{
			return this.m_connectionProperties;
		}
	
		/// <summary>
		/// Delegates to ObjectImpl.jloToString instead of the .NET default.
		/// </summary>
		[JavaFlags(0x408000)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	
		[JavaFlags(0x408004)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
