using System;
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.driver
{
	/// <summary>
	/// Base of the driver's result sets (OracleResultSetImpl, ArrayDataResultSet, the scrollable
	/// and updatable ones). A getter or updater taking a column name finds the column and calls the
	/// one taking its index; every other member reports an unsupported feature until the result
	/// set kind that supports it overrides it. The base keeps the warning chain and whether closing
	/// the result set also closes its statement.
	/// </summary>
	[JavaInterfaces("1;oracle/jdbc/internal/OracleResultSet;")]
	public abstract class BaseResultSet : oracle.jdbc.@internal.OracleResultSet
	{
		public bool close_statement_on_close;
		public java.sql.SQLWarning m_warning;

		public BaseResultSet()
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ARRAY getARRAY(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ARRAY getARRAY(string param0)
		{
			return getARRAY(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BFILE getBfile(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BFILE getBFILE(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BFILE getBfile(string param0)
		{
			return getBfile(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BFILE getBFILE(string param0)
		{
			return getBFILE(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BLOB getBLOB(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.BLOB getBLOB(string param0)
		{
			return getBLOB(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.CHAR getCHAR(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.CHAR getCHAR(string param0)
		{
			return getCHAR(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.CLOB getCLOB(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.CLOB getCLOB(string param0)
		{
			return getCLOB(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.OPAQUE getOPAQUE(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.OPAQUE getOPAQUE(string param0)
		{
			return getOPAQUE(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.INTERVALYM getINTERVALYM(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.INTERVALYM getINTERVALYM(string param0)
		{
			return getINTERVALYM(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMP getTIMESTAMP(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMP getTIMESTAMP(string param0)
		{
			return getTIMESTAMP(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(string param0)
		{
			return getTIMESTAMPTZ(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(string param0)
		{
			return getTIMESTAMPLTZ(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getCursor(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSet getCursor(string param0)
		{
			return getCursor(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.CustomDatum getCustomDatum(int param0, oracle.sql.CustomDatumFactory param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ORAData getORAData(int param0, oracle.sql.ORADataFactory param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.CustomDatum getCustomDatum(string param0, oracle.sql.CustomDatumFactory param1)
		{
			return getCustomDatum(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ORAData getORAData(string param0, oracle.sql.ORADataFactory param1)
		{
			return getORAData(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.DATE getDATE(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.DATE getDATE(string param0)
		{
			return getDATE(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.NUMBER getNUMBER(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.NUMBER getNUMBER(string param0)
		{
			return getNUMBER(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.Datum getOracleObject(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.Datum getOracleObject(string param0)
		{
			return getOracleObject(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.RAW getRAW(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.RAW getRAW(string param0)
		{
			return getRAW(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.REF getREF(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.REF getREF(string param0)
		{
			return getREF(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ROWID getROWID(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.ROWID getROWID(string param0)
		{
			return getROWID(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.STRUCT getSTRUCT(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.sql.STRUCT getSTRUCT(string param0)
		{
			return getSTRUCT(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateArray(int param0, oracle.jdbc2.Array param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateARRAY(int param0, oracle.sql.ARRAY param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateArray(string param0, oracle.jdbc2.Array param1)
		{
			updateArray(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateARRAY(string param0, oracle.sql.ARRAY param1)
		{
			updateARRAY(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBfile(int param0, oracle.sql.BFILE param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBFILE(int param0, oracle.sql.BFILE param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBfile(string param0, oracle.sql.BFILE param1)
		{
			updateBfile(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBFILE(string param0, oracle.sql.BFILE param1)
		{
			updateBFILE(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBlob(int param0, oracle.jdbc2.Blob param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBLOB(int param0, oracle.sql.BLOB param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBlob(string param0, oracle.jdbc2.Blob param1)
		{
			updateBlob(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBLOB(string param0, oracle.sql.BLOB param1)
		{
			updateBLOB(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateCHAR(int param0, oracle.sql.CHAR param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateCHAR(string param0, oracle.sql.CHAR param1)
		{
			updateCHAR(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateClob(int param0, oracle.jdbc2.Clob param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateCLOB(int param0, oracle.sql.CLOB param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateClob(string param0, oracle.jdbc2.Clob param1)
		{
			updateClob(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateCLOB(string param0, oracle.sql.CLOB param1)
		{
			updateCLOB(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateCustomDatum(int param0, oracle.sql.CustomDatum param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateORAData(int param0, oracle.sql.ORAData param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateCustomDatum(string param0, oracle.sql.CustomDatum param1)
		{
			updateCustomDatum(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateORAData(string param0, oracle.sql.ORAData param1)
		{
			updateORAData(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateDATE(int param0, oracle.sql.DATE param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateDATE(string param0, oracle.sql.DATE param1)
		{
			updateDATE(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateNUMBER(int param0, oracle.sql.NUMBER param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateNUMBER(string param0, oracle.sql.NUMBER param1)
		{
			updateNUMBER(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateOracleObject(int param0, oracle.sql.Datum param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateOracleObject(string param0, oracle.sql.Datum param1)
		{
			updateOracleObject(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateRAW(int param0, oracle.sql.RAW param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateRAW(string param0, oracle.sql.RAW param1)
		{
			updateRAW(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateRef(int param0, oracle.jdbc2.Ref param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateREF(int param0, oracle.sql.REF param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateRef(string param0, oracle.jdbc2.Ref param1)
		{
			updateRef(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateREF(string param0, oracle.sql.REF param1)
		{
			updateREF(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateROWID(int param0, oracle.sql.ROWID param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateROWID(string param0, oracle.sql.ROWID param1)
		{
			updateROWID(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateSTRUCT(int param0, oracle.sql.STRUCT param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateSTRUCT(string param0, oracle.sql.STRUCT param1)
		{
			updateSTRUCT(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.Reader getCharacterStream(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.Reader getCharacterStream(string param0)
		{
			return getCharacterStream(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.math.BigDecimal getBigDecimal(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.math.BigDecimal getBigDecimal(string param0)
		{
			return getBigDecimal(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isBeforeFirst()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isAfterLast()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isFirst()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isLast()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void beforeFirst()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void afterLast()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool first()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool last()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool absolute(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool relative(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool previous()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setFetchDirection(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getFetchDirection()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setFetchSize(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getFetchSize()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getType()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getConcurrency()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool rowUpdated()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool rowInserted()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool rowDeleted()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateNull(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBoolean(int param0, bool param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateByte(int param0, sbyte param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateShort(int param0, short param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateInt(int param0, int param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateLong(int param0, long param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateFloat(int param0, float param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateDouble(int param0, double param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBigDecimal(int param0, java.math.BigDecimal param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateString(int param0, string param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBytes(int param0, sbyte[] param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateDate(int param0, java.sql.Date param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateTime(int param0, java.sql.Time param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateTimestamp(int param0, java.sql.Timestamp param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateAsciiStream(int param0, java.io.InputStream param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBinaryStream(int param0, java.io.InputStream param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateCharacterStream(int param0, java.io.Reader param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateObject(int param0, object param1, int param2)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateObject(int param0, object param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateNull(string param0)
		{
			updateNull(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBoolean(string param0, bool param1)
		{
			updateBoolean(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateByte(string param0, sbyte param1)
		{
			updateByte(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateShort(string param0, short param1)
		{
			updateShort(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateInt(string param0, int param1)
		{
			updateInt(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateLong(string param0, long param1)
		{
			updateLong(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateFloat(string param0, float param1)
		{
			updateFloat(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateDouble(string param0, double param1)
		{
			updateDouble(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBigDecimal(string param0, java.math.BigDecimal param1)
		{
			updateBigDecimal(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateString(string param0, string param1)
		{
			updateString(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBytes(string param0, sbyte[] param1)
		{
			updateBytes(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateDate(string param0, java.sql.Date param1)
		{
			updateDate(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateTime(string param0, java.sql.Time param1)
		{
			updateTime(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateTimestamp(string param0, java.sql.Timestamp param1)
		{
			updateTimestamp(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateAsciiStream(string param0, java.io.InputStream param1, int param2)
		{
			updateAsciiStream(findColumn(param0), param1, param2);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateBinaryStream(string param0, java.io.InputStream param1, int param2)
		{
			updateBinaryStream(findColumn(param0), param1, param2);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateCharacterStream(string param0, java.io.Reader param1, int param2)
		{
			updateCharacterStream(findColumn(param0), param1, param2);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateObject(string param0, object param1, int param2)
		{
			updateObject(findColumn(param0), param1, param2);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateObject(string param0, object param1)
		{
			updateObject(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void insertRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void deleteRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void refreshRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void cancelRowUpdates()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void moveToInsertRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void moveToCurrentRow()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Statement getStatement()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object getObject(int param0, java.util.Dictionary param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Ref getRef(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Blob getBlob(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Clob getClob(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Array getArray(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object getObject(string param0, java.util.Dictionary param1)
		{
			return getObject(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Ref getRef(string param0)
		{
			return getRef(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Blob getBlob(string param0)
		{
			return getBlob(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Clob getClob(string param0)
		{
			return getClob(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Array getArray(string param0)
		{
			return getArray(findColumn(param0));
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Date getDate(int param0, java.util.Calendar param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Date getDate(string param0, java.util.Calendar param1)
		{
			return getDate(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Time getTime(int param0, java.util.Calendar param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Time getTime(string param0, java.util.Calendar param1)
		{
			return getTime(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Timestamp getTimestamp(int param0, java.util.Calendar param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Timestamp getTimestamp(string param0, java.util.Calendar param1)
		{
			return getTimestamp(findColumn(param0), param1);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void closeStatementOnClose()
		{
			close_statement_on_close = true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getFirstUserColumnIndex()
		{
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool next()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void close()
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool wasNull()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string getString(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getInt(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] getBytes(int columnIndex)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.ResultSetMetaData getMetaData()
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getBoolean(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte getByte(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual short getShort(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getLong(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual float getFloat(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual double getDouble(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.math.BigDecimal getBigDecimal(int param0, int param1)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Date getDate(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Time getTime(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Timestamp getTimestamp(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream getAsciiStream(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream getUnicodeStream(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream getBinaryStream(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object getObject(int param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int findColumn(string param0)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.SQLWarning getWarnings()
		{
			return m_warning;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void clearWarnings()
		{
			m_warning = null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void updateOPAQUE(int a0, oracle.sql.OPAQUE a1)
		{
			DBError.throwUnsupportedFeatureSqlException();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int removeRowInCache(int row)
		{
			DBError.throwUnsupportedFeatureSqlException();
			return 0;
		}
	}
}
