/*
 * Character writer into a CLOB. write copies characters into charBuf and, each time chunkSize of
 * them are held, flushBuffer stores them with putChars at lob_offset. flush pushes out a partly
 * filled buffer after checking ensureOpen. close does the same without that check and then sets
 * isClosed, which makes later write and flush calls fail. SQLExceptions from the CLOB surface as
 * IOExceptions.
 */
namespace oracle.jdbc.driver
{
    using com.ms.vjsharp.cor;
    using java.io;
    using java.lang;
    using java.sql;
    using oracle.jdbc.dbaccess;
    using oracle.jdbc.driver;
    using oracle.sql;

    public class OracleClobWriter : Writer
    {
        [JavaFlags(0)]
        public DBAccess db_access;
        [JavaFlags(0)]
        public DBConversion db_conversion;
        [JavaFlags(0)]
        public CLOB clob;
        [JavaFlags(0)]
        public long lob_offset;
        [JavaFlags(0)]
        public char[] charBuf;
        [JavaFlags(0)]
        public sbyte[] nativeBuf;
        [JavaFlags(0)]
        public int pos;
        [JavaFlags(0)]
        public int count;
        [JavaFlags(0)]
        public int chunkSize;
        [JavaFlags(0)]
        public bool isClosed;

        /// <summary>
        /// Defaults chunkSize to a third of the connection's default stream chunk size, by integer
        /// division, and starts at offset 1.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobWriter(CLOB clob_) : this(clob_, clob_.getConnection().db_access.getDefaultStreamChunkSize() / 3, 1L)
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobWriter(CLOB clob_, int chunkSize_) : this(clob_, chunkSize_, 1L)
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobWriter(CLOB clob_, int chunkSize_, long offset)
        {
            // Refuses null CLOBs, CLOBs without a connection, non-positive chunk sizes and offsets
            // below 1, since CLOB positions start at 1.
            if (((((clob_ == null) || (chunkSize_ <= 0)) || (clob_.getConnection() == null)) || (offset < 1L)))
            {
                IllegalArgumentException exception = new IllegalArgumentException("Illegal Arguments");
                throw exception;
            }
            this.db_access = clob_.getConnection().db_access;
            this.db_conversion = clob_.getConnection().conversion; this.clob = clob_;
            this.lob_offset = offset; this.charBuf = new char[chunkSize_]; this.nativeBuf = new sbyte[chunkSize_ * 3]; this.pos = this.count = 0; this.chunkSize = chunkSize_; this.isClosed = false;
        }

        [JavaFlags(0), JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void ensureOpen()
        {
            try
            {
                if (this.isClosed == true)
                {
                    // Raises a driver error through DBError when the writer is closed and rethrows
                    // it as an IOException carrying its message.
                    DBError.throwSqlException(0x39, null);
                }
            }
            catch (SQLException exception)
            {
                IOException exception2 = new IOException(exception.getMessage());
                throw exception2;
            }
        }

        /// <summary>
        /// Buffers the characters and writes to the CLOB whenever chunkSize characters are held.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void write(char[] cbuf, int off, int len)
        {
            ensureOpen();
            int index = off;
            // end is clamped to the array, so with a 10-character cbuf, off 4 and len 20 only six
            // characters are taken.
            int end = index + java.lang.Math.min(len, cbuf.Length - off);
            while (index < end)
            {
                // Each pass takes as many characters as fit in the free part of charBuf: with
                // chunkSize 100, count 70 and 50 left, 30 are copied, the buffer flushes, and the
                // next pass copies 20.
                int size = java.lang.Math.min(this.chunkSize - this.count, end - index);
                java.lang.System.arraycopy((global::System.Array) cbuf, index, (global::System.Array) this.charBuf, this.count, size);
                index += size;
                this.count += size;
                // Flushing as soon as the buffer is full keeps count at most chunkSize, so the
                // next arraycopy has room.
                if (this.count >= this.chunkSize)
                    flushBuffer();
            }
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void flush()
        {
            // Unlike close, flush refuses a closed writer.
            ensureOpen();
            flushBuffer();
        }

        /// <summary>
        /// Writes what is buffered and marks the writer closed; closing twice is harmless.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void close()
        {
            flushBuffer();
            this.isClosed = true;
        }

        /// <summary>
        /// Writes the buffered characters at lob_offset, which moves on by the count written.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        private void flushBuffer()
        {
            try
            {
                // An empty buffer makes no CLOB call.
                if (this.count <= 0)
                    return;
                // Only the first count characters of charBuf are passed; count is cleared after
                // putChars returns, so on an SQLException the characters stay buffered.
                this.lob_offset += this.clob.putChars(this.lob_offset, this.charBuf, this.count);
                this.count = 0;
            }
            catch (SQLException e)
            {
                IOException exception = new IOException(e.getMessage());
                throw exception;
            }
        }
    }
}
