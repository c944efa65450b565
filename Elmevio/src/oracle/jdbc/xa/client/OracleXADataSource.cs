/*
 * Hands out XA connections: without native XA it wraps a new physical connection, and with native
 * XA it builds an open string from the URL, user and password and opens a session under a resource
 * manager id. The id comes from setRmid, or else from a static seed that cycles through 0 to 65535
 * on each call. The accessors are synchronized on the instance.
 */
using java.sql;
using java.io;

using javax.sql;
using javax.transaction.xa;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.jdbc.oracore;
using oracle.jdbc.xa;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.xa.client
{
	public class OracleXADataSource : oracle.jdbc.xa.OracleXADataSource
	{
		/// <summary>
		/// Appended to the TNS entry to form the DB name in the open string.
		/// </summary>
		private static readonly string s_dbSuffix;
		private static readonly string s_dllName;
		private const bool DEBUG = false;
		/// <summary>
		/// -1 means no id was set, so each native call draws a fresh one from the seed.
		/// </summary>
		private int m_rmid;
		private string m_xaOpenString;
		private static bool s_libraryLoaded = false;
		private const char at_sign_char = '@';
		/// <summary>
		/// Static and shared by every instance; it starts at 0, so the first drawn id is 1.
		/// </summary>
		private static int s_rmidSeed;
        private const int MAX_RMID_SEED = 65536;


		static OracleXADataSource()
		{
			s_dbSuffix = "HeteroXA";
			s_dllName = "heteroxa9";
		}
		
		//
		// API
		//
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleXADataSource():base()
		{
			this.m_rmid = -1;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override XAConnection getXAConnection()
		{
			XAConnection xaConnection = getXAConnection(this.m_user, this.m_password);
			return xaConnection;
		}
		
		/// <summary>
		/// Without native XA the connection is an OracleXAConnection over a new physical
		/// connection. With native XA the session is opened through the native XA library under
		/// this data source's RMID (or the next one of the seed) with the open string built here;
		/// that library is not part of this build, so do_xa_open fails with UnsatisfiedLinkError.
		/// How the native session's handles become an OCI connection is not given by any caller.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override XAConnection getXAConnection(string user, string password)
		{
			if (!this.m_nativeXA)
			{
				return new OracleXAConnection(getPhysicalConnection(user, password));
			}
			int rmid = this.m_rmid;
			if (rmid == -1)
			{
				// Example: a seed of 65535 gives (65535+1) % 65536 = 0.
				s_rmidSeed = (s_rmidSeed + 1) % MAX_RMID_SEED;
				rmid = s_rmidSeed;
			}
			// Example: a URL of "jdbc:oracle:oci:@mydb" gives the TNS entry "mydb" and the DB name
			// "mydbHeteroXA".
			string tnsEntry = getTNSEntryFromUrl(this.m_url);
			string dsn = tnsEntry + s_dbSuffix;
			// The arguments are a 60-second wait and timeout, threads on, objects off, log dir
			// ".", log flags 0 and caching off; flags and timeout for the open call are 0.
			int status = do_xa_open(generateXAOpenString(dsn, tnsEntry, user, password, 60, 60, true, false, ".", 0, false), rmid, 0, 0);
			if (status != 0)
			{
				// A nonzero status is negated into the error code, for example -3 becomes 3.
				DBError.throwSqlException(-1 * status, null);
			}
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[JavaFlags(32)]
		public virtual void  setRmid(int rmid)
		{
			this.m_rmid = rmid;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[JavaFlags(32)]
		public virtual int getRmid()
		{
			return this.m_rmid;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[JavaFlags(32)]
		public virtual void  setXaOpenString(string xaOpenString)
		{
			this.m_xaOpenString = xaOpenString;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[JavaFlags(32)]
		public virtual string getXaOpenString()
		{
			return this.m_xaOpenString;
		}
		
		/// <summary>
		/// Example with dsn "mydbHeteroXA", alias "mydb", user "u", password "p" and the arguments
		/// above:
		/// ORACLE_XA+DB=mydbHeteroXA+ACC=P/u/p+SESTM=60+SESWT=60+LOGDIR=.+SQLNET=mydb+THREADS=true+DBGFL=0x0+CONNCACHE=f.
		/// </summary>
		private string generateXAOpenString(string dsn, string sqlNetAlias, string user, string password, int sessionWaitTime, int sessionTimeout, bool threadsSupport, bool traceObjects, string logDir, int logFlags, bool enableConnectionCaching)
		{
			java.lang.StringBuffer xaOpenStringBuffer = new java.lang.StringBuffer("ORACLE_XA+DB=");
			string xaOpenString = StringImpl.createString(xaOpenStringBuffer.append(dsn).append("+ACC=P/").append(user).append("/").append(password).append("+SESTM=").append(sessionTimeout).append("+SESWT=").append(sessionWaitTime).append("+LOGDIR=").append(logDir).append("+SQLNET=").append(sqlNetAlias).append(!threadsSupport ? "" : "+THREADS=true").append(!traceObjects ? "" : "+OBJECTS=true").append("+DBGFL=0x").append(logFlags).append(!enableConnectionCaching ? "+CONNCACHE=f" : "+CONNCACHE=t").ToString());
			return xaOpenString;
		}
		
		/// <summary>
		/// Example: dsn "mydbHeteroXA" with caching off gives
		/// ORACLE_XA+DB=mydbHeteroXA+CONNCACHE=f.
		/// </summary>
		private string generateXACloseString(string dsn, bool enableConnectionCaching)
		{
			java.lang.StringBuffer xaCloseStringBuffer = new java.lang.StringBuffer("ORACLE_XA+DB=");
			string xaCloseString = StringImpl.createString(xaCloseStringBuffer.append(dsn).append(!enableConnectionCaching ? "+CONNCACHE=f" : "+CONNCACHE=t").ToString());
			return xaCloseString;
		}
		
		/// <summary>
		/// Returns everything after the first '@'. Without an '@', indexOf gives -1 and
		/// substring(0) returns the whole URL.
		/// </summary>
		private string getTNSEntryFromUrl(string url)
		{
			int at_index_in_url = StringImpl.indexOf(url, '@');
			string tnsEntry = StringImpl.substring(url, at_index_in_url + 1);
			return tnsEntry;
		}
		
		
		//
		// API implementation
		//
		[JavaFlags(258)]
		private int do_xa_open(string xaOpenString, int rmid, int flags, int timeoutInSecond)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}

		[JavaFlags(258)]
		private int convert_oci_handles(string conn_string, long[] handles)
		{
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
	}
}
