/*
 * Reader that turns bytes from an InputStream into chars, either as hex digits for raw bytes
 * (conversion 8) or by decoding database CHAR or NCHAR bytes (conversion 9). read copies chars
 * from the buffered buf into the caller's array and calls needChars whenever that buffer is empty.
 * needChars reads into byteBuf, decodes into buf, and resets pos and count. Bytes that end a chunk
 * mid-character are moved to the front of byteBuf and completed by the next read. Driver errors
 * raised as SQLException reach read callers as IOException.
 */
using System;
using System.IO;
using vjm = com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
    public class OracleConversionReader : java.io.Reader
    {
        [vjm.JavaFlags(24)]
        public const int CHUNK_SIZE = 4096;
        [vjm.JavaFlags(0)]
        public oracle.jdbc.dbaccess.DBConversion db_conversion;
        [vjm.JavaFlags(0)]
        public int conversion;
        [vjm.JavaFlags(0)]
        public java.io.InputStream istream;
        /// <summary>
        /// Decoded chars waiting to be returned; pos and count bound the unread part.
        /// </summary>
        [vjm.JavaFlags(0)]
        public char[] buf;
        [vjm.JavaFlags(0)]
        public sbyte[] byteBuf;
        [vjm.JavaFlags(0)]
        public int pos;
        [vjm.JavaFlags(0)]
        public int count;
        /// <summary>
        /// Trailing bytes of the last chunk that did not yet form a whole char; they stay at the
        /// start of byteBuf.
        /// </summary>
        [vjm.JavaFlags(0)]
        public int numUnconvertedBytes;
        [vjm.JavaFlags(0)]
        public bool isClosed;
        [vjm.JavaFlags(0)]
        public bool endOfStream;
        private short csform;

        [vjm.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleConversionReader(oracle.jdbc.dbaccess.DBConversion dbConversion, java.io.InputStream input, int conversionType)
        {
            // Rejects null arguments and any conversion other than 8 or 9 with driver error 68.
            if (dbConversion == null || input == null || conversionType != 8 && conversionType != 9)
            {
                oracle.jdbc.dbaccess.DBError.throwSqlException(68, null);
            }

            this.db_conversion = dbConversion;
            this.conversion = conversionType;
            this.istream = input;
            this.count = 0;
            this.pos = 0;
            this.numUnconvertedBytes = 0;
            this.isClosed = false;
            if (conversionType == 8)
            {
                // 2048 raw bytes become 4096 hex chars, filling buf exactly.
                this.byteBuf = new sbyte[2048];
                this.buf = new char[CHUNK_SIZE];
            }
            else if (conversionType == 9)
            {
                this.byteBuf = new sbyte[CHUNK_SIZE];
                this.buf = new char[CHUNK_SIZE];
            }
        }

        public virtual void setFormOfUse(short form)
        {
            this.csform = form;
        }

        /// <summary>
        /// Fills target from offset with up to length chars, clamped to target's end, and refills
        /// as often as needed. Returns -1 only when no chars are available at all. For example,
        /// length 10000 with 4096 chars per fill copies 4096 + 4096 + 1808 chars over three fills.
        /// </summary>
        [vjm.JavaThrownExceptions("1;java/io/IOException;")]
        public override int read(char[] target, int offset, int length)
        {
            this.ensureOpen();
            if (!this.needChars())
            {
                return -1;
            }
            else
            {
                int current = offset;
                int end = current + Math.Min(length, target.Length - offset);
                current += this.writeChars(target, current, end - current);
                // Stops early once the stream is exhausted, so the count returned can be below
                // length.
                for (; current < end && this.needChars(); current += this.writeChars(target, current, end - current))
                {
                }

                return current - offset;
            }
        }

        /// <summary>
        /// Refills buf when every buffered char has been read; returns true while chars remain and
        /// false once the stream is exhausted.
        /// </summary>
        [vjm.JavaFlags(4)]
        [vjm.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual bool needChars()
        {
            this.ensureOpen();
            if (this.pos >= this.count)
            {
                if (!this.endOfStream)
                {
                    try
                    {
                        // Reads after the kept bytes so a split character is completed before
                        // decoding.
                        int bytesRead = this.istream.read(this.byteBuf, this.numUnconvertedBytes, this.byteBuf.Length - this.numUnconvertedBytes);
                        if (bytesRead == -1)
                        {
                            this.endOfStream = true;
                            this.istream.close();

                            // A partial character at the end of the stream cannot be decoded, so
                            // driver error 55 is raised.
                            if (this.numUnconvertedBytes != 0)
                            {
                                oracle.jdbc.dbaccess.DBError.throwSqlException(55, null);
                            }
                        }

                        // At end of stream with nothing kept, this gives -1 and the method returns
                        // false.
                        bytesRead += this.numUnconvertedBytes;
                        if (bytesRead > 0)
                        {
                            switch (conversion)
                            {
                                case 8:
                                    this.count = oracle.jdbc.dbaccess.DBConversion.RAWBytesToHexChars(this.byteBuf, bytesRead, this.buf);
                                    break;
                                case 9:
                                    // The array carries the byte count in and the count of
                                    // undecoded trailing bytes out; form of use 2 decodes as
                                    // NCHAR, any other value as CHAR.
                                    int[] remaining = new int[] { bytesRead };
                                    if (this.csform == 2)
                                    {
                                        this.count = this.db_conversion.NCHARBytesToJavaChars(this.byteBuf, remaining, this.buf);
                                    }
                                    else
                                    {
                                        this.count = this.db_conversion.CHARBytesToJavaChars(this.byteBuf, remaining, this.buf);
                                    }

                                    this.numUnconvertedBytes = remaining[0];

                                    for (int i = 0; i < this.numUnconvertedBytes; ++i)
                                    {
                                        this.byteBuf[i] = this.byteBuf[bytesRead - this.numUnconvertedBytes + i];
                                    }
                                    break;
                                default:
                                    oracle.jdbc.dbaccess.DBError.throwSqlException(23, null);
                                    break;
                            }

                            // A fill that decodes no chars reads again while the stream has not
                            // ended.
                            if (this.count > 0)
                            {
                                this.pos = 0;

                                return true;
                            }
                            else if (!this.endOfStream)
                            {
                                return this.needChars();
                            }
                        }
                    }
                    catch (java.sql.SQLException ex)
                    {
                        java.io.IOException ioException = new java.io.IOException(ex.getMessage());
                        throw ioException;
                    }

                    return false;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Copies at most the unread chars in buf and advances pos; returns 0 when buf is empty.
        /// </summary>
        [vjm.JavaFlags(4)]
        public virtual int writeChars(char[] target, int offset, int length)
        {
            int copied = Math.Min(length, this.count - this.pos);
            Array.Copy(this.buf, this.pos, target, offset, copied);
            this.pos += copied;
            return copied;
        }

        [vjm.JavaThrownExceptions("1;java/io/IOException;")]
        public override bool ready()
        {
            // Reports only chars already buffered; it never reads the stream.
            this.ensureOpen();
            return this.pos < this.count;
        }

        [vjm.JavaThrownExceptions("1;java/io/IOException;")]
        public override void close()
        {
            // Only the first call closes the stream; later calls do nothing.
            if (!this.isClosed)
            {
                this.isClosed = true;
                this.istream.close();
            }
        }

        /// <summary>
        /// Driver error 57 is raised as SQLException and rethrown as IOException with the same
        /// message.
        /// </summary>
        [vjm.JavaFlags(0)]
        [vjm.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual void ensureOpen()
        {
            try
            {
                if (this.isClosed)
                {
                    oracle.jdbc.dbaccess.DBError.throwSqlException(57, null);
                }
            }
            catch (java.sql.SQLException ex)
            {
                java.io.IOException ioException = new java.io.IOException(ex.getMessage());
                throw ioException;
            }
        }
    }
}
