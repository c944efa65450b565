/*
 * Base for a byte input stream served from a buffer that subclasses refill. buf holds count valid
 * bytes and pos is the next one to hand out; a subclass's needBytes override refills buf and
 * resets pos and count once pos reaches count. read and skip drive all reading through needBytes,
 * then writeBytes or flushBytes move pos through what was fetched. Here needBytes only throws, so
 * the class works only through a subclass that overrides it. isNull lets a subclass report a null
 * source, which then reads as end of stream, and marking is not supported at this level.
 */
namespace oracle.jdbc.driver
{
    using System;
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.cor;
    using java.io;

    public class OracleBufferedStream : InputStream
    {
        /// <summary>
        /// Holds the bytes from the last refill; only indices below count are valid.
        /// </summary>
        [JavaFlags(0)]
        public sbyte[] buf;
        /// <summary>
        /// Index in buf of the next unread byte; pos equal to count means the buffer is drained and
        /// the next needBytes must refill.
        /// </summary>
        [JavaFlags(0)]
        public int pos = 0;
        [JavaFlags(0)]
        public int count = 0;
        [JavaFlags(0)]
        public bool closed = false;
        [JavaFlags(0)]
        public int chunkSize;

        public OracleBufferedStream(int num)
        {
            // Buffer length and chunkSize come from the same number, so one refill can fill the
            // whole buffer.
            this.chunkSize = num; this.buf = new sbyte[num];
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void close()
        {
            // Only sets the flag; read, available and skip check it and report end of stream
            // rather than throwing.
            this.closed = true;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual bool needBytes()
        {
            IOException exception = new IOException("You should not call this method");
            throw exception;
        }

        public virtual int flushBytes(int num)
        {
            // Discards up to num buffered bytes without copying and never moves past count: for
            // pos 10, count 50 and num 100 it moves pos to 50 and returns 40.
            int flushed = (num <= (this.count - this.pos)) ? num : (this.count - this.pos);
            this.pos += flushed;
            return flushed;
        }

        public virtual int writeBytes(sbyte[] dest, int off, int len)
        {
            // Copies no more than the buffered bytes left, so callers loop with needBytes to get
            // more.
            int num = (len <= (this.count - this.pos)) ? len : (this.count - this.pos);
            Array.Copy(this.buf, this.pos, dest, off, num);
            this.pos += num;
            return num;
        }

        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/io/IOException;")]
        public override int read()
        {
            if (!this.closed && !this.isNull())
            {
                if (this.needBytes())
                {
                    // The mask turns the signed byte into 0..255, which keeps -1 free to mean end
                    // of stream.
                    return (this.buf[this.pos++] & 0xff);
                }
                return -1;
            }
            return -1;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override int read(sbyte[] b)
        {
            return this.read(b, 0, b.Length);
        }

        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/io/IOException;")]
        public override int read(sbyte[] b, int off, int len)
        {
            int offset = off;
            if (!this.closed && !this.isNull())
            {
                int end;
                // The end is capped by the array length: for off 0, len 5 and an 8-byte array, end
                // is 5.
                if (len > b.Length)
                {
                    end = offset + b.Length;
                }
                else
                {
                    end = offset + len;
                }
                // -1 is returned only when nothing at all can be read; once some bytes are copied,
                // a failed refill ends the loop and the partial count is returned.
                if (!this.needBytes())
                {
                    return -1;
                }
                offset += this.writeBytes(b, offset, end - offset);
                while ((offset < end) && this.needBytes())
                {
                    offset += this.writeBytes(b, offset, end - offset);
                }
                return (offset - off);
            }
            return -1;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override int available()
        {
            if ((this.closed || this.isNull()))
            {
                return 0;
            }
            // Counts only bytes already buffered, not those the source could still supply.
            return (this.count - this.pos);
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual bool isNull()
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public override void mark(int num)
        {
        }

        [MethodImpl(MethodImplOptions.Synchronized), JavaThrownExceptions("1;java/io/IOException;")]
        public override void reset()
        {
            IOException exception = new IOException("mark/reset not supported");
            throw exception;
        }

        public override bool markSupported()
        {
            return false;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public virtual long skip(int skippedbytes)
        {
            int skipped = 0;
            int toSkip = skippedbytes;
            if (this.closed || this.isNull())
            {
                return -1;
            }
            // An exhausted source gives -1 here rather than 0.
            if (!this.needBytes())
            {
                return -1;
            }
            // Each pass discards what is buffered and asks needBytes to refill, stopping at toSkip
            // or when the source ends.
            while ((skipped < toSkip) && this.needBytes())
            {
                skipped += this.flushBytes(toSkip - skipped);
            }
            return skipped;
        }
    }
}
