/*
 * Represents a binary large object by its locator bytes, and routes reading, writing, searching,
 * trimming, opening and temporary-lob handling to a BlobDBAccess object taken from the connection.
 * The connecting constructor builds that access object, or getDBAccess builds it on first use, and
 * getDBAccess refuses a locator flagged as empty. Stream methods size their buffers with
 * getBufferSize. It rounds the server chunk size, fetched once into m_dbChunkSize, down to a
 * multiple that fits in 32768 bytes. Static helpers create temporary blobs, map old duration codes
 * and build an empty locator. The interface writers setBytes, setBinaryStream and truncate only
 * hand error 23 to DBError.
 */
using System;

namespace oracle.sql
{
    using DBError = oracle.jdbc.dbaccess.DBError;

    public class  BLOB : DatumWithConnection, oracle.jdbc2.Blob

    {
        public const int MAX_CHUNK_SIZE = 32768;
        public const int DURATION_SESSION = 10;
        public const int DURATION_CALL = 12;
        /// <summary>
        /// Older duration codes: createTemporary turns 1 into DURATION_SESSION (10) and 2 into
        /// DURATION_CALL (12) before validating.
        /// </summary>
        public const int OLD_WRONG_DURATION_SESSION = 1;

        public const int OLD_WRONG_DURATION_CALL = 2;
        public const int MODE_READONLY = 0;
        public const int MODE_READWRITE = 1;
        public oracle.sql.BlobDBAccess m_dbaccess;
        /// <summary>
        /// Cached chunk size. The connecting constructor sets -1 and the parameterless one leaves
        /// 0, and getChunkSize refetches whenever the value is 0 or below.
        /// </summary>
        public int m_dbChunkSize;

        public BLOB()
        {
        }

        public BLOB(oracle.jdbc.OracleConnection connection)
        //throws SQLException
        :
            this(connection, null)
        {
        }


        /// <summary>
        /// A null connection goes to DBError with code 68 before use. Unlike BFILE, the access
        /// object comes from the physical connection.
        /// </summary>
        public BLOB(oracle.jdbc.OracleConnection connection, sbyte[] locator)
        //throws SQLException
        :
            base(locator)
        {
            if(connection == null)
                DBError.throwSqlException(68, "Connection is null");
            setPhysicalConnectionOf(connection);
            m_dbaccess = getPhysicalConnection().createBlobDBAccess();
            m_dbChunkSize = -1;
        }

        public virtual long length()
        //throws SQLException
        {
            return getDBAccess().length(this);
        }

        /// <summary>
        /// Same bounds as BFILE.getBytes: a pos below 1 or a negative length goes to error 68, and
        /// length 0 gives an empty array. Unlike that version, a read count of 0 or less leaves
        /// result null, so callers must handle null. A partial read of 6 out of 10 bytes is copied
        /// into a new 6-byte array.
        /// </summary>
        public virtual sbyte[] getBytes(long pos, int length)
        //throws SQLException
        {
            if(length < 0 || pos < 1L)
                DBError.throwSqlException(68, "getBytes()");
            sbyte[] result = null;
            if(length == 0)
            {
                result = new sbyte[0];
                return result;
            }
            long count = 0L;
            sbyte[] buffer = new sbyte[length];
            count = getBytes(pos, length, buffer);
            if(count > 0L)
                if(count == length)
                {
                    result = buffer;
                }
                else
                {
                    result = new sbyte[(int)count];
                    System.Array.Copy((Array)buffer, 0, (Array)result, 0, (int)count);
                }
            return result;
        }

        public virtual java.io.InputStream getBinaryStream()
        //throws SQLException
        {
            // Reads from offset 0 with the getBufferSize buffer, which may ask the server for the
            // chunk size on first call.
            return getDBAccess().newInputStream(this, getBufferSize(), 0L);
        }

        public virtual long position(sbyte[] pattern, long start)
        //throws SQLException
        {
            return getDBAccess().position(this, pattern, start);
        }

        /// <summary>
        /// The argument is cast to BLOB, so any other Blob implementation throws
        /// InvalidCastException here.
        /// </summary>
        public virtual long position(oracle.jdbc2.Blob blob, long start)
        //throws SQLException
        {
            return getDBAccess().position(this, (oracle.sql.BLOB)blob, start);
        }

        public virtual int getBytes(long pos, int length, sbyte[] buffer)
        //throws SQLException
        {
            return getDBAccess().getBytes(this, pos, length, buffer);
        }

        /// <summary>
        /// A null array is sent with length 0 instead of being dereferenced.
        /// </summary>
        public virtual int putBytes(long pos, sbyte[] bytes)
        //throws SQLException
        {
            return getDBAccess().putBytes(this, pos, bytes, bytes != null ? bytes.Length : 0);
        }

        /// <summary>
        /// length is passed as given and is not checked against bytes.Length here.
        /// </summary>
        public virtual int putBytes(long pos, sbyte[] bytes, int length)
        //throws SQLException
        {
            return getDBAccess().putBytes(this, pos, bytes, length);
        }

        /// <summary>
        /// Writing starts at offset 0, with the stream buffer sized by getBufferSize.
        /// </summary>
        public virtual java.io.OutputStream getBinaryOutputStream()
        //throws SQLException
        {
            return getDBAccess().newOutputStream(this, getBufferSize(), 0L);
        }

        public virtual sbyte[] getLocator()
        {
            return getBytes();
        }

        public virtual void setLocator(sbyte[] locator)
        {
            setBytes(locator);
        }

        public virtual int getChunkSize()
        //throws SQLException
        {
            // Only a positive cached value is kept, so a server answer of 0 or below is requested
            // again on every call.
            if(m_dbChunkSize <= 0)
                m_dbChunkSize = getDBAccess().getChunkSize(this);
            return m_dbChunkSize;
        }

        /// <summary>
        /// Rounds the chunk size down to the largest multiple that fits in 32768. For a chunk of
        /// 8132, integer division 32768 / 8132 gives 4, so the result is 32528. For a chunk of
        /// 20000 the result is 20000. A chunk of 0 or less, or 32768 and above, falls back to
        /// 32768, so the result lies between 1 and 32768.
        /// </summary>
        public virtual int getBufferSize()
        //throws SQLException
        {
            int chunkSize = getChunkSize();
            int bufferSize;
            if(chunkSize >= 32768 || chunkSize <= 0)
                bufferSize = 32768;
            else
                bufferSize = 32768 / chunkSize * chunkSize;
            return bufferSize;
        }

        /// <summary>
        /// Builds a fixed 86-byte locator with two nonzero bytes and no connection or access
        /// object. Byte 5 holds 24, and 24 &amp; 0x10 is 16, so isEmptyLob reports true and
        /// getDBAccess hands out error 98 instead of building an access object.
        /// </summary>
        public static oracle.sql.BLOB empty_lob()
        //throws SQLException
        {
            sbyte[] locator = new sbyte[86];
            locator[1] = 84;
            locator[5] = 24;
            oracle.sql.BLOB blob = new BLOB();
            blob.setShareBytes(locator);
            return blob;
        }

        /// <summary>
        /// Tests only bit 0x10 of locator byte 5. A locator shorter than 6 bytes throws
        /// IndexOutOfRangeException here.
        /// </summary>
        public virtual bool isEmptyLob()
        //throws SQLException
        {
            int empty;
            if((shareBytes()[5] & 0x10) == 0)
                empty = 0;
            else
                empty = 1;
            int result = empty;
            return (result != 0);
        }

        public virtual java.io.OutputStream getBinaryOutputStream(long pos)
        //throws SQLException
        {
            return getDBAccess().newOutputStream(this, getBufferSize(), pos);
        }

        public virtual java.io.InputStream getBinaryStream(long pos)
        //throws SQLException
        {
            return getDBAccess().newInputStream(this, getBufferSize(), pos);
        }

        /// <summary>
        /// A negative length goes to error 68, and any other value is left to the access layer.
        /// </summary>
        public virtual void trim(long newLength)
        //throws SQLException
        {
            if(newLength < 0L)
                DBError.throwSqlException(68, null);
            getDBAccess().trim(this, newLength);
        }

        /// <summary>
        /// Durations 1 and 2 are first mapped to 10 and 12, and after that only 10 or 12 pass. A
        /// duration of 5, or a null connection, goes to error 68. The physical connection is
        /// resolved from the argument, and its access object creates the temporary blob bound to
        /// that physical connection.
        /// </summary>
        public static oracle.sql.BLOB createTemporary(java.sql.Connection connection, bool cache, int dur)
        //throws SQLException
        {
            int duration = dur;
            if(dur == 1)
                duration = 10;
            if(dur == 2)
                duration = 12;
            if(connection == null || (duration != 10 && duration != 12))
                DBError.throwSqlException(68, null);
            oracle.jdbc.@internal.OracleConnection oracleconnection = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(connection);
            oracle.jdbc.@internal.OracleConnection physicalconnection = oracleconnection;
            return oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(physicalconnection).createBlobDBAccess().createTemporaryBlob(oracleconnection, cache, duration);
        }

        /// <summary>
        /// A null blob is ignored; otherwise the instance method frees it through the access layer.
        /// </summary>
        public static void freeTemporary(oracle.sql.BLOB blob)
        //throws SQLException
        {
            if(blob == null)
            {
                return;
            } else
            {
                blob.freeTemporary();
                return;
            }
        }

        /// <summary>
        /// Returns false for null without calling the access layer.
        /// </summary>
        public static bool isTemporary(oracle.sql.BLOB blob)
        //throws SQLException
        {
            if(blob == null)
                return false;
            bool flag = blob.isTemporary();
            return flag;
        }

        public virtual void freeTemporary()
        //throws SQLException
        {
            getDBAccess().freeTemporary(this);
        }

        public virtual bool isTemporary()
        //throws SQLException
        {
            bool flag = getDBAccess().isTemporary(this);
            return flag;
        }

        /// <summary>
        /// Unlike BFILE.open, the mode is not checked here and goes straight to the access layer.
        /// </summary>
        public virtual void open(int mode)
        //throws SQLException
        {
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

        /// <summary>
        /// This method and setBinaryStream and truncate below always hand error 23 to DBError.
        /// Writing is done through putBytes, getBinaryOutputStream and trim, and the -1 is reached
        /// only if that call returns.
        /// </summary>
        public virtual int setBytes(long pos, sbyte[] bytes)
        //throws SQLException
        {
            DBError.throwSqlException(23, null);
            return -1;
        }

        public virtual int setBytes(long pos, sbyte[] bytes, int offset, int length)
        //throws SQLException
        {
            DBError.throwSqlException(23, null);
            return -1;
        }

        public virtual java.io.OutputStream setBinaryStream(long pos)
        //throws SQLException
        {
            DBError.throwSqlException(23, null);
            return null;
        }

        public virtual void truncate(long length)
        //throws SQLException
        {
            DBError.throwSqlException(23, null);
        }

        public override object toJdbc()
        //throws SQLException
        {
            return this;
        }

        /// <summary>
        /// Exact name match: only java.io.InputStream and java.io.Reader are convertible.
        /// </summary>
        public override bool isConvertibleTo(java.lang.Class type)
        {
            string s = type.getName();
            if(String.Equals(s, "java.io.InputStream") != true && String.Equals(s, "java.io.Reader") != true)
                return false;
            else
                return true;
        }

        public override java.io.Reader characterStreamValue()
        //throws SQLException
        {
            oracle.sql.BlobDBAccess blobdbaccess = getDBAccess();
            getInternalConnection();
            java.io.Reader reader = blobdbaccess.newConversionReader(this, 8);
            return reader;
        }

        public override java.io.InputStream asciiStreamValue()
        //throws SQLException
        {
            oracle.sql.BlobDBAccess blobdbaccess = getDBAccess();
            getInternalConnection();
            java.io.InputStream inputstream = blobdbaccess.newConversionInputStream(this, 2);
            return inputstream;
        }

        public override java.io.InputStream binaryStreamValue()
        //throws SQLException
        {
            return getBinaryStream();
        }

        /// <summary>
        /// A negative size raises NegativeArraySizeException; otherwise every entry of the new BLOB
        /// array starts null.
        /// </summary>
        public override object makeJdbcArray(int size)
        {
            if(size <= -1)
                throw new java.lang.NegativeArraySizeException();
            BLOB[] blob = new BLOB[size];
            return blob;
        }

        /// <summary>
        /// On first use the access object is built from the internal connection. A locator flagged
        /// empty is first refused with error 98, which stops blobs made by empty_lob from reaching
        /// the server here.
        /// </summary>
        public virtual oracle.sql.BlobDBAccess getDBAccess()
        //throws SQLException
        {
            if(m_dbaccess == null)
            {
                if(isEmptyLob())
                    DBError.throwSqlException(98, null);
                m_dbaccess = getInternalConnection().createBlobDBAccess();
            }
            return m_dbaccess;
        }

        /// <summary>
        /// Builds a fresh access object from the physical connection inside any
        /// java.sql.Connection, with no BLOB instance needed.
        /// </summary>
        public static oracle.sql.BlobDBAccess getDBAccess(java.sql.Connection connection)
        //throws SQLException
        {
            oracle.sql.BlobDBAccess blobdbaccess = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(connection).createBlobDBAccess();
            return blobdbaccess;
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
