#pragma warning disable 1591

namespace oracle.jdbc
{
	/// <summary>
	/// Adds typed accessors for the oracle.sql value classes to java.sql.ResultSet, along with
	/// scrolling, fetch tuning and row-update members. The JavaInterfaces string gives a count of
	/// one and then the Java name of the same base interface this type lists after the colon.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/sql/ResultSet;")]
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleResultSet : java.sql.ResultSet
	{
		/// <summary>
		/// The fetch-direction hints 1000 to 1002 are passed to setFetchDirection and returned by
		/// getFetchDirection, and they match the standard JDBC ResultSet constants.
		/// </summary>
		public const int FETCH_FORWARD = 1000;
		public const int FETCH_REVERSE = 1001;
		public const int FETCH_UNKNOWN = 1002;
		/// <summary>
		/// These are the scroll types returned by getType. Under JDBC rules, a TYPE_FORWARD_ONLY
		/// result set moves only forward, so previous, absolute, relative, first and last are meant
		/// for the two scrollable types.
		/// </summary>
		public const int TYPE_FORWARD_ONLY = 1003;
		public const int TYPE_SCROLL_INSENSITIVE = 1004;
		public const int TYPE_SCROLL_SENSITIVE = 1005;
		/// <summary>
		/// These are the concurrency modes returned by getConcurrency, and 1006 is skipped between
		/// the scroll types and these. The update*, insertRow, updateRow and deleteRow members
		/// apply to a CONCUR_UPDATABLE result set, and JDBC expects them to throw SQLException on a
		/// read-only one.
		/// </summary>
		public const int CONCUR_READ_ONLY = 1007;
		public const int CONCUR_UPDATABLE = 1008;

		/// <summary>
		/// Each JavaThrownExceptions string gives a count of one followed by java.sql.SQLException.
		/// C# has no checked exceptions, so this is metadata for Java-side callers, and a C# caller
		/// sees the failure only as a thrown exception.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ARRAY getARRAY(int columnIndex);

		/// <summary>
		/// This is the name-based twin of the index getter above. Under JDBC, column indices start
		/// at 1, not 0, so index 1 is the first column.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ARRAY getARRAY(string colName);

		/// <summary>
		/// getBfile and getBFILE differ only in case and both return oracle.sql.BFILE for an int
		/// column. C# treats them as two distinct members, so an implementing class has to supply
		/// both, and the same holds for the string-keyed pair below.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BFILE getBfile(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BFILE getBFILE(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BFILE getBfile(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BFILE getBFILE(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BLOB getBLOB(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BLOB getBLOB(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CHAR getCHAR(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CHAR getCHAR(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CLOB getCLOB(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CLOB getCLOB(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.OPAQUE getOPAQUE(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.OPAQUE getOPAQUE(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.INTERVALYM getINTERVALYM(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.INTERVALYM getINTERVALYM(string colName);

		/// <summary>
		/// TIMESTAMP, TIMESTAMPTZ and TIMESTAMPLTZ each have their own getter, and each returns its
		/// own oracle.sql class, so a caller picks the getter that matches the column's type.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMP getTIMESTAMP(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMP getTIMESTAMP(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(string colName);

		/// <summary>
		/// Returns a second java.sql.ResultSet for a column that holds a cursor, and that result
		/// set has its own cursor position, separate from this one.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.ResultSet getCursor(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.ResultSet getCursor(string columnName);

		/// <summary>
		/// Marked Obsolete, so a call through this interface draws a compiler warning. It takes a
		/// CustomDatumFactory together with the column, and getORAData below has the same shape
		/// with ORAData types and no Obsolete mark.
		/// </summary>
		[System.Obsolete]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CustomDatum getCustomDatum(int columnIndex, oracle.sql.CustomDatumFactory factory);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ORAData getORAData(int columnIndex, oracle.sql.ORADataFactory factory);

		[System.Obsolete]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CustomDatum getCustomDatum(string colName, oracle.sql.CustomDatumFactory factory);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ORAData getORAData(string colName, oracle.sql.ORADataFactory factory);

		/// <summary>
		/// Upper-case getDATE returns oracle.sql.DATE and is separate from the Calendar-taking
		/// getDate further down, which returns java.sql.Date.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.DATE getDATE(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.DATE getDATE(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.NUMBER getNUMBER(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.NUMBER getNUMBER(string colName);

		/// <summary>
		/// Returns the oracle.sql.Datum type, so a caller that needs a specific value class has to
		/// test or cast the result.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.Datum getOracleObject(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.Datum getOracleObject(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.RAW getRAW(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.RAW getRAW(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.REF getREF(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.REF getREF(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ROWID getROWID(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ROWID getROWID(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.STRUCT getSTRUCT(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.STRUCT getSTRUCT(string colName);

		/// <summary>
		/// updateArray takes the interface type oracle.jdbc2.Array, while updateARRAY takes the
		/// class oracle.sql.ARRAY. The same split between a jdbc2 type and an oracle.sql type
		/// recurs for Blob/BLOB, Clob/CLOB and Ref/REF below.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateArray(int columnIndex, oracle.jdbc2.Array x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateARRAY(int columnIndex, oracle.sql.ARRAY x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateArray(string columnName, oracle.jdbc2.Array x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateARRAY(string columnName, oracle.sql.ARRAY x);

		/// <summary>
		/// As with the getters, updateBfile and updateBFILE differ only in case, both take
		/// oracle.sql.BFILE, and an implementing class must supply both.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBfile(int columnIndex, oracle.sql.BFILE x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBFILE(int columnIndex, oracle.sql.BFILE x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBfile(string columnName, oracle.sql.BFILE x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBFILE(string columnName, oracle.sql.BFILE x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBlob(int columnIndex, oracle.jdbc2.Blob x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBLOB(int columnIndex, oracle.sql.BLOB x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBlob(string columnName, oracle.jdbc2.Blob x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBLOB(string columnName, oracle.sql.BLOB x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCHAR(int columnIndex, oracle.sql.CHAR x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCHAR(string columnName, oracle.sql.CHAR x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateClob(int columnIndex, oracle.jdbc2.Clob x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCLOB(int columnIndex, oracle.sql.CLOB x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateClob(string columnName, oracle.jdbc2.Clob x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCLOB(string columnName, oracle.sql.CLOB x);

		/// <summary>
		/// Marked Obsolete. It takes the CustomDatum value directly, without a factory, and
		/// updateORAData below has the same shape without the mark.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[System.Obsolete]
		void updateCustomDatum(int columnIndex, oracle.sql.CustomDatum x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateORAData(int columnIndex, oracle.sql.ORAData x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[System.Obsolete]
		void updateCustomDatum(string columnName, oracle.sql.CustomDatum x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateORAData(string columnName, oracle.sql.ORAData x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDATE(int columnIndex, oracle.sql.DATE x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDATE(string columnName, oracle.sql.DATE x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateNUMBER(int columnIndex, oracle.sql.NUMBER x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateNUMBER(string columnName, oracle.sql.NUMBER x);

		/// <summary>
		/// Takes the Datum type and mirrors getOracleObject, so a single setter accepts any value
		/// typed as Datum.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateOracleObject(int columnIndex, oracle.sql.Datum x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateOracleObject(string columnName, oracle.sql.Datum x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRAW(int columnIndex, oracle.sql.RAW x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRAW(string columnName, oracle.sql.RAW x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRef(int columnIndex, oracle.jdbc2.Ref x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateREF(int columnIndex, oracle.sql.REF x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRef(string columnName, oracle.jdbc2.Ref x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateREF(string columnName, oracle.sql.REF x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateROWID(int columnIndex, oracle.sql.ROWID x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateROWID(string columnName, oracle.sql.ROWID x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateSTRUCT(int columnIndex, oracle.sql.STRUCT x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateSTRUCT(string columnName, oracle.sql.STRUCT x);

		/// <summary>
		/// Returns a Reader over the column's characters. Under JDBC, a getter's stream is valid
		/// only until the cursor moves or another column is read, so read it first.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.io.Reader getCharacterStream(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.io.Reader getCharacterStream(string colName);

		/// <summary>
		/// This overload takes no scale argument, so the returned value keeps whatever scale the
		/// column value carries.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.math.BigDecimal getBigDecimal(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.math.BigDecimal getBigDecimal(string colName);

		/// <summary>
		/// Before-first and after-last are positions with no current row, and there JDBC column
		/// getters throw SQLException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isBeforeFirst();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isAfterLast();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isFirst();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isLast();

		/// <summary>
		/// beforeFirst and afterLast return nothing, while first and last return false when the
		/// result set holds no rows.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void beforeFirst();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void afterLast();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool first();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool last();

		/// <summary>
		/// getRow numbers rows from 1 and returns 0 when there is no current row, for example
		/// before the first row.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getRow();

		/// <summary>
		/// A positive row counts from the start and a negative row counts from the end, so
		/// absolute(-1) is the last row and absolute(0) leaves the cursor before the first row.
		/// Both absolute and relative return false when the target lies outside the rows.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool absolute(int row);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool relative(int rows);

		/// <summary>
		/// Returns false once the cursor moves before the first row, which ends a backward loop
		/// written as while (previous()).
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool previous();

		/// <summary>
		/// Takes FETCH_FORWARD, FETCH_REVERSE or FETCH_UNKNOWN as a hint. Under JDBC, a
		/// TYPE_FORWARD_ONLY result set accepts only FETCH_FORWARD and throws for the others.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setFetchDirection(int direction);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFetchDirection();

		/// <summary>
		/// A hint for how many rows each fetch brings back. JDBC treats 0 as leaving the choice to
		/// the implementation and rejects negative values with SQLException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setFetchSize(int rows);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFetchSize();

		/// <summary>
		/// getType returns one of the TYPE_* values above, and getConcurrency returns one of the
		/// CONCUR_* values.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getType();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getConcurrency();

		/// <summary>
		/// These report whether the current row was changed through this result set. Whether such
		/// changes can be seen at all depends on the result-set type and the implementation.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool rowUpdated();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool rowInserted();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool rowDeleted();

		/// <summary>
		/// Each setter only stages a value for the current row or the insert row, and nothing
		/// reaches the database until updateRow or insertRow runs.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateNull(int columnIndex);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBoolean(int columnIndex, bool x);

		/// <summary>
		/// Takes sbyte because Java's byte is signed, and sbyte covers the same range of -128 to
		/// 127.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateByte(int columnIndex, sbyte x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateShort(int columnIndex, short x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateInt(int columnIndex, int x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateLong(int columnIndex, long x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateFloat(int columnIndex, float x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDouble(int columnIndex, double x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBigDecimal(int columnIndex, java.math.BigDecimal x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateString(int columnIndex, string x);

		/// <summary>
		/// Takes sbyte[] for the same reason as updateByte, so unsigned .NET byte[] data has to be
		/// converted before the call.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBytes(int columnIndex, sbyte[] x);

		/// <summary>
		/// These take the java.sql Date, Time and Timestamp classes, not System.DateTime.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDate(int columnIndex, java.sql.Date x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateTime(int columnIndex, java.sql.Time x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateTimestamp(int columnIndex, java.sql.Timestamp x);

		/// <summary>
		/// length is the stream length in bytes. In updateCharacterStream the length counts
		/// characters instead.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateAsciiStream(int columnIndex, java.io.InputStream x, int length);

		/// <summary>
		/// The bytes are stored as binary without any character translation, unlike
		/// updateAsciiStream, whose bytes are read as ASCII text.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBinaryStream(int columnIndex, java.io.InputStream x, int length);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCharacterStream(int columnIndex, java.io.Reader x, int length);

		/// <summary>
		/// The scale applies to decimal and numeric values and is ignored for other
		/// types.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateObject(int columnIndex, object x, int scale);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateObject(int columnIndex, object x);

		/// <summary>
		/// The name-based setters from here down mirror the index-based ones above one for one, in
		/// the same order.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateNull(string columnName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBoolean(string columnName, bool x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateByte(string columnName, sbyte x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateShort(string columnName, short x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateInt(string columnName, int x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateLong(string columnName, long x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateFloat(string columnName, float x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDouble(string columnName, double x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBigDecimal(string columnName, java.math.BigDecimal x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateString(string columnName, string x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBytes(string columnName, sbyte[] x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDate(string columnName, java.sql.Date x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateTime(string columnName, java.sql.Time x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateTimestamp(string columnName, java.sql.Timestamp x);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateAsciiStream(string columnName, java.io.InputStream x, int length);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBinaryStream(string columnName, java.io.InputStream x, int length);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCharacterStream(string columnName, java.io.Reader x, int length);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateObject(string columnName, object x, int scale);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateObject(string columnName, object x);

		/// <summary>
		/// Writes the staged insert row, and JDBC requires the cursor to be on the insert row,
		/// reached through moveToInsertRow. Calling moveToCurrentRow afterwards returns to the row
		/// that was current before.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void insertRow();

		/// <summary>
		/// Sends the values staged by update* for the current row. cancelRowUpdates discards staged
		/// values only when it is called before this.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRow();

		/// <summary>
		/// Deletes the current row, and under JDBC it fails with SQLException while the cursor is
		/// on the insert row.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void deleteRow();

		/// <summary>
		/// Rereads the current row, and under JDBC any staged values not yet sent with updateRow
		/// are lost.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void refreshRow();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void cancelRowUpdates();

		/// <summary>
		/// On the insert row, only the update* setters, insertRow and moveToCurrentRow apply, and
		/// moveToCurrentRow restores the position remembered here.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void moveToInsertRow();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void moveToCurrentRow();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Statement getStatement();

		/// <summary>
		/// The map ties SQL user-defined type names to classes for custom mapping. Its type is
		/// java.util.Dictionary here, not a .NET dictionary.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		object getObject(int i, java.util.Dictionary map);

		/// <summary>
		/// Lower-case getRef, getBlob, getClob and getArray return oracle.jdbc2 interface types,
		/// while getREF, getBLOB, getCLOB and getARRAY return oracle.sql classes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Ref getRef(int i);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Blob getBlob(int i);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Clob getClob(int i);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Array getArray(int i);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		object getObject(string colName, java.util.Dictionary map);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Ref getRef(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Blob getBlob(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Clob getClob(string colName);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Array getArray(string colName);

		/// <summary>
		/// Under JDBC, the Calendar supplies the time zone used to build the returned value when
		/// the stored value carries none.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Date getDate(int columnIndex, java.util.Calendar cal);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Date getDate(string colName, java.util.Calendar cal);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Time getTime(int columnIndex, java.util.Calendar cal);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Time getTime(string colName, java.util.Calendar cal);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Timestamp getTimestamp(int columnIndex, java.util.Calendar cal);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Timestamp getTimestamp(string colName, java.util.Calendar cal);
	}

	/// <summary>
	/// A store of objects keyed by two ints, handed to a statement through
	/// OracleStatement.setResultSetCache. It extends no Java interface, and each member may throw
	/// java.io.IOException, not SQLException.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleResultSetCache
	{
		/// <summary>
		/// get takes the same two int keys, in the same order, as put.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		void put(int param0, int param1, System.Object param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		System.Object get(int param0, int param1);

		/// <summary>
		/// This overload takes only an int in the first key position of put, while the two-key
		/// overload matches put's full key.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		void remove(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		void remove(int param0, int param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		void clear();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		void close();
	}

	/// <summary>
	/// Adds per-column Oracle queries to java.sql.ResultSetMetaData, and column numbers start at 1
	/// as in JDBC.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/sql/ResultSetMetaData;")]
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleResultSetMetaData : java.sql.ResultSetMetaData
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isNCHAR(int column);

		/// <summary>
		/// Returns the column's value class by name, as a string.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		string getColumnClassName(int column);
	}

	/// <summary>
	/// Exposes a savepoint's int id and its string name. Unlike the result set, metadata and
	/// statement interfaces, it carries no JavaInterfaces attribute and extends no base.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleSavepoint
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getSavepointId();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		string getSavepointName();
	}

	/// <summary>
	/// Extends java.sql.Statement with column define calls, row prefetch, a result-set cache, a
	/// close keyed by a string, and batch members.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/sql/Statement;")]
	public interface OracleStatement : java.sql.Statement
	{
		/// <summary>
		/// NEW, IMPLICIT and EXPLICIT are distinct ints 0, 1 and 2, so callers compare against
		/// these names.
		/// </summary>
		public const int NEW = 0;
		public const int IMPLICIT = 1;
		public const int EXPLICIT = 2;

		/// <summary>
		/// Undoes the defineColumnType family below for this statement.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void clearDefines();

		/// <summary>
		/// Sets an int type code for a column index. The overloads add a size or a type name, and
		/// the Bytes and Chars variants take the same three arguments as the sized overload.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnType(int columnIndex, int type);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnType(int columnIndex, int type, int size);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnTypeBytes(int columnIndex, int type, int size);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnTypeChars(int columnIndex, int type, int size);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnType(int columnIndex, int type, string typeName);

		/// <summary>
		/// Carries no JavaThrownExceptions attribute, unlike setRowPrefetch, so it declares no
		/// checked exception to Java callers.
		/// </summary>
		int getRowPrefetch();

		/// <summary>
		/// This is the one member here that takes another interface declared in this file,
		/// OracleResultSetCache.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setResultSetCache(OracleResultSetCache cache);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setRowPrefetch(int prefetch);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void closeWithKey(string key);

		/// <summary>
		/// Marked Obsolete, returns an int, and, like getRowPrefetch, declares no checked
		/// exception.
		/// </summary>
		[System.Obsolete]
		int creationState();

		/// <summary>
		/// Has the same signature as OracleResultSetMetaData.isNCHAR, so the same question can be
		/// asked of the statement.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isNCHAR(int column);

		/// <summary>
		/// The statement-level fetch settings take the FETCH_* values, which are declared on
		/// OracleResultSet, not here.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setFetchDirection(int direction);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFetchDirection();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setFetchSize(int rows);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFetchSize();

		/// <summary>
		/// These return the CONCUR_* and TYPE_* values declared on OracleResultSet for the result
		/// sets this statement produces.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getResultSetConcurrency();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getResultSetType();

		/// <summary>
		/// addBatch queues SQL strings, and executeBatch runs them and returns one int per queued
		/// command in the order they were added. clearBatch empties the queue without running it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void addBatch(string sql);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void clearBatch();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int[] executeBatch();

		/// <summary>
		/// Returns the plain java.sql.Connection type, not an Oracle-specific one.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Connection getConnection();
	}
}
