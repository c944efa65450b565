/*
 * Binds parameter values into a reusable input bind set (binds_in) and runs them. Each bound row
 * sits at the slot given by m_currentRank. A row runs at once, or is queued as an Oracle-style
 * batch (setExecuteBatch) that executeUpdate sends when the rank reaches the batch size, or as a
 * JDBC-style batch (addBatch, executeBatch); m_batchStyle keeps the two batch styles apart. The
 * typed setters turn values into bytes or datums and store them through setItem or an ADT bind
 * call after checkBindTypes, which flushes queued rows and forces a re-parse when a position's
 * type changes. When isRegularResultSet is false, execution goes through
 * doScrollPstmtExecuteUpdate, which may rewrite the SQL with a row identifier. close hands the
 * statement to the connection's implicit or explicit cache, and the enter and exit methods move
 * cacheState between ACTIVE, CACHED and CLOSED.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.io;
using java.math;
using java.sql;
using java.util;
using oracle.jdbc.oracore;
namespace oracle.jdbc.driver
{

    /// <summary>
    /// The bind, batch and cache state lives in fields shared with OracleStatement: binds_in,
    /// binds_out, m_currentRank, batch, sql_kind, need_to_parse and cacheState. The methods here
    /// read and change that state in an order that the comments below follow.
    /// </summary>
    [JavaInterfaces("2;oracle/jdbc/internal/OraclePreparedStatement;oracle/jdbc/driver/ScrollRsetStatement;")]
    public class OraclePreparedStatement : OracleStatement, oracle.jdbc.@internal.OraclePreparedStatement, ScrollRsetStatement {
        /// <summary>
        /// Delegates to the full constructor with 1003 and 1007 as the result-set type and
        /// concurrency arguments, so callers that give no type get those two values.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OraclePreparedStatement(OracleConnection conn, string sql, int batchValue, int prefetch)
            : this(conn,sql,batchValue,prefetch,1003,1007) {
        }
        /// <summary>
        /// Sets up a statement that holds sql unparsed: parsing is deferred through need_to_parse,
        /// and the bind set is sized by batchValue.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OraclePreparedStatement(OracleConnection conn, string sql, int batchValue, int prefetch, int resultSetType, int resultSetConcurrency)
            : base(conn,batchValue,prefetch,resultSetType,resultSetConcurrency) {
            this.check_bind_types = (bool)true;
            this.has_ref_cursors = (bool)false;
            this.m_batchStyle = (short)0;
            // statementType is passed to the connection as part of the implicit cache key in
            // privateClose, together with sql_query and m_userRsetType.
            this.statementType = 1;
            this.need_to_parse = true;
            this.has_ref_cursors = (bool)false;
            // Resets the result state inherited from OracleStatement before any SQL is attached.
            this.prepare_for_new_result(true);
            this.sql_query = sql;
            // The unchanged text is kept apart from sql_query because doScrollPstmtExecuteUpdate
            // may replace sql_query with a rewritten form and must be able to restore it.
            this.m_originalSql = sql;
            // Marks the parameters for clearing, the same flag that clearParameters, clearBatch
            // and cleanup set.
            this.clear_params = true;
            this.m_binds = null;
            this.m_scrollRsetTypeSolved = false;
            this.premature_batch_count = (short)0;
            // The input bind set is created before parseSqlKind. The stream-size limits below
            // depend on the server version reported by the connection.
            this.binds_in = conn.db_access.createDBDataSet(conn,this,batchValue,(short)1);
            // parseSqlKind fills in sql_kind. Later, sql_kind 0 sends execute to executeQuery,
            // sql_kind 2 enables Oracle-style queuing in executeUpdate, and sql_kind 1 makes the
            // stream setters read values fully into memory.
            this.parseSqlKind();
            // Servers with version 8000 or higher accept larger inline values, so they get higher
            // thresholds for switching to streamed binds.
            if (conn.db_access.getVersionNumber() >= 8000) {
                // For example, on an 8000-or-later server a 1500-byte binary stream stays at or
                // below 2000 and is read into memory, while on an older server it is above 255 and
                // is bound as a stream.
                this.min_binary_stream_size = (int)2000;
                this.min_ascii_stream_size = (int)4000;
            } else {
                this.min_binary_stream_size = (int)255;
                this.min_ascii_stream_size = (int)2000;
            }
        }
        /// <summary>
        /// Set when the parameter types of a row must match those of earlier rows (see
        /// checkBindTypes); has_ref_cursors when an out parameter returns a cursor.
        /// </summary>
        [JavaFlags(0)]
        public bool check_bind_types;
        [JavaFlags(0)]
        public bool has_ref_cursors;
        /// <summary>
        /// 0 no batching chosen yet, 1 Oracle-style (setExecuteBatch), 2 JDBC-style (addBatch).
        /// </summary>
        [JavaFlags(0)]
        public int m_batchStyle;
        /// <summary>
        /// The binds of the last execution, for a scrollable result set to run again with.
        /// </summary>
        [JavaFlags(0)]
        public oracle.jdbc.dbaccess.DBDataSet m_binds;
        /// <summary>
        /// Starts false and is set to true only at the end of a successful
        /// doScrollPstmtExecuteUpdate.
        /// </summary>
        [JavaFlags(0)]
        public bool m_scrollRsetTypeSolved;
        /// <summary>
        /// Rows sent early because a parameter type changed within an Oracle-style batch; they
        /// count towards the next executeUpdate's result.
        /// </summary>
        [JavaFlags(0)]
        public int premature_batch_count;
        /// <summary>
        /// Sizes from which binary and character values are bound as streams.
        /// </summary>
        [JavaFlags(0)]
        public int min_binary_stream_size;
        /// <summary>
        /// The ASCII threshold is used through db_access.getMinAsciiStreamSize in setAsciiStream.
        /// setUnicodeStream and setCharacterStream scale it into a character count.
        /// </summary>
        [JavaFlags(0)]
        public int min_ascii_stream_size;

        /// <summary>
        /// Runs the statement with the parameters set and returns its rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual ResultSet executeQuery() {
            // Fails on a closed statement before any bind state is touched.
            this.ensureOpen();
            // A pending JDBC-style batch must be executed or cleared first, so its rows cannot be
            // mixed into a query run.
            this.checkIfJdbcBatchExists();
            this.executionType = OracleStatement.EXECUTE_QUERY;
            // Statements that need a scrollable or sensitive result go through
            // doScrollPstmtExecuteUpdate, which builds m_scrollRset. That object is returned
            // instead of a plain result set.
            if (!this.isRegularResultSet()) {
                this.doScrollPstmtExecuteUpdate();
                return this.m_scrollRset;
            }
            this.prepare_for_new_result(true);
            // Closes the row at the current rank so that its values, and any out binds, take part
            // in the execution.
            this.binds_in.rowCompleted((int)this.m_currentRank);
            if (this.binds_out != null) {
                this.binds_out.rowCompleted((int)this.m_currentRank);
            }
            this.doExecuteWithTimeout();
            // Keeping the executed bind set lets a scroll result set run the query again with the
            // same values (see getBinds).
            this.m_binds = this.binds_in;
            // The new result set reads its rows through this statement, so later calls on the
            // statement affect it.
            this.current_result_set = new OracleResultSetImpl(this.connection,this);
            return this.current_result_set;
        }

        /// <summary>
        /// Adds the current parameters as a row; with Oracle-style batching the rows are sent
        /// only when the batch is full (the result is 0 until then), otherwise at once. Returns
        /// the rows processed, including rows sent early by a parameter type change.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int executeUpdate() {
            this.ensureOpen();
            this.checkIfJdbcBatchExists();
            this.executionType = OracleStatement.EXECUTE_UPDATE;
            if (!this.isRegularResultSet()) {
                // On the scroll path the result is the valid_rows count from
                // doScrollPstmtExecuteUpdate, and no Oracle-style queuing applies.
                return this.doScrollPstmtExecuteUpdate();
            }
            // The row just set is completed before the rank moves on, so the next setter call
            // fills a new slot.
            this.binds_in.rowCompleted((int)this.m_currentRank);
            if (this.binds_out != null) {
                this.binds_out.rowCompleted((int)this.m_currentRank);
            }
            ++this.m_currentRank;
            // Only sql_kind 2 statements queue rows. For example, with batch 5 the first four
            // calls return 0 and the fifth sends all five rows and returns their count.
            if (this.sql_kind == 2 && this.m_currentRank < this.batch) {
                return 0;
            }
            // Rows that checkBindTypes sent early because of a type change are added here. For
            // example, 2 rows sent early plus 3 sent now gives 5.
            int count = this.sendBatch() + this.premature_batch_count;
            // Reset so that the early rows are counted only once.
            this.premature_batch_count = 0;
            return count;
        }

        /// <summary>
        /// True for a query, whose rows getResultSet then gives; other statements run as
        /// executeUpdate does.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool execute() {
            // A query runs through executeQuery so that getResultSet has rows, and true is
            // returned. Any other kind runs as an update and false is returned.
            if (this.sql_kind == 0) {
                this.executeQuery();
                return true;
            }
            this.executionType = OracleStatement.EXECUTE_NORMAL;
            this.executeUpdate();
            return false;
        }

        /// <summary>
        /// Sends the queued rows and returns the rows processed; 0 when none are queued.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int sendBatch() {
            // With no rows queued nothing is executed. This lets privateClose and
            // set_execute_batch call it unconditionally.
            if (this.m_currentRank <= 0) {
                return 0;
            }
            try {
                this.prepare_for_new_result(true);
                this.doExecuteWithTimeout();
                this.m_binds = this.binds_in;
                // Only sql_kind 2 statements report the server's valid_rows. Any other kind
                // returns 0 even after executing.
                return (this.sql_kind == 2) ? this.valid_rows : 0;
            } finally {
                // Batch cleanup runs whether the execution returns or throws, so a failed send
                // still leaves the queue handled the same way.
                this.cleanupForBatching();
            }
        }

        /// <summary>
        /// Runs the rows added by addBatch in one round trip. Each row's count is
        /// SUCCESS_NO_INFO, since the server reports only the total; a failure becomes a
        /// BatchUpdateException and the batch is cleared either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int[] executeBatch() {
            // m_currentRank counts the rows added by addBatch, so it sizes the counts array.
            int rows = this.m_currentRank;
            int[] counts = new int[rows];
            // An empty batch returns an empty array without contacting the server.
            if (rows == 0) {
                return counts;
            }
            try {
                this.prepare_for_new_result(true);
                this.doExecuteWithTimeout();
                for (int i = 0; i < rows; i++) {
                    // Each slot gets the same marker, because the single execution does not give a
                    // per-row count.
                    counts[i] = this.SUCCESS_NO_INFO;
                }
            } catch (java.sql.SQLException e) {
                // The queue is cleared before the exception is rethrown, so a failed batch is not
                // run again by the next executeBatch. The exception carries an empty counts array.
                this.clearBatch();
                oracle.jdbc.dbaccess.DBError.throwBatchUpdateException(e, 0, new int[0]);
            }
            this.cleanupForBatching();
            // After a successful batch the parameters are also marked for clearing, so the next
            // row starts fresh.
            this.clear_params = true;
            return counts;
        }

        /// <summary>
        /// Closes the statement, or hands it back to the connection's implicit statement cache
        /// (see privateClose).
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void close() {
            this.privateClose((string)null);
        }

        /// <summary>
        /// Hands the statement to the connection's explicit statement cache under key.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void closeWithKey(string key) {
            this.privateClose(key);
        }

        /// <summary>
        /// Prepares a statement for reuse from the implicit cache. Its execution state is reset to
        /// the current batch, prefetch, auto-refetch and server-cursor settings, and the statement,
        /// bind and define objects each enter their cached state.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void enterImplicitCache() {
            this.cacheState = OracleStatement.CACHED;
            // m_creationState records which cache the statement went into: 1 here, 2 in
            // enterExplicitCache.
            this.m_creationState = (short)1;
            this.initializeState(this.batch,this.row_prefetch,this.m_autoRefetch,this.serverCursor);
            if (this.connection.m_stmtClearMetaData) {
                this.initializeMetaData();
            }
            this.dbstmt.enterCache();
            if (this.binds_in != null) {
                this.binds_in.enterCache();
            }
            if (this.binds_out != null) {
                this.binds_out.enterCache();
            }
            if (this.columns_defined_by_user && this.defines != null) {
                // Defines are cached only when the user set the column types. The define buffer is
                // then rebuilt on reuse.
                this.defines.enterCache();
                this.need_to_prepare_define_buffer = true;
            }
        }
        /// <summary>
        /// Explicit caching changes only the state markers. Binds, defines and settings stay as
        /// they were, which matches privateClose not running cleanup for a keyed close.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void enterExplicitCache() {
            this.cacheState = OracleStatement.CACHED;
            this.m_creationState =(short)2;
        }
        /// <summary>
        /// Reactivates the statement and the bind and define objects. It then brings the prefetch,
        /// batch size and auto-refetch back to the connection's current defaults. Each value that
        /// differed forces a re-parse. For example, a statement cached with prefetch 10 while the
        /// connection default is now 20 gets 20 in both prefetch fields.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void exitImplicitCacheToActive() {
            this.cacheState = OracleStatement.ACTIVE;
            this.dbstmt.reactivate();
            if (this.binds_in != null) {
                this.binds_in.reactivate();
            }
            if (this.binds_out != null) {
                this.binds_out.reactivate();
            }
            if (this.defines != null) {
                this.defines.reactivate();
            }
            if (this.row_prefetch != this.connection.getDefaultRowPrefetch()) {
                this.row_prefetch = (short)this.connection.getDefaultRowPrefetch();
                this.default_row_prefetch = (short)this.connection.getDefaultRowPrefetch();
                this.need_to_parse = true;
            }
            if (this.batch != this.connection.getDefaultExecuteBatch()) {
                this.batch = (short)this.connection.getDefaultExecuteBatch();
                this.need_to_parse = true;
            }
            if (this.m_autoRefetch != this.connection.getDefaultAutoRefetch()) {
                this.m_autoRefetch = this.connection.getDefaultAutoRefetch();
                this.need_to_parse = true;
            }
        }
        /// <summary>
        /// An explicitly cached statement comes back with all its earlier settings. Only the state
        /// marker changes.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void exitExplicitCacheToActive() {
            this.cacheState = OracleStatement.ACTIVE;
        }
        /// <summary>
        /// Marking CLOSED before the base close matters because privateClose tests cacheState
        /// against CLOSED to keep a statement out of the caches.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void exitImplicitCacheToClose() {
            this.cacheState = OracleStatement.CLOSED;
            base.close();
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void exitExplicitCacheToClose() {
            this.cacheState = OracleStatement.CLOSED;
            base.close();
        }
        /// <summary>
        /// key chooses the cache: null for implicit caching through close, non-null for explicit
        /// caching through closeWithKey.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void privateClose(string key) {
            // Closing an already closed statement does nothing, including no batch send and no
            // caching.
            if (!this.closed) {
                // A pending JDBC-style batch is discarded on close rather than executed.
                // Oracle-style pending rows are sent.
                if (this.m_currentRank > (short)0 && this.m_batchStyle == 2) {
                    this.clearBatch();
                } else {
                    // sendBatch returns 0 when nothing is queued, so this call is harmless for a
                    // statement with no pending rows.
                    this.sendBatch();
                }
                // The statement goes back to the connection cache only when a cache exists and
                // this statement is neither closed nor opted out. A null key means implicit
                // caching, and a non-null key means explicit caching. If the chosen kind is
                // disabled, the statement really closes.
                if (this.dbstmt != null && this.connection.isStatementCacheInitialized() && this.cacheState != OracleStatement.CLOSED && this.cacheState != OracleStatement.NON_CACHED) {
                    if (key == null) {
                        if (this.connection.getImplicitCachingEnabled()) {
                            // The implicit cache is keyed by the SQL text, the statement type and
                            // the requested result-set type, so a lookup must match all three.
                            this.connection.cacheImplicitStatement(this,this.sql_query,this.statementType,this.m_userRsetType);
                        } else {
                            this.cacheState = OracleStatement.CLOSED;
                            base.close();
                        }
                    } else if (this.connection.getExplicitCachingEnabled()) {
                        // Under an explicit key the statement keeps its binds and settings (see
                        // enterExplicitCache).
                        this.connection.cacheExplicitStatement(this,key);
                    } else {
                        this.cacheState = OracleStatement.CLOSED;
                        base.close();
                    }
                } else {
                    base.close();
                }
                // Cleanup runs only for the implicit or uncached path. An explicitly cached
                // statement keeps its bind state.
                if (key == null) {
                    this.cleanup();
                }
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setExecuteBatch(int batchValue) {
            // Oracle-style and JDBC-style batching are mutually exclusive for the life of the
            // statement. Once either style is chosen, the other is rejected.
            if (this.m_batchStyle == 2) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(90,"operation cannot be mixed with JDBC-2.0-style batching");
            }
            // The style is recorded before the size is checked. An invalid size therefore raises
            // its error with the statement already fixed to Oracle-style batching.
            this.m_batchStyle = (short)1;
            // Stream setters call set_execute_batch(1) directly and skip the style check, so a
            // stream bind does not choose a batch style.
            this.set_execute_batch(batchValue);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void set_execute_batch(int batchValue) {
            // The batch size must be at least 1.
            if (batchValue <= 0) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(42);
            }
            // Changing the batch size sends any rows already queued under the old size. This
            // happens before the bind set is resized, so no row is lost or split.
            if (batchValue != this.batch) {
                // The new size is stored first, then the rows queued under the old size are sent.
                // For example, batch 10 with 3 rows queued, changed to 5: the 3 rows go out and
                // the bind set is resized to 5.
                this.batch = (short)batchValue;
                if (this.m_currentRank > (short)0) {
                    this.sendBatch();
                }
                this.binds_in.setBatchSize(batchValue);
                // Asking for the current size again changes nothing and does not force a re-parse.
                this.need_to_parse = true;
            }
        }
        [JavaFlags(17)]
        public int getExecuteBatch() {
            // Returns the Oracle-style batch size, which is also 1 after any stream setter has
            // run.
            return (int)this.batch;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineParameterTypeBytes(int parameterIndex, int sqlType, int maxSize) {
            // The size must not be negative and the parameter index is 1-based. Each JDBC type
            // code is mapped to the driver's internal type before it is stored at index minus one.
            // Unsupported codes raise an error.
            if (maxSize < 0) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(53);
            }
            if (parameterIndex < 1) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(3);
            }
            // Several JDBC codes share one internal code. For example, 2 through 8 all map to 6,
            // the code that setInt and the other numeric setters bind with. 12 maps to 1 as in
            // setString, and -2 and -3 map to 23 as in setBytes.
            switch (sqlType) {
            case 1:
                sqlType = 96;
                break;
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                sqlType = 6;
                break;
            case 12:
                sqlType = 1;
                break;
            // Date and time codes both map to 12, the same code that setDate and setTime bind
            // with.
            case 91:
            case 92:
                sqlType = 12;
                break;
            case 93:
                sqlType = 180;
                break;
            case 999:
                sqlType = 999;
                break;
            case -101:
                sqlType = 181;
                break;
            case -100:
                sqlType = 180;
                break;
            case -104:
                sqlType = 183;
                break;
            case -103:
                sqlType = 182;
                break;
            case -102:
                sqlType = 231;
                break;
            case -13:
                sqlType = 114;
                break;
            case -10:
                sqlType = 102;
                break;
            case -8:
                sqlType = 104;
                break;
            case -3:
            case -2:
                sqlType = 23;
                break;
            case -7:
            case -6:
            case -5:
                sqlType = 6;
                break;
            // The LOB codes map to the same internal codes that setBLOB (113) and setCLOB (112)
            // use.
            case 2004:
                sqlType = 113;
                break;
            case 2005:
                sqlType = 112;
                break;
            default:
                oracle.jdbc.dbaccess.DBError.throwSqlException(23);
                break;
            }
            // The stored index is zero-based, so parameter 1 goes to slot 0.
            this.binds_in.setType(parameterIndex - 1,sqlType,maxSize,(short)1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineParameterTypeChars(int parameterIndex, int sqlType, int maxChars) {
            // For character types, the length in characters is scaled to bytes by the
            // character-set ratio. For example, 10 characters with a ratio of 3 reserve 30 bytes.
            // Other types pass their size unchanged.
            int nlsRatio = this.connection.db_access.getNlsRatio();
            // Only codes 1 and 12 count as character types here. Every other code keeps maxChars
            // as a byte size.
            if (sqlType == 1 || sqlType == 12) {
                this.defineParameterTypeBytes(parameterIndex,sqlType,maxChars * nlsRatio);
            } else {
                this.defineParameterTypeBytes(parameterIndex,sqlType,maxChars);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineParameterType(int parameterIndex, int sqlType, int maxSize) {
            // The size is scaled by the connection's data size factor before it is treated as
            // bytes.
            this.defineParameterTypeBytes(parameterIndex,sqlType,maxSize * (int)this.connection.dataSizeScale);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual ResultSetMetaData getMetaData() {
            // The metadata comes from the current result set, so before a query has run, or after
            // a non-query, this may be null.
            ResultSet resultSet = this.getResultSet();
            return resultSet != null ? resultSet.getMetaData() : null;
        }
        /// <summary>
        /// index here is already zero-based, because every caller subtracts one from the parameter
        /// index.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void setItem(int index, int type, sbyte[] value) {
            // The type check comes before storing, so a type change flushes the queued rows before
            // this value overwrites the current slot.
            this.checkBindTypes(true,index,type);
            // The value is stored at the current rank, so in a batch each row keeps its own value.
            bool changed = this.binds_in.setBytesBindItem(index,(int)this.m_currentRank,type,value);
            // Only the non-thin protocols need a re-parse when the bind item reports a change.
            if (!StringImpl.equals(this.connection.getProtocolType(),"thin") && !StringImpl.equals(this.connection.getProtocolType(),"thin-server") && changed == true) {
                this.need_to_parse = true;
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void setItem(int index, int type, string value) {
            this.checkBindTypes(true,index,type);
            bool changed = this.binds_in.setBytesBindItem(index,(int)this.m_currentRank,type,value);
            if (!StringImpl.equals(this.connection.getProtocolType(),"thin") && !StringImpl.equals(this.connection.getProtocolType(),"thin-server") && changed == true) {
                this.need_to_parse = true;
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void setStreamItem(int index, int type, java.io.InputStream stream, int length) {
            // A negative length is rejected with error 43 before any type check or flush.
            if (length < 0) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(43);
            }
            this.checkBindTypes((bool)true,index,type);
            this.binds_in.setStreamBindItem(index,(int)this.m_currentRank,type,stream,length);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setNull(int parameterIndex, int sqlType, string typeName) {
            // Object, array, opaque and ref types need a type name to build a descriptor for the
            // null. All other types use the plain setNull.
            if (sqlType != 2002 && sqlType != 2008 && sqlType != 2003 && sqlType != 2007 && sqlType != 2006) {
                this.setNull(parameterIndex,sqlType);
            } else {
                // The JDBC code is mapped to the internal type, which the type check and the null
                // ADT bind then use.
                int internalType = ((OracleStatement)this).get_internal_type(sqlType);
                OracleType otype = null;
                int index = parameterIndex - 1;
                // The flag is set only while the null is being bound and is cleared afterwards. An
                // exception from the checks leaves it set.
                this.columnSetNull = true;
                this.checkBindTypes(true,index,internalType);

                oracle.sql.StructDescriptor descriptor;
                // Object and ref types use a StructDescriptor, arrays an ArrayDescriptor and
                // opaque types an OpaqueDescriptor. Each one is looked up by typeName on this
                // connection.
                switch (sqlType) {
                case 2002:
                case 2008:
                case 2006:
                    descriptor = oracle.sql.StructDescriptor.createDescriptor(typeName,this.connection);
                    otype = descriptor.getOracleTypeADT();
                    break;
                case 2003:
                    oracle.sql.ArrayDescriptor arrayDescriptor = oracle.sql.ArrayDescriptor.createDescriptor(typeName,this.connection);
                    otype = arrayDescriptor.getOracleTypeCOLLECTION();
                    break;
                case 2007:
                    oracle.sql.OpaqueDescriptor opaqueDescriptor = oracle.sql.OpaqueDescriptor.createDescriptor(typeName,this.connection);
                    otype = opaqueDescriptor.getPickler();
                    break;
                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1);
                    break;
                }
                // The null keeps its ADT type, so a change of that type at this position forces a
                // re-parse.
                if (this.binds_in.setNullADTBindItem(index,(int)this.m_currentRank,internalType,otype)) {
                    this.need_to_parse = true;
                }
                this.columnSetNull = false;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setNull(int parameterIndex, int sqlType) {
            // The plain setNull refuses the named types, because they need a type name.
            if (sqlType == 2002 || sqlType == 2008 || sqlType == 2003 || sqlType == 2007 || sqlType == 2006) {
                // The message carries the rejected code. For example, setNull(1, 2003) reports
                // "sqlType=2003".
                int errorCode = 4;
                java.lang.StringBuffer message = new java.lang.StringBuffer("sqlType=");
                oracle.jdbc.dbaccess.DBError.throwSqlException(errorCode,message.append(sqlType).ToString());
            }
            // Converts to a zero-based slot. setNull is the only setter here that does this itself
            // rather than through setItem's callers.
            int index = parameterIndex - 1;
            int internalType = ((OracleStatement)this).get_internal_type(sqlType);
            // The flag is raised only around the type check. An exception from the check leaves it
            // set, as in the typed overload.
            this.columnSetNull = true;
            this.checkBindTypes(true,index,internalType);
            // Two internal types are replaced by their non-stream counterparts when a null is
            // bound, since a null carries no stream.
            switch (internalType) {
            case 8:
                internalType = 1;
                break;
            case 24:
                internalType = 23;
                break;
            }
            // The null is stored at the current rank with the possibly replaced type.
            this.binds_in.setNullBindItem(index,(int)this.m_currentRank,internalType);
            this.columnSetNull = false;
        }
        /// <summary>
        /// Every numeric primitive setter works the same way: the value is encoded with
        /// NUMBER.toBytes and bound as internal type 6. For example, setBoolean binds true through
        /// the same encoder as setInt.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBoolean(int parameterIndex, bool x) {
            int index = parameterIndex - 1;
            // The boolean overload of NUMBER.toBytes is used, so the value is stored in number
            // form, not as text.
            sbyte[] bytes = oracle.sql.NUMBER.toBytes(x);
            this.setItem(index,6,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setByte(int parameterIndex, sbyte x) {
            int index = parameterIndex - 1;
            // A byte goes through the same number encoding as the wider types below.
            sbyte[] bytes = oracle.sql.NUMBER.toBytes(x);
            this.setItem(index,6,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setShort(int parameterIndex, short x) {
            int index = parameterIndex - 1;
            sbyte[] bytes = oracle.sql.NUMBER.toBytes(x);
            this.setItem(index,6,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setInt(int parameterIndex, int x) {
            int index = parameterIndex - 1;
            sbyte[] bytes = oracle.sql.NUMBER.toBytes(x);
            this.setItem(index,6,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setLong(int parameterIndex, long x) {
            int index = parameterIndex - 1;
            // Longs keep their full value here, unlike setObject with a decimal target, which goes
            // through double.
            sbyte[] bytes = oracle.sql.NUMBER.toBytes(x);
            this.setItem(index,6,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setFloat(int parameterIndex, float x) {
            int index = parameterIndex - 1;
            // The float is encoded from its own value, with no widening by this code.
            sbyte[] bytes = oracle.sql.NUMBER.toBytes(x);
            this.setItem(index,6,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDouble(int parameterIndex, double x) {
            int index = parameterIndex - 1;
            sbyte[] bytes = oracle.sql.NUMBER.toBytes(x);
            this.setItem(index,6,bytes);
        }
        /// <summary>
        /// A null BigDecimal binds a null of type 6 through setItem, rather than going through
        /// setNull.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBigDecimal(int parameterIndex, BigDecimal x) {
            int index = parameterIndex - 1;

            // Encoding happens only for non-null values. NUMBER.toBytes is not called with null.
            sbyte[] bytes = (sbyte[])(x != null ? oracle.sql.NUMBER.toBytes(x) : null);

            this.setItem(index,6,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setString(int parameterIndex, string x) {
            int index = parameterIndex - 1;
            // The thin protocol binds the Java string and converts it later. Other protocols
            // convert it here, using the national character set when the form of use is 2.
            bool isThin = StringImpl.equals(this.connection.getProtocolType(),"thin");
            bool isNChar = false;
            // Without a bind set the national check is skipped and the character set path is used.
            if (this.binds_in != null) {
                isNChar = this.binds_in.getFormOfUse(parameterIndex - 1) == 2;
            }

            if (isThin) {
                this.setItem(index,1,x);
            } else {
                sbyte[] bytes;
                if (isNChar) {
                    bytes = this.connection.conversion.StringToNCharBytes(x);
                } else {
                    bytes = this.connection.conversion.StringToCharBytes(x);
                }

                this.setItem(index,1,bytes);
            }
        }
        /// <summary>
        /// The fixed variant always uses the database character set, never the national one, and
        /// binds type 999 on every protocol. setString differs on both points.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setFixedCHAR(int parameterIndex, string x) {
            int index = parameterIndex - 1;
            sbyte[] bytes = this.connection.conversion.StringToCharBytes(x);
            this.setItem(index,999,bytes);
        }
        /// <summary>
        /// Binding a result set is rejected. Every call raises error 23, the same code
        /// defineParameterTypeBytes raises for an unmapped type.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")][Obsolete]
        public virtual void setCursor(int parameterIndex, ResultSet x) {
            throw oracle.jdbc.dbaccess.DBError.newSqlException(23);
        }
        /// <summary>
        /// A null ROWID binds a null of type 104. Otherwise the datum's raw bytes are bound.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setROWID(int parameterIndex, oracle.sql.ROWID x) {
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,104,(sbyte[])null);
            } else {
                this.setItem(index,104,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setArray(int parameterIndex, oracle.jdbc2.Array x) {
            // The value is cast through object to the driver's ARRAY class, so a different Array
            // implementation fails at the cast before any bind check.
            this.setARRAY(parameterIndex,(oracle.sql.ARRAY)(object)x);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setARRAY(int parameterIndex, oracle.sql.ARRAY x) {
            // Unlike the scalar setters, a null array is rejected with error 68 instead of binding
            // an SQL null. setNull with a type name is the way to bind a null array.
            if (x == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            if (x.getDescriptor() == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(61);
            }
            int index = parameterIndex - 1;
            // Collections are checked and bound as internal type 109, the same code used for
            // objects and opaque values.
            this.checkBindTypes((bool)true,index,109);
            sbyte[] bytes = x.toBytes();
            // The collection type from the descriptor is stored with the bytes, and a reported
            // change forces a re-parse.
            if (this.binds_in.setADTBindItem(index,(int)this.m_currentRank,109,bytes,(OracleType)x.getDescriptor().getOracleTypeCOLLECTION())) {
                this.need_to_parse = true;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setOPAQUE(int parameterIndex, oracle.sql.OPAQUE x) {
            // The index is computed before the null checks, but the checks run before anything is
            // stored.
            int index = parameterIndex - 1;
            if (x == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            if (x.getDescriptor() == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(61);
            }
            this.checkBindTypes((bool)true,index,109);
            sbyte[] bytes = x.toBytes();
            // The opaque descriptor's pickler serves as the bind type, as getPickler does in the
            // typed setNull.
            if (this.binds_in.setADTBindItem(index,(int)this.m_currentRank,109,bytes,(OracleType)(oracle.jdbc.oracore.OracleTypeOPAQUE)x.getDescriptor().getPickler())) {
                this.need_to_parse = true;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setStructDescriptor(int parameterIndex, oracle.sql.StructDescriptor descriptor) {
            int index = parameterIndex - 1;
            if (descriptor == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            this.checkBindTypes((bool)true,index,109);
                this.binds_in.setADTBindType(index,(int)this.m_currentRank,109,(OracleType)descriptor.getOracleTypeADT());
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setPreBindsCompelete() {
            // Marks the bind set as past its first row through setFirstRow(false).
            this.binds_in.setFirstRow(false);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setSTRUCT(int parameterIndex, oracle.sql.STRUCT x) {
            int index = parameterIndex - 1;
            if (x == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            oracle.sql.StructDescriptor descriptor = x.getDescriptor();
            if (descriptor == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(61);
            }
            // checkBindObjectTypes also compares descriptors, so switching to another object type
            // at the same position counts as a change. It sends Oracle-style rows early but does
            // not run a JDBC-style batch.
            this.checkBindObjectTypes((bool)true,index,109,descriptor);
            sbyte[] bytes = x.toBytes();
            // The bytes are stored with the ADT type from the descriptor. A reported change forces
            // a re-parse.
            if (this.binds_in.setADTBindItem(index,(int)this.m_currentRank,109,bytes,(OracleType)descriptor.getOracleTypeADT())) {
                this.need_to_parse = true;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setRAW(int parameterIndex, oracle.sql.RAW x) {
            // A null RAW binds a null of type 23, the same type setBytes uses.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,23,(sbyte[])null);
            } else {
                this.setItem(index,23,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCHAR(int parameterIndex, oracle.sql.CHAR x) {
            oracle.sql.CHAR value = x;
            if (value != null) {
                // The value's own character-set id is compared below with the set the bind will
                // use.
                int charSetId = (short)value.getCharacterSet().getOracleId();
                Object charSet;
                if (this.binds_in != null && this.binds_in.getFormOfUse(parameterIndex - 1) == 2) {
                    charSet = this.connection.conversion.getAccessNCharSetObj();
                } else {
                    charSet = this.connection.conversion.getAccessCharSetObj();
                }
                // A CHAR in a different character set from the one the bind uses is converted to
                // that set first. The set is the national one when the form of use is 2.
                if (charSet != null && charSetId != ((oracle.sql.CharacterSet)charSet).getOracleId()) {
                    sbyte[] bytes = ((oracle.sql.Datum)value).getBytes();
                    // The bytes are converted from the value's set to the target set. For example,
                    // a CHAR in a different set than the database set is rebuilt in the database
                    // set before binding.
                    oracle.sql.CHAR converted = new oracle.sql.CHAR(((oracle.sql.CharacterSet)charSet).convert(x.getCharacterSet(),bytes,0,bytes.Length),(oracle.sql.CharacterSet)charSet);
                    value = converted;
                }
            }
            int index = parameterIndex - 1;
            if (value == null) {
                // A null CHAR binds a character null of type 1, skipping conversion.
                this.setItem(index,1,(sbyte[])null);
            } else {
                this.setItem(index,1,((oracle.sql.Datum)value).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDATE(int parameterIndex, oracle.sql.DATE x) {
            // A null DATE binds a null of type 12. Otherwise the datum bytes are bound as they
            // are.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,12,(sbyte[])null);
            } else {
                this.setItem(index,12,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setNUMBER(int parameterIndex, oracle.sql.NUMBER x) {
            // The NUMBER datum's bytes are bound directly, so no encoding happens here.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,6,(sbyte[])null);
            } else {
                this.setItem(index,6,((oracle.sql.Datum)x).getBytes());
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void setDatum(int index, int type, oracle.sql.Datum datum) {
            if (datum == null) {
                this.setItem(index,type,(sbyte[])null);
            } else {
                this.setItem(index,type,datum.getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBLOB(int parameterIndex, oracle.sql.BLOB x) {
            // A BLOB is bound through its locator bytes as type 113. A null binds a null of that
            // type.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,113,(sbyte[])null);
            } else {
                this.setItem(index,113,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBlob(int parameterIndex, oracle.jdbc2.Blob x) {
            // The cast through object fails for a Blob that is not the driver's BLOB class.
            this.setBLOB(parameterIndex,(oracle.sql.BLOB)(object)x);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCLOB(int parameterIndex, oracle.sql.CLOB x) {
            // A CLOB is bound through its bytes as type 112. A null binds a null of that type.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,112,(sbyte[])null);
            } else {
                this.setItem(index,112,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setClob(int parameterIndex, oracle.jdbc2.Clob x) {
            // Same cast rule as setBlob: only the driver's CLOB class gets through.
            this.setCLOB(parameterIndex,(oracle.sql.CLOB)(object)x);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBFILE(int parameterIndex, oracle.sql.BFILE x) {
            // BFILE values bind as type 114, the code that setObject with -13 reaches.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,114,(sbyte[])null);
            } else {
                this.setItem(index,114,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBfile(int parameterIndex, oracle.sql.BFILE x) {
            // The lowercase name passes straight to setBFILE with no extra checks.
            this.setBFILE(parameterIndex,x);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBytes(int parameterIndex, sbyte[] x) {
            int index = parameterIndex - 1;
            if (x != null) {
                // The bytes are copied so that later changes to the caller's array do not alter
                // the bound value.
                sbyte[] copy = new sbyte[x.Length];
                System.Buffer.BlockCopy(x,0,copy,0,x.Length);
                this.setItem(index,23,copy);
            } else {
                this.setItem(index,23,(sbyte[])null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setInternalBytes(int parameterIndex, sbyte[] x, int type) {
            // The caller's type code is used as given, and the bytes are not copied, unlike
            // setBytes.
            int index = parameterIndex - 1;
            this.setItem(index,type,x);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDate(int parameterIndex, java.sql.Date x) {
            int index = parameterIndex - 1;
            // The connection's conversion builds DATE bytes, so this binds type 12 rather than a
            // timestamp.
            sbyte[] bytes = this.connection.conversion.DateToDateBytes(x);
            this.setItem(index,12,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTime(int parameterIndex, java.sql.Time x) {
            int index = parameterIndex - 1;
            // A Time is also bound as a DATE (type 12). Only the conversion differs from setDate.
            sbyte[] bytes = this.connection.conversion.TimeToDateBytes(x);
            this.setItem(index,12,bytes);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTimestamp(int parameterIndex, java.sql.Timestamp x) {
            int index = parameterIndex - 1;
            sbyte[] bytes;
            // In v8-compatible mode a Timestamp is bound as a DATE, which has no fractional
            // seconds. Otherwise it is bound as a TIMESTAMP.
            if (((OracleConnection)this.connection).m_v8compatible) {
                // DATE.toBytes keeps the date and time down to whole seconds.
                bytes = oracle.sql.DATE.toBytes(x);
                this.setItem(index,12,bytes);
            } else {
                bytes = oracle.sql.TIMESTAMP.toBytes(x);
                // TIMESTAMP.toBytes keeps fractional seconds, and the value binds as type 180.
                this.setItem(index,180,bytes);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setINTERVALYM(int parameterIndex, oracle.sql.INTERVALYM x) {
            // Year-month intervals bind as type 182, the code setObject uses for -103.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,182,(sbyte[])null);
            } else {
                this.setItem(index,182,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTIMESTAMP(int parameterIndex, oracle.sql.TIMESTAMP x) {
            // TIMESTAMP datums bind as 180, the same type setTimestamp uses outside v8-compatible
            // mode.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,180,(sbyte[])null);
            } else {
                this.setItem(index,180,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTIMESTAMPTZ(int parameterIndex, oracle.sql.TIMESTAMPTZ x) {
            // TIMESTAMPTZ datums bind as type 181 with their raw bytes.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,181,(sbyte[])null);
            } else {
                this.setItem(index,181,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTIMESTAMPLTZ(int parameterIndex, oracle.sql.TIMESTAMPLTZ x) {
            // Local-time-zone timestamps require a session time zone on the connection.
            if (this.connection.getSessionTimeZone() == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(105);
            }
            // The session time zone check runs before the null check, so even a null value needs a
            // session time zone.
            int index = parameterIndex - 1;
            if (x == null) {
                this.setItem(index,231,(sbyte[])null);
            } else {
                this.setItem(index,231,((oracle.sql.Datum)x).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setAsciiStream(int parameterIndex, java.io.InputStream stream, int length) {
            // Streams cannot be batched, so the batch size is forced to 1 first. This sends any
            // pending Oracle-style rows.
            this.set_execute_batch(1);
            if (stream != null) {
                int index = parameterIndex - 1;
                // The connection's access layer turns the configured minimum into the effective
                // threshold for this connection.
                int minSize = this.connection.db_access.getMinAsciiStreamSize(this.connection,this.min_ascii_stream_size);
                // Short streams, kind 1 statements and non-regular result sets read the whole
                // stream into memory and bind it as a plain value. Longer streams are bound as a
                // stream of the declared length.
                if (this.sql_kind == 1 || length <= minSize || !((OracleStatement) this).isRegularResultSet()) {
                    try {
                        // A length of 0 gives an empty buffer and binds empty character bytes.
                        int count = (int)length;
                        // A negative length raises NegativeArraySizeException before any
                        // allocation. That exception is not an IOException, so the catch below
                        // does not turn it into an SQLException.
                        if (length <= -1) {
                            throw new java.lang.NegativeArraySizeException();
                        }
                        // If the stream ends before length bytes, the rest of the buffer keeps its
                        // zero bytes and is still bound.
                        sbyte[] buffer = new sbyte[count];
                        // Reads repeat until the declared length is filled or the stream ends.
                        for (int n = 0, r = 0; n < length && (r = stream.read(buffer,n,length - n)) != -1; n += r) { }
                        // The ASCII bytes are turned into database character bytes before binding
                        // as type 1.
                        sbyte[] charBytes = this.connection.conversion.asciiBytesToCHARBytes(buffer);
                        this.setItem(index,1,charBytes);
                    } catch (java.io.IOException e) {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(e);
                    }
                    return;
                }

                // Long values are bound as a converted stream of type 8 with the declared length.
                java.io.InputStream convertedStream = this.connection.conversion.ConvertStream(stream,5,length);
                this.setStreamItem(index,8,convertedStream,length);
            } else {
                // A null stream binds a character null through setString.
                this.setString(parameterIndex,(string)null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBinaryStream(int parameterIndex, java.io.InputStream stream, int length) {
            // As with ASCII streams, the batch size is forced to 1 first, which sends pending
            // Oracle-style rows.
            this.set_execute_batch(1);
            if (stream != null) {
                int index = parameterIndex - 1;
                // This path compares the length with min_binary_stream_size directly, not through
                // the access layer as setAsciiStream does.
                if (this.sql_kind == 1 || length <= this.min_binary_stream_size || !((OracleStatement) this).isRegularResultSet()) {
                    try {
                        int count = (int)length;
                        if (length <= -1) {
                            throw new java.lang.NegativeArraySizeException();
                        }
                        sbyte[] buffer = new sbyte[count];
                        for (int n = 0, r = 0; n < length && (r = stream.read(buffer,n,length - n)) != -1; n += r) { }
                        // The local buffer is bound as type 23 without a copy, because no caller
                        // holds it.
                        this.setItem(index,23,buffer);
                    } catch (java.io.IOException e) {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(e);
                    }
                    return;
                }

                // Long binary values are bound as a stream of type 24. setNull maps that type back
                // to 23.
                this.setStreamItem(index,24,stream,length);
            } else {
                // A null stream binds a binary null through setBytes.
                this.setBytes(parameterIndex,(sbyte[])null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")][Obsolete]
        public virtual void setUnicodeStream(int parameterIndex, java.io.InputStream stream, int length) {
            // The batch size is forced to 1, as in the other stream setters.
            this.set_execute_batch(1);

            if (stream != null) {
                int index = parameterIndex - 1;
                // The stream is converted before the size decision, so both paths read converted
                // bytes.
                java.io.InputStream convertedStream = this.connection.conversion.ConvertStream(stream,4,length);
                // The threshold is expressed in characters. For example, with an ascii minimum of
                // 4000, a ratio of 1 and a max char size of 2, the threshold is 2*(4000/1)/2 =
                // 4000. Integer division truncates at each step.
                int threshold = 2 * (this.min_ascii_stream_size / (int)this.connection.db_access.getC2SNlsRatio()) / this.connection.conversion.getMaxCharbyteSize();
                if (this.sql_kind == 1 || length <= threshold || !((OracleStatement) this).isRegularResultSet()) {
                    try {
                        // The in-memory path reads in 1024-byte chunks until the converted stream
                        // ends, so it is not limited to length.
                        ByteArrayOutputStream bytesOut = new ByteArrayOutputStream(1024);
                        int count = (int)1024;
                        sbyte[] buffer = new sbyte[count];
                        int byteRead;
                        while ((byteRead = convertedStream.read(buffer)) != -1) {
                            bytesOut.write(buffer,0,byteRead);
                        }

                        this.setItem(index,1,bytesOut.toByteArray());
                        bytesOut.close();
                    } catch (java.io.IOException e) {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(e);
                    }
                    return;
                }

                // The stream length is given in characters, so it is scaled to bytes by the
                // maximum bytes per character.
                this.setStreamItem(index,8,convertedStream,length * this.connection.conversion.getMaxCharbyteSize());
            } else {
                this.setString(parameterIndex,(string)null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")][Obsolete]
        public virtual void setCustomDatum(int parameterIndex, oracle.sql.CustomDatum x) {
            // The object converts itself to a datum, which is then bound through setOracleObject
            // and its class-based type lookup.
            oracle.sql.Datum datum = x.toDatum(this.connection);
            this.setOracleObject(parameterIndex,datum);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setORAData(int parameterIndex, oracle.sql.ORAData x) {
            // Same path as setCustomDatum: the datum goes through setOracleObject.
            oracle.sql.Datum datum = x.toDatum(this.connection);
            this.setOracleObject(parameterIndex,datum);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(int parameterIndex, object x, int targetSqlType, int scale) {
            // A null value for object, array, opaque or ref types still goes through its typed
            // setter, which raises its own error. A null for any other type binds an SQL null of
            // that type.
            if (x == null && targetSqlType != 2002 && targetSqlType != 2008 && targetSqlType != 2003 && targetSqlType != 2007 && targetSqlType != 2006) {
                this.setNull(parameterIndex,targetSqlType);
            } else {
                // For a null of a named type the cases below reach the typed setters, which reject
                // null with their own errors.
                switch (targetSqlType) {
                // Oracle-specific codes cast the value to the datum class and call the matching
                // typed setter. A value of another class fails at the cast.
                case -103:
                    this.setINTERVALYM(parameterIndex,(oracle.sql.INTERVALYM)x);
                    break;
                case -102:
                    this.setTIMESTAMPLTZ(parameterIndex,(oracle.sql.TIMESTAMPLTZ)x);
                    break;
                case -101:
                    this.setTIMESTAMPTZ(parameterIndex,(oracle.sql.TIMESTAMPTZ)x);
                    break;
                case -100:
                    this.setTIMESTAMP(parameterIndex,(oracle.sql.TIMESTAMP)x);
                    break;
                case -13:
                    this.setBFILE(parameterIndex,(oracle.sql.BFILE)x);
                    break;
                case -8:
                    this.setROWID(parameterIndex,(oracle.sql.ROWID)x);
                    break;
                // The value is coerced into the JDBC type given by the code. Strings are parsed,
                // and booleans become 1 or 0. A value of any other class is rejected with a
                // conversion error.
                case -7:
                    if (x is java.lang.Boolean) {
                        this.setByte(parameterIndex,(sbyte)(((java.lang.Boolean)x).booleanValue() ? 1 : 0));
                    } else if (x is string) {
                        java.lang.Boolean parsed = new java.lang.Boolean((string)x);
                        this.setByte(parameterIndex,(sbyte)(parsed.booleanValue() ? 1 : 0));
                    } else {
                        if (!(x is java.lang.Number)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        // Any number whose low byte is zero binds as 0. For example, 256 binds as
                        // 0 and 257 binds as 1.
                        this.setInt(parameterIndex,((java.lang.Number)x).byteValue() == (sbyte)0 ? 0 : 1);
                    }
                    break;
                // Strings are parsed with Byte.parseByte, so text out of byte range fails in
                // parsing, not with error 132.
                case -6:
                    if (x is java.lang.Number) {
                        this.setByte(parameterIndex,((java.lang.Number)x).byteValue());
                    } else if (x is string) {
                        this.setByte(parameterIndex,java.lang.Byte.parseByte((string)x));
                    }
                    else {
                        if (!(x is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setByte(parameterIndex,(sbyte)(((java.lang.Boolean)x).booleanValue() ? 1 : 0));
                    }
                    break;
                case -5:
                    if (x is java.lang.Number) {
                        this.setLong(parameterIndex,((java.lang.Number)x).longValue());
                    } else if (x is string) {
                        this.setLong(parameterIndex,java.lang.Long.parseLong((string)x));
                    } else
                    {
                        if (!(x is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setLong(parameterIndex,((java.lang.Boolean)x).booleanValue() ? 1L : 0L);
                    }
                    break;
                // Both codes take a byte array. The array goes through setBytes and is copied.
                case -4:
                case -3:
                    this.setBytes(parameterIndex,(sbyte[])x);
                    break;
                // A RAW datum is bound as is. Anything else must be a byte array.
                case -2:
                    if (x is oracle.sql.RAW) {
                        this.setRAW(parameterIndex,(oracle.sql.RAW)x);
                    } else {
                        this.setBytes(parameterIndex,(sbyte[])x);
                    }
                    break;
                // Each value is turned into text and bound with setString. For example, a Boolean
                // true becomes "1" and a Long 42 becomes "42".
                case -1:
                case 12:
                    if (x is string) {
                        this.setString(parameterIndex,(string)x);
                    } else if (x is java.lang.Boolean) {
                        this.setString(parameterIndex,StringImpl.valueOf(((java.lang.Boolean)x).booleanValue() ? 1 : 0));
                    } else if (x is java.lang.Integer) {
                        this.setString(parameterIndex,StringImpl.valueOf((int)((java.lang.Integer)x).intValue()));
                    } else if (x is java.lang.Long) {
                        this.setString(parameterIndex,StringImpl.valueOf((long)((java.lang.Long)x).longValue()));
                    } else if (x is java.lang.Float) {
                        this.setString(parameterIndex,StringImpl.valueOf((float)((java.lang.Float)x).floatValue()));
                    } else if (x is java.lang.Double) {
                        this.setString(parameterIndex,StringImpl.valueOf((double)((java.lang.Double)x).doubleValue()));
                    } else if (x is BigDecimal) {
                        this.setString(parameterIndex,((BigDecimal)x).ToString());
                    } else if (x is java.sql.Date) {
                        this.setString(parameterIndex,StringImpl.valueOf((object)((java.sql.Date)x).ToString()));
                    } else if (x is java.sql.Time) {
                        this.setString(parameterIndex,StringImpl.valueOf((object)((java.sql.Time)x).ToString()));
                    } else {
                        if (!(x is java.sql.Timestamp)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setString(parameterIndex,StringImpl.valueOf((object)((java.sql.Timestamp)x).ToString()));
                    }
                    break;
                // A CHAR datum keeps its character set through setCHAR. Other classes are turned
                // into text as in the VARCHAR case.
                case 1:
                    if (x is oracle.sql.CHAR) {
                        this.setCHAR(parameterIndex,(oracle.sql.CHAR)x);
                    } else if (x is string) {
                        this.setString(parameterIndex,(string)x);
                    } else if (x is java.lang.Boolean) {
                        this.setString(parameterIndex,StringImpl.valueOf((int)(((java.lang.Boolean)x).booleanValue() ? 1 : 0)));
                    } else if (x is java.lang.Integer) {
                        this.setString(parameterIndex,StringImpl.valueOf((int)((java.lang.Integer)x).intValue()));
                    } else if (x is java.lang.Long) {
                        this.setString(parameterIndex,StringImpl.valueOf((long)((java.lang.Long)x).longValue()));
                    } else if (x is java.lang.Float) {
                        this.setString(parameterIndex,StringImpl.valueOf((float)((java.lang.Float)x).floatValue()));
                    } else if (x is java.lang.Double) {
                        this.setString(parameterIndex,StringImpl.valueOf((double)((java.lang.Double)x).doubleValue()));
                    } else if (x is BigDecimal) {
                        this.setString(parameterIndex,((BigDecimal)x).ToString());
                    } else if (x is java.sql.Date) {
                        this.setString(parameterIndex,StringImpl.valueOf((object)((java.sql.Date)x).ToString()));
                    } else if (x is java.sql.Time) {
                        this.setString(parameterIndex,StringImpl.valueOf((object)((java.sql.Time)x).ToString()));
                    } else {
                        if (!(x is java.sql.Timestamp)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setString(parameterIndex,StringImpl.valueOf((object)((java.sql.Timestamp)x).ToString()));
                    }
                    break;
                // Text is parsed into a NUMBER with its two-argument constructor. Booleans bind as
                // 1 or 0.
                case 2:
                    if (x is oracle.sql.NUMBER) {
                        this.setNUMBER(parameterIndex,(oracle.sql.NUMBER)x);
                    } else if (x is java.lang.Integer) {
                        this.setInt(parameterIndex,((java.lang.Integer)x).intValue());
                    } else if (x is java.lang.Long) {
                        this.setLong(parameterIndex,((java.lang.Long)x).longValue());
                    } else if (x is java.lang.Float) {
                        this.setFloat(parameterIndex,((java.lang.Float)x).floatValue());
                    } else if (x is java.lang.Double) {
                        this.setDouble(parameterIndex,((java.lang.Double)x).doubleValue());
                    } else if (x is BigDecimal) {
                        this.setBigDecimal(parameterIndex,(BigDecimal)x);
                    } else if (x is string) {
                        this.setNUMBER(parameterIndex,new oracle.sql.NUMBER((string)x,0));
                    } else {
                        if (!(x is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setInt(parameterIndex,((java.lang.Boolean)x).booleanValue() ? 1 : 0);
                    }
                    break;
                case 3:
                    if (x is BigDecimal) {
                        this.setBigDecimal(parameterIndex,(BigDecimal)x);
                    } else if (x is java.lang.Number) {
                        // Numbers other than BigDecimal go through double, so long values beyond
                        // 2^53 can lose precision.
                        this.setBigDecimal(parameterIndex,new BigDecimal(((java.lang.Number)x).doubleValue()));
                    } else if (x is oracle.sql.NUMBER) {
                        this.setBigDecimal(parameterIndex,((oracle.sql.NUMBER)x).bigDecimalValue());
                    } else if (x is string) {
                        this.setBigDecimal(parameterIndex,new BigDecimal((string)x));
                    } else {
                        if (!(x is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setBigDecimal(parameterIndex,new BigDecimal(((java.lang.Boolean)x).booleanValue() ? 1.0 : 0.0));
                    }
                    break;
                // Number.intValue truncates a fraction, so a Double 3.9 binds as 3. Text goes
                // through Integer.parseInt.
                case 4:
                    if (x is java.lang.Number) {
                        this.setInt(parameterIndex,((java.lang.Number)x).intValue());
                    } else if (x is string) {
                        this.setInt(parameterIndex,java.lang.Integer.parseInt((string)x));
                    } else {
                        if (!(x is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setInt(parameterIndex,((java.lang.Boolean)x).booleanValue() ? 1 : 0);
                    }
                    break;
                // Number.shortValue keeps only the low 16 bits, so an Integer 70000 binds as 4464.
                case 5:
                    if (x is java.lang.Number) {
                        this.setShort(parameterIndex,((java.lang.Number)x).shortValue());
                    } else if (x is string) {
                        this.setShort(parameterIndex,java.lang.Short.parseShort((string)x));
                    } else {
                        if (!(x is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setShort(parameterIndex,(short)(((java.lang.Boolean)x).booleanValue() ? 1 : 0));
                    }
                    break;
                // Both codes bind as a double. Text is parsed with Double.valueOf.
                case 6:
                case 8:
                    if (x is java.lang.Number) {
                        this.setDouble(parameterIndex,((java.lang.Number)x).doubleValue());
                    } else if (x is string) {
                        this.setDouble(parameterIndex,java.lang.Double.valueOf((string)x).doubleValue());
                    } else {
                        if (!(x is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setDouble(parameterIndex,((java.lang.Boolean)x).booleanValue() ? 1.0 : 0.0);
                    }
                    break;
                // Numbers narrow to float, so a Double with more precision than a float loses it.
                case 7:
                    if (x is java.lang.Number) {
                        this.setFloat(parameterIndex,((java.lang.Number)x).floatValue());
                    } else if (x is string) {
                        this.setFloat(parameterIndex,java.lang.Float.valueOf((string)x).floatValue());
                    } else {
                        if (!(x is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setFloat(parameterIndex,((java.lang.Boolean)x).booleanValue() ? 1.0F : 0.0F);
                    }
                    break;
                // A Timestamp passed with this code goes to setTimestamp and is not cut down to a
                // date.
                case 91:
                    if (x is oracle.sql.DATE) {
                        this.setDATE(parameterIndex,(oracle.sql.DATE)x);
                    } else if (x is java.sql.Date) {
                        this.setDate(parameterIndex,(java.sql.Date)x);
                    } else if (x is java.sql.Timestamp) {
                        this.setTimestamp(parameterIndex,(java.sql.Timestamp)x);
                    } else if (x is string) {
                        this.setDate(parameterIndex,java.sql.Date.valueOf((string)x));
                    } else {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                    }
                    break;
                // Timestamps and dates are turned into a Time from their millisecond value, then
                // bound as a DATE by setTime.
                case 92:
                    if (x is java.sql.Time) {
                        this.setTime(parameterIndex,(java.sql.Time)x);
                    } else if (x is java.sql.Timestamp) {
                        this.setTime(parameterIndex,new java.sql.Time(((java.sql.Timestamp)x).getTime()));
                    } else if (x is java.sql.Date) {
                        this.setTime(parameterIndex,new java.sql.Time(((java.sql.Date)x).getTime()));
                    } else if (x is string) {
                        this.setTime(parameterIndex,java.sql.Time.valueOf((string)x));
                    } else {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                    }
                    break;
                // A Date or DATE given with this code keeps its date type rather than being
                // widened to a timestamp.
                case 93:
                    if (x is oracle.sql.TIMESTAMP) {
                        this.setTIMESTAMP(parameterIndex,(oracle.sql.TIMESTAMP)x);
                    } else if (x is java.sql.Timestamp) {
                        this.setTimestamp(parameterIndex,(java.sql.Timestamp)x);
                    } else if (x is java.sql.Date) {
                        this.setDate(parameterIndex,(java.sql.Date)x);
                    } else if (x is oracle.sql.DATE) {
                        this.setDATE(parameterIndex,(oracle.sql.DATE)x);
                    } else if (x is string) {
                        this.setTimestamp(parameterIndex,java.sql.Timestamp.valueOf((string)x));
                    } else {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                    }
                    break;
                // The value is cast to string, so a non-string fails at the cast.
                case 999:
                    this.setFixedCHAR(parameterIndex,(string)x);
                    break;
                // toSTRUCT turns the value into a STRUCT on this connection before binding. Code
                // 2008 below takes the same path.
                case 2002:
                    this.setSTRUCT(parameterIndex,oracle.sql.STRUCT.toSTRUCT(x,this.connection));
                    break;
                case 2003:
                    this.setARRAY(parameterIndex,oracle.sql.ARRAY.toARRAY(x,this.connection));
                    break;
                case 2004:
                    this.setBLOB(parameterIndex,(oracle.sql.BLOB)x);
                    break;
                case 2005:
                    this.setCLOB(parameterIndex,(oracle.sql.CLOB)x);
                    break;
                case 2006:
                    this.setREF(parameterIndex,(oracle.sql.REF)x);
                    break;
                case 2007:
                    this.setOPAQUE(parameterIndex,(oracle.sql.OPAQUE)x);
                    break;
                case 2008:
                    this.setSTRUCT(parameterIndex,oracle.sql.STRUCT.toSTRUCT(x,this.connection));
                    break;
                // Unknown codes, including 1111 from sqlTypeForObject, raise error 4.
                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4);
                    break;
                }
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(int parameterIndex, object x, int targetSqlType) {
            // The scale is passed as 0.
            this.setObject(parameterIndex,x,targetSqlType,0);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setRefType(int parameterIndex, oracle.sql.REF x) {
            this.setREF(parameterIndex,x);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setRef(int parameterIndex, oracle.jdbc2.Ref x) {
            // The cast through object fails for a Ref that is not the driver's REF class.
            this.setREF(parameterIndex,(oracle.sql.REF)(object)x);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setREF(int parameterIndex, oracle.sql.REF x) {
            // A null REF is rejected with error 68 rather than bound as SQL null.
            if (x == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            if (x.getDescriptor() == null) {
                // A missing descriptor raises error 52 here, not the 61 that ARRAY, OPAQUE and
                // STRUCT use.
                oracle.jdbc.dbaccess.DBError.throwSqlException(52);
            }
            int index = parameterIndex - 1;
            // Refs are checked and bound as internal type 111, together with the ADT type from
            // their descriptor.
            this.checkBindTypes((bool)true,index,111);
            sbyte[] bytes = ((oracle.sql.Datum)x).getBytes();
            if (this.binds_in.setADTBindItem(index,(int)this.m_currentRank,111,bytes,(OracleType)x.getDescriptor().getOracleTypeADT())) {
                this.need_to_parse = true;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(int parameterIndex, object x) {
            // ORAData is checked before CustomDatum, so a value that is both goes through
            // setORAData.
            if (x is oracle.sql.ORAData) {
                this.setORAData(parameterIndex,(oracle.sql.ORAData)x);
            } else if (x is oracle.sql.CustomDatum) {
                this.setCustomDatum(parameterIndex,(oracle.sql.CustomDatum)x);
            } else {
                // Values without their own conversion are mapped to a JDBC type code by class. A
                // class that matches nothing gets 1111, which setObject rejects.
                int sqlType = this.sqlTypeForObject(x);
                this.setObject(parameterIndex,x,sqlType,0);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setOracleObject(int parameterIndex, oracle.sql.Datum x) {
            // Datums are bound through the class-based lookup in the one-argument setObject.
            this.setObject(parameterIndex,(object)x);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setPlsqlIndexTable(int parameterIndex, object arrayData, int maxLen, int curLen, int elemSqlType, int elemMaxLen) {
            // The maximum length and current length must be non-negative, with current length not
            // above maximum. Only character and numeric element types are accepted.
            if (maxLen < 0 || curLen < 0 || maxLen < curLen) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68,"maxLen < 0, curLen < 0 or maxLen < curLen ");
            }
            // The element type is mapped first. The check and the bind below both use the internal
            // code.
            int internalType = ((OracleStatement)this).get_internal_type(elemSqlType);
            this.checkPlsqlIndexTableBindTypes(true,parameterIndex - 1,maxLen,internalType,elemMaxLen);
            object datums = null;
            switch (internalType) {
            case 1:
            case 96:
                // A CHAR array is used as it is, with no conversion.
                if (arrayData is oracle.sql.CHAR[]) {
                    datums = (oracle.sql.Datum[])arrayData;
                } else if (arrayData is string[]) {
                    // A string array is converted element by element into CHAR datums in the
                    // database character set.
                    string[] strings = (string[])arrayData;

                    int count = strings.Length;
                    oracle.sql.CHAR[] arrCHAR = new oracle.sql.CHAR[count];
                    for(int i = 0; i < strings.Length; ++i) {
                        sbyte[] bytes = this.connection.conversion.StringToCharBytes(strings[i]);
                        // Each element starts as an empty CHAR in the connection's character set.
                        // Its bytes are replaced only when the conversion returns non-null.
                        arrCHAR[i] = new oracle.sql.CHAR(string.Empty,oracle.sql.CharacterSet.make(this.connection.getJdbcCsId()));
                        if (bytes != null) {
                            arrCHAR[i].setBytes(bytes);
                        }

                    }
                    datums = arrCHAR;
                }
                break;
            case 2:
            case 6:
                // Numeric element data is converted into NUMBER datums. The 1 and curLen are
                // passed on to the conversion.
                datums = oracle.jdbc.oracore.OracleTypeNUMBER.toNUMBERArray(arrayData,(OracleConnection)this.connection,1L,curLen);
                break;
            default:
                // Element types other than character and numeric raise error 97 before any bind is
                // stored.
                oracle.jdbc.dbaccess.DBError.throwSqlException(97);
                return ;
            }

            // The datums are stored with both lengths and the element size. A reported change
            // forces a re-parse.
            if (this.binds_in.setPlsqlIndexTableItem(parameterIndex - 1,(int)this.m_currentRank,(oracle.sql.Datum[])datums,maxLen,curLen,internalType,elemMaxLen)) {
                this.need_to_parse = true;
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(0)]
        public virtual void checkPlsqlIndexTableBindTypes(bool param0, int param1, int param2, int param3, int param4) {
            int result = 0;
            switch (param3) {
            case 1:
            case 2:
            case 6:
            case 96:
                // With type checking turned off, the four accepted element types skip the check.
                // Other element types still raise error 97.
                if (!this.check_bind_types) {
                    return;
                }
                if (param0) {
                    result = this.binds_in.checkPlsqlIndexTableBindTypes(this.binds_out,param1,param2,param4,param3);
                } else {
                    result = this.binds_out.checkPlsqlIndexTableBindTypes(this.binds_in,param1,param2,param4,param3);
                }
                // A type conflict on an index-table bind flushes the pending batch, forces a
                // re-parse and drops the column defines.
                if (result == -1) {
                    this.sendBatch();
                    this.need_to_parse = true;
                    ((OracleStatement) this).clearDefines();
                }
                return;
            default:
                oracle.jdbc.dbaccess.DBError.throwSqlException(97);
                break;
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(0)]
        public override void end_of_result_set() {
            // Ending a result set resets the result state with false, where execution paths pass
            // true.
            this.prepare_for_new_result(false);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void get_data_for_columns(int param0) {
            this.binds_in.rowCompleted((int)this.m_currentRank);
            if (this.binds_out != null) {
                this.binds_out.rowCompleted((int)this.m_currentRank);
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void checkBindTypes(bool param0, int param1, int param2) {
            if (this.check_bind_types) {
                int result;
                // param0 chooses which bind set is checked against the other. The typed setters
                // pass true, checking input binds.
                if (param0) {
                    result = this.binds_in.checkBindTypes(this.binds_out,param1,param2);
                } else {
                    result = this.binds_out.checkBindTypes(this.binds_in,param1,param2);
                }
                // A result of -1 means the new bind type differs from the one already recorded for
                // this position. Rows batched under the old type must go out before the statement
                // is re-parsed. JDBC-style batches are executed and Oracle-style batches are sent.
                // The current row is captured first because sending or executing may reset the
                // rank.
                if (result == -1) {
                    int rank = this.m_currentRank;
                    if (this.m_batchStyle == 2) {
                        this.executeBatch();
                    } else if (this.m_currentRank > (short)0) {
                        // The count of the early rows is kept so that the next executeUpdate can
                        // add it to its result.
                        this.premature_batch_count = this.sendBatch();
                    }
                    this.need_to_parse = true;
                    // This clears the row that was in progress when the type changed, using the
                    // rank from before the flush.
                    this.binds_in.clearItem(rank,true);
                }
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void checkBindObjectTypes(bool param0, int param1, int param2, oracle.sql.StructDescriptor param3) {
            if (this.check_bind_types) {
                int result;
                if (param0) {
                    // The descriptor is passed in, so two objects with the same internal type but
                    // different object types count as different.
                    result = this.binds_in.checkBindObjectTypes(this.binds_out,param1,param2,param3);
                } else {
                    result = this.binds_out.checkBindObjectTypes(this.binds_in,param1,param2,param3);
                }
                // Unlike checkBindTypes, a change here does not run a JDBC-style batch and does
                // not clear the current row. It only sends Oracle-style rows and forces a
                // re-parse.
                if (result == -1) {
                    if (this.m_currentRank > (short)0) {
                        this.premature_batch_count = this.sendBatch();
                    }
                    this.need_to_parse = true;
                }
            }
        }
        [JavaFlags(0)]
        public virtual int sqlTypeForObject(object param0) {
            if (param0 == null) {
                // Null maps to 0. setObject then binds a null of that code through setNull.
                return 0;
            }
            // Non-datum classes are checked first, then the datum classes. For example, an Integer
            // maps to 4, which setObject binds through setInt.
            if (!(param0 is oracle.sql.Datum)) {
                if (param0 is string) {
                    // The fixedString flag makes plain strings bind as fixed CHAR instead of
                    // VARCHAR.
                    return !this.fixedString ? 12 : 999;
                }
                if (param0 is BigDecimal) {
                    return 2;
                }
                if (param0 is java.lang.Boolean) {
                    return -7;
                }
                if (param0 is java.lang.Integer) {
                    return 4;
                }
                if (param0 is java.lang.Long) {
                    return -5;
                }
                if (param0 is java.lang.Float) {
                    return 6;
                }
                if (param0 is java.lang.Double) {
                    return 8;
                }
                if (param0 is sbyte[]) {
                    return -3;
                }
                if (param0 is java.lang.Short) {
                    return 5;
                }
                if (param0 is java.lang.Byte) {
                    return -6;
                }
                if (param0 is java.sql.Date) {
                    return 91;
                }
                if (param0 is java.sql.Time) {
                    return 92;
                }
                if (param0 is java.sql.Timestamp) {
                    return 93;
                }
                if (param0 is oracle.jdbc2.SQLData) {
                    // SQLData and ObjectData values both map to the object code, which setObject
                    // converts with toSTRUCT.
                    return 2002;
                }
                if (param0 is oracle.jdbc.@internal.ObjectData) {
                    return 2002;
                }
            } else {
                if (param0 is oracle.sql.BLOB) {
                    return 2004;
                }
                if (param0 is oracle.sql.CLOB) {
                    return 2005;
                }
                if (param0 is oracle.sql.BFILE) {
                    return -13;
                }
                if (param0 is oracle.sql.ROWID) {
                    return -8;
                }
                if (param0 is oracle.sql.NUMBER) {
                    return 2;
                }
                if (param0 is oracle.sql.DATE) {
                    return 91;
                }
                if (param0 is oracle.sql.TIMESTAMP) {
                    return 93;
                }
                if (param0 is oracle.sql.TIMESTAMPTZ) {
                    return -101;
                }
                if (param0 is oracle.sql.TIMESTAMPLTZ) {
                    return -102;
                }
                if (param0 is oracle.sql.REF) {
                    return 2006;
                }
                if (param0 is oracle.sql.CHAR) {
                    return 1;
                }
                if (param0 is oracle.sql.RAW) {
                    return -2;
                }
                if (param0 is oracle.sql.ARRAY) {
                    return 2003;
                }
                if (param0 is oracle.sql.STRUCT) {
                    return 2002;
                }
                if (param0 is oracle.sql.OPAQUE) {
                    return 2007;
                }
                if (param0 is oracle.sql.INTERVALYM) {
                    return -103;
                }
            }
            // Classes with no match fall through to 1111, which setObject rejects with error 4.
            return 1111;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void clearParameters() {
            // Only the row at the current rank is cleared. Rows already queued for a batch stay as
            // they are.
            this.clear_params = true;
            if (this.binds_in != null) {
                this.binds_in.clearItem((int)this.m_currentRank,false);
            }
        }
        private void printByteArray(sbyte[] bytes) {
            if (bytes != null) {
                int length = bytes.Length;
                for(int i = 0; i < length; ++i) {
                    int b = bytes[i] & 255;
                }
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCharacterStream(int parameterIndex, java.io.Reader reader, int length) {
            // Forces batch size 1 first, as the other stream setters do.
            this.set_execute_batch(1);
            if (reader != null) {
                int index = parameterIndex - 1;
                // The form of use defaults to 2 when no bind set exists. This picks the national
                // character path in the conversion below.
                short formOfUse = 2;
                if (this.binds_in != null) {
                    formOfUse = this.binds_in.getFormOfUse(index);
                }
                // The reader is converted to bytes in the chosen character form before the size
                // decision, so both paths read converted bytes.
                java.io.InputStream convertedStream = this.connection.conversion.ConvertStream(reader,7,length,formOfUse);
                // The threshold is in characters. For example, 4000 / 1 / 2 = 2000 characters with
                // the same values as above.
                int threshold = this.min_ascii_stream_size / (int)this.connection.db_access.getC2SNlsRatio() / this.connection.conversion.getMaxCharbyteSize();
                if (this.sql_kind == 1 || length <= threshold || !((OracleStatement) this).isRegularResultSet()) {
                    try {
                        ByteArrayOutputStream bytesOut = new ByteArrayOutputStream(1024);
                        int count = (int)1024;
                        sbyte[] buffer = new sbyte[count];
                        int byteRead;
                        while ((byteRead = convertedStream.read(buffer)) != -1) {
                            bytesOut.write(buffer,0,byteRead);
                        }
                        // The whole converted text is bound as type 1 bytes.
                        this.setItem(index,1,bytesOut.toByteArray());
                        bytesOut.close();
                    } catch (java.io.IOException e) {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(e);
                    }
                    return;
                }

                // The length is in characters and is scaled to bytes. For example, 5000 characters
                // with a maximum of 3 bytes per character declares 15000 bytes.
                this.setStreamItem(index,8,convertedStream,length * this.connection.conversion.getMaxCharbyteSize());
            } else {
                this.setString(parameterIndex,(string)null);
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDate(int parameterIndex, java.sql.Date x, Calendar calendar) {
            oracle.sql.DATE date;
            if (x == null) {
                date = null;
            } else {
                // With a Calendar, dates, times and timestamps are all bound as a DATE built in
                // that calendar. A timestamp therefore loses its fractional seconds.
                date = new oracle.sql.DATE(x,calendar);
            }
            // A null value binds a null DATE of type 12 through setDATE.
            this.setDATE(parameterIndex,date);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTime(int parameterIndex, java.sql.Time x, Calendar calendar) {
            oracle.sql.DATE date;
            if (x == null) {
                date = null;
            } else {
                // The Time is stored as a DATE built in the given calendar.
                date = new oracle.sql.DATE(x,calendar);
            }
            this.setDATE(parameterIndex,date);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTimestamp(int parameterIndex, java.sql.Timestamp x, Calendar calendar) {
            oracle.sql.DATE date;
            if (x == null) {
                date = null;
            } else {
                // The Timestamp is stored as a DATE built in the given calendar.
                date = new oracle.sql.DATE(x,calendar);
            }
            this.setDATE(parameterIndex,date);
        }
        public virtual void setCheckBindTypes(bool flag) {
            // false turns off checkBindTypes, checkBindObjectTypes and the index-table check for
            // accepted types. Type changes then no longer flush rows or force a re-parse.
            this.check_bind_types = flag;
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(20)]
        public void setOracleBatchStyle() {
            // Same rule as setExecuteBatch, but without changing the batch size.
            if (this.m_batchStyle == 2) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(90,"operation cannot be mixed with JDBC-2.0-style batching");
            }
            this.m_batchStyle =(short)1;
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(20)]
        public void setJdbcBatchStyle() {
            // The mirror check: once Oracle-style batching is chosen, JDBC-style batching is
            // rejected.
            if (this.m_batchStyle == 1) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(90,"operation cannot be mixed with Oracle-style batching");
            }
            this.m_batchStyle = (short)2;
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(20)]
        public new virtual void checkIfJdbcBatchExists() {
            // Executing while JDBC-style rows are queued is rejected, so queued rows are never
            // silently dropped.
            if (this.m_currentRank > (short)0 && this.m_batchStyle == 2) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(81,"batch must be either executed or cleared");
            }
        }
        private bool doesJdbcBatchExist() {
            return this.m_currentRank > (short)0 && this.m_batchStyle == 2 ? true : false;
        }
        private bool isJdbcBatchStyle() {
            return this.m_batchStyle == 2 ? true : false;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void addBatch() {
            // A statement already fixed to Oracle-style batching rejects addBatch with error 90.
            if (this.m_batchStyle == 1) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(90,"operation cannot be mixed with Oracle-style batching");
            }
            this.m_batchStyle = (short)2;
                // The row is completed with -1 rather than the current rank, as executeUpdate
                // would pass.
                this.binds_in.rowCompleted(-1);
                // A stream bind in the row rejects the whole addBatch call with error 90.
                if (this.binds_in.hasStreamType()) {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(90,"streams type cannot be used in batching");
                }
                ((OracleStatement)this).checkBindsInAndOut();
                // The rank moves on only after all checks pass, so a rejected row is not counted.
                ++this.m_currentRank;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void addBatch(string sql) {
            // SQL-text batches are rejected. Every call raises error 23.
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void clearBatch() {
            // This resets the rank to zero and marks parameters for clearing. Items are cleared
            // only when the statement has bind arguments.
            if (this.binds_in != null && this.binds_in.getNoOfArgs() > 0) {
                this.binds_in.clearItems();
            }
            this.m_currentRank = (short)0;
            this.clear_params = true;
        }
        public override oracle.jdbc.dbaccess.DBDataSet getBinds() {
            // Holds binds_in after an execution and null after scrollStmt_cleanup, so it is null
            // before the first execution.
            return this.m_binds;
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(0)]
        public override void scrollStmt_cleanup(bool clearSql) {
            // Clearing the kept binds here means a scroll result set never refers to the binds of
            // an earlier execution.
            this.m_binds = null;
            base.scrollStmt_cleanup(clearSql);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private int doScrollPstmtExecuteUpdate() {
            // Drops the binds kept from the previous execution before this one starts.
            this.scrollStmt_cleanup(false);
            ((OracleStatement)this).parseSqlKind();
            // Any kind other than 0 runs directly and returns the row count. Only kind 0 goes on
            // to build a scrollable result set.
            if (this.sql_kind != 0) {
                ((OracleStatement)this).prepare_for_new_result(true);
                this.binds_in.rowCompleted((int)this.m_currentRank);
                if (this.binds_out != null) {
                    this.binds_out.rowCompleted((int)this.m_currentRank);
                }

                ((OracleStatement)this).doExecuteWithTimeout();
                // For non-query kinds the valid_rows count is the result, and no scroll result set
                // is built.
                int rowCount = (int)this.valid_rows;

                return rowCount;
            }
            // succeeded stays 1 unless the rewritten statement throws.
            int succeeded = (int)1;
            // message keeps the rewrite error's text for the warning raised below.
            string message = (string)null;
            // The rewritten SQL is needed only when the flag asks for an added identifier.
            // Otherwise the SQL runs as given, and the real result-set type equals the requested
            // one.
            if (!this.m_needToAddIdentifier) {
                ((OracleStatement)this).prepare_for_new_result((bool)true);
                this.binds_in.rowCompleted((int)this.m_currentRank);
                if (this.binds_out != null) {
                    this.binds_out.rowCompleted((int)this.m_currentRank);
                }

                ((OracleStatement)this).doExecuteWithTimeout();
                this.current_result_set = new OracleResultSetImpl(this.connection,this);
                // Without a rewrite the requested result-set type is used as the real one.
                this.m_realRsetType = (int)this.m_userRsetType;
            } else {
                try {
                    // This rewrites the SQL to add a row identifier so the scrollable result set
                    // can locate rows. User defines are shifted by one column to match, and
                    // shifted back by -1 if the rewritten statement fails.
                    this.m_revisedSql = ResultSetUtil.addIdentifierToSql(this.m_originalSql);
                    this.need_to_parse = true;
                    this.sql_string_changed = true;
                    ((OracleStatement) this).prepare_for_new_result(true);
                    this.sql_query = this.m_revisedSql;
                    if (this.columns_defined_by_user) {
                        ((OracleStatement) this).adjustUserDefines(1);
                    }

                    ((OracleStatement) this).prepare_for_new_result(true);
                    this.binds_in.rowCompleted((int)this.m_currentRank);
                    if (this.binds_out != null) {
                        this.binds_out.rowCompleted((int)this.m_currentRank);
                    }

                    ((OracleStatement) this).doExecuteWithTimeout();
                    // On success the executed bind set is kept for the scroll result set, as in
                    // executeQuery.
                    this.m_binds = this.binds_in;
                    current_result_set = new OracleResultSetImpl(this.connection, this);
                }
                catch (java.sql.SQLException exc)
                {
                    // The rewrite error is not rethrown. Its message is kept and the fallback
                    // below runs.
                    succeeded = (int) 0;
                    message = exc.getMessage();
                    this.m_binds = this.binds_in;
                }
                if (succeeded != 0) {

                    // A successful rewrite keeps the requested type.
                    this.m_realRsetType = (int)this.m_userRsetType;
                } else {
                    // When the identifier rewrite fails, a requested type above 3 is lowered to 3
                    // and any other to 1. The statement is then re-run on the unchanged SQL. The
                    // mismatch with the user's requested type is reported as a warning further
                    // down.
                    if (this.m_userRsetType > 3) {
                        this.m_realRsetType = 3;
                    } else {
                        this.m_realRsetType = 1;
                    }

                    this.need_to_parse = true;
                    this.sql_string_changed = (bool) true;
                    ((OracleStatement)this).prepare_for_new_result((bool) true);
                    // The original SQL comes back, and the user defines move back by one column.
                    this.sql_query = this.m_originalSql;
                    if (this.columns_defined_by_user) {
                        ((OracleStatement) this).adjustUserDefines(-1);
                    }

                    ((OracleStatement)this).prepare_for_new_result((bool)true);
                    ((OracleStatement)this).doExecuteWithTimeout();
                    this.m_binds = this.binds_in;
                    this.current_result_set = new OracleResultSetImpl(this.connection,this);
                    // If this rerun also throws, the exception leaves the method. Otherwise the
                    // result counts as a success with the lowered type.
                    succeeded = (int)1;
                }
            }
            // The scroll result set is built only when some execution succeeded. Otherwise the
            // caller gets a generic "Unable to create result set" error.
            if (this.current_result_set != null && succeeded != 0) {
                if (this.m_userRsetType != this.m_realRsetType) {
                    // The warning (91) carries the rewrite error's message when the real type had
                    // to be lowered.
                    this.m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(this.m_warning,91,message);
                }
                // The scroll result set wraps the plain one with the real type. executeQuery
                // returns it through m_scrollRset.
                this.m_scrollRset = ResultSetUtil.createScrollResultSet(this,this.current_result_set,this.m_realRsetType);
            } else {
                oracle.jdbc.dbaccess.DBError.throwSqlException(1,"Unable to create result set");
            }
            this.m_scrollRsetTypeSolved = true;
            // executeUpdate returns this count. executeQuery ignores it.
            return (int) this.valid_rows;
        }
        private void cleanup() {
            // Bind buffers are released only when the connection asks for metadata clearing.
            // Parameters are always marked for clearing.
            if (this.connection.m_stmtClearMetaData && this.binds_in != null) {
                this.binds_in.cleanup();
            }
            this.clear_params = true;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setDisableStmtCaching(bool disable) {
            // Only true has an effect. It marks the statement NON_CACHED, so privateClose closes
            // it. false does not bring caching back.
            if (disable == true) {
                this.cacheState = OracleStatement.NON_CACHED;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setFormOfUse(int parameterIndex, short formOfUse) {
            this.binds_in.setFormOfUse(parameterIndex, formOfUse);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setURL(int parameterIndex, java.net.URL x) {
            // URL binds are rejected. Every call raises error 23.
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc.OracleParameterMetaData OracleGetParameterMetaData() {
            // Parameter metadata is not supplied: the call raises error 23, so the return is never
            // reached.
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
            return null;
        }
    }

 
}
