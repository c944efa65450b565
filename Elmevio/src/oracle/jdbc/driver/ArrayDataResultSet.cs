/*
 * Presents an array of Datum values, or a slice of one, as a read-only result set with two
 * columns: column 1 holds the element's position and column 2 its value. A constructor fixes a
 * cursor m_idx and an end bound m_lastIdx, and next moves the cursor forward one step at a time.
 * Every column getter except getCursor reads the current element through getOracleObject, which
 * also records whether the element was null for wasNull. The typed getters then cast the Datum,
 * convert it with Datum's own conversion methods, or raise a SQLException through DBError.
 * Positions are 1-based: array element k is reported as row k, and m_idx - 1 indexes the C# array.
 */
using System;
using com.ms.vjsharp.lang;

namespace oracle.jdbc.driver
{
    /// <summary>
    /// Holds its rows in memory, either as a Datum array or as an ARRAY that is read one element
    /// per access. Only next and getMetaData check m_closed; the getters do not.
    /// </summary>
    public class ArrayDataResultSet : oracle.jdbc.driver.BaseResultSet
    {
        /// <summary>
        /// Backing elements when built from a Datum array. The ARRAY constructor leaves this null,
        /// and getOracleObject tests it before m_array, so at most one of the two sources is ever
        /// read.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public oracle.sql.Datum[] m_data;
        /// <summary>
        /// Type map taken from the constructor and handed to STRUCT conversion by the one-argument
        /// getObject.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public java.util.Dictionary m_map;
        /// <summary>
        /// Cursor, counted from 1 over the whole backing array rather than from the start of the
        /// slice. A value of 0 or less means next has not yet reached a row.
        /// </summary>
        private int m_idx;
        /// <summary>
        /// Inclusive upper bound for m_idx; next returns false once m_idx goes past it.
        /// </summary>
        private int m_lastIdx;
        /// <summary>
        /// Set by close. The only readers are next and getMetaData.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public bool m_closed;
        /// <summary>
        /// Used here only to reach the connection's DBConversion in getUnicodeStream.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public oracle.jdbc.driver.OracleConnection m_conn;
        /// <summary>
        /// Stays null until getOracleObject reads a column, so wasNull throws if it is called
        /// before any getter.
        /// </summary>
        private java.lang.Boolean m_wasNull;
        // The initializers were lost; the names give the values.
        private static java.lang.Boolean BOOLEAN_TRUE = new java.lang.Boolean(true);
        private static java.lang.Boolean BOOLEAN_FALSE = new java.lang.Boolean(false);
        /// <summary>
        /// Kept only so getFetchSize can report it; the cursor never reads it, because all rows are
        /// already in memory.
        /// </summary>
        private int m_fetchSz;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        public oracle.sql.ARRAY m_array;
        
        /// <summary>
        /// Covers the whole array. For example, with 3 elements the cursor starts at 0 and
        /// m_lastIdx is 3, so next yields rows 1, 2 and 3. A null array gives m_lastIdx 0, which
        /// means no rows.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDataResultSet(oracle.jdbc.driver.OracleConnection conn, oracle.sql.Datum[] data, java.util.Dictionary map)
        {
            this.m_conn = conn;
            this.m_data = data;
            this.m_map = map;
            this.m_idx = 0;
            this.m_lastIdx = this.m_data != null ? this.m_data.Length : 0;
            this.m_fetchSz = oracle.jdbc.driver.OracleConnection.DEFAULT_ROW_PREFETCH;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDataResultSet(oracle.jdbc.driver.OracleConnection conn, oracle.sql.Datum[] data, long index, int count, java.util.Dictionary map)
        {
            this.m_conn = conn;
            this.m_data = data;
            this.m_map = map;
            // A 1-based start index becomes the position just before the first row, so the first
            // next lands exactly on index.
            this.m_idx = (int)index - 1;
            int a = this.m_data != null ? this.m_data.Length : 0;
            // The count is clipped to the elements left after m_idx. For example, with length 6,
            // index 3 and count 5: m_idx is 2, min(6-2, 5) is 4, and m_lastIdx is 6, so the rows
            // are 3 to 6.
            this.m_lastIdx = this.m_idx + java.lang.Math.min(a - this.m_idx, count);
            this.m_fetchSz = oracle.jdbc.driver.OracleConnection.DEFAULT_ROW_PREFETCH;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public ArrayDataResultSet(oracle.jdbc.driver.OracleConnection conn, oracle.sql.ARRAY array, long index, int count, java.util.Dictionary map)
        {
            this.m_conn = conn;
            this.m_array = array;
            this.m_map = map;
            this.m_idx = (int)index - 1;
            // The length comes from the ARRAY itself; a null array counts as zero elements.
            int a = this.m_array != null ? array.length() : 0;
            // A count of -1 means read to the end. In that branch m_idx cancels out and m_lastIdx
            // equals the array length. For example, index 4 with length 10 gives m_idx 3 and
            // m_lastIdx 10, so the rows are 4 to 10.
            if (count != -1)
            {
                this.m_lastIdx = this.m_idx + java.lang.Math.min(a - this.m_idx, count);
            }
            else
            {
                this.m_lastIdx = this.m_idx + a - this.m_idx;
            }
            this.m_fetchSz = oracle.jdbc.driver.OracleConnection.DEFAULT_ROW_PREFETCH;
        }
        /// <summary>
        /// Increments before checking the bound. Once past the end, each further call raises m_idx
        /// again, so isAfterLast stays true.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool next()
        {
            // A closed set rejects next with a SQLException instead of moving the cursor.
            if (this.m_closed)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(10, "next");
            }
            this.m_idx++;
            if (this.m_idx > this.m_lastIdx)
            {
                return false;
            }
            return true;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void close()
        {
            // Only sets the flag. The backing array, the ARRAY and the connection are left as they
            // are.
            lock (this)
            {
                this.m_closed = true;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool wasNull()
        {
            lock (this)
            {
                // Nothing has been read yet, so there is no null state to report.
                if ((object)this.m_wasNull == null)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(24, null);
                }
                return this.m_wasNull.booleanValue();
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override string getString(int columnIndex)
        {
            lock (this)
            {
                // SQL NULL comes back as a null string, not as an empty one.
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.stringValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.ResultSet getCursor(int columnIndex)
        {
            lock (this)
            {
                // No column holds a cursor, so this always throws. The return that follows only
                // satisfies the compiler.
                oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getCursor");
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.Datum getOracleObject(int columnIndex)
        {
            lock (this)
            {
                // Rejects a read while the cursor sits before the first row, such as a fresh set
                // from the whole-array constructor.
                if (this.m_idx <= 0)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(14, null);
                }
                // Column 1 is built from the cursor itself, so it is never null. For a slice that
                // starts at index 3, the first row reports 3, not 1.
                if (columnIndex == 1)
                {
                    this.m_wasNull = BOOLEAN_FALSE;
                    oracle.sql.NUMBER a = new oracle.sql.NUMBER(this.m_idx);
                    return a;
                }
                else if (columnIndex == 2)
                {
                    // The m_data path is tried first. It reads element m_idx - 1 directly and
                    // records its nullness.
                    if (this.m_data != null)
                    {
                        this.m_wasNull = this.m_data[this.m_idx - 1] != null ? BOOLEAN_FALSE : BOOLEAN_TRUE;
                        return this.m_data[this.m_idx - 1];
                    }
                    else if (this.m_array != null)
                    {
                        // Asks the ARRAY for one element at the cursor position, the same number
                        // column 1 reports.
                        oracle.sql.Datum[] b = this.m_array.getOracleArray(this.m_idx, 1);
                        if (b != null && b.Length >= 1)
                        {
                            this.m_wasNull = b[0] != null ? BOOLEAN_FALSE : BOOLEAN_TRUE;
                            return b[0];
                        }
                    }
                    // Reached when neither source supplies an element, for example when both are
                    // null or the ARRAY returns an empty slice.
                    oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Out of sync");
                }
                // Any column other than 1 or 2 falls through to here and is rejected.
                oracle.jdbc.dbaccess.DBError.throwSqlException(3, null);
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.ROWID getROWID(int columnIndex)
        {
            lock (this)
            {
                // This is the pattern shared by the typed getters below: a null Datum returns
                // null, a Datum of the requested class is cast, and any other class throws with
                // the getter's name.
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.ROWID)
                    {
                        return (oracle.sql.ROWID)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getROWID");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.NUMBER getNUMBER(int columnIndex)
        {
            lock (this)
            {
                // Column 1 always passes this test, because getOracleObject builds it as a NUMBER.
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.NUMBER)
                    {
                        return (oracle.sql.NUMBER)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getNUMBER");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.DATE getDATE(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.DATE)
                    {
                        return (oracle.sql.DATE)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getDATE");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.ARRAY getARRAY(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    // Only column 2 can produce an ARRAY, and only when the element stored there
                    // is one.
                    if (a is oracle.sql.ARRAY)
                    {
                        return (oracle.sql.ARRAY)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getARRAY");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.STRUCT getSTRUCT(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.STRUCT)
                    {
                        return (oracle.sql.STRUCT)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getSTRUCT");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.OPAQUE getOPAQUE(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.OPAQUE)
                    {
                        return (oracle.sql.OPAQUE)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getOPAQUE");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.REF getREF(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.REF)
                    {
                        return (oracle.sql.REF)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getREF");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.CHAR getCHAR(int columnIndex)
        {
            lock (this)
            {
                // Checks only the class. No conversion from other Datum types is attempted.
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.CHAR)
                    {
                        return (oracle.sql.CHAR)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getCHAR");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.RAW getRAW(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.RAW)
                    {
                        return (oracle.sql.RAW)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getRAW");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.BLOB getBLOB(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.BLOB)
                    {
                        return (oracle.sql.BLOB)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getBLOB");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.CLOB getCLOB(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.CLOB)
                    {
                        return (oracle.sql.CLOB)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getCLOB");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.BFILE getBFILE(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    if (a is oracle.sql.BFILE)
                    {
                        return (oracle.sql.BFILE)a;
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getBFILE");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.BFILE getBfile(int columnIndex)
        {
            lock (this)
            {
                // Alternate spelling that simply forwards to getBFILE, including its type check.
                return this.getBFILE(columnIndex);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool getBoolean(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                // SQL NULL reads as false, so callers must use wasNull to tell it apart from a
                // stored false.
                return a != null && a.booleanValue();
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte getByte(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    // The narrowing is left to Datum.byteValue; this method does not check the
                    // range itself.
                    return a.byteValue();
                }
                // SQL NULL reads as 0 here and in the other numeric getters; wasNull tells it
                // apart from a real zero.
                return 0;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override short getShort(int columnIndex)
        {
            lock (this)
            {
                // Reads the value as a long and then range-checks it. For example, 40000 is above
                // 32767 and throws, while -5 passes and is cast.
                long a = this.getLong(columnIndex);
                if (a > short.MaxValue || a < short.MinValue)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(26, "getShort");
                }
                return (short)(int)a;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getInt(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.intValue();
                }
                return 0;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override long getLong(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.longValue();
                }
                return 0;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override float getFloat(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.floatValue();
                }
                return 0;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override double getDouble(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.doubleValue();
                }
                return 0;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.math.BigDecimal getBigDecimal(int columnIndex, int scale)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    // The scale argument is ignored; the value is whatever bigDecimalValue
                    // returns.
                    return a.bigDecimalValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override sbyte[] getBytes(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    // Only RAW elements yield bytes. The array comes from shareBytes, which is
                    // used under that name rather than copied here.
                    if (a is oracle.sql.RAW)
                    {
                        return ((oracle.sql.RAW)a).shareBytes();
                    }
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getBytes");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.Date getDate(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.dateValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.Time getTime(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.timeValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.Timestamp getTimestamp(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.timestampValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.io.InputStream getAsciiStream(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.asciiStreamValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.io.InputStream getUnicodeStream(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    // Converts the element's bytes with the connection's DBConversion. The mode
                    // passed to ConvertStream depends on whether the element is RAW or CHAR.
                    oracle.jdbc.dbaccess.DBConversion b = this.m_conn.conversion;
                    sbyte[] c = a.shareBytes();
                    java.io.ByteArrayInputStream d;
                    if (a is oracle.sql.RAW)
                    {
                        oracle.jdbc.dbaccess.DBConversion e = b;
                        d = new java.io.ByteArrayInputStream(c);
                        return e.ConvertStream(d, 3);
                    }
                    else if (a is oracle.sql.CHAR)
                    {
                        oracle.jdbc.dbaccess.DBConversion f = b;
                        d = new java.io.ByteArrayInputStream(c);
                        return f.ConvertStream(d, 1);
                    }
                    // Any other non-null type is rejected, for example the NUMBER in column 1.
                    oracle.jdbc.dbaccess.DBError.throwSqlException(4, "getUnicodeStream");
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.io.InputStream getBinaryStream(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.binaryStreamValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override object getObject(int column)
        {
            lock (this)
            {
                // Uses the map given at construction, so STRUCT values convert the same way as
                // with the two-argument overload.
                return this.getObject(column, this.m_map);
            }
        }
        
        [System.ObsoleteAttribute(null, false)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.CustomDatum getCustomDatum(int columnIndex, oracle.sql.CustomDatumFactory factory)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                // The factory receives the Datum even when it is null, together with the fixed
                // second argument 0. What it does with a null is up to the factory.
                return factory.create(a, 0);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.sql.ORAData getORAData(int columnIndex, oracle.sql.ORADataFactory factory)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                // Same contract as getCustomDatum: the possibly null Datum and 0 are passed
                // straight to the factory.
                return factory.create(a, 0);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.ResultSetMetaData getMetaData()
        {
            lock (this)
            {
                // A closed set gets the closed-set error first. Otherwise the call still throws,
                // because no metadata is built here.
                if (this.m_closed)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(10, "getMetaData");
                }
                oracle.jdbc.dbaccess.DBError.throwSqlException(23, "getMetaData");
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int findColumn(string columnLabel)
        {
            lock (this)
            {
                // The two column names match case-insensitively, so "INDEX" maps to 1 and "Value"
                // to 2.
                if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(columnLabel, "index"))
                {
                    return 1;
                }
                if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(columnLabel, "value"))
                {
                    return 2;
                }
                // Any other label throws. The 0 after it is never returned.
                oracle.jdbc.dbaccess.DBError.throwSqlException(6, "get_column_index");
                return 0;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.Statement getStatement()
        {
            lock (this)
            {
                // No statement produced this set, so it reports none.
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override object getObject(int i, java.util.Dictionary map)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(i);
                if (a != null)
                {
                    // Only a STRUCT uses the type map. Every other Datum converts through its own
                    // toJdbc without one.
                    if (a is oracle.sql.STRUCT)
                    {
                        return ((oracle.sql.STRUCT)a).toJdbc(map);
                    }
                    return a.toJdbc();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.jdbc2.Ref getRef(int i)
        {
            lock (this)
            {
                // Returns the REF from getREF through the jdbc2 interface, with the same null and
                // type rules.
                return this.getREF(i);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.jdbc2.Blob getBlob(int i)
        {
            lock (this)
            {
                return this.getBLOB(i);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.jdbc2.Clob getClob(int i)
        {
            lock (this)
            {
                return this.getCLOB(i);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override oracle.jdbc2.Array getArray(int i)
        {
            lock (this)
            {
                // Forwards to getARRAY, so a nested collection element comes back as the ARRAY
                // itself.
                return this.getARRAY(i);
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.io.Reader getCharacterStream(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.characterStreamValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.math.BigDecimal getBigDecimal(int columnIndex)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    return a.bigDecimalValue();
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.Date getDate(int columnIndex, java.util.Calendar cal)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    oracle.sql.DATE c;
                    // A non-DATE element is parsed from its string form into a new DATE, which
                    // then applies the calendar.
                    if (a is oracle.sql.DATE)
                    {
                        c = (oracle.sql.DATE)a;
                    }
                    else
                    {
                        // If the string cannot be parsed, the failure comes from the DATE
                        // constructor and passes straight through.
                        oracle.sql.DATE d = new oracle.sql.DATE(a.stringValue());
                        c = d;
                    }
                    if (c != null)
                    {
                        return c.dateValue(cal);
                    }
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.Time getTime(int columnIndex, java.util.Calendar cal)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    oracle.sql.DATE c;
                    // Uses the same DATE-or-parse path as getDate with a calendar, ending in
                    // timeValue.
                    if (a is oracle.sql.DATE)
                    {
                        c = (oracle.sql.DATE)a;
                    }
                    else
                    {
                        oracle.sql.DATE d = new oracle.sql.DATE(a.stringValue());
                        c = d;
                    }
                    if (c != null)
                    {
                        return c.timeValue(cal);
                    }
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override java.sql.Timestamp getTimestamp(int columnIndex, java.util.Calendar cal)
        {
            lock (this)
            {
                oracle.sql.Datum a = this.getOracleObject(columnIndex);
                if (a != null)
                {
                    oracle.sql.DATE c;
                    // Uses the same DATE-or-parse path again, ending in timestampValue with the
                    // calendar.
                    if (a is oracle.sql.DATE)
                    {
                        c = (oracle.sql.DATE)a;
                    }
                    else
                    {
                        oracle.sql.DATE d = new oracle.sql.DATE(a.stringValue());
                        c = d;
                    }
                    if (c != null)
                    {
                        return c.timestampValue(cal);
                    }
                }
                return null;
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isBeforeFirst()
        {
            // Tests the absolute position against 1. A fresh whole-array set at 0 reports true,
            // and so does a set with no rows.
            if (this.m_idx >= 1)
            {
                return false;
            }
            return true;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isAfterLast()
        {
            // Becomes true only after next has stepped past m_lastIdx. For a 3-row set, that is
            // the fourth call to next.
            if (this.m_idx <= this.m_lastIdx)
            {
                return false;
            }
            return true;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isFirst()
        {
            // True only when the cursor is on element 1 of the backing array.
            if (this.m_idx != 1)
            {
                return false;
            }
            return true;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override bool isLast()
        {
            // Compares the cursor with the inclusive end bound. For example, with m_lastIdx 6 this
            // is true after next reaches 6.
            if (this.m_idx != this.m_lastIdx)
            {
                return false;
            }
            return true;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getRow()
        {
            // Returns the raw cursor, which is the absolute position in the backing array, or 0
            // before the first next on a whole-array set.
            return this.m_idx;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override void setFetchSize(int rows)
        {
            // A negative size throws. Zero restores the connection's default row prefetch, and any
            // positive value is stored as given.
            if (rows < 0)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
                return;
            }
            else if (rows == 0)
            {
                this.m_fetchSz = oracle.jdbc.driver.OracleConnection.DEFAULT_ROW_PREFETCH;
                return;
            }
            this.m_fetchSz = rows;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override int getFetchSize()
        {
            return this.m_fetchSz;
        }
    }
}
