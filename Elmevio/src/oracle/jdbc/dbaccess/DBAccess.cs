/*
 * Defines the contract a connection uses to reach the database: statement handles, fetches,
 * commits and rollbacks, LOB and BFILE access, object type lookup, and session startup and
 * shutdown. Most members are abstract. The virtual ones fall into a few groups: some forward to a
 * sibling overload with an argument fixed or dropped, the LOB searches go to the server-side
 * PL/SQL helper, the NLS ratios report one byte per character, and the rest raise DBError's
 * unsupported-feature SQLException. The three private fields change only through their own setter,
 * getter and clear methods, and no member here checks the order of calls.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.dbaccess
{
	/// <summary>
	/// The access layer under a connection: one subclass per protocol (TTC7Protocol speaks the
	/// thin wire protocol, OCIDBAccess the native client). Members that every protocol implements
	/// are abstract; a member only one protocol has is unsupported for the others, except where a
	/// plain default serves (data sets, single-byte ratios). The base keeps the warning chain, the
	/// ref-cursor flag and the client identifier shared by all protocols.
	/// </summary>
	public abstract class DBAccess
	{
		[JavaFlags(24)]
		public const int EOJ_SUCCESS = 0;
		[JavaFlags(24)]
		public const int EOJ_ERROR = -1;
		[JavaFlags(24)]
		public const int EOJ_WARN_SUCCESS_WITH_INFO = -93;

		/// <summary>
		/// Holds warnings until getWarnings takes them; the reference is kept as given, with no
		/// copy and no merging.
		/// </summary>
		private java.sql.SQLWarning m_warnings;
		/// <summary>
		/// Only stored and returned here, so it reads false until setCreateStatementAsRefCursor is
		/// called.
		/// </summary>
		private bool m_createStatementAsRefCursor;
		/// <summary>
		/// The last identifier given to setClientIdentifier. It is cleared only by a matching
		/// clearClientIdentifier.
		/// </summary>
		private String m_clientId;

		public DBAccess()
		{
		}

		/// <summary>
		/// Hands the warning chain over and clears it, so each warning is reported once.
		/// </summary>
		public virtual java.sql.SQLWarning getWarnings()
		{
			// Reading and then nulling the field means a second call with no new warnings in
			// between returns null.
			java.sql.SQLWarning warnings = m_warnings;
			m_warnings = null;
			return warnings;
		}

		public virtual void setWarnings(java.sql.SQLWarning warnings)
		{
			// Replaces any chain that getWarnings has not yet taken, rather than appending to it;
			// passing null drops the pending warnings.
			m_warnings = warnings;
		}

		/// <summary>
		/// The session keeps the server's NLS settings; the client sends none of its own.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setNlsParamsClient(java.sql.Connection connection)
		{
		}

		public virtual void setCreateStatementAsRefCursor(bool value)
		{
			// Plain storage. Nothing in this class acts on the flag, so its effect on statement
			// creation depends on the callers that read it.
			m_createStatementAsRefCursor = value;
		}

		public virtual bool getCreateStatementAsRefCursor()
		{
			return m_createStatementAsRefCursor;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setClientIdentifier(oracle.jdbc.driver.OracleConnection connection, String clientId)
		{
			// The base only records the identifier, overwriting any earlier one, even with null.
			// The connection argument is not consulted at this level.
			m_clientId = clientId;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void clearClientIdentifier(oracle.jdbc.driver.OracleConnection connection, String clientId)
		{
			// Clears only when the argument equals the stored value. With "A" stored,
			// clearClientIdentifier(..., "B") keeps "A". With nothing stored, the null test
			// short-circuits, so Equals is never called on a null reference.
			if (m_clientId != null && m_clientId.Equals(clientId))
				m_clientId = null;
		}

		/// <summary>
		/// A temporary LOB of the database character set form.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, bool cache, int duration, int lobType)
		{
			// Forwards to the abstract five-argument overload with form 1, so a protocol
			// implements temporary LOB creation once and this shorter form follows it.
			return createTemporaryLob(connection, cache, duration, lobType, (short)1);
		}

		/// <summary>
		/// Searches a LOB on the server (LobPlsqlUtil): the 1-based position of pattern at or
		/// after start, 0 when absent.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long hasPattern(oracle.sql.BLOB lob, sbyte[] pattern, long start)
		{
			// Each overload hands the whole search to LobPlsqlUtil and adds no checks of its own.
			// Because these methods are virtual, a protocol may replace the server-side search
			// with a native one.
			return oracle.sql.LobPlsqlUtil.plsql_hasPattern(lob, pattern, start);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long hasPattern(oracle.sql.CLOB lob, char[] pattern, long start)
		{
			return oracle.sql.LobPlsqlUtil.plsql_hasPattern(lob, pattern, start);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long hasPattern(oracle.sql.BFILE lob, sbyte[] pattern, long start)
		{
			return oracle.sql.LobPlsqlUtil.plsql_hasPattern(lob, pattern, start);
		}

		/// <summary>
		/// The 1-based position of the LOB pattern inside the LOB at or after start, 0 when absent.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long isSubLob(oracle.sql.BLOB lob, oracle.sql.BLOB pattern, long start)
		{
			// Same delegation as hasPattern, except the pattern is itself a LOB of the same kind,
			// so it is never read into client memory here.
			return oracle.sql.LobPlsqlUtil.plsql_isSubLob(lob, pattern, start);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long isSubLob(oracle.sql.CLOB lob, oracle.sql.CLOB pattern, long start)
		{
			return oracle.sql.LobPlsqlUtil.plsql_isSubLob(lob, pattern, start);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long isSubLob(oracle.sql.BFILE lob, oracle.sql.BFILE pattern, long start)
		{
			return oracle.sql.LobPlsqlUtil.plsql_isSubLob(lob, pattern, start);
		}

		/// <summary>
		/// A Java class named by an object type; the schema does not take part on the client.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
		public virtual java.lang.Class classForNameAndSchema(String name, String schemaName)
		{
			// schemaName is dropped, and lookup goes through the abstract safelyGetClassForName.
			// Its ClassNotFoundException reaches the caller unchanged.
			return safelyGetClassForName(name);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void archive(int mode, int sequence, String text);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void cancel();

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void close(oracle.jdbc.dbaccess.DBStatement statement);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void closeLob(java.sql.Connection connection, oracle.sql.Datum lob, int lobType);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void closeQuery(oracle.jdbc.dbaccess.DBStatement statement);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void commit();

		/// <summary>
		/// The default data set is a DBDataSetImpl built from the four arguments in the same order;
		/// a protocol needing another layout overrides this.
		/// </summary>
		public virtual oracle.jdbc.dbaccess.DBDataSet createDBDataSet(oracle.jdbc.driver.OracleConnection param0, oracle.jdbc.driver.OracleStatement param1, int param2, int param3)
		{
			return new DBDataSetImpl(param0, param1, param2, param3);
		}

		public abstract oracle.jdbc.dbaccess.DBItem createDBItem(oracle.jdbc.dbaccess.DBType dbType);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.jdbc.dbaccess.DBType createDBType(int n, bool bUseStream);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.jdbc.dbaccess.DBType createDBType(int n, bool bUseStream, bool bIsPlsqlArray);

		/// <summary>
		/// The charset form is discarded, and the call resolves to the abstract two-argument
		/// overload. Unless a protocol overrides this, a national-character bind gets the same type
		/// as a database-character one.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.dbaccess.DBType createDBType(int type, bool forBind, short charsetForm)
		{
			return createDBType(type, forBind);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, bool cache, int duration, int lobType, short charsetForm);

		/// <summary>
		/// Turns a statement handle into the bytes of a ref cursor; RefCursorBytesToDBStatement
		/// goes the other way.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract sbyte[] DBStatementToRefCursorBytes(oracle.jdbc.dbaccess.DBStatement statement);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract oracle.jdbc.dbaccess.DBColumn[] describe(oracle.jdbc.dbaccess.DBStatement statement);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual int executeFetch(oracle.jdbc.dbaccess.DBStatement statement, sbyte kind, oracle.jdbc.dbaccess.DBDataSet binds, int bindRows, oracle.jdbc.dbaccess.DBDataSet defines, int rowCount)
		{
			// The combined execute-and-fetch round trip is not offered by the base. Callers get
			// DBError's unsupported-feature SQLException, and the 0 is returned only if that call
			// comes back.
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		/// <summary>
		/// Fetches a batch of up to rowCount rows into the data set; the overload below addresses a
		/// single row and column instead.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract int fetch(oracle.jdbc.dbaccess.DBStatement statement, oracle.jdbc.dbaccess.DBDataSet dataSet, int rowCount);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract int fetch(oracle.jdbc.dbaccess.DBStatement statement, oracle.jdbc.dbaccess.DBDataSet dataSet, int row, int column);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void fileClose(oracle.sql.BFILE file);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool fileExists(oracle.sql.BFILE file);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual String fileGetDirAlias(oracle.sql.BFILE param0)
		{
			// BFILE directory alias and file name lookups follow the same unsupported pattern. By
			// contrast, fileOpen, fileClose, fileExists and fileIsOpen are abstract and must exist
			// in every protocol.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual String fileGetName(oracle.sql.BFILE param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool fileIsOpen(oracle.sql.BFILE file);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void fileOpen(oracle.sql.BFILE file);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void freeTemporaryLob(java.sql.Connection connection, oracle.sql.Datum lob, int lobType);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getAnyDataEmbDataPos(oracle.jdbc.dbaccess.DBStatement param0, int param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TypeDescriptor getAnyDataEmbTypeDesc(oracle.jdbc.dbaccess.DBStatement param0, oracle.jdbc.dbaccess.DBDataSet param1, oracle.jdbc.oracore.OracleTypeADT param2, int param3, int param4)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		/// <summary>
		/// The client-to-server ratio is abstract, while getNlsRatio below has a one-to-one
		/// default.
		/// </summary>
		public abstract int getC2SNlsRatio();

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.util.Properties getConnectionPoolInfo()
		{
			// Pairs with setConnectionPoolInfo further down; both raise the unsupported-feature
			// error unless a protocol overrides them.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract java.util.Properties getDBAccessProperties();

		public abstract int getDefaultPrefetch();

		public abstract int getDefaultStreamChunkSize();

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void getForm(oracle.jdbc.oracore.OracleTypeADT param0, oracle.jdbc.oracore.OracleTypeCLOB param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long getLobChunkSize(oracle.sql.BLOB lob);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long getLobChunkSize(oracle.sql.CLOB lob);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getMaxCharSize()
		{
			// One byte per character. A 10-character value is sized as 10 bytes unless a protocol
			// reports a wider character set.
			return 1;
		}

		public virtual int getMinAsciiStreamSize(oracle.jdbc.driver.OracleConnection connection, int size)
		{
			// Returns the requested size unchanged and ignores the connection, so a size of 4096
			// stays 4096.
			return size;
		}

		public virtual int getNlsRatio()
		{
			// A ratio of 1 means no expansion during character conversion; protocols with
			// multibyte character sets override it.
			return 1;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void getOracleTypeADT(oracle.jdbc.oracore.OracleTypeADT type);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract sbyte[] getVersion();

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual short getVersionNumber()
		{
			// getVersion is abstract and returns raw bytes, but this numeric form is optional and
			// raises the unsupported-feature error by default.
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void initNls(oracle.jdbc.driver.OracleConnection connection);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool isLobOpen(java.sql.Connection connection, oracle.sql.Datum lob, int lobType);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isTemporaryLob(java.sql.Connection param0, oracle.sql.Datum param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long lobLength(oracle.sql.BFILE file);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long lobLength(oracle.sql.BLOB lob);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long lobLength(oracle.sql.CLOB lob);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long lobRead(oracle.sql.BFILE file, long offset, long length, sbyte[] buffer);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long lobRead(oracle.sql.BLOB lob, long offset, long length, sbyte[] buffer);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long lobRead(oracle.sql.CLOB lob, long offset, long length, char[] buffer);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long lobWrite(oracle.sql.BLOB lob, long offset, sbyte[] data, int length);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long lobWrite(oracle.sql.CLOB lob, long offset, char[] data, int length);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void logoff();

		/// <summary>
		/// The only member here that returns a DBConversion; it produces the conversion object for
		/// the new session.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract oracle.jdbc.dbaccess.DBConversion logon(String user, String password, String database, java.util.Properties info);

		/// <summary>
		/// The handle returned here is the DBStatement type that describe, fetch, read, close and
		/// closeQuery all take.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract oracle.jdbc.dbaccess.DBStatement open();

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void openLob(java.sql.Connection connection, oracle.sql.Datum lob, int mode, int lobType);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual int parseExecuteFetch(oracle.jdbc.dbaccess.DBStatement statement, sbyte kind, sbyte[] sql, oracle.jdbc.dbaccess.DBDataSet binds, int bindRows, oracle.jdbc.dbaccess.DBDataSet defines, int rowCount)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract int read(oracle.jdbc.dbaccess.DBStatement statement, sbyte[] buffer, int length);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual int read(oracle.jdbc.dbaccess.DBStatement param0, sbyte[] param1, int param2, int param3)
		{
			// The offset-taking read is optional; only the three-argument read above is required
			// of every protocol.
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.dbaccess.DBStatement RefCursorBytesToDBStatement(oracle.jdbc.dbaccess.DBStatement param0, sbyte[] param1)
		{
			// The statement argument is dropped, and the call resolves to the abstract
			// one-argument overload, which builds the statement from the cursor bytes alone.
			return RefCursorBytesToDBStatement(param1);
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract oracle.jdbc.dbaccess.DBStatement RefCursorBytesToDBStatement(sbyte[] cursorBytes);

		/// <summary>
		/// A no-op by default, so protocols that do not track connections need not override it.
		/// </summary>
		public virtual void registerConnection(oracle.jdbc.driver.OracleConnection param0)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void registerTAFCallback(java.sql.Connection param0, oracle.jdbc.oci8.OracleOCIFailover param1, object param2)
		{
			// Failover callbacks are unsupported unless a protocol overrides this, so a caller on
			// such a protocol gets a SQLException rather than silent acceptance.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void rollback();

		/// <summary>
		/// classForNameAndSchema relies on this for every object type lookup, so each protocol
		/// decides how classes are loaded.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
		public abstract java.lang.Class safelyGetClassForName(String className);

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public abstract void setAutoCommit(bool autoCommit);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setConnectionPoolInfo(java.util.Properties param0, oracle.jdbc.oci.OracleOCIConnection param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		/// <summary>
		/// shutdown and startup pass their mode integers through unchanged; their meaning is
		/// defined by the implementing protocol.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void shutdown(int mode);

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void startup(String pfile, int mode);

		/// <summary>
		/// Cuts the LOB to newLength; lobType tells the protocol which LOB kind the Datum holds.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void trimLob(java.sql.Connection connection, oracle.sql.Datum lob, int lobType, long newLength);
	}
}
