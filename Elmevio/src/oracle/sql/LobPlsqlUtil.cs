/*
 * Runs DBMS_LOB PL/SQL blocks over JDBC to measure, read and search BLOB, CLOB and BFILE values
 * and to get their chunk size. The typed overloads take the connection from the LOB, add a numeric
 * type code and hand off to the Datum-level methods. Each of those prepares one callable
 * statement, binds the LOB with setOracleObject, executes it and closes the statement in a finally
 * block. Reads are split into calls of at most MAX_PLSQL_SIZE bytes. Sub-LOB tests first compare
 * lengths, then look for the sub-LOB's contents with INSTR, in one call when it fits a single
 * pattern and otherwise piece by piece, with each later piece required to follow the previous one
 * directly.
 */
namespace oracle.sql
{
    using System;
    using java.sql;
    using oracle.jdbc;
    using oracle.jdbc.driver;
    using oracle.jdbc.dbaccess;
    
    
    public partial class LobPlsqlUtil
    {
        
        // Value lost; no caller determines it.
        public static bool PLSQL_DEBUG;
        
        /// <summary>
        /// Upper limit, in bytes, on the amount requested from each DBMS_LOB.READ call in
        /// plsql_read. 32512 equals 0x7F00, the base value getPlsqlMaxInstrSize starts from.
        /// </summary>
        public const int MAX_PLSQL_SIZE = 32512;
        
        /// <summary>
        /// Largest pattern, in bytes, that the binary sub-LOB search sends to one INSTR call; a
        /// longer sub-LOB is searched in pieces of this size.
        /// </summary>
        public const int MAX_PLSQL_INSTR_SIZE = 32512;
        
        public const int MAX_CHUNK_SIZE = 32512;
        
        /// <summary>
        /// The BLOB overloads pass type code 0x7D4 with the BLOB's own connection. The read fills
        /// buffer from index 0, so it needs room for length bytes.
        /// </summary>
        public static long plsql_read(BLOB blob, long offset, long length, sbyte[] buffer)
        {
            return plsql_read(blob.getConnection(), blob, 0x7D4, offset, length, buffer);
        }
        
        public static long plsql_length(BLOB blob)
        {
            return plsql_length(blob.getConnection(), blob, 0x7D4);
        }
        
        public static long plsql_hasPattern(BLOB blob, sbyte[] pattern, long start)
        {
            return plsql_hasPattern(blob.getConnection(), blob, 0x7D4, pattern, start);
        }
        
        public static long plsql_isSubLob(BLOB blob, BLOB subLob, long start)
        {
            return plsql_isSubLob(blob.getConnection(), blob, 0x7D4, subLob, start);
        }
        
        public static long plsql_getChunkSize(BLOB blob)
        {
            return plsql_getChunkSize(blob.getConnection(), blob, 0x7D4);
        }
        
        /// <summary>
        /// The CLOB overloads pass type code 0x7D5 to the Datum-level methods.
        /// </summary>
        public static long plsql_length(CLOB clob)
        {
            return plsql_length(clob.getConnection(), clob, 0x7D5);
        }
        
        /// <summary>
        /// Character version of the Datum-level plsql_isSubLob. It uses the same algorithm but
        /// reads subClob with getChars and sizes pieces by getPlsqlMaxInstrSize instead of the
        /// fixed byte constant. It returns the 1-based start of the first full match at or after
        /// start, or 0.
        /// </summary>
        public static long plsql_isSubLob(CLOB clob, CLOB subClob, long start)
        {
            if (((subClob == null) || (start <= 0L)))
            {
                return 0L;
            }
            oracle.jdbc.driver.OracleConnection conn = clob.getConnection();
            long subLength = plsql_length(conn, subClob, 0x7D5);
            long lobLength = plsql_length(conn, clob, 0x7D5);
            // No match is possible if the sub-CLOB is empty, if it is longer than the characters
            // left from start, or if start is past the end. Example: lobLength 100 and start 90
            // leave 11 characters, so a subLength of 12 returns 0 without a search.
            if ((((subLength == 0L) 
                        || (subLength > ((lobLength - start) 
                            + 1L))) 
                        || (start > lobLength)))
            {
                return 0L;
            }
            char[] buffer;
            // A sub-CLOB that fits in one INSTR pattern is fetched whole and found with a single
            // call.
            if ((subLength <= getPlsqlMaxInstrSize(conn)))
            {
                int bufferSize = ((int)(subLength));
                buffer = new char[bufferSize];
                subClob.getChars(1L, ((int)(subLength)), buffer);
                return plsql_hasPattern(clob, buffer, start);
            }
            int readCount = 0;
            long searchFrom = start;
            bool found = false;
            long matchPosition = 0L;
            for (
            ; !found; 
            )
            {
                // This is checked again on every restart because searchFrom only moves forward;
                // once the sub-CLOB no longer fits in the rest of the CLOB, no match can exist.
                if ((subLength > ((lobLength - searchFrom) 
                                + 1L)))
                {
                    return 0L;
                }
                readCount = 0;
                // readCount is 0 at this point, so this reads the first piece of the sub-CLOB,
                // starting at character 1.
                int chunkSize = ((int)(java.lang.Math.min(((long)(getPlsqlMaxInstrSize(conn))), (subLength - ((long)(readCount))))));
                buffer = new char[chunkSize];
                subClob.getChars((((long)(readCount)) 
                                + 1L), ((int)(chunkSize)), buffer);
                long position = plsql_hasPattern(clob, buffer, searchFrom);
                if ((position == 0L))
                {
                    return 0L;
                }
                // This is the candidate start. searchFrom now points just past the matched first
                // piece.
                matchPosition = position;
                readCount = (readCount + ((int)(chunkSize)));
                searchFrom = (position + ((long)(chunkSize)));
                bool matching = true;
                for (
                ; matching; 
                )
                {
                    chunkSize = ((int)(java.lang.Math.min(((long)(getPlsqlMaxInstrSize(conn))), (subLength - ((long)(readCount))))));
                    buffer = new char[chunkSize];
                    subClob.getChars((((long)(readCount)) 
                                    + 1L), ((int)(chunkSize)), buffer);
                    position = plsql_hasPattern(clob, buffer, searchFrom);
                    // A later piece counts only if INSTR finds it exactly where the previous piece
                    // ended. Example with a piece size of 10837: for subLength 20000, finding the
                    // first piece at 50 gives searchFrom 10887. The 9163-character second piece
                    // must then be found at 10887; readCount reaches 20000 and 50 is returned.
                    if ((position == searchFrom))
                    {
                        readCount = (readCount + ((int)(chunkSize)));
                        searchFrom = (searchFrom + ((long)(chunkSize)));
                        if ((readCount == subLength))
                        {
                            matching = false;
                            found = true;
                        }
                    }
                    else
                    {
                        if ((position == 0L))
                        {
                            return 0L;
                        }
                        // The piece was found further on. Backing off by the characters already
                        // matched gives the next start for the outer loop, which rereads the first
                        // piece from there. Example: readCount 10837 and the piece found at 30000
                        // give searchFrom 19163.
                        searchFrom = (position - ((long)(readCount)));
                        matching = false;
                    }
                }
            }
            return matchPosition;
        }
        
        public static long plsql_getChunkSize(CLOB clob)
        {
            return plsql_getChunkSize(clob.getConnection(), clob, 0x7D5);
        }
        
        /// <summary>
        /// The BFILE overloads pass type code -13 and otherwise use the same binary Datum-level
        /// methods as BLOB.
        /// </summary>
        public static long plsql_read(BFILE bfile, long offset, long length, sbyte[] buffer)
        {
            return plsql_read(bfile.getConnection(), bfile, -13, offset, length, buffer);
        }
        
        public static long plsql_length(BFILE bfile)
        {
            return plsql_length(bfile.getConnection(), bfile, -13);
        }
        
        public static long plsql_hasPattern(BFILE bfile, sbyte[] pattern, long start)
        {
            return plsql_hasPattern(bfile.getConnection(), bfile, -13, pattern, start);
        }
        
        public static long plsql_isSubLob(BFILE bfile, BFILE subLob, long start)
        {
            return plsql_isSubLob(bfile.getConnection(), bfile, -13, subLob, start);
        }
        
        /// <summary>
        /// Gives the piece size, in characters, for CLOB INSTR calls. Single-byte character sets
        /// get 0x7F00 (32512). For multibyte sets that value is divided by the client-to-server
        /// ratio times the maximum bytes per character; for example, ratio 1 and 3 bytes per
        /// character give 32512 / 3 = 10837 with integer division.
        /// </summary>
        private static int getPlsqlMaxInstrSize(oracle.jdbc.driver.OracleConnection conn)
        {
            DBConversion conversion = conn.conversion;
            bool isMultibyte = (!DBConversion.isCharSetMultibyte(conversion.getAccessCharSet()) 
                        ? false : true);
            int maxCharByteSize = conversion.getMaxCharbyteSize();
            int maxSize = 0x7F00;
            if (isMultibyte)
            {
                maxSize = (maxSize / (conn.db_access.getC2SNlsRatio() * maxCharByteSize));
            }
            return maxSize;
        }

        /// <summary>
        /// Binary sub-LOB test: reads the sub-LOB's content and locates it in lob with INSTR. It
        /// returns the 1-based start of the first complete match at or after start. It returns 0
        /// for a null or empty sub-LOB, for start &lt;= 0, or when there is no match.
        /// </summary>
        public static long plsql_isSubLob(oracle.jdbc.driver.OracleConnection conn, Datum lob, int lobType, Datum subLob, long start)
        {
            if (((subLob == null) || (start <= 0L)))
            {
                return 0L;
            }
            long subLength = plsql_length(conn, subLob, lobType);
            long lobLength = plsql_length(conn, lob, lobType);
            if ((((subLength == 0L) 
                        || (subLength > ((lobLength - start) 
                            + 1L))) 
                        || (start > lobLength)))
            {
                return 0L;
            }
            sbyte[] buffer;
            // A sub-LOB of up to 32512 bytes needs one read and one INSTR call.
            if ((subLength <= MAX_PLSQL_INSTR_SIZE))
            {
                buffer = new sbyte[((int)(subLength))];
                plsql_read(conn, subLob, lobType, 1L, subLength, buffer);
                return plsql_hasPattern(conn, lob, lobType, buffer, start);
            }
            int readCount = 0;
            long searchFrom = start;
            bool found = false;
            long matchPosition = 0L;
            while (!found)
            {
                if ((subLength > ((lobLength - searchFrom) 
                                + 1L)))
                {
                    return 0L;
                }
                readCount = 0;
                // Example: for subLength 40000, the first piece is 32512 bytes read from offset 1.
                // If it is found at p, the second piece, min(32512, 7488) = 7488 bytes from offset
                // 32513, must be found exactly at p + 32512 for p to be returned.
                int chunkSize = ((int)(java.lang.Math.min(((long)(MAX_PLSQL_INSTR_SIZE)), (subLength - ((long)(readCount))))));
                buffer = new sbyte[chunkSize];
                plsql_read(conn, subLob, lobType, (((long)(readCount)) + 1L), ((long)(chunkSize)), buffer);
                long position = plsql_hasPattern(conn, lob, lobType, buffer, searchFrom);
                if ((position == 0L))
                {
                    return 0L;
                }
                matchPosition = position;
                readCount = (readCount + chunkSize);
                searchFrom = (position + ((long)(chunkSize)));
                bool matching = true;
                while (matching)
                {
                    chunkSize = ((int)(java.lang.Math.min(((long)(MAX_PLSQL_INSTR_SIZE)), (subLength - ((long)(readCount))))));
                    buffer = new sbyte[chunkSize];
                    plsql_read(conn, subLob, lobType, (((long)(readCount)) + 1L), ((long)(chunkSize)), buffer);
                    position = plsql_hasPattern(conn, lob, lobType, buffer, searchFrom);
                    if ((position == searchFrom))
                    {
                        readCount = (readCount + chunkSize);
                        searchFrom = (searchFrom + ((long)(chunkSize)));
                        // Each piece is capped at what remains of the sub-LOB, so readCount lands
                        // exactly on subLength once the last piece matches.
                        if ((readCount == subLength))
                        {
                            matching = false;
                            found = true;
                        }
                    }
                    else
                    {
                        if ((position == 0L))
                        {
                            return 0L;
                        }
                        // Same back-off as in the CLOB version: the start moves to where the piece
                        // was found, minus the bytes already matched.
                        searchFrom = (position - ((long)(readCount)));
                        matching = false;
                    }
                }
            }
            return matchPosition;
        }

        /// <summary>
        /// Length of the LOB (bytes, or characters for a CLOB) through DBMS_LOB.GETLENGTH.
        /// </summary>
        public static long plsql_length(java.sql.Connection conn, Datum lob, int lobType)
        {
            // The block assigns the function result to the first placeholder, so parameter 1 is
            // registered as a NUMERIC output and read back with getLong.
            java.sql.CallableStatement call = conn.prepareCall("begin ? := dbms_lob.getLength(?); end;");
            try
            {
                call.registerOutParameter(1, java.sql.Types.NUMERIC);
                ((oracle.jdbc.driver.OraclePreparedStatement)call).setOracleObject(2, lob);
                call.execute();
                return call.getLong(1);
            }
            finally
            {
                // Closing in finally releases the statement whether execute succeeds or throws.
                call.close();
            }
        }

        /// <summary>
        /// Chunk size of the LOB through DBMS_LOB.GETCHUNKSIZE.
        /// </summary>
        public static long plsql_getChunkSize(java.sql.Connection conn, Datum lob, int lobType)
        {
            // Follows the same steps as plsql_length, but calls GETCHUNKSIZE.
            java.sql.CallableStatement call = conn.prepareCall("begin ? := dbms_lob.getChunkSize(?); end;");
            try
            {
                call.registerOutParameter(1, java.sql.Types.NUMERIC);
                ((oracle.jdbc.driver.OraclePreparedStatement)call).setOracleObject(2, lob);
                call.execute();
                return call.getLong(1);
            }
            finally
            {
                call.close();
            }
        }

        /// <summary>
        /// Reads up to length bytes from the 1-based offset into buffer through DBMS_LOB.READ, at
        /// most MAX_PLSQL_SIZE a call; returns the bytes read.
        /// </summary>
        public static long plsql_read(java.sql.Connection conn, Datum lob, int lobType, long offset, long length, sbyte[] buffer)
        {
            long total = 0L;
            java.sql.CallableStatement call = conn.prepareCall("begin dbms_lob.read(?, ?, ?, ?); end;");
            try
            {
                while (total < length)
                {
                    // Example: length 70000 gives requests of 32512, 32512 and 4976 bytes at
                    // offset, offset + 32512 and offset + 65024.
                    long amount = java.lang.Math.min(length - total, (long)MAX_PLSQL_SIZE);
                    ((oracle.jdbc.driver.OraclePreparedStatement)call).setOracleObject(1, lob);
                    call.setLong(2, amount);
                    // Parameter 2 carries the requested amount in and, after execute, the count
                    // actually read, so it is both set and registered as an output.
                    call.registerOutParameter(2, java.sql.Types.NUMERIC);
                    call.setLong(3, offset + total);
                    call.registerOutParameter(4, java.sql.Types.VARBINARY);
                    call.execute();
                    sbyte[] data = call.getBytes(4);
                    long read = call.getLong(2);
                    // Null data or a non-positive count ends the loop, leaving total at the number
                    // of bytes copied so far.
                    if (data == null || read <= 0L)
                        break;
                    // Data is copied to buffer index total, counted from 0 whatever the LOB
                    // offset, so buffer needs at least length elements.
                    java.lang.System.arraycopy(data, 0, buffer, (int)total, (int)read);
                    total += read;
                    // A read shorter than requested means the end of the LOB was reached, so no
                    // further call is made.
                    if (read < amount)
                        break;
                }
            }
            finally
            {
                call.close();
            }
            return total;
        }

        /// <summary>
        /// 1-based position of pattern in the LOB at or after start through DBMS_LOB.INSTR; 0
        /// when absent.
        /// </summary>
        public static long plsql_hasPattern(java.sql.Connection conn, Datum lob, int lobType, sbyte[] pattern, long start)
        {
            // An empty pattern or a non-positive start returns 0 without a database round trip,
            // the same value as not found.
            if (pattern == null || pattern.Length == 0 || start <= 0L)
                return 0L;
            java.sql.CallableStatement call = conn.prepareCall("begin ? := dbms_lob.instr(?, ?, ?); end;");
            try
            {
                call.registerOutParameter(1, java.sql.Types.NUMERIC);
                ((oracle.jdbc.driver.OraclePreparedStatement)call).setOracleObject(2, lob);
                // The pattern is bound as raw bytes, so INSTR does a binary match.
                call.setBytes(3, pattern);
                call.setLong(4, start);
                call.execute();
                return call.getLong(1);
            }
            finally
            {
                call.close();
            }
        }

        /// <summary>
        /// 1-based character position of pattern in the CLOB at or after start through
        /// DBMS_LOB.INSTR; 0 when absent.
        /// </summary>
        public static long plsql_hasPattern(CLOB clob, char[] pattern, long start)
        {
            if (pattern == null || pattern.Length == 0 || start <= 0L)
                return 0L;
            java.sql.CallableStatement call = clob.getConnection().prepareCall("begin ? := dbms_lob.instr(?, ?, ?); end;");
            try
            {
                call.registerOutParameter(1, java.sql.Types.NUMERIC);
                ((oracle.jdbc.driver.OraclePreparedStatement)call).setOracleObject(2, clob);
                // The chars are bound as a string, so INSTR matches characters of the CLOB.
                call.setString(3, new string(pattern));
                call.setLong(4, start);
                call.execute();
                return call.getLong(1);
            }
            finally
            {
                call.close();
            }
        }

        /// <summary>
        /// True only when datum is an oracle.sql.CLOB that reports itself as an NCLOB. It returns
        /// false if that class cannot be loaded or datum is of another type.
        /// </summary>
        private static bool isNCLOB(Datum datum)
        {
            java.lang.Class clobClass;
            try
            {
                clobClass = java.lang.Class.forName("oracle.sql.CLOB");
            }
            catch (java.lang.ClassNotFoundException)
            {
                return false;
            }
            if (!clobClass.isInstance(datum))
            {
                return false;
            }
            CLOB clob = ((CLOB)(datum));
            return clob.isNCLOB();
        }
        
        public static long plsql_write(java.sql.Connection conn, Datum lob, int lobType, long offset, sbyte[] data, long dataOffset, long length)
        {
            return 0L;
        }
    }
}
