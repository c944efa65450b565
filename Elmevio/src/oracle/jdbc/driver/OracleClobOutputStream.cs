/*
 * Writes bytes into a CLOB through a buffer of chunkSize bytes. write calls fill m_buf, and
 * flushBuffer casts each buffered byte to a character and stores them with putChars at
 * m_lobOffset, which then moves on by the number putChars returns. flush and close push out a
 * partly filled buffer, while write and flush first check through ensureOpen that close has not
 * run. SQLExceptions from the CLOB surface as IOExceptions.
 */
namespace oracle.jdbc.driver
{
    using System;
    using com.ms.vjsharp.cor;
    using java.io;
    using java.lang;
    using java.sql;
    using oracle.jdbc.dbaccess;
    using oracle.jdbc.driver;
    using oracle.sql;

    public class OracleClobOutputStream : OutputStream
    {
        [JavaFlags(0)]
        public long m_lobOffset;
        [JavaFlags(0)]
        public CLOB m_clob;
        [JavaFlags(0)]
        public sbyte[] m_buf;
        [JavaFlags(0)]
        public int m_count;
        [JavaFlags(0)]
        public int m_bufSize;
        [JavaFlags(0)]
        public bool m_isClosed;

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobOutputStream(CLOB clob) : this(clob, clob.getConnection().db_access.getDefaultStreamChunkSize(), 1L)
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobOutputStream(CLOB clob, int chunkSize) : this(clob, chunkSize, 1L)
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobOutputStream(CLOB clob, int chunkSize, long offset)
        {
            // Offsets below 1 are refused because CLOB positions start at 1; writing begins at
            // offset.
            if (((clob == null) || (chunkSize <= 0)) || (offset < 1L))
            {
                IllegalArgumentException exception = new IllegalArgumentException("Illegal Arguments");
                throw exception;
            }
            this.m_clob = clob;
            this.m_lobOffset = offset; this.m_buf = new sbyte[chunkSize]; this.m_count = 0; this.m_bufSize = chunkSize; this.m_isClosed = false;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void write(int b)
        {
            this.ensureOpen();
            // A full buffer is flushed before the new byte is stored, so the buffer can stay full
            // until the next write or flush sends it.
            if (this.m_count >= this.m_buf.Length)
            {
                this.flushBuffer();
            }
            // The cast keeps only the low byte of b.
            this.m_buf[this.m_count++] = (sbyte)b;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void write(sbyte[] bs, int off, int len)
        {
            this.ensureOpen();
            int offset = off;
            // The end is clamped to the array: with 10 bytes, off 4 and len 20, six bytes are
            // written.
            int end = offset + java.lang.Math.min(len, bs.Length - off);
            while (offset < end)
            {                
                // Each pass copies as much as both the free buffer space and the remaining input
                // allow, flushing once full, so large arrays go out in chunkSize pieces.
                int chunk = java.lang.Math.min(this.m_bufSize - this.m_count, end - offset);
                Array.Copy(bs, offset, this.m_buf, this.m_count, chunk); offset += chunk; this.m_count += chunk;
                if (this.m_count >= this.m_bufSize)
                {
                    this.flushBuffer();
                }
            }
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void flush()
        {
            this.ensureOpen();
            this.flushBuffer();
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void close()
        {
            // There is no ensureOpen here; after a successful close m_count is zero, so closing
            // again writes nothing.
            this.flushBuffer();
            this.m_isClosed = true;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        private void flushBuffer()
        {
            try
            {
                // An empty buffer causes no CLOB call.
                if (this.m_count > 0)
                {
                    char[] chArray = new char[this.m_count];
                    for (int i = 0; i < this.m_count; i++)
                    {
                        chArray[i] = (char)this.m_buf[i];
                    }
                    // m_count is cleared only after putChars returns, so on an SQLException the
                    // bytes stay buffered and m_lobOffset is unchanged.
                    this.m_lobOffset += this.m_clob.putChars(this.m_lobOffset, chArray);
                    this.m_count = 0;
                }
            }
            catch (SQLException exception)
            {
                IOException exception2 = new IOException(exception.getMessage());
                throw exception2;
            }
        }

        [JavaThrownExceptions("1;java/io/IOException;"), JavaFlags(0)]
        public virtual void ensureOpen()
        {
            try
            {
                if (this.m_isClosed == true)
                {
                    // Raises a driver error through DBError when the stream is closed and rethrows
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
    }
}
