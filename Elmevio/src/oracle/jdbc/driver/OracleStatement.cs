/*
 * Runs SQL text through the connection's db_access layer and turns the returned column and
 * out-parameter bytes into Java and oracle.sql values. setSql stores new text; parseSqlKind
 * classifies it by its first keyword; doExecute then sends a query with its defines or any other
 * statement with its binds. The flags sql_string_changed, need_to_parse and
 * need_to_prepare_define_buffer decide how much describing, define setup and parsing is redone.
 * The get*Value readers take an isColumn flag and a 1-based index, check it through
 * prepare_for_new_get, and read defines at current_row or binds_out at m_currentRank. Streamed
 * columns pin prefetch to one row. close frees the server cursor before dropping buffers.
 */
namespace oracle.jdbc.driver
{
    using System;
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.cor;

    [JavaInterfaces("2;oracle/jdbc/internal/OracleStatement;oracle/jdbc/driver/ScrollRsetStatement;")]
    public partial class OracleStatement : oracle.jdbc.@internal.OracleStatement, ScrollRsetStatement
    {
        /// <summary>
        /// Registers the statement with its connection, resets its settings, then rebuilds its
        /// metadata, in that order. initializeState reads defaults from the connection, and
        /// initializeMetaData builds the new define set through connection.db_access, so both need
        /// the connection to be set first. The constructors call this with serverCursor false.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void initialize(int batchValue, int prefetch, bool serverCursor)
        {
            // The connection keeps this statement in its list; internal_close calls
            // remove_statement when the statement is not kept by the statement cache.
            this.connection.add_statement(this);
            // The auto-refetch flag comes from the connection default rather than from a
            // parameter; setAutoRefetch can change it per statement afterwards.
            this.initializeState(batchValue, prefetch, this.connection.getDefaultAutoRefetch(), serverCursor);
            this.initializeMetaData();
        }

        /// <summary>
        /// Resets per-statement settings: the batch size, the prefetch, the auto-refetch flag and the
        /// server cursor flag.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual void initializeState(int batchValue, int prefetch, bool autoRefetch, bool serverCursor)
        {
            // Only the reference is dropped here; the old result set is closed by
            // prepare_for_new_result, not here.
            this.current_result_set = null;
            this.last_index = 0;
            // Escape processing starts from the connection's setting. When it is true,
            // parseSqlKind passes the text through connection.nativeSQL before classifying it.
            this.process_escapes = this.connection.m_process_escapes;
            // Zero means no timeout: doExecuteWithTimeout starts a cancel thread only when
            // m_queryTimeout is nonzero.
            this.m_queryTimeout = 0;
            this.auto_rollback = 2;
            this.wait_option = 0;
            this.row_prefetch_changed = false;
            this.m_currentRank = 0;
            // current_row is set to -1 by prepare_for_new_result before each new result, so
            // prepare_for_new_get rejects column reads until the result set moves to a row.
            this.current_row = 0;
            this.valid_rows = 0;
            this.max_rows = 0;
            this.total_rows_visited = 0;
            this.max_field_size = 0;
            this.got_last_batch = false;
            // Clearing closed lets ensureOpen pass again, so every execute path can run after this
            // reset.
            this.closed = false;
            // With clear_params true, the next checkBindsInAndOut runs its check for unset
            // parameters once and then clears the flag.
            this.clear_params = true;
            this.serverCursor = serverCursor;
            this.m_scrollRset = null;
            this.m_needToAddIdentifier = false;
            // 0x3e8 is the only direction setFetchDirection stores; the two other values it
            // accepts are turned into this one with a warning.
            this.default_fetch_direction = 0x3e8;
            this.fixedString = this.connection.getDefaultFixedString();
            // row_prefetch is the value in use and default_row_prefetch the one restored by
            // prepare_for_new_result(true). Both start equal, so the first execute uses the
            // requested prefetch.
            this.row_prefetch = prefetch;
            this.default_row_prefetch = prefetch;
            this.batch = batchValue;
            this.m_autoRefetch = autoRefetch;
            this.streams = null;
            this.stream_array = null;
        }

        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void initializeMetaData()
        {
            // Each existing bind or define set releases its buffers before the define set is
            // replaced. binds_in and binds_out keep their objects after cleanup and are not set to
            // null here.
            if (this.binds_in != null)
            {
                this.binds_in.cleanup();
            }
            if (this.binds_out != null)
            {
                this.binds_out.cleanup();
            }
            if (this.defines != null)
            {
                this.defines.cleanup();
            }
            // A new, empty define set; doDefaultTypes or the defineColumnType methods fill its
            // column types before the next query runs.
            this.defines = this.connection.db_access.createDBDataSet(this.connection, this, 0, 0);
            // These flags make the next execute describe the select list again, classify and parse
            // the text anew and rebuild the define buffer.
            this.dbdescription = null;
            this.sql_string_changed = true;
            this.need_to_parse = true;
            this.need_to_prepare_define_buffer = true;
            this.columns_defined_by_user = false;
            // Zero means no result set type was chosen yet. The plain constructors end up with the
            // default type and a real type of 1. The five-argument constructor overwrites both
            // values after this runs.
            if (this.m_userRsetType == 0)
            {
                this.m_userRsetType = DEFAULT_RSET_TYPE;
                this.m_realRsetType = 1;
            }
            // Clearing both texts means getOriginalSql and getRevisedSql return null until a
            // statement runs again.
            this.m_originalSql = null;
            this.m_revisedSql = null;
        }

        /// <summary>
        /// Sets every field to its starting value before the connection is known, then stores the
        /// connection and calls initialize. The server-side statement is opened here only when the
        /// protocol type is "kprb". Otherwise open() runs lazily from describe or doExecute. The
        /// result set mode and cache state start as plain and ACTIVE.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleStatement(OracleConnection conn, int batchValue, int prefetch)
        {
            this.m_isOpen = false;
            this.fixedString = false;
            this.noMoreUpdateCounts = false;
            this.m_isExecuting = false;
            this.executionType = -1;
            // internal_close compares cacheState with CLOSED and NON_CACHED to decide whether the
            // connection drops the statement; ACTIVE matches neither.
            this.cacheState = ACTIVE;
            this.m_creationState = 0;
            this.statementType = 0;
            this.columnSetNull = false;
            this.m_batchItems = new java.util.Vector();
            // These per-instance copies of result-handling and generated-key constants are only
            // assigned here; no method in this class reads them.
            this.CLOSE_CURRENT_RESULT = 1;
            this.KEEP_CURRENT_RESULT = 2;
            this.CLOSE_ALL_RESULTS = 3;
            this.SUCCESS_NO_INFO = -2;
            this.EXECUTE_FAILED = -3;
            this.RETURN_GENERATED_KEYS = 1;
            this.NO_GENERATED_KEYS = 2;
            this.connection = conn;
            // For the "kprb" protocol the server statement is opened at once; all other protocols
            // wait until the first describe or execute calls open().
            if (com.ms.vjsharp.lang.StringImpl.equals(this.connection.getProtocolType(), "kprb"))
            {
                this.open();
            }
            this.initialize(batchValue, prefetch, false);
        }

        /// <summary>
        /// A statement over a cursor the server has opened already (a REF CURSOR value): it is a
        /// query that is not parsed again; its columns are described and defined now, and its
        /// rows are fetched as its result set is read.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleStatement(OracleConnection conn, oracle.jdbc.dbaccess.DBStatement dbstmt, int batchValue, int prefetch) : this(conn, batchValue, prefetch)
        {
            // The statement takes over a server cursor the caller already has. Setting m_isOpen
            // true makes open() skip creating a new one.
            this.dbstmt = dbstmt;
            this.m_isOpen = true;
            // sql_kind 0 is the query kind, so getResultSet builds a result set over this cursor
            // and reads go to the defines.
            this.sql_kind = 0;
            // There is no text to send: with both flags false, describe neither calls parseSqlKind
            // nor parseExecuteFetch and only asks the server for the column list.
            this.sql_string_changed = false;
            this.need_to_parse = false;
            // The order is required. describe fills dbdescription, doDefaultTypes reads it to set
            // each define's type, check_defines rejects a column with no type, and
            // doDefinesFromTypes sizes the buffers and any stream readers.
            this.describe();
            this.doDefaultTypes();
            this.check_defines();
            this.doDefinesFromTypes();
            this.need_to_prepare_define_buffer = false;
            // false keeps the prefetch chosen by doDefinesFromTypes, which is one row when a
            // column is streamed.
            this.prepare_for_new_result(false);
        }

        /// <summary>
        /// Creates a statement whose result sets may be scrollable or updatable. The base
        /// constructor has already run initialize, so the values set here replace the defaults from
        /// initializeMetaData.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleStatement(OracleConnection conn, int batchValue, int prefetch, int resultSetType, int resultSetConcurrency) : this(conn, batchValue, prefetch)
        {
            // Zero means the real type is not known yet; doScrollStmtExecuteQuery sets it after it
            // has run the query.
            this.m_realRsetType = 0;
            this.m_userRsetType = ResultSetUtil.getRsetTypeCode(resultSetType, resultSetConcurrency);
            // Every type code other than 1 and 3 asks for the query to be rewritten with an
            // identifier column. For example, code 1, the default plain type, gives false, and
            // isRegularResultSet then keeps the plain execute path.
            this.m_needToAddIdentifier = ((this.m_userRsetType == 1) || (this.m_userRsetType == 3)) ? false : true;
        }

        /// <summary>
        /// Opens the server statement once; later calls return at once while m_isOpen is true.
        /// needLine is called before db_access.open, and an IOException from either is rethrown as
        /// a SQLException.
        /// </summary>
        [JavaFlags(4), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void open()
        {
            if (!this.m_isOpen)
            {
                try
                {
                    this.connection.needLine();
                    this.dbstmt = this.connection.db_access.open();
                    this.m_isOpen = true;
                }
                catch (java.io.IOException exception1)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
                }
            }
        }

        /// <summary>
        /// Raises the SQLException for code 0x17 on every call, as setCursorName, getGeneratedKeys
        /// and the other rejected calls below do.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void closeWithKey(string key)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
        }

        /// <summary>
        /// Marks the statement closed, detaches it from the connection unless the statement cache
        /// keeps it, closes any scrollable result set and drops warnings and buffers. Setting
        /// closed first makes ensureOpen reject any call made while the rest runs.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void internal_close()
        {
            this.closed = true;
            // The statement leaves the connection when no statement cache is set up, when
            // statementType is 0, or when cacheState is CLOSED or NON_CACHED. For example, with a
            // cache, statementType 1 and cacheState ACTIVE, it stays registered.
            if (!this.connection.isStatementCacheInitialized() || ((((this.connection.isStatementCacheInitialized() && (this.statementType == 0)) || (this.cacheState == CLOSED)) || (this.cacheState == NON_CACHED))))
            {
                this.connection.remove_statement(this);
            }
            // true also clears m_originalSql and m_revisedSql, so a reused statement does not
            // report the previous text.
            this.scrollStmt_cleanup(true);
            this.clearWarnings();
            this.cleanup();
        }

        /// <summary>
        /// Describes the statement on first use and returns the cached column list after that. The
        /// list is dropped again when prepare_for_new_result runs with need_to_parse set.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.jdbc.dbaccess.DBColumn[] getDBDescription()
        {
            if (this.dbdescription == null)
            {
                this.describe();
            }
            return this.dbdescription;
        }

        public virtual sbyte getSqlKind()
        {
            return this.sql_kind;
        }

        /// <summary>
        /// Classifies text by its first keyword: 0 for SELECT or WITH, 1 for BEGIN, CALL or
        /// DECLARE, 2 for INSERT, DELETE or UPDATE, 3 for anything else. Whitespace, parentheses
        /// and comments are skipped before the first keyword.
        /// </summary>
        [JavaFlags(0)]
        public virtual sbyte getSqlKind(string sql)
        {
            try
            {
                // With returnDelims true each space, tab, line break, parenthesis and slash comes
                // back as its own token. "(select x" therefore yields "(" and then "select", and
                // the parenthesis is skipped below.
                java.util.StringTokenizer tokenizer = new java.util.StringTokenizer(com.ms.vjsharp.lang.StringImpl.trim(sql), "\n \r \t ( ) /", true);
                java.util.StringTokenizer tokenizer2 = tokenizer;
                while (tokenizer2.hasMoreTokens())
                {
                    string str = tokenizer2.nextToken();
                    // Keywords match without regard to case, so "Select" and "SELECT" both give 0.
                    if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(str, "select") || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(str, "with"))
                    {
                        return 0;
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(str, "begin") || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(str, "call") || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(str, "declare"))
                    {
                        return 1;
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(str, "insert") || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(str, "delete") || com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(str, "update"))
                    {
                        return 2;
                    }
                    if (com.ms.vjsharp.lang.StringImpl.equals(str, "/"))
                    {
                        for (str = tokenizer2.nextToken(); !com.ms.vjsharp.lang.StringImpl.startsWith(str, "*") || !com.ms.vjsharp.lang.StringImpl.equals(tokenizer2.nextToken(), "/"); str = tokenizer2.nextToken())
                        {
                        }
                        continue;
                    }
                    // A "--" token skips every token up to the next line break. When the text ends
                    // first, nextToken throws and the catch below gives kind 3.
                    if (com.ms.vjsharp.lang.StringImpl.equals(str, "--"))
                    {
                        while (!com.ms.vjsharp.lang.StringImpl.equals(tokenizer2.nextToken(), "\n"))
                        {
                        }
                        continue;
                    }
                    // Any other token that is not whitespace or a parenthesis is an unknown first
                    // word, so the text is classified as kind 3 without reading further.
                    if (((((!com.ms.vjsharp.lang.StringImpl.equals(str, "\n") && !com.ms.vjsharp.lang.StringImpl.equals(str, "\t")) && !com.ms.vjsharp.lang.StringImpl.equals(str, " ")) && !com.ms.vjsharp.lang.StringImpl.equals(str, "\r")) && !com.ms.vjsharp.lang.StringImpl.equals(str, "(")) && !com.ms.vjsharp.lang.StringImpl.equals(str, ")"))
                    {
                        return 3;
                    }
                }
            }
            catch (java.util.NoSuchElementException)
            {
            }
            // Reached on empty text, text made only of delimiters and comments, or an unterminated
            // comment.
            return 3;
        }

        /// <summary>
        /// Gives each described column a define type and buffer length taken from its description.
        /// dbdescription must be filled first, by describe, or the Length read fails. Character
        /// lengths are scaled by the NLS ratio unless max_field_size limits them.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void doDefaultTypes()
        {
            this.connection.trace("doDefaultTypes");
            int length = this.dbdescription.Length;
            int nlsRatio = this.connection.db_access.getNlsRatio();
            this.defines.setNoOfDefineCol(length);
            for (int i = 0; i < length; i = 1 + i)
            {
                oracle.jdbc.dbaccess.DBColumn column = this.dbdescription[i];
                switch (column.type)
                {
                    // For types 1 and 0x60 a max_field_size no larger than the described length
                    // wins; otherwise the described length is multiplied by the NLS ratio. For
                    // example, length 10 with ratio 3 gives 30 when max_field_size is 0 or 20, and
                    // gives 5 when it is 5.
                    case 1:
                    case 0x60:

                        {
                            int max_length = column.max_length;
                            if ((this.max_field_size != 0) && (this.max_field_size <= max_length))
                            {
                                max_length = this.max_field_size;
                            }
                            else
                            {
                                max_length *= nlsRatio;
                            }
                            this.defines.setType(i, column.type, max_length, column.FormOfUse);
                            continue;
                        }
                    // Types 2 and 6 are both stored as type 6 with no length.
                    case 2:
                    case 6:
                        this.defines.setType(i, 6, 0, column.FormOfUse);
                        continue;

                    // These types are stored with length 0.
                    case 12:
                    case 0x66:
                    case 0x68:
                    case 180:
                    case 0xb5:
                    case 0xb6:
                    case 0xb7:
                    case 0xe7:
                        this.defines.setType(i, column.type, 0, column.FormOfUse);
                        continue;

                    // Types 8 and 0x18 take max_field_size as their length, which is 0 while no
                    // limit is set.
                    case 8:
                    case 0x18:
                        this.defines.setType(i, column.type, this.max_field_size, column.FormOfUse);
                        continue;

                    // Type 0x17 is capped at the smaller of max_field_size and the described
                    // length. For example, 2000 capped by 100 gives 100, and 2000 stays 2000 when
                    // no limit is set.
                    case 0x17:
                        {
                            int max_length = column.max_length;
                            if (this.max_field_size != 0)
                            {
                                max_length = java.lang.Math.min(this.max_field_size, max_length);
                            }
                            this.defines.setType(i, column.type, max_length, column.FormOfUse);
                            continue;
                        }
                    // The types read by getNamedTypeValue and getREFValue keep the column's otype,
                    // which those readers cast to OracleTypeADT.
                    case 0x6d:
                    case 0x6f:
                        this.defines.setType(i, column.type, column.otype);
                        continue;
                }
                // Every type not listed above keeps its described length and form of use.
                this.defines.setType(i, column.type, column.max_length, column.FormOfUse);
            }
        }

        /// <summary>
        /// Sets up the define buffers for the next query from the types already set. Any stream
        /// column limits the fetch to one row per round trip and gets its own OracleInputStream.
        /// stream_array is filled so that reading a column closes the stream read before it.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void doDefinesFromTypes()
        {
            this.streams = null;
            int noOfArgs = this.defines.getNoOfArgs();
            this.connection.trace("doDefinesFromTypes");
            // A streamed column forces a prefetch of one row. setPrefetchInternal and
            // prepare_for_new_result leave row_prefetch alone while a stream type is present.
            if (this.defines.hasStreamType())
            {
                this.row_prefetch = 1;
                this.stream_array = new java.io.InputStream[noOfArgs];
            }
            // The batch size is the number of rows the define buffers hold per fetch.
            this.defines.setBatchSize(this.row_prefetch);
            this.defines.rowCompleted(this.m_currentRank);

            if (this.stream_array != null)
            {
                // Each stream reader is linked to the previous head of this.streams, so streams
                // ends up as the newest reader of a chain. stream_array[k] holds the nearest
                // stream column before column k. For columns plain, stream, plain, plain: entries
                // 0 and 1 are null, and entries 2 and 3 hold the stream of column 1. Reading
                // 1-based column 3 or 4 closes that stream.
                this.stream_array[0] = null;
                for (int i = 0; i < noOfArgs; i = 1 + i)
                {
                    if (this.defines.isStreamType(i))
                    {
                        OracleInputStream stream = new OracleInputStream(this, i + 1, this.streams);
                        this.defines.setStreamItem(i, 0, stream);
                        this.streams = stream;
                        if ((i + 1) < noOfArgs)
                        {
                            this.stream_array[i + 1] = stream;
                        }
                    }
                    else if ((i + 1) < noOfArgs)
                    {
                        this.stream_array[i + 1] = this.stream_array[i];
                    }
                }
            }
            // Column fetch ranges (getNextFetchColumnRange) now refer to the define set.
            this.initializeColumnsToFetch(this.defines);
        }

        /// <summary>
        /// Drops every column type, set by default or by the user, so the next query rebuilds the
        /// defines from a fresh describe. The define set object is kept with its batch size at 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void clearDefines()
        {
            this.columns_defined_by_user = false;
            this.need_to_prepare_define_buffer = true;
            this.defines.cleanup();
            this.defines.setBatchSize(0);
            this.stream_array = null;
        }

        /// <summary>
        /// External types 1 and 12 add warning code 0x6c to m_warning before the column is defined
        /// with no type name. Any other type is defined without a warning.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineColumnType(int columnIndex, int type)
        {
            if ((type == 1) || (type == 12))
            {
                this.m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(this.m_warning, 0x6c, null);
            }
            this.defineColumnType(columnIndex, type, null);
        }

        /// <summary>
        /// The size is scaled by the connection's dataSizeScale. For example, size 10 with a scale
        /// of 2 becomes 20 bytes.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineColumnType(int columnIndex, int type, int size)
        {
            this.defineColumnTypeBytes(columnIndex, type, size * this.connection.dataSizeScale);
        }

        /// <summary>
        /// Sets a user column type with an explicit byte length. The first user definition after a
        /// reset clears all default types, so every column used must then be defined, or
        /// check_defines raises for the first column left without a type.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void defineColumnTypeBytes(int columnIndex, int type, int size)
        {
            // Negative sizes are rejected before any state changes.
            if (size < 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x35, null);
            }
            if (!this.columns_defined_by_user)
            {
                this.clearDefines();
                this.columns_defined_by_user = true;
            }
            this.need_to_prepare_define_buffer = true;
            // The length is capped by max_field_size when that is set and smaller. For example,
            // size 4000 with max_field_size 100 stores 100.
            int max_length = size;
            if ((this.max_field_size != 0) && (this.max_field_size < size))
            {
                max_length = this.max_field_size;
            }
            // This variable first holds the type already defined for the column. A different
            // existing type (not -1) makes the next query parse again.
            int formOfUse = this.defines.getType(columnIndex - 1);
            if ((formOfUse != -1) && (formOfUse != type))
            {
                this.need_to_parse = true;
            }
            // The form of use comes from the description when the column is described, and is 1
            // otherwise.
            if ((this.dbdescription == null) || (columnIndex > this.dbdescription.Length))
            {
                formOfUse = 1;
            }
            else
            {
                formOfUse = this.dbdescription[columnIndex - 1].FormOfUse;
            }
            // The internal type drives the buffer layout. The external type is kept as well, and
            // get_value_external_type reads it back for getObjectValue.
            this.defines.setType(columnIndex - 1, this.get_internal_type(type), type, max_length, (short)formOfUse);
        }

        /// <summary>
        /// For types 1 and 12 the size is in characters and is scaled by the NLS ratio. For
        /// example, 10 characters with ratio 3 reserve 30 bytes. Other types pass the size
        /// unchanged as bytes.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineColumnTypeChars(int columnIndex, int type, int size)
        {
            int nlsRatio = this.connection.db_access.getNlsRatio();
            if ((type == 1) || (type == 12))
            {
                this.defineColumnTypeBytes(columnIndex, type, size * nlsRatio);
            }
            else
            {
                this.defineColumnTypeBytes(columnIndex, type, size);
            }
        }

        /// <summary>
        /// Defines a column type, using typeName for the named-object and REF types. It is refused
        /// while the current result set is open, since the define buffer is rebuilt on the next
        /// execute.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void defineColumnType(int columnIndex, int type, string typeName)
        {
            if ((this.current_result_set != null) && !this.current_result_set.closed)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x1c, null);
            }
            // The first user definition clears the default defines, as in defineColumnTypeBytes.
            if (!this.columns_defined_by_user)
            {
                this.clearDefines();
                this.columns_defined_by_user = true;
            }
            this.need_to_prepare_define_buffer = true;
            int internal_type = this.get_internal_type(type);
            int num2 = this.defines.getType(columnIndex - 1);
            if ((num2 != -1) && (num2 != type))
            {
                this.need_to_parse = true;
            }
            // The types read by getNamedTypeValue and getREFValue need a pickler. It is found by
            // looking up typeName through TypeDescriptor, so typeName must name a type known to
            // the connection.
            if ((internal_type == 0x6d) || (internal_type == 0x6f))
            {
                oracle.sql.TypeDescriptor typeDescriptor = oracle.sql.TypeDescriptor.getTypeDescriptor(typeName, this.connection);
                oracle.jdbc.oracore.OracleNamedType pickler = typeDescriptor.getPickler();
                this.defines.setType(columnIndex - 1, internal_type, pickler);
            }
            else
            {
                if ((this.dbdescription == null) || (columnIndex > this.dbdescription.Length))
                {
                    num2 = 1;
                }
                else
                {
                    num2 = this.dbdescription[columnIndex - 1].FormOfUse;
                }
                // Other types use max_field_size as their length, which is 0 while no limit is
                // set.
                this.defines.setType(columnIndex - 1, internal_type, type, this.max_field_size, (short)num2);
            }
        }

        /// <summary>
        /// Shared by setRowPrefetch (forRowPrefetch true) and setFetchSize (forRowPrefetch false). isDefault true
        /// changes the default used for new results. isDefault false changes the current prefetch
        /// directly.
        /// </summary>
        [JavaFlags(4), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setPrefetchInternal(int prefetch, bool forRowPrefetch, bool isDefault)
        {
            // A row prefetch must be at least 1. A fetch size of 0 means the connection's default
            // row prefetch. For example, setFetchSize(0) with a connection default of 10 stores
            // 10.
            if (forRowPrefetch)
            {
                if (prefetch <= 0)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(0x14, null);
                }
            }
            else if (prefetch < 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x44, "setFetchSize");
            }
            else if (prefetch == 0)
            {
                prefetch = this.connection.getDefaultRowPrefetch();
            }

            // The default is stored at once. row_prefetch takes the new default only at the next
            // prepare_for_new_result(true), so an open result set keeps fetching with its old
            // value. The changed flag is raised only when no result set is open.
            if (isDefault)
            {
                if (prefetch != this.default_row_prefetch)
                {
                    this.default_row_prefetch = prefetch;
                    if ((this.current_result_set == null) || this.current_result_set.closed)
                    {
                        this.row_prefetch_changed = true;
                    }
                }
            }
            else if ((prefetch != this.row_prefetch) && !this.defines.hasStreamType())
            {
                this.row_prefetch = prefetch;
                this.row_prefetch_changed = true;
            }
        }

        /// <summary>
        /// The value becomes the default prefetch, applied from the next execution on.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setRowPrefetch(int prefetch)
        {
            this.setPrefetchInternal(prefetch, true, true);
        }

        /// <summary>
        /// isDefault true gives default_row_prefetch, the value set by setRowPrefetch or
        /// setFetchSize. false gives the prefetch in use for the current result.
        /// </summary>
        [JavaFlags(4)]
        public virtual int getPrefetchInternal(bool isDefault)
        {
            int num = isDefault ? this.default_row_prefetch : this.row_prefetch;
            return num;
        }

        /// <summary>
        /// Reports the default prefetch, which can differ from the one in use while a stream column
        /// pins it at 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getRowPrefetch()
        {
            return this.getPrefetchInternal(true);
        }

        public virtual void setFixedString(bool fixedString)
        {
            this.fixedString = fixedString;
        }

        public virtual bool getFixedString()
        {
            return this.fixedString;
        }

        /// <summary>
        /// Checks, once after each parameter reset, that every parameter has a value. The data sets
        /// return the 0-based position of the first unset parameter, or -1. For example, index 2
        /// raises error 41 naming parameter 3.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void checkBindsInAndOut()
        {
            if (this.clear_params)
            {
                this.clear_params = false;
                int index = -1;
                if (this.binds_in != null)
                {
                    // With input binds, the out binds are checked together with them; with out
                    // binds only, they are checked alone.
                    index = this.binds_in.checkBindsInAndOut(this.binds_out, this.m_currentRank);
                }
                else if (this.binds_out != null)
                {
                    index = this.binds_out.checkBindsInAndOut(null, this.m_currentRank);
                }
                if (index != -1)
                {
                    java.lang.Integer integer1 = new java.lang.Integer(index + 1);
                    oracle.jdbc.dbaccess.DBError.throwSqlException(41, integer1);
                }
            }
        }

        /// <summary>
        /// Runs a statement that is not a query. For DML outside auto-commit the transaction mode
        /// is switched before running. For kind 3 it is switched afterwards. reparse is passed on
        /// to executeNonQuery; doExecute passes false.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void doExecuteOther(bool reparse)
        {
            this.connection.needLine();
            if (!this.connection.getAutoCommit() && (this.sql_kind == 2))
            {
                this.connection.switchTxnMode(0, 1);
            }
            // Fetch ranges now refer to the out binds, so streamed out parameters are fetched like
            // streamed columns.
            this.initializeColumnsToFetch(this.binds_out);
            this.executeNonQuery(reparse);
            // The statement is parsed now, so the next execution of the same text skips the parse.
            this.need_to_parse = false;
            this.fetchedFirstColumns();

            this.checkValidRowsStatus();
            if (this.sql_kind == 3)
            {
                this.connection.switchTxnMode(1, 0);
            }
        }

        /// <summary>
        /// Clears the queued bind rows of a dynamic input bind set from the last rank down to row
        /// 0, then resets the rank. For example, with m_currentRank 3, rows 2, 1 and 0 are cleared.
        /// Non-dynamic sets keep their rows, but the rank still returns to 0.
        /// </summary>
        [JavaFlags(0x14)]
        public void cleanupForBatching()
        {
            if ((this.binds_in != null) && ((this.binds_in.getNoOfArgs() > 0) && this.binds_in.isDynamic()))
            {
                for (int i = this.m_currentRank - 1; i >= 0; i = -1 + i)
                {
                    this.binds_in.clearItem(i, true);
                }
            }
            this.m_currentRank = 0;
        }

        /// <summary>
        /// Requires at least one define column and a type for each. getMissingType gives the
        /// 0-based position of the first untyped column; for example, 0 raises error 22 naming
        /// column 1.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual void check_defines()
        {
            if (this.defines.getNoOfArgs() == 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x15, null);
            }
            int missingType = this.defines.getMissingType();
            if (missingType != -1)
            {
                java.lang.Integer integer1 = new java.lang.Integer(missingType + 1);
                oracle.jdbc.dbaccess.DBError.throwSqlException(22, integer1);
            }
        }

        /// <summary>
        /// Applies a prefetch change to the define set before the next query. Without stream
        /// columns the batch size takes row_prefetch and a reparse is forced. In both cases the
        /// server statement is told its defines must be set again, and the flag is cleared.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual void check_row_prefetch_changed()
        {
            if (this.row_prefetch_changed)
            {
                if (!this.defines.hasStreamType())
                {
                    this.defines.setBatchSize(this.row_prefetch);
                    this.need_to_parse = true;
                }
                this.row_prefetch_changed = false;
                this.dbstmt.setDefinesInitialized(false);
            }
        }

        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void printState(string param0)
        {
        }

        /// <summary>
        /// Interprets valid_rows after an execute or fetch. A value of -2 is treated as one row.
        /// The connection is then held by this statement and the stream chain is reset for the new
        /// row. A query that returns fewer rows than the prefetch has delivered its last batch.
        /// </summary>
        [JavaFlags(0)]
        public virtual void checkValidRowsStatus()
        {
            if (this.valid_rows == -2)
            {
                this.valid_rows = 1;
                this.connection.holdLine(this);
                if (this.streams != null)
                {
                    this.streams.resetLong();
                }
            }
            else if ((this.sql_kind == 0) && (this.valid_rows < this.row_prefetch))
            {
                // For example, prefetch 10 with 4 rows back marks the last batch; 10 rows back
                // leaves more to fetch.
                this.got_last_batch = true;
            }
        }

        /// <summary>
        /// Releases everything built for results: the define set is cleaned and set to null, and
        /// the description and stream arrays are emptied element by element. With m_currentDataSet
        /// null, getNextFetchColumnRange and getNextStreamColumn find nothing to fetch afterwards.
        /// </summary>
        private void cleanup()
        {
            if (this.defines != null)
            {
                this.defines.cleanup();
                this.defines = null;
            }
            this.streams = null;
            if (this.dbdescription != null)
            {
                for (int i = 0; i < this.dbdescription.Length; i = 1 + i)
                {
                    this.dbdescription[i] = null;
                }
                this.dbdescription = null;
            }
            if (this.stream_array != null)
            {
                for (int i = 0; i < this.stream_array.Length; i = 1 + i)
                {
                    this.stream_array[i] = null;
                }
                this.stream_array = null;
            }
            this.m_currentDataSet = null;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getMaxFieldSize()
        {
            return this.max_field_size;
        }

        /// <summary>
        /// Negative sizes are rejected. Zero means no limit, and that is how doDefaultTypes,
        /// defineColumnTypeBytes and getCharsInternal treat it.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setMaxFieldSize(int max)
        {
            if (max < 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x44, null);
            }
            this.max_field_size = max;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getMaxRows()
        {
            return this.max_rows;
        }

        /// <summary>
        /// Negative values are rejected with the same error code as the other range checks.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setMaxRows(int max)
        {
            if (max < 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x44, null);
            }
            this.max_rows = max;
        }

        /// <summary>
        /// The flag is read by parseSqlKind and expandSqlEscapes. When set, text is passed through
        /// connection.nativeSQL before it is classified and sent.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setEscapeProcessing(bool enable)
        {
            this.connection.trace("Statement.setEscapeProcessing");
            if (enable)
            {
                this.process_escapes = true;
            }
            else
            {
                this.process_escapes = false;
            }
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getQueryTimeout()
        {
            return this.m_queryTimeout;
        }

        /// <summary>
        /// The timeout is in seconds; 0 turns off the cancel thread in doExecuteWithTimeout.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setQueryTimeout(int seconds)
        {
            if (seconds < 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x44, null);
            }
            this.m_queryTimeout = seconds;
        }

        /// <summary>
        /// Does nothing once the statement is closed. If any statement of the connection holds the
        /// line, this statement's streams are closed through freeLine. Otherwise a running
        /// execution is cancelled on the server. The line is released for cancel in both cases, and
        /// an IOException becomes a SQLException.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void cancel()
        {
            if (!this.closed)
            {
                try
                {
                    if (this.connection.statement_holding_line != null)
                    {
                        this.freeLine();
                    }
                    else if (this.m_isExecuting)
                    {
                        this.connection.db_access.cancel();
                    }
                    this.connection.releaseLineForCancel();
                }
                catch (java.io.IOException exception1)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
                }
            }
        }

        /// <summary>
        /// Returns the statement's own warnings with the ones pending in db_access linked behind
        /// them. The merged chain is stored, so later calls start from it. When the statement has
        /// none, the db_access warnings alone are returned, or null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.SQLWarning getWarnings()
        {
            java.sql.SQLWarning firstWarning = this.m_warning;
            java.sql.SQLWarning nextWarning = this.connection.db_access.getWarnings();
            java.sql.SQLWarning warning3;
            if (firstWarning == null)
            {
                warning3 = nextWarning;
            }
            else
            {
                firstWarning.setNextWarning(nextWarning);
                warning3 = firstWarning;
            }
            this.m_warning = warning3;
            return this.m_warning;
        }

        /// <summary>
        /// Only the statement's chain is cleared; warnings still held by db_access can appear again
        /// in getWarnings.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void clearWarnings()
        {
            this.m_warning = null;
        }

        /// <summary>
        /// Traces the call, then raises the same code 0x17 as closeWithKey.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setCursorName(string name)
        {
            this.connection.trace("Statement.setCursorName");
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
        }

        /// <summary>
        /// For the plain result set type, only a query (kind 0) gets a result set, created on first
        /// call and reused afterwards; other kinds give null. Scrollable or updatable types return
        /// the wrapper built by doScrollStmtExecuteQuery, which is null when none was built.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual java.sql.ResultSet getResultSet()
        {
            this.connection.trace("Statement.getResultSet");
            if (this.isRegularResultSet())
            {
                if (this.sql_kind == 0)
                {
                    if (this.current_result_set == null)
                    {
                        this.current_result_set = new OracleResultSetImpl(this.connection, this);
                    }
                    return this.current_result_set;
                }
                return null;
            }
            return this.m_scrollRset;
        }

        /// <summary>
        /// Gives a count once per execution: the second call returns -1 until doExecuteWithTimeout
        /// clears noMoreUpdateCounts. Kind 3 gives 0, queries and PL/SQL give -1, and DML gives the
        /// rows the server statement reports as processed.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int getUpdateCount()
        {
            this.connection.trace("Statement.getUpdateCount");
            if (this.noMoreUpdateCounts)
            {
                return -1;
            }
            this.noMoreUpdateCounts = true;
            if (this.sql_kind == 3)
            {
                return 0;
            }
            if (this.sql_kind != 2)
            {
                return -1;
            }
            return this.dbstmt.rows_processed;
        }

        /// <summary>
        /// A statement here yields at most one result, so there is never another one to move to.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool getMoreResults()
        {
            this.connection.trace("Statement.getMoreResults");
            return false;
        }

        /// <summary>
        /// Returns 0 without sending anything.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int sendBatch()
        {
            return 0;
        }

        /// <summary>
        /// Resets result state before a new execution. Open streams and the current result set are
        /// closed, the row position is put before the first row, and the description and define
        /// buffer are marked for rebuilding when the text must be parsed again.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual void prepare_for_new_result(bool resetPrefetch)
        {
            this.clearWarnings();
            // Closing the head of the stream chain happens before the result set is closed; an
            // IOException from it is rethrown as a SQLException.
            if (this.streams != null)
            {
                try
                {
                    this.streams.close();
                }
                catch (java.io.IOException exception1)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
                }
            }
            if (this.current_result_set != null)
            {
                this.current_result_set.internal_close();
                this.current_result_set = null;
            }
            // -1 places the cursor before the first row, so prepare_for_new_get refuses column
            // reads until a row is reached.
            this.current_row = -1;
            this.valid_rows = 0;
            this.total_rows_visited = 0;
            this.got_last_batch = false;
            // User-defined columns keep their define buffer across a reparse; default ones are
            // rebuilt from a new description.
            if (!this.columns_defined_by_user && this.need_to_parse)
            {
                this.need_to_prepare_define_buffer = true;
            }
            if (this.need_to_parse)
            {
                this.dbdescription = null;
            }
            // Only when resetPrefetch is true does the prefetch go back to the default. That default may
            // have been changed by setRowPrefetch while a result set was open.
            if (resetPrefetch && ((this.row_prefetch != this.default_row_prefetch) && !this.defines.hasStreamType()))
            {
                // The flag makes check_row_prefetch_changed pass the restored value to the defines
                // before the next query.
                this.row_prefetch = this.default_row_prefetch;
                this.row_prefetch_changed = true;
            }
        }

        /// <summary>
        /// Called when a result set is finished. It resets result state and drops all defines,
        /// user-defined ones included, since clearDefines clears columns_defined_by_user. Nothing
        /// happens once the statement is closed.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual void end_of_result_set()
        {
            if (this.closed)
            {
                return;
            }
            this.prepare_for_new_result(false);
            this.clearDefines();
        }

        /// <summary>
        /// Reports whether the last value read was SQL NULL. last_index is 0 until
        /// prepare_for_new_get records a read, and then error 0x18 is raised. The data set is
        /// chosen by sql_kind: defines for a query, binds_out otherwise.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual bool wasNullValue()
        {
            if (this.last_index == 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x18, null);
            }
            if (this.sql_kind == 0)
            {
                return this.defines.isNull(this.last_index - 1, this.current_row);
            }
            return this.binds_out.isNull(this.last_index - 1, this.m_currentRank);
        }

        /// <summary>
        /// Validates a column or parameter read and records it for wasNullValue. isColumn true reads
        /// defines at the current row. isColumn false reads binds_out at the current rank. The index is
        /// 1-based.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual void prepare_for_new_get(bool isColumn, int oneBasedIndex)
        {
            // Column reads need an open result set, an index within the defines, and a current
            // row. For example, index 0 or an index above getNoOfArgs raises error 3, and
            // current_row -1 raises error 14.
            if (isColumn)
            {
                if ((this.current_result_set == null) || this.current_result_set.closed)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(11, null);
                }
                if (((this.defines == null) || (oneBasedIndex > this.defines.getNoOfArgs())) || (oneBasedIndex <= 0))
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(3, null);
                }
                if (this.current_row < 0)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(14, null);
                }
            }
            else if ((((this.binds_out == null) || (oneBasedIndex > this.binds_out.getNoOfArgs())) || ((oneBasedIndex <= 0) || !this.binds_out.dataAllocated(oneBasedIndex - 1))))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(3, null);
            }
            // Closes the nearest stream before this column, as recorded by doDefinesFromTypes. A
            // stream handed out earlier cannot be read after a later column has been read.
            if ((this.stream_array != null) && (this.stream_array[oneBasedIndex - 1] != null))
            {
                try
                {
                    this.stream_array[oneBasedIndex - 1].close();
                }
                catch (java.io.IOException exception1)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
                }
            }
            // Recording the position lets wasNullValue answer for this read.
            this.last_was_column = isColumn;
            this.last_index = oneBasedIndex;
        }

        /// <summary>
        /// Returns the raw bytes of a column or out parameter without validating the index; callers
        /// run prepare_for_new_get first. A streamed value is read to its end in 1024-byte chunks
        /// and returned as one array. A missing stream gives null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual sbyte[] getBytesInternal(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            int rowIndex = 0;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            if (dataSet.isStreamType(index))
            {
                OracleInputStream streamItem = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                java.io.ByteArrayOutputStream stream2 = new java.io.ByteArrayOutputStream(0x400);
                sbyte[] buf = new sbyte[0x400];
                if (streamItem == null)
                {
                    return null;
                }
                try
                {
                    int count;
                    while ((count = streamItem.read(buf)) != -1)
                    {
                        stream2.write(buf, 0, count);
                    }
                }
                catch (java.io.IOException exception1)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
                }
                return stream2.toByteArray();
            }
            return dataSet.getBytesItem(index, rowIndex);
        }

        /// <summary>
        /// Returns characters, with the usable length written to returnLength[0]. For type 0x60 read from
        /// a column that length is clipped to the described max_length when the NLS ratio exceeds 1
        /// and the form is not 2, and it is clipped to max_field_size when that is set.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual char[] getCharsInternal(bool isColumn, int oneBasedIndex, int[] returnLength, short formOfUse, int internalType)
        {
            int index = oneBasedIndex - 1;
            int rowIndex = 0;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            // Streamed values come straight from the data set, with no clipping of the length.
            if (dataSet.isStreamType(index))
            {
                return dataSet.getCharsStreamItem(index, rowIndex, returnLength);
            }
            char[] src = dataSet.getCharsItem(index, rowIndex, returnLength, formOfUse);
            // For example, with NLS ratio 3, described max_length 5 and 15 characters returned,
            // the length becomes 5. A max_field_size of 3 then cuts it to 3. Other types keep the
            // length set by getCharsItem.
            if (isColumn && (internalType == 0x60))
            {
                int num = returnLength[0];
                if (((this.connection.db_access.getNlsRatio() > 1) && (this.dbdescription != null)) && ((this.dbdescription.Length >= oneBasedIndex) && (formOfUse != 2)))
                {
                    int max_length = this.dbdescription[oneBasedIndex - 1].max_length;
                    if ((max_length > 0) && (num > max_length))
                    {
                        num = max_length;
                    }
                }
                if ((this.max_field_size > 0) && (this.max_field_size < num))
                {
                    returnLength[0] = this.max_field_size;
                }
                else
                {
                    returnLength[0] = num;
                }
            }
            return src;
        }

        /// <summary>
        /// Returns the form of use for a 0-based position. For PL/SQL (kind 1) it comes from
        /// binds_out. Otherwise it comes from the column description, or is 1 when nothing is
        /// described. Form 2 selects the NCHAR conversions in the readers.
        /// </summary>
        public virtual short getDBTypeForm(int index)
        {
            int num;
            if (this.sql_kind == 1)
            {
                num = this.binds_out.getFormOfUse(index);
            }
            else
            {
                if (this.dbdescription == null)
                {
                    num = 1;
                }
                else
                {
                    num = this.dbdescription[index].FormOfUse;
                }
            }
            return (short)num;
        }

        /// <summary>
        /// Converts a column or out parameter to text by its stored type. Null or empty data gives
        /// null, and types without a case below also give null rather than an error. This reader
        /// calls prepare_for_new_get once; the helpers it uses do not repeat it.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual string getStringValue(bool isColumn, int oneBasedIndex)
        {
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            if (isColumn)
            {
                dataSet = this.defines;
            }
            else
            {
                dataSet = this.binds_out;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            int[] param = new int[1];
            int num = dataSet.getType(oneBasedIndex - 1);
            switch (num)
            {
                // Type 12 goes through a Timestamp, so the text has the Timestamp string form.
                case 12:
                    {
                        sbyte[] buffer2 = this.getBytesInternal(isColumn, oneBasedIndex);
                        if ((buffer2 != null) && (buffer2.Length != 0))
                        {
                            java.sql.Timestamp timestamp = this.connection.conversion.DateBytesToTimestamp(buffer2, buffer2.Length);
                            return timestamp.ToString();
                        }
                        return null;
                    }
                case 2:
                case 6:
                    {
                        sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
                        if ((bytesInternal == null) || (bytesInternal.Length == 0))
                        {
                            return null;
                        }
                        oracle.sql.NUMBER number = new oracle.sql.NUMBER(bytesInternal);
                        string text = oracle.sql.NUMBER.toString(bytesInternal);
                        int textLength = com.ms.vjsharp.lang.StringImpl.length(text);
                        // A leading "0." or "-0." does not count toward the 38-character limit.
                        // For example, "0.125" counts as 4.
                        if (com.ms.vjsharp.lang.StringImpl.startsWith(text, "0.") || com.ms.vjsharp.lang.StringImpl.startsWith(text, "-0."))
                        {
                            textLength = -1 + textLength;
                        }
                        // Longer numbers are written in exponent form. Trailing zeros of the
                        // mantissa and any plus sign in the exponent are dropped. For example,
                        // "1.2300E+45" becomes "1.23E45": the scan stops at "3", and the exponent
                        // is taken after the "+".
                        if (textLength > 38)
                        {
                            text = number.toText(-44, null);
                            int exponentIndex = com.ms.vjsharp.lang.StringImpl.indexOf(text, 0x45);
                            int plusIndex = com.ms.vjsharp.lang.StringImpl.indexOf(text, 0x2b);
                            // The exponent marker is looked up as upper case first and as lower
                            // case when that is absent.
                            if (exponentIndex == -1)
                            {
                                exponentIndex = com.ms.vjsharp.lang.StringImpl.indexOf(text, 0x65);
                            }
                            int mantissaEnd = exponentIndex - 1;
                            while (com.ms.vjsharp.lang.StringImpl.charAt(text, mantissaEnd) == '0')
                            {
                                mantissaEnd = -1 + mantissaEnd;
                            }
                            string mantissa = com.ms.vjsharp.lang.StringImpl.substring(text, 0, mantissaEnd + 1);
                            string exponent;
                            if (plusIndex > 0)
                            {
                                exponent = com.ms.vjsharp.lang.StringImpl.substring(text, plusIndex + 1);
                            }
                            else
                            {
                                exponent = com.ms.vjsharp.lang.StringImpl.substring(text, exponentIndex + 1);
                            }
                            java.lang.StringBuffer buffer4 = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf(mantissa));
                            return com.ms.vjsharp.lang.StringImpl.trim(buffer4.append("E").append(exponent).ToString());
                        }
                        return com.ms.vjsharp.lang.StringImpl.trim(number.toText(0x26, null));
                    }
                // Types 23 and 0x18 are turned into text by RepConversion.bArray2String.
                case 23:
                case 0x18:
                    {
                        sbyte[] buffer3 = this.getBytesInternal(isColumn, oneBasedIndex);
                        if ((buffer3 != null) && (buffer3.Length != 0))
                        {
                            return oracle.net.nl.RepConversion.bArray2String(buffer3);
                        }
                        return null;
                    }
                case 1:
                case 8:
                case 0x60:
                case 0x68:
                    {
                        // The thin protocol decodes characters through getCharsInternal, so type
                        // 0x60 is clipped there. Other protocols decode the bytes with the NCHAR
                        // conversion for form 2 and the CHAR conversion otherwise.
                        bool isThin = com.ms.vjsharp.lang.StringImpl.equals(this.connection.getProtocolType(), "thin");
                        int form = this.getDBTypeForm(oneBasedIndex - 1);
                        if (isThin)
                        {
                            char[] charsInternal = this.getCharsInternal(isColumn, oneBasedIndex, param, (short)form, num);
                            if ((charsInternal == null) || (charsInternal.Length == 0))
                            {
                                return null;
                            }
                            return com.ms.vjsharp.lang.StringImpl.createString(charsInternal, 0, param[0]);
                        }
                        sbyte[] buffer5 = this.getBytesInternal(isColumn, oneBasedIndex);
                        if ((buffer5 == null) || (buffer5.Length == 0))
                        {
                            return null;
                        }
                        if (form == 2)
                        {
                            return this.connection.conversion.NCharBytesToString(buffer5, buffer5.Length);
                        }
                        return this.connection.conversion.CharBytesToString(buffer5, buffer5.Length);
                    }
                // The interval and timestamp types are formatted by their oracle.sql classes; the
                // zone-aware ones also use the connection.
                case 0xb6:
                    {
                        sbyte[] bytesItemWithoutTag = this.getBytesInternal(isColumn, oneBasedIndex);
                        if ((bytesItemWithoutTag != null) && (bytesItemWithoutTag.Length != 0))
                        {
                            return oracle.sql.INTERVALYM.toString(bytesItemWithoutTag);
                        }
                        return null;
                    }
                case 180:
                    {
                        sbyte[] buffer8 = this.getBytesInternal(isColumn, oneBasedIndex);
                        if ((buffer8 != null) && (buffer8.Length != 0))
                        {
                            return oracle.sql.TIMESTAMP.toString(buffer8);
                        }
                        return null;
                    }
                case 0xb5:
                    {
                        sbyte[] buffer7 = this.getBytesInternal(isColumn, oneBasedIndex);
                        if ((buffer7 != null) && (buffer7.Length != 0))
                        {
                            return oracle.sql.TIMESTAMPTZ.toString(this.connection, buffer7);
                        }
                        return null;
                    }
                case 0xe7:
                    {
                        sbyte[] buffer6 = this.getBytesInternal(isColumn, oneBasedIndex);
                        if ((buffer6 != null) && (buffer6.Length != 0))
                        {
                            return oracle.sql.TIMESTAMPLTZ.toString(this.connection, buffer6);
                        }
                        return null;
                    }
            }
            return null;
        }

        /// <summary>
        /// Turns a cursor value (type 0x66) into a result set. The bytes become a DBStatement that
        /// shares this statement's fetch-on-execute setting. A new statement is built with the
        /// cursor constructor, using batch 1 and the connection's default row prefetch. A
        /// SQLException during the conversion is replaced by error 0x3e.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual java.sql.ResultSet getCursorValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.getType(index) != 0x66)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            sbyte[] bytesItem = dataSet.getBytesItem(index, rowIndex);
            // Null or empty bytes give null instead of a result set.
            if ((bytesItem == null) || (bytesItem.Length == 0))
            {
                return null;
            }
            oracle.jdbc.dbaccess.DBAccess access1 = this.connection.db_access;
            oracle.jdbc.dbaccess.DBStatement statement1 = null;
            try
            {
                statement1 = access1.RefCursorBytesToDBStatement(this.dbstmt, bytesItem);
                statement1.setFetchOnExec(this.dbstmt.getFetchOnExec());
            }
            catch (java.io.IOException exception1)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
            }
            catch (java.sql.SQLException)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x3e, null);
            }
            OracleStatement statement = new OracleStatement(this.connection, statement1, 1, this.connection.default_row_prefetch);
            return statement.getResultSet();
        }

        /// <summary>
        /// Accepts only type 0x68; null or empty bytes give null, other bytes become a ROWID.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.ROWID getROWIDValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.getType(index) != 0x68)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            sbyte[] bytesItem = dataSet.getBytesItem(index, rowIndex);
            if ((bytesItem == null) || (bytesItem.Length == 0))
            {
                return null;
            }
            oracle.sql.ROWID rowid = new oracle.sql.ROWID(bytesItem);
            return rowid;
        }

        /// <summary>
        /// Accepts types 0x17 and 0x18. Reading goes through getBytesInternal, so a streamed value
        /// is read in full before the RAW is built.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.RAW getRAWValue(bool isColumn, int oneBasedIndex)
        {
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            if (isColumn)
            {
                dataSet = this.defines;
            }
            else
            {
                dataSet = this.binds_out;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            int num = dataSet.getType(oneBasedIndex - 1);
            if ((num != 0x17) && (num != 0x18))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return null;
            }
            oracle.sql.RAW raw = new oracle.sql.RAW(bytesInternal);
            return raw;
        }

        /// <summary>
        /// Builds a CHAR with a character set matched to the type. Types 1, 8 and 0x60 take the
        /// NCHAR access set for form 2 and the CHAR access set otherwise. Type 0x17 takes the
        /// database set. Any other type is an error.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.CHAR getCHARValue(bool isColumn, int oneBasedIndex)
        {
            oracle.sql.CharacterSet defaultCharSetObj = null;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            if (isColumn)
            {
                dataSet = this.defines;
            }
            else
            {
                dataSet = this.binds_out;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            int num = dataSet.getType(oneBasedIndex - 1);
            int form = this.getDBTypeForm(oneBasedIndex - 1);
            switch (num)
            {
                case 1:
                case 8:
                case 0x60:
                    if (form == 2)
                    {
                        defaultCharSetObj = this.connection.conversion.getAccessNCharSetObj();
                    }
                    else
                    {
                        defaultCharSetObj = this.connection.conversion.getAccessCharSetObj();
                    }
                    break;

                case 0x17:
                    defaultCharSetObj = this.connection.conversion.getDbCharSetObj();
                    break;

                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
                    break;
            }
            // The thin protocol builds the CHAR from decoded text, with getCharsInternal clipping
            // applied; other protocols pass the raw bytes with the chosen character set.
            bool isThin = com.ms.vjsharp.lang.StringImpl.equals(this.connection.getProtocolType(), "thin");
            if (isThin)
            {
                int[] param = new int[1];
                char[] charsInternal = this.getCharsInternal(isColumn, oneBasedIndex, param, (short)form, num);
                if ((charsInternal == null) || (charsInternal.Length == 0))
                {
                    return null;
                }
                string text = com.ms.vjsharp.lang.StringImpl.createString(charsInternal, 0, param[0]);
                return new oracle.sql.CHAR(text, defaultCharSetObj);
            }
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return null;
            }
            oracle.sql.CHAR chr = new oracle.sql.CHAR(bytesInternal, defaultCharSetObj);
            return chr;
        }

        /// <summary>
        /// Accepts type 12 and the three timestamp types. Their bytes go to DATE unchanged. Reading
        /// uses getBytesItem, which does not drain a stream.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.DATE getDATEValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            switch (dataSet.getType(index))
            {
                case 12:
                case 180:
                case 0xb5:
                case 0xe7:
                    break;

                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
                    break;
            }
            sbyte[] bytesItem = dataSet.getBytesItem(index, rowIndex);
            if ((bytesItem == null) || (bytesItem.Length == 0))
            {
                return null;
            }
            oracle.sql.DATE date = new oracle.sql.DATE(bytesItem);
            return date;
        }

        /// <summary>
        /// Accepts only type 0x6f. The REF is named after the full name of the column's type
        /// descriptor, so the define must carry an OracleTypeADT.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.REF getREFValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.getType(index) != 0x6f)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return null;
            }
            oracle.jdbc.oracore.OracleTypeADT otype = (oracle.jdbc.oracore.OracleTypeADT)dataSet.getOtype(index);
            oracle.sql.REF ref1 = new oracle.sql.REF(otype.getFullName(), this.connection, bytesInternal);
            return ref1;
        }

        /// <summary>
        /// Builds a named object value (type 0x6d) from its bytes. The descriptor found for the
        /// column's type name decides the class: ARRAY, STRUCT, OPAQUE or JAVA_STRUCT. Any other
        /// descriptor code raises error 1.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.sql.Datum getNamedTypeValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.getType(index) != 0x6d)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            sbyte[] bytesItem = dataSet.getBytesItem(index, rowIndex);
            if ((bytesItem == null) || (bytesItem.Length == 0))
            {
                return null;
            }
            oracle.jdbc.oracore.OracleTypeADT otype = (oracle.jdbc.oracore.OracleTypeADT)dataSet.getOtype(index);
            oracle.sql.TypeDescriptor typeDescriptor = oracle.sql.TypeDescriptor.getTypeDescriptor(otype.getFullName(), this.connection, bytesItem, 0L);
            switch (typeDescriptor.getTypeCode())
            {
                case 0x7d3:
                    {

                        return new oracle.sql.ARRAY((oracle.sql.ArrayDescriptor)typeDescriptor, bytesItem, this.connection);
                    }
                case 0x7d2:
                    {

                        return new oracle.sql.STRUCT((oracle.sql.StructDescriptor)typeDescriptor, bytesItem, this.connection);
                    }
                case 0x7d7:
                    {

                        oracle.sql.OPAQUE opaque1 = new oracle.sql.OPAQUE((oracle.sql.OpaqueDescriptor)typeDescriptor, bytesItem, this.connection);
                        return opaque1;
                    }
                case 0x7d8:
                    {

                        oracle.sql.JAVA_STRUCT java_struct1 = new oracle.sql.JAVA_STRUCT((oracle.sql.StructDescriptor)typeDescriptor, bytesItem, this.connection);
                        return java_struct1;
                    }
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(1, null);
            return null;
        }

        /// <summary>
        /// The cast throws InvalidCastException when the column holds another kind of named value,
        /// such as an ARRAY.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.STRUCT getSTRUCTValue(bool isColumn, int oneBasedIndex)
        {
            return (oracle.sql.STRUCT)this.getNamedTypeValue(isColumn, oneBasedIndex);
        }

        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.ARRAY getARRAYValue(bool isColumn, int oneBasedIndex)
        {
            return (oracle.sql.ARRAY)this.getNamedTypeValue(isColumn, oneBasedIndex);
        }

        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.OPAQUE getOPAQUEValue(bool isColumn, int oneBasedIndex)
        {
            return (oracle.sql.OPAQUE)this.getNamedTypeValue(isColumn, oneBasedIndex);
        }

        /// <summary>
        /// Accepts types 2 and 6. The bytes are read with getBytesItem, not drained from a stream;
        /// null or empty data gives null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.NUMBER getNUMBERValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            switch (dataSet.getType(index))
            {
                case 2:
                case 6:
                    break;

                default:
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
                    break;
            }
            sbyte[] bytesItem = dataSet.getBytesItem(index, rowIndex);
            if ((bytesItem == null) || (bytesItem.Length == 0))
            {
                return null;
            }
            oracle.sql.NUMBER number1 = new oracle.sql.NUMBER(bytesItem);
            return number1;
        }

        /// <summary>
        /// Accepts only type 0x71. get_blob_value returns null only for null bytes.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.BLOB getBLOBValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.getType(index) != 0x71)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            return this.get_blob_value(dataSet, index, rowIndex);
        }

        /// <summary>
        /// Accepts only type 0x70. The form of use is passed on, so form 2 makes an NCHAR CLOB.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.CLOB getCLOBValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.getType(index) != 0x70)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            return this.get_clob_value(dataSet, index, rowIndex);
        }

        /// <summary>
        /// Accepts only type 0x72.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.BFILE getBFILEValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.getType(index) != 0x72)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            }
            return this.get_bfile_value(dataSet, index, rowIndex);
        }

        /// <summary>
        /// Null or empty data gives false. Character data is parsed as a double and cut to a long,
        /// and any nonzero value is true. For example, "2" is true, while "0.5" cuts to 0 and is
        /// false. Only type 0x60 is trimmed before parsing. Numbers use NUMBER.toBoolean, and other
        /// types raise error 4.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool getBooleanValue(bool isColumn, int oneBasedIndex)
        {
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            if (isColumn)
            {
                dataSet = this.defines;
            }
            else
            {
                dataSet = this.binds_out;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return false;
            }
            int num = dataSet.getType(oneBasedIndex - 1);
            switch (num)
            {
                case 1:
                case 8:
                case 0x60:
                    {
                        string number;
                        number = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
                        if (number == null)
                        {
                            return false;
                        }
                        if (num == 0x60)
                        {
                            number = com.ms.vjsharp.lang.StringImpl.trim(number);
                        }
                        long longValue = java.lang.Double.valueOf(number).longValue();
                        if (longValue == 0L)
                        {
                            return false;
                        }
                        return true;
                    }
                case 2:
                case 6:
                    {
                        return oracle.sql.NUMBER.toBoolean(bytesInternal);
                    }
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return false;
        }

        /// <summary>
        /// Range-checks the long value. For example, 200 raises error 0x1a and -128 is kept.
        /// Fractions are already cut off by getLongValue.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte getByteValue(bool isColumn, int oneBasedIndex)
        {
            long longValue = this.getLongValue(isColumn, oneBasedIndex);
            if (((longValue > 127L) || (longValue < -128L)))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x1a, null);
            }
            return (sbyte)((int)longValue);
        }

        /// <summary>
        /// The same check with the bounds of a short: 40000 raises error 0x1a.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual short getShortValue(bool isColumn, int oneBasedIndex)
        {
            long longValue = this.getLongValue(isColumn, oneBasedIndex);
            if (((longValue > 32767L) || (longValue < -32768L)))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x1a, null);
            }
            return (short)((int)longValue);
        }

        /// <summary>
        /// scale is not used here. Character data must parse as a decimal number.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual java.math.BigDecimal getBigDecimalValue(bool isColumn, int oneBasedIndex, int scale)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            // Null or empty data gives null rather than zero.
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return null;
            }
            int num = dataSet.getType(index);
            switch (num)
            {
                case 1:
                case 8:
                case 0x60:
                    {
                        string text = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
                        return new java.math.BigDecimal(text);
                    }
                case 2:
                case 6:
                    {
                        return oracle.sql.NUMBER.toBigDecimal(bytesInternal);
                    }
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Returns the raw bytes after validation, with no type check; an empty array is returned
        /// as it is.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual sbyte[] getBytesValue(bool isColumn, int oneBasedIndex)
        {
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            return this.getBytesInternal(isColumn, oneBasedIndex);
        }

        /// <summary>
        /// Character data must be in the form java.sql.Date.valueOf accepts; a value that does not
        /// match throws from valueOf. The date and timestamp types are converted by the
        /// connection's conversion or their oracle.sql class. Other types raise error 4.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual java.sql.Date getDateValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return null;
            }
            int type = dataSet.getType(index);
            switch (type)
            {
                case 1:
                case 8:
                case 0x60:
                    {
                        string str = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
                        return java.sql.Date.valueOf(str);
                    }
                case 12:
                    return this.connection.conversion.DateBytesToDate(bytesInternal, bytesInternal.Length);

                case 180:
                    return oracle.sql.TIMESTAMP.toDate(bytesInternal);

                case 0xb5:
                    return oracle.sql.TIMESTAMPTZ.toDate(this.connection, bytesInternal);

                case 0xe7:
                    return oracle.sql.TIMESTAMPLTZ.toDate(this.connection, bytesInternal);
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Goes through getDATEValue, so unlike the overload without a calendar, character columns
        /// are rejected here.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Date getDateValue(bool isColumn, int oneBasedIndex, java.util.Calendar cal)
        {
            oracle.sql.DATE dATEValue = this.getDATEValue(isColumn, oneBasedIndex);
            if (dATEValue == null)
            {
                return null;
            }
            return dATEValue.dateValue(cal);
        }

        /// <summary>
        /// Character data is trimmed and must be in the form java.sql.Time.valueOf accepts. Type
        /// 180 is rebuilt from hours, minutes and seconds, so only the time of day is kept.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Time getTimeValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return null;
            }
            switch (dataSet.getType(index))
            {
                case 1:
                case 8:
                case 0x60:
                    {
                        string timeString = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
                        return java.sql.Time.valueOf(com.ms.vjsharp.lang.StringImpl.trim(timeString));
                    }
                case 12:
                    return this.connection.conversion.DateBytesToTime(bytesInternal, bytesInternal.Length);

                case 180:
                    {
                        java.sql.Time time1 = oracle.sql.TIMESTAMP.toTime(bytesInternal);
                        java.sql.Time time = new java.sql.Time(time1.getHours(), time1.getMinutes(), time1.getSeconds());
                        return time;
                    }
                case 0xb5:
                    return oracle.sql.TIMESTAMPTZ.toTime(this.connection, bytesInternal);

                case 0xe7:
                    return oracle.sql.TIMESTAMPLTZ.toTime(this.connection, bytesInternal);
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Goes through getDATEValue and applies the calendar; only date and timestamp types are
        /// accepted.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual java.sql.Time getTimeValue(bool isColumn, int oneBasedIndex, java.util.Calendar cal)
        {
            oracle.sql.DATE dATEValue = this.getDATEValue(isColumn, oneBasedIndex);
            if (dATEValue == null)
            {
                return null;
            }
            return dATEValue.timeValue(cal);
        }

        /// <summary>
        /// Character data must be in the form java.sql.Timestamp.valueOf accepts; the date and
        /// timestamp types use their own conversions.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual java.sql.Timestamp getTimestampValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return null;
            }
            int type = dataSet.getType(index);
            switch (type)
            {
                case 1:
                case 8:
                case 0x60:
                    {
                        string stringValue = this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length);
                        return java.sql.Timestamp.valueOf(stringValue);
                    }
                case 12:
                    return this.connection.conversion.DateBytesToTimestamp(bytesInternal, bytesInternal.Length);

                case 180:
                    return oracle.sql.TIMESTAMP.toTimestamp(bytesInternal);

                case 0xb5:
                    return oracle.sql.TIMESTAMPTZ.toTimestamp(this.connection, bytesInternal);

                case 0xe7:
                    return oracle.sql.TIMESTAMPLTZ.toTimestamp(this.connection, bytesInternal);
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Goes through getDATEValue, so only date and timestamp types are accepted, and the
        /// calendar is applied by DATE.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Timestamp getTimestampValue(bool isColumn, int oneBasedIndex, java.util.Calendar cal)
        {
            oracle.sql.DATE dATEValue = this.getDATEValue(isColumn, oneBasedIndex);
            if (dATEValue == null)
            {
                return null;
            }
            return dATEValue.timestampValue(cal);
        }

        /// <summary>
        /// Validates the read, then returns the bytes, with an empty array turned into null.
        /// </summary>
        [JavaFlags(4), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] getColumnBytes(bool isColumn, int oneBasedIndex)
        {
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                bytesInternal = null;
            }
            return bytesInternal;
        }

        /// <summary>
        /// Returns the stored internal type without validating the index.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(4)]
        public virtual int getColumnDBType(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            if (isColumn)
            {
                return this.defines.getType(index);
            }
            return this.binds_out.getType(index);
        }

        /// <summary>
        /// The type is read after the bytes, so a wrong type is reported only after the read was
        /// validated. The error text names the type number found.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.INTERVALYM getINTERVALYMValue(bool isColumn, int oneBasedIndex)
        {
            sbyte[] columnBytes = this.getColumnBytes(isColumn, oneBasedIndex);
            int columnDBType = this.getColumnDBType(isColumn, oneBasedIndex);
            if (columnDBType == 0xb6)
            {
                oracle.sql.INTERVALYM intervalym2 = new oracle.sql.INTERVALYM(columnBytes);
                return intervalym2;
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, new java.lang.StringBuffer("type number ").append(columnDBType).ToString());
            return null;
        }

        /// <summary>
        /// Accepts only type 0xb4; any other type raises error 4 with the type number in its text.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.TIMESTAMP getTIMESTAMPValue(bool isColumn, int oneBasedIndex)
        {
            oracle.sql.TIMESTAMP timestamp2;
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return null;
            }
            oracle.sql.TIMESTAMP timestamp1 = null;
            int type = dataSet.getType(index);
            switch (type)
            {
                case 0xb4:
                    timestamp2 = new oracle.sql.TIMESTAMP(bytesInternal);
                    return timestamp2;

                default:
                    {
                        java.lang.StringBuffer buffer1 = new java.lang.StringBuffer("type number ");
                        oracle.jdbc.dbaccess.DBError.throwSqlException(4, buffer1.append(type).ToString());
                        break;
                    }
            }
            return timestamp1;
        }

        /// <summary>
        /// Accepts only type 0xb5; other types raise error 4 naming the type number.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.TIMESTAMPTZ getTIMESTAMPTZValue(bool isColumn, int oneBasedIndex)
        {
            sbyte[] columnBytes = this.getColumnBytes(isColumn, oneBasedIndex);
            int columnDBType = this.getColumnDBType(isColumn, oneBasedIndex);
            oracle.sql.TIMESTAMPTZ timestamptz3 = null;
            switch (columnDBType)
            {
                case 0xb5:
                    {
                        oracle.sql.TIMESTAMPTZ timestamptz1 = new oracle.sql.TIMESTAMPTZ(columnBytes);
                        timestamptz3 = timestamptz1;
                        break;
                    }
                default:
                    {
                        java.lang.StringBuffer buffer1 = new java.lang.StringBuffer("type number ");
                        oracle.jdbc.dbaccess.DBError.throwSqlException(4, buffer1.append(columnDBType).ToString());
                        break;
                    }
            }
            return timestamptz3;
        }

        /// <summary>
        /// Accepts only type 0xe7; other types raise error 4 naming the type number.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZValue(bool isColumn, int oneBasedIndex)
        {
            sbyte[] columnBytes = this.getColumnBytes(isColumn, oneBasedIndex);
            int columnDBType = this.getColumnDBType(isColumn, oneBasedIndex);
            oracle.sql.TIMESTAMPLTZ timestampltz3 = null;
            switch (columnDBType)
            {
                case 0xe7:
                    {
                        oracle.sql.TIMESTAMPLTZ timestampltz1 = new oracle.sql.TIMESTAMPLTZ(columnBytes);
                        timestampltz3 = timestampltz1;
                        break;
                    }
                default:
                    {
                        java.lang.StringBuffer buffer1 = new java.lang.StringBuffer("type number ");
                        oracle.jdbc.dbaccess.DBError.throwSqlException(4, buffer1.append(columnDBType).ToString());
                        break;
                    }
            }
            return timestampltz3;
        }

        /// <summary>
        /// The index is 1-based. There is no prepare_for_new_get here, so callers must validate first.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual OracleInputStream getStreamInternal(bool isColumn, int oneBasedIndex)
        {
            oneBasedIndex--;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            return (OracleInputStream)dataSet.getStreamItem(oneBasedIndex, rowIndex);
        }

        /// <summary>
        /// Returns an ASCII stream over a column or out parameter; SQL NULL gives null. Streamed
        /// values are converted as they are read. In-memory values are wrapped in a byte stream
        /// first. LOB types use the stream of their LOB object. Other types raise error 4.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual java.io.InputStream getAsciiStreamValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.isNull(index, rowIndex))
            {
                return null;
            }
            int type = dataSet.getType(index);
            oracle.jdbc.dbaccess.DBConversion conversion = this.connection.conversion;
            OracleInputStream stream;
            sbyte[] buf;
            java.io.ByteArrayInputStream stream2;
            switch (type)
            {
                // Types 23 and 24 use conversion mode 2, and the character types 1 and 8 use mode
                // 0.
                case 23:
                    if (dataSet.isStreamType(index))
                    {
                        stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream == null)
                        {
                            return null;
                        }
                        return conversion.ConvertStream(stream, 2);
                    }
                    buf = dataSet.getBytesItem(index, rowIndex);
                    stream2 = new java.io.ByteArrayInputStream(buf);
                    return conversion.ConvertStream(stream2, 2);

                case 24:
                    if (dataSet.isStreamType(index))
                    {
                        stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream == null)
                        {
                            return null;
                        }
                        return conversion.ConvertStream(stream, 2);
                    }
                    buf = dataSet.getBytesItem(index, rowIndex);
                    stream2 = new java.io.ByteArrayInputStream(buf);
                    return conversion.ConvertStream(stream2, 2);

                case 1:
                case 8:
                    if (dataSet.isStreamType(index))
                    {
                        stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream == null)
                        {
                            return null;
                        }
                        return conversion.ConvertStream(stream, 0);
                    }
                    buf = dataSet.getBytesItem(index, rowIndex);
                    stream2 = new java.io.ByteArrayInputStream(buf);
                    return conversion.ConvertStream(stream2, 0);

                case 0x60:
                    {
                        int num2;
                        if (dataSet.isStreamType(index))
                        {
                            stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                            if (stream == null)
                            {
                                return null;
                            }
                            return conversion.ConvertStream(stream, 0);
                        }
                        // For type 0x60 the bytes are decoded to characters, clipped to the
                        // described length when the NLS ratio exceeds 1, and written back as ASCII
                        // bytes into the same buffer. For example, 12 characters with max_length
                        // 10 give a 10-byte stream.
                        sbyte[] sourceBuffer1 = dataSet.getBytesItem(oneBasedIndex - 1, rowIndex);
                        char[] chArray = new char[sourceBuffer1.Length];
                        int byteLen = conversion.CHARBytesToJavaChars(sourceBuffer1, sourceBuffer1.Length, chArray);
                        if (((isColumn && (this.connection.db_access.getNlsRatio() > 1)) && ((byteLen > 0) && (this.dbdescription != null))) && (this.dbdescription.Length >= oneBasedIndex))
                        {
                            num2 = this.dbdescription[oneBasedIndex - 1].max_length;
                            if ((num2 > 0) && (byteLen > num2))
                            {
                                byteLen = num2;
                            }
                        }
                        num2 = oracle.jdbc.dbaccess.DBConversion.javaCharsToAsciiBytes(chArray, byteLen, sourceBuffer1);
                        stream2 = new java.io.ByteArrayInputStream(sourceBuffer1, 0, num2);
                        return stream2;
                    }
                case 0x71:
                    {
                        oracle.sql.BLOB bLOBValue = this.get_blob_value(dataSet, index, rowIndex);
                        return bLOBValue.asciiStreamValue();
                    }
                case 0x70:
                    {
                        oracle.sql.CLOB cLOBValue = this.get_clob_value(dataSet, index, rowIndex);
                        return cLOBValue.asciiStreamValue();
                    }
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Returns a stream of two-byte characters; SQL NULL gives null. Types 23 and 24 use
        /// conversion mode 3, and types 1 and 8 use mode 1.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.io.InputStream getUnicodeStreamValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.isNull(index, rowIndex))
            {
                return null;
            }
            int type = dataSet.getType(index);
            oracle.jdbc.dbaccess.DBConversion conversion = this.connection.conversion;
            OracleInputStream stream;
            sbyte[] buf;
            java.io.ByteArrayInputStream stream2;
            switch (type)
            {
                case 23:
                    if (dataSet.isStreamType(index))
                    {
                        stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream == null)
                        {
                            return null;
                        }
                        return conversion.ConvertStream(stream, 3);
                    }
                    buf = dataSet.getBytesItem(index, rowIndex);
                    stream2 = new java.io.ByteArrayInputStream(buf);
                    return conversion.ConvertStream(stream2, 3);

                case 24:
                    if (dataSet.isStreamType(index))
                    {
                        stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream == null)
                        {
                            return null;
                        }
                        return conversion.ConvertStream(stream, 3);
                    }
                    buf = dataSet.getBytesItem(index, rowIndex);
                    stream2 = new java.io.ByteArrayInputStream(buf);
                    return conversion.ConvertStream(stream2, 3);

                case 1:
                case 8:
                    if (dataSet.isStreamType(index))
                    {
                        stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream == null)
                        {
                            return null;
                        }
                        return conversion.ConvertStream(stream, 1);
                    }
                    buf = dataSet.getBytesItem(index, rowIndex);
                    stream2 = new java.io.ByteArrayInputStream(buf);
                    return conversion.ConvertStream(stream2, 1);

                case 0x60:
                    {
                        // A streamed 0x60 value is fetched through getStreamInternal; the index
                        // was already checked above.
                        if (dataSet.isStreamType(index))
                        {
                            stream = this.getStreamInternal(isColumn, oneBasedIndex);
                            if (stream == null)
                            {
                                return null;
                            }
                            return conversion.ConvertStream(stream, 1);
                        }
                        sbyte[] sourceBuffer1 = dataSet.getBytesItem(index, rowIndex);
                        char[] chArray = new char[sourceBuffer1.Length];
                        int maxChars = conversion.CHARBytesToJavaChars(sourceBuffer1, sourceBuffer1.Length, chArray);
                        if (((isColumn && (this.connection.db_access.getNlsRatio() > 1)) && ((maxChars > 0) && (this.dbdescription != null))) && (this.dbdescription.Length >= oneBasedIndex))
                        {
                            int max_length = this.dbdescription[oneBasedIndex - 1].max_length;
                            if ((max_length > 0) && (maxChars > max_length))
                            {
                                maxChars = max_length;
                            }
                        }
                        // Two bytes are reserved per character. For example, 10 characters after
                        // clipping need a 20-byte buffer.
                        sbyte[] buffer2 = new sbyte[maxChars * 2];
                        int byteLen = oracle.jdbc.dbaccess.DBConversion.javaCharsToUcs2Bytes(chArray, maxChars, buffer2);
                        stream2 = new java.io.ByteArrayInputStream(buffer2, 0, byteLen);
                        return stream2;
                    }
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Returns the value's bytes as a stream; SQL NULL gives null. Streamed values are returned
        /// as the stream itself; a closed stream of type 0x60 raises error 0x1b. LOB types use the
        /// stream of their LOB object.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual java.io.InputStream getBinaryStreamValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.isNull(index, rowIndex))
            {
                return null;
            }
            int type = dataSet.getType(index);
            switch (type)
            {
                case 1:
                    if (dataSet.isStreamType(index))
                    {
                        return (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                    }
                    return new java.io.ByteArrayInputStream(dataSet.getBytesItem(index, rowIndex));

                case 8:
                    if (dataSet.isStreamType(index))
                    {
                        return (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                    }
                    return new java.io.ByteArrayInputStream(dataSet.getBytesItem(index, rowIndex));

                case 0x17:
                    if (dataSet.isStreamType(index))
                    {
                        return (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                    }
                    return new java.io.ByteArrayInputStream(dataSet.getBytesItem(index, rowIndex));

                case 0x18:
                    if (dataSet.isStreamType(index))
                    {
                        return (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                    }
                    return new java.io.ByteArrayInputStream(dataSet.getBytesItem(index, rowIndex));

                case 0x60:
                    {
                        sbyte[] dest;
                        int max_length;
                        if (dataSet.isStreamType(index))
                        {
                            OracleInputStream stream1 = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                            if (stream1 == null)
                            {
                                return null;
                            }
                            if (stream1.isClosed())
                            {
                                oracle.jdbc.dbaccess.DBError.throwSqlException(0x1b, null);
                            }
                            return stream1;
                        }
                        dest = dataSet.getBytesItem(index, rowIndex);
                        // When the NLS ratio exceeds 1, a 0x60 column is decoded, clipped to its
                        // described character length and re-encoded into the same buffer. Only the
                        // re-encoded bytes are exposed.
                        if (((isColumn && (this.connection.db_access.getNlsRatio() > 1)) && ((dest != null) && (this.dbdescription != null))) && (this.dbdescription.Length >= oneBasedIndex))
                        {
                            char[] chArray = new char[dest.Length];
                            oracle.jdbc.dbaccess.DBConversion conversion = this.connection.conversion;
                            int maxChars = conversion.CHARBytesToJavaChars(dest, dest.Length, chArray);
                            max_length = this.dbdescription[oneBasedIndex - 1].max_length;
                            if ((max_length > 0) && (maxChars > max_length))
                            {
                                maxChars = max_length;
                            }
                            int byteLen = conversion.javaCharsToCHARBytes(chArray, maxChars, dest);
                            return new java.io.ByteArrayInputStream(dest, 0, byteLen);
                        }
                        return new java.io.ByteArrayInputStream(dest);
                    }
                case 0x71:
                    {
                        oracle.sql.BLOB bLOBValue = this.get_blob_value(dataSet, index, rowIndex);
                        return bLOBValue.binaryStreamValue();
                    }
                case 0x70:
                    {
                        oracle.sql.CLOB cLOBValue = this.get_clob_value(dataSet, index, rowIndex);
                        return cLOBValue.binaryStreamValue();
                    }
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Returns a character reader; SQL NULL gives null. Streamed values are converted as they
        /// are read. Types 23 and 24 fill two characters per byte through RAWBytesToHexChars.
        /// Character types decode with the NCHAR or CHAR conversion by form. LOB types use the
        /// reader of their LOB object.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual java.io.Reader getCharacterStreamValue(bool isColumn, int oneBasedIndex)
        {
            int index = oneBasedIndex - 1;
            oracle.jdbc.dbaccess.DBDataSet dataSet;
            int rowIndex = 0;
            if (isColumn)
            {
                dataSet = this.defines;
                rowIndex = this.current_row;
            }
            else
            {
                dataSet = this.binds_out;
                rowIndex = this.m_currentRank;
            }
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            if (dataSet.isNull(index, rowIndex))
            {
                return null;
            }
            int type = dataSet.getType(index);
            oracle.jdbc.dbaccess.DBConversion conversion = this.connection.conversion;
            OracleInputStream stream;
            sbyte[] sourceBuffer;
            char[] chArray;
            int num2;
            java.io.CharArrayReader reader;
            OracleInputStream stream2;
            sbyte[] buffer3;
            string str;
            java.io.StringReader reader2;
            switch (type)
            {
                case 23:
                    if (dataSet.isStreamType(index))
                    {
                        stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream == null)
                        {
                            return null;
                        }
                        return conversion.ConvertCharacterStream(stream, 8);
                    }
                    sourceBuffer = dataSet.getBytesItem(index, rowIndex);
                    chArray = new char[sourceBuffer.Length * 2];
                    num2 = oracle.jdbc.dbaccess.DBConversion.RAWBytesToHexChars(sourceBuffer, sourceBuffer.Length, chArray);
                    reader = new java.io.CharArrayReader(chArray, 0, num2);
                    return reader;

                case 24:
                    if (dataSet.isStreamType(index))
                    {
                        stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream == null)
                        {
                            return null;
                        }
                        return conversion.ConvertCharacterStream(stream, 8);
                    }
                    sourceBuffer = dataSet.getBytesItem(index, rowIndex);
                    chArray = new char[sourceBuffer.Length * 2];
                    num2 = oracle.jdbc.dbaccess.DBConversion.RAWBytesToHexChars(sourceBuffer, sourceBuffer.Length, chArray);
                    reader = new java.io.CharArrayReader(chArray, 0, num2);
                    return reader;

                case 1:
                case 8:
                    int dBTypeForm = this.getDBTypeForm(index);
                    if (dataSet.isStreamType(index))
                    {
                        stream2 = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                        if (stream2 == null)
                        {
                            return null;
                        }
                        return conversion.ConvertCharacterStream(stream2, 9, (short)dBTypeForm);
                    }
                    buffer3 = dataSet.getBytesItem(index, rowIndex);
                    if (dBTypeForm == 2)
                    {
                        str = conversion.NCharBytesToString(buffer3, buffer3.Length);
                    }
                    else
                    {
                        str = conversion.CharBytesToString(buffer3, buffer3.Length);
                    }
                    reader2 = new java.io.StringReader(str);
                    return reader2;

                case 0x60:
                    {
                        if (dataSet.isStreamType(index))
                        {
                            stream = (OracleInputStream)dataSet.getStreamItem(index, rowIndex);
                            if (stream == null)
                            {
                                return null;
                            }
                            return conversion.ConvertCharacterStream(stream, 9);
                        }
                        sourceBuffer = dataSet.getBytesItem(index, rowIndex);
                        string s = conversion.CharBytesToString(sourceBuffer, sourceBuffer.Length);
                        // When the NLS ratio exceeds 1, a 0x60 column's text is cut to its
                        // described length. For example, a 12-character string with max_length 10
                        // keeps its first 10 characters.
                        if (((isColumn && (this.connection.db_access.getNlsRatio() > 1)) && (this.dbdescription != null)) && ((this.dbdescription.Length >= oneBasedIndex) && (s != null)))
                        {
                            num2 = this.dbdescription[oneBasedIndex - 1].max_length;
                            if ((num2 > 0) && (com.ms.vjsharp.lang.StringImpl.length(s) > num2))
                            {
                                s = com.ms.vjsharp.lang.StringImpl.substring(s, 0, num2);
                            }
                        }
                        reader2 = new java.io.StringReader(s);
                        return reader2;
                    }
                case 0x71:
                    {
                        oracle.sql.BLOB bLOBValue = this.get_blob_value(dataSet, index, rowIndex);
                        return bLOBValue.characterStreamValue();
                    }
                case 0x70:
                    {
                        oracle.sql.CLOB cLOBValue = this.get_clob_value(dataSet, index, rowIndex);
                        return cLOBValue.characterStreamValue();
                    }
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Uses the connection's type map for named object values.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual object getObjectValue(bool isColumn, int oneBasedIndex)
        {
            return this.getObjectValue(isColumn, oneBasedIndex, this.connection.getTypeMap());
        }

        /// <summary>
        /// Picks the Java value for a column or out parameter. Without an external type (0), the
        /// choice follows the internal type and connection settings. With one, SQL NULL returns
        /// null first, so boxed numbers and booleans never turn NULL into 0 or false.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual object getObjectValue(bool isColumn, int oneBasedIndex, java.util.Dictionary map)
        {
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            int externalType = this.get_value_external_type(isColumn, oneBasedIndex);
            double dbl;
            oracle.sql.Datum namedTypeValue;
            if (externalType == 0)
            {
                int valueType = this.get_value_type(isColumn, oneBasedIndex);
                switch (valueType)
                {
                    case 1:
                    case 8:
                    case 0x60:
                        return this.getStringValue(isColumn, oneBasedIndex);

                    case 2:
                    case 6:
                        // When j2ee13Compliant is set and the description has a nonzero precision
                        // with scale -127, the value is returned as a Double; otherwise it is a
                        // BigDecimal. This branch indexes dbdescription directly, so it expects
                        // the column to be described.
                        if ((this.connection.m_j2ee13Compliant && (this.dbdescription[oneBasedIndex - 1].precision != 0)) && (this.dbdescription[oneBasedIndex - 1].scale == -127))
                        {
                            if (this.wasNullValue())
                            {
                                return null;
                            }
                            dbl = this.getDoubleValue(isColumn, oneBasedIndex);
                            return new java.lang.Double(dbl);
                        }
                        return this.getBigDecimalValue(isColumn, oneBasedIndex, this.get_value_scale(isColumn, oneBasedIndex));

                    case 0x17:
                        return this.getBytesValue(isColumn, oneBasedIndex);

                    case 0x18:
                        return this.getBytesValue(isColumn, oneBasedIndex);

                    // Type 12 gives a java.sql.Date when j2ee13Compliant is set and a Timestamp
                    // otherwise.
                    case 12:
                        if (this.connection.m_j2ee13Compliant)
                        {
                            return this.getDateValue(isColumn, oneBasedIndex);
                        }
                        return this.getTimestampValue(isColumn, oneBasedIndex);

                    // Type 180 gives a Timestamp under j2ee13Compliant, a TIMESTAMP under
                    // m_v8compatible, and otherwise a DATE.
                    case 180:
                        if (this.connection.m_j2ee13Compliant)
                        {
                            return this.getTimestampValue(isColumn, oneBasedIndex);
                        }
                        if (this.connection.m_v8compatible)
                        {
                            return this.getTIMESTAMPValue(isColumn, oneBasedIndex);
                        }
                        return this.getDATEValue(isColumn, oneBasedIndex);

                    case 0xb5:
                        return this.getTIMESTAMPTZValue(isColumn, oneBasedIndex);

                    case 0xe7:
                        return this.getTIMESTAMPLTZValue(isColumn, oneBasedIndex);

                    case 0xb6:
                        return this.getINTERVALYMValue(isColumn, oneBasedIndex);

                    case 0x68:
                        return this.getROWIDValue(isColumn, oneBasedIndex);

                    case 0x71:
                        return this.getBLOBValue(isColumn, oneBasedIndex);

                    case 0x70:
                        return this.getCLOBValue(isColumn, oneBasedIndex);

                    case 0x72:
                        return this.getBFILEValue(isColumn, oneBasedIndex);

                    case 0x66:
                        return this.getCursorValue(isColumn, oneBasedIndex);

                    case 0x6d:
                        {
                            // STRUCT and OPAQUE values are converted with the type map; other
                            // named values use toJdbc with no map.
                            oracle.sql.Datum datum4 = this.getNamedTypeValue(isColumn, oneBasedIndex);
                            if (datum4 == null)
                            {
                                return null;
                            }
                            if (datum4 is oracle.sql.STRUCT)
                            {
                                return ((oracle.sql.STRUCT)datum4).toJdbc(map);
                            }
                            if (datum4 is oracle.sql.OPAQUE)
                            {
                                return ((oracle.sql.OPAQUE)datum4).toJdbc(map);
                            }
                            return datum4.toJdbc();
                        }
                    case 0x6f:
                        return this.getREFValue(isColumn, oneBasedIndex);
                }
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
                return null;
            }
            if (this.wasNullValue())
            {
                return null;
            }
            switch (externalType)
            {
                case -102:
                    return this.getTIMESTAMPLTZValue(isColumn, oneBasedIndex);

                case -101:
                    return this.getTIMESTAMPTZValue(isColumn, oneBasedIndex);

                case -100:
                    return this.getTIMESTAMPValue(isColumn, oneBasedIndex);

                case -13:
                    return this.getBFILEValue(isColumn, oneBasedIndex);

                case -10:
                    return this.getCursorValue(isColumn, oneBasedIndex);

                case -8:
                    return this.getROWIDValue(isColumn, oneBasedIndex);

                case -7:
                    {
                        return new java.lang.Boolean(this.getBooleanValue(isColumn, oneBasedIndex));
                    }
                case -6:
                    {
                        return new java.lang.Byte(this.getByteValue(isColumn, oneBasedIndex));
                    }
                case -5:
                    {
                        return new java.lang.Long(this.getLongValue(isColumn, oneBasedIndex));
                    }
                case -4:
                case -3:
                case -2:
                    return this.getBytesValue(isColumn, oneBasedIndex);

                case -1:
                case 1:
                case 12:
                    return this.getStringValue(isColumn, oneBasedIndex);

                case 2:
                case 3:
                    {
                        int scale = this.get_value_scale(isColumn, oneBasedIndex);
                        return this.getBigDecimalValue(isColumn, oneBasedIndex, scale);
                    }
                case 4:
                    {
                        return new java.lang.Integer(this.getIntValue(isColumn, oneBasedIndex));
                    }
                case 5:
                    {
                        return new java.lang.Short(this.getShortValue(isColumn, oneBasedIndex));
                    }
                case 6:
                case 8:
                    dbl = this.getDoubleValue(isColumn, oneBasedIndex);
                    return new java.lang.Double(dbl);

                case 7:
                    {
                        return new java.lang.Float(this.getFloatValue(isColumn, oneBasedIndex));
                    }
                case 0x5b:
                    return this.getDateValue(isColumn, oneBasedIndex);

                case 0x5c:
                    return this.getTimeValue(isColumn, oneBasedIndex);

                case 0x5d:
                    return this.getTimestampValue(isColumn, oneBasedIndex);

                case 0x7d4:
                    return this.getBLOBValue(isColumn, oneBasedIndex);

                case 0x7d5:
                    return this.getCLOBValue(isColumn, oneBasedIndex);

                case 0x7d6:
                    return this.getREFValue(isColumn, oneBasedIndex);

                // External type 0x7d8 drops the type map before converting the value.
                case 0x7d0:
                case 0x7d2:
                case 0x7d3:
                case 0x7d7:
                case 0x7d8:
                    if (externalType == 0x7d8)
                    {
                        map = null;
                    }
                    namedTypeValue = this.getNamedTypeValue(isColumn, oneBasedIndex);
                    if (namedTypeValue is oracle.sql.STRUCT)
                    {
                        return ((oracle.sql.STRUCT)namedTypeValue).toJdbc(map);
                    }
                    return namedTypeValue.toJdbc();
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// Returns the oracle.sql object that matches the stored internal type, from the character,
        /// number, date, timestamp, interval, ROWID, LOB, named and REF readers. Any other type
        /// raises error 4.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.Datum getOracleObjectValue(bool isColumn, int oneBasedIndex)
        {
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            switch (this.get_value_type(isColumn, oneBasedIndex))
            {
                case 1:
                case 8:
                case 0x60:
                    return this.getCHARValue(isColumn, oneBasedIndex);

                case 2:
                case 6:
                    return this.getNUMBERValue(isColumn, oneBasedIndex);

                case 0x17:
                    return this.getRAWValue(isColumn, oneBasedIndex);

                case 0x18:
                    return this.getRAWValue(isColumn, oneBasedIndex);

                case 12:
                    return this.getDATEValue(isColumn, oneBasedIndex);

                case 180:
                    return this.getTIMESTAMPValue(isColumn, oneBasedIndex);

                case 0xb5:
                    return this.getTIMESTAMPTZValue(isColumn, oneBasedIndex);

                case 0xe7:
                    return this.getTIMESTAMPLTZValue(isColumn, oneBasedIndex);

                case 0xb6:
                    return this.getINTERVALYMValue(isColumn, oneBasedIndex);

                case 0x68:
                    return this.getROWIDValue(isColumn, oneBasedIndex);

                case 0x71:
                    return this.getBLOBValue(isColumn, oneBasedIndex);

                case 0x70:
                    return this.getCLOBValue(isColumn, oneBasedIndex);

                case 0x72:
                    return this.getBFILEValue(isColumn, oneBasedIndex);

                case 0x6d:
                    return this.getNamedTypeValue(isColumn, oneBasedIndex);

                case 0x6f:
                    return this.getREFValue(isColumn, oneBasedIndex);
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return null;
        }

        /// <summary>
        /// The value is read as its oracle.sql object and passed to the factory with a type code of
        /// 0.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.CustomDatum getCustomDatumValue(bool isColumn, int oneBasedIndex, oracle.sql.CustomDatumFactory factory)
        {
            oracle.sql.Datum oracleObjectValue = this.getOracleObjectValue(isColumn, oneBasedIndex);
            return factory.create(oracleObjectValue, 0);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual oracle.sql.ORAData getORADataValue(bool isColumn, int oneBasedIndex, oracle.sql.ORADataFactory factory)
        {
            oracle.sql.Datum oracleObjectValue = this.getOracleObjectValue(isColumn, oneBasedIndex);
            return factory.create(oracleObjectValue, 0);
        }

        /// <summary>
        /// Finds a column's 1-based position by name, ignoring case, and describes the statement
        /// first when needed. The first match wins. For example, columns ID and NAME looked up with
        /// "name" give 2. An unknown name raises error 6.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual int get_column_index(string columnName)
        {
            if (this.dbdescription == null)
            {
                this.describe();
            }
            int length = this.dbdescription.Length;
            for (int i = 0; i < length; i = 1 + i)
            {
                if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(this.dbdescription[i].getColumnName(), columnName))
                {
                    return i + 1;
                }
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(6, null);
            return 0;
        }

        /// <summary>
        /// Returns the stored internal type for a 1-based index, without validating it.
        /// </summary>
        [JavaFlags(0)]
        public virtual int get_value_type(bool isColumn, int oneBasedIndex)
        {
            if (isColumn)
            {
                return this.defines.getType(oneBasedIndex - 1);
            }
            return this.binds_out.getType(oneBasedIndex - 1);
        }

        /// <summary>
        /// Returns the external type recorded by defineColumnType or the bind, where 0 means none
        /// was recorded.
        /// </summary>
        [JavaFlags(0)]
        public virtual int get_value_external_type(bool isColumn, int oneBasedIndex)
        {
            if (isColumn)
            {
                return this.defines.getExternalType(oneBasedIndex - 1);
            }
            return this.binds_out.getExternalType(oneBasedIndex - 1);
        }

        /// <summary>
        /// Returns 0 for every value; getBigDecimalValue does not use the scale.
        /// </summary>
        [JavaFlags(0)]
        public virtual int get_value_scale(bool isColumn, int oneBasedIndex)
        {
            return 0;
        }

        /// <summary>
        /// position is the 0-based column and index the row. Only null bytes give null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.sql.BLOB get_blob_value(oracle.jdbc.dbaccess.DBDataSet dataSet, int position, int index)
        {
            sbyte[] bytesItem = dataSet.getBytesItem(position, index);
            if (bytesItem == null)
            {
                return null;
            }
            oracle.sql.BLOB blob = new oracle.sql.BLOB(this.connection, bytesItem);
            return blob;
        }

        /// <summary>
        /// The form of use is read before the null check, so the CLOB matches the column's form.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.sql.CLOB get_clob_value(oracle.jdbc.dbaccess.DBDataSet dataSet, int position, int index)
        {
            sbyte[] bytesItem = dataSet.getBytesItem(position, index);
            int dBTypeForm = this.getDBTypeForm(position);
            if (bytesItem == null)
            {
                return null;
            }
            oracle.sql.CLOB clob = new oracle.sql.CLOB(this.connection, bytesItem, (short)dBTypeForm);
            return clob;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private oracle.sql.BFILE get_bfile_value(oracle.jdbc.dbaccess.DBDataSet dataSet, int position, int index)
        {
            sbyte[] bytesItem = dataSet.getBytesItem(position, index);
            if (bytesItem == null)
            {
                return null;
            }
            oracle.sql.BFILE bfile = new oracle.sql.BFILE(this.connection, bytesItem);
            return bfile;
        }

        /// <summary>
        /// Answers for the current row of the defines or the current rank of the out binds, without
        /// validating the index.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool is_value_null(bool isColumn, int oneBasedIndex)
        {
            if (isColumn)
            {
                return this.defines.isNull(oneBasedIndex - 1, this.current_row);
            }
            return this.binds_out.isNull(oneBasedIndex - 1, this.m_currentRank);
        }

        /// <summary>
        /// Maps an external type code to the internal code used for buffers. For example, 1 gives
        /// 0x60, 12 gives 1, and -7, -6 and -5 give 6. Unknown codes raise error 4.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual int get_internal_type(int externalType)
        {
            switch (externalType)
            {
                case -104:
                    return 0xb7;

                case -103:
                    return 0xb6;

                case -102:
                    return 0xe7;

                case -101:
                    return 0xb5;

                case -100:
                    return 180;

                case -14:
                    return 0x3e6;

                case -13:
                    return 0x72;

                case -10:
                    return 0x66;

                case -8:
                    return 0x68;

                case -7:
                case -6:
                case -5:
                    return 6;

                case -4:
                    return 24;

                case -3:
                case -2:
                    return 23;

                case -1:
                    return 8;

                case 1:
                    return 0x60;

                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 8:
                    return 6;

                case 12:
                    return 1;

                case 0x5b:
                case 0x5c:
                    return 12;

                case 0x5d:
                    return 180;

                case 0x3e7:
                    return 0x3e7;

                case 0x7d2:
                case 0x7d3:
                case 0x7d7:
                case 0x7d8:
                    return 0x6d;

                case 0x7d4:
                    return 0x71;

                case 0x7d5:
                    return 0x70;

                case 0x7d6:
                    return 0x6f;
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return 0;
        }

        /// <summary>
        /// Closes the head of this statement's stream chain; an IOException becomes a SQLException.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual void freeLine()
        {
            if (this.streams != null)
            {
                try
                {
                    this.streams.close();
                }
                catch (java.io.IOException exception1)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
                }
            }
        }

        /// <summary>
        /// Points the column fetch position at a data set and resets it to no columns fetched.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void initializeColumnsToFetch(oracle.jdbc.dbaccess.DBDataSet dataSet)
        {
            this.m_lastFetchedColumn = 0;
            this.m_currentDataSet = dataSet;
        }

        /// <summary>
        /// After an execute, records how many leading columns the first fetch delivered: those
        /// before the first stream column. For example, with five columns and a stream at 1-based
        /// 3, the count is 2. With no stream it is all five. With no data set or columns it is 0.
        /// </summary>
        [JavaFlags(0x20), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void fetchedFirstColumns()
        {
            int streamColumn = this.getNextStreamColumn(1);
            if (streamColumn > 0)
            {
                this.m_lastFetchedColumn = streamColumn - 1;
            }
            else if (streamColumn == 0)
            {
                this.m_lastFetchedColumn = this.m_currentDataSet.getNoOfArgs();
            }
            else
            {
                this.m_lastFetchedColumn = 0;
            }
        }

        /// <summary>
        /// Returns the 1-based first and last columns to fetch after a stream is read to its end,
        /// or null when there is nothing to fetch. The increment counts the finished stream as
        /// fetched. For example, with five columns and a stream at 3, a count of 2 becomes 3, and
        /// the range [4, 5] is returned and stored as 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private int[] getNextFetchColumnRange()
        {
            this.m_lastFetchedColumn++;
            if (this.m_currentDataSet == null)
            {
                return null;
            }
            int noOfArgs = this.m_currentDataSet.getNoOfArgs();
            if (noOfArgs == 0)
            {
                return null;
            }
            if (this.m_lastFetchedColumn >= noOfArgs)
            {
                return null;
            }
            // The counter is 1-based, so used as a 0-based index it names the next column. If that
            // column is itself a stream, it is fetched when read, so nothing is fetched ahead.
            if (this.m_currentDataSet.isStreamType(this.m_lastFetchedColumn))
            {
                return null;
            }
            int[] numArray = new int[2];
            numArray[0] = this.m_lastFetchedColumn + 1;
            int streamColumn = this.getNextStreamColumn(numArray[0]);
            if (streamColumn > 0)
            {
                numArray[1] = streamColumn - 1;
            }
            else
            {
                numArray[1] = noOfArgs;
            }
            this.m_lastFetchedColumn = numArray[1];
            return numArray;
        }

        /// <summary>
        /// Returns the 1-based position of the first stream column at or after the 1-based startColumn.
        /// It returns 0 when the data set has columns but none of them from that point is a stream.
        /// It returns -1 when there is no data set or it has no columns.
        /// </summary>
        private int getNextStreamColumn(int startColumn)
        {
            int num = -1;
            if (this.m_currentDataSet != null)
            {
                int noOfArgs = this.m_currentDataSet.getNoOfArgs();
                if (noOfArgs > 0)
                {
                    int column = startColumn - 1;
                    // A startColumn of 0 or below is clamped so that the scan starts at the first
                    // column and never indexes below zero.
                    if (column < 0)
                    {
                        column = 0;
                    }
                    // For example, with streams at 0-based 1 and 4, startColumn 3 begins the scan
                    // at 2 and stops at 4, returning 5.
                    int found = 0;
                    while ((found == 0) && (column < noOfArgs))
                    {
                        if (this.m_currentDataSet.isStreamType(column))
                        {
                            num = column + 1;
                            found = 1;
                        }
                        column = 1 + column;
                    }
                    if (found == 0)
                    {
                        num = 0;
                    }
                }
            }
            return num;
        }


        /// <summary>
        /// Every execute and describe path starts here, so a closed statement fails with error 9
        /// before any server call.
        /// </summary>
        [JavaFlags(0x10), JavaThrownExceptions("1;java/sql/SQLException;")]
        public void ensureOpen()
        {
            if (this.closed)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(9, null);
            }
        }

        /// <summary>
        /// Classifies the current text after escape expansion and keeps its bytes in array_sql for
        /// parseExecuteFetch. sql_query itself keeps the unexpanded text. Clearing
        /// sql_string_changed keeps describe and doExecute from classifying the same text twice.
        /// </summary>
        [JavaFlags(0x10), JavaThrownExceptions("1;java/sql/SQLException;")]
        public int parseSqlKind()
        {
            string sql = this.sql_query;
            sql = this.process_escapes ? this.connection.nativeSQL(sql) : sql;
            this.sql_kind = this.getSqlKind(sql);
            this.array_sql = this.connection.conversion.StringToCharBytes(sql);
            this.sql_string_changed = false;
            return this.sql_kind;
        }

        /// <summary>
        /// Applies the same escape expansion as parseSqlKind, without classifying or storing
        /// anything.
        /// </summary>
        [JavaFlags(0x10), JavaThrownExceptions("1;java/sql/SQLException;")]
        public string expandSqlEscapes(string sql)
        {
            if (this.process_escapes)
                return this.connection.nativeSQL(sql);
            return sql;
        }

        [JavaFlags(0x10), JavaThrownExceptions("1;java/sql/SQLException;")]
        public sbyte[] strToDbaccessBytes(string text)
        {
            return this.connection.conversion.StringToCharBytes(text);
        }

        /// <summary>
        /// 0x3e8 is stored as given. 0x3e9 and 0x3ea are stored as 0x3e8 with warning 0x57 added.
        /// Any other value raises error 0x44.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setFetchDirection(int direction)
        {
            if (direction == 0x3e8)
            {
                this.default_fetch_direction = direction;
            }
            else if ((direction == 0x3e9) || (direction == 0x3ea))
            {
                this.default_fetch_direction = 0x3e8;
                this.m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(this.m_warning, 0x57, null);
            }
            else
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x44, "setFetchDirection");
            }
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getFetchDirection()
        {
            return this.default_fetch_direction;
        }

        /// <summary>
        /// Shares setPrefetchInternal with setRowPrefetch but accepts 0, which stands for the
        /// connection default.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setFetchSize(int rows)
        {
            this.setPrefetchInternal(rows, false, true);
        }

        /// <summary>
        /// Reports the default prefetch, not the value pinned by stream columns.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getFetchSize()
        {
            return this.getPrefetchInternal(true);
        }

        /// <summary>
        /// Reads the user's requested type code, not m_realRsetType, so a downgraded result set
        /// still reports the requested concurrency.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getResultSetConcurrency()
        {
            return ResultSetUtil.s_allRsetTypes[this.m_userRsetType][1];
        }

        /// <summary>
        /// Like getResultSetConcurrency, this reports the requested type, from column 0 of the same
        /// table row.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getResultSetType()
        {
            return ResultSetUtil.s_allRsetTypes[this.m_userRsetType][0];
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Connection getConnection()
        {
            return this.connection;
        }

        /// <summary>
        /// A null cache raises error 0x44. Any previous cache is closed before being replaced. An
        /// IOException from that close becomes a SQLException and leaves the old cache in place.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setResultSetCache(oracle.jdbc.OracleResultSetCache cache)
        {
            try
            {
                if (cache == null)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(0x44, null);
                }
                if (this.m_cache != null)
                {
                    this.m_cache.close();
                }
                this.m_cache = cache;
            }
            catch (java.io.IOException exception1)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
            }
        }

        /// <summary>
        /// Stores the cache through the oracle.jdbc overload; the cast throws InvalidCastException
        /// if the object does not implement that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setResultSetCache(OracleResultSetCache cache)
        {
            this.setResultSetCache((oracle.jdbc.OracleResultSetCache)cache);
        }

        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual OracleResultSetCache getResultSetCache()
        {
            return (OracleResultSetCache)this.m_cache;
        }
        private void initBatch()
        {
        }

        private int getBatchSize()
        {
            return this.m_batchItems.size();
        }

        private void addBatchItem(string sql)
        {
            this.m_batchItems.addElement(sql);
        }

        private string getBatchItem(int index)
        {
            return (string)this.m_batchItems.elementAt(index);
        }

        private void clearBatchItems()
        {
            this.m_batchItems.removeAllElements();
        }

        /// <summary>
        /// Queued addBatch commands block executeQuery, executeUpdate and execute until
        /// executeBatch runs or clearBatch empties the queue.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void checkIfJdbcBatchExists()
        {
            if (this.m_batchItems.size() > 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x51, "batch must be either executed or cleared");
            }
        }

        /// <summary>
        /// The text is queued without checks; it is only classified and run by executeBatch.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void addBatch(string sql)
        {
            this.m_batchItems.addElement(sql);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void clearBatch()
        {
            this.m_batchItems.removeAllElements();
        }

        public virtual oracle.jdbc.dbaccess.DBDataSet getBinds()
        {
            return null;
        }

        /// <summary>
        /// Called when the scrollable result set closes: the statement forgets it and ends the
        /// result, which also drops all defines.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void notify_close_rset()
        {
            this.m_scrollRset = null;
            this.end_of_result_set();
        }

        /// <summary>
        /// Returns the rewritten text with any FOR UPDATE clause removed by ResultSetUtil.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getRevisedSql()
        {
            return ResultSetUtil.removeForUpdate(this.m_revisedSql);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string getOriginalSql()
        {
            return this.m_originalSql;
        }

        /// <summary>
        /// Only the default type counts as plain; every other user type goes through
        /// doScrollStmtExecuteQuery.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual bool isRegularResultSet()
        {
            if (this.m_userRsetType != DEFAULT_RSET_TYPE)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The scrollable wrapper is closed before it is dropped; clearSql also clears both stored
        /// texts.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(0)]
        public virtual void scrollStmt_cleanup(bool clearSql)
        {
            if (clearSql)
            {
                this.m_originalSql = null;
                this.m_revisedSql = null;
            }
            if (this.m_scrollRset != null)
            {
                this.m_scrollRset.close();
                this.m_scrollRset = null;
            }
        }

        /// <summary>
        /// Runs a query for a scrollable or updatable result set type. If the type needs an
        /// identifier, the text is first rewritten to select one as a leading column. If that run
        /// fails, the original text runs again with a lower real type. The result is wrapped by
        /// ResultSetUtil.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private OracleResultSet doScrollStmtExecuteQuery(string sql)
        {
            this.scrollStmt_cleanup(true);
            this.parseSqlKind();
            // Text that is not a query runs directly and gives null; execute then returns false
            // and executeQuery returns null.
            if (this.sql_kind != 0)
            {
                this.doExecuteWithTimeout();
                return null;
            }
            this.m_originalSql = sql;
            int succeeded = 1;
            string str = null;
            // Types 1 and 3 need no rewrite, so the real type equals the requested one.
            if (!this.m_needToAddIdentifier)
            {
                this.doExecuteWithTimeout();
                this.current_result_set = new OracleResultSetImpl(this.connection, this);
                this.m_realRsetType = this.m_userRsetType;
            }
            else
            {
                try
                {

                    this.m_revisedSql = ResultSetUtil.addIdentifierToSql(sql);
                    this.need_to_parse = true;
                    this.sql_string_changed = true;
                    this.sql_query = this.m_revisedSql;
                    this.prepare_for_new_result(true);
                    // User-defined columns get a leading ROWID define, so their positions match
                    // the rewritten select list.
                    if (this.columns_defined_by_user)
                    {
                        this.adjustUserDefines(1);
                    }
                    this.doExecuteWithTimeout();
                    this.current_result_set = new OracleResultSetImpl(this.connection, this);
                }
                catch (java.sql.SQLException exception1)
                {
                    succeeded = 0;
                    str = exception1.getMessage();
                }
                if (succeeded != 0)
                {
                    this.m_realRsetType = this.m_userRsetType;
                }
                else
                {
                    // Requested types above 3 fall back to real type 3, the others to 1. For
                    // example, type 5 becomes 3.
                    if (this.m_userRsetType > 3)
                    {
                        this.m_realRsetType = 3;
                    }
                    else
                    {
                        this.m_realRsetType = 1;
                    }
                    this.need_to_parse = true;
                    this.sql_string_changed = true;
                    this.sql_query = sql;
                    this.prepare_for_new_result(true);
                    if (this.columns_defined_by_user)
                    {
                        // The leading column added above is removed again, and the user defines
                        // are marked for a new buffer.
                        this.adjustUserDefines(-1);
                    }
                    this.doExecuteWithTimeout();
                    this.current_result_set = new OracleResultSetImpl(this.connection, this);
                    succeeded = 1;
                }
            }
            if ((this.current_result_set == null) || (succeeded == 0))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Unable to create result set");
            }
            else
            {
                // A downgrade adds warning 0x5b with the failure message; a run that kept the
                // requested type adds none.
                if (this.m_userRsetType != this.m_realRsetType)
                {
                    this.m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(this.m_warning, 0x5b, str);
                }
                this.m_scrollRset = ResultSetUtil.createScrollResultSet(this, this.current_result_set, this.m_realRsetType);
                return this.m_scrollRset;
            }
            return null;
        }

        /// <summary>
        /// 1 adds a ROWID define in front, -1 removes it and forces the define buffer to be
        /// rebuilt. Any other value does nothing.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void adjustUserDefines(int param0)
        {
            if (param0 == 1)
            {
                this.defines.prependRowidColumn();
            }
            else if (param0 == -1)
            {
                this.columns_defined_by_user = true;
                this.need_to_prepare_define_buffer = true;
                this.defines.removeRowidColumn();
            }
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setAutoRefetch(bool autoRefetch)
        {
            this.m_autoRefetch = autoRefetch;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool getAutoRefetch()
        {
            return this.m_autoRefetch;
        }

        [MethodImpl(MethodImplOptions.Synchronized), Obsolete(null, false)]
        public virtual int creationState()
        {
            return this.m_creationState;
        }

        /// <summary>
        /// The column argument is not used; the single flag is returned for every column.
        /// </summary>
        public virtual bool isColumnSetNull(int column)
        {
            return this.columnSetNull;
        }

        /// <summary>
        /// The 0-based column is looked up in the description, which is built on first use; form 2
        /// means NCHAR.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool isNCHAR(int column)
        {
            if (this.getDBDescription()[column].FormOfUse != 2)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// This call and the generated-key, extended execute and holdability calls below raise code
        /// 0x17 with no other effect.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool getMoreResults(int current)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return false;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.ResultSet getGeneratedKeys()
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return null;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int executeUpdate(string sql, int autoGeneratedKeys)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return -1;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int executeUpdate(string sql, int[] columnIndexes)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return -1;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int executeUpdate(string sql, string[] columnNames)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return -1;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool execute(string sql, int autoGeneratedKeys)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return false;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool execute(string sql, int[] columnIndexes)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return false;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool execute(string sql, string[] columnNames)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return false;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getResultSetHoldability()
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(0x17, null);
            return 0;
        }

        /// <summary>
        /// Closes the statement: the server cursor is closed, then the statement leaves the
        /// connection and drops its buffers (internal_close). Closing twice does nothing.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void close()
        {
            if (this.closed)
            {
                return;
            }
            // The server cursor is closed only if it was opened. If that close throws,
            // internal_close is not reached, closed stays false, and a later close tries again.
            if (this.m_isOpen && (this.dbstmt != null))
            {
                try
                {
                    this.connection.needLine();
                    this.connection.db_access.close(this.dbstmt);
                }
                catch (java.io.IOException exception1)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
                }
                this.m_isOpen = false;
            }
            this.internal_close();
        }

        /// <summary>
        /// Runs sql and returns its rows; a statement that is no query gives an empty result set.
        /// Scrollable and updatable result set types go through doScrollStmtExecuteQuery.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual java.sql.ResultSet executeQuery(string sql)
        {
            // Checks come first: a closed statement or a pending batch fails before the text or
            // the result state changes.
            this.ensureOpen();
            this.checkIfJdbcBatchExists();
            // The execution type is recorded before running.
            this.executionType = EXECUTE_QUERY;
            this.setSql(sql);
            // true restores the default prefetch and closes the previous result set before the new
            // text runs.
            this.prepare_for_new_result(true);
            if (!this.isRegularResultSet())
            {
                return this.doScrollStmtExecuteQuery(sql);
            }
            this.doExecuteWithTimeout();
            // The result set is built for any kind of text, so a non-query returns a result set
            // with no rows.
            this.current_result_set = new OracleResultSetImpl(this.connection, this);
            return this.current_result_set;
        }

        /// <summary>
        /// Runs sql and returns the number of rows it processed (0 for a statement that is no
        /// DML).
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int executeUpdate(string sql)
        {
            // Follows the same order of checks and resets as executeQuery.
            this.ensureOpen();
            this.checkIfJdbcBatchExists();
            this.executionType = EXECUTE_UPDATE;
            this.setSql(sql);
            this.prepare_for_new_result(true);
            if (!this.isRegularResultSet())
            {
                // Scrollable types run through doScrollStmtExecuteQuery, whose result set is not
                // returned here.
                this.doScrollStmtExecuteQuery(sql);
            }
            else
            {
                this.doExecuteWithTimeout();
            }
            // valid_rows holds the rows processed after executeNonQuery; queries and other kinds
            // return 0.
            return (this.sql_kind == 2) ? this.valid_rows : 0;
        }

        /// <summary>
        /// Runs sql; true when it is a query, whose rows getResultSet then gives, false when
        /// getUpdateCount gives its result.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual bool execute(string sql)
        {
            this.ensureOpen();
            this.checkIfJdbcBatchExists();
            this.executionType = EXECUTE_NORMAL;
            this.setSql(sql);
            this.prepare_for_new_result(true);
            if (!this.isRegularResultSet())
            {
                // The scroll path returns true only when a wrapper was built, that is, for a
                // query.
                return this.doScrollStmtExecuteQuery(sql) != null;
            }
            this.doExecuteWithTimeout();
            return this.sql_kind == 0;
        }

        /// <summary>
        /// Runs the commands queued by addBatch in order and returns their update counts. A
        /// failing command stops the batch with a BatchUpdateException holding the counts so far;
        /// the queue is emptied either way.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int[] executeBatch()
        {
            int size = this.getBatchSize();
            // counts has one slot per queued command, filled in queue order.
            int[] counts = new int[size];
            int i = 0;
            try
            {
                for (; i < size; i++)
                {
                    string sql = this.getBatchItem(i);
                    // Each command is classified and parsed anew, so queued commands may be of
                    // different kinds. DML records its processed rows and every other kind records
                    // 0.
                    this.setSql(sql);
                    this.prepare_for_new_result(true);
                    this.doExecuteWithTimeout();
                    counts[i] = (this.sql_kind == 2) ? this.valid_rows : 0;
                }
            }
            catch (java.sql.SQLException exception1)
            {
                this.clearBatchItems();
                // Only the counts of commands that finished are passed on. For example, if the
                // third of five fails, i is 2 and counts[0..1] go into the BatchUpdateException.
                // On a closed statement the first doExecute raises, giving an empty array.
                int[] done = new int[i];
                java.lang.System.arraycopy((Array)counts, 0, (Array)done, 0, i);
                oracle.jdbc.dbaccess.DBError.throwBatchUpdateException(exception1, i, done);
            }
            this.clearBatchItems();
            return counts;
        }

        /// <summary>
        /// Describes the select list into dbdescription, parsing the statement first when its
        /// text is new; the statement is not run.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void describe()
        {
            this.ensureOpen();
            // The server statement must be open before the describe call.
            this.open();
            if (this.sql_string_changed)
            {
                this.parseSqlKind();
            }
            try
            {
                this.connection.needLine();
                if (this.need_to_parse)
                {
                    // The text is parsed without binds or defines and fetches no rows;
                    // need_to_parse is left set, so the next execute parses again with its
                    // defines.
                    this.connection.db_access.parseExecuteFetch(this.dbstmt, this.sql_kind, this.array_sql, null, 0, null, 0);
                }
                // Replaces the description with the server's current column list.
                this.dbdescription = this.connection.db_access.describe(this.dbstmt);
            }
            catch (java.io.IOException exception1)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
            }
        }

        /// <summary>
        /// Runs the statement as it stands, cancelled from another thread when it takes longer
        /// than the query timeout.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void doExecuteWithTimeout()
        {
            OracleCancelThread canceller = null;
            try
            {
                // m_isExecuting tells cancel to interrupt the server call instead of freeing a
                // held line.
                this.m_isExecuting = true;
                // A new execution allows getUpdateCount to report once more.
                this.noMoreUpdateCounts = false;
                if (this.m_queryTimeout != 0)
                {
                    // The thread can cancel the statement after m_queryTimeout seconds.
                    canceller = new OracleCancelThread(this, this.m_queryTimeout);
                    canceller.start();
                }
                this.doExecute();
            }
            finally
            {
                // The canceller is stopped and the flag cleared even when execution throws, so a
                // late cancel does not hit a later execution.
                if (canceller != null)
                {
                    canceller.stopMe();
                }
                this.m_isExecuting = false;
            }
        }

        /// <summary>
        /// Opens the server statement, classifies new text, checks that every parameter is set,
        /// then runs a query with its defines or any other statement with its binds.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void doExecute()
        {
            this.ensureOpen();
            this.open();
            if (this.sql_string_changed)
            {
                this.parseSqlKind();
            }
            // Unset parameters are reported before anything is sent to the server.
            this.checkBindsInAndOut();
            if (this.sql_kind == 0)
            {
                this.doExecuteQuery();
            }
            else
            {
                this.doExecuteOther(false);
            }
        }

        /// <summary>
        /// Prepares the defines when needed (described and typed by default unless the user
        /// defined them), then parses, executes and fetches the first rows, or, once parsed,
        /// executes and fetches.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void doExecuteQuery()
        {
            this.connection.needLine();
            // Without user defines, the columns are described if needed and given default types.
            // The defines are then checked and sized. A new define buffer sets need_to_parse, so
            // the defines are sent together with a new parse.
            if (this.need_to_prepare_define_buffer)
            {
                if (!this.columns_defined_by_user)
                {
                    if (this.dbdescription == null)
                    {
                        this.describe();
                    }
                    this.doDefaultTypes();
                }
                this.check_defines();
                this.doDefinesFromTypes();
                this.need_to_prepare_define_buffer = false;
                this.need_to_parse = true;
            }
            // A changed prefetch must reach the defines before the rows are fetched.
            this.check_row_prefetch_changed();
            this.initializeColumnsToFetch(this.defines);
            try
            {
                oracle.jdbc.dbaccess.DBDataSet binds = this.bindsToSend();
                if (this.need_to_parse)
                {
                    // The first call parses, executes and fetches up to row_prefetch rows in one
                    // round trip; later executions of the same parsed text skip the parse.
                    this.valid_rows = this.connection.db_access.parseExecuteFetch(this.dbstmt, this.sql_kind, this.array_sql, binds, this.bindRows(), this.defines, this.row_prefetch);
                }
                else
                {
                    this.valid_rows = this.connection.db_access.executeFetch(this.dbstmt, this.sql_kind, binds, this.bindRows(), this.defines, this.row_prefetch);
                }
            }
            catch (java.io.IOException exception1)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
            }
            // current_row -1 leaves the result set before its first row; fetchedFirstColumns and
            // checkValidRowsStatus read the values just fetched.
            this.need_to_parse = false;
            this.fetchedFirstColumns();
            this.checkValidRowsStatus();
            this.current_row = -1;
        }

        /// <summary>
        /// Runs a statement that is no query with its binds; out binds (of a PL/SQL call) come
        /// back into binds_out. valid_rows is then the number of rows processed. reparse true sends
        /// the text again even when the statement is parsed already.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void executeNonQuery(bool reparse)
        {
            try
            {
                oracle.jdbc.dbaccess.DBDataSet binds = this.bindsToSend();
                // Out binds take one row; with no out binds none is requested.
                int outRows = (this.binds_out != null) ? 1 : 0;
                if (this.need_to_parse || reparse)
                {
                    this.valid_rows = this.connection.db_access.parseExecuteFetch(this.dbstmt, this.sql_kind, this.array_sql, binds, this.bindRows(), this.binds_out, outRows);
                }
                else
                {
                    this.valid_rows = this.connection.db_access.executeFetch(this.dbstmt, this.sql_kind, binds, this.bindRows(), this.binds_out, outRows);
                }
            }
            catch (java.io.IOException exception1)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
            }
        }

        /// <summary>
        /// Reads the next columns of the current row that lie before the next streamed column;
        /// called when a stream has been read to its end.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;"), MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void fetchNextColumns()
        {
            // Each column in the range is fetched on its own for the row after current_row.
            int[] range = this.getNextFetchColumnRange();
            if (range == null)
            {
                return;
            }
            try
            {
                for (int column = range[0]; column <= range[1]; column++)
                {
                    // An IOException stops the loop and is rethrown as a SQLException; columns
                    // already fetched are kept.
                    this.connection.db_access.fetch(this.dbstmt, this.m_currentDataSet, this.current_row + 1, column);
                }
            }
            catch (java.io.IOException exception1)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(exception1);
            }
        }

        /// <summary>
        /// The input binds to send, or null when the statement has none.
        /// </summary>
        private oracle.jdbc.dbaccess.DBDataSet bindsToSend()
        {
            // An empty bind set is not sent.
            if ((this.binds_in == null) || (this.binds_in.getNoOfArgs() == 0))
            {
                return null;
            }
            return this.binds_in;
        }

        /// <summary>
        /// The rows of binds sent: the queued batch rows, or the one row being executed.
        /// </summary>
        private int bindRows()
        {
            // For example, three queued rows send 3, and a single execution with rank 0 sends 1.
            return (this.m_currentRank > 0) ? this.m_currentRank : 1;
        }

        /// <summary>
        /// Takes new statement text: it is classified again and parsed on the next execute.
        /// </summary>
        private void setSql(string sql)
        {
            this.sql_query = sql;
            // m_originalSql also takes the text, so getOriginalSql reports what the caller passed.
            this.m_originalSql = sql;
            this.sql_string_changed = true;
            this.need_to_parse = true;
            // User-defined columns keep their buffer across new text; default ones are rebuilt
            // from a new describe.
            if (!this.columns_defined_by_user)
            {
                this.need_to_prepare_define_buffer = true;
            }
        }

        /// <summary>
        /// The column or out parameter as a long: character data is parsed as a decimal number
        /// (any fraction dropped), NUMBER data converted; other types are an error.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long getLongValue(bool isColumn, int oneBasedIndex)
        {
            oracle.jdbc.dbaccess.DBDataSet dataSet = isColumn ? this.defines : this.binds_out;
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            // Null or empty data gives 0, so wasNullValue is the way to tell SQL NULL from zero.
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return 0L;
            }
            switch (dataSet.getType(oneBasedIndex - 1))
            {
                case 1:
                case 8:
                case 0x60:
                    // Character data is trimmed, parsed as a double and cut toward zero. For
                    // example, "12.9" gives 12 and "-3.7" gives -3.
                    return java.lang.Double.valueOf(com.ms.vjsharp.lang.StringImpl.trim(this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length))).longValue();
                case 2:
                case 6:
                    return oracle.sql.NUMBER.toLong(bytesInternal);
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return 0L;
        }

        /// <summary>
        /// Range checked on the long value, like getShortValue.
        /// </summary>
        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getIntValue(bool isColumn, int oneBasedIndex)
        {
            // For example, 3000000000 raises error 0x1a; values within the int range are returned
            // unchanged.
            long longValue = this.getLongValue(isColumn, oneBasedIndex);
            if ((longValue > 2147483647L) || (longValue < -2147483648L))
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(0x1a, null);
            }
            return (int)longValue;
        }

        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual double getDoubleValue(bool isColumn, int oneBasedIndex)
        {
            oracle.jdbc.dbaccess.DBDataSet dataSet = isColumn ? this.defines : this.binds_out;
            this.prepare_for_new_get(isColumn, oneBasedIndex);
            sbyte[] bytesInternal = this.getBytesInternal(isColumn, oneBasedIndex);
            if ((bytesInternal == null) || (bytesInternal.Length == 0))
            {
                return 0.0;
            }
            switch (dataSet.getType(oneBasedIndex - 1))
            {
                case 1:
                case 8:
                case 0x60:
                    return java.lang.Double.valueOf(com.ms.vjsharp.lang.StringImpl.trim(this.connection.conversion.CharBytesToString(bytesInternal, bytesInternal.Length))).doubleValue();
                case 2:
                case 6:
                    return oracle.sql.NUMBER.toDouble(bytesInternal);
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(4, null);
            return 0.0;
        }

        [JavaFlags(0), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual float getFloatValue(bool isColumn, int oneBasedIndex)
        {
            // Narrowing to float can round values that a double holds exactly.
            return (float)this.getDoubleValue(isColumn, oneBasedIndex);
        }

        [JavaFlags(4227072)]
        public override string ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        /// <summary>
        /// The 1-based position of the last value read, 0 before any read; wasNullValue depends on
        /// it.
        /// </summary>
        [JavaFlags(0)]
        public int last_index;
        /// <summary>
        /// The number of leading columns of the current row already fetched; fetchedFirstColumns
        /// and getNextFetchColumnRange move it.
        /// </summary>
        private int m_lastFetchedColumn;
        /// <summary>
        /// The data set whose columns are fetched in ranges: defines for queries, binds_out for
        /// other statements, null after cleanup.
        /// </summary>
        private oracle.jdbc.dbaccess.DBDataSet m_currentDataSet;
        [JavaFlags(0)]
        public int default_fetch_direction;
        [JavaFlags(0)]
        public bool m_autoRefetch;
        [JavaFlags(0)]
        public bool serverCursor;
        [JavaFlags(0)]
        public bool fixedString;
        /// <summary>
        /// Set by getUpdateCount after its first answer; doExecuteWithTimeout clears it.
        /// </summary>
        [JavaFlags(0)]
        public bool noMoreUpdateCounts;
        /// <summary>
        /// True only while doExecuteWithTimeout runs; cancel uses it to choose a server cancel.
        /// </summary>
        [JavaFlags(0)]
        public bool m_isExecuting;
        [JavaFlags(0x1c)]
        public const sbyte EXECUTE_NONE = -1;
        [JavaFlags(0x1c)]
        public const sbyte EXECUTE_QUERY = 1;
        [JavaFlags(0x1c)]
        public const sbyte EXECUTE_UPDATE = 2;
        [JavaFlags(0x1c)]
        public const sbyte EXECUTE_NORMAL = 3;
        /// <summary>
        /// Set by executeQuery, executeUpdate and execute to one of the constants above; -1 until
        /// then.
        /// </summary>
        [JavaFlags(4)]
        public sbyte executionType;
        /// <summary>
        /// The scrollable or updatable wrapper over current_result_set; null for the plain type or
        /// after it is closed.
        /// </summary>
        [JavaFlags(0)]
        public OracleResultSet m_scrollRset;
        [JavaFlags(0)]
        public oracle.jdbc.OracleResultSetCache m_cache;
        /// <summary>
        /// The result set type code the user asked for; getResultSetType and
        /// getResultSetConcurrency read it.
        /// </summary>
        [JavaFlags(0)]
        public int m_userRsetType;
        /// <summary>
        /// The type actually built, lower than m_userRsetType after a fallback in
        /// doScrollStmtExecuteQuery.
        /// </summary>
        [JavaFlags(0)]
        public int m_realRsetType;
        [JavaFlags(8)]
        // The initializer was lost; initialize pairs the default with real type 1 and
        // isRegularResultSet treats it as the plain result set, so it is code 1.
        public static int DEFAULT_RSET_TYPE = 1;
        [JavaFlags(0)]
        public string m_originalSql;
        [JavaFlags(0)]
        public string m_revisedSql;
        /// <summary>
        /// True when the scroll path must rewrite the query to select an identifier column.
        /// </summary>
        [JavaFlags(0)]
        public bool m_needToAddIdentifier;
        /// <summary>
        /// The statement's own warning chain; getWarnings links db_access warnings behind it.
        /// </summary>
        [JavaFlags(0)]
        public java.sql.SQLWarning m_warning;
        [JavaFlags(8)]
        public static int CLOSED; // Value lost; no caller determines it (the states only need to differ).
        [JavaFlags(8)]
        public static int ACTIVE; // Value lost; no caller determines it (the states only need to differ).
        [JavaFlags(8)]
        public static int CACHED; // Value lost; no caller determines it (the states only need to differ).
        [JavaFlags(8)]
        public static int NON_CACHED; // Value lost; no caller determines it (the states only need to differ).
        /// <summary>
        /// The statement's cache state, compared with CLOSED and NON_CACHED when the statement is
        /// closed.
        /// </summary>
        [JavaFlags(0)]
        public int cacheState;
        [JavaFlags(0)]
        public int m_creationState;
        /// <summary>
        /// A value of 0 makes internal_close remove the statement from the connection even when a
        /// statement cache exists.
        /// </summary>
        [JavaFlags(0)]
        public int statementType;
        [JavaFlags(0)]
        public bool columnSetNull;
        [JavaFlags(0)]
        public bool last_was_column;
        /// <summary>
        /// Queued command texts for executeBatch, in the order they were added.
        /// </summary>
        private java.util.Vector m_batchItems;
        [JavaFlags(0)]
        public int CLOSE_CURRENT_RESULT;
        [JavaFlags(0)]
        public int KEEP_CURRENT_RESULT;
        [JavaFlags(0)]
        public int CLOSE_ALL_RESULTS;
        [JavaFlags(0)]
        public int SUCCESS_NO_INFO;
        [JavaFlags(0)]
        public int EXECUTE_FAILED;
        [JavaFlags(0)]
        public int RETURN_GENERATED_KEYS;
        [JavaFlags(0)]
        public int NO_GENERATED_KEYS;
        /// <summary>
        /// One entry per select-list column, null until describe runs and dropped when the text
        /// must be parsed again.
        /// </summary>
        [JavaFlags(0)]
        public oracle.jdbc.dbaccess.DBColumn[] dbdescription;
        /// <summary>
        /// Out parameters read by the readers when isColumn is false; null when the statement has
        /// none.
        /// </summary>
        [JavaFlags(0)]
        public oracle.jdbc.dbaccess.DBDataSet binds_out;
        /// <summary>
        /// Input parameters sent with each execution; checkBindsInAndOut verifies them once per
        /// reset.
        /// </summary>
        [JavaFlags(0)]
        public oracle.jdbc.dbaccess.DBDataSet binds_in;
        /// <summary>
        /// Column buffers for query rows; set to null by cleanup after close.
        /// </summary>
        public oracle.jdbc.dbaccess.DBDataSet defines;
        [JavaFlags(0)]
        public OracleConnection connection;
        /// <summary>
        /// The newest reader of the stream chain built in doDefinesFromTypes; closing it through
        /// freeLine or prepare_for_new_result releases the streamed columns.
        /// </summary>
        [JavaFlags(0)]
        public OracleInputStream streams;
        /// <summary>
        /// Per column, the nearest earlier stream, closed by prepare_for_new_get before that column
        /// is read; null without stream columns.
        /// </summary>
        [JavaFlags(0)]
        public java.io.InputStream[] stream_array;
        [JavaFlags(0)]
        public OracleResultSetImpl current_result_set;
        [JavaFlags(0)]
        public bool process_escapes;
        [JavaFlags(4)]
        public int m_queryTimeout;
        /// <summary>
        /// The server-side statement; set by open() or by the cursor constructor.
        /// </summary>
        public oracle.jdbc.dbaccess.DBStatement dbstmt;
        [JavaFlags(0)]
        public int batch;
        /// <summary>
        /// The number of bind rows queued for one execution, 0 for a single execution; it also
        /// picks the out-bind row the readers use.
        /// </summary>
        [JavaFlags(4)]
        public int m_currentRank;
        /// <summary>
        /// The row within the fetched batch that column reads use; -1 before the first row.
        /// </summary>
        [JavaFlags(0)]
        public int current_row;
        [JavaFlags(0x18)]
        public const int VALID_ROWS_UNINIT = -999;
        /// <summary>
        /// Rows delivered by the last fetch or processed by the last DML; -2 is handled by
        /// checkValidRowsStatus.
        /// </summary>
        [JavaFlags(0)]
        public int valid_rows;
        /// <summary>
        /// Upper limit on define lengths and returned character lengths; 0 means no limit.
        /// </summary>
        [JavaFlags(0)]
        public int max_field_size;
        [JavaFlags(0)]
        public int max_rows;
        [JavaFlags(0)]
        public int total_rows_visited;
        /// <summary>
        /// The prefetch in use; pinned to 1 while a stream column exists.
        /// </summary>
        [JavaFlags(0)]
        public int row_prefetch;
        /// <summary>
        /// The prefetch restored by prepare_for_new_result(true) before each new execution.
        /// </summary>
        [JavaFlags(0)]
        public int default_row_prefetch;
        /// <summary>
        /// Tells check_row_prefetch_changed to pass row_prefetch to the defines before the next
        /// query.
        /// </summary>
        [JavaFlags(0)]
        public bool row_prefetch_changed;
        /// <summary>
        /// Set when a query fetch returned fewer rows than the prefetch.
        /// </summary>
        [JavaFlags(0)]
        public bool got_last_batch;
        /// <summary>
        /// When true, the next execution checks for unset parameters and clears the flag.
        /// </summary>
        [JavaFlags(0)]
        public bool clear_params;
        /// <summary>
        /// Set by internal_close; ensureOpen raises once it is true.
        /// </summary>
        public bool closed;
        /// <summary>
        /// True while a server statement exists; open() and close() test it.
        /// </summary>
        [JavaFlags(4)]
        public bool m_isOpen;
        /// <summary>
        /// True after setSql until parseSqlKind classifies the text.
        /// </summary>
        [JavaFlags(0)]
        public bool sql_string_changed;
        [JavaFlags(0)]
        public string sql_query;
        /// <summary>
        /// True when the next server call must parse the text; cleared after each successful
        /// execution.
        /// </summary>
        [JavaFlags(0)]
        public bool need_to_parse;
        /// <summary>
        /// True when the define buffers must be rebuilt before the next query.
        /// </summary>
        [JavaFlags(0)]
        public bool need_to_prepare_define_buffer;
        /// <summary>
        /// True after the first defineColumnType call; it keeps define buffers across new text and
        /// stops default typing.
        /// </summary>
        public bool columns_defined_by_user;
        /// <summary>
        /// The kind from getSqlKind: 0 query, 1 PL/SQL block or call, 2 DML, 3 other.
        /// </summary>
        [JavaFlags(0)]
        public sbyte sql_kind;
        /// <summary>
        /// The text's bytes in the connection's character set, as sent by parseExecuteFetch.
        /// </summary>
        [JavaFlags(0)]
        public sbyte[] array_sql;
        public int auto_rollback;
        public int wait_option;
    }
}
