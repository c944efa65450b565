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

    [JavaInterfaces("2;oracle/jdbc/internal/OraclePreparedStatement;oracle/jdbc/driver/ScrollRsetStatement;")]
    public class OraclePreparedStatement : OracleStatement, oracle.jdbc.@internal.OraclePreparedStatement, ScrollRsetStatement {
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OraclePreparedStatement(OracleConnection param0, string param1, int param2, int param3)
            : this(param0,param1,param2,param3,1003,1007) {
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OraclePreparedStatement(OracleConnection param0, string param1, int param2, int param3, int param4, int param5)
            : base(param0,param2,param3,param4,param5) {
            this.check_bind_types = (bool)true;
            this.has_ref_cursors = (bool)false;
            this.m_batchStyle = (short)0;
            this.statementType = 1;
            this.need_to_parse = true;
            this.has_ref_cursors = (bool)false;
            this.prepare_for_new_result(true);
            this.sql_query = param1;
            this.m_originalSql = param1;
            this.clear_params = true;
            this.m_binds = null;
            this.m_scrollRsetTypeSolved = false;
            this.premature_batch_count = (short)0;
            // The input bind set is created before parseSqlKind. The stream-size limits below
            // depend on the server version reported by the connection.
            this.binds_in = param0.db_access.createDBDataSet(param0,this,param2,(short)1);
            this.parseSqlKind();
            // Servers with version 8000 or higher accept larger inline values, so they get higher
            // thresholds for switching to streamed binds.
            if (param0.db_access.getVersionNumber() >= 8000) {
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
        [JavaFlags(0)]
        public int min_ascii_stream_size;

        /// <summary>
        /// Runs the statement with the parameters set and returns its rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual ResultSet executeQuery() {
            this.ensureOpen();
            this.checkIfJdbcBatchExists();
            this.executionType = OracleStatement.EXECUTE_QUERY;
            if (!this.isRegularResultSet()) {
                this.doScrollPstmtExecuteUpdate();
                return this.m_scrollRset;
            }
            this.prepare_for_new_result(true);
            this.binds_in.rowCompleted((int)this.m_currentRank);
            if (this.binds_out != null) {
                this.binds_out.rowCompleted((int)this.m_currentRank);
            }
            this.doExecuteWithTimeout();
            this.m_binds = this.binds_in;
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
                return this.doScrollPstmtExecuteUpdate();
            }
            this.binds_in.rowCompleted((int)this.m_currentRank);
            if (this.binds_out != null) {
                this.binds_out.rowCompleted((int)this.m_currentRank);
            }
            ++this.m_currentRank;
            if (this.sql_kind == 2 && this.m_currentRank < this.batch) {
                return 0;
            }
            int count = this.sendBatch() + this.premature_batch_count;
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
            if (this.m_currentRank <= 0) {
                return 0;
            }
            try {
                this.prepare_for_new_result(true);
                this.doExecuteWithTimeout();
                this.m_binds = this.binds_in;
                return (this.sql_kind == 2) ? this.valid_rows : 0;
            } finally {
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
            int rows = this.m_currentRank;
            int[] counts = new int[rows];
            if (rows == 0) {
                return counts;
            }
            try {
                this.prepare_for_new_result(true);
                this.doExecuteWithTimeout();
                for (int i = 0; i < rows; i++) {
                    counts[i] = this.SUCCESS_NO_INFO;
                }
            } catch (java.sql.SQLException e) {
                this.clearBatch();
                oracle.jdbc.dbaccess.DBError.throwBatchUpdateException(e, 0, new int[0]);
            }
            this.cleanupForBatching();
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
        public override void closeWithKey(string param0) {
            this.privateClose(param0);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void enterImplicitCache() {
            this.cacheState = OracleStatement.CACHED;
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
                this.defines.enterCache();
                this.need_to_prepare_define_buffer = true;
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void enterExplicitCache() {
            this.cacheState = OracleStatement.CACHED;
            this.m_creationState =(short)2;
        }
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
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void exitExplicitCacheToActive() {
            this.cacheState = OracleStatement.ACTIVE;
        }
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
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void privateClose(string param0) {
            if (!this.closed) {
                // A pending JDBC-style batch is discarded on close rather than executed.
                // Oracle-style pending rows are sent.
                if (this.m_currentRank > (short)0 && this.m_batchStyle == 2) {
                    this.clearBatch();
                } else {
                    this.sendBatch();
                }
                // The statement goes back to the connection cache only when a cache exists and
                // this statement is neither closed nor opted out. A null key means implicit
                // caching, and a non-null key means explicit caching. If the chosen kind is
                // disabled, the statement really closes.
                if (this.dbstmt != null && this.connection.isStatementCacheInitialized() && this.cacheState != OracleStatement.CLOSED && this.cacheState != OracleStatement.NON_CACHED) {
                    if (param0 == null) {
                        if (this.connection.getImplicitCachingEnabled()) {
                            this.connection.cacheImplicitStatement(this,this.sql_query,this.statementType,this.m_userRsetType);
                        } else {
                            this.cacheState = OracleStatement.CLOSED;
                            base.close();
                        }
                    } else if (this.connection.getExplicitCachingEnabled()) {
                        this.connection.cacheExplicitStatement(this,param0);
                    } else {
                        this.cacheState = OracleStatement.CLOSED;
                        base.close();
                    }
                } else {
                    base.close();
                }
                // Cleanup runs only for the implicit or uncached path. An explicitly cached
                // statement keeps its bind state.
                if (param0 == null) {
                    this.cleanup();
                }
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setExecuteBatch(int param0) {
            // Oracle-style and JDBC-style batching are mutually exclusive for the life of the
            // statement. Once either style is chosen, the other is rejected.
            if (this.m_batchStyle == 2) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(90,"operation cannot be mixed with JDBC-2.0-style batching");
            }
            this.m_batchStyle = (short)1;
            this.set_execute_batch(param0);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void set_execute_batch(int param0) {
            // The batch size must be at least 1.
            if (param0 <= 0) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(42);
            }
            // Changing the batch size sends any rows already queued under the old size. This
            // happens before the bind set is resized, so no row is lost or split.
            if (param0 != this.batch) {
                this.batch = (short)param0;
                if (this.m_currentRank > (short)0) {
                    this.sendBatch();
                }
                this.binds_in.setBatchSize(param0);
                this.need_to_parse = true;
            }
        }
        [JavaFlags(17)]
        public int getExecuteBatch() {
            return (int)this.batch;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineParameterTypeBytes(int param0, int param1, int param2) {
            // The size must not be negative and the parameter index is 1-based. Each JDBC type
            // code is mapped to the driver's internal type before it is stored at index minus one.
            // Unsupported codes raise an error.
            if (param2 < 0) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(53);
            }
            if (param0 < 1) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(3);
            }
            switch (param1) {
            case 1:
                param1 = 96;
                break;
            case 2:
            case 3:
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                param1 = 6;
                break;
            case 12:
                param1 = 1;
                break;
            case 91:
            case 92:
                param1 = 12;
                break;
            case 93:
                param1 = 180;
                break;
            case 999:
                param1 = 999;
                break;
            case -101:
                param1 = 181;
                break;
            case -100:
                param1 = 180;
                break;
            case -104:
                param1 = 183;
                break;
            case -103:
                param1 = 182;
                break;
            case -102:
                param1 = 231;
                break;
            case -13:
                param1 = 114;
                break;
            case -10:
                param1 = 102;
                break;
            case -8:
                param1 = 104;
                break;
            case -3:
            case -2:
                param1 = 23;
                break;
            case -7:
            case -6:
            case -5:
                param1 = 6;
                break;
            case 2004:
                param1 = 113;
                break;
            case 2005:
                param1 = 112;
                break;
            default:
                oracle.jdbc.dbaccess.DBError.throwSqlException(23);
                break;
            }
            this.binds_in.setType(param0 - 1,param1,param2,(short)1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineParameterTypeChars(int param0, int param1, int param2) {
            // For character types, the length in characters is scaled to bytes by the
            // character-set ratio. For example, 10 characters with a ratio of 3 reserve 30 bytes.
            // Other types pass their size unchanged.
            int var4 = this.connection.db_access.getNlsRatio();
            if (param1 == 1 || param1 == 12) {
                this.defineParameterTypeBytes(param0,param1,param2 * var4);
            } else {
                this.defineParameterTypeBytes(param0,param1,param2);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineParameterType(int param0, int param1, int param2) {
            // The size is scaled by the connection's data size factor before it is treated as
            // bytes.
            this.defineParameterTypeBytes(param0,param1,param2 * (int)this.connection.dataSizeScale);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual ResultSetMetaData getMetaData() {
            ResultSet var1 = this.getResultSet();
            return var1 != null ? var1.getMetaData() : null;
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void setItem(int param0, int param1, sbyte[] param2) {
            this.checkBindTypes(true,param0,param1);
            bool var4 = this.binds_in.setBytesBindItem(param0,(int)this.m_currentRank,param1,param2);
            // Only the non-thin protocols need a re-parse when the bind item reports a change.
            if (!StringImpl.equals(this.connection.getProtocolType(),"thin") && !StringImpl.equals(this.connection.getProtocolType(),"thin-server") && var4 == true) {
                this.need_to_parse = true;
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void setItem(int param0, int param1, string param2) {
            this.checkBindTypes(true,param0,param1);
            bool var4 = this.binds_in.setBytesBindItem(param0,(int)this.m_currentRank,param1,param2);
            if (!StringImpl.equals(this.connection.getProtocolType(),"thin") && !StringImpl.equals(this.connection.getProtocolType(),"thin-server") && var4 == true) {
                this.need_to_parse = true;
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void setStreamItem(int param0, int param1, java.io.InputStream param2, int param3) {
            if (param3 < 0) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(43);
            }
            this.checkBindTypes((bool)true,param0,param1);
            this.binds_in.setStreamBindItem(param0,(int)this.m_currentRank,param1,param2,param3);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setNull(int param0, int param1, string param2) {
            // Object, array, opaque and ref types need a type name to build a descriptor for the
            // null. All other types use the plain setNull.
            if (param1 != 2002 && param1 != 2008 && param1 != 2003 && param1 != 2007 && param1 != 2006) {
                this.setNull(param0,param1);
            } else {
                int var4 = ((OracleStatement)this).get_internal_type(param1);
                OracleType var5 = null;
                int var6 = param0 - 1;
                // The flag is set only while the null is being bound and is cleared afterwards. An
                // exception from the checks leaves it set.
                this.columnSetNull = true;
                this.checkBindTypes(true,var6,var4);

                oracle.sql.StructDescriptor descriptor;
                switch (param1) {
                case 2002:
                case 2008:
                case 2006:
                    descriptor = oracle.sql.StructDescriptor.createDescriptor(param2,this.connection);
                    var5 = descriptor.getOracleTypeADT();
                    break;
                case 2003:
                    oracle.sql.ArrayDescriptor arrayDescriptor = oracle.sql.ArrayDescriptor.createDescriptor(param2,this.connection);
                    var5 = arrayDescriptor.getOracleTypeCOLLECTION();
                    break;
                case 2007:
                    oracle.sql.OpaqueDescriptor opaqueDescriptor = oracle.sql.OpaqueDescriptor.createDescriptor(param2,this.connection);
                    var5 = opaqueDescriptor.getPickler();
                    break;
                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1);
                    break;
                }
                if (this.binds_in.setNullADTBindItem(var6,(int)this.m_currentRank,var4,var5)) {
                    this.need_to_parse = true;
                }
                this.columnSetNull = false;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setNull(int param0, int param1) {
            // The plain setNull refuses the named types, because they need a type name.
            if (param1 == 2002 || param1 == 2008 || param1 == 2003 || param1 == 2007 || param1 == 2006) {
                int var3 = 4;
                java.lang.StringBuffer var4 = new java.lang.StringBuffer("sqlType=");
                oracle.jdbc.dbaccess.DBError.throwSqlException(var3,var4.append(param1).ToString());
            }
            int var2 = param0 - 1;
            int var3x = ((OracleStatement)this).get_internal_type(param1);
            this.columnSetNull = true;
            this.checkBindTypes(true,var2,var3x);
            // Two internal types are replaced by their non-stream counterparts when a null is
            // bound, since a null carries no stream.
            switch (var3x) {
            case 8:
                var3x = 1;
                break;
            case 24:
                var3x = 23;
                break;
            }
            this.binds_in.setNullBindItem(var2,(int)this.m_currentRank,var3x);
            this.columnSetNull = false;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBoolean(int param0, bool param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = oracle.sql.NUMBER.toBytes(param1);
            this.setItem(var3,6,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setByte(int param0, sbyte param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = oracle.sql.NUMBER.toBytes(param1);
            this.setItem(var3,6,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setShort(int param0, short param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = oracle.sql.NUMBER.toBytes(param1);
            this.setItem(var3,6,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setInt(int param0, int param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = oracle.sql.NUMBER.toBytes(param1);
            this.setItem(var3,6,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setLong(int param0, long param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = oracle.sql.NUMBER.toBytes(param1);
            this.setItem(var3,6,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setFloat(int param0, float param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = oracle.sql.NUMBER.toBytes(param1);
            this.setItem(var3,6,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDouble(int param0, double param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = oracle.sql.NUMBER.toBytes(param1);
            this.setItem(var3,6,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBigDecimal(int param0, BigDecimal param1) {
            int var3 = param0 - 1;

            sbyte[] var4 = (sbyte[])(param1 != null ? oracle.sql.NUMBER.toBytes(param1) : null);

            this.setItem(var3,6,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setString(int param0, string param1) {
            int var3 = param0 - 1;
            // The thin protocol binds the Java string and converts it later. Other protocols
            // convert it here, using the national character set when the form of use is 2.
            bool var4 = StringImpl.equals(this.connection.getProtocolType(),"thin");
            bool var5 = false;
            if (this.binds_in != null) {
                var5 = this.binds_in.getFormOfUse(param0 - 1) == 2;
            }

            if (var4) {
                this.setItem(var3,1,param1);
            } else {
                sbyte[] var7;
                if (var5) {
                    var7 = this.connection.conversion.StringToNCharBytes(param1);
                } else {
                    var7 = this.connection.conversion.StringToCharBytes(param1);
                }

                this.setItem(var3,1,var7);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setFixedCHAR(int param0, string param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = this.connection.conversion.StringToCharBytes(param1);
            this.setItem(var3,999,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")][Obsolete]
        public virtual void setCursor(int param0, ResultSet param1) {
            throw oracle.jdbc.dbaccess.DBError.newSqlException(23);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setROWID(int param0, oracle.sql.ROWID param1) {
            int var3 = param0 - 1;
            oracle.sql.ROWID var4 = param1;
            if (var4 == null) {
                this.setItem(var3,104,(sbyte[])null);
            } else {
                this.setItem(var3,104,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setArray(int param0, oracle.jdbc2.Array param1) {
            this.setARRAY(param0,(oracle.sql.ARRAY)(object)param1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setARRAY(int param0, oracle.sql.ARRAY param1) {
            if (param1 == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            if (param1.getDescriptor() == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(61);
            }
            int var3 = param0 - 1;
            this.checkBindTypes((bool)true,var3,109);
            sbyte[] var4 = param1.toBytes();
            if (this.binds_in.setADTBindItem(var3,(int)this.m_currentRank,109,var4,(OracleType)param1.getDescriptor().getOracleTypeCOLLECTION())) {
                this.need_to_parse = true;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setOPAQUE(int param0, oracle.sql.OPAQUE param1) {
            int var3 = param0 - 1;
            if (param1 == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            if (param1.getDescriptor() == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(61);
            }
            this.checkBindTypes((bool)true,var3,109);
            sbyte[] var4 = param1.toBytes();
            if (this.binds_in.setADTBindItem(var3,(int)this.m_currentRank,109,var4,(OracleType)(oracle.jdbc.oracore.OracleTypeOPAQUE)param1.getDescriptor().getPickler())) {
                this.need_to_parse = true;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setStructDescriptor(int param0, oracle.sql.StructDescriptor param1) {
            int var3 = param0 - 1;
            if (param1 == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            this.checkBindTypes((bool)true,var3,109);
                this.binds_in.setADTBindType(var3,(int)this.m_currentRank,109,(OracleType)param1.getOracleTypeADT());
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setPreBindsCompelete() {
            this.binds_in.setFirstRow(false);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setSTRUCT(int param0, oracle.sql.STRUCT param1) {
            int var3 = param0 - 1;
            if (param1 == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            oracle.sql.StructDescriptor var4 = param1.getDescriptor();
            if (var4 == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(61);
            }
            this.checkBindObjectTypes((bool)true,var3,109,var4);
            sbyte[] var5 = param1.toBytes();
            if (this.binds_in.setADTBindItem(var3,(int)this.m_currentRank,109,var5,(OracleType)var4.getOracleTypeADT())) {
                this.need_to_parse = true;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setRAW(int param0, oracle.sql.RAW param1) {
            int var3 = param0 - 1;
            oracle.sql.RAW var4 = param1;
            if (var4 == null) {
                this.setItem(var3,23,(sbyte[])null);
            } else {
                this.setItem(var3,23,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCHAR(int param0, oracle.sql.CHAR param1) {
            oracle.sql.CHAR var2 = param1;
            if (var2 != null) {
                int var4 = (short)var2.getCharacterSet().getOracleId();
                Object var5;
                if (this.binds_in != null && this.binds_in.getFormOfUse(param0 - 1) == 2) {
                    var5 = this.connection.conversion.getAccessNCharSetObj();
                } else {
                    var5 = this.connection.conversion.getAccessCharSetObj();
                }
                // A CHAR in a different character set from the one the bind uses is converted to
                // that set first. The set is the national one when the form of use is 2.
                if (var5 != null && var4 != ((oracle.sql.CharacterSet)var5).getOracleId()) {
                    sbyte[] var6 = ((oracle.sql.Datum)var2).getBytes();
                    oracle.sql.CHAR var7 = new oracle.sql.CHAR(((oracle.sql.CharacterSet)var5).convert(param1.getCharacterSet(),var6,0,var6.Length),(oracle.sql.CharacterSet)var5);
                    var2 = var7;
                }
            }
            int var3 = param0 - 1;
            oracle.sql.CHAR var8 = var2;
            if (var8 == null) {
                this.setItem(var3,1,(sbyte[])null);
            } else {
                this.setItem(var3,1,((oracle.sql.Datum)var8).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDATE(int param0, oracle.sql.DATE param1) {
            int var3 = param0 - 1;
            oracle.sql.DATE var4 = param1;
            if (var4 == null) {
                this.setItem(var3,12,(sbyte[])null);
            } else {
                this.setItem(var3,12,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setNUMBER(int param0, oracle.sql.NUMBER param1) {
            int var3 = param0 - 1;
            oracle.sql.NUMBER var4 = param1;
            if (var4 == null) {
                this.setItem(var3,6,(sbyte[])null);
            } else {
                this.setItem(var3,6,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void setDatum(int param0, int param1, oracle.sql.Datum param2) {
            if (param2 == null) {
                this.setItem(param0,param1,(sbyte[])null);
            } else {
                this.setItem(param0,param1,param2.getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBLOB(int param0, oracle.sql.BLOB param1) {
            int var3 = param0 - 1;
            oracle.sql.BLOB var4 = param1;
            if (var4 == null) {
                this.setItem(var3,113,(sbyte[])null);
            } else {
                this.setItem(var3,113,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBlob(int param0, oracle.jdbc2.Blob param1) {
            this.setBLOB(param0,(oracle.sql.BLOB)(object)param1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCLOB(int param0, oracle.sql.CLOB param1) {
            int var3 = param0 - 1;
            oracle.sql.CLOB var4 = param1;
            if (var4 == null) {
                this.setItem(var3,112,(sbyte[])null);
            } else {
                this.setItem(var3,112,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setClob(int param0, oracle.jdbc2.Clob param1) {
            this.setCLOB(param0,(oracle.sql.CLOB)(object)param1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBFILE(int param0, oracle.sql.BFILE param1) {
            int var3 = param0 - 1;
            oracle.sql.BFILE var4 = param1;
            if (var4 == null) {
                this.setItem(var3,114,(sbyte[])null);
            } else {
                this.setItem(var3,114,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBfile(int param0, oracle.sql.BFILE param1) {
            this.setBFILE(param0,param1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBytes(int param0, sbyte[] param1) {
            int var3 = param0 - 1;
            if (param1 != null) {
                // The bytes are copied so that later changes to the caller's array do not alter
                // the bound value.
                sbyte[] var4 = new sbyte[param1.Length];
                System.Buffer.BlockCopy(param1,0,var4,0,param1.Length);
                this.setItem(var3,23,var4);
            } else {
                this.setItem(var3,23,(sbyte[])null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setInternalBytes(int param0, sbyte[] param1, int param2) {
            int var4 = param0 - 1;
            this.setItem(var4,param2,param1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDate(int param0, java.sql.Date param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = this.connection.conversion.DateToDateBytes(param1);
            this.setItem(var3,12,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTime(int param0, java.sql.Time param1) {
            int var3 = param0 - 1;
            sbyte[] var4 = this.connection.conversion.TimeToDateBytes(param1);
            this.setItem(var3,12,var4);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTimestamp(int param0, java.sql.Timestamp param1) {
            int var3 = param0 - 1;
            sbyte[] var4;
            // In v8-compatible mode a Timestamp is bound as a DATE, which has no fractional
            // seconds. Otherwise it is bound as a TIMESTAMP.
            if (((OracleConnection)this.connection).m_v8compatible) {
                var4 = oracle.sql.DATE.toBytes(param1);
                this.setItem(var3,12,var4);
            } else {
                var4 = oracle.sql.TIMESTAMP.toBytes(param1);
                this.setItem(var3,180,var4);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setINTERVALYM(int param0, oracle.sql.INTERVALYM param1) {
            int var3 = param0 - 1;
            oracle.sql.INTERVALYM var4 = param1;
            if (var4 == null) {
                this.setItem(var3,182,(sbyte[])null);
            } else {
                this.setItem(var3,182,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTIMESTAMP(int param0, oracle.sql.TIMESTAMP param1) {
            int var3 = param0 - 1;
            oracle.sql.TIMESTAMP var4 = param1;
            if (var4 == null) {
                this.setItem(var3,180,(sbyte[])null);
            } else {
                this.setItem(var3,180,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTIMESTAMPTZ(int param0, oracle.sql.TIMESTAMPTZ param1) {
            int var3 = param0 - 1;
            oracle.sql.TIMESTAMPTZ var4 = param1;
            if (var4 == null) {
                this.setItem(var3,181,(sbyte[])null);
            } else {
                this.setItem(var3,181,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTIMESTAMPLTZ(int param0, oracle.sql.TIMESTAMPLTZ param1) {
            // Local-time-zone timestamps require a session time zone on the connection.
            if (this.connection.getSessionTimeZone() == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(105);
            }
            int var3 = param0 - 1;
            oracle.sql.TIMESTAMPLTZ var4 = param1;
            if (var4 == null) {
                this.setItem(var3,231,(sbyte[])null);
            } else {
                this.setItem(var3,231,((oracle.sql.Datum)var4).getBytes());
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setAsciiStream(int param0, java.io.InputStream param1, int param2) {
            // Streams cannot be batched, so the batch size is forced to 1 first. This sends any
            // pending Oracle-style rows.
            this.set_execute_batch(1);
            if (param1 != null) {
                int var5 = param0 - 1;
                int var6 = this.connection.db_access.getMinAsciiStreamSize(this.connection,this.min_ascii_stream_size);
                // Short streams, kind 1 statements and non-regular result sets read the whole
                // stream into memory and bind it as a plain value. Longer streams are bound as a
                // stream of the declared length.
                if (this.sql_kind == 1 || param2 <= var6 || !((OracleStatement) this).isRegularResultSet()) {
                    try {
                        int count = (int)param2;
                        // A negative length raises NegativeArraySizeException before any
                        // allocation. That exception is not an IOException, so the catch below
                        // does not turn it into an SQLException.
                        if (param2 <= -1) {
                            throw new java.lang.NegativeArraySizeException();
                        }
                        sbyte[] var4 = new sbyte[count];
                        // Reads repeat until the declared length is filled or the stream ends.
                        for (int n = 0, r = 0; n < param2 && (r = param1.read(var4,n,param2 - n)) != -1; n += r) { }
                        sbyte[] var7 = this.connection.conversion.asciiBytesToCHARBytes(var4);
                        this.setItem(var5,1,var7);
                    } catch (java.io.IOException var8) {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(var8);
                    }
                    return;
                }

                java.io.InputStream var9 = this.connection.conversion.ConvertStream(param1,5,param2);
                this.setStreamItem(var5,8,var9,param2);
            } else {
                this.setString(param0,(string)null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setBinaryStream(int param0, java.io.InputStream param1, int param2) {
            this.set_execute_batch(1);
            if (param1 != null) {
                int var5 = param0 - 1;
                if (this.sql_kind == 1 || param2 <= this.min_binary_stream_size || !((OracleStatement) this).isRegularResultSet()) {
                    try {
                        int count = (int)param2;
                        if (param2 <= -1) {
                            throw new java.lang.NegativeArraySizeException();
                        }
                        sbyte[] var4 = new sbyte[count];
                        for (int n = 0, r = 0; n < param2 && (r = param1.read(var4,n,param2 - n)) != -1; n += r) { }
                        this.setItem(var5,23,var4);
                    } catch (java.io.IOException var6) {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(var6);
                    }
                    return;
                }

                this.setStreamItem(var5,24,param1,param2);
            } else {
                this.setBytes(param0,(sbyte[])null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")][Obsolete]
        public virtual void setUnicodeStream(int param0, java.io.InputStream param1, int param2) {
            this.set_execute_batch(1);

            if (param1 != null) {
                int var5 = param0 - 1;
                java.io.InputStream var6 = this.connection.conversion.ConvertStream(param1,4,param2);
                // The threshold is expressed in characters. For example, with an ascii minimum of
                // 4000, a ratio of 1 and a max char size of 2, the threshold is 2*(4000/1)/2 =
                // 4000. Integer division truncates at each step.
                int var7 = 2 * (this.min_ascii_stream_size / (int)this.connection.db_access.getC2SNlsRatio()) / this.connection.conversion.getMaxCharbyteSize();
                if (this.sql_kind == 1 || param2 <= var7 || !((OracleStatement) this).isRegularResultSet()) {
                    try {
                        ByteArrayOutputStream var8 = new ByteArrayOutputStream(1024);
                        ByteArrayOutputStream var9 = var8;
                        int count = (int)1024;
                        sbyte[] var4 = new sbyte[count];
                        int byteRead;
                        while ((byteRead = var6.read(var4)) != -1) {
                            var9.write(var4,0,byteRead);
                        }

                        this.setItem(var5,1,var8.toByteArray());
                        var9.close();
                    } catch (java.io.IOException var10) {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(var10);
                    }
                    return;
                }

                // The stream length is given in characters, so it is scaled to bytes by the
                // maximum bytes per character.
                this.setStreamItem(var5,8,var6,param2 * this.connection.conversion.getMaxCharbyteSize());
            } else {
                this.setString(param0,(string)null);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")][Obsolete]
        public virtual void setCustomDatum(int param0, oracle.sql.CustomDatum param1) {
            oracle.sql.Datum var3 = param1.toDatum(this.connection);
            this.setOracleObject(param0,var3);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setORAData(int param0, oracle.sql.ORAData param1) {
            oracle.sql.Datum var3 = param1.toDatum(this.connection);
            this.setOracleObject(param0,var3);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(int param0, object param1, int param2, int param3) {
            // A null value for object, array, opaque or ref types still goes through its typed
            // setter, which raises its own error. A null for any other type binds an SQL null of
            // that type.
            if (param1 == null && param2 != 2002 && param2 != 2008 && param2 != 2003 && param2 != 2007 && param2 != 2006) {
                this.setNull(param0,param2);
            } else {
                switch (param2) {
                case -103:
                    this.setINTERVALYM(param0,(oracle.sql.INTERVALYM)param1);
                    break;
                case -102:
                    this.setTIMESTAMPLTZ(param0,(oracle.sql.TIMESTAMPLTZ)param1);
                    break;
                case -101:
                    this.setTIMESTAMPTZ(param0,(oracle.sql.TIMESTAMPTZ)param1);
                    break;
                case -100:
                    this.setTIMESTAMP(param0,(oracle.sql.TIMESTAMP)param1);
                    break;
                case -13:
                    this.setBFILE(param0,(oracle.sql.BFILE)param1);
                    break;
                case -8:
                    this.setROWID(param0,(oracle.sql.ROWID)param1);
                    break;
                // The value is coerced into the JDBC type given by the code. Strings are parsed,
                // and booleans become 1 or 0. A value of any other class is rejected with a
                // conversion error.
                case -7:
                    if (param1 is java.lang.Boolean) {
                        this.setByte(param0,(sbyte)(((java.lang.Boolean)param1).booleanValue() ? 1 : 0));
                    } else if (param1 is string) {
                        java.lang.Boolean var50 = new java.lang.Boolean((string)param1);
                        this.setByte(param0,(sbyte)(var50.booleanValue() ? 1 : 0));
                    } else {
                        if (!(param1 is java.lang.Number)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        // Any number whose low byte is zero binds as 0. For example, 256 binds as
                        // 0 and 257 binds as 1.
                        this.setInt(param0,((java.lang.Number)param1).byteValue() == (sbyte)0 ? 0 : 1);
                    }
                    break;
                case -6:
                    if (param1 is java.lang.Number) {
                        this.setByte(param0,((java.lang.Number)param1).byteValue());
                    } else if (param1 is string) {
                        this.setByte(param0,java.lang.Byte.parseByte((string)param1));
                    }
                    else {
                        if (!(param1 is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setByte(param0,(sbyte)(((java.lang.Boolean)param1).booleanValue() ? 1 : 0));
                    }
                    break;
                case -5:
                    if (param1 is java.lang.Number) {
                        this.setLong(param0,((java.lang.Number)param1).longValue());
                    } else if (param1 is string) {
                        this.setLong(param0,java.lang.Long.parseLong((string)param1));
                    } else
                    {
                        if (!(param1 is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setLong(param0,((java.lang.Boolean)param1).booleanValue() ? 1L : 0L);
                    }
                    break;
                case -4:
                case -3:
                    this.setBytes(param0,(sbyte[])param1);
                    break;
                case -2:
                    if (param1 is oracle.sql.RAW) {
                        this.setRAW(param0,(oracle.sql.RAW)param1);
                    } else {
                        this.setBytes(param0,(sbyte[])param1);
                    }
                    break;
                case -1:
                case 12:
                    if (param1 is string) {
                        this.setString(param0,(string)param1);
                    } else if (param1 is java.lang.Boolean) {
                        this.setString(param0,StringImpl.valueOf(((java.lang.Boolean)param1).booleanValue() ? 1 : 0));
                    } else if (param1 is java.lang.Integer) {
                        this.setString(param0,StringImpl.valueOf((int)((java.lang.Integer)param1).intValue()));
                    } else if (param1 is java.lang.Long) {
                        this.setString(param0,StringImpl.valueOf((long)((java.lang.Long)param1).longValue()));
                    } else if (param1 is java.lang.Float) {
                        this.setString(param0,StringImpl.valueOf((float)((java.lang.Float)param1).floatValue()));
                    } else if (param1 is java.lang.Double) {
                        this.setString(param0,StringImpl.valueOf((double)((java.lang.Double)param1).doubleValue()));
                    } else if (param1 is BigDecimal) {
                        this.setString(param0,((BigDecimal)param1).ToString());
                    } else if (param1 is java.sql.Date) {
                        this.setString(param0,StringImpl.valueOf((object)((java.sql.Date)param1).ToString()));
                    } else if (param1 is java.sql.Time) {
                        this.setString(param0,StringImpl.valueOf((object)((java.sql.Time)param1).ToString()));
                    } else {
                        if (!(param1 is java.sql.Timestamp)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setString(param0,StringImpl.valueOf((object)((java.sql.Timestamp)param1).ToString()));
                    }
                    break;
                case 1:
                    if (param1 is oracle.sql.CHAR) {
                        this.setCHAR(param0,(oracle.sql.CHAR)param1);
                    } else if (param1 is string) {
                        this.setString(param0,(string)param1);
                    } else if (param1 is java.lang.Boolean) {
                        this.setString(param0,StringImpl.valueOf((int)(((java.lang.Boolean)param1).booleanValue() ? 1 : 0)));
                    } else if (param1 is java.lang.Integer) {
                        this.setString(param0,StringImpl.valueOf((int)((java.lang.Integer)param1).intValue()));
                    } else if (param1 is java.lang.Long) {
                        this.setString(param0,StringImpl.valueOf((long)((java.lang.Long)param1).longValue()));
                    } else if (param1 is java.lang.Float) {
                        this.setString(param0,StringImpl.valueOf((float)((java.lang.Float)param1).floatValue()));
                    } else if (param1 is java.lang.Double) {
                        this.setString(param0,StringImpl.valueOf((double)((java.lang.Double)param1).doubleValue()));
                    } else if (param1 is BigDecimal) {
                        this.setString(param0,((BigDecimal)param1).ToString());
                    } else if (param1 is java.sql.Date) {
                        this.setString(param0,StringImpl.valueOf((object)((java.sql.Date)param1).ToString()));
                    } else if (param1 is java.sql.Time) {
                        this.setString(param0,StringImpl.valueOf((object)((java.sql.Time)param1).ToString()));
                    } else {
                        if (!(param1 is java.sql.Timestamp)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setString(param0,StringImpl.valueOf((object)((java.sql.Timestamp)param1).ToString()));
                    }
                    break;
                case 2:
                    if (param1 is oracle.sql.NUMBER) {
                        this.setNUMBER(param0,(oracle.sql.NUMBER)param1);
                    } else if (param1 is java.lang.Integer) {
                        this.setInt(param0,((java.lang.Integer)param1).intValue());
                    } else if (param1 is java.lang.Long) {
                        this.setLong(param0,((java.lang.Long)param1).longValue());
                    } else if (param1 is java.lang.Float) {
                        this.setFloat(param0,((java.lang.Float)param1).floatValue());
                    } else if (param1 is java.lang.Double) {
                        this.setDouble(param0,((java.lang.Double)param1).doubleValue());
                    } else if (param1 is BigDecimal) {
                        this.setBigDecimal(param0,(BigDecimal)param1);
                    } else if (param1 is string) {
                        this.setNUMBER(param0,new oracle.sql.NUMBER((string)param1,0));
                    } else {
                        if (!(param1 is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setInt(param0,((java.lang.Boolean)param1).booleanValue() ? 1 : 0);
                    }
                    break;
                case 3:
                    if (param1 is BigDecimal) {
                        this.setBigDecimal(param0,(BigDecimal)param1);
                    } else if (param1 is java.lang.Number) {
                        // Numbers other than BigDecimal go through double, so long values beyond
                        // 2^53 can lose precision.
                        this.setBigDecimal(param0,new BigDecimal(((java.lang.Number)param1).doubleValue()));
                    } else if (param1 is oracle.sql.NUMBER) {
                        this.setBigDecimal(param0,((oracle.sql.NUMBER)param1).bigDecimalValue());
                    } else if (param1 is string) {
                        this.setBigDecimal(param0,new BigDecimal((string)param1));
                    } else {
                        if (!(param1 is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setBigDecimal(param0,new BigDecimal(((java.lang.Boolean)param1).booleanValue() ? 1.0 : 0.0));
                    }
                    break;
                case 4:
                    if (param1 is java.lang.Number) {
                        this.setInt(param0,((java.lang.Number)param1).intValue());
                    } else if (param1 is string) {
                        this.setInt(param0,java.lang.Integer.parseInt((string)param1));
                    } else {
                        if (!(param1 is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setInt(param0,((java.lang.Boolean)param1).booleanValue() ? 1 : 0);
                    }
                    break;
                case 5:
                    if (param1 is java.lang.Number) {
                        this.setShort(param0,((java.lang.Number)param1).shortValue());
                    } else if (param1 is string) {
                        this.setShort(param0,java.lang.Short.parseShort((string)param1));
                    } else {
                        if (!(param1 is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setShort(param0,(short)(((java.lang.Boolean)param1).booleanValue() ? 1 : 0));
                    }
                    break;
                case 6:
                case 8:
                    if (param1 is java.lang.Number) {
                        this.setDouble(param0,((java.lang.Number)param1).doubleValue());
                    } else if (param1 is string) {
                        this.setDouble(param0,java.lang.Double.valueOf((string)param1).doubleValue());
                    } else {
                        if (!(param1 is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setDouble(param0,((java.lang.Boolean)param1).booleanValue() ? 1.0 : 0.0);
                    }
                    break;
                case 7:
                    if (param1 is java.lang.Number) {
                        this.setFloat(param0,((java.lang.Number)param1).floatValue());
                    } else if (param1 is string) {
                        this.setFloat(param0,java.lang.Float.valueOf((string)param1).floatValue());
                    } else {
                        if (!(param1 is java.lang.Boolean)) {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                            break;
                        }

                        this.setFloat(param0,((java.lang.Boolean)param1).booleanValue() ? 1.0F : 0.0F);
                    }
                    break;
                case 91:
                    if (param1 is oracle.sql.DATE) {
                        this.setDATE(param0,(oracle.sql.DATE)param1);
                    } else if (param1 is java.sql.Date) {
                        this.setDate(param0,(java.sql.Date)param1);
                    } else if (param1 is java.sql.Timestamp) {
                        this.setTimestamp(param0,(java.sql.Timestamp)param1);
                    } else if (param1 is string) {
                        this.setDate(param0,java.sql.Date.valueOf((string)param1));
                    } else {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                    }
                    break;
                case 92:
                    if (param1 is java.sql.Time) {
                        this.setTime(param0,(java.sql.Time)param1);
                    } else if (param1 is java.sql.Timestamp) {
                        this.setTime(param0,new java.sql.Time(((java.sql.Timestamp)param1).getTime()));
                    } else if (param1 is java.sql.Date) {
                        this.setTime(param0,new java.sql.Time(((java.sql.Date)param1).getTime()));
                    } else if (param1 is string) {
                        this.setTime(param0,java.sql.Time.valueOf((string)param1));
                    } else {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                    }
                    break;
                case 93:
                    if (param1 is oracle.sql.TIMESTAMP) {
                        this.setTIMESTAMP(param0,(oracle.sql.TIMESTAMP)param1);
                    } else if (param1 is java.sql.Timestamp) {
                        this.setTimestamp(param0,(java.sql.Timestamp)param1);
                    } else if (param1 is java.sql.Date) {
                        this.setDate(param0,(java.sql.Date)param1);
                    } else if (param1 is oracle.sql.DATE) {
                        this.setDATE(param0,(oracle.sql.DATE)param1);
                    } else if (param1 is string) {
                        this.setTimestamp(param0,java.sql.Timestamp.valueOf((string)param1));
                    } else {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(132);
                    }
                    break;
                case 999:
                    this.setFixedCHAR(param0,(string)param1);
                    break;
                case 2002:
                    this.setSTRUCT(param0,oracle.sql.STRUCT.toSTRUCT(param1,this.connection));
                    break;
                case 2003:
                    this.setARRAY(param0,oracle.sql.ARRAY.toARRAY(param1,this.connection));
                    break;
                case 2004:
                    this.setBLOB(param0,(oracle.sql.BLOB)param1);
                    break;
                case 2005:
                    this.setCLOB(param0,(oracle.sql.CLOB)param1);
                    break;
                case 2006:
                    this.setREF(param0,(oracle.sql.REF)param1);
                    break;
                case 2007:
                    this.setOPAQUE(param0,(oracle.sql.OPAQUE)param1);
                    break;
                case 2008:
                    this.setSTRUCT(param0,oracle.sql.STRUCT.toSTRUCT(param1,this.connection));
                    break;
                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4);
                    break;
                }
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(int param0, object param1, int param2) {
            this.setObject(param0,param1,param2,0);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setRefType(int param0, oracle.sql.REF param1) {
            this.setREF(param0,param1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setRef(int param0, oracle.jdbc2.Ref param1) {
            this.setREF(param0,(oracle.sql.REF)(object)param1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setREF(int param0, oracle.sql.REF param1) {
            if (param1 == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68);
            }
            if (param1.getDescriptor() == null) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(52);
            }
            int var3 = param0 - 1;
            this.checkBindTypes((bool)true,var3,111);
            sbyte[] var4 = ((oracle.sql.Datum)param1).getBytes();
            if (this.binds_in.setADTBindItem(var3,(int)this.m_currentRank,111,var4,(OracleType)param1.getDescriptor().getOracleTypeADT())) {
                this.need_to_parse = true;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObject(int param0, object param1) {
            if (param1 is oracle.sql.ORAData) {
                this.setORAData(param0,(oracle.sql.ORAData)param1);
            } else if (param1 is oracle.sql.CustomDatum) {
                this.setCustomDatum(param0,(oracle.sql.CustomDatum)param1);
            } else {
                // Values without their own conversion are mapped to a JDBC type code by class. A
                // class that matches nothing gets 1111, which setObject rejects.
                int var3 = this.sqlTypeForObject(param1);
                this.setObject(param0,param1,var3,0);
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setOracleObject(int param0, oracle.sql.Datum param1) {
            this.setObject(param0,(object)param1);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setPlsqlIndexTable(int param0, object param1, int param2, int param3, int param4, int param5) {
            // The maximum length and current length must be non-negative, with current length not
            // above maximum. Only character and numeric element types are accepted.
            if (param2 < 0 || param3 < 0 || param2 < param3) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68,"maxLen < 0, curLen < 0 or maxLen < curLen ");
            }
            int var6 = ((OracleStatement)this).get_internal_type(param4);
            this.checkPlsqlIndexTableBindTypes(true,param0 - 1,param2,var6,param5);
            object var7 = null;
            switch (var6) {
            case 1:
            case 96:
                if (param1 is oracle.sql.CHAR[]) {
                    var7 = (oracle.sql.Datum[])param1;
                } else if (param1 is string[]) {
                    string[] var8 = (string[])param1;

                    int count = var8.Length;
                    oracle.sql.CHAR[] arrCHAR = new oracle.sql.CHAR[count];
                    for(int var10 = 0; var10 < var8.Length; ++var10) {
                        sbyte[] var11 = this.connection.conversion.StringToCharBytes(var8[var10]);
                        // Each element starts as an empty CHAR in the connection's character set.
                        // Its bytes are replaced only when the conversion returns non-null.
                        arrCHAR[var10] = new oracle.sql.CHAR(string.Empty,oracle.sql.CharacterSet.make(this.connection.getJdbcCsId()));
                        if (var11 != null) {
                            arrCHAR[var10].setBytes(var11);
                        }

                    }
                    var7 = arrCHAR;
                }
                break;
            case 2:
            case 6:
                var7 = oracle.jdbc.oracore.OracleTypeNUMBER.toNUMBERArray(param1,(OracleConnection)this.connection,1L,param3);
                break;
            default:
                oracle.jdbc.dbaccess.DBError.throwSqlException(97);
                return ;
            }

            if (this.binds_in.setPlsqlIndexTableItem(param0 - 1,(int)this.m_currentRank,(oracle.sql.Datum[])var7,param2,param3,var6,param5)) {
                this.need_to_parse = true;
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(0)]
        public virtual void checkPlsqlIndexTableBindTypes(bool param0, int param1, int param2, int param3, int param4) {
            int var6 = 0;
            switch (param3) {
            case 1:
            case 2:
            case 6:
            case 96:
                if (!this.check_bind_types) {
                    return;
                }
                if (param0) {
                    var6 = this.binds_in.checkPlsqlIndexTableBindTypes(this.binds_out,param1,param2,param4,param3);
                } else {
                    var6 = this.binds_out.checkPlsqlIndexTableBindTypes(this.binds_in,param1,param2,param4,param3);
                }
                // A type conflict on an index-table bind flushes the pending batch, forces a
                // re-parse and drops the column defines.
                if (var6 == -1) {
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
                int var4;
                if (param0) {
                    var4 = this.binds_in.checkBindTypes(this.binds_out,param1,param2);
                } else {
                    var4 = this.binds_out.checkBindTypes(this.binds_in,param1,param2);
                }
                // A result of -1 means the new bind type differs from the one already recorded for
                // this position. Rows batched under the old type must go out before the statement
                // is re-parsed. JDBC-style batches are executed and Oracle-style batches are sent.
                // The current row is captured first because sending or executing may reset the
                // rank.
                if (var4 == -1) {
                    int var5 = this.m_currentRank;
                    if (this.m_batchStyle == 2) {
                        this.executeBatch();
                    } else if (this.m_currentRank > (short)0) {
                        this.premature_batch_count = this.sendBatch();
                    }
                    this.need_to_parse = true;
                    // This clears the row that was in progress when the type changed, using the
                    // rank from before the flush.
                    this.binds_in.clearItem(var5,true);
                }
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void checkBindObjectTypes(bool param0, int param1, int param2, oracle.sql.StructDescriptor param3) {
            if (this.check_bind_types) {
                int var5;
                if (param0) {
                    var5 = this.binds_in.checkBindObjectTypes(this.binds_out,param1,param2,param3);
                } else {
                    var5 = this.binds_out.checkBindObjectTypes(this.binds_in,param1,param2,param3);
                }
                if (var5 == -1) {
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
                return 0;
            }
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
        private void printByteArray(sbyte[] param0) {
            if (param0 != null) {
                int var3 = param0.Length;
                for(int var4 = 0; var4 < var3; ++var4) {
                    int var2 = param0[var4] & 255;
                }
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCharacterStream(int param0, java.io.Reader param1, int param2) {
            this.set_execute_batch(1);
            if (param1 != null) {
                int var5 = param0 - 1;
                // The form of use defaults to 2 when no bind set exists. This picks the national
                // character path in the conversion below.
                short var6 = 2;
                if (this.binds_in != null) {
                    var6 = this.binds_in.getFormOfUse(var5);
                }
                java.io.InputStream var7 = this.connection.conversion.ConvertStream(param1,7,param2,var6);
                // The threshold is in characters. For example, 4000 / 1 / 2 = 2000 characters with
                // the same values as above.
                int var8 = this.min_ascii_stream_size / (int)this.connection.db_access.getC2SNlsRatio() / this.connection.conversion.getMaxCharbyteSize();
                if (this.sql_kind == 1 || param2 <= var8 || !((OracleStatement) this).isRegularResultSet()) {
                    try {
                        ByteArrayOutputStream var9 = new ByteArrayOutputStream(1024);
                        ByteArrayOutputStream var10 = var9;
                        int count = (int)1024;
                        sbyte[] var4 = new sbyte[count];
                        int var12;
                        while ((var12 = var7.read(var4)) != -1) {
                            var10.write(var4,0,var12);
                        }
                        this.setItem(var5,1,var9.toByteArray());
                        var10.close();
                    } catch (java.io.IOException var11) {
                        oracle.jdbc.dbaccess.DBError.throwSqlException(var11);
                    }
                    return;
                }

                this.setStreamItem(var5,8,var7,param2 * this.connection.conversion.getMaxCharbyteSize());
            } else {
                this.setString(param0,(string)null);
            }
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setDate(int param0, java.sql.Date param1, Calendar param2) {
            int var5 = param0;
            oracle.sql.DATE var6;
            if (param1 == null) {
                var6 = null;
            } else {
                // With a Calendar, dates, times and timestamps are all bound as a DATE built in
                // that calendar. A timestamp therefore loses its fractional seconds.
                oracle.sql.DATE var7 = new oracle.sql.DATE(param1,param2);
                var6 = var7;
            }
            this.setDATE(var5,var6);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTime(int param0, java.sql.Time param1, Calendar param2) {
            int var5 = param0;
            oracle.sql.DATE var6;
            if (param1 == null) {
                var6 = null;
            } else {
                oracle.sql.DATE var7 = new oracle.sql.DATE(param1,param2);
                var6 = var7;
            }
            this.setDATE(var5,var6);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setTimestamp(int param0, java.sql.Timestamp param1, Calendar param2) {
            int var5 = param0;
            oracle.sql.DATE var6;
            if (param1 == null) {
                var6 = null;
            } else {
                oracle.sql.DATE var7 = new oracle.sql.DATE(param1,param2);
                var6 = var7;
            }
            this.setDATE(var5,var6);
        }
        public virtual void setCheckBindTypes(bool param0) {
            this.check_bind_types = param0;
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(20)]
        public void setOracleBatchStyle() {
            if (this.m_batchStyle == 2) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(90,"operation cannot be mixed with JDBC-2.0-style batching");
            }
            this.m_batchStyle =(short)1;
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(20)]
        public void setJdbcBatchStyle() {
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
            if (this.m_batchStyle == 1) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(90,"operation cannot be mixed with Oracle-style batching");
            }
            this.m_batchStyle = (short)2;
                this.binds_in.rowCompleted(-1);
                if (this.binds_in.hasStreamType()) {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(90,"streams type cannot be used in batching");
                }
                ((OracleStatement)this).checkBindsInAndOut();
                ++this.m_currentRank;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void addBatch(string param0) {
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
            return this.m_binds;
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(0)]
        public override void scrollStmt_cleanup(bool param0) {
            // Clearing the kept binds here means a scroll result set never refers to the binds of
            // an earlier execution.
            this.m_binds = null;
            base.scrollStmt_cleanup(param0);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private int doScrollPstmtExecuteUpdate() {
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
                int rowCount = (int)this.valid_rows;

                return rowCount;
            }
            int var1 = (int)1;
            string var2 = (string)null;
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
                OracleResultSetImpl var8 = new OracleResultSetImpl(this.connection,this);
                this.current_result_set = var8;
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
                    this.m_binds = this.binds_in;
                    current_result_set = new OracleResultSetImpl(this.connection, this);
                }
                catch (java.sql.SQLException exc)
                {
                    var1 = (int) 0;
                    var2 = exc.getMessage();
                    this.m_binds = this.binds_in;
                }
                if (var1 != 0) {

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
                    this.sql_query = this.m_originalSql;
                    if (this.columns_defined_by_user) {
                        ((OracleStatement) this).adjustUserDefines(-1);
                    }

                    ((OracleStatement)this).prepare_for_new_result((bool)true);
                    ((OracleStatement)this).doExecuteWithTimeout();
                    this.m_binds = this.binds_in;
                    OracleResultSetImpl var5 = new OracleResultSetImpl(this.connection,this);
                    this.current_result_set = var5;
                    var1 = (int)1;
                }
            }
            // The scroll result set is built only when some execution succeeded. Otherwise the
            // caller gets a generic "Unable to create result set" error.
            if (this.current_result_set != null && var1 != 0) {
                if (this.m_userRsetType != this.m_realRsetType) {
                    this.m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(this.m_warning,91,var2);
                }
                this.m_scrollRset = ResultSetUtil.createScrollResultSet(this,this.current_result_set,this.m_realRsetType);
            } else {
                oracle.jdbc.dbaccess.DBError.throwSqlException(1,"Unable to create result set");
            }
            this.m_scrollRsetTypeSolved = true;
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
        public virtual void setDisableStmtCaching(bool param0) {
            bool var2 = true;
            if (param0 == var2) {
                this.cacheState = OracleStatement.NON_CACHED;
            }
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setFormOfUse(int param0, short param1) {
            this.binds_in.setFormOfUse(param0, param1);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setURL(int param0, java.net.URL param1) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
        }
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc.OracleParameterMetaData OracleGetParameterMetaData() {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
            return null;
        }
    }

 
}
