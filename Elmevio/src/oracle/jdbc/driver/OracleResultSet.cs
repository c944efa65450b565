using System;
using com.ms.vjsharp.cor;
namespace oracle.jdbc.driver
{
	using InputStream = java.io.InputStream;
	using Reader = java.io.Reader;
	using BigDecimal = java.math.BigDecimal;
	using Blob = java.sql.Blob;
	using Clob = java.sql.Clob;
	using Date = java.sql.Date;
	using Ref = java.sql.Ref;
	using ResultSet = java.sql.ResultSet;
	using ResultSetMetaData = java.sql.ResultSetMetaData;
	using SQLException = java.sql.SQLException;
	using SQLWarning = java.sql.SQLWarning;
	using Statement = java.sql.Statement;
	using Time = java.sql.Time;
	using Timestamp = java.sql.Timestamp;
	using Calendar = java.util.Calendar;
	using Dictionary = java.util.Dictionary;
	using DBError = oracle.jdbc.dbaccess.DBError;
	/// <summary>
	/// This is the main OracleResultSet object.
	/// 		It is an abstract class.
	/// 		This provides all the services of the ResultSet
	/// 		type, JDBC.  This interface is how programmers see
	/// 		Oracle "selects."
	/// </summary>
	[JavaInterfaces("1;oracle/jdbc/internal/OracleResultSet;")]
	abstract public class OracleResultSet : oracle.jdbc.@internal.OracleResultSet
	{
		/// <summary>
		/// Because DEBUG is a const, its value is copied into every assembly that reads it when
		/// that assembly is built. Code guarded by it keeps the old value until it is rebuilt, and
		/// with false those branches are unreachable. The fetch, type and concurrency constants
		/// below use the same numbers as java.sql.ResultSet, so callers can pass either set of
		/// constants. Changing one of them breaks that match.
		/// </summary>
		[JavaFlags(24)]
		public const bool DEBUG = false;
		/// <summary>
		/// ResultSet constant  for the "fetch forward" fetch type
		/// </summary>
		public const int FETCH_FORWARD = 1000;
		/// <summary>ResultSet constant for the "fetch reverse" fetch type</summary>
		public const int FETCH_REVERSE = 1001;
		/// <summary>ResultSet constant for the "fetch unknown" fetch type</summary>
		public const int FETCH_UNKNOWN = 1002;
		/// <summary>ResultSet constant for the "type forward only" fetch type</summary>
		public const int TYPE_FORWARD_ONLY = 1003;
		/// <summary>
		/// ResultSet constant for the "type sensitive insensitive" fetch type
		/// </summary>
		public const int TYPE_SCROLL_INSENSITIVE = 1004;
		/// <summary>
		/// ResultSet constant for the "type sensitive sensitive" fetch type
		/// </summary>
		public const int TYPE_SCROLL_SENSITIVE = 1005;
		/// <summary>ResultSet constant for the "concurrency read only" fetch type</summary>
		public const int CONCUR_READ_ONLY = 1007;
		/// <summary>ResultSet constant for the "concurrency updatable" fetch type</summary>
		public const int CONCUR_UPDATABLE = 1008;
		/// <summary>
		/// The base returns 0. The method is virtual rather than abstract so that only subclasses
		/// that need a different value have to override it.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getFirstUserColumnIndex()
		{
			return (0);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  closeStatementOnClose();
		/// <summary>
		/// The name form resolves the column through findColumn and then calls the index form, so a
		/// subclass only has to implement getCursor(int). Every name-based member in this class
		/// follows the same order. If findColumn throws, the index form is never called and nothing
		/// is read or changed.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual ResultSet getCursor(System.String columnName)
		{
			return getCursor(findColumn(columnName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract ResultSet getCursor(int columnIndex);
		/// <summary>
		/// A column may have the value of SQL NULL; wasNull reports whether the last column read had this special value.
		/// Note that you must first call getXXX on a column to try to read its value and then call wasNull() to find
		/// if the value was SQL NULL.
		/// 
		/// </summary>
		/// <returns> true if last column read was SQL NULL
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool wasNull();
		/// <summary>
		/// Get the value of a column in the current row as a Java object
		/// 
		/// This method will return the value of the given column as a Java object.  The type of the Java object will be the default
		/// Java Object type corresponding to the column's SQL type, following the mapping for built-in types specified in the JDBC
		/// specification.  If the value is a NULL, the driver returns a null.
		/// 
		/// This method may also be used to read datatabase specific abstract data types..
		/// 
		/// In the JDBC2.0 API, this method will map Oracle types to the following Java objects:
		/// Oracle type         Java object     Notes
		/// 
		/// = = = = = = = = =
		/// CHAR                java.lang.String
		/// VARCHAR             java.lang.String
		/// LONG                java.lang.String
		/// RAW                 byte[]          * see getBytes()
		/// LONGRAW             byte[]          * see getBytes()
		/// CLOB                oracle.jdbc2.Clob
		/// BLOB                oracle.jdbc2.Blob
		/// NUMBER              java.math.BigDecimal  * see getBigDecimal()
		/// REF                 oracle.jdbc2.Ref
		/// ARRAY               java.sql.Array
		/// STRUCT              java.sql.Struct
		/// OPAQUE              java.sql.OPAQUE
		/// 
		/// = = = = = =
		/// 
		/// </summary>
		/// <param name="column">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> A java.lang.Object holding the column value.
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract System.Object getObject(int column);
		/// <summary>
		/// 
		/// Get the value of a column in the current row as a Java String
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is null
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract System.String getString(int columnIndex);
		/// <summary> Get the value of a BIT column in the current row as a Java boolean.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is false
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool getBoolean(int columnIndex);
		/// <summary> Get the value of a BYTE column in the current row as a Java byte.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is 0
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract sbyte getByte(int columnIndex);
		/// <summary> Get the value of a SHORT column in the current row as a Java short.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is 0
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract short getShort(int columnIndex);
		/// <summary> Get the value of an INT column in the current row as a Java int.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is 0
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract int getInt(int columnIndex);
		/// <summary> Get the value of a LONG column in the current row as a Java long.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is 0
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract long getLong(int columnIndex);
		/// <summary> Get the value of a FLOAT column in the current row as a Java float.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is 0
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract float getFloat(int columnIndex);
		/// <summary> Get the value of a DOUBLE column in the current row as a Java double.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is 0
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract double getDouble(int columnIndex);
		/// <summary>
		/// Get the value of a DECIMAL column in the current row as a Java java.math.BigDecial object.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is 0
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract BigDecimal getBigDecimal(int columnIndex, int scale);
		/// <summary> Get the value of a BINARY or VARBINARY column in the current row as 
		/// a Java byte array.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is 0
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract sbyte[] getBytes(int columnIndex);
		/// <summary>
		/// Get the value of a column in the current row as a java.sql.Date
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is null
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Date getDate(int columnIndex);
		/// <summary> 
		/// Get the value of a column in the current row as a java.sql.Time
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is null
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Time getTime(int columnIndex);
		/// <summary> 
		/// Get the value of a column in the current row as a java.sql.Timestamp
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> the column value; if the value is SQL NULL, the value returned is null
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Timestamp getTimestamp(int columnIndex);
		/// <summary>
		/// Get the value of a LONGVARCHAR column in the current row as an ASCII stream.
		/// 
		/// All the data in the returned stream should be CHAR data.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> a Java InputStream 
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract InputStream getAsciiStream(int columnIndex);
		/// <summary>
		/// Get the value of a LONGVARCHAR column in the current row as a stream or UNICODE characters.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> a Java InputStream 
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract InputStream getUnicodeStream(int columnIndex);
		/// <summary> 	
		/// Get the value of a LONGVARBINARY column in the current row as a stream of bytes.
		/// 
		/// This method may be used to read LONGVARBINARY data or LONGRAW data.
		/// 
		/// </summary>
		/// <param name="columnIndex">the first column is 1, the second is 2, ...
		/// </param>
		/// <returns> a Java InputStream from which the data can be read
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract InputStream getBinaryStream(int columnIndex);
		/// <summary>
		/// Get the value of a column in the current row as a Java object, 
		/// using the Dictionary passed in to map SQL user defined types 
		/// to Java classes
		/// 
		/// </summary>
		/// <returns> a Java object
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract System.Object getObject(int i, Dictionary map);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.jdbc2.Ref getRef(int i);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.jdbc2.Blob getBlob(int i);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.jdbc2.Clob getClob(int i);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.jdbc2.Array getArray(int i);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Reader getCharacterStream(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract BigDecimal getBigDecimal(int columnIndex);
		/// <summary>
		/// The Calendar is passed to the implementation unchanged. What a null Calendar means is
		/// decided by each subclass.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Date getDate(int columnIndex, Calendar cal);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Time getTime(int columnIndex, Calendar cal);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Timestamp getTimestamp(int columnIndex, Calendar cal);
		/// <summary>
		/// 
		/// The ResultSetMetaData returns information about the result set itself; see ResultSetMetaData
		/// for more information about the columns itself.
		/// 
		/// </summary>
		/// <returns> a ResultSetMetaData object
		/// @exception SQLException if a database access error occurs 
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract ResultSetMetaData getMetaData();
		/// <summary>
		/// Map the given ResultSet column label to its ResultSet column index.
		/// 
		/// </summary>
		/// <param name="columnLabel">the column label
		/// </param>
		/// <returns> the column index of the given column name 
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract int findColumn(System.String columnLabel);
		/// <summary> 
		/// The cursor is advanced to the next row, and then returns true as long as the cursor is positioned on a
		/// valid row.  You must call <code>next</code> on a result set before getting any of its data.
		/// 
		/// </summary>
		/// <returns> true if there is a valid current row
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool next();
		/// <summary>
		/// A ResultSet is automatically closed by the Statement that generated it when that Statement is (1) closed,
		/// (2) garabage collected, or (3) is re-executed.
		/// 
		/// </summary>
		/// <exception cref="SQLException"> if a database access error occurs
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  close();
		/// <summary>
		/// The base version reads nothing and raises error 23 through DBError. A subclass that
		/// reads TIMESTAMP values must override it. The return after the call is there only because
		/// C# does not treat the DBError call as the end of a non-void method, so every path still
		/// needs a return or a throw.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMP getTIMESTAMP(int columnIndex)
		{
			DBError.throwSqlException(23, null);
			// never gets here
			return null;
		}
		/// <summary>
		/// This form routes to getTIMESTAMP(int), so it raises error 23 unless that index form is
		/// overridden. findColumn runs first, so an unknown name fails with findColumn's error
		/// before error 23 can be raised.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMP getTIMESTAMP(System.String colName)
		{
			return getTIMESTAMP(findColumn(colName));
		}
		/// <summary>
		/// This works like getTIMESTAMP(int): it raises error 23 unless a subclass overrides it.
		/// The return that follows exists only to satisfy the compiler.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(int columnIndex)
		{
			DBError.throwSqlException(23, null);
			// never gets here
			return null;
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(System.String colName)
		{
			return getTIMESTAMPTZ(findColumn(colName));
		}
		/// <summary>
		/// This raises error 23 unless a subclass overrides it. The name form below then inherits
		/// the override through findColumn.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(int columnIndex)
		{
			DBError.throwSqlException(23, null);
			// never gets here
			return null;
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(System.String colName)
		{
			return getTIMESTAMPLTZ(findColumn(colName));
		}
		/// <summary>
		/// This raises error 23 unless a subclass overrides it. Like the other types in this group,
		/// it is virtual rather than abstract, so subclasses that never read this type need not
		/// implement it.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.INTERVALYM getINTERVALYM(int columnIndex)
		{
			DBError.throwSqlException(23, null);
			// never gets here
			return null;
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.INTERVALYM getINTERVALYM(System.String colName)
		{
			return getINTERVALYM(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ROWID getROWID(System.String colName)
		{
			return getROWID(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.ROWID getROWID(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.NUMBER getNUMBER(System.String colName)
		{
			return getNUMBER(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.NUMBER getNUMBER(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.DATE getDATE(System.String colName)
		{
			return getDATE(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.DATE getDATE(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.Datum getOracleObject(System.String colName)
		{
			return getOracleObject(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.Datum getOracleObject(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ARRAY getARRAY(System.String colName)
		{
			return getARRAY(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.ARRAY getARRAY(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.STRUCT getSTRUCT(System.String colName)
		{
			return getSTRUCT(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.STRUCT getSTRUCT(int columnIndex);
		// OPAQUE
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.OPAQUE getOPAQUE(System.String colName)
		{
			return getOPAQUE(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.OPAQUE getOPAQUE(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.REF getREF(System.String colName)
		{
			return getREF(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.REF getREF(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.CHAR getCHAR(System.String colName)
		{
			return getCHAR(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.CHAR getCHAR(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.RAW getRAW(System.String colName)
		{
			return getRAW(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.RAW getRAW(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BLOB getBLOB(System.String colName)
		{
			return getBLOB(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.BLOB getBLOB(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.CLOB getCLOB(System.String colName)
		{
			return getCLOB(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.CLOB getCLOB(int columnIndex);
		/// <summary>
		/// getBFILE and getBfile are separate members, and each name form routes only to its own
		/// index form. Neither pair calls the other, so a subclass must implement both
		/// getBFILE(int) and getBfile(int), or the two names can return different results for the
		/// same column.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BFILE getBFILE(System.String colName)
		{
			return getBFILE(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.BFILE getBFILE(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BFILE getBfile(System.String colName)
		{
			return getBfile(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.BFILE getBfile(int columnIndex);
		/// <summary>
		/// This is marked obsolete together with its index form. A call from one obsolete member to
		/// another gives no obsolete warning, so only callers outside this pair see the warning.
		/// Removing the attribute from either member would bring the warning back here.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;"), System.ObsoleteAttribute()]
		public virtual oracle.sql.CustomDatum getCustomDatum(System.String colName, oracle.sql.CustomDatumFactory factory)
		{
			return getCustomDatum(findColumn(colName), factory);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;"), System.ObsoleteAttribute()]
		public abstract oracle.sql.CustomDatum getCustomDatum(int columnIndex, oracle.sql.CustomDatumFactory factory);
		/// <summary>
		/// This is the ORAData counterpart of getCustomDatum. The factory object goes to the index
		/// form unchanged, and that form builds the returned value.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ORAData getORAData(System.String colName, oracle.sql.ORADataFactory factory)
		{
			return getORAData(findColumn(colName), factory);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract oracle.sql.ORAData getORAData(int columnIndex, oracle.sql.ORADataFactory factory);
		/// <summary>
		/// The first warning reported by calls on this ResultSet is returned.
		/// </summary>
		/// <returns> first warning or null
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract SQLWarning getWarnings();
		/// <summary>
		/// After this call getWarning returns null until a new warning is reported for this ResultSet.
		/// </summary>
		/// <exception cref="SQLException"> if a database access error occurs
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  clearWarnings();
		/// <summary>
		/// Get the name of the SQL cursor used by this ResultSet
		/// 
		/// In SQL, a result table is retrieved though a cursor that is named.  The current row of a result can be updated or deleted
		/// using a positioned update/delete statment that references the cursor name.  To insure that the cursor has the proper
		/// isolation level to support update, the cursor's select statement should be of the form 'select FOR UPDATE'; if FOR UPDATE
		/// is omitted the positioned updates may fail.
		/// </summary>
		/// <returns> the ResultSet's SQL cursor name.
		/// @exception SQLException if a database access error occurs
		/// </returns>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract System.String getCursorName();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool first();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool last();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract int getRow();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool isBeforeFirst();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool isAfterLast();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool isFirst();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool isLast();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  beforeFirst();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  afterLast();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool absolute(int row);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool relative(int rows);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool previous();
		/// <summary>
		/// The expected values are FETCH_FORWARD, FETCH_REVERSE and FETCH_UNKNOWN from above. How
		/// other numbers are treated is left to the subclass.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  setFetchDirection(int direction);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract int getFetchDirection();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  setFetchSize(int rows);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract int getFetchSize();
		/// <summary>
		/// The result is compared against TYPE_FORWARD_ONLY, TYPE_SCROLL_INSENSITIVE or
		/// TYPE_SCROLL_SENSITIVE, whose numbers do not overlap with the fetch-direction constants.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract int getType();
		/// <summary>
		/// The result is compared against CONCUR_READ_ONLY or CONCUR_UPDATABLE. No constant in this
		/// class uses 1006.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract int getConcurrency();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool rowUpdated();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool rowInserted();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool rowDeleted();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  insertRow();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateRow();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  deleteRow();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  refreshRow();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  moveToInsertRow();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  cancelRowUpdates();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  moveToCurrentRow();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Statement getStatement();
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateNull(int columnIndex);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateBoolean(int columnIndex, bool x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateByte(int columnIndex, sbyte x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateShort(int columnIndex, short x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateInt(int columnIndex, int x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateLong(int columnIndex, long x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateFloat(int columnIndex, float x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateDouble(int columnIndex, double x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateBigDecimal(int columnIndex, BigDecimal x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateString(int columnIndex, System.String x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateBytes(int columnIndex, sbyte[] x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateDate(int columnIndex, Date x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateTime(int columnIndex, Time x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateTimestamp(int columnIndex, Timestamp x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateAsciiStream(int columnIndex, InputStream x, int length);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateBinaryStream(int columnIndex, InputStream x, int length);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateCharacterStream(int columnIndex, Reader x, int length);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateObject(int columnIndex, System.Object x, int scale);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateObject(int columnIndex, System.Object x);
		/// <summary>
		/// In the name-based update forms, the column is found before the value is handed on. If
		/// the name cannot be resolved, this call changes no column value. The value itself,
		/// including null, reaches the index form unchanged.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateNull(System.String columnName)
		{
			updateNull(findColumn(columnName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateBoolean(System.String columnName, bool x)
		{
			updateBoolean(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateByte(System.String columnName, sbyte x)
		{
			updateByte(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateShort(System.String columnName, short x)
		{
			updateShort(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateInt(System.String columnName, int x)
		{
			updateInt(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateLong(System.String columnName, long x)
		{
			updateLong(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateFloat(System.String columnName, float x)
		{
			updateFloat(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateDouble(System.String columnName, double x)
		{
			updateDouble(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateBigDecimal(System.String columnName, BigDecimal x)
		{
			updateBigDecimal(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateString(System.String columnName, System.String x)
		{
			updateString(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateBytes(System.String columnName, sbyte[] x)
		{
			updateBytes(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateDate(System.String columnName, Date x)
		{
			updateDate(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateTime(System.String columnName, Time x)
		{
			updateTime(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateTimestamp(System.String columnName, Timestamp x)
		{
			updateTimestamp(findColumn(columnName), x);
		}
		/// <summary>
		/// length is passed through without any check here. What a negative length, or one that
		/// does not match the stream, does is decided by the index form.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateAsciiStream(System.String columnName, InputStream x, int length)
		{
			updateAsciiStream(findColumn(columnName), x, length);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateBinaryStream(System.String columnName, InputStream x, int length)
		{
			updateBinaryStream(findColumn(columnName), x, length);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateCharacterStream(System.String columnName, Reader x, int length)
		{
			updateCharacterStream(findColumn(columnName), x, length);
		}
		/// <summary>
		/// scale is passed through unchanged, and its handling is left to the index form. The
		/// two-argument updateObject below is a separate path that carries no scale.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateObject(System.String columnName, System.Object x, int scale)
		{
			updateObject(findColumn(columnName), x, scale);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateObject(System.String columnName, System.Object x)
		{
			updateObject(findColumn(columnName), x);
		}
		/// <summary>
		/// updateOracleObject, like the other Oracle-typed update members below, is abstract in its
		/// index form and routed by name through findColumn, so a subclass supplies only the index
		/// versions.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateOracleObject(int columnIndex, oracle.sql.Datum x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateROWID(int columnIndex, oracle.sql.ROWID x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateROWID(System.String columnName, oracle.sql.ROWID x)
		{
			updateROWID(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateNUMBER(int columnIndex, oracle.sql.NUMBER x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateNUMBER(System.String columnName, oracle.sql.NUMBER x)
		{
			updateNUMBER(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateDATE(int columnIndex, oracle.sql.DATE x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateDATE(System.String columnName, oracle.sql.DATE x)
		{
			updateDATE(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateOracleObject(System.String columnName, oracle.sql.Datum x)
		{
			updateOracleObject(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateARRAY(int columnIndex, oracle.sql.ARRAY x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateARRAY(System.String columnName, oracle.sql.ARRAY x)
		{
			updateARRAY(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateSTRUCT(int columnIndex, oracle.sql.STRUCT x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateSTRUCT(System.String columnName, oracle.sql.STRUCT x)
		{
			updateSTRUCT(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateOPAQUE(int columnIndex, oracle.sql.OPAQUE x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateOPAQUE(System.String columnName, oracle.sql.OPAQUE x)
		{
			updateOPAQUE(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateREF(int columnIndex, oracle.sql.REF x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateREF(System.String columnName, oracle.sql.REF x)
		{
			updateREF(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateCHAR(int columnIndex, oracle.sql.CHAR x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateCHAR(System.String columnName, oracle.sql.CHAR x)
		{
			updateCHAR(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateRAW(int columnIndex, oracle.sql.RAW x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateRAW(System.String columnName, oracle.sql.RAW x)
		{
			updateRAW(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateBLOB(int columnIndex, oracle.sql.BLOB x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateBLOB(System.String columnName, oracle.sql.BLOB x)
		{
			updateBLOB(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateCLOB(int columnIndex, oracle.sql.CLOB x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateCLOB(System.String columnName, oracle.sql.CLOB x)
		{
			updateCLOB(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateBFILE(int columnIndex, oracle.sql.BFILE x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateBFILE(System.String columnName, oracle.sql.BFILE x)
		{
			updateBFILE(findColumn(columnName), x);
		}
		/// <summary>
		/// updateBFILE and updateBfile are separate abstract members with separate name forms. A
		/// subclass must implement both index versions, and a change made to one does not reach
		/// callers of the other.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateBfile(int columnIndex, oracle.sql.BFILE x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateBfile(System.String columnName, oracle.sql.BFILE x)
		{
			updateBfile(findColumn(columnName), x);
		}
		/// <summary>
		/// This is obsolete, like getCustomDatum. The name form below carries the same attribute,
		/// so the call between them stays free of warnings.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;"), System.ObsoleteAttribute()]
		public abstract void  updateCustomDatum(int columnIndex, oracle.sql.CustomDatum x);
		[JavaThrownExceptions("1;java/sql/SQLException;"), System.ObsoleteAttribute()]
		public virtual void  updateCustomDatum(System.String columnName, oracle.sql.CustomDatum x)
		{
			updateCustomDatum(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateORAData(int columnIndex, oracle.sql.ORAData x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateORAData(System.String columnName, oracle.sql.ORAData x)
		{
			updateORAData(findColumn(columnName), x);
		}
		/// <summary>
		/// These update members take the oracle.jdbc2 interface types, not the oracle.sql classes,
		/// and each name form routes only to the index form of the same name.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateRef(int columnIndex, oracle.jdbc2.Ref x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateRef(System.String columnName, oracle.jdbc2.Ref x)
		{
			updateRef(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateBlob(int columnIndex, oracle.jdbc2.Blob x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateBlob(System.String columnName, oracle.jdbc2.Blob x)
		{
			updateBlob(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateClob(int columnIndex, oracle.jdbc2.Clob x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateClob(System.String columnName, oracle.jdbc2.Clob x)
		{
			updateClob(findColumn(columnName), x);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  updateArray(int columnIndex, oracle.jdbc2.Array x);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  updateArray(System.String columnName, oracle.jdbc2.Array x)
		{
			updateArray(findColumn(columnName), x);
		}
		/// <summary>
		/// The name-based read forms return whatever the index form returns. A following call to
		/// wasNull therefore reports on the column that findColumn resolved, as the subclass's
		/// index form recorded it.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object getObject(System.String colName)
		{
			return getObject(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getString(System.String colName)
		{
			return getString(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getBoolean(System.String colName)
		{
			return getBoolean(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte getByte(System.String colName)
		{
			return getByte(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual short getShort(System.String colName)
		{
			return getShort(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getInt(System.String colName)
		{
			return getInt(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getLong(System.String colName)
		{
			return getLong(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual float getFloat(System.String colName)
		{
			return getFloat(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual double getDouble(System.String colName)
		{
			return getDouble(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual BigDecimal getBigDecimal(System.String colName, int scale)
		{
			return getBigDecimal(findColumn(colName), scale);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] getBytes(System.String colName)
		{
			return getBytes(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Date getDate(System.String colName)
		{
			return getDate(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Time getTime(System.String colName)
		{
			return getTime(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Timestamp getTimestamp(System.String colName)
		{
			return getTimestamp(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual InputStream getAsciiStream(System.String colName)
		{
			return getAsciiStream(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual InputStream getUnicodeStream(System.String colName)
		{
			return getUnicodeStream(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual InputStream getBinaryStream(System.String colName)
		{
			return getBinaryStream(findColumn(colName));
		}
		/// <summary>
		/// The map is handed to the index form as it is. Whether an empty or null map falls back to
		/// default type mapping depends on the subclass.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object getObject(System.String colName, Dictionary map)
		{
			return getObject(findColumn(colName), map);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Ref getRef(System.String colName)
		{
			return getRef(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Blob getBlob(System.String colName)
		{
			return getBlob(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Clob getClob(System.String colName)
		{
			return getClob(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Reader getCharacterStream(System.String colName)
		{
			return getCharacterStream(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Array getArray(System.String colName)
		{
			return getARRAY(findColumn(colName));
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual BigDecimal getBigDecimal(System.String colName)
		{
			return getBigDecimal(findColumn(colName));
		}
		/// <summary>
		/// The Calendar goes to the index form unchanged, after findColumn has resolved the name.
		/// The same holds for the Time and Timestamp forms that follow.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Date getDate(System.String colName, Calendar cal)
		{
			return getDate(findColumn(colName), cal);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Time getTime(System.String colName, Calendar cal)
		{
			return getTime(findColumn(colName), cal);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Timestamp getTimestamp(System.String colName, Calendar cal)
		{
			return getTimestamp(findColumn(colName), cal);
		}
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract void  setAutoRefetch(bool autoRefetch);
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract bool getAutoRefetch();
		
		/// <summary>
		/// This raises error 23 unless a subclass overrides it. The return below is never meant to
		/// supply a value and is there only for the compiler.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.net.URL getURL(int columnIndex)
		{
			DBError.throwSqlException(23, null);
			// never gets here
			return null;
		}
		
		/// <summary>
		/// This name form raises error 23 straight away and never calls findColumn, so an unknown
		/// column name gets error 23 and not findColumn's error. Overriding getURL(int) alone does
		/// not change this form; a subclass that supports URL values has to override both.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.net.URL getURL(System.String colName)
		{
			DBError.throwSqlException(23, null);
			// never gets here
			return null;
		}

		/// <summary>
		/// The class declares no instance fields, so there is nothing to set up. Because the class
		/// is abstract, this constructor runs only as part of building a subclass.
		/// </summary>
		public OracleResultSet()
		{
		}

		/// <summary>
		/// This delegates to the J# runtime's Java object helper instead of the .NET default, which
		/// would give only the full type name.
		/// </summary>
		[JavaFlags(0x408000)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// This public virtual member hides the protected, non-virtual MemberwiseClone of
		/// System.Object instead of overriding it. Inside this method base.MemberwiseClone still
		/// reaches the System.Object version, so the call below does not recurse into this method.
		/// </summary>
		[JavaFlags(0x408004), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The value returned here is discarded on purpose. The runtime clone runs first so
			// that any exception it raises, such as the declared CloneNotSupportedException, ends
			// the method before a copy is made. Moving this call below the copy would let a copy
			// be made before that exception can stop it.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// This is a shallow .NET copy. Any reference fields a subclass adds end up shared
			// between the original and the copy, so a subclass that needs separate state must copy
			// those fields itself.
			return base.MemberwiseClone();
		}

	} // end abstract class OracleResultSet

} // end of package oracle.jdbc.driver
