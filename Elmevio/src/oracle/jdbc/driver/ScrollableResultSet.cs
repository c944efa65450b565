/*
 * Gives forward-only Oracle query results a scrollable, cached cursor. Rows are pulled on demand
 * from the underlying OracleResultSetImpl and stored in an OracleResultSetCache, addressed by
 * 1-based row and column numbers. Cursor methods mostly just move m_currentRow and then call
 * isValidRow. isValidRow keeps fetching through cacheRowAt until the requested row exists or the
 * source is exhausted; last, afterLast and negative absolute read every remaining row first.
 * Column getters all go through getOracleObject, which turns cached raw bytes into a Datum on
 * first access and writes it back. refreshRow re-reads cached rows by their ROWIDs through a
 * rewritten copy of the statement's SQL; most public members are synchronized on the instance.
 */
using System;
namespace oracle.jdbc.driver
{
    public partial class ScrollableResultSet : oracle.jdbc.driver.BaseResultSet
    {
        /// <summary>
        /// Connection of the owning statement. It supplies the type map for getObject and the
        /// character conversion for getUnicodeStream, is passed when Datums are built, and prepares
        /// the refetch statement. close sets it to null.
        /// </summary>
        public oracle.jdbc.driver.OracleConnection m_conn;

        [global::com.ms.vjsharp.cor.JavaFlags(0)]
        public oracle.jdbc.driver.OracleResultSetImpl m_rset;

        [global::com.ms.vjsharp.cor.JavaFlags(0)]
        public oracle.jdbc.driver.ScrollRsetStatement m_scrollStmt;

        [global::com.ms.vjsharp.cor.JavaFlags(0)]
        public global::java.sql.ResultSetMetaData m_metadata;

        /// <summary>
        /// JDBC result set type given at construction. Together with m_update it decides the column
        /// offset and whether refreshRow is allowed.
        /// </summary>
        private int m_type;

        /// <summary>
        /// JDBC concurrency given at construction, returned by getConcurrency.
        /// </summary>
        private int m_update;

        /// <summary>
        /// Offset added to every user column number before the cache is read. It is 0 for read-only
        /// forward-only or read-only scroll-insensitive results, and 1 otherwise, where cache
        /// column 1 holds the ROWID that the refetch code uses.
        /// </summary>
        private int m_beginColumnIndex;

        /// <summary>
        /// Cached column count; 0 means it has not been computed yet.
        /// </summary>
        private int m_columnCount;

        /// <summary>
        /// Three states: -1 means no column value has been read since the last getOracleObject
        /// started, 0 means the last value was not null, 1 means it was SQL NULL.
        /// </summary>
        private int m_wasNull;

        [global::com.ms.vjsharp.cor.JavaFlags(0)]
        public oracle.jdbc.driver.OracleResultSetCache m_cache;

        [global::com.ms.vjsharp.cor.JavaFlags(0)]
        public int m_currentRow;

        /// <summary>
        /// Rows 1..m_numRowsCached are present in the cache; fetching always appends at
        /// m_numRowsCached + 1.
        /// </summary>
        private int m_numRowsCached;

        /// <summary>
        /// Set once the source has returned its last row, so the cached count is the total row
        /// count.
        /// </summary>
        private bool m_allRowsCached;

        /// <summary>
        /// Number of ROWID placeholders compiled into m_refetchStmt; a different batch size forces
        /// a new statement.
        /// </summary>
        private int m_lastRefetchSz;

        /// <summary>
        /// ROWIDs collected by get_refetch_size for the current refresh batch, in cursor order, and
        /// bound by prepare_refetch_binds. The vector is reused across refreshes.
        /// </summary>
        private global::java.util.Vector m_refetchRowids;
        /// <summary>
        /// The statement that reads rows again by their ROWIDs (refreshRowsInCache).
        /// </summary>
        private oracle.jdbc.driver.OraclePreparedStatement m_refetchStmt;

        private int m_usrFetchDirection;

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public ScrollableResultSet(oracle.jdbc.driver.ScrollRsetStatement statement, oracle.jdbc.driver.OracleResultSetImpl resultSet, int type, int concurrency)
        {
            m_conn = (oracle.jdbc.driver.OracleConnection)statement.getConnection();
            m_rset = resultSet;
            m_metadata = null;
            m_scrollStmt = statement;
            m_type = type;
            m_update = concurrency;
            m_autoRefetch = statement.getAutoRefetch();
            // With the offset at 1, user column 2 is read from cache column 3; the condition
            // matches needIdentifier, which decides when that leading column exists.
            m_beginColumnIndex = type == TYPE_FORWARD_ONLY && concurrency == CONCUR_READ_ONLY || type == TYPE_SCROLL_INSENSITIVE && concurrency == CONCUR_READ_ONLY ? 0 : 1;
            m_columnCount = 0;
            // No value read yet, so wasNull throws until a getter runs.
            m_wasNull = -1;
            m_cache = statement.getResultSetCache();
            // A cache supplied by the statement is reused, but it is cleared so that rows from an
            // earlier execution cannot show through; without one, a fresh OracleResultSetCacheImpl
            // is created.
            if (m_cache == null)
            {
                m_cache = new oracle.jdbc.driver.OracleResultSetCacheImpl();
            }
            else
            {
                try
                {
                    m_cache.clear();
                }
                catch (global::java.io.IOException exception)
                {
                    // Cache calls report failures as IOException; here, as elsewhere, they are
                    // rethrown as SQLException.
                    global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception);
                }
            }
            m_currentRow = 0;
            m_numRowsCached = 0;
            m_allRowsCached = false;
            m_lastRefetchSz = 0;
            m_refetchRowids = null;
            m_refetchStmt = null;
            m_usrFetchDirection = FETCH_FORWARD;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void close()
        {
            // The source result set and any refetch statement are closed before the owning
            // statement is told the result set is gone.
            if (m_rset != null)
            {
                m_rset.close();
            }
            if (m_refetchStmt != null)
            {
                m_refetchStmt.close();
            }
            if (m_scrollStmt != null)
            {
                m_scrollStmt.notify_close_rset();
            }
            if (m_refetchRowids != null)
            {
                // The ROWID list is emptied before the reference is dropped.
                m_refetchRowids.removeAllElements();
            }
            // Once these are null, any later call that reaches m_rset, m_scrollStmt or m_conn will
            // fail, so the object is not reusable after close.
            m_rset = null;
            m_scrollStmt = null;
            m_refetchStmt = null;
            m_refetchRowids = null;
            m_metadata = null;
            m_conn = null;
            try
            {
                // The cache is cleared before it is closed, so a cache shared with the statement
                // is left empty.
                if (m_cache != null)
                {
                    m_cache.clear();
                    m_cache.close();
                }
            }
            catch (global::java.io.IOException exception)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception);
            }
            // Set to null after the try, so this also happens when clearing or closing succeeded.
            m_cache = null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool wasNull()
        {
            // Throws code 24 when no getter has run since the last reset; cursor moves do not
            // reset the flag, so it still refers to the last column read.
            if (m_wasNull == -1)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(24, null);
            }
            if (m_wasNull != 1)
            {
                return false;
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.Statement getStatement()
        {
            return (global::java.sql.Statement)m_scrollStmt;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        public virtual void resetBeginColumnIndex()
        {
            // After this, user column numbers map straight to underlying columns, and getMetaData,
            // findColumn and getFirstUserColumnIndex all stop shifting by one.
            m_beginColumnIndex = 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        public virtual global::java.sql.ResultSet getResultSet()
        {
            return m_rset;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaFlags(32)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int removeRowInCache(int row)
        {
            // Returns 0 when the result is empty or the row does not exist. isValidRow may fetch
            // from the source up to the requested row before deciding.
            if (isEmptyResultSet() || !isValidRow(row))
            {
                return 0;
            }
            // The cached row count shrinks with the removal, so later validity checks and last()
            // see one row fewer.
            removeCachedRowAt(row);
            m_numRowsCached--;
            if (row >= m_currentRow)
            {
                m_currentRow--;
            }
            // 1 reports that one row was removed.
            return 1;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool next()
        {
            // The emptiness check can itself fetch row 1 from the source.
            if (isEmptyResultSet())
            {
                return false;
            }
            // From before-first (0, or negative after relative) the cursor jumps to row 1 rather
            // than stepping by one.
            if (m_currentRow < 1)
            {
                m_currentRow = 1;
            }
            else
            {
                m_currentRow++;
            }
            // isValidRow fetches the row if needed. Past the end the position is left at the
            // invalid row, so with 2 rows a third next() leaves 3 and isAfterLast becomes true.
            return isValidRow(m_currentRow);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isBeforeFirst()
        {
            // An empty result is never before-first, even with the cursor at 0.
            if (isEmptyResultSet() || m_currentRow >= 1)
            {
                return false;
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isAfterLast()
        {
            // True only for a positive position with no row behind it; checking it may fetch rows
            // up to that position.
            if (isEmptyResultSet() || m_currentRow <= 0 || isValidRow(m_currentRow))
            {
                return false;
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isFirst()
        {
            // Only the position is compared; an empty result is not checked first.
            if (m_currentRow != 1)
            {
                return false;
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isLast()
        {
            // Requires the current row to exist and the next one not to, which may fetch one extra
            // row from the source to find out.
            if (isEmptyResultSet() || !isValidRow(m_currentRow) || isValidRow(m_currentRow + 1))
            {
                return false;
            }
            return true;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void beforeFirst()
        {
            if (isEmptyResultSet())
            {
                return;
            }
            // Position 0 is the before-first marker that next() recognises.
            m_currentRow = 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void afterLast()
        {
            if (isEmptyResultSet())
            {
                return;
            }
            // The after-last position depends on the total count, so all remaining rows are read
            // first.
            if (!m_allRowsCached)
            {
                cacheAllRows();
            }
            // With 10 rows this sets 11, which isAfterLast and previous recognise.
            m_currentRow = m_numRowsCached + 1;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool first()
        {
            if (isEmptyResultSet())
            {
                return false;
            }
            m_currentRow = 1;
            return isValidRow(m_currentRow);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool last()
        {
            if (isEmptyResultSet())
            {
                return false;
            }
            // The total is unknown until the source is exhausted, so all rows are cached before
            // jumping.
            if (!m_allRowsCached)
            {
                cacheAllRows();
            }
            m_currentRow = m_numRowsCached;
            // Returns true for any non-empty result, since the count is then at least 1.
            return isValidRow(m_currentRow);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getRow()
        {
            // Positions outside the rows report 0, as JDBC requires.
            if (isValidRow(m_currentRow))
            {
                return m_currentRow;
            }
            return 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool absolute(int row)
        {
            // Row 0 is rejected with code 68 before any fetch takes place.
            if (row == 0)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(68, "absolute (0)");
            }
            if (isEmptyResultSet())
            {
                return false;
            }
            // A positive target is taken as is. If it lies past the end, isValidRow returns false
            // and the cursor stays there, which counts as after-last.
            if (row > 0)
            {
                m_currentRow = row;
            }
            else
            {
                if (row < 0)
                {
                    // A negative target counts from the end, so the total must be known first.
                    if (!m_allRowsCached)
                    {
                        cacheAllRows();
                    }
                    // With 10 rows, -1 gives 10 + 1 - 1 = 10 (the last row) and -2 gives 9; -12
                    // gives -1, which is invalid and counts as before-first.
                    m_currentRow = m_numRowsCached + 1 + row;
                }
            }
            return isValidRow(m_currentRow);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool relative(int rows)
        {
            if (isEmptyResultSet())
            {
                return false;
            }
            // A relative move needs a current row; from before-first or after-last it throws code
            // 82.
            if (!isValidRow(m_currentRow))
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(82, "relative");
                return false;
            }
            // From row 3, relative(-5) lands on -2 and returns false, leaving the cursor before
            // the first row; relative(0) just confirms the current row.
            m_currentRow += rows;
            return isValidRow(m_currentRow);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool previous()
        {
            if (isEmptyResultSet())
            {
                return false;
            }
            // Coming back from after-last, the cursor goes to the real last row, which needs the
            // full count, instead of just decrementing.
            if (isAfterLast())
            {
                if (!m_allRowsCached)
                {
                    cacheAllRows();
                }
                m_currentRow = m_numRowsCached;
            }
            else
            {
                // From row 1 this yields 0, so previous() returns false and the cursor is before
                // the first row.
                m_currentRow--;
            }
            return isValidRow(m_currentRow);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.Datum getOracleObject(int columnIndex)
        {
            // Reset first, so that if one of the checks below throws, wasNull raises an error
            // instead of reporting a stale result.
            m_wasNull = -1;
            if (!isValidRow(m_currentRow))
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(11, null);
            }
            // The range check uses the underlying column count from getColumnCount.
            if (columnIndex < 1 || columnIndex > getColumnCount())
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(3, null);
            }
            // The offset skips the leading identifier column. getCachedDatumValueAt converts raw
            // bytes to a Datum and caches the result, so repeated reads of a cell convert it only
            // once.
            global::oracle.sql.Datum datum = getCachedDatumValueAt(m_currentRow, columnIndex + m_beginColumnIndex);
            // A null Datum is how SQL NULL reaches the caller.
            m_wasNull = datum != null ? 0 : 1;
            return datum;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override string getString(int columnIndex)
        {
            // Like every getter below, it goes through getOracleObject, so row and column checks
            // and the wasNull update happen here as well.
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.stringValue();
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool getBoolean(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            // SQL NULL reads as false, as the numeric getters below read it as 0.
            return datum != null && datum.booleanValue();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte getByte(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.byteValue();
            }
            return 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override short getShort(int columnIndex)
        {
            // The value is read as long and narrowed after a range check. For example 40000
            // exceeds 32767 and throws code 26 instead of wrapping, while NULL gives 0.
            long value = getLong(columnIndex);
            if (value > 32767L || value < -32768L)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(26, "getShort");
            }
            return (short)value;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getInt(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.intValue();
            }
            return 0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override long getLong(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.longValue();
            }
            return 0L;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override float getFloat(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.floatValue();
            }
            return 0.0f;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override double getDouble(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.doubleValue();
            }
            return 0.0;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.math.BigDecimal getBigDecimal(int columnIndex, int scale)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.bigDecimalValue();
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte[] getBytes(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                // Only RAW values have a byte form here; any other non-null type throws code 4.
                if (datum is global::oracle.sql.RAW)
                {
                    return ((global::oracle.sql.RAW)datum).shareBytes();
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getBytes");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.Date getDate(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.dateValue();
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.Time getTime(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.timeValue();
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.Timestamp getTimestamp(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.timestampValue();
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.io.InputStream getAsciiStream(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.asciiStreamValue();
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.io.InputStream getUnicodeStream(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                // RAW and CHAR bytes pass through the connection's conversion with different
                // conversion modes; any other type throws code 4.
                global::oracle.jdbc.dbaccess.DBConversion conversion = m_conn.conversion;
                sbyte[] bytes = datum.shareBytes();
                if (datum is global::oracle.sql.RAW)
                {
                    return conversion.ConvertStream(new global::java.io.ByteArrayInputStream(bytes), 3);
                }
                if (datum is global::oracle.sql.CHAR)
                {
                    return conversion.ConvertStream(new global::java.io.ByteArrayInputStream(bytes), 1);
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getUnicodeStream");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.io.InputStream getBinaryStream(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.binaryStreamValue();
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override object getObject(int columnIndex)
        {
            // Uses the connection's type map, so STRUCT columns map the same way as in the
            // two-argument overload.
            return getObject(columnIndex, m_conn.getTypeMap());
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.io.Reader getCharacterStream(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                return datum.characterStreamValue();
            }
            return null;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.math.BigDecimal getBigDecimal(int columnIndex)
        {
            return getBigDecimal(columnIndex, 0);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override object getObject(int columnIndex, global::java.util.Dictionary typeMap)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                // Only STRUCT values consult the type map; other Datums use their own toJdbc
                // conversion.
                if (datum is global::oracle.sql.STRUCT)
                {
                    return ((global::oracle.sql.STRUCT)datum).toJdbc(typeMap);
                }
                return datum.toJdbc();
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.jdbc2.Ref getRef(int columnIndex)
        {
            // These four interface getters delegate to the typed Oracle getters, so a column of
            // another type throws code 4 there.
            return getREF(columnIndex);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.jdbc2.Blob getBlob(int columnIndex)
        {
            return getBLOB(columnIndex);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.jdbc2.Clob getClob(int columnIndex)
        {
            return getCLOB(columnIndex);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.jdbc2.Array getArray(int columnIndex)
        {
            return getARRAY(columnIndex);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.Date getDate(int columnIndex, global::java.util.Calendar calendar)
        {
            // The calendar overloads accept only DATE values; any other column type throws code 4
            // from getDATE.
            global::oracle.sql.DATE date = getDATE(columnIndex);
            if (date != null)
            {
                return date.dateValue(calendar);
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.Time getTime(int columnIndex, global::java.util.Calendar calendar)
        {
            global::oracle.sql.DATE date = getDATE(columnIndex);
            if (date != null)
            {
                return date.timeValue(calendar);
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.Timestamp getTimestamp(int columnIndex, global::java.util.Calendar calendar)
        {
            global::oracle.sql.DATE date = getDATE(columnIndex);
            if (date != null)
            {
                return date.timestampValue(calendar);
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.ResultSet getCursor(int columnIndex)
        {
            // Cursor columns are not supported by this class and always raise code 4.
            global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getCursor");
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.ROWID getROWID(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                // The typed getters from here on share one pattern: NULL returns null, the
                // matching Datum subclass is returned as is, and any other type throws code 4 with
                // the getter's name.
                if (datum is global::oracle.sql.ROWID)
                {
                    return (global::oracle.sql.ROWID)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getROWID");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.NUMBER getNUMBER(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.NUMBER)
                {
                    return (global::oracle.sql.NUMBER)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getNUMBER");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.DATE getDATE(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.DATE)
                {
                    return (global::oracle.sql.DATE)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getDATE");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.ARRAY getARRAY(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.ARRAY)
                {
                    return (global::oracle.sql.ARRAY)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getARRAY");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.STRUCT getSTRUCT(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.STRUCT)
                {
                    return (global::oracle.sql.STRUCT)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getSTRUCT");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.OPAQUE getOPAQUE(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.OPAQUE)
                {
                    return (global::oracle.sql.OPAQUE)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getOPAQUE");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.REF getREF(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.REF)
                {
                    return (global::oracle.sql.REF)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getREF");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.CHAR getCHAR(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.CHAR)
                {
                    return (global::oracle.sql.CHAR)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getCHAR");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.RAW getRAW(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.RAW)
                {
                    return (global::oracle.sql.RAW)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getRAW");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.BLOB getBLOB(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.BLOB)
                {
                    return (global::oracle.sql.BLOB)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getBLOB");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.CLOB getCLOB(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.CLOB)
                {
                    return (global::oracle.sql.CLOB)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getCLOB");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.BFILE getBFILE(int columnIndex)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            if (datum != null)
            {
                if (datum is global::oracle.sql.BFILE)
                {
                    return (global::oracle.sql.BFILE)datum;
                }
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getBFILE");
            }
            return null;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.BFILE getBfile(int columnIndex)
        {
            // Alias that keeps the getBFILE checks.
            return getBFILE(columnIndex);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.CustomDatum getCustomDatum(int columnIndex, global::oracle.sql.CustomDatumFactory factory)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            // The factory also receives null for SQL NULL, and 0 as its second argument; the
            // conversion is left to it.
            return factory.create(datum, 0);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::oracle.sql.ORAData getORAData(int columnIndex, global::oracle.sql.ORADataFactory factory)
        {
            global::oracle.sql.Datum datum = getOracleObject(columnIndex);
            return factory.create(datum, 0);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override global::java.sql.ResultSetMetaData getMetaData()
        {
            // A new metadata object is built on every call, passing m_beginColumnIndex so that any
            // leading identifier column stays hidden from the caller.
            oracle.jdbc.driver.OracleResultSetMetaData metaData = new oracle.jdbc.driver.OracleResultSetMetaData((global::oracle.jdbc.@internal.OracleConnection)m_conn, (global::oracle.jdbc.@internal.OracleStatement)(OracleStatement)m_scrollStmt, m_beginColumnIndex);
            return metaData;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int findColumn(string columnName)
        {
            // Underlying numbering includes the identifier column, so underlying index 3 becomes
            // user index 2 when the offset is 1.
            return m_rset.findColumn(columnName) - m_beginColumnIndex;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setFetchDirection(int direction)
        {
            // Forward is accepted silently.
            if (direction == FETCH_FORWARD)
            {
                m_usrFetchDirection = direction;
                return;
            }
            // Reverse and unknown are recorded but not acted on, and a warning with code 87 is
            // added to the chain in m_warning; any other value throws code 68.
            if (direction == FETCH_REVERSE || direction == FETCH_UNKNOWN)
            {
                m_usrFetchDirection = direction;
                global::java.sql.SQLWarning warning = m_warning;
                m_warning = global::oracle.jdbc.dbaccess.DBError.addSqlWarning(warning, 87, null);
                return;
            }
            global::oracle.jdbc.dbaccess.DBError.throwSqlException(68, "setFetchDirection");
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getFetchDirection()
        {
            // The stored direction is not consulted, so refreshRow always refreshes in the forward
            // direction.
            return FETCH_FORWARD;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setFetchSize(int rows)
        {
            // Stored on the source result set; refreshRow uses the same value as its batch size.
            m_rset.setFetchSize(rows);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getFetchSize()
        {
            return m_rset.getFetchSize();
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getType()
        {
            return m_type;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getConcurrency()
        {
            return m_update;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void refreshRow()
        {
            int type = m_type;
            int concurrency = m_update;
            // Read-only forward-only and read-only scroll-insensitive results have no ROWID column
            // to re-query by, so they throw code 23.
            if (type == TYPE_FORWARD_ONLY && concurrency == CONCUR_READ_ONLY || type == TYPE_SCROLL_INSENSITIVE && concurrency == CONCUR_READ_ONLY)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(23, "refreshRow");
            }
            // A current row is required; before-first or after-last throws code 82.
            if (!isValidRow(m_currentRow))
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(82, "refreshRow");
                return;
            }
            int fetchDirection = getFetchDirection();
            try
            {
                // Refreshes the current row and up to fetch-size minus one following rows in one
                // query; with fetch size 10 at row 95 of 100, rows 95 to 100 are re-read.
                refreshRowsInCache(m_currentRow, getFetchSize(), fetchDirection);
            }
            catch (global::java.sql.SQLException exception)
            {
                // Any failure of the rewritten query, for example SQL that cannot take the ROWID
                // predicate, is rethrown as code 90 with the original exception attached.
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception, 90, "Unsupported syntax for refreshRow()");
            }
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCurrentRowValueAt(object caller, int columnIndex, object value)
        {
            // Only an UpdatableResultSet may write into the cache; any other caller throws code 1.
            if (!(caller is oracle.jdbc.driver.UpdatableResultSet))
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
                return;
            }
            // The column number reaches the cache unchanged, unlike getOracleObject which adds
            // m_beginColumnIndex, so the caller must pass the cache column.
            putCachedValueAt(m_currentRow, columnIndex, value);
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private bool isEmptyResultSet()
        {
            // Any cached row proves the result is not empty, without touching the source.
            if (m_numRowsCached != 0)
            {
                return false;
            }
            // Source exhausted with nothing cached means definitely empty.
            if (m_numRowsCached == 0 && m_allRowsCached)
            {
                return true;
            }
            // Otherwise the answer comes from trying to fetch row 1, so this check can read from
            // the source.
            if (isValidRow(1))
            {
                return false;
            }
            return true;
        }

        [global::com.ms.vjsharp.cor.JavaFlags(0)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool isValidRow(int row)
        {
            // Rows already cached are answered without I/O.
            if (row > 0 && row <= m_numRowsCached)
            {
                return true;
            }
            if (row <= 0)
            {
                return false;
            }
            // Positive rows beyond the cache trigger fetching up to that row.
            return cacheRowAt(row);
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private bool cacheRowAt(int row)
        {
            // Appends source rows until the requested row is cached or the source ends. For
            // example, with 3 cached and row 5 requested, rows 4 and 5 are read; if the source
            // ends after row 4, the method returns false.
            while (m_numRowsCached < row && m_rset.next())
            {
                for (int column = 0; column < getColumnCount(); column++)
                {
                    sbyte[] bytes = m_rset.getBytes(column + 1);
                    // Raw bytes are stored; conversion to a Datum waits until
                    // getCachedDatumValueAt first reads the cell.
                    putCachedValueAt(m_numRowsCached + 1, column + 1, bytes);
                }
                m_numRowsCached++;
            }
            // Falling short can only mean the source ran dry, so the full count is now known.
            if (m_numRowsCached < row)
            {
                m_allRowsCached = true;
                return false;
            }
            return true;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private int cacheAllRows()
        {
            // Reads every remaining source row into the cache, storing raw bytes per column as
            // cacheRowAt does.
            while (m_rset.next())
            {
                for (int i = 0; i < getColumnCount(); i++)
                {
                    putCachedValueAt(m_numRowsCached + 1, i + 1, m_rset.getBytes(i + 1));
                }
                m_numRowsCached++;
            }
            // After this the count is final; later validity checks past it return false without
            // calling the source again.
            m_allRowsCached = true;
            return m_numRowsCached;
        }

        [global::com.ms.vjsharp.cor.JavaFlags(0)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getColumnCount()
        {
            // Computed once and then reused. Because 0 marks the not-computed state, a result with
            // no columns would be recomputed on every call.
            if (m_columnCount == 0)
            {
                // The statement's define count is preferred; the underlying metadata is consulted
                // only when there are no defines.
                int defineCount = m_rset.statement.defines != null ? m_rset.statement.defines.getNoOfArgs() : 0;
                if (defineCount > 0)
                {
                    m_columnCount = defineCount;
                }
                else
                {
                    if (m_metadata == null)
                    {
                        m_metadata = m_rset.getMetaData();
                    }
                    m_columnCount = m_metadata.getColumnCount();
                }
            }
            return m_columnCount;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private global::java.sql.ResultSetMetaData getInternalMetadata()
        {
            if (m_metadata == null)
            {
                m_metadata = m_rset.getMetaData();
            }
            return m_metadata;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private int getLastRow()
        {
            if (!m_allRowsCached)
            {
                cacheAllRows();
            }
            return m_numRowsCached;
        }

        /// <summary>
        /// Reads up to fetchSize rows from startRow (forward, or backward for FETCH_REVERSE) from
        /// the database again by their ROWIDs and stores them in the cache; returns the rows
        /// refreshed. The refetch statement is kept while the row count stays the same.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(0)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int refreshRowsInCache(int startRow, int fetchSize, int fetchDirection)
        {
            int rowCount = get_refetch_size(startRow, fetchSize, fetchDirection);
            // No rows at or after startRow means nothing is queried.
            if (rowCount == 0)
            {
                return 0;
            }
            // The SQL text depends on the number of ROWID placeholders, so the prepared statement
            // is reused only for an identical batch size. Otherwise the old one is closed and a
            // new one is prepared.
            if (m_refetchStmt == null || m_lastRefetchSz != rowCount)
            {
                if (m_refetchStmt != null)
                {
                    m_refetchStmt.close();
                }
                m_refetchStmt = prepare_refetch_statement(rowCount);
                m_lastRefetchSz = rowCount;
            }
            // Binds are reapplied on every refresh, since the ROWIDs change even when the
            // statement is reused.
            prepare_refetch_binds(m_refetchStmt, rowCount);
            OracleResultSet resultSet = (OracleResultSet)m_refetchStmt.executeQuery();
            // The fresh rows overwrite the cached ones before the temporary result set is closed.
            save_refetch_results(resultSet, startRow, rowCount, fetchDirection);
            resultSet.close();
            return rowCount;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private int get_refetch_size(int startRow, int fetchSize, int fetchDirection)
        {
            // The step is -1 only for FETCH_REVERSE, which the shown callers never pass, because
            // getFetchDirection always returns forward.
            int step = fetchDirection != FETCH_REVERSE ? 1 : -1;
            int count = 0;
            // The vector is created once and emptied on later calls, so it only ever holds the
            // ROWIDs of the current batch.
            if (m_refetchRowids == null)
            {
                m_refetchRowids = new global::java.util.Vector(10);
            }
            else
            {
                m_refetchRowids.removeAllElements();
            }
            // Collects the ROWID from cache column 1 of each existing row from startRow on,
            // stopping at fetchSize rows or the first missing row. With 10 rows, startRow 8 and
            // fetchSize 5, rows 8 to 10 are taken and 3 is returned.
            while (count < fetchSize && isValidRow(startRow + count * step))
            {
                m_refetchRowids.addElement(getCachedDatumValueAt(startRow + count * step, 1));
                count++;
            }
            return count;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.jdbc.driver.OraclePreparedStatement prepare_refetch_statement(int rowCount)
        {
            // A query with no ROWID placeholders is rejected with code 68.
            if (rowCount < 1)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
            }
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder();
            global::System.Text.StringBuilder sql = builder;
            // The statement's revised SQL is the base. The search runs on an uppercased copy so
            // keyword matching ignores case, while pieces are cut from the original text.
            string revisedSql = m_scrollStmt.getRevisedSql();
            string upperSql = revisedSql.ToUpper();
            string remaining = upperSql;
            int orderIndex = 0;
            int byIndex = 0;
            int hasOrderBy = 0;
            int position = 0;
            int quoteIndex = 0;
            int nextIndex;
            // Looks for ORDER followed by whitespace and BY, moving past single-quoted text so
            // that a keyword inside a literal is not taken.
            while (orderIndex != -1)
            {
                quoteIndex = remaining.IndexOf("'", position, StringComparison.Ordinal);
                orderIndex = remaining.IndexOf("ORDER", position, StringComparison.Ordinal);
                while (quoteIndex != -1 && orderIndex != -1 && quoteIndex < orderIndex)
                {
                    position = trimQuote(remaining, quoteIndex + 1);
                    if (position <= orderIndex)
                    {
                        break;
                    }
                    orderIndex = remaining.IndexOf("ORDER", position, StringComparison.Ordinal);
                    quoteIndex = remaining.IndexOf("'", position, StringComparison.Ordinal);
                }
                if (orderIndex > 0)
                {
                    nextIndex = trimWhiteSpace(remaining, orderIndex + 5);
                    // At least one whitespace character must follow ORDER. In a name such as
                    // ORDERS the next character is S, so nextIndex equals orderIndex + 5 and the
                    // search resumes one character later.
                    if (nextIndex > orderIndex + 5)
                    {
                        position = nextIndex;
                        byIndex = global::com.ms.vjsharp.lang.StringImpl.lastIndexOf(remaining, "BY", position);
                        // BY must start exactly where the whitespace ends; otherwise the search
                        // continues after this ORDER.
                        if (byIndex <= 0 || byIndex != position)
                        {
                            continue;
                        }
                        hasOrderBy = 1;
                        // The ORDER BY clause is held back in remaining, and only the text before
                        // it is emitted, so the ROWID predicate can be placed ahead of the sort
                        // clause.
                        remaining = revisedSql.Substring(orderIndex, revisedSql.Length - orderIndex);
                        sql.Append(revisedSql.Substring(0, orderIndex));
                        break;
                    }
                    position = orderIndex + 1;
                }
            }
            // If WHERE appears anywhere in the text, the ROWID test is joined with AND; otherwise
            // a WHERE clause is opened.
            if (upperSql.IndexOf("WHERE", StringComparison.Ordinal) == -1)
            {
                if (hasOrderBy == 0)
                {
                    sql.Append(m_scrollStmt.getRevisedSql());
                }
                sql.Append(" WHERE ( ROWID = ?");
            }
            else
            {
                if (hasOrderBy == 0)
                {
                    sql.Append(m_scrollStmt.getRevisedSql());
                }
                sql.Append(" AND ( rowid = ?");
            }
            // One placeholder per row. With 2 rows, "SELECT ROWID, A FROM T ORDER BY A" becomes
            // "SELECT ROWID, A FROM T  WHERE ( ROWID = ? OR rowid = ? ) ORDER BY A".
            for (int i = 0; i < rowCount - 1; i++)
            {
                sql.Append(" OR rowid = ?");
            }
            sql.Append(" ) ");
            // The saved ORDER BY clause goes after the closing parenthesis.
            if (hasOrderBy != 0)
            {
                sql.Append(remaining);
            }
            // The statement is prepared on the result set's connection and kept in m_refetchStmt
            // by the caller.
            return (oracle.jdbc.driver.OraclePreparedStatement)m_conn.prepareStatement(sql.ToString());
        }

        private int trimQuote(string text, int start)
        {
            int position = start;
            int quoteIndex = 0;
            while ((quoteIndex = text.IndexOf("'", position, StringComparison.Ordinal)) != -1)
            {
                if (text[quoteIndex] == '\'')
                {
                    position = quoteIndex + 1;
                }
            }
            return position;
        }

        /// <summary>
        /// Returns the index of the first character at or after start that is not a space, tab or
        /// line feed, or the text length if none remains. After "ORDER   BY" it returns the index
        /// of B.
        /// </summary>
        private int trimWhiteSpace(string text, int start)
        {
            int position = start;
            for (int length = text.Length; position < length; position = position + 1)
            {
                int character = (int)text[position];
                if (character != 32 && character != 9 && character != 10)
                {
                    return position;
                }
            }
            return position;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void prepare_refetch_binds(oracle.jdbc.driver.OraclePreparedStatement statement, int rowCount)
        {
            int bindCount = 0;
            // The original statement's bind values are copied first, because their placeholders
            // come before the appended ROWID placeholders.
            global::oracle.jdbc.dbaccess.DBDataSet binds = m_scrollStmt.getBinds();
            if (binds != null)
            {
                bindCount = binds.getNoOfArgs();
                for (int i = 0; i < bindCount; i++)
                {
                    statement.setItem(i, binds.getType(i), binds.getBytesItem(i, 0));
                }
            }
            // ROWIDs take the positions after the copied binds. With 2 original binds and 3 rows,
            // they go to parameters 3, 4 and 5 in the order of m_refetchRowids.
            for (int i = 0; i < rowCount; i++)
            {
                statement.setROWID(bindCount + i + 1, (global::oracle.sql.ROWID)m_refetchRowids.elementAt(i));
            }
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void save_refetch_results(OracleResultSet resultSet, int startRow, int rowCount, int fetchDirection)
        {
            int step = fetchDirection != FETCH_REVERSE ? 1 : -1;
            // The query does not guarantee row order, so each returned row is matched to a cached
            // row through the ROWID in its first column.
            while (resultSet.next())
            {
                global::oracle.sql.ROWID rowid = resultSet.getROWID(1);
                int found = 0;
                int row = startRow;
                while (found == 0 && row < startRow + rowCount * step)
                {
                    // ROWIDs are compared by their string values.
                    if (((global::oracle.sql.ROWID)getCachedDatumValueAt(row, 1)).stringValue().Equals((object)rowid.stringValue()))
                    {
                        found = 1;
                    }
                    else
                    {
                        row += step;
                    }
                }
                // A returned row with no matching cached row in the batch is ignored.
                if (found == 0)
                {
                    continue;
                }
                // Every column is replaced by a ready Datum, so later reads of these cells skip
                // byte conversion.
                for (int column = 0; column < getColumnCount(); column++)
                {
                    putCachedValueAt(row, column + 1, resultSet.getOracleObject(column + 1));
                }
            }
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private object getCachedValueAt(int row, int column)
        {
            try
            {
                return m_cache.get(row, column);
            }
            catch (global::java.io.IOException exception)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception);
                return null;
            }
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private global::oracle.sql.Datum getCachedDatumValueAt(int row, int column)
        {
            object value = null;
            try
            {
                value = m_cache.get(row, column);
            }
            catch (global::java.io.IOException exception)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception);
            }
            global::oracle.sql.Datum datum = null;
            // A missing cache entry stays null, which callers treat as SQL NULL.
            if (value != null)
            {
                // An entry already converted, or refetched, is returned as is.
                if (value is global::oracle.sql.Datum)
                {
                    datum = (global::oracle.sql.Datum)value;
                }
                else if (((sbyte[])value).Length > 0)
                {
                    // Non-empty raw bytes are converted using the column type and byte size from
                    // the underlying metadata; the column number here already includes the
                    // identifier offset.
                    if (m_metadata == null)
                    {
                        m_metadata = m_rset.getMetaData();
                    }
                    int columnType = m_metadata.getColumnType(column);
                    if (m_metadata == null)
                    {
                        m_metadata = m_rset.getMetaData();
                    }
                    int byteSize = ((oracle.jdbc.driver.OracleResultSetMetaData)m_metadata).getColumnByteSize(column);
                    int maxFieldSize = m_scrollStmt.getMaxFieldSize();
                    // A positive max field size smaller than the column size caps the byte size
                    // handed to the Datum factory.
                    if (maxFieldSize > 0 && maxFieldSize < byteSize)
                    {
                        byteSize = maxFieldSize;
                    }
                    string typeName = null;
                    // Only for these column type codes is the SQL type name looked up and passed
                    // on to the factory.
                    if (columnType == 2006 || columnType == 2002 || columnType == 2008 || columnType == 2007 || columnType == 2003)
                    {
                        if (m_metadata == null)
                        {
                            m_metadata = m_rset.getMetaData();
                        }
                        typeName = m_metadata.getColumnTypeName(column);
                    }
                    int internalType = oracle.sql.SQLUtil.get_internal_type(columnType);
                    int typeForm = m_rset.statement.getDBTypeForm(column - 1);
                    // Form 2 combined with one of the listed internal types goes through
                    // makeNDatum with the form attached; everything else goes through makeDatum.
                    if (typeForm == 2 && (internalType == 96 || internalType == 1 || internalType == 8 || internalType == 999 || internalType == 112))
                    {
                        datum = oracle.sql.SQLUtil.makeNDatum(m_conn, (sbyte[])value, internalType, typeName, (short)typeForm, byteSize);
                    }
                    else
                    {
                        datum = oracle.sql.SQLUtil.makeDatum(m_conn, (sbyte[])value, internalType, typeName, byteSize);
                    }
                    // The converted Datum replaces the bytes in the cache, so each cell is
                    // converted at most once.
                    try
                    {
                        m_cache.put(row, column, datum);
                    }
                    catch (global::java.io.IOException exception)
                    {
                        global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception);
                    }
                }
                else
                {
                    // An empty byte array means NULL; the cell is stored as null and null is
                    // returned.
                    try
                    {
                        m_cache.put(row, column, null);
                    }
                    catch (global::java.io.IOException exception)
                    {
                        global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception);
                    }
                }
            }
            return datum;
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void putCachedValueAt(int row, int column, object value)
        {
            try
            {
                m_cache.put(row, column, value);
            }
            catch (global::java.io.IOException exception)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception);
            }
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        private void removeCachedRowAt(int row)
        {
            try
            {
                m_cache.remove(row);
            }
            catch (global::java.io.IOException exception)
            {
                global::oracle.jdbc.dbaccess.DBError.throwSqlException(exception);
            }
        }

        public static bool needIdentifier(int type, int concurrency)
        {
            // Read-only forward-only and read-only scroll-insensitive results need no row
            // identifier; every other combination does, matching the column offset chosen in the
            // constructor.
            if (type == TYPE_FORWARD_ONLY && concurrency == CONCUR_READ_ONLY || type == TYPE_SCROLL_INSENSITIVE && concurrency == CONCUR_READ_ONLY)
            {
                return false;
            }
            return true;
        }

        public static bool needCache(int type, int concurrency)
        {
            // No cache is needed for any forward-only result, whatever its concurrency, or for a
            // read-only scroll-insensitive one. Forward-only updatable results therefore need an
            // identifier but no cache.
            if (type == TYPE_FORWARD_ONLY || type == TYPE_SCROLL_INSENSITIVE && concurrency == CONCUR_READ_ONLY)
            {
                return false;
            }
            return true;
        }

        public static bool supportRefreshRow(int type, int concurrency)
        {
            // Same rule as needCache: refreshing is reported as supported only for combinations
            // that keep a cache.
            if (type == TYPE_FORWARD_ONLY || type == TYPE_SCROLL_INSENSITIVE && concurrency == CONCUR_READ_ONLY)
            {
                return false;
            }
            return true;
        }

        public override int getFirstUserColumnIndex()
        {
            // 0 or 1: the number of leading identifier columns hidden from user column numbering.
            return m_beginColumnIndex;
        }
    }
}
