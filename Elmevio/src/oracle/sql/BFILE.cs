/*
 * Wraps a server file locator held as this datum's bytes, and sends every file operation (length,
 * reads, searches, name lookups, open, close, existence checks) to a BfileDBAccess object taken
 * from the connection. The connecting constructor builds that access object. Otherwise getDBAccess
 * builds it on first use, and each public method passes this instance so the access layer can read
 * the locator. Data comes back as trimmed byte arrays or as input streams with a 32512-byte
 * buffer, and open accepts only mode 0. Character and ASCII conversions also go through the access
 * object.
 */
using System;

namespace oracle.sql
{
    using DBError = oracle.jdbc.dbaccess.DBError;

    public class  BFILE : DatumWithConnection
    {
        /// <summary>
        /// Same value as the buffer size that both getBinaryStream overloads pass to newInputStream
        /// as a literal.
        /// </summary>
        public const int MAX_CHUNK_SIZE = 32512;
        public const int MODE_READONLY = 0;
        public const int MODE_READWRITE = 1;
        /// <summary>
        /// Stays null after the parameterless constructor until getDBAccess fills it, so callers
        /// should go through getDBAccess rather than read the field.
        /// </summary>
        public oracle.sql.BfileDBAccess m_dbaccess;

        public BFILE()
        {
        }

        public BFILE(oracle.jdbc.OracleConnection connection)
        //throws SQLException
        :
            this(connection, null)
        {
        }


        /// <summary>
        /// A null locator is passed straight to the base class. The access object is created at
        /// once from the internal connection, so the connection must already be set when
        /// createBfileDBAccess runs.
        /// </summary>
        public BFILE(oracle.jdbc.OracleConnection connection, sbyte[] locator)
        //throws SQLException
        :
            base(locator)
        {
            // This must run before the createBfileDBAccess call, because that is reached through
            // the connection set here.
            setPhysicalConnectionOf(connection);
            m_dbaccess = getInternalConnection().createBfileDBAccess();
        }

        public virtual long length()
        //throws SQLException
        {
            return getDBAccess().length(this);
        }

        /// <summary>
        /// Positions are 1-based. A pos below 1 or a negative length goes to DBError with code 68,
        /// and a zero length returns an empty array without calling the access layer. Otherwise a
        /// buffer of the requested size is filled by the three-argument overload and cut to the
        /// count read. A request for 10 bytes that yields 4 returns a new 4-byte array, and a count
        /// of 0 or less returns an empty array.
        /// </summary>
        public virtual sbyte[] getBytes(long pos, int length)
        //throws SQLException
        {
            if(pos < 1L || length < 0)
                DBError.throwSqlException(68, null);
            sbyte[] result;
            if(length == 0)
            {
                result = new sbyte[0];
                return result;
            }
            long count = 0L;
            sbyte[] buffer = new sbyte[length];
            count = getBytes(pos, length, buffer);
            if(count <= 0L)

                result = new sbyte[0];

            else if(count == length)

                result = buffer;

            else
            {
                result = new sbyte[(int)count];
                Array.Copy(buffer, 0, result, 0, (int)count);
            }
            return result;
        }

        /// <summary>
        /// Returns the count reported by the access layer, which the two-argument overload treats
        /// as the number of valid leading bytes in buffer.
        /// </summary>
        public virtual int getBytes(long pos, int length, sbyte[] buffer)
        //throws SQLException
        {
            int count = getDBAccess().getBytes(this, pos, length, buffer);
            return count;
        }

        public virtual java.io.InputStream getBinaryStream()
        //throws SQLException
        {
            // Starts at offset 0 with a buffer size of 32512, the MAX_CHUNK_SIZE value.
            java.io.InputStream inputstream = getDBAccess().newInputStream(this, 32512, 0L);
            return inputstream;
        }

        public virtual long position(sbyte[] pattern, long start)
        //throws SQLException
        {
            long result = getDBAccess().position(this, pattern, start);
            return result;
        }

        public virtual long position(oracle.sql.BFILE pattern, long start)
        //throws SQLException
        {
            long result = getDBAccess().position(this, pattern, start);
            return result;
        }

        public virtual string getName()
        //throws SQLException
        {
            string name = getDBAccess().getName(this);
            return name;
        }

        public virtual string getDirAlias()
        //throws SQLException
        {
            string dirAlias = getDBAccess().getDirAlias(this);
            return dirAlias;
        }

        public virtual void openFile()
        //throws SQLException
        {
            getDBAccess().openFile(this);
        }

        public virtual bool isFileOpen()
        //throws SQLException
        {
            bool flag = getDBAccess().isFileOpen(this);
            return flag;
        }

        public virtual bool fileExists()
        //throws SQLException
        {
            bool flag = getDBAccess().fileExists(this);
            return flag;
        }

        public virtual void closeFile()
        //throws SQLException
        {
            getDBAccess().closeFile(this);
        }

        /// <summary>
        /// getBytes() with no arguments is the datum's own locator accessor, not the positional
        /// read above; setLocator replaces the locator through setBytes in the same way.
        /// </summary>
        public virtual sbyte[] getLocator()
        {
            return getBytes();
        }

        public virtual void setLocator(sbyte[] locator)
        {
            setBytes(locator);
        }

        /// <summary>
        /// Same as getBinaryStream but begins at pos, which is passed to the access layer
        /// unchecked.
        /// </summary>
        public virtual java.io.InputStream getBinaryStream(long pos)
        //throws SQLException
        {
            return getDBAccess().newInputStream(this, 32512, pos);
        }

        public virtual void open()
        //throws SQLException
        {
            getDBAccess().open(this, 0);
        }

        /// <summary>
        /// Only mode 0 (MODE_READONLY) passes the check. Any other mode, MODE_READWRITE included,
        /// goes to DBError with code 102 before the access layer is called.
        /// </summary>
        public virtual void open(int mode)
        //throws SQLException
        {
            if(mode != 0)
                DBError.throwSqlException(102, null);
            getDBAccess().open(this, mode);
        }

        public virtual void close()
        //throws SQLException
        {
            getDBAccess().close(this);
        }

        public virtual bool isOpen()
        //throws SQLException
        {
            bool flag = getDBAccess().isOpen(this);
            return flag;
        }

        public override object toJdbc()
        //throws SQLException
        {
            return this;
        }

        /// <summary>
        /// Compares the full class name exactly, so only java.io.InputStream and java.io.Reader
        /// count as convertible, and subclasses do not.
        /// </summary>
        public override bool isConvertibleTo(java.lang.Class type)
        {
            string s = type.getName();
            int convertible;
            if(String.Equals(s, "java.io.InputStream") == true || String.Equals(s, "java.io.Reader") == true)
                convertible = 1;
            else
                convertible = 0;
            int result = convertible;
            return (result != 0);
        }

        public override java.io.Reader characterStreamValue()
        //throws SQLException
        {
            oracle.sql.BfileDBAccess bfiledbaccess = getDBAccess();
            getInternalConnection();
            java.io.Reader reader = bfiledbaccess.newConversionReader(this, 8);
            return reader;
        }

        public override java.io.InputStream asciiStreamValue()
        //throws SQLException
        {
            oracle.sql.BfileDBAccess bfiledbaccess = getDBAccess();
            getInternalConnection();
            java.io.InputStream inputstream = bfiledbaccess.newConversionInputStream(this, 2);
            return inputstream;
        }

        public override java.io.InputStream binaryStreamValue()
        //throws SQLException
        {
            return getBinaryStream();
        }

        /// <summary>
        /// A negative size raises NegativeArraySizeException before allocation, and size 0 gives an
        /// empty BFILE array.
        /// </summary>
        public override object makeJdbcArray(int size)
        {
            if(size <= -1)
                throw new java.lang.NegativeArraySizeException();
            BFILE[] bfile = new BFILE[size];
            return bfile;
        }

        /// <summary>
        /// Builds the access object from the internal connection only while the field is null, as
        /// after the parameterless constructor, then reuses it on later calls.
        /// </summary>
        public virtual oracle.sql.BfileDBAccess getDBAccess()
        //throws SQLException
        {
            if(m_dbaccess == null)
                m_dbaccess = getInternalConnection().createBfileDBAccess();
            return m_dbaccess;
        }

        public override java.sql.Connection getJavaSqlConnection()
        //throws SQLException
        {
            return base.getJavaSqlConnection();
        }

        public virtual oracle.jdbc.driver.OracleConnection getConnection()
        //throws SQLException
        {
            return base.getConnection();
        }
    }
}
