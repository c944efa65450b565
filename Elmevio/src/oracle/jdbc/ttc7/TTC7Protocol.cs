/*
 * Runs one database session over a network link and carries out each DBAccess operation as a
 * request and reply on that link. logon calls connect to open the link, agree the protocol and set
 * the character-set conversion, then agrees data types, authenticates in two steps and reads the
 * server version. After that it builds message objects that later calls reuse through the shared
 * MAREngine. Each server call does init, marshal and then receive on one of those objects. Most
 * public methods are synchronized so that one exchange at a time is on the wire, and most of them
 * refuse to run until state shows a finished logon. An IOException is passed to handleIOException,
 * which closes the connection and rethrows it as an SQLException.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;
using oracle.net.ns;
using oracle.sql;
using java.lang;
using java.sql;
using java.util;

#pragma warning disable 108

namespace oracle.jdbc.ttc7
{
    /// <summary>
    /// Each instance holds one session. The message fields are null until logon has finished, so
    /// any call that uses them depends on the state check to stop it from running too early.
    /// </summary>
    public class TTC7Protocol : DBAccess
    {
        /// <summary>
        /// Used as a bit mask. SYSDBA is 8 and SYSOPER is 16.
        /// </summary>
        [JavaFlags(4)]
        public System.Int64 LOGON_MODE;
        /// <summary>
        /// Passed as the version to TTIoac when createDBType builds types for servers that report a
        /// version below 8030.
        /// </summary>
        public const short MIN_OVERSION_SUPPORTED = 7230;
        public const short MIN_TTCVER_SUPPORTED = 4;
        public const short V8_TTCVER_SUPPORTED = 5;
        public const short MAX_TTCVER_SUPPORTED = 6;
        /// <summary>
        /// Assigned once in the static constructor. logon uses it when the caller passes a null
        /// database.
        /// </summary>
        private static readonly System.String DEFAULT_CONNECT_STRING;
        /// <summary>
        /// SYSDBA and SYSOPER are the only non-zero values logon gives LOGON_MODE. They come from
        /// the internal_logon property.
        /// </summary>
        private const System.Int64 SYSDBA = (System.Int64)8;
        private const System.Int64 SYSOPER = (System.Int64)16;
        /// <summary>
        /// Call type codes for doOall7. parseExecuteFetch chooses 1, 2 or 4, executeFetch sends 3,
        /// and fetch passes the literal 5. doOall7 treats only 3 differently: with 3 it sends no
        /// define types.
        /// </summary>
        [JavaFlags(28)]
        public const System.SByte PARSE_CALL = 1;
        [JavaFlags(28)]
        public const System.SByte PARSE_EXECUTE_CALL = 2;
        [JavaFlags(28)]
        public const System.SByte EXECUTE_FETCH_CALL = 3;
        [JavaFlags(28)]
        public const System.SByte PARSE_EXECUTE_FETCH_CALL = 4;
        [JavaFlags(28)]
        public const System.SByte FETCH_CALL = 5;
        /// <summary>
        /// A state of 1 or higher means logged on. Every server call checks state against 1 before
        /// it sends anything.
        /// </summary>
        private readonly System.SByte TTC_NOTLOGGEDON;
        /// <summary>
        /// Set to 1 in the constructor and never changed after. logon copies it into state.
        /// </summary>
        private readonly System.SByte TTC_LOGGEDON;
        /// <summary>
        /// The most one chunk length byte can hold, and the size read() accepts.
        /// </summary>
        private const int STREAM_CHUNK_SIZE = 255;
        public const int REFCURSOR_SIZE = 5;
        /// <summary>
        /// Stays 0 until logon reaches its last step. logoff sets it back to 0. Methods compare it
        /// with 1 rather than with TTC_LOGGEDON.
        /// </summary>
        private System.SByte state = (System.SByte)0;
        /// <summary>
        /// A new NSProtocol is created on each connect. logoff and handleIOException disconnect it.
        /// </summary>
        private oracle.net.ns.Communication net;
        /// <summary>
        /// Survives between calls to read. It tells the next read that the current single-chunk
        /// column has already been consumed.
        /// </summary>
        private System.Boolean readAsNonStream;
        /// <summary>
        /// Wraps net and is passed to every message object. Its conv field is set only at the end
        /// of connect, and its types field holds the negotiated version and flags.
        /// </summary>
        private MAREngine MEngine;
        /// <summary>
        /// Protocol negotiation message. connect reads from its reply the server version, the
        /// character sets and the flags.
        /// </summary>
        private v8TTIpro pro;
        private TTIdty dty;
        private TTIrxd rxd;
        /// <summary>
        /// log1 and log2 are the two logon round trips. log2 needs the encryptedSK that log1
        /// received.
        /// </summary>
        private O3log log1;
        private O3log log2;
        private Oversion ver;
        private Oopen opencall;
        private Odscrarr brq;
        /// <summary>
        /// The single parse/execute/fetch message that every statement call reuses. Its rxd,
        /// streamingOn and meg fields carry streaming state from one call to the next.
        /// </summary>
        private Oall7 all7;
        private Oclose brr;
        private Ocommoncall commoncall;
        private v8TTIBfile bfileMsg;
        private v8TTIBlob blobMsg;
        private v8TTIClob clobMsg;
        /// <summary>
        /// Set only by initNls. The LOB methods call needLine on it without a null check, so
        /// initNls must run before any of them. handleIOException does check it for null.
        /// </summary>
        private oracle.jdbc.driver.OracleConnection m_connection;
        /// <summary>
        /// A zero-length SQL buffer, sent by calls that run an already parsed cursor and so send no
        /// statement text.
        /// </summary>
        private System.SByte[] EMPTY_BYTE;

        /// <summary>
        /// Opens the session to database (the default connect string when none is given), agrees
        /// the protocol and data types with the server, then authenticates in two O3LOGON round
        /// trips: the first fetches the server's encrypted session key, the second sends the
        /// password encrypted with it. " as sysdba" or " as sysoper" (internal_logon) set the
        /// logon mode. Returns the conversion agreed at connect.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override oracle.jdbc.dbaccess.DBConversion logon(System.String user, System.String password, System.String database, Properties info)
        {
            // A second logon on a session that is already logged on fails with 428 before any
            // network work is done.
            if (this.state >= (System.SByte)1)
            {
                DBError.throwSqlException(428, null);
            }
            // User and password are both required, even when internal_logon asks for an
            // administrative mode.
            if (user == null || password == null)
            {
                DBError.throwSqlException(433, null);
            }
            if (database == null)
            {
                database = DEFAULT_CONNECT_STRING;
            }
            try
            {
                // The mode is reset on each attempt. An internal_logon value other than sysdba or
                // sysoper, in any letter case, leaves it at 0, and so does a missing property.
                this.LOGON_MODE = 0;
                System.String internalLogon = info.getProperty("internal_logon");
                if (internalLogon != null)
                {
                    if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(internalLogon, "sysdba"))
                        this.LOGON_MODE = SYSDBA;
                    else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(internalLogon, "sysoper"))
                        this.LOGON_MODE = SYSOPER;
                }
                // connect has to come first because it creates net and MEngine, which every
                // message built below depends on.
                connect(database, info);
                // Data type negotiation must complete before authentication, because the O3log
                // messages are marshalled through the same engine.
                this.dty = new TTIdty(this.MEngine);
                this.dty.marshal();
                this.dty.receive();
                this.log1 = new O3log(this.MEngine, user, info, this.LOGON_MODE);
                this.log1.marshal();
                // receive1st fills log1.encryptedSK, which the second O3log constructor needs in
                // order to encrypt the password.
                this.log1.receive1st();
                this.log2 = new O3log(this.MEngine, user, password, this.log1.encryptedSK, info, this.LOGON_MODE);
                this.log2.marshal();
                this.log2.receive2nd();
                // The session key from the second reply is handed down to the network layer once
                // authentication has succeeded.
                this.net.setO3logSessionKey(this.log2.getSessionKey());
                // The reusable message objects are built only after authentication succeeds. Every
                // later public call depends on them, which is why those calls check state first.
                this.ver = new Oversion(this.MEngine);
                this.opencall = new Oopen(this.MEngine);
                this.brq = new v8Odscrarr(this.MEngine);
                this.all7 = new Oall7(this.MEngine);
                this.brr = new Oclose(this.MEngine);
                this.commoncall = new Ocommoncall(this.MEngine);
                this.bfileMsg = new v8TTIBfile(this.MEngine);
                this.blobMsg = new v8TTIBlob(this.MEngine);
                this.clobMsg = new v8TTIClob(this.MEngine);
                // The describe/row-data handler of all7 is shared rather than built on its own, so
                // that read and fetch see the same unmarshalling position.
                this.rxd = this.all7.rxd;
                // The version reply is stored in ver. getVersion and getVersionNumber read it
                // later without contacting the server again.
                this.ver.marshal();
                this.ver.receive();
                // state is set only as the last step. If anything above throws, state stays 0 and
                // the methods that check it keep refusing to run.
                this.state = this.TTC_LOGGEDON;
            }
            catch (NetException e)
            {
                // A NetException raised here is wrapped as an IOException and given straight to
                // DBError rather than to handleIOException, so m_connection is not closed on this
                // path.
                DBError.throwSqlException(new java.io.IOException(e.getMessage()));
            }
            // Returns the conversion that connect attached, so the caller converts with the
            // character sets agreed with the server.
            return this.MEngine.conv;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override void logoff()
        {
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(429, null);
            }
            // Sends function code 9 and waits for its reply before the link is dropped. There is
            // no IOException handler here, so an I/O failure propagates as it is.
            this.commoncall.init((System.SByte)9);
            ((TTIfun)this.commoncall).marshal();
            this.commoncall.receive();
            this.net.disconnect();
            // Cleared only after a clean disconnect. If the exchange above throws, state stays at
            // logged on.
            state = (System.SByte)0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override void commit()
        {
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            try
            {
                // Commit sends function code 14 through the shared commoncall. rollback sends 15,
                // and setAutoCommit sends 12 or 13.
                this.commoncall.init((System.SByte)14);
                ((TTIfun)this.commoncall).marshal();
                this.commoncall.receive();
            }catch(java.io.IOException e){handleIOException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override void rollback()
        {
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            try
            {
                this.commoncall.init((System.SByte)15);
                ((TTIfun)this.commoncall).marshal();
                this.commoncall.receive();
            }catch(java.io.IOException e){handleIOException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override void setAutoCommit(System.Boolean autoCommit)
        {
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            try
            {
                // true sends code 12 and false sends 13. Either way the server replies before the
                // method returns.
                if (autoCommit)
                {
                    this.commoncall.init((System.SByte)12);
                }
                else
                {
                    this.commoncall.init((System.SByte)13);
                }
                ((TTIfun)this.commoncall).marshal();
                this.commoncall.receive();
            }catch(java.io.IOException e){handleIOException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override oracle.jdbc.dbaccess.DBStatement open()
        {
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            TTCStatement result = null;
            try
            {
                // The server allocates a cursor and returns its number. TTCStatement wraps that
                // number for every later call on the statement.
                this.opencall.init();
                this.opencall.marshal();
                var cursor = this.opencall.receive();
                TTCStatement stmt = new TTCStatement(cursor);
                result = stmt;
            }catch(java.io.IOException e){handleIOException(e);}
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override void closeQuery(oracle.jdbc.dbaccess.DBStatement statement)
        {
            // The cast comes before the state check, so passing some other DBStatement type throws
            // InvalidCastException even on a logged-off session.
            var stmt = (TTCStatement)statement;
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            try
            {
                // closeQuery and close share the brr message and differ only in the code passed to
                // it: 20 here and 8 in close.
                this.brr.init(stmt, (System.SByte)20);
                this.brr.marshal();
                this.brr.receive();
            }catch(java.io.IOException e){handleIOException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override void close(oracle.jdbc.dbaccess.DBStatement statement)
        {
            var stmt = (TTCStatement)statement;
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            try
            {
                // Code 8, unlike the 20 sent by closeQuery.
                this.brr.init(stmt, (System.SByte)8);
                this.brr.marshal();
                this.brr.receive();
            }catch(java.io.IOException e){handleIOException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override oracle.jdbc.dbaccess.DBColumn[] describe(oracle.jdbc.dbaccess.DBStatement statement)
        {
            // The null argument is checked before the session state, so a null statement gets 433
            // even when the session is logged off.
            if (statement == null)
            {
                DBError.throwSqlException(433, null);
            }
            // offset counts the columns described so far, and result accumulates the columns
            // across replies.
            TTCStatement s = (TTCStatement)statement;
            int offset = 0;
            DBColumn[] result = null;
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            try
            {
                // The server may describe only part of the select list in each reply. Each round
                // asks from offset, merges into result and moves on by numuds until every column
                // is filled. The first receive must return a non-null array, because its Length
                // bounds the loop.
                do
                {
                    this.brq.init(s, offset);
                    this.brq.marshal();
                    result = this.brq.receive(result);
                    offset += this.brq.numuds;
                } while (offset < result.Length);
            }catch(java.io.IOException e){handleIOException(e);}
            return result;
        }

        /// <summary>
        /// Parses sql on the statement's cursor and, when there is more than parsing to do, runs
        /// it: with defines and a row count it also fetches the first rows (call 4), otherwise it
        /// only executes (call 2); with no binds, no defines and no rows it only parses (call 1).
        /// Returns the rows fetched or processed, -2 when a streamed column holds the line.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override System.Int32 parseExecuteFetch(oracle.jdbc.dbaccess.DBStatement statement, System.SByte kind, System.SByte[] sql, oracle.jdbc.dbaccess.DBDataSet binds, System.Int32 bindRows, oracle.jdbc.dbaccess.DBDataSet defines, System.Int32 rowCount)
        {
            System.SByte call;
            // The call type is chosen from the arguments. For example, binds null, defines
            // non-null and rowCount 0 fail the first test because defines is set, and fail the
            // second because rowCount is not above 0, so call 2 is sent. Defines non-null with
            // rowCount 10 sends call 4.
            if (binds == null && defines == null && rowCount == 0)
                call = PARSE_CALL;
            else if (defines != null && rowCount > 0)
                call = PARSE_EXECUTE_FETCH_CALL;
            else
                call = PARSE_EXECUTE_CALL;
            return runOall7(call, statement, kind, sql, binds, bindRows, defines, rowCount);
        }

        /// <summary>
        /// Runs the statement parsed before on its cursor, fetching the first rows into the
        /// defines the server already knows (call 3).
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override System.Int32 executeFetch(oracle.jdbc.dbaccess.DBStatement statement, System.SByte kind, oracle.jdbc.dbaccess.DBDataSet binds, System.Int32 bindRows, oracle.jdbc.dbaccess.DBDataSet defines, System.Int32 rowCount)
        {
            // No SQL is sent, so the server runs the cursor as it was last parsed.
            return runOall7(EXECUTE_FETCH_CALL, statement, kind, EMPTY_BYTE, binds, bindRows, defines, rowCount);
        }

        /// <summary>
        /// Shared by parseExecuteFetch and executeFetch, which hold the lock. It unpacks each
        /// non-null data set into parallel type and data arrays, casting it to DBDataSetImpl, runs
        /// the request and records the row count.
        /// </summary>
        [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        private System.Int32 runOall7(System.SByte call, oracle.jdbc.dbaccess.DBStatement statement, System.SByte kind, System.SByte[] sql, oracle.jdbc.dbaccess.DBDataSet binds, System.Int32 bindRows, oracle.jdbc.dbaccess.DBDataSet defines, System.Int32 rowCount)
        {
            if (statement == null)
            {
                DBError.throwSqlException(433, null);
            }
            oracle.jdbc.dbaccess.DBType[] bindTypes = null;
            oracle.jdbc.dbaccess.DBData[] bindData = null;
            oracle.jdbc.dbaccess.DBType[] defineTypes = null;
            oracle.jdbc.dbaccess.DBData[] defineData = null;
            if (binds != null)
            {
                bindTypes = ((oracle.jdbc.dbaccess.DBDataSetImpl)binds).getDBTypes();
                bindData = ((oracle.jdbc.dbaccess.DBDataSetImpl)binds).getDBData();
            }
            if (defines != null)
            {
                defineTypes = ((oracle.jdbc.dbaccess.DBDataSetImpl)defines).getDBTypes();
                defineData = ((oracle.jdbc.dbaccess.DBDataSetImpl)defines).getDBData();
            }
            int numrows = 0;
            try
            {
                // getCursor supplies the server-side cursor number that open or
                // RefCursorBytesToDBStatement stored.
                this.doOall7(call, kind, ((TTCStatement)statement).getCursor(), sql, bindTypes, bindData, bindRows, defineTypes, defineData, rowCount);
                numrows = all7.getNumRows();
                // rows_processed is written only here. The fetch overloads return a count but
                // leave the statement's field alone.
                statement.rows_processed = numrows;
            }catch(java.io.IOException e){handleIOException(e);}
            return numrows;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override System.Int32 fetch(oracle.jdbc.dbaccess.DBStatement statement, oracle.jdbc.dbaccess.DBDataSet dataSet, System.Int32 rowCount)
        {
            oracle.jdbc.dbaccess.DBType[] dbts = null;
            oracle.jdbc.dbaccess.DBData[] dbds = null;
            if (dataSet != null)
            {
                dbts = ((oracle.jdbc.dbaccess.DBDataSetImpl)dataSet).getDBTypes();
                dbds = ((oracle.jdbc.dbaccess.DBDataSetImpl)dataSet).getDBData();
            }
            // The data set is unpacked before statement is checked. A non-null dataSet must be a
            // DBDataSetImpl, or the cast throws first.
            if (statement == null)
            {
                DBError.throwSqlException(433, null);
            }
            int numrows = 0;
            try
            {
                // Call 5 with kind 0 and no binds sends only a request for more rows on the
                // cursor. The rows are unpacked into the data set's arrays.
                this.doOall7(5, 0, ((TTCStatement)statement).getCursor(), EMPTY_BYTE, null, (oracle.jdbc.dbaccess.DBData[])null, 0, dbts, dbds, rowCount);
                numrows = all7.getNumRows();
            }catch(java.io.IOException e){handleIOException(e);}
            return numrows;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override System.Int32 fetch(oracle.jdbc.dbaccess.DBStatement statement, oracle.jdbc.dbaccess.DBDataSet dataSet, System.Int32 row, System.Int32 column)
        {
            int numRows = 0;
            try
            {
                // row and column are 1-based here and 0-based in rxd. For example, row 1, column 3
                // unmarshals (0, 2). There is no state check, so this relies on all7 having been
                // built by logon.
                all7.rxd.unmarshal(row - 1, column - 1);
                // Reaching the last column pulls in the remaining columns up to the next streamed
                // one, so that the following read or fetch starts on the wire data it expects.
                if (all7.rxd.rxdDataSet.isLastCol())
                {
                    all7.getColumnsUptoNextSream();
                }
                numRows = all7.getNumRows();
            }catch(java.io.IOException e){handleIOException(e);}
            return numRows;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override System.Int32 read(oracle.jdbc.dbaccess.DBStatement statement, System.SByte[] buffer, System.Int32 length)
        {
            // escapeSequenceNull's result is compared with this local true.
            bool BOOLEAN_TRUE = true;
            // -1 is the end-of-column value and is what the method returns unless a length is read
            // below.
            int count = -1;
            TTCStatement stmt = (TTCStatement)statement;
            try
            {
                // readAsNonStream is set only after a single-chunk header was consumed. The call
                // that follows reads nothing from the wire, clears the flag and falls through to
                // the end-of-column path.
                if (!readAsNonStream)
                {
                    if (this.state < (System.SByte)1)
                    {
                        DBError.throwSqlException(430, null);
                    }
                    // Chunk lengths travel in one unsigned byte, so a caller buffer length above
                    // STREAM_CHUNK_SIZE (255) or below zero is rejected before anything is read.
                    if (all7 == null || length > STREAM_CHUNK_SIZE || length < 0)
                    {
                        DBError.throwSqlException(433, null);
                    }
                    if (!all7.streamingOn)
                    {
                        DBError.throwSqlException(433, null);
                    }
                    // Every chunk starts with its length in one unsigned byte.
                    count = all7.meg.unmarshalUB1();
                    // Only the first read of a column goes through the header branch. Later chunks
                    // of the same column take their length straight from the byte read above.
                    if (stmt.isHeader())
                    {
                        if (all7.meg.escapeSequenceNull(count) != BOOLEAN_TRUE)
                        {
                            // 254 is a marker, not a length. The real length is in the byte that
                            // follows.
                            if (count == 254)
                            {
                                count = all7.meg.unmarshalUB1();
                            }
                            else
                            {
                                // For example, a header byte of 50 reads 50 bytes now and sets the
                                // flag. The next call returns -1 without touching the wire. A
                                // header byte of 254 followed by 200 reads 200 bytes and leaves
                                // the flag clear.
                                readAsNonStream = true;
                            }
                        }
                        else
                        {
                            // A null column is reported as an immediate end of column, so no data
                            // bytes are read.
                            count = -1;
                        }
                        stmt.headerRead();
                    }
                }
                else
                {
                    readAsNonStream = false;
                }
                // A zero or negative count means the column has ended. The header flag is reset so
                // the next streamed column starts by reading a fresh header.
                if (count > 0)
                {
                    // Reads count bytes into the start of buffer. The caller's length is used only
                    // for the range check, so buffer must hold at least count bytes.
                    all7.meg.unmarshalNBytes(buffer, 0, count);
                }
                else
                {
                    count = -1;
                    stmt.headerReset();
                }
                // On end of column the data set moves past it and applies its indicator. If it was
                // the last column, the rest of the row up to the next stream is pulled and the row
                // counter advances. Skipping this leaves later reads out of step with the wire.
                if (count == -1)
                {
                    all7.rxd.rxdDataSet.incrementUnmarshaledcols();
                    all7.rxd.rxdDataSet.processIndicator();
                    if (all7.rxd.rxdDataSet.isLastCol())
                    {
                        all7.getColumnsUptoNextSream();
                        all7.rxd.rxdDataSet.incrementeUnmarshaledRows();
                    }
                }
            }catch(java.io.IOException e){handleIOException(e);}
            // Returns the number of bytes placed in buffer, or -1 once the column has ended.
            return count;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.SByte[] getVersion()
        {
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            // Returns the version bytes from the reply logon received. No new request is sent.
            System.SByte[] result = ver.getVersion();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int16 getVersionNumber()
        {
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            // The number is narrowed to a short for the return type.
            int n = ver.getVersionNumber();
            return (System.Int16)n;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override System.Int32 getNlsRatio()
        {
            // Valid only after connect has set MEngine.conv.
            int result = this.MEngine.conv.getServer2ClientNlsRatio();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override System.Int32 getC2SNlsRatio()
        {
            // Used to size bind buffers in createDBType and to scale ASCII stream sizes in
            // getMinAsciiStreamSize.
            int result = this.MEngine.conv.getNLSRATIO();
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override System.Int32 getDefaultPrefetch()
        {
            // A fixed default prefetch of 10 rows, whatever the server or session.
            return 10;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override System.Int32 getDefaultStreamChunkSize()
        {
            // Matches the largest length read accepts, so a stream chunk of this size always
            // passes its range check.
            return STREAM_CHUNK_SIZE;
        }

        /// <summary>
        /// Not synchronized, so it can send a break while another thread is blocked inside a
        /// synchronized call on this object. It does not check state, and it relies on net having
        /// been created by connect.
        /// </summary>
        [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override void cancel()
        {
            try
            {
                this.net.sendBreak();
            }
            catch (NetException e)
            {
                java.io.IOException ioe = new java.io.IOException(e.getMessage());
                // Thrown from inside the NetException handler, so the catch clause below does not
                // see it and the connection is not closed on this path.
                throw ioe;
            }
            catch(java.io.IOException e){handleIOException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override oracle.jdbc.dbaccess.DBStatement RefCursorBytesToDBStatement(System.SByte[] cursorBytes)
        {
            TTCStatement refCursorStatement = null;
            try
            {
                // MEngine decodes the cursor number from the bytes, and the new statement then
                // addresses that existing server cursor.
                TTCStatement stmt = new TTCStatement(this.MEngine.unmarshalRefCursor(cursorBytes));
                refCursorStatement = stmt;
            }catch(java.io.IOException e){handleIOException(e);}
            return refCursorStatement;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public override System.SByte[] DBStatementToRefCursorBytes(oracle.jdbc.dbaccess.DBStatement statement)
        {
            // A fixed 4-byte buffer. value2Buffer writes the statement's cursor number into it
            // with format code 2, and the filled buffer is returned.
            System.SByte[] cursorBytes = new System.SByte[4];
            int dummy = 0;
            try
            {
                dummy = this.MEngine.value2Buffer(((TTCStatement)statement).getCursor(), cursorBytes, (System.SByte)2);
            }catch(java.io.IOException e){handleIOException(e);}
            return cursorBytes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void initNls(oracle.jdbc.driver.OracleConnection connection)
        {
            // Stores the connection that the LOB methods call needLine on and that
            // handleIOException closes, then applies the client NLS settings.
            m_connection = connection;
            ((oracle.jdbc.dbaccess.DBAccess)this).setNlsParamsClient((java.sql.Connection)connection);
        }

        public override System.Int32 getMinAsciiStreamSize(oracle.jdbc.driver.OracleConnection connection, System.Int32 size)
        {
            // Integer division by the client-to-server ratio. For example, size 4000 with ratio 3
            // gives 1333.
            int result = size / getC2SNlsRatio();
            return result;
        }

        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        private void connect(System.String url, Properties info)
        {
            // Both checks raise 433 before a network object is created.
            if (url == null || info == null)
            {
                DBError.throwSqlException(433, null);
            }
            this.net = new oracle.net.ns.NSProtocol();
            try
            {
                // NetException from the network layer is wrapped as an IOException with the same
                // message, which is one of the exceptions this method declares.
                this.net.connect(url, info);
            }
            catch (NetException e)
            {
                java.io.IOException ioe = new java.io.IOException(e.getMessage());
                throw ioe;
            }
            this.MEngine = new MAREngine(this.net);
            this.pro = new v8TTIpro(this.MEngine);
            // The negotiation reply supplies the server version, the character set, the national
            // character set and the flags that are used below.
            pro.marshal();
            pro.receive();
            int oraclever = ((TTIpro)pro).getOracleVersion();
            int cs = ((TTIpro)pro).getCharacterSet();
            // The access character set is the one used on the wire. When it differs from the
            // server set, types are told to convert on the server side.
            int acs = TTCConversion.findAccessCharSet((System.Int16)cs, (System.Int16)oraclever);
            TTCConversion conv = new TTCConversion((System.Int16)cs, (System.Int16)acs, (System.Int16)oraclever, pro.getncharCHARSET());
            // Server-side conversion is switched on exactly when the access set differs from the
            // server set.
            this.MEngine.types.setServerConversion((acs != cs));
            this.MEngine.types.setVersion((System.Int16)oraclever);
            // With a multibyte access set, flags are 1 if the server set is also multibyte and 2
            // if it is not. Otherwise the flags the server reported are used as they are.
            if (DBConversion.isCharSetMultibyte((System.Int16)acs))
            {
                if (DBConversion.isCharSetMultibyte(((TTIpro)pro).getCharacterSet()))
                {
                    this.MEngine.types.setFlags((System.SByte)1);
                }
                else
                {
                    this.MEngine.types.setFlags((System.SByte)2);
                }
            }
            else
            {
                this.MEngine.types.setFlags(((TTIpro)pro).getFlags());
            }
            // conv is attached last. getNlsRatio, getC2SNlsRatio and getMaxCharSize read
            // MEngine.conv, so they must not be called before connect has finished.
            this.MEngine.conv = conv;
        }

        /// <summary>
        /// Sends one combined parse/execute/fetch request and reads its reply. The order matters:
        /// the request header, then define types (not for call type 3), then bind types, then one
        /// rxd block for each bind row. The receive must come last, because the server answers only
        /// once the whole request is on the wire.
        /// </summary>
        [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        private void doOall7(System.SByte callType, System.SByte statementKind, System.Int32 cursor, System.SByte[] sql, oracle.jdbc.dbaccess.DBType[] bindTypes, oracle.jdbc.dbaccess.DBData[] bindData, System.Int32 bindCount, oracle.jdbc.dbaccess.DBType[] defineTypes, oracle.jdbc.dbaccess.DBData[] defineData, System.Int32 defineCount)
        {
            // Repeats the logged-on check because doOall7 can be reached through runOall7 and
            // fetch, and those do not check state themselves.
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
            try
            {
                // Only statement kinds 0 to 3 are accepted. Any other kind raises error 439 before
                // anything is sent.
                switch (statementKind)
                {
                    case 1:
                    case 3:
                    case 0:
                    case 2:
                        break;
                    default:
                        DBError.throwSqlException(439, null);
                        break;
                }
                // A new adapter is made for each request, so the data sets it builds are not
                // shared between calls.
                TTCAdapter adapter = new TTCAdapter(MEngine);
                TTCDataSet ds, logicalds;
                // Kind 1 sends binds and defines together in one PL/SQL data set. Its logical
                // define set is built with a count of 0. Other kinds build binds and defines as
                // two separate sets with their own counts.
                if (statementKind == 1)
                {
                    ds = adapter.createPlsqlTTCDataSet(bindTypes, bindData, defineTypes, defineData);
                    // The logical define set for kind 1 gets count 0, so defineCount is not used
                    // in this branch.
                    logicalds = adapter.createNonPlsqlTTCDataSet(defineTypes, defineData, 0, (System.Boolean)false);
                }
                else
                {
                    // The boolean argument is true for the bind set and false for the define set.
                    ds = adapter.createNonPlsqlTTCDataSet(bindTypes, bindData, bindCount, (System.Boolean)true);
                    logicalds = adapter.createNonPlsqlTTCDataSet(defineTypes, defineData, defineCount, (System.Boolean)false);
                }
                // Loads the request header into the shared all7, replacing whatever the previous
                // statement left there.
                this.all7.init(callType, statementKind, cursor, sql, ds, logicalds);
                this.all7.marshal();
                if (callType != (System.SByte)3)
                {
                    this.all7.defines.marshalTypes();
                }
                this.all7.binds.marshalTypes();
                // rxd has to be initialised with the same sets all7 holds before the bind rows are
                // marshalled, and read and fetch use it afterwards.
                this.all7.rxd.init(ds, logicalds);
                // binds.next advances one bind row at a time. For example, three bind rows give
                // three rxd blocks, and no binds give none.
                while (this.all7.binds.next())
                {
                    this.all7.rxd.marshal();
                }
                try
                {
                    this.all7.receive();
                }
                catch (java.sql.SQLException e)
                {
                    // Error 17110 from the reply does not fail the call. It is added to this
                    // object's warning chain as warning 110, and the statement result stands. Any
                    // other SQLException is rethrown.
                    if (e.getErrorCode() == 17110)
                    {
                        // The warning goes on this object's own chain, not on a statement, so
                        // callers have to read it from here.
                        java.sql.SQLWarning warnings = ((oracle.jdbc.dbaccess.DBAccess)this).getWarnings();
                        ((oracle.jdbc.dbaccess.DBAccess)this).setWarnings(DBError.addSqlWarning(warnings, 110, null));
                    }
                    else
                    {
                        throw e;
                    }
                }
            }catch(java.io.IOException e){handleIOException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void startup(System.String pfile, System.Int32 mode)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void shutdown(System.Int32 mode)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void archive(System.Int32 mode, System.Int32 sequence, System.String text)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void getOracleTypeADT(oracle.jdbc.oracore.OracleTypeADT type)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void getObjectValueFromRef(oracle.jdbc.dbaccess.DBItem refItem, oracle.jdbc.dbaccess.DBType refType, oracle.jdbc.dbaccess.DBItem valueItem, oracle.jdbc.dbaccess.DBType valueType)
        {
            // inputOType is the same object as valueType, so the caller's valueType gets the new
            // otype.
            oracle.jdbc.dbaccess.DBType inputOType = valueType;
            // The object type is built from the full name and connection of the ref's named type,
            // so refType.otype must be an OracleNamedType.
            inputOType.otype = new oracle.jdbc.oracore.OracleTypeADT(((oracle.jdbc.oracore.OracleNamedType)refType.otype).getFullName(), (java.sql.Connection)((oracle.jdbc.oracore.OracleNamedType)refType.otype).getConnection());
            try
            {
                // One Okod round trip sends the ref and gets the value through the item objects it
                // was given.
                Okod objT4okod = new Okod(MEngine, refItem, valueItem);
                Okod oickod = objT4okod;
                oickod.marshal();
                oickod.receive();
            }catch(java.io.IOException e){handleIOException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setObjectValueFromRef(oracle.jdbc.dbaccess.DBItem refItem, oracle.jdbc.dbaccess.DBType refType, oracle.jdbc.dbaccess.DBItem valueItem, oracle.jdbc.dbaccess.DBType valueType)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.jdbc.dbaccess.DBType createDBType(System.Int32 type, System.Boolean forBind, System.Int16 charsetForm)
        {
            object result = null;
            // Holds the version that connect stored in MEngine.types, not a character set id.
            int nCharSetId = MEngine.types.getVersion();
            // Versions below 8030 get TTIoac, and any other version gets v8TTIoac. In the first
            // branch charsetForm 2 is refused with error 5 before any type is built.
            if (nCharSetId < 8030)
            {
                if (charsetForm == (System.SByte)2)
                {
                    DBError.throwSqlException(5, null);
                }
                TTIoac otc = new TTIoac(type, MEngine, MIN_OVERSION_SUPPORTED);
                TTIoac od = otc;
                if (forBind)
                {
                    // Bind buffers are sized with the client-to-server NLS ratio, so conv must
                    // already be set.
                    od.setFieldsForBinds(type, getC2SNlsRatio());
                }
                result = od;
            }
            else
            {
                // The newer type is always built with version 8030, whatever higher version the
                // server reported.
                v8TTIoac otc = new v8TTIoac(type, MEngine, (System.Int16)8030);
                v8TTIoac ot4oac = otc;
                if (forBind)
                {
                    ot4oac.setFieldsForBinds(type, getC2SNlsRatio(), charsetForm);
                }
                result = ot4oac;
            }
            return (oracle.jdbc.dbaccess.DBType)result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.jdbc.dbaccess.DBType createDBType(System.Int32 n, System.Boolean bUseStream)
        {
            // bUseStream is passed on as the forBind argument, and the charset form defaults to 1.
            return createDBType(n, bUseStream, (System.Int16)1);
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.jdbc.dbaccess.DBType createDBType(System.Int32 n, System.Boolean bUseStream, System.Boolean bIsPlsqlArray)
        {
            // Always builds the type with forBind true, then casts the result to TTIoac.
            TTIoac dbt = (TTIoac)createDBType(n, (System.Boolean)true);
            if (bIsPlsqlArray)
            {
                // Only for PL/SQL arrays is the type's maximum length adjusted.
                dbt.setPlsqlMaxLength();
            }
            return dbt;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override oracle.jdbc.dbaccess.DBItem createDBItem(oracle.jdbc.dbaccess.DBType dbType)
        {
            // A streamed type always maps to 8, whatever its own type code, so it becomes a
            // LongTTCItem. Non-streamed codes 8, 109, 111 and 102 get their own item classes, and
            // any other code gets TTCItem.
            int itemtype = dbType.is_stream ? 8 : dbType.type;
            DBItem dbi;
            switch (itemtype)
            {
                case 8:
                    LongTTCItem ltc = new LongTTCItem(MEngine, dbType);
                    dbi = ltc;
                    break;
                case 109:
                    NtyTTCItem ntc = new NtyTTCItem(MEngine, dbType);
                    dbi = ntc;
                    break;
                case 111:
                    RefTTCItem rtc = new RefTTCItem(MEngine, dbType);
                    dbi = rtc;
                    break;
                case 102:
                    RefCursorTTCItem rc = new RefCursorTTCItem(MEngine, dbType);
                    dbi = rc;
                    break;
                default:
                    TTCItem tc = new TTCItem(MEngine, dbType);
                    dbi = tc;
                    break;
            }
            return dbi;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(4)]
        public virtual void assertLoggedIn(System.String caller)
        {
            // Shared by the LOB methods. It raises the same 430 as the inline checks elsewhere,
            // and the caller name is not used in the error.
            if (this.state < (System.SByte)1)
            {
                DBError.throwSqlException(430, null);
            }
        }

        [JavaThrownExceptions("1;java/lang/NullPointerException;")][JavaFlags(4)]
        public virtual void assertNotNull(System.SByte[] bytes, System.String caller)
        {
            if (this.state < (System.SByte)1)
            {
                NullPointerException npe = new NullPointerException("lob locator bytes are null");
                throw npe;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 lobWrite(oracle.sql.BLOB lob, System.Int64 offset, System.SByte[] data, System.Int32 length)
        {
            long i = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.lobWrite");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.lobWrite");
            try
            {
                // Each LOB call asks the connection for the line before sending. This needs
                // m_connection from initNls, otherwise a NullReferenceException is thrown.
                this.m_connection.needLine();
                // The locator bytes from shareBytes identify the LOB on the server. The value
                // returned is whatever blobMsg.write reports.
                i = blobMsg.write(lob.shareBytes(), offset, length, data);
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 lobWrite(oracle.sql.CLOB lob, System.Int64 offset, System.Char[] data, System.Int32 length)
        {
            long i = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.lobWrite");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.lobWrite");
            try
            {
                // The NCLOB flag picks the national character set for the data conversion.
                int isnclob = lob.isNCLOB() ? 1 : 0;
                this.m_connection.needLine();
                i = clobMsg.write(lob.shareBytes(), offset, length, isnclob != 0, data);
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 lobRead(oracle.sql.BLOB lob, System.Int64 offset, System.Int64 length, System.SByte[] buffer)
        {
            long i = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.lobRead");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.lobRead");
            try
            {
                this.m_connection.needLine();
                // The result comes from blobMsg.read, which fills buffer.
                i = blobMsg.read(lob.shareBytes(), offset, length, buffer);
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 lobRead(oracle.sql.BFILE file, System.Int64 offset, System.Int64 length, System.SByte[] buffer)
        {
            long i = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.lobRead");
            this.assertNotNull(file.shareBytes(), "TTC7Protocol.lobRead");
            try
            {
                this.m_connection.needLine();
                // BFILE reads go through bfileMsg, which is a separate message object from the
                // BLOB one.
                i = bfileMsg.read(file.shareBytes(), offset, length, buffer);
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 lobRead(oracle.sql.CLOB lob, System.Int64 offset, System.Int64 length, System.Char[] buffer)
        {
            long i = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.lobRead");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.lobRead");
            try
            {
                int isnclob = lob.isNCLOB() ? 1 : 0;
                this.m_connection.needLine();
                // The same NCLOB flag as in the CLOB write, this time for a read into a char
                // buffer.
                i = clobMsg.read(lob.shareBytes(), offset, length, isnclob != 0, buffer);
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 lobLength(oracle.sql.BLOB lob)
        {
            long i = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.lobLength");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.lobLength");
            try
            {
                this.m_connection.needLine();
                // The length comes from a server round trip on every call. Nothing is cached here.
                i = blobMsg.getLength(lob.shareBytes());
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 lobLength(oracle.sql.BFILE file)
        {
            long i = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.lobLength");
            this.assertNotNull(file.shareBytes(), "TTC7Protocol.lobLength");
            try
            {
                this.m_connection.needLine();
                i = bfileMsg.getLength(file.shareBytes());
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 lobLength(oracle.sql.CLOB lob)
        {
            long i = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.lobLength");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.lobLength");
            try
            {
                this.m_connection.needLine();
                i = clobMsg.getLength(lob.shareBytes());
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return i;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void fileOpen(oracle.sql.BFILE file)
        {
            this.assertLoggedIn("TTC7Protocol.fileOpen");
            this.assertNotNull(file.shareBytes(), "TTC7Protocol.fileOpen");
            try
            {
                this.m_connection.needLine();
                // fileOpen always passes mode 11, while openLob passes the caller's mode to the
                // same bfileMsg.open.
                bfileMsg.open(file.shareBytes(), 11);
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Boolean fileIsOpen(oracle.sql.BFILE file)
        {
            int open = 0;
            this.assertLoggedIn("TTC7Protocol.fileIsOpen");
            this.assertNotNull(file.shareBytes(), "TTC7Protocol.fileIsOpen");
            try
            {
                this.m_connection.needLine();
                // The boolean is kept as 0 or 1 and turned back into a boolean on return, so a
                // failure before this line returns false.
                open = bfileMsg.isOpen(file.shareBytes()) ? 1 : 0;
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return open != 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Boolean fileExists(oracle.sql.BFILE file)
        {
            int exists = 0;
            this.assertLoggedIn("TTC7Protocol.fileExists");
            this.assertNotNull(file.shareBytes(), "TTC7Protocol.fileExists");
            try
            {
                this.m_connection.needLine();
                // Asks the server whether the file exists. The answer is kept as 0 or 1 until the
                // return.
                exists = bfileMsg.doesExist(file.shareBytes()) ? 1 : 0;
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return exists != 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void fileClose(oracle.sql.BFILE file)
        {
            this.assertLoggedIn("TTC7Protocol.fileClose");
            this.assertNotNull(file.shareBytes(), "TTC7Protocol.fileClose");
            try
            {
                this.m_connection.needLine();
                // Matches closeLob with lobType -13, which calls the same bfileMsg.close.
                bfileMsg.close(file.shareBytes());
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 getLobChunkSize(oracle.sql.BLOB lob)
        {
            long result = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.getLobChunkSize");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.getLobChunkSize");
            try
            {
                this.m_connection.needLine();
                // Returns what the server reports through blobMsg.
                result = blobMsg.getChunkSize(lob.shareBytes());
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int64 getLobChunkSize(oracle.sql.CLOB lob)
        {
            long result = (System.Int64)0;
            this.assertLoggedIn("TTC7Protocol.getLobChunkSize");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.getLobChunkSize");
            try
            {
                this.m_connection.needLine();
                // Same as the BLOB overload but through clobMsg.
                result = clobMsg.getChunkSize(lob.shareBytes());
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void trimLob(java.sql.Connection connection, Datum lob, System.Int32 lobType, System.Int64 newLength)
        {
            this.assertLoggedIn("TTC7Protocol.trimLob");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.trimLob");
            try
            {
                this.m_connection.needLine();
                // lobType picks the message: -13 goes to bfileMsg, 2004 and 2005 (the
                // java.sql.Types codes for BLOB and CLOB) go to blobMsg and clobMsg. Any other
                // value raises 438 after needLine has already run.
                switch ((int)lobType)
                {
                    case -13:
                        bfileMsg.trim(lob.shareBytes(), newLength);
                        break;
                    case 2004:
                        blobMsg.trim(lob.shareBytes(), newLength);
                        break;
                    case 2005:
                        clobMsg.trim(lob.shareBytes(), newLength);
                        break;
                    default:
                        DBError.throwSqlException(438, null);
                        break;
                }
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, System.Boolean cache, System.Int32 duration, System.Int32 lobType, System.Int16 charsetForm)
        {
            Datum lobLocator = null;
            // There is no locator check here because the LOB does not exist yet. The locator comes
            // back from the message.
            this.assertLoggedIn("TTC7Protocol.createTemporaryLob");
            try
            {
                this.m_connection.needLine();

                // The same -13, 2004 and 2005 dispatch as trimLob. Only the CLOB path uses
                // charsetForm, widened to int.
                switch ((System.Int32)lobType)
                {
                    case -13:
                        lobLocator = bfileMsg.createTemporaryLob(connection, cache, duration);
                        break;
                    case 2004:
                        lobLocator = blobMsg.createTemporaryLob(connection, cache, (System.Int32)duration);
                        break;
                    case 2005:
                        lobLocator = clobMsg.createTemporaryLob(connection, cache, (System.Int32)duration, (System.Int32)charsetForm);
                        break;
                    default:
                        DBError.throwSqlException(438, null);
                        break;
                }
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            // Returns null only if the switch path raised no error and assigned nothing, which the
            // default case prevents by throwing 438.
            return lobLocator;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void freeTemporaryLob(java.sql.Connection connection, oracle.sql.Datum lob, System.Int32 lobType)
        {
            this.assertLoggedIn("TTC7Protocol.freeTemporaryLob");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.freeTemporaryLob");
            try
            {
                this.m_connection.needLine();
                // The same three-way dispatch. A locator of an unknown type raises 438.
                switch ((System.Int32)lobType)
                {
                    case -13:
                        bfileMsg.freeTemporaryLob(lob.shareBytes());
                        break;
                    case 2004:
                        blobMsg.freeTemporaryLob(lob.shareBytes());
                        break;
                    case 2005:
                        clobMsg.freeTemporaryLob(lob.shareBytes());
                        break;
                    default:
                        DBError.throwSqlException(438, null);
                        break;
                }
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void openLob(java.sql.Connection connection, oracle.sql.Datum lob, System.Int32 mode, System.Int32 lobType)
        {
            this.assertLoggedIn("TTC7Protocol.openLob");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.openLob");
            try
            {
                this.m_connection.needLine();
                // The caller's mode goes unchanged to the matching message's open.
                switch ((System.Int32)lobType)
                {
                    case -13:
                        bfileMsg.open(lob.shareBytes(), mode);
                        break;
                    case 2004:
                        blobMsg.open(lob.shareBytes(), mode);
                        break;
                    case 2005:
                        clobMsg.open(lob.shareBytes(), mode);
                        break;
                    default:
                        DBError.throwSqlException(438, null);
                        break;
                }
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void closeLob(java.sql.Connection connection, oracle.sql.Datum lob, System.Int32 lobType)
        {
            this.assertLoggedIn("TTC7Protocol.closeLob");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.closeLob");

            try
            {
                this.m_connection.needLine();

                // Closes through the message that matches lobType.
                switch ((System.Int32)lobType)
                {
                    case -13:
                        bfileMsg.close(lob.shareBytes());
                        break;
                    case 2004:
                        blobMsg.close(lob.shareBytes());
                        break;
                    case 2005:
                        clobMsg.close(lob.shareBytes());
                        break;
                    default:
                        DBError.throwSqlException(438, null);
                        break;
                }
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Boolean isLobOpen(java.sql.Connection connection, oracle.sql.Datum lob, System.Int32 lobType)
        {
            int open = 0;
            this.assertLoggedIn("TTC7Protocol.isLobOpen");
            this.assertNotNull(lob.shareBytes(), "TTC7Protocol.isLobOpen");
            try
            {
                this.m_connection.needLine();
                // The open flag is kept as 0 or 1 until the return, so an unmatched lobType never
                // reaches the return because 438 is raised first.
                switch ((System.Int32)lobType)
                {
                    case -13:
                        open = bfileMsg.isOpen(lob.shareBytes()) ? 1 : 0;
                        break;
                    case 2004:
                        open = blobMsg.isOpen(lob.shareBytes()) ? 1 : 0;
                        break;
                    case 2005:
                        open = clobMsg.isOpen(lob.shareBytes()) ? 1 : 0;
                        break;
                    default:
                        DBError.throwSqlException(438, null);
                        break;
                }
            }catch(java.io.IOException e){handleIOException(e);DBError.throwSqlException(e);}
            return open != 0;
        }

        [MethodImpl(MethodImplOptions.Synchronized)][JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.util.Properties getDBAccessProperties()
        {
            return null;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Int32 getMaxCharSize()
        {
            // Not synchronized. It reads MEngine.conv directly, so it needs a finished connect.
            return this.MEngine.conv.getMaxCharSize();
        }

        [JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
        public override java.lang.Class safelyGetClassForName(System.String className)
        {
            // A plain Class.forName. ClassNotFoundException reaches the caller unchanged.
            return java.lang.Class.forName(className);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")][JavaFlags(0)]
        public virtual void handleIOException(java.io.IOException exception)
        {
            // The connection is closed first and then the link. An IOException from either step is
            // swallowed, so the caller sees the original exception.
            try
            {
                if (this.m_connection != null)
                {
                    this.m_connection.internalClose((oracle.jdbc.dbaccess.DBAccess)this);
                }

                if (this.net != null)
                {
                    this.net.disconnect();
                }
            }catch(java.io.IOException){}
            // Always reached after the cleanup. It turns the original IOException into an
            // SQLException for the caller.
            DBError.throwSqlException(exception);
        }

        public TTC7Protocol()
        {
            // TTC_LOGGEDON is readonly, so the constructor is the only place it can be assigned.
            this.TTC_LOGGEDON = (System.SByte)1;

            this.state = (System.SByte)0;
            // A single empty array is made per instance and shared by executeFetch and fetch.
            this.EMPTY_BYTE = new System.SByte[0];
        }

        static TTC7Protocol()
        {
            // Runs once per type before any instance is created, so logon always finds the default
            // connect string set.
            DEFAULT_CONNECT_STRING = "localhost:1521:orcl";
        }
    }
}
