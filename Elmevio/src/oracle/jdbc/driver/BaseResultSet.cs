/*
 * Gives each driver result set kind a default for the OracleResultSet members it overrides, so a
 * concrete class overrides only what it offers. Nearly every method only calls
 * DBError.throwUnsupportedFeatureSqlException; the others are the warning pair, the auto-refetch
 * pair and closeStatementOnClose, which use this class's three fields, plus fixed answers for
 * type, concurrency, fetch direction and the row-changed queries. Even wasNull, close, getMetaData
 * and getStatement report unsupported here. No method calls another, and within the class each
 * field is touched only by its own methods, though all three are public.
 */
using System;
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;
using InputStream = java.io.InputStream;
using Reader = java.io.Reader;
using BigDecimal = java.math.BigDecimal;
using Blob = java.sql.Blob;
using Clob = java.sql.Clob;
using Date = java.sql.Date;
using Ref = java.sql.Ref;
using ResultSet = java.sql.ResultSet;
using ResultSetMetaData = java.sql.ResultSetMetaData;
using SQLWarning = java.sql.SQLWarning;
using Statement = java.sql.Statement;
using Time = java.sql.Time;
using Timestamp = java.sql.Timestamp;
using Calendar = java.util.Calendar;
using Dictionary = java.util.Dictionary;

namespace oracle.jdbc.driver
{
	/// <summary>
	/// Base of the driver's result sets (OracleResultSetImpl, ArrayDataResultSet, the scrollable
	/// and updatable ones) on top of OracleResultSet. It is a forward-only, read-only result set
	/// with no cursor name: moving backwards or to a row, updating, inserting and deleting report
	/// an unsupported feature until a result set kind that can do them overrides them. It keeps
	/// the warning chain, the auto-refetch flag, and whether closing the result set also closes
	/// its statement.
	/// </summary>
	public abstract class BaseResultSet : OracleResultSet
	{
		/// <summary>
		/// Starts false and only closeStatementOnClose sets it here; nothing in this class clears
		/// or reads it, so acting on it falls to an overriding close.
		/// </summary>
		public bool close_statement_on_close;
		/// <summary>
		/// Head of the warning chain handed out by getWarnings; null means no warnings, and no
		/// method in this class ever adds one.
		/// </summary>
		public SQLWarning m_warning;
		/// <summary>
		/// Starts true; in this class it is only stored by setAutoRefetch and read back by
		/// getAutoRefetch, with no effect on fetching here.
		/// </summary>
		public bool m_autoRefetch = true;

		/// <summary>
		/// Sets nothing, so a new result set starts with the field defaults: no statement closing,
		/// no warnings, auto-refetch on.
		/// </summary>
		public BaseResultSet()
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void closeStatementOnClose()
		{
			// One-way: repeated calls change nothing and no method here sets the flag back to
			// false.
			this.close_statement_on_close = true;
		}

		/// <summary>
		/// Drops the row from the result set's row cache and returns the rows left; only result
		/// sets with a cache support it.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int removeRowInCache(int row)
		{
			// This and the other defaults below put the call first; the value after it is returned
			// only if that call comes back without throwing, and it is not a result callers should
			// rely on.
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override ResultSet getCursor(int columnIndex)
		{
			// getCursor returns a whole ResultSet for one column; there is none here, so cursor
			// columns need an override.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool wasNull()
		{
			// Reports unsupported too, so a subclass that overrides the getters must override
			// wasNull as well; the usual JDBC sequence of a get followed by wasNull otherwise
			// fails on the second call.
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.Object getObject(int column)
		{
			// getObject(int) and getObject(int, Dictionary) further down are separate virtual
			// members; overriding one leaves the other reporting unsupported.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String getString(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool getBoolean(int columnIndex)
		{
			// The primitive getters here and below cannot return null, so the false or 0 after the
			// call would look like a real value; an overriding class separates SQL NULL through
			// wasNull.
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte getByte(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override short getShort(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getInt(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long getLong(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override float getFloat(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override double getDouble(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override BigDecimal getBigDecimal(int columnIndex, int scale)
		{
			// The overload with a scale is separate from getBigDecimal(int) below; each needs its
			// own override.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] getBytes(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Date getDate(int columnIndex)
		{
			// The Calendar overloads of getDate, getTime and getTimestamp further down are
			// separate members and keep reporting unsupported unless they are overridden too.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Time getTime(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Timestamp getTimestamp(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override InputStream getAsciiStream(int columnIndex)
		{
			// getAsciiStream, getUnicodeStream and getBinaryStream each report unsupported on
			// their own; getCharacterStream further down is a fourth, separate stream getter.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override InputStream getUnicodeStream(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override InputStream getBinaryStream(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.Object getObject(int i, Dictionary map)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc2.Ref getRef(int i)
		{
			// getRef, getBlob, getClob and getArray return the oracle.jdbc2 interfaces, not the
			// java.sql Ref, Blob and Clob aliased at the top of this file.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc2.Blob getBlob(int i)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc2.Clob getClob(int i)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc2.Array getArray(int i)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Reader getCharacterStream(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override BigDecimal getBigDecimal(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Date getDate(int columnIndex, Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Time getTime(int columnIndex, Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Timestamp getTimestamp(int columnIndex, Calendar cal)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override ResultSetMetaData getMetaData()
		{
			// No column count or types are available here; a result set kind that is read by
			// column needs to override this as well as the getters.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int findColumn(System.String columnLabel)
		{
			// No label-to-index lookup exists here; any label, matching or not, gets the
			// unsupported report until a subclass overrides this.
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void close()
		{
			// Closing reports unsupported too and never looks at close_statement_on_close; an
			// overriding close is where that flag has to be honoured.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.ROWID getROWID(int columnIndex)
		{
			// The Oracle-typed getters from here to getORAData return driver datum types and each
			// reports unsupported independently of the JDBC getters above.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.NUMBER getNUMBER(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.DATE getDATE(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.Datum getOracleObject(int columnIndex)
		{
			// Returns the general Datum base type; overriding the specific getters such as
			// getNUMBER does not make this one work.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.ARRAY getARRAY(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.STRUCT getSTRUCT(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.OPAQUE getOPAQUE(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.REF getREF(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.CHAR getCHAR(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.RAW getRAW(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.BLOB getBLOB(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.CLOB getCLOB(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.BFILE getBFILE(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.BFILE getBfile(int columnIndex)
		{
			// getBfile and getBFILE above are two spellings of the same read but two separate
			// members, so overriding one leaves the other reporting unsupported.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.CustomDatum getCustomDatum(int columnIndex, oracle.sql.CustomDatumFactory factory)
		{
			// The factory argument is not used here; only an overriding method can turn the column
			// into a CustomDatum through it.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.ORAData getORAData(int columnIndex, oracle.sql.ORADataFactory factory)
		{
			// Same shape as getCustomDatum but with ORAData and its factory; the two are separate
			// members.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override SQLWarning getWarnings()
		{
			// Works even on this base, unlike most methods: returns the chain head as stored, or
			// null when there are no warnings.
			return this.m_warning;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void clearWarnings()
		{
			// Dropping the head discards the whole chain at once; a later getWarnings returns null
			// until something assigns m_warning again.
			this.m_warning = null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String getCursorName()
		{
			// No cursor name is kept by this class, so there is nothing to return.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool first()
		{
			// first, last and the other movement and position methods below all report
			// unsupported, matching the TYPE_FORWARD_ONLY that getType gives.
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool last()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getRow()
		{
			// The row number is not tracked in this class, so getRow reports unsupported rather
			// than returning 0 for no current row.
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isBeforeFirst()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isAfterLast()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isFirst()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isLast()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void beforeFirst()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void afterLast()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool absolute(int row)
		{
			// absolute and relative report unsupported for every argument, including moves that
			// would go forward, such as relative(1).
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool relative(int rows)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool previous()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setFetchDirection(int direction)
		{
			// FETCH_FORWARD is accepted and has no effect; FETCH_REVERSE or FETCH_UNKNOWN, or any
			// other int such as 5, reports unsupported.
			if (direction != FETCH_FORWARD)
				DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getFetchDirection()
		{
			// Always FETCH_FORWARD, the one value setFetchDirection accepts, so a set followed by
			// a get round-trips only that value.
			return FETCH_FORWARD;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setFetchSize(int rows)
		{
			// Unlike setFetchDirection there is no accepted value: every row count, 0 included,
			// reports unsupported.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getFetchSize()
		{
			// Has no stored size to return, so it reports unsupported too.
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getType()
		{
			// A scrollable kind that overrides the movement methods above leaves this answer wrong
			// unless it overrides getType too.
			return TYPE_FORWARD_ONLY;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getConcurrency()
		{
			// CONCUR_READ_ONLY matches every update, insert and delete method below reporting
			// unsupported; an updatable kind that overrides those has to change this answer too.
			return CONCUR_READ_ONLY;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool rowUpdated()
		{
			// The three row-changed queries return false instead of reporting unsupported: with no
			// update, insert or delete possible here, no row can have changed.
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool rowInserted()
		{
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool rowDeleted()
		{
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void insertRow()
		{
			// insertRow, updateRow, deleteRow, refreshRow and the insert-row moves all report
			// unsupported, whatever the cursor position.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void deleteRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void refreshRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void moveToInsertRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void cancelRowUpdates()
		{
			// Reports unsupported even with no pending updates, although a read-only set has
			// nothing to cancel.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void moveToCurrentRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Statement getStatement()
		{
			// The owning statement is not kept in this class, so getStatement reports unsupported
			// even when close_statement_on_close has been set.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateNull(int columnIndex)
		{
			// updateNull and every update method below report unsupported for any column and
			// value; the arguments are never checked, so an invalid columnIndex gets the same
			// report.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBoolean(int columnIndex, bool x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateByte(int columnIndex, sbyte x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateShort(int columnIndex, short x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateInt(int columnIndex, int x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateLong(int columnIndex, long x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateFloat(int columnIndex, float x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateDouble(int columnIndex, double x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBigDecimal(int columnIndex, BigDecimal x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateString(int columnIndex, System.String x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBytes(int columnIndex, sbyte[] x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateDate(int columnIndex, Date x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateTime(int columnIndex, Time x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateTimestamp(int columnIndex, Timestamp x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateAsciiStream(int columnIndex, InputStream x, int length)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBinaryStream(int columnIndex, InputStream x, int length)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateCharacterStream(int columnIndex, Reader x, int length)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateObject(int columnIndex, System.Object x, int scale)
		{
			// updateObject with a scale and without one are separate members, as with the two
			// getBigDecimal getters.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateObject(int columnIndex, System.Object x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateOracleObject(int columnIndex, oracle.sql.Datum x)
		{
			// The Oracle datum updaters from here to updateORAData mirror the Oracle getters and
			// report unsupported the same way.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateROWID(int columnIndex, oracle.sql.ROWID x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateNUMBER(int columnIndex, oracle.sql.NUMBER x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateDATE(int columnIndex, oracle.sql.DATE x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateARRAY(int columnIndex, oracle.sql.ARRAY x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateSTRUCT(int columnIndex, oracle.sql.STRUCT x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateOPAQUE(int columnIndex, oracle.sql.OPAQUE x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateREF(int columnIndex, oracle.sql.REF x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateCHAR(int columnIndex, oracle.sql.CHAR x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateRAW(int columnIndex, oracle.sql.RAW x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBLOB(int columnIndex, oracle.sql.BLOB x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateCLOB(int columnIndex, oracle.sql.CLOB x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBFILE(int columnIndex, oracle.sql.BFILE x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBfile(int columnIndex, oracle.sql.BFILE x)
		{
			// updateBfile and updateBFILE are two spellings kept as separate members, like
			// getBfile and getBFILE.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateCustomDatum(int columnIndex, oracle.sql.CustomDatum x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateORAData(int columnIndex, oracle.sql.ORAData x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateRef(int columnIndex, oracle.jdbc2.Ref x)
		{
			// updateRef, updateBlob, updateClob and updateArray take the oracle.jdbc2 interfaces,
			// matching the getters that return them.
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBlob(int columnIndex, oracle.jdbc2.Blob x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateClob(int columnIndex, oracle.jdbc2.Clob x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateArray(int columnIndex, oracle.jdbc2.Array x)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setAutoRefetch(bool autoRefetch)
		{
			// Any value is stored, false included, and nothing else in this class reads it.
			this.m_autoRefetch = autoRefetch;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool getAutoRefetch()
		{
			// True unless m_autoRefetch has been set false, through setAutoRefetch or directly,
			// since the field is public.
			return this.m_autoRefetch;
		}
	}
}
