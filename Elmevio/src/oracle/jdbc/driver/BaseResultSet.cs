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
		public bool close_statement_on_close;
		public SQLWarning m_warning;
		public bool m_autoRefetch = true;

		public BaseResultSet()
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void closeStatementOnClose()
		{
			this.close_statement_on_close = true;
		}

		/// <summary>
		/// Drops the row from the result set's row cache and returns the rows left; only result
		/// sets with a cache support it.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int removeRowInCache(int row)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override ResultSet getCursor(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool wasNull()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.Object getObject(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String getString(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool getBoolean(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte getByte(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override short getShort(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getInt(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override long getLong(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override float getFloat(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override double getDouble(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override BigDecimal getBigDecimal(int param0, int param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override sbyte[] getBytes(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Date getDate(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Time getTime(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Timestamp getTimestamp(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override InputStream getAsciiStream(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override InputStream getUnicodeStream(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override InputStream getBinaryStream(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.Object getObject(int param0, Dictionary param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc2.Ref getRef(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc2.Blob getBlob(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc2.Clob getClob(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc2.Array getArray(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Reader getCharacterStream(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override BigDecimal getBigDecimal(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Date getDate(int param0, Calendar param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Time getTime(int param0, Calendar param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Timestamp getTimestamp(int param0, Calendar param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override ResultSetMetaData getMetaData()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int findColumn(System.String param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void close()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.ROWID getROWID(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.NUMBER getNUMBER(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.DATE getDATE(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.Datum getOracleObject(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.ARRAY getARRAY(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.STRUCT getSTRUCT(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.OPAQUE getOPAQUE(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.REF getREF(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.CHAR getCHAR(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.RAW getRAW(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.BLOB getBLOB(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.CLOB getCLOB(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.BFILE getBFILE(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.BFILE getBfile(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.CustomDatum getCustomDatum(int param0, oracle.sql.CustomDatumFactory param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.sql.ORAData getORAData(int param0, oracle.sql.ORADataFactory param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override SQLWarning getWarnings()
		{
			return this.m_warning;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void clearWarnings()
		{
			this.m_warning = null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String getCursorName()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool first()
		{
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
		public override bool absolute(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool relative(int param0)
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
		public override void setFetchDirection(int param0)
		{
			if (param0 != FETCH_FORWARD)
				DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getFetchDirection()
		{
			return FETCH_FORWARD;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setFetchSize(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getFetchSize()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getType()
		{
			return TYPE_FORWARD_ONLY;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getConcurrency()
		{
			return CONCUR_READ_ONLY;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool rowUpdated()
		{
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
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateNull(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBoolean(int param0, bool param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateByte(int param0, sbyte param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateShort(int param0, short param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateInt(int param0, int param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateLong(int param0, long param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateFloat(int param0, float param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateDouble(int param0, double param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBigDecimal(int param0, BigDecimal param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateString(int param0, System.String param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBytes(int param0, sbyte[] param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateDate(int param0, Date param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateTime(int param0, Time param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateTimestamp(int param0, Timestamp param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateAsciiStream(int param0, InputStream param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBinaryStream(int param0, InputStream param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateCharacterStream(int param0, Reader param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateObject(int param0, System.Object param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateObject(int param0, System.Object param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateOracleObject(int param0, oracle.sql.Datum param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateROWID(int param0, oracle.sql.ROWID param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateNUMBER(int param0, oracle.sql.NUMBER param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateDATE(int param0, oracle.sql.DATE param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateARRAY(int param0, oracle.sql.ARRAY param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateSTRUCT(int param0, oracle.sql.STRUCT param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateOPAQUE(int param0, oracle.sql.OPAQUE param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateREF(int param0, oracle.sql.REF param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateCHAR(int param0, oracle.sql.CHAR param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateRAW(int param0, oracle.sql.RAW param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBLOB(int param0, oracle.sql.BLOB param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateCLOB(int param0, oracle.sql.CLOB param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBFILE(int param0, oracle.sql.BFILE param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBfile(int param0, oracle.sql.BFILE param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateCustomDatum(int param0, oracle.sql.CustomDatum param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateORAData(int param0, oracle.sql.ORAData param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateRef(int param0, oracle.jdbc2.Ref param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateBlob(int param0, oracle.jdbc2.Blob param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateClob(int param0, oracle.jdbc2.Clob param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void updateArray(int param0, oracle.jdbc2.Array param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setAutoRefetch(bool param0)
		{
			this.m_autoRefetch = param0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool getAutoRefetch()
		{
			return this.m_autoRefetch;
		}
	}
}
