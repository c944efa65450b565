/*
 * Character reader over a CLOB. needChars fetches chunkSize characters at a time from lob_offset
 * into buf, and read copies them out through writeChars, refilling until the request is met or the
 * CLOB ends. lob_offset is 1-based and, while the buffer holds data, points just past the buffered
 * chunk. That lets mark compute the position of the next unread character, and lets reset and skip
 * move reading by changing lob_offset and draining the buffer. read, ready, reset and skip check
 * ensureOpen first, and SQLExceptions from the CLOB surface as IOExceptions.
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

    public class OracleClobReader : Reader
    {
        [JavaFlags(0)]
        public CLOB clob;
        [JavaFlags(0)]
        public DBAccess db_access;
        [JavaFlags(0)]
        public DBConversion db_conversion;
        [JavaFlags(0)]
        public long lob_offset;
        /// <summary>
        /// 1-based CLOB position saved by mark; -1 means no mark, which makes reset throw.
        /// </summary>
        [JavaFlags(0)]
        public long markedChar;
        [JavaFlags(0)]
        public char[] buf;
        /// <summary>
        /// Index in buf of the next unread character; pos equal to count means the buffer is
        /// drained and the next needChars fetches.
        /// </summary>
        [JavaFlags(0)]
        public int pos;
        [JavaFlags(0)]
        public int count;
        [JavaFlags(0)]
        public int chunkSize;
        [JavaFlags(0)]
        public bool isClosed;
        /// <summary>
        /// Set once a fetch returns fewer than chunkSize characters; needChars then stops asking
        /// the CLOB.
        /// </summary>
        [JavaFlags(0)]
        public bool endOfStream;

        /// <summary>
        /// Uses a third of the connection's default stream chunk size as chunkSize, by integer
        /// division, so 30000 gives 10000 characters, and starts at offset 1.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobReader(CLOB clob_) : this(clob_, clob_.getConnection().db_access.getDefaultStreamChunkSize() / 3)
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobReader(CLOB clob_, int chunkSize_) : this(clob_, chunkSize_, 1L)
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobReader(CLOB clob_, int chunkSize_, long offset)
        {
            // Refuses a CLOB without a connection along with null CLOBs, non-positive chunk sizes
            // and offsets below 1, since positions start at 1.
            if (((((clob_ == null) || (chunkSize_ <= 0)) || (clob_.getConnection() == null)) || (offset < 1L)))
            {
                IllegalArgumentException exception = new IllegalArgumentException("Illegal Arguments");
                throw exception;
            }
            this.db_access = clob_.getConnection().db_access;
            this.db_conversion = clob_.getConnection().conversion; this.clob = clob_;
            this.lob_offset = offset; this.markedChar = -1L; this.buf = new char[chunkSize_]; this.pos = this.count = 0; this.chunkSize = chunkSize_; this.isClosed = false;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override int read(char[] cbuf, int off, int len)
        {
            this.ensureOpen();
            // -1 is returned only when no character is available at the start; a later empty
            // refill ends the loop with a partial count.
            if (this.needChars() == false)
            {
                return -1;
            }
            int offset = off;
            // end is clamped to the array: with a 10-character cbuf, off 4 and len 20, at most six
            // characters are read.
            int end = off + java.lang.Math.min(len, cbuf.Length - off);
            offset += this.writeChars(cbuf, offset, end - offset);
            while ((offset < end) && this.needChars())
            {
                offset += this.writeChars(cbuf, offset, end - offset);
            }
            return (offset - off);
        }

        [JavaFlags(4), JavaThrownExceptions("1;java/io/IOException;")]
        public virtual bool needChars()
        {
            this.ensureOpen();
            if (this.pos >= this.count)
            {
                if (this.endOfStream == false)
                {
                    try
                    {
                        // getChars fills buf from lob_offset and returns how many characters it
                        // placed, which becomes count.
                        this.count = this.clob.getChars(this.lob_offset, this.chunkSize, this.buf);
                        // A short chunk marks the end so that, once drained, needChars returns
                        // false without another CLOB call.
                        if (this.count < this.chunkSize)
                        {
                            this.endOfStream = true;
                        }
                        // pos is reset with every fetch, so an empty one leaves an empty buffer;
                        // lob_offset changes only when characters arrived, which keeps it equal
                        // to the offset just after the buffered chunk.
                        this.pos = 0;
                        if (this.count <= 0)
                        {
                            return false;
                        }
                        this.lob_offset += this.count;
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

        [JavaFlags(4)]
        public virtual int writeChars(char[] cbuf, int off, int len)
        {
            // Copies only what remains buffered; read loops with needChars for the rest.
            int num = java.lang.Math.min(len, this.count - this.pos);
            Array.Copy(this.buf, this.pos, cbuf, off, num);
            this.pos += num;
            return num;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override bool ready()
        {
            this.ensureOpen();
            // True only when unread characters are already buffered; the CLOB is not queried, so
            // false does not mean end of data.
            if (this.pos >= this.count)
            {
                return false;
            }
            return true;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void close()
        {
            // Only sets the flag; later calls that check ensureOpen then fail with an IOException.
            this.isClosed = true;
        }

        [JavaFlags(0), JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void ensureOpen()
        {
            try
            {
                if (this.isClosed == true)
                {
                    // Raises a driver error through DBError when the reader is closed and rethrows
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

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void mark(int limit)
        {
            if (limit < 0)
            {
                IllegalArgumentException exception = new IllegalArgumentException("Read-ahead limit < 0");
                throw exception;
            }
            // lob_offset minus count is the CLOB position of buf[0], and adding pos gives the next
            // unread character: with lob_offset 201, count 100 and pos 25 the mark is 126. The
            // limit is only checked for being negative.
            this.markedChar = (this.lob_offset - this.count) + this.pos;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void reset()
        {
            this.ensureOpen();
            if (this.markedChar < 0L)
            {
                IOException exception = new IOException("Mark invalid or stream not marked.");
                throw exception;
            }
            this.lob_offset = this.markedChar;
            // Draining the buffer makes the next needChars fetch from the marked position, and
            // clearing endOfStream lets it fetch even after the end was reached; the mark stays,
            // so reset may be repeated.
            this.pos = this.count; this.endOfStream = false;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override long skip(long num)
        {
            this.ensureOpen();
            long skipped = 0L;
            // If enough characters are buffered, only pos moves.
            if (((this.count - this.pos) >= num))
            {
                this.pos = (int)(this.pos + num);
                skipped += num;
                return skipped;
            }
            skipped += this.count - this.pos;
            this.pos = this.count;
            try
            {
                // Characters from lob_offset to the end of the CLOB, inclusive, since positions
                // are 1-based.
                long remaining = (this.clob.length() - this.lob_offset) + 1L;
                // Worked case: length 300, lob_offset 201, 30 unread and num 50 give skipped 30
                // and remaining 100, which covers the 20 still needed, so lob_offset becomes 221
                // and 50 is returned; if num exceeds what is left, lob_offset moves to length + 1
                // and the skip stops at the CLOB's end.
                if (remaining >= (num - skipped))
                {
                    this.lob_offset += num - skipped;
                    skipped += num - skipped;
                }
                else
                {
                    this.lob_offset += remaining;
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
