#pragma warning disable 1591

namespace oracle.jdbc
{
	/// <summary>
	/// JavaInterfaces records the Java superinterface list so the J# runtime treats this type as a
	/// java.sql.ResultSet, not only through the C# base list.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/sql/ResultSet;")]
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleResultSet : java.sql.ResultSet
	{
		/// <summary>
		/// These values equal the java.sql.ResultSet constants of the same names. Codes from
		/// getFetchDirection, getType and getConcurrency can be compared against either set. No
		/// constant takes 1006, matching that scheme, so keep the numbers as they are.
		/// </summary>
		public const int FETCH_FORWARD = 1000;
		public const int FETCH_REVERSE = 1001;
		public const int FETCH_UNKNOWN = 1002;
		public const int TYPE_FORWARD_ONLY = 1003;
		public const int TYPE_SCROLL_INSENSITIVE = 1004;
		public const int TYPE_SCROLL_SENSITIVE = 1005;
		public const int CONCUR_READ_ONLY = 1007;
		public const int CONCUR_UPDATABLE = 1008;

		/// <summary>
		/// JavaThrownExceptions restores the Java throws clause that C# cannot express: a count,
		/// then semicolon-terminated type names. Dropping it means J# callers are no longer made to
		/// handle SQLException here.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ARRAY getARRAY(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ARRAY getARRAY(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BFILE getBfile(int param0);

		/// <summary>
		/// getBfile and getBFILE differ only in letter case and return the same type. C# keeps them
		/// as separate members, so every implementation must supply both.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BFILE getBFILE(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BFILE getBfile(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BFILE getBFILE(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BLOB getBLOB(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.BLOB getBLOB(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CHAR getCHAR(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CHAR getCHAR(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CLOB getCLOB(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CLOB getCLOB(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.OPAQUE getOPAQUE(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.OPAQUE getOPAQUE(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.INTERVALYM getINTERVALYM(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.INTERVALYM getINTERVALYM(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMP getTIMESTAMP(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMP getTIMESTAMP(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.ResultSet getCursor(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.ResultSet getCursor(string param0);

		/// <summary>
		/// Obsolete. getORAData takes the same column argument with an ORADataFactory and is the
		/// non-obsolete path.
		/// </summary>
		[System.Obsolete]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CustomDatum getCustomDatum(int param0, oracle.sql.CustomDatumFactory param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ORAData getORAData(int param0, oracle.sql.ORADataFactory param1);

		[System.Obsolete]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.CustomDatum getCustomDatum(string param0, oracle.sql.CustomDatumFactory param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ORAData getORAData(string param0, oracle.sql.ORADataFactory param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.DATE getDATE(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.DATE getDATE(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.NUMBER getNUMBER(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.NUMBER getNUMBER(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.Datum getOracleObject(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.Datum getOracleObject(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.RAW getRAW(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.RAW getRAW(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.REF getREF(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.REF getREF(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ROWID getROWID(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.ROWID getROWID(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.STRUCT getSTRUCT(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.sql.STRUCT getSTRUCT(string param0);

		/// <summary>
		/// updateArray takes the generic oracle.jdbc2.Array and updateARRAY takes oracle.sql.ARRAY.
		/// The same split holds for Blob/BLOB, Clob/CLOB and Ref/REF, so both overloads must be
		/// implemented.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateArray(int param0, oracle.jdbc2.Array param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateARRAY(int param0, oracle.sql.ARRAY param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateArray(string param0, oracle.jdbc2.Array param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateARRAY(string param0, oracle.sql.ARRAY param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBfile(int param0, oracle.sql.BFILE param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBFILE(int param0, oracle.sql.BFILE param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBfile(string param0, oracle.sql.BFILE param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBFILE(string param0, oracle.sql.BFILE param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBlob(int param0, oracle.jdbc2.Blob param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBLOB(int param0, oracle.sql.BLOB param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBlob(string param0, oracle.jdbc2.Blob param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBLOB(string param0, oracle.sql.BLOB param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCHAR(int param0, oracle.sql.CHAR param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCHAR(string param0, oracle.sql.CHAR param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateClob(int param0, oracle.jdbc2.Clob param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCLOB(int param0, oracle.sql.CLOB param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateClob(string param0, oracle.jdbc2.Clob param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCLOB(string param0, oracle.sql.CLOB param1);

		/// <summary>
		/// Obsolete. updateORAData takes the same column argument and is the non-obsolete path.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[System.Obsolete]
		void updateCustomDatum(int param0, oracle.sql.CustomDatum param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateORAData(int param0, oracle.sql.ORAData param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		[System.Obsolete]
		void updateCustomDatum(string param0, oracle.sql.CustomDatum param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateORAData(string param0, oracle.sql.ORAData param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDATE(int param0, oracle.sql.DATE param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDATE(string param0, oracle.sql.DATE param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateNUMBER(int param0, oracle.sql.NUMBER param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateNUMBER(string param0, oracle.sql.NUMBER param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateOracleObject(int param0, oracle.sql.Datum param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateOracleObject(string param0, oracle.sql.Datum param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRAW(int param0, oracle.sql.RAW param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRAW(string param0, oracle.sql.RAW param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRef(int param0, oracle.jdbc2.Ref param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateREF(int param0, oracle.sql.REF param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRef(string param0, oracle.jdbc2.Ref param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateREF(string param0, oracle.sql.REF param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateROWID(int param0, oracle.sql.ROWID param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateROWID(string param0, oracle.sql.ROWID param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateSTRUCT(int param0, oracle.sql.STRUCT param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateSTRUCT(string param0, oracle.sql.STRUCT param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.io.Reader getCharacterStream(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.io.Reader getCharacterStream(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.math.BigDecimal getBigDecimal(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.math.BigDecimal getBigDecimal(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isBeforeFirst();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isAfterLast();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isFirst();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isLast();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void beforeFirst();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void afterLast();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool first();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool last();

		/// <summary>
		/// Returns 0 when there is no current row, for example before the first row or after the
		/// last.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getRow();

		/// <summary>
		/// A positive row counts from the first row, starting at 1. A negative row counts back from
		/// the last, so -1 is the last row. 0 places the cursor before the first row. Returns false
		/// when the target position holds no row.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool absolute(int param0);

		/// <summary>
		/// 0 keeps the current row. Moving past either end returns false and leaves the cursor
		/// before the first row or after the last one.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool relative(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool previous();

		/// <summary>
		/// Accepts only the FETCH_ codes above. A TYPE_FORWARD_ONLY result set throws SQLException
		/// for anything but FETCH_FORWARD.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setFetchDirection(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFetchDirection();

		/// <summary>
		/// The size is a hint for how many rows to fetch at a time. 0 leaves the choice to the
		/// driver, and a negative value throws SQLException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setFetchSize(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFetchSize();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getType();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getConcurrency();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool rowUpdated();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool rowInserted();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool rowDeleted();

		/// <summary>
		/// In the int overloads the column index is 1-based. The string overloads address the same
		/// column by its name.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateNull(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBoolean(int param0, bool param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateByte(int param0, sbyte param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateShort(int param0, short param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateInt(int param0, int param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateLong(int param0, long param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateFloat(int param0, float param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDouble(int param0, double param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBigDecimal(int param0, java.math.BigDecimal param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateString(int param0, string param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBytes(int param0, sbyte[] param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDate(int param0, java.sql.Date param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateTime(int param0, java.sql.Time param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateTimestamp(int param0, java.sql.Timestamp param1);

		/// <summary>
		/// param2 is the stream length in bytes. In updateCharacterStream the length counts
		/// characters instead.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateAsciiStream(int param0, java.io.InputStream param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBinaryStream(int param0, java.io.InputStream param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCharacterStream(int param0, java.io.Reader param1, int param2);

		/// <summary>
		/// param2 is the scale. It applies to decimal and numeric values and is ignored for other
		/// types.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateObject(int param0, object param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateObject(int param0, object param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateNull(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBoolean(string param0, bool param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateByte(string param0, sbyte param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateShort(string param0, short param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateInt(string param0, int param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateLong(string param0, long param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateFloat(string param0, float param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDouble(string param0, double param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBigDecimal(string param0, java.math.BigDecimal param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateString(string param0, string param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBytes(string param0, sbyte[] param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateDate(string param0, java.sql.Date param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateTime(string param0, java.sql.Time param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateTimestamp(string param0, java.sql.Timestamp param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateAsciiStream(string param0, java.io.InputStream param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateBinaryStream(string param0, java.io.InputStream param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateCharacterStream(string param0, java.io.Reader param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateObject(string param0, object param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateObject(string param0, object param1);

		/// <summary>
		/// Valid only while positioned by moveToInsertRow, with the columns set through the update
		/// methods. Calling it on an ordinary row throws SQLException.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void insertRow();

		/// <summary>
		/// The update methods only stage values in the current row. Nothing reaches the database
		/// until updateRow runs, and moving to another row first discards the staged values.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void updateRow();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void deleteRow();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void refreshRow();

		/// <summary>
		/// Discards staged values only if called before updateRow. After updateRow it has nothing
		/// to undo.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void cancelRowUpdates();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void moveToInsertRow();

		/// <summary>
		/// Returns from the insert row to the row that was current before moveToInsertRow.
		/// Elsewhere it has no effect.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void moveToCurrentRow();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Statement getStatement();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		object getObject(int param0, java.util.Dictionary param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Ref getRef(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Blob getBlob(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Clob getClob(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Array getArray(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		object getObject(string param0, java.util.Dictionary param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Ref getRef(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Blob getBlob(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Clob getClob(string param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		oracle.jdbc2.Array getArray(string param0);

		/// <summary>
		/// The Calendar supplies the time zone used to build the value when the stored value
		/// carries none. The same rule applies to the getTime and getTimestamp overloads below.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Date getDate(int param0, java.util.Calendar param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Date getDate(string param0, java.util.Calendar param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Time getTime(int param0, java.util.Calendar param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Time getTime(string param0, java.util.Calendar param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Timestamp getTimestamp(int param0, java.util.Calendar param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Timestamp getTimestamp(string param0, java.util.Calendar param1);
	}

	/// <summary>
	/// A statement receives this cache through OracleStatement.setResultSetCache. Every member can
	/// throw IOException rather than SQLException, so callers need separate handling for it.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleResultSetCache
	{
		/// <summary>
		/// Entries are keyed by two ints. get must be called with the same pair that put used.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		void put(int param0, int param1, System.Object param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		System.Object get(int param0, int param1);

		/// <summary>
		/// Takes only the first of the two keys that put and get use.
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

	[com.ms.vjsharp.cor.JavaInterfaces("1;java/sql/ResultSetMetaData;")]
	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleResultSetMetaData : java.sql.ResultSetMetaData
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isNCHAR(int param0);

		/// <summary>
		/// Returns the fully qualified Java class name of the objects getObject produces for the
		/// column.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		string getColumnClassName(int param0);
	}

	[com.ms.vjsharp.cor.JavaInterface]
	public interface OracleSavepoint
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getSavepointId();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		string getSavepointName();
	}

	[com.ms.vjsharp.cor.JavaInterface]
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/sql/Statement;")]
	public interface OracleStatement : java.sql.Statement
	{
		public const int NEW = 0;
		public const int IMPLICIT = 1;
		public const int EXPLICIT = 2;

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void clearDefines();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnType(int param0, int param1);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnType(int param0, int param1, int param2);

		/// <summary>
		/// Takes the same arguments as the three-int defineColumnType. The Bytes and Chars suffixes
		/// say which unit the size argument counts.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnTypeBytes(int param0, int param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnTypeChars(int param0, int param1, int param2);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void defineColumnType(int param0, int param1, string param2);

		/// <summary>
		/// getRowPrefetch is the only OracleStatement member without a JavaThrownExceptions entry,
		/// so J# callers see no checked SQLException from it. Adding one would force every caller
		/// to handle it.
		/// </summary>
		int getRowPrefetch();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setResultSetCache(OracleResultSetCache param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setRowPrefetch(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void closeWithKey(string param0);

		[System.Obsolete]
		int creationState();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		bool isNCHAR(int param0);

		/// <summary>
		/// Accepts the FETCH_ codes declared on OracleResultSet. It is subject to the same
		/// forward-only rule as there.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setFetchDirection(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFetchDirection();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void setFetchSize(int param0);

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getFetchSize();

		/// <summary>
		/// Returns one of the CONCUR_ codes declared on OracleResultSet.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getResultSetConcurrency();

		/// <summary>
		/// Returns one of the TYPE_ codes declared on OracleResultSet.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int getResultSetType();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void addBatch(string param0);

		/// <summary>
		/// Empties the queue built by addBatch without running any command.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		void clearBatch();

		/// <summary>
		/// Returns one update count per queued command, in the order addBatch queued them. An empty
		/// batch yields an empty array.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		int[] executeBatch();

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		java.sql.Connection getConnection();
	}
}
