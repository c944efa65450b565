/*
 * Reads a CLOB as a byte stream. needBytes fetches chunkSize characters at a time from m_lobOffset
 * into m_charBuf, casts each to one byte in the inherited buf and moves m_lobOffset past the
 * chunk, while the inherited read methods hand the bytes out. m_lobOffset is 1-based and, while
 * the buffer holds data, points just after the buffered chunk. That lets mark compute the position
 * of the next unread character, and lets reset and skip move reading by changing the offset and
 * draining the buffer. SQLExceptions from the CLOB surface as IOExceptions.
 */
namespace oracle.jdbc.driver
{
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.cor;
    using java.io;
    using java.lang;
    using java.sql;
    using oracle.jdbc.dbaccess;
    using oracle.jdbc.driver;
    using oracle.sql;

    public class OracleClobInputStream : OracleBufferedStream
    {
        [JavaFlags(4)]
        public long m_lobOffset;
        [JavaFlags(4)]
        public CLOB m_clob;
        /// <summary>
        /// 1-based CLOB position saved by mark; -1 means no mark, which makes reset throw.
        /// </summary>
        [JavaFlags(4)]
        public long m_markedByte;
        /// <summary>
        /// Set once a fetch returns fewer characters than chunkSize, after which needBytes stops
        /// asking the CLOB.
        /// </summary>
        [JavaFlags(4)]
        public bool m_endOfStream;
        [JavaFlags(4)]
        public char[] m_charBuf;

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobInputStream(CLOB clob) : this(clob, clob.getConnection().db_access.getDefaultStreamChunkSize(), 1L)
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobInputStream(CLOB clob, int chunkSize) : this(clob, chunkSize, 1L)
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobInputStream(CLOB clob, int chunkSize, long offset) : base(chunkSize)
        {
            // Offsets below 1 are refused because CLOB positions start at 1.
            if (((clob == null) || (chunkSize <= 0)) || (offset < 1L))
            {
                IllegalArgumentException exception = new IllegalArgumentException("Illegal Arguments");
                throw exception;
            }
            this.m_lobOffset = offset;
            this.m_clob = clob; this.m_markedByte = -1L; this.m_endOfStream = false; this.m_charBuf = new char[chunkSize];
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override bool needBytes()
        {
            this.ensureOpen();
            // A fetch happens only when every buffered byte has been consumed.
            if (this.pos >= this.count)
            {
                if (this.m_endOfStream == false)
                {
                    try
                    {
                        int num;
                        // getChars returns how many characters it placed in m_charBuf, and that
                        // number becomes the count of valid bytes.
                        this.count = this.m_clob.getChars(this.m_lobOffset, this.chunkSize, this.m_charBuf);
                        for (num = 0; num < this.count; num++)
                        {
                            // Each character is cast to a single signed byte, so one character
                            // yields one byte of output.
                            this.buf[num] = (sbyte)this.m_charBuf[num];
                        }
                        // A short chunk marks the end, so once it is drained the next call returns
                        // false without another round trip.
                        if (this.count < this.chunkSize)
                        {
                            this.m_endOfStream = true;
                        }
                        // pos is reset with every fetch, so an empty one leaves an empty buffer;
                        // the offset is advanced only after a non-empty read.
                        this.pos = 0;
                        if (this.count <= 0)
                        {
                            return false;
                        }
                        this.m_lobOffset += this.count;
                    }
                    catch (SQLException exception)
                    {
                        IOException exception2 = new IOException(exception.getMessage());
                        throw exception2;
                    }
                    return true;
                }
                return false;
            }
            return true;
        }

        [JavaThrownExceptions("1;java/io/IOException;"), JavaFlags(4)]
        public virtual void ensureOpen()
        {
            try
            {
                if (this.closed == true)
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

        public override bool markSupported()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void mark(int num)
        {
            if (num < 0)
            {
                IllegalArgumentException exception = new IllegalArgumentException("Read-ahead limit < 0");
                throw exception;
            }
            // m_lobOffset minus count is the CLOB position of buf[0], and adding pos gives the
            // next unread character: with m_lobOffset 101, count 100 and pos 30 the mark is 31.
            // The read-ahead limit is only checked for being negative.
            this.m_markedByte = (this.m_lobOffset - this.count) + this.pos;
        }

        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/io/IOException;")]
        public override void reset()
        {
            this.ensureOpen();
            if (this.m_markedByte < 0L)
            {
                IOException exception = new IOException("Mark invalid or stream not marked.");
                throw exception;
            }
            this.m_lobOffset = this.m_markedByte;
            // Setting pos to count drains the buffer so the next needBytes fetches from the marked
            // position; clearing the end flag allows that fetch, and the mark stays set, so reset
            // can be repeated.
            this.pos = this.count; this.m_endOfStream = false;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override long skip(long skipBy)
        {
            this.ensureOpen();
            long skipped = 0L;
            // With enough buffered bytes only pos moves and the CLOB is not touched.
            if (((this.count - this.pos) >= skipBy))
            {
                this.pos = (int)(this.pos + skipBy);
                skipped += skipBy;
                return skipped;
            }
            skipped += this.count - this.pos;
            this.pos = this.count;
            try
            {
                long remaining = 0L;
                // Characters left in the CLOB from m_lobOffset onward, counting that position
                // itself because offsets are 1-based.
                remaining = (this.m_clob.length() - this.m_lobOffset) + 1L;
                // Worked case: length 500, m_lobOffset 101, 40 unread bytes and skipBy 200 give
                // skipped 40 and remaining 400, so m_lobOffset becomes 261 and 200 is returned;
                // with skipBy 600, m_lobOffset moves by 400 to 501 and 440 is returned.
                if (remaining >= (skipBy - skipped))
                {
                    this.m_lobOffset += skipBy - skipped;
                    skipped += skipBy - skipped;
                }
                else
                {
                    this.m_lobOffset += remaining;
                    skipped += remaining;
                }
            }
            catch (SQLException exception)
            {
                IOException exception2 = new IOException(exception.getMessage());
                throw exception2;
            }
            return skipped;
        }
    }
}
