/*
 * Wraps an underlying Oracle result set so that rows can be changed through it. Cursor moves and
 * reads go to m_rset, while values the caller stages go into a per-column row buffer until
 * insertRow, updateRow or deleteRow turns them into SQL built around the statement's query. A user
 * column index here is one below the underlying one, so every read passed to m_rset uses index +
 * 1, and the underlying first column supplies the value compared with ROWID in updates and
 * deletes. Reads check the buffer first when the insert row is active or the column has a staged
 * update, and record in m_wasNull which source answered. Cursor moves, cancels and successful
 * updates clear the buffer, so staged values do not carry over to another row.
 */
using System;
using System.Runtime.CompilerServices;
using oracle.jdbc.@internal;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using oracle.sql;
using java.lang;
namespace oracle.jdbc.driver
{
    public partial class UpdatableResultSet : BaseResultSet
    {
        /// <summary>
        /// The only concurrency value init accepts; getConcurrency reports it back unchanged.
        /// </summary>
        public const int s_concurrencyType = 1008;
        /// <summary>
        /// Lowest user column index. Buffer slot 0 is never written, because setRowBufferAt and
        /// getRowBufferDatumAt reject any index below this value.
        /// </summary>
        public const int s_beginColumnIndex = 1;
        /// <summary>
        /// The VALUE_ constants name the states that m_wasNull takes, although the methods assign
        /// the literals 1 to 4 directly.
        /// </summary>
        private const int VALUE_NULL = 1;
        private const int VALUE_NOT_NULL = 2;
        private const int VALUE_UNKNOWN = 3;
        private const int VALUE_IN_RSET = 4;
        /// <summary>
        /// Stream kinds kept in the second slot of a column's m_typeInfo entry; when the column is
        /// bound they choose between setAsciiStream and setBinaryStream.
        /// </summary>
        private const int ASCII_STREAM = 1;
        private const int BINARY_STREAM = 2;
        private const int UNICODE_STREAM = 3;
        // Value lost; no caller determines it.
        private static int _MIN_STREAM_SIZE;
        /// <summary>
        /// Connection taken from the statement in init; it prepares the generated insert, update
        /// and delete statements and provides the conversion settings used by the stream methods.
        /// </summary>
        public OracleConnection m_conn;
        /// <summary>
        /// Underlying result set that holds the cursor position and the current row values; every
        /// column index passed to it is one higher than the caller's index.
        /// </summary>
        public OracleResultSet m_rset;
        /// <summary>
        /// True when built from a ScrollableResultSet; updateRow and deleteRow then also change
        /// that set's cached row data.
        /// </summary>
        public bool m_isCachedRset;
        /// <summary>
        /// Statement that supplies the query text, the query's bind values and the closed flag
        /// checked by getMetaData.
        /// </summary>
        public ScrollRsetStatement m_scrollStmt;
        /// <summary>
        /// Metadata of m_rset, fetched on first need by getInternalMetadata and by the SQL and bind
        /// builders, then reused.
        /// </summary>
        public java.sql.ResultSetMetaData m_metadata;
        /// <summary>
        /// Result set type given at construction and returned as is by getType.
        /// </summary>
        private int m_type;
        /// <summary>
        /// Column count of m_rset, including the first column that is compared with ROWID; 0 means
        /// not yet computed (see getColumnCount).
        /// </summary>
        private int m_columnCount;
        /// <summary>
        /// Cached "update (query) set " prefix; it is built once because only the column list
        /// changes between updates.
        /// </summary>
        private string m_updateSql1;
        /// <summary>
        /// Cached ROWID predicate that follows the set list in every update statement.
        /// </summary>
        private string m_updateSql2;
        /// <summary>
        /// Buffer indexes of the changed columns. Only the first n entries, n being the count from
        /// get_num_columns_changed, belong to the current call.
        /// </summary>
        private int[] m_idxColsChanged;
        /// <summary>
        /// Staged value per buffer index: a Datum, a raw object that is converted on first read, or
        /// a Reader or InputStream kept for long values. Null means nothing staged unless the null
        /// indicator is set.
        /// </summary>
        private object[] m_rowBuffer;
        /// <summary>
        /// Per-column flag that makes a null slot count as a staged value; clearRowBuffer resets
        /// every flag to false.
        /// </summary>
        private bool[] m_nullIndicator;
        private int[][] m_typeInfo = null; // [column][length, stream type]
        /// <summary>
        /// The statements that insert, update and delete rows through the result set's query.
        /// </summary>
        private OraclePreparedStatement m_insertStmt;
        /// <summary>
        /// Prepared again on every updateRow that has changes, since the set list depends on which
        /// columns changed; the previous statement is closed first.
        /// </summary>
        private OraclePreparedStatement m_updateStmt;
        /// <summary>
        /// Prepared once and then reused, because the delete text does not depend on the row.
        /// </summary>
        private OraclePreparedStatement m_deleteStmt;
        /// <summary>
        /// True while the cursor is on the insert row; reads then come only from the buffer.
        /// </summary>
        private bool m_isInserting;
        /// <summary>
        /// True once a value is staged for the current, non-insert row; cancelRowUpdates, cursor
        /// moves and a successful update clear it.
        /// </summary>
        private bool m_isUpdating;
        /// <summary>
        /// Source of the last read: 1 staged null, 2 staged non-null, 3 read started or failed, 4
        /// ask m_rset. It starts at -1, so wasNull throws before any read.
        /// </summary>
        private int m_wasNull;
        //========================================================================================================
        // OPERATION
        //========================================================================================================

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        public UpdatableResultSet(ScrollRsetStatement scrollstmt,
                                  ScrollableResultSet scrollrset,
                                  int a2,
                                  int a3)
        {
            // init checks the arguments and resets all state; only after that is the scrollable
            // set's begin column index reset.
            init(scrollstmt, scrollrset, a2, a3);
            scrollrset.resetBeginColumnIndex();
            // Marks the rows as cached, so updateRow and deleteRow also change the copy held by
            // the ScrollableResultSet.
            m_isCachedRset = true;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        public UpdatableResultSet(ScrollRsetStatement scrollstmt,
                                  OracleResultSetImpl rset,
                                  int a2,
                                  int a3)
        {
            init(scrollstmt, rset, a2, a3);
            // Plain result set: changes go to the database only and there is no cache to patch.
            m_isCachedRset = false;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void init(ScrollRsetStatement scrollstmt,
                          OracleResultSet rset,
                          int a2,
                          int a3)
        {
            // A null statement or result set, or any concurrency other than s_concurrencyType,
            // raises error 68 before any field is set.
            if (scrollstmt == null ||
                rset == null ||
                a3 != s_concurrencyType)
            {
                DBError.throwSqlException(68);
            }
            m_conn = (OracleConnection)scrollstmt.getConnection();
            m_rset = rset;
            m_scrollStmt = scrollstmt;
            m_type = a2;
            // m_autoRefetch is inherited; it is copied from the statement here at construction
            // only.
            m_autoRefetch = scrollstmt.getAutoRefetch();
            m_deleteStmt = null;
            m_insertStmt = null;
            m_updateSql1 = null;
            m_updateSql2 = null;
            m_updateStmt = null;
            m_idxColsChanged = null;
            m_rowBuffer = null;
            m_nullIndicator = null;
            m_typeInfo = null;
            m_isInserting = false;
            m_isUpdating = false;
            // -1 matches no case in wasNull, so calling wasNull before any getter raises error 24.
            m_wasNull = -1;
            m_metadata = null;
            m_columnCount = 0;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void close()
        {
            // Closes the underlying set and each generated statement that exists; any of them can
            // be null, because each is created only on first use.
            if (m_rset != null)
            {
                m_rset.close();
            }
            if (m_insertStmt != null)
            {
                m_insertStmt.close();
            }
            if (m_updateStmt != null)
            {
                m_updateStmt.close();
            }
            if (m_deleteStmt != null)
            {
                m_deleteStmt.close();
            }
            if (m_scrollStmt != null)
            {
                // Tells the statement that its result set has been closed.
                m_scrollStmt.notify_close_rset();
            }
            // Leaves the insert row and empties the buffer before the buffer reference is released
            // below.
            if (m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }

            // Every reference is released, so any later call that reaches m_rset or m_conn fails
            // on the null reference.
            m_conn = null;
            m_rset = null;
            m_scrollStmt = null;
            m_metadata = null;
            m_scrollStmt = null;
            m_deleteStmt = null;
            m_insertStmt = null;
            m_updateSql1 = null;
            m_updateSql2 = null;
            m_updateStmt = null;
            m_idxColsChanged = null;
            m_rowBuffer = null;
            m_nullIndicator = null;
            m_typeInfo = null;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool wasNull()
        {
            // Each getter first sets 3 and replaces it only when its read succeeds. After a getter
            // that threw, this method raises error 24, just as it does before any read.
            switch (m_wasNull)
            {
                case 1:
                    return true;
                case 2:
                    return false;
                case 4:
                    // The value came from m_rset, so the underlying wasNull answers for it.
                    return m_rset.wasNull();
            }
            DBError.throwSqlException(24);
            return false;
        }

        /// <summary>
        /// METHOD - INTERNAL + SPECIAL
        /// </summary>
        public override int getFirstUserColumnIndex()
        {
            return s_beginColumnIndex;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Statement getStatement()
        {
            return (java.sql.Statement)m_scrollStmt;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override java.sql.SQLWarning getWarnings()
        {
            // Local warnings come first and the underlying set's warnings follow; with no local
            // warnings the underlying chain is returned as it is.
            java.sql.SQLWarning rsetwarn = m_rset.getWarnings();
            if (m_warning == null)
            {
                return rsetwarn;
            }
            java.sql.SQLWarning sqlwarning = m_warning;
            // Walks to the last local warning and links the underlying chain after it, changing
            // the local chain in place.
            while (sqlwarning.getNextWarning() != null)
            {
                sqlwarning = sqlwarning.getNextWarning();
            }
            sqlwarning.setNextWarning(rsetwarn);
            return m_warning;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void clearWarnings()
        {
            // Clears both the local chain and the underlying set's warnings.
            m_warning = null;
            m_rset.clearWarnings();
        }

        // =============== Cursor movement ===============

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool next()
        {
            // Staged insert values belong to the insert row and staged updates to the current row,
            // so both are discarded before the cursor moves. Every move method below uses the same
            // order.
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
            // The move and its boolean result come straight from m_rset.
            return m_rset.next();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool isBeforeFirst()
        {
            // Position checks do not look at the buffer, so they describe the underlying row even
            // while the cursor is on the insert row.
            return m_rset.isBeforeFirst();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool isAfterLast()
        {
            return m_rset.isAfterLast();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool isFirst()
        {
            return m_rset.isFirst();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool isLast()
        {
            return m_rset.isLast();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void beforeFirst()
        {
            // Discards staged values as next does, then moves before the first row.
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
            m_rset.beforeFirst();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void afterLast()
        {
            // Discards staged values as next does before moving past the last row.
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
            m_rset.afterLast();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool first()
        {
            // Same discard as next, then the move to the first row.
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
            return m_rset.first();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool last()
        {
            // Same discard as next, then the move to the last row.
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
            return m_rset.last();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int getRow()
        {
            // Row number comes from m_rset; on the insert row it is still the row the cursor was
            // on before.
            return m_rset.getRow();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool absolute(int a0)
        {
            // m_rset interprets a0 only after staged values have been discarded; relative below
            // works the same way.
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
            return m_rset.absolute(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool relative(int a0)
        {
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
            return m_rset.relative(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool previous()
        {
            // Same discard as next, then a step back in m_rset.
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
            return m_rset.previous();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override Datum getOracleObject(int a0)
        {
            // Starts as unknown, so a read that throws leaves wasNull unusable rather than stale.
            m_wasNull = 3;
            // On the insert row the buffer answers for every column; otherwise it answers only for
            // a column with a staged value or a set null flag. Every other read goes to m_rset
            // with the index raised by one, and every getter below uses this same test.
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                // Records whether the staged value was null, so wasNull can answer without asking
                // m_rset.
                m_wasNull = datum != null ? 2 : 1;
                return datum;
            }
            m_wasNull = 4;
            // Example: user column 2 is read from underlying column 3.
            return m_rset.getOracleObject(a0 + 1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override string getString(int a0)
        {
            string s = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // Converts the staged Datum to text; a staged null returns null and wasNull
                    // then reports true.
                    s = datum.stringValue();
                }
            }
            else
            {
                m_wasNull = 4;
                s = m_rset.getString(a0 + 1);
            }
            return s;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override bool getBoolean(int a0)
        {
            bool flag = false;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // A staged null gives false, with wasNull reporting true.
                    flag = datum.booleanValue();
                }
            }
            else
            {
                m_wasNull = 4;
                flag = m_rset.getBoolean(a0 + 1);
            }
            return flag;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override sbyte getByte(int a0)
        {
            // The byte is read as an int and narrowed on return; staged values use byteValue.
            int i = 0;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    i = datum.byteValue();
                }
            }
            else
            {
                m_wasNull = 4;
                i = m_rset.getByte(a0 + 1);
            }
            return (sbyte)i;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override short getShort(int a0)
        {
            int i = 0;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                // Uses getLong, which sets m_wasNull itself, then checks the short range. A staged
                // 40000 is above 32767 and raises error 26, while -5 passes and is returned as -5.
                long l = getLong(a0);
                if (l > short.MaxValue || l < short.MinValue)
                {
                    DBError.throwSqlException(26,"getShort");
                }
                i = (int)l;
            }
            else
            {
                m_wasNull = 4;
                i = m_rset.getShort(a0 + 1);
            }
            return (short)i;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int getInt(int a0)
        {
            int i = 0;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // A staged null leaves the 0 set above.
                    i = datum.intValue();
                }
            }
            else
            {
                m_wasNull = 4;
                i = m_rset.getInt(a0 + 1);
            }
            return i;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override long getLong(int a0)
        {
            long l = 0L;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {

                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // longValue of the staged Datum; a staged null returns 0.
                    l = datum.longValue();
                }
            }
            else
            {
                m_wasNull = 4;
                l = m_rset.getLong(a0 + 1);
            }
            return l;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override float getFloat(int a0)
        {
            float f = (float)0;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // floatValue of the staged Datum; a staged null returns 0.
                    f = datum.floatValue();
                }
            }
            else
            {
                m_wasNull = 4;
                f = m_rset.getFloat(a0 + 1);
            }
            return f;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override double getDouble(int a0)
        {
            double d = 0.0;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // doubleValue of the staged Datum; a staged null returns 0.0.
                    d = datum.doubleValue();
                }
            }
            else
            {
                m_wasNull = 4;
                d = m_rset.getDouble(a0 + 1);
            }
            return d;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.math.BigDecimal getBigDecimal(int a0,
                                                            int a1)
        {
            java.math.BigDecimal bigdecimal = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // The scale a1 is applied to neither source; both paths return the value at
                    // its own scale.
                    bigdecimal = datum.bigDecimalValue();
                }
            }
            else
            {
                m_wasNull = 4;
                bigdecimal = m_rset.getBigDecimal(a0 + 1);
            }
            return bigdecimal;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override sbyte[] getBytes(int a0)
        {
            sbyte[] abyte0 = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // Staged values give their bytes through the Datum's getBytes.
                    abyte0 = datum.getBytes();
                }
            }
            else
            {
                m_wasNull = 4;
                abyte0 = m_rset.getBytes(a0 + 1);
            }
            return abyte0;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Date getDate(int a0)
        {
            java.sql.Date date = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // Staged values are converted by the Datum's dateValue.
                    date = datum.dateValue();
                }
            }
            else
            {
                m_wasNull = 4;
                date = m_rset.getDate(a0 + 1);
            }
            return date;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Time getTime(int a0)
        {
            java.sql.Time time = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // Staged values are converted by the Datum's timeValue.
                    time = datum.timeValue();
                }
            }
            else
            {
                m_wasNull = 4;
                time = m_rset.getTime(a0 + 1);
            }
            return time;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Timestamp getTimestamp(int a0)
        {
            java.sql.Timestamp timestamp = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // Staged values are converted by the Datum's timestampValue.
                    timestamp = datum.timestampValue();
                }
            }
            else
            {
                m_wasNull = 4;
                timestamp = m_rset.getTimestamp(a0 + 1);
            }
            return timestamp;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.InputStream getAsciiStream(int a0)
        {
            java.io.InputStream inputstream = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                // Takes the raw slot without conversion, so a stream staged by updateAsciiStream
                // comes back as that same object.
                object obj = getRowBufferAt(a0);
                m_wasNull = obj != null ? 2 : 1;
                if (obj != null)
                {
                    // A staged InputStream is returned itself; any other staged value is made into
                    // a Datum and read through asciiStreamValue.
                    if (obj is java.io.InputStream)
                    {
                        inputstream = (java.io.InputStream)obj;
                    }
                    else
                    {
                        Datum datum = getRowBufferDatumAt(a0);
                        inputstream = datum.asciiStreamValue();
                    }
                }
            }
            else
            {
                m_wasNull = 4;
                inputstream = m_rset.getAsciiStream(a0 + 1);
            }
            return inputstream;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.InputStream getUnicodeStream(int a0)
        {
            java.io.InputStream inputstream = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                object obj = getRowBufferAt(a0);
                m_wasNull = obj != null ? 2 : 1;
                if (obj != null)
                {
                    if (obj is java.io.InputStream)
                    {
                        inputstream = (java.io.InputStream)obj;
                    }
                    else
                    {
                        Datum datum = getRowBufferDatumAt(a0);
                        // A staged non-stream value has its bytes converted through the
                        // connection's DBConversion. RAW and CHAR data use different conversion
                        // modes, and any other Datum type raises error 4.
                        DBConversion dbconversion = m_conn.conversion;
                        sbyte[] abyte0 = datum.shareBytes();
                        if (datum is oracle.sql.RAW)
                        {
                            inputstream = dbconversion.ConvertStream(new java.io.ByteArrayInputStream(abyte0), 3);
                        }
                        else if (datum is CHAR)
                        {
                            inputstream = dbconversion.ConvertStream(new java.io.ByteArrayInputStream(abyte0), 1);
                        }
                        else
                        {
                            DBError.throwSqlException(4,"getUnicodeStream");
                        }
                    }
                }
            }
            else
            {
                m_wasNull = 4;
                inputstream = m_rset.getUnicodeStream(a0 + 1);
            }
            return inputstream;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.InputStream getBinaryStream(int a0)
        {
            java.io.InputStream inputstream = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                object obj = getRowBufferAt(a0);
                m_wasNull = obj != null ? 2 : 1;
                if (obj != null)
                {
                    // A staged InputStream is returned itself; any other staged value goes through
                    // binaryStreamValue.
                    if (obj is java.io.InputStream)
                    {
                        inputstream = (java.io.InputStream)obj;
                    }
                    else
                    {
                        Datum datum = getRowBufferDatumAt(a0);
                        inputstream = datum.binaryStreamValue();
                    }
                }
            }
            else
            {
                m_wasNull = 4;
                inputstream = m_rset.getBinaryStream(a0 + 1);
            }
            return inputstream;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override object getObject(int a0)
        {
            object obj = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                // Goes through getOracleObject, which runs the buffer test again and sets
                // m_wasNull; the next line stores the same result.
                Datum datum = getOracleObject(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // toJdbc gives the JDBC form of the staged Datum.
                    obj = datum.toJdbc();
                }
            }
            else
            {
                m_wasNull = 4;
                obj = m_rset.getObject(a0 + 1);
            }
            return obj;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.io.Reader getCharacterStream(int a0)
        {
            java.io.Reader reader = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                object obj = getRowBufferAt(a0);
                m_wasNull = obj != null ? 2 : 1;
                if (obj != null)
                {
                    // A Reader staged by updateCharacterStream is returned directly; other staged
                    // values go through characterStreamValue.
                    if ((obj is java.io.Reader))
                    {
                        reader = (java.io.Reader)obj;
                    }
                    else
                    {
                        Datum datum = getRowBufferDatumAt(a0);
                        reader = datum.characterStreamValue();
                    }
                }
            }
            else
            {
                m_wasNull = 4;
                reader = m_rset.getCharacterStream(a0 + 1);
            }
            return reader;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.math.BigDecimal getBigDecimal(int a0)
        {
            java.math.BigDecimal bigdecimal = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                // Same buffer path as the scaled overload, without a scale argument.
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    bigdecimal = datum.bigDecimalValue();
                }
            }
            else
            {
                m_wasNull = 4;
                bigdecimal = m_rset.getBigDecimal(a0 + 1);
            }
            return bigdecimal;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override object getObject(int a0,
                                          java.util.Dictionary a1)
        {
            object obj = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getOracleObject(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // Only STRUCT values use the type map a1; other Datum types ignore it.
                    if (datum is oracle.sql.STRUCT)
                    {
                        obj = ((oracle.sql.STRUCT)datum).toJdbc(a1);
                    }
                    else
                    {
                        obj = datum.toJdbc();
                    }
                }
            }
            else
            {
                m_wasNull = 4;
                obj = m_rset.getObject(a0 + 1, a1);
            }
            return obj;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc2.Ref getRef(int a0)
        {
            // Interface getter that returns getREF's result, so the buffer logic is kept in one
            // place; getBlob, getClob and getArray below do the same.
            return getREF(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc2.Blob getBlob(int a0)
        {
            return getBLOB(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc2.Clob getClob(int a0)
        {
            return getCLOB(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc2.Array getArray(int a0)
        {
            return getARRAY(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Date getDate(int a0,
                                               java.util.Calendar a1)
        {
            java.sql.Date date = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getOracleObject(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // A staged DATE applies the calendar directly; any other staged Datum is first
                    // turned into a DATE from its string value.
                    if (datum is DATE)
                    {
                        date = ((DATE)datum).dateValue(a1);
                    }
                    else
                    {
                        DATE date1 = new DATE(datum.stringValue());
                        DATE date2 = date1;
                        if (date2 != null)
                        {
                            date = date2.dateValue(a1);
                        }
                    }
                }
            }
            else
            {
                m_wasNull = 4;
                date = m_rset.getDate(a0 + 1, a1);
            }
            return date;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Time getTime(int a0,
                                               java.util.Calendar a1)
        {
            java.sql.Time time = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getOracleObject(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // Same DATE rule as getDate with a calendar, giving a Time.
                    if (datum is DATE)
                    {
                        time = ((DATE)datum).timeValue(a1);
                    }
                    else
                    {
                        DATE date = new DATE(datum.stringValue());
                        DATE date1 = date;
                        if (date1 != null)
                        {
                            time = date1.timeValue(a1);
                        }
                    }
                }
            }
            else
            {
                m_wasNull = 4;
                time = m_rset.getTime(a0 + 1, a1);
            }
            return time;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.Timestamp getTimestamp(int a0,
                                                         java.util.Calendar a1)
        {
            java.sql.Timestamp timestamp = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getOracleObject(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null)
                {
                    // Same DATE rule as getDate with a calendar, giving a Timestamp.
                    if (datum is DATE)
                    {
                        timestamp = ((DATE)datum).timestampValue(a1);
                    }
                    else
                    {
                        DATE date = new DATE(datum.stringValue());
                        DATE date1 = date;
                        if (date1 != null)
                        {
                            timestamp = date1.timestampValue(a1);
                        }
                    }
                }
            }
            else
            {
                m_wasNull = 4;
                timestamp = m_rset.getTimestamp(a0 + 1, a1);
            }
            return timestamp;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.ResultSet getCursor(int a0)
        {
            java.sql.ResultSet resultset = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getOracleObject(a0);
                m_wasNull = datum != null ? 2 : 1;
                // A staged value cannot be read as a cursor: wasNull is recorded and error 4 is
                // raised, even for a staged null.
                DBError.throwSqlException(4,"getCursor");
            }
            else
            {
                m_wasNull = 4;
                resultset = m_rset.getCursor(a0 + 1);
            }
            return resultset;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override ROWID getROWID(int a0)
        {
            ROWID rowid = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                // A staged value of another Datum class raises error 4 naming the method. A staged
                // null passes the check and comes back as null with wasNull true, and the typed
                // getters below follow the same rule.
                if (datum != null && !(datum is ROWID))
                {
                    DBError.throwSqlException(4,"getROWID");
                }
                rowid = (ROWID)datum;
            }
            else
            {
                m_wasNull = 4;
                rowid = m_rset.getROWID(a0 + 1);
            }
            return rowid;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override NUMBER getNUMBER(int a0)
        {
            NUMBER number = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is NUMBER))
                {
                    DBError.throwSqlException(4,"getNUMBER");
                }
                number = (NUMBER)datum;
            }
            else
            {
                m_wasNull = 4;
                number = m_rset.getNUMBER(a0 + 1);
            }
            return number;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override DATE getDATE(int a0)
        {
            DATE date = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is DATE))
                {
                    DBError.throwSqlException(4,"getDATE");
                }
                date = (DATE)datum;
            }
            else
            {
                m_wasNull = 4;
                date = m_rset.getDATE(a0 + 1);
            }
            return date;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override ARRAY getARRAY(int a0)
        {
            ARRAY array = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is ARRAY))
                {
                    DBError.throwSqlException(4,"getARRAY");
                }
                array = (ARRAY)datum;
            }
            else
            {
                m_wasNull = 4;
                array = m_rset.getARRAY(a0 + 1);
            }
            return array;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override STRUCT getSTRUCT(int a0)
        {
            STRUCT structure = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is STRUCT))
                {
                    DBError.throwSqlException(4,"getSTRUCT");
                }
                structure = (STRUCT)datum;
            }
            else
            {
                m_wasNull = 4;
                structure = m_rset.getSTRUCT(a0 + 1);
            }
            return structure;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override OPAQUE getOPAQUE(int a0)
        {
            OPAQUE opaque = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is OPAQUE))
                {
                    DBError.throwSqlException(4,"getOPAQUE");
                }
                opaque = (OPAQUE)datum;
            }
            else
            {
                m_wasNull = 4;
                opaque = m_rset.getOPAQUE(a0 + 1);
            }
            return opaque;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override REF getREF(int a0)
        {
            REF reftype = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is REF))
                {
                    DBError.throwSqlException(4,"getREF");
                }
                reftype = (REF)datum;
            }
            else
            {
                m_wasNull = 4;
                reftype = m_rset.getREF(a0 + 1);
            }
            return reftype;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override CHAR getCHAR(int a0)
        {
            CHAR _char = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is CHAR))
                {
                    DBError.throwSqlException(4,"getCHAR");
                }
                _char = (CHAR)datum;
            }
            else
            {
                m_wasNull = 4;
                _char = m_rset.getCHAR(a0 + 1);
            }
            return _char;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override RAW getRAW(int a0)
        {
            RAW raw = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is RAW))
                {
                    DBError.throwSqlException(4,"getRAW");
                }
                raw = (RAW)datum;
            }
            else
            {
                m_wasNull = 4;
                raw = m_rset.getRAW(a0 + 1);
            }
            return raw;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override BLOB getBLOB(int a0)
        {
            BLOB blob = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is BLOB))
                {
                    DBError.throwSqlException(4,"getBLOB");
                }
                blob = (BLOB)datum;
            }
            else
            {
                m_wasNull = 4;
                blob = m_rset.getBLOB(a0 + 1);
            }
            return blob;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override CLOB getCLOB(int a0)
        {
            CLOB clob = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is CLOB))
                {
                    DBError.throwSqlException(4,"getCLOB");
                }
                clob = (CLOB)datum;
            }
            else
            {
                m_wasNull = 4;
                clob = m_rset.getCLOB(a0 + 1);
            }
            return clob;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override BFILE getBFILE(int a0)
        {
            BFILE bfile = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                if (datum != null && !(datum is BFILE))
                {
                    DBError.throwSqlException(4,"getBFILE");
                }
                bfile = (BFILE)datum;
            }
            else
            {
                m_wasNull = 4;
                bfile = m_rset.getBFILE(a0 + 1);
            }
            return bfile;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override BFILE getBfile(int a0)
        {
            return getBFILE(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override CustomDatum getCustomDatum(int a0,
                                                   CustomDatumFactory a1)
        {
            // A null factory raises error 68 before m_wasNull is set, so wasNull still reports the
            // previous read.
            if (a1 == null)
            {
                DBError.throwSqlException(68);
            }
            CustomDatum customdatum = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                // The factory is called even for a staged null, which it receives as null with 0
                // as the second argument.
                customdatum = a1.create(datum, 0);
            }
            else
            {
                m_wasNull = 4;
                customdatum = m_rset.getCustomDatum(a0 + 1, a1);
            }
            return customdatum;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override ORAData getORAData(int a0,
                                           ORADataFactory a1)
        {
            if (a1 == null)
            {
                DBError.throwSqlException(68);
            }
            ORAData oradata = null;
            m_wasNull = 3;
            if (isOnInsertRow() ||
                (isUpdatingRow() && m_rowBuffer != null && (m_rowBuffer[a0] != null || m_nullIndicator[a0])))
            {
                Datum datum = getRowBufferDatumAt(a0);
                m_wasNull = datum != null ? 2 : 1;
                // Same as getCustomDatum: the factory also receives a staged null.
                oradata = a1.create(datum, 0);
            }
            else
            {
                m_wasNull = 4;
                oradata = m_rset.getORAData(a0 + 1, a1);
            }
            return oradata;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override java.sql.ResultSetMetaData getMetaData()
        {
            // Raises error 9 once the statement is closed.
            if (((OracleStatement)m_scrollStmt).closed == true)
            {
                DBError.throwSqlException(9,"getMetaData");
            }
            // Creates new metadata on every call from the statement, passing s_beginColumnIndex;
            // this is separate from the m_metadata cache used inside this class.
            OracleResultSetMetaData metadata =
                new OracleResultSetMetaData(m_conn,
                                            (OracleStatement)m_scrollStmt,
                                            s_beginColumnIndex);


            return metadata;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int findColumn(string name)
        {
            // Turns the underlying position into this class's index by subtracting one; a name
            // found at underlying column 3 gives 2.
            return m_rset.findColumn(name) - 1;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void setFetchDirection(int a0)
        {
            // Fetch direction and fetch size settings go to m_rset unchanged.
            m_rset.setFetchDirection(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int getFetchDirection()
        {
            return m_rset.getFetchDirection();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void setFetchSize(int a0)
        {
            m_rset.setFetchSize(a0);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override int getFetchSize()
        {
            return m_rset.getFetchSize();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override int getType()
        {
            return m_type;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override int getConcurrency()
        {
            return s_concurrencyType;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override bool rowUpdated()
        {
            // These three always report false, whatever insertRow, updateRow or deleteRow did.
            return false;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override bool rowInserted()
        {
            return false;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override bool rowDeleted()
        {
            return false;
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void insertRow()
        {
            // Only the insert row can be inserted; error 83 otherwise.
            if (isOnInsertRow() == false)
            {
                DBError.throwSqlException(83);
            }
            // The statement is prepared once and reused; the binds are filled from the buffer on
            // every call.
            prepare_insertRow_statement();
            prepare_insertRow_binds();
            // Any count other than exactly one inserted row raises error 85. The buffer is not
            // cleared here, so the staged values stay for another insertRow until moveToCurrentRow
            // or a cursor move.
            if (m_insertStmt.executeUpdate() != 1)
            {
                DBError.throwSqlException(85);
            }
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateRow()
        {
            // Error 84 when called on the insert row.
            if (isOnInsertRow())
            {
                DBError.throwSqlException(84);
            }
            // Counts the staged columns and fills m_idxColsChanged; when none are staged nothing
            // is sent and m_isUpdating is left as it is.
            int i = get_num_columns_changed();
            if (i > 0)
            {
                // Statement, binds, then execute: the binds follow the placeholder order fixed by
                // the statement text, and execute_updateRow reads the buffer before clearing it.
                prepare_updateRow_statement(i);
                prepare_updateRow_binds(i);
                execute_updateRow();
            }
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void deleteRow()
        {
            // Error 84 on the insert row, as in updateRow.
            if (isOnInsertRow())
            {
                DBError.throwSqlException(84);
            }
            // The delete targets the current row by its ROWID inside the revised query.
            prepare_deleteRow_statement();
            prepare_deleteRow_binds();
            // Zero deleted rows raise error 85.
            if (m_deleteStmt.executeUpdate() == 0)
            {
                DBError.throwSqlException(85);
            }
            // For a cached set, the row at getRow's position is also removed from the cache, but
            // only after the delete has succeeded.
            if (m_isCachedRset)
            {
                ((ScrollableResultSet)m_rset).removeRowInCache(getRow());
            }
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void refreshRow()
        {
            if (isOnInsertRow())
            {
                DBError.throwSqlException(84);
            }
            // Reloads the row through m_rset; staged values in the buffer are left as they are.
            m_rset.refreshRow();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void cancelRowUpdates()
        {
            // Only staged updates are discarded; insert-row values are left alone.
            if (m_isUpdating == true)
            {
                m_isUpdating = false;
                clearRowBuffer();
            }
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void moveToInsertRow()
        {
            // Already on the insert row: returns at once and keeps the staged values.
            if (isOnInsertRow())
            {
                return;
            }
            // Buffers get one slot per underlying column on first use and are then cleared. This
            // also drops values staged for the current row, while m_isUpdating itself is not
            // changed here.
            m_isInserting = true;
            if (m_rowBuffer == null)
            {
                m_rowBuffer = new object[getColumnCount()];
            }
            if (m_nullIndicator == null)
            {
                m_nullIndicator = new bool[getColumnCount()];
            }
            clearRowBuffer();
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void moveToCurrentRow()
        {
            // Discards the insert values; the underlying cursor never left the current row.
            if (m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateString(int a0,
                                          string a1)
        {
            // Strings go through updateObject, which converts them to the column's type.
            updateObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateNull(int a0)
        {
            // On the insert row a null slot makes insertRow bind SQL NULL for this column.
            setRowBufferAt(a0, null);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateBoolean(int a0,
                                           bool a1)
        {
            // Primitive values are boxed into java.lang wrappers and converted to the column's
            // type by updateObject; byte and short are boxed as Integer.
            updateObject(a0, new java.lang.Boolean(a1));
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateByte(int a0,
                                        sbyte a1)
        {
            updateObject(a0, new java.lang.Integer(a1));
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateShort(int a0,
                                         short a1)
        {
            updateObject(a0, new java.lang.Integer(a1));
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateInt(int a0,
                                       int a1)
        {
            updateObject(a0, new java.lang.Integer(a1));
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateLong(int a0,
                                        long a1)
        {
            updateObject(a0, new java.lang.Long(a1));
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateFloat(int a0,
                                         float a1)
        {
            updateObject(a0, new java.lang.Float(a1));
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateDouble(int a0,
                                          double a1)
        {
            updateObject(a0, new java.lang.Double(a1));
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateBigDecimal(int a0,
                                              java.math.BigDecimal a1)
        {
            updateObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateBytes(int a0,
                                         sbyte[] a1)
        {
            updateObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateDate(int a0,
                                        java.sql.Date a1)
        {
            updateObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateTime(int a0,
                                        java.sql.Time a1)
        {
            updateObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateTimestamp(int a0,
                                             java.sql.Timestamp a1)
        {
            updateObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateAsciiStream(int a0,
                                               java.io.InputStream a1,
                                               int a2)
        {
            // A null stream, or a length of 0 or less, stages null instead.
            if (a1 != null && a2 > 0)
            {
                // _MIN_STREAM_SIZE is the byte limit for reading the stream into a string now. It
                // is halved with integer division for a UCS2 character set, so a limit of 101
                // would become 50.
                int limit = _MIN_STREAM_SIZE;
                if (m_conn.conversion.isUcs2CharSet() == true)
                {
                    limit = _MIN_STREAM_SIZE / 2;
                }
                if (a2 <= limit)
                {
                    try
                    {
                        sbyte[] abyte0 = new sbyte[a2];
                        // Reads repeat until a2 bytes or end of stream. Only the bytes actually read
                        // become the string, so a stream shorter than a2 yields a shorter value. The
                        // stream is closed here because it is fully consumed.
                        int i = 0;
                        int r;
                        while (i < a2 && (r = a1.read(abyte0, i, a2 - i)) > 0)
                        {
                            i += r;
                        }
                        a1.close();
                        string s = com.ms.vjsharp.lang.StringImpl.createString(abyte0, 0, i);
                        updateString(a0, s);
                    }
                    catch (java.io.IOException ioexception)
                    {
                        DBError.throwSqlException(ioexception);
                    }
                    return;
                }
                // Longer streams are staged unread with their declared length and ASCII_STREAM,
                // and insertRow or updateRow later binds them with setAsciiStream.
                int[] ai = new int[2];
                ai[0] = a2;
                ai[1] = 1;
                setRowBufferAt(a0, a1, ai);
                return;
            }
            // Null stream or nonpositive length: the column is staged as null.
            setRowBufferAt(a0, null);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateBinaryStream(int a0,
                                                java.io.InputStream a1,
                                                int a2)
        {
            if (a1 != null && a2 > 0)
            {
                // Same split as updateAsciiStream, but the byte limit is not halved.
                if (a2 <= _MIN_STREAM_SIZE)
                {
                    try
                    {
                        sbyte[] abyte0 = new sbyte[a2];
                        // Reads repeat until a2 bytes or end of stream. A stream shorter than a2
                        // yields a shorter staged value.
                        int n = 0;
                        int r;
                        while (n < a2 && (r = a1.read(abyte0, n, a2 - n)) > 0)
                        {
                            n += r;
                        }
                        a1.close();
                        // Example: a2 = 10 with only 6 bytes available gives a 6-byte array.
                        if (n < a2)
                        {
                            sbyte[] abyte1 = new sbyte[n];
                            System.Array.Copy(abyte0, abyte1, n);
                            abyte0 = abyte1;
                        }
                        updateBytes(a0, abyte0);
                    }
                    catch (java.io.IOException ioexception)
                    {
                        DBError.throwSqlException(ioexception);
                    }
                    return;
                }
                // Longer streams are staged unread with their declared length and BINARY_STREAM.
                int[] ai = new int[2];
                ai[0] = a2;
                ai[1] = 2;
                setRowBufferAt(a0, a1, ai);
                return;
            }
            setRowBufferAt(a0, null);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateCharacterStream(int a0,
                                                   java.io.Reader a1,
                                                   int a2)
        {
            if (a1 != null && a2 > 0)
            {
                // The limit is in characters and comes from integer divisions. With an NLS ratio
                // of 1 and at most 3 bytes per character it is 4000 / 1 / 3 = 1333, so 1333
                // characters are read inline and 1334 are staged as a Reader.
                if (a2 <= 4000 / m_conn.db_access.getNlsRatio() / m_conn.conversion.getMaxCharbyteSize())
                {
                    try
                    {
                        char[] ac = new char[a2];
                        int n = 0;
                        int r;
                        while (n < a2 && (r = a1.read(ac, n, a2 - n)) > 0)
                        {
                            n += r;
                        }
                        a1.close();
                        // Only the characters actually read are used, so a reader that returns
                        // fewer than a2 characters yields a shorter string.
                        updateString(a0, new string(ac, 0, n));
                    }
                    catch (java.io.IOException ioexception)
                    {
                        DBError.throwSqlException(ioexception);
                    }
                    return;
                }
                // A Reader entry holds only the length; for a Reader the binders read just
                // m_typeInfo[k][0], so no stream kind is needed.
                int[] ai = new int[1];
                ai[0] = a2;
                setRowBufferAt(a0, a1, ai);
                return;
            }
            // Null reader or nonpositive length stages null.
            setRowBufferAt(a0, null);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateObject(int a0,
                                          object a1,
                                          int a2)
        {
            // The scale or length a2 is not used.
            updateObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateObject(int a0,
                                          object a1)
        {
            Datum datum = null;
            if (a1 != null)
            {
                // A Datum is staged as given. Any other object is converted now to the column type
                // from m_rset's metadata at a0 + 1, so a conversion error shows up here rather
                // than at updateRow.
                if (a1 is Datum)
                {
                    datum = (Datum)a1;
                }
                else
                {
                    datum = SQLUtil.makeOracleDatum(m_conn, a1, getInternalMetadata().getColumnType(a0 + 1), null);
                }
            }
            // A null a1 stages null.
            setRowBufferAt(a0, datum);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void updateOracleObject(int a0,
                                                Datum a1)
        {
            // The Datum is staged without conversion; the typed update methods below all end here.
            setRowBufferAt(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateROWID(int a0,
                                         ROWID a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateNUMBER(int a0,
                                          NUMBER a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateDATE(int a0,
                                        DATE a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateARRAY(int a0,
                                         ARRAY a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateSTRUCT(int a0,
                                          STRUCT a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateOPAQUE(int a0,
                                          OPAQUE a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateREF(int a0,
                                       REF a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateCHAR(int a0,
                                        CHAR a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateRAW(int a0,
                                       RAW a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateBLOB(int a0,
                                        BLOB a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateCLOB(int a0,
                                        CLOB a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateBFILE(int a0,
                                         BFILE a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateBfile(int a0,
                                         BFILE a1)
        {
            updateOracleObject(a0, a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateCustomDatum(int a0,
                                               CustomDatum a1)
        {
            // Converted to a Datum with m_conn before it is staged; updateORAData below does the
            // same.
            Datum datum = a1.toDatum(m_conn);
            updateOracleObject(a0, datum);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateORAData(int a0,
                                           ORAData a1)
        {
            Datum datum = a1.toDatum(m_conn);
            updateOracleObject(a0, datum);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateRef(int a0,
                                       oracle.jdbc2.Ref a1)
        {
            // The interface value is cast to the Oracle class, so an object of any other class
            // fails the cast; updateBlob, updateClob and updateArray work the same way.
            updateREF(a0, (REF)a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateBlob(int a0,
                                        oracle.jdbc2.Blob a1)
        {
            updateBLOB(a0, (BLOB)a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateClob(int a0,
                                        oracle.jdbc2.Clob a1)
        {
            updateCLOB(a0, (CLOB)a1);
        }

        /// <summary>
        /// METHOD - PUBLIC
        /// </summary>
        public override void updateArray(int a0,
                                         oracle.jdbc2.Array a1)
        {
            updateARRAY(a0, (ARRAY)a1);
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private int getColumnCount()
        {
            // Computed once and cached; 0 marks it as not yet computed.
            if (m_columnCount == 0)
            {
                if (m_rset is OracleResultSetImpl)
                {
                    // For a plain result set the number of define slots is used when there are
                    // defines, otherwise the metadata column count; a ScrollableResultSet reports
                    // its own count.
                    if (((OracleResultSetImpl)m_rset).statement.defines != null)
                    {
                        m_columnCount = ((OracleResultSetImpl)m_rset).statement.defines.getNoOfArgs();
                    }
                    else
                    {
                        m_columnCount = getInternalMetadata().getColumnCount();
                    }
                }
                else
                {
                    m_columnCount = ((ScrollableResultSet)m_rset).getColumnCount();
                }
            }
            return m_columnCount;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private java.sql.ResultSetMetaData getInternalMetadata()
        {
            // m_rset's metadata is fetched on first use and cached, unlike getMetaData, which
            // builds new metadata on each call.
            if (m_metadata == null)
            {
                m_metadata = m_rset.getMetaData();
            }
            return m_metadata;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void cancelRowChanges()
        {
            // Same discard sequence as the cursor move methods.
            if (m_isInserting == true && m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
            if (m_isUpdating == true)
            {
                cancelRowUpdates();
            }
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        public virtual bool isOnInsertRow()
        {
            return m_isInserting;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void cancelRowInserts()
        {
            // Discards only insert-row values.
            if (m_isInserting == true)
            {
                m_isInserting = false;
                clearRowBuffer();
            }
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        public virtual bool isUpdatingRow()
        {
            return m_isUpdating;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void clearRowBuffer()
        {
            // The arrays keep their size and are emptied in place, so later staging reuses them.
            if (m_rowBuffer != null)
            {
                for (int i = 0; i < m_rowBuffer.Length; i++)
                {
                    m_rowBuffer[i] = null;
                }
            }
            if (m_nullIndicator != null)
            {
                for (int j = 0; j < m_nullIndicator.Length; j++)
                {
                    m_nullIndicator[j] = false;
                }
            }
            // m_typeInfo entries are zeroed rather than removed, so a stale entry reads as length
            // 0 and kind 0.
            if (m_typeInfo != null)
            {
                for (int k = 0; k < m_typeInfo.Length; k++)
                {
                    if (m_typeInfo[k] != null)
                    {
                        for (int l = 0; l < m_typeInfo[k].Length; l++)
                        {
                            m_typeInfo[k][l] = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stages a value for user column a0 of the current or insert row; a stream or reader
        /// comes with its length and kind in typeInfo. Outside the insert row the row is then being
        /// updated. The null indicator is left as it is (see updateNull).
        /// </summary>
        private void setRowBufferAt(int a0, object a1, int[] typeInfo)
        {
            // Accepts 1 to count - 1. With 4 underlying columns, indexes 1, 2 and 3 pass, while 0
            // and 4 raise error 68.
            if (a0 < s_beginColumnIndex || a0 > getColumnCount() - 1)
            {
                DBError.throwSqlException(68, "setRowBufferAt");
            }
            // Staging outside the insert row marks the current row as being updated, so reads of
            // staged columns then come from the buffer.
            if (!m_isInserting)
            {
                m_isUpdating = true;
            }
            // Allocated on first need, including when the first change is an update rather than an
            // insert.
            if (m_rowBuffer == null)
            {
                m_rowBuffer = new object[getColumnCount()];
            }
            if (m_nullIndicator == null)
            {
                m_nullIndicator = new bool[getColumnCount()];
            }
            m_rowBuffer[a0] = a1;
            // Only stream values replace the entry. A plain value leaves any earlier entry in
            // place, and the binders ignore it because they check the object's type first.
            if (typeInfo != null)
            {
                if (m_typeInfo == null)
                {
                    m_typeInfo = new int[getColumnCount()][];
                }
                m_typeInfo[a0] = typeInfo;
            }
        }

        /// <summary>
        /// Runs the update of the current row (error 85 when no row was updated); a cached row
        /// takes the new values, and the staged values are dropped.
        /// </summary>
        private void execute_updateRow()
        {
            // Zero updated rows raise error 85 and keep the staged values.
            if (m_updateStmt.executeUpdate() == 0)
            {
                DBError.throwSqlException(85);
            }
            // The cached row takes each changed column's Datum, with the buffer index raised by
            // one for the cache. This has to run before clearRowBuffer empties the buffer.
            if (m_isCachedRset)
            {
                int changed = get_num_columns_changed();
                for (int i = 0; i < changed; i++)
                {
                    int column = m_idxColsChanged[i];
                    ((ScrollableResultSet)m_rset).setCurrentRowValueAt(this, column + 1, getRowBufferDatumAt(column));
                }
            }
            // A successful update ends the update state and drops the staged values.
            m_isUpdating = false;
            clearRowBuffer();
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void setRowBufferAt(int a0,
                                    Datum a1)
        {
            // Plain values carry no stream info.
            setRowBufferAt(a0, a1, null);
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private Datum getRowBufferDatumAt(int a0)
        {
            // Same range rule as setRowBufferAt.
            if (a0 < s_beginColumnIndex || a0 > getColumnCount() - 1)
            {
                DBError.throwSqlException(68,"getRowBufferDatumAt");
            }
            Datum datum = null;
            if (m_rowBuffer != null)
            {
                object obj = m_rowBuffer[a0];
                if (obj != null)
                {
                    if (obj is Datum)
                    {
                        datum = (Datum)obj;
                    }
                    else
                    {
                        // A non-Datum value is converted to the column's type and written back, so
                        // the slot holds a Datum after its first read and later reads skip the
                        // conversion.
                        datum = SQLUtil.makeOracleDatum(m_conn,
                                                        obj,
                                                        getInternalMetadata().getColumnType(a0 + 1),
                                                        null);
                        m_rowBuffer[a0] = datum;
                    }
                }
            }
            return datum;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private object getRowBufferAt(int a0)
        {
            // Returns the slot without conversion, so streams and readers come back as they were
            // stored.
            if (a0 < s_beginColumnIndex || a0 > getColumnCount() - 1)
            {
                DBError.throwSqlException(68,"getRowBufferDatumAt");
            }
            if (m_rowBuffer != null)
            {
                return m_rowBuffer[a0];
            }
            return null;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private bool isRowBufferUpdatedAt(int a0)
        {
            // Same test the getters use to decide whether a column has a staged value.
            if (m_rowBuffer == null)
            {
                return false;
            }
            if (m_rowBuffer[a0] == null && !m_nullIndicator[a0])
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void prepare_insertRow_statement()
        {
            // Built once as "insert into (" + original query + ") values ( ?, ?, ? )", with one
            // placeholder per user column; with 4 underlying columns the loop runs for 1 to 3 and
            // writes three.
            if (m_insertStmt == null)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
                stringbuffer.append("insert into (");
                stringbuffer.append(m_scrollStmt.getOriginalSql());
                stringbuffer.append(") values ( ");
                for (int i = s_beginColumnIndex; i < getColumnCount(); i++)
                {
                    if (i != s_beginColumnIndex)
                    {
                        stringbuffer.append(", ");
                    }
                    stringbuffer.append("?");
                }
                stringbuffer.append(")");
                m_insertStmt = (OraclePreparedStatement)m_conn.prepareStatement(stringbuffer.ToString());
            }
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void prepare_insertRow_binds()
        {
            // Binds for the query's own parameters come first; the returned index is where the
            // column values start.
            int start_bind_idx = 1;
            start_bind_idx = prepare_subquery_binds(m_insertStmt, start_bind_idx);
            for  (int i = s_beginColumnIndex; i < getColumnCount(); i++)
			{
				object obj = getRowBufferAt(i);
				if (obj!=null)
				{
					if (obj is java.io.Reader)
					{
						// Column i binds at position start + i - 1. With no query binds start is
						// 1, so columns 1 to 3 bind at 1 to 3; with two query binds start is 3, so
						// they bind at 3 to 5.
						m_insertStmt.setCharacterStream(start_bind_idx + i - 1, (java.io.Reader) obj, m_typeInfo[i][0]);
					}
					else if (obj is java.io.InputStream)
					{
						// The stored stream kind selects the setter; any other kind binds nothing
						// at that position.
						switch (m_typeInfo[i][1])
						{
							case BINARY_STREAM:
								m_insertStmt.setBinaryStream(start_bind_idx + i - 1, (java.io.InputStream) obj, m_typeInfo[i][0]);
								break;
							case ASCII_STREAM:
								m_insertStmt.setAsciiStream(start_bind_idx + i - 1, (java.io.InputStream) obj, m_typeInfo[i][0]);
								break;
						}
					}
					else
					{
						// Other staged values are converted, if needed, by getRowBufferDatumAt and
						// bound as Oracle objects.
						Datum datum = getRowBufferDatumAt(i);
						m_insertStmt.setOracleObject(start_bind_idx + i - 1, datum);
					}
				}
				else
				{
					// Every unstaged column binds SQL NULL, so each column not set on the insert
					// row is inserted as null.
					if (m_metadata == null)
					{
						m_metadata = m_rset.getMetaData();
					}
					int sqlType = m_metadata.getColumnType(i + 1);
					// For these five type codes the column's type name is passed as well; the
					// other types need only the code.
					if (sqlType == 2006 || sqlType == 2002 || sqlType == 2008 || sqlType == 2007 || sqlType == 2003)
					{
						m_insertStmt.setNull(start_bind_idx + i - 1, sqlType, m_metadata.getColumnTypeName(i + 1));
					}
					else
					{
						m_insertStmt.setNull(start_bind_idx + i - 1, sqlType);
					}
				}
			}
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void execute_insertRow()
        {
            // Same check as insertRow: anything other than one inserted row raises error 85.
            if (m_insertStmt.executeUpdate() != 1)
            {
                DBError.throwSqlException(85);
            }
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private int get_num_columns_changed()
        {
            // Scans indexes 1 to count - 1 and writes each staged one into m_idxColsChanged. With
            // slots 1 and 3 holding values and slot 2 empty, it returns 2 and the array starts
            // with 1 and 3.
            int i = 0;
            if (m_idxColsChanged == null)
            {
                m_idxColsChanged = new int[getColumnCount()];
            }
            if (m_rowBuffer != null)
            {
                for (int j = s_beginColumnIndex; j < getColumnCount(); j++)
                {
                    // A slot counts when it holds a value, or when it is null with its null
                    // indicator set.
                    if (m_rowBuffer[j] != null || (m_rowBuffer[j] == null && m_nullIndicator[j]))
                    {
                        m_idxColsChanged[i++] = j;
                    }
                }
            }
            return i;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void prepare_updateRow_statement(int a0)
        {
            // The previous update statement is closed first, since a new one is prepared on every
            // call.
            if (m_updateStmt != null)
            {
                m_updateStmt.close();
            }
            java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
            if (m_updateSql1 == null)
            {
                java.lang.StringBuffer stringbuffer1 = new java.lang.StringBuffer();
                stringbuffer1.append("update (");
                // The update prefix uses the revised query, whereas insert uses the original
                // query.
                stringbuffer1.append(m_scrollStmt.getRevisedSql());
                stringbuffer1.append(") set ");
                m_updateSql1 = stringbuffer1.ToString();
            }
            stringbuffer.append(m_updateSql1);
            if (m_rowBuffer != null)
            {
                // Adds one "name = ? " per changed column, named from metadata at buffer index +
                // 1. Changed columns 1 and 3 named A and C give "update (q) set A = ? , C = ?
                // WHERE  ROWID = ? ".
                for (int i = 0; i < a0; i++)
                {
                    if (i > 0)
                    {
                        stringbuffer.append(", ");
                    }
                    if (m_metadata == null)
                    {
                        m_metadata = m_rset.getMetaData();
                    }
                    stringbuffer.append(m_metadata.getColumnName(m_idxColsChanged[i] + 1));
                    stringbuffer.append(" = ? ");
                }
            }
            java.lang.StringBuffer stringbuffer2 = new java.lang.StringBuffer();
            // The ROWID predicate is cached too and is always the last placeholder.
            if (m_updateSql2 == null)
            {
                stringbuffer2.append(" WHERE ");
                stringbuffer2.append(" ROWID = ? ");
                m_updateSql2 = stringbuffer2.ToString();
            }
            stringbuffer.append(m_updateSql2);
            m_updateStmt = (OraclePreparedStatement)m_conn.prepareStatement(stringbuffer.ToString());
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void prepare_updateRow_binds(int a0)
        {
            // Placeholders are filled in statement order: query binds, then one per changed column
            // in m_idxColsChanged order, then the row's ROWID value.
            int i = 1;
            i = prepare_subquery_binds(m_updateStmt, i);
            for (int j = 0; j < a0; j++)
            {
                int k = m_idxColsChanged[j];
                object obj = getRowBufferAt(k);
                if (obj != null)
                {
                    if (obj is java.io.Reader)
                    {
                        m_updateStmt.setCharacterStream(i++, (java.io.Reader) obj, m_typeInfo[k][0]);
                    }
                    else if (obj is java.io.InputStream)
                    {
                        // A stream of another kind binds nothing and does not advance i.
                        if (m_typeInfo[k][1] == BINARY_STREAM)
                        {
                            m_updateStmt.setBinaryStream(i++, (java.io.InputStream) obj, m_typeInfo[k][0]);
                        }
                        else if (m_typeInfo[k][1] == ASCII_STREAM)
                        {
                            m_updateStmt.setAsciiStream(i++, (java.io.InputStream) obj, m_typeInfo[k][0]);
                        }
                    }
                    else
                    {
                        Datum datum = getRowBufferDatumAt(k);
                        m_updateStmt.setOracleObject(i++, datum);
                    }
                }
                else
                {
                    // A changed column whose slot is null binds SQL NULL with its type code.
                    if (m_metadata == null)
                    {
                        m_metadata = m_rset.getMetaData();
                    }
                    int sqlType = m_metadata.getColumnType(k + 1);
                    if (sqlType == 2006 || sqlType == 2002 || sqlType == 2008 || sqlType == 2007 || sqlType == 2003)
                    {
                        m_updateStmt.setNull(i++, sqlType, m_metadata.getColumnTypeName(k + 1));
                    }
                    else
                    {
                        m_updateStmt.setNull(i++, sqlType);
                    }
                }
            }
            // The value compared with ROWID takes the position right after the last changed
            // column.
            prepare_compare_self_binds(m_updateStmt, i);
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void prepare_deleteRow_statement()
        {
            // Built once from the revised query with a ROWID predicate, so the only binds are the
            // query's parameters and the row's ROWID value.
            if (m_deleteStmt == null)
            {
                java.lang.StringBuffer stringbuffer = new java.lang.StringBuffer();
                stringbuffer.append("delete from (");
                stringbuffer.append(m_scrollStmt.getRevisedSql());
                stringbuffer.append(") where ");
                stringbuffer.append(" ROWID = ? ");
                m_deleteStmt = (OraclePreparedStatement)m_conn.prepareStatement(stringbuffer.ToString());
            }
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void prepare_deleteRow_binds()
        {
            int i = 1;
            // Query binds first, then the ROWID value at the returned position.
            i = prepare_subquery_binds(m_deleteStmt, i);
            prepare_compare_self_binds(m_deleteStmt, i);
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void execute_deleteRow()
        {
            // Same checks and cache removal as deleteRow.
            if (m_deleteStmt.executeUpdate() == 0)
            {
                DBError.throwSqlException(85);
            }
            if (m_isCachedRset)
            {
                ((ScrollableResultSet)m_rset).removeRowInCache(getRow());
            }
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void prepare_compare_self_sql(java.lang.StringBuffer a0)
        {
            // Appends the same ROWID predicate that the update and delete texts contain.
            a0.append(" ROWID = ? ");
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private int prepare_compare_self_binds(OraclePreparedStatement a0,
                                               int a1)
        {
            // Binds the current row's underlying first column at position a1 and returns the next
            // position, a1 + 1.
            m_rset.getOracleObject(s_beginColumnIndex);
            a0.setOracleObject(a1, m_rset.getOracleObject(s_beginColumnIndex));
            return a1 + 1;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private int prepare_subquery_binds(OraclePreparedStatement a0,
                                           int a1)
        {
            // Copies the scroll statement's bind values: item k goes to setItem index a1 - 1 + k,
            // with its type and its bytes from row 0 of the data set. The return value is the bind
            // count + 1, so 1 with no binds and 3 with two.
            int i = a1 - 1;
            int j = 0;
            oracle.jdbc.dbaccess.DBDataSet dbdataset = m_scrollStmt.getBinds();
            if (dbdataset != null)
            {
                j = dbdataset.getNoOfArgs();
                for (int k = 0; k < j; k++)
                {
                    a0.setItem(i++, dbdataset.getType(k), dbdataset.getBytesItem(k, 0));
                }
            }
            return j + 1;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void setIsNull(int a0)
        {
            // Stores the given code as is; wasNull understands only 1, 2 and 4.
            m_wasNull = a0;
        }

        /// <summary>
        /// METHOD - INTERNAL
        /// </summary>
        private void setIsNull(bool a0)
        {
            // true stores 1 (null) and false stores 2 (not null), the same codes the getters use
            // for staged values.
            if (a0 == true)
            {
                m_wasNull = 1;
            }
            else
            {
                m_wasNull = 2;
            }
        }
    }
}
