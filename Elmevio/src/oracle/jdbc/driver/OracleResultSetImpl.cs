/*
 * Gives a forward-only cursor over the rows of an executed Oracle statement, keeping no row data
 * of its own: the position and buffer state (current_row, valid_rows, total_rows_visited,
 * got_last_batch, max_rows) all live on the shared OracleStatement. next walks the rows already in
 * the statement's buffer and calls db_access.fetch for another batch once they run out, closing
 * the server cursor through internal_close when rows end. Every typed getter hands the column
 * index to a matching statement method, so values always come from whatever row next last
 * positioned. close runs internal_close first and only then, if close_statement_on_close is set,
 * closes the statement.
 */
using System;
using System.Runtime.CompilerServices;

namespace oracle.jdbc.driver
{
	/// <summary>
	/// Row cursor whose state is shared with its statement, so moving this cursor also changes what
	/// the statement's value getters read.
	/// </summary>
	public class OracleResultSetImpl : oracle.jdbc.driver.BaseResultSet
	{
		public OracleConnection connection;
		public OracleStatement statement;
		/// <summary>
		/// Set by internal_close, whether rows ran out, max_rows was hit or close was called; next
		/// and isAfterLast test it.
		/// </summary>
		public bool closed;
		/// <summary>
		/// Set only by close, so getMetaData still works after the rows have simply run out.
		/// </summary>
		public bool explicitly_closed;
		/// <summary>
		/// Records at internal_close time that the query produced no rows at all, so next can keep
		/// answering false after closing instead of raising error 10.
		/// </summary>
		private bool m_emptyRset;

		public OracleResultSetImpl(OracleConnection conn, OracleStatement stmt)
		{
			connection = conn;
			statement = stmt;
			// Inherited flag; left false here, so close leaves the statement open unless something
			// else turns it on.
			close_statement_on_close = false;
			closed = false;
			explicitly_closed = false;
			m_emptyRset = false;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override void close()
		{
			// The query cursor is released before the statement itself is closed.
			internal_close();

			if (close_statement_on_close)
			{
				// A failure while closing the statement is swallowed, so close still reaches the
				// line that marks the result set explicitly closed.
				try
				{
					statement.close();
				}
				catch (java.sql.SQLException)
				{
				}
			}

			explicitly_closed = true;
		}

		/// <summary>
		/// Moves to the next row: first through the rows the last round trip brought, then by
		/// fetching the next batch (row_prefetch rows) until a short batch was the last. Stops at
		/// the statement's maximum row count; at the end the cursor is released.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool next()
		{
			// After closing, an empty result keeps returning false, while a result that had rows
			// raises error 10 when next is called again.
			if (closed)
			{
				if (m_emptyRset)
					return false;
				oracle.jdbc.dbaccess.DBError.throwSqlException(10, "next");
			}
			// Closes any stream left open on the previous row and clears its warnings before
			// moving on.
			prepare_for_new_row();
			// A max_rows of 0 means no limit. With max_rows 5, the sixth call sees
			// total_rows_visited 5, closes and returns false.
			if (statement.max_rows != 0 && statement.total_rows_visited >= statement.max_rows)
			{
				internal_close();
				return false;
			}
			// Starts at -1 before the first row (see isBeforeFirst), so the first call moves it to
			// index 0 of the buffer.
			statement.current_row++;
			// The buffer holds valid_rows rows; with valid_rows 10, moving from index 9 to 10
			// means a new batch is needed.
			if (statement.current_row >= statement.valid_rows)
			{
				// The server has no rows left, so the cursor is closed instead of making another
				// round trip.
				if (statement.got_last_batch)
				{
					internal_close();
					return false;
				}
				try
				{
					statement.connection.needLine();
					// Asks for up to row_prefetch rows into the statement's defines; the count
					// returned becomes the new buffer size.
					statement.valid_rows = statement.connection.db_access.fetch(statement.dbstmt, statement.defines, statement.row_prefetch);
				}
				catch (java.io.IOException ex)
				{
					// Network I/O failures reach the caller as SQLException.
					oracle.jdbc.dbaccess.DBError.throwSqlException(ex);
				}
				statement.fetchedFirstColumns();
				statement.checkValidRowsStatus();
				// The new batch replaces the old one, so position resets to its first row.
				statement.current_row = 0;
				// A fetch that returns no rows ends the result set here.
				if (statement.valid_rows <= 0)
				{
					internal_close();
					return false;
				}
			}
			// Counts rows across all batches; this is the 1-based value getRow reports and the
			// value checked against max_rows.
			statement.total_rows_visited++;
			return true;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool wasNull()
		{
			// Reports on the column most recently read through one of the statement getters.
			return statement.wasNullValue();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.ResultSetMetaData getMetaData()
		{
			// The checks run in order: explicitly closed result set (error 10), closed statement
			// (error 9), then no statement handle (error 137).
			if (explicitly_closed)
				oracle.jdbc.dbaccess.DBError.throwSqlException(10, "getMetaData");

			if (statement.closed)
				oracle.jdbc.dbaccess.DBError.throwSqlException(9, "getMetaData");

			if (statement.dbstmt == null)
				oracle.jdbc.dbaccess.DBError.throwSqlException(137, "getMetaData");

			return new OracleResultSetMetaData(connection, statement);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Statement getStatement()
		{
			return statement;
		}

		public override bool isBeforeFirst()
		{
			// True only while the result holds rows, next has not moved yet (current_row -1) and
			// the cursor is still open.
			return !isEmptyResultSet() && statement.current_row == -1 && !closed;
		}

		public override bool isAfterLast()
		{
			// True for any closed result that had rows, whether it ended by reaching the last row
			// or by close.
			return !isEmptyResultSet() && closed;
		}

		public override bool isFirst()
		{
			// Relies on getRow counting from 1, so this is true only while the cursor is on the
			// first row fetched.
			return getRow() == 1;
		}

		public override bool isLast()
		{
			// The last row cannot be detected without fetching ahead, so this always reports error
			// 75.
			oracle.jdbc.dbaccess.DBError.throwSqlException(75, "isLast");
			return false;
		}

		public override int getRow()
		{
			// Returns 0 before the first next, then 1, 2 and so on; the count is not reset when a
			// new batch is fetched.
			return statement.total_rows_visited;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override string getString(int columnIndex)
		{
			// Each typed getter below passes true and the column index to the statement, which
			// does the reading and converting; they differ only in the target type.
			return statement.getStringValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override bool getBoolean(int columnIndex)
		{
			return statement.getBooleanValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override sbyte getByte(int columnIndex)
		{
			return statement.getByteValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override short getShort(int columnIndex)
		{
			return statement.getShortValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int getInt(int columnIndex)
		{
			return statement.getIntValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override long getLong(int columnIndex)
		{
			return statement.getLongValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override float getFloat(int columnIndex)
		{
			return statement.getFloatValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override double getDouble(int columnIndex)
		{
			return statement.getDoubleValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.math.BigDecimal getBigDecimal(int columnIndex, int scale)
		{
			return statement.getBigDecimalValue(true, columnIndex, scale);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override sbyte[] getBytes(int columnIndex)
		{
			return statement.getBytesValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Date getDate(int columnIndex)
		{
			return statement.getDateValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Time getTime(int columnIndex)
		{
			return statement.getTimeValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.Timestamp getTimestamp(int columnIndex)
		{
			return statement.getTimestampValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.io.InputStream getAsciiStream(int columnIndex)
		{
			return statement.getAsciiStreamValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.io.InputStream getUnicodeStream(int columnIndex)
		{
			return statement.getUnicodeStreamValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.io.InputStream getBinaryStream(int columnIndex)
		{
			return statement.getBinaryStreamValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object getObject(int column)
		{
			return statement.getObjectValue(true, column);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.sql.ResultSet getCursor(int columnIndex)
		{
			return statement.getCursorValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.Datum getOracleObject(int columnIndex)
		{
			return statement.getOracleObjectValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.ROWID getROWID(int columnIndex)
		{
			return statement.getROWIDValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.NUMBER getNUMBER(int columnIndex)
		{
			return statement.getNUMBERValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.DATE getDATE(int columnIndex)
		{
			return statement.getDATEValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.ARRAY getARRAY(int columnIndex)
		{
			return statement.getARRAYValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.STRUCT getSTRUCT(int columnIndex)
		{
			return statement.getSTRUCTValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.OPAQUE getOPAQUE(int columnIndex)
		{
			return statement.getOPAQUEValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.REF getREF(int columnIndex)
		{
			return statement.getREFValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.CHAR getCHAR(int columnIndex)
		{
			return statement.getCHARValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.RAW getRAW(int columnIndex)
		{
			return statement.getRAWValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.BLOB getBLOB(int columnIndex)
		{
			return statement.getBLOBValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.CLOB getCLOB(int columnIndex)
		{
			return statement.getCLOBValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.BFILE getBFILE(int columnIndex)
		{
			return statement.getBFILEValue(true, columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.BFILE getBfile(int columnIndex)
		{
			// Same result as getBFILE under the other capitalisation.
			return getBFILE(columnIndex);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.CustomDatum getCustomDatum(int columnIndex, oracle.sql.CustomDatumFactory factory)
		{
			return statement.getCustomDatumValue(true, columnIndex, factory);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.sql.ORAData getORAData(int columnIndex, oracle.sql.ORADataFactory factory)
		{
			return statement.getORADataValue(true, columnIndex, factory);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override object getObject(int i, java.util.Dictionary map)
		{
			return statement.getObjectValue(true, i, map);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Ref getRef(int i)
		{
			// The jdbc2 interface getters return the Oracle types from the matching uppercase
			// getters.
			return getREF(i);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Blob getBlob(int i)
		{
			return getBLOB(i);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Clob getClob(int i)
		{
			return getCLOB(i);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override oracle.jdbc2.Array getArray(int i)
		{
			return getARRAY(i);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override java.io.Reader getCharacterStream(int columnIndex)
		{
			return statement.getCharacterStreamValue(true, columnIndex);
		}

		/// <summary>
		/// This getter and the ones after it, up to findColumn, are not marked Synchronized, unlike
		/// the getters above.
		/// </summary>
		public override java.math.BigDecimal getBigDecimal(int columnIndex)
		{
			// Calls the scaled overload with a scale of 0.
			return statement.getBigDecimalValue(true, columnIndex, 0);
		}

		public override java.sql.Date getDate(int columnIndex, java.util.Calendar cal)
		{
			return statement.getDateValue(true, columnIndex, cal);
		}

		public override java.sql.Time getTime(int columnIndex, java.util.Calendar cal)
		{
			return statement.getTimeValue(true, columnIndex, cal);
		}

		public override java.sql.Timestamp getTimestamp(int columnIndex, java.util.Calendar cal)
		{
			return statement.getTimestampValue(true, columnIndex, cal);
		}

		public override oracle.sql.INTERVALYM getINTERVALYM(int columnIndex)
		{
			return statement.getINTERVALYMValue(true, columnIndex);
		}

		public override oracle.sql.TIMESTAMP getTIMESTAMP(int columnIndex)
		{
			return statement.getTIMESTAMPValue(true, columnIndex);
		}

		public override oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(int columnIndex)
		{
			return statement.getTIMESTAMPTZValue(true, columnIndex);
		}

		public override oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(int columnIndex)
		{
			return statement.getTIMESTAMPLTZValue(true, columnIndex);
		}

		public override void setFetchSize(int rows)
		{
			// Passes the row count to the statement's prefetch setting, with both extra flags
			// false.
			statement.setPrefetchInternal(rows, false, false);
		}

		public override int getFetchSize()
		{
			return statement.getPrefetchInternal(false);
		}

		public virtual void internal_close()
		{
			// Returns at once when there is no statement handle or when already closed, so
			// repeated calls from next, close and the max_rows check close the cursor only once.
			if (statement.dbstmt == null || closed)
				return;

			closed = true;

			// Only a final batch that came back with zero rows marks the result as empty; one that
			// ran out after reading rows leaves the flag false.
			if (statement.got_last_batch && statement.valid_rows == 0)
				m_emptyRset = true;

			if (statement.dbstmt == null)
				return;

			try
			{
				statement.connection.needLine();
				// Releases the server cursor; I/O failures become SQLException, while SQLException
				// raised here is swallowed so end_of_result_set still runs.
				statement.connection.db_access.closeQuery(statement.dbstmt);
			}
			catch (java.io.IOException ex)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(ex);
			}
			catch (java.sql.SQLException)
			{
			}

			// Tells the statement that its current result has ended.
			statement.end_of_result_set();
		}

		public virtual void prepare_for_new_row()
		{
			// A stream opened on a column of the previous row is closed so it cannot keep reading
			// from data that the next row replaces.
			if (statement.streams != null)
			{
				try
				{
					statement.streams.close();
				}
				catch (java.io.IOException ex)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(ex);
				}
			}

			// Warnings belong to a single row and are dropped on each move.
			clearWarnings();
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public override int findColumn(string columnLabel)
		{
			// Column names are resolved to indexes by the statement.
			return statement.get_column_index(columnLabel);
		}

		public virtual bool isEmptyResultSet()
		{
			// Either the flag saved when closing or, while still open, a last batch that holds
			// zero rows.
			return m_emptyRset || (statement.got_last_batch && statement.valid_rows == 0);
		}

		public virtual int getValidRows()
		{
			return statement.valid_rows;
		}

	}
}
