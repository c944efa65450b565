/*
 * Supplies a byte stream whose contents are a converted form of a source InputStream or Reader,
 * refilling the inherited buf one chunk at a time. needBytes is the refill hook. When the bytes
 * between pos and count are used up, it reads the next chunk and passes it through the conversion
 * chosen by the conversion code. It writes the result into buf and resets pos to 0. The
 * constructor sizes convbuf and java_chars per conversion so a chunk's converted output stays
 * within CHUNK_SIZE bytes. In the CHAR-decoding conversions, bytes that end a chunk mid-character
 * are kept for the next read, and a nonzero max_size caps how much source is read in total.
 */
using System;
using System.IO;
using vjm = com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
    public class OracleConversionInputStream : OracleBufferedStream
    {
        [vjm.JavaFlags(24)]
        public const int CHUNK_SIZE = 4096;
        /// <summary>
        /// Database character-set converter used by the CHAR conversions; the sizing for
        /// conversions 4 and 7 also asks it for the maximum bytes per character.
        /// </summary>
        [vjm.JavaFlags(0)]
        public oracle.jdbc.dbaccess.DBConversion converter;
        /// <summary>
        /// Conversion code fixed at construction; it picks both the buffer sizes in the constructor
        /// and the branch taken on each refill.
        /// </summary>
        [vjm.JavaFlags(0)]
        public int conversion;
        [vjm.JavaFlags(0)]
        public java.io.InputStream istream;
        [vjm.JavaFlags(0)]
        public java.io.Reader reader;
        [vjm.JavaFlags(0)]
        public sbyte[] convbuf;
        [vjm.JavaFlags(0)]
        public char[] java_chars;
        /// <summary>
        /// Cap on source units read in total, counting bytes from the stream or chars from the
        /// reader; 0 means no cap.
        /// </summary>
        [vjm.JavaFlags(0)]
        public int max_size;
        /// <summary>
        /// Source units read so far, checked against max_size before each read.
        /// </summary>
        [vjm.JavaFlags(0)]
        public int total_size;
        /// <summary>
        /// Trailing bytes of the last chunk that did not form a whole character; they sit at the
        /// start of convbuf, and the next read appends after them.
        /// </summary>
        [vjm.JavaFlags(0)]
        public int numUnconvertedBytes;
        /// <summary>
        /// Set once the stream returns -1 or max_size is reached; after that needBytesFromStream
        /// returns false without reading.
        /// </summary>
        [vjm.JavaFlags(0)]
        public bool endOfStream;
        /// <summary>
        /// Form of use set by setFormOfUse; on the reader path a value of 2 selects NCHAR output
        /// instead of CHAR.
        /// </summary>
        private short csform;

        /// <summary>
        /// Starts with max_size 0, so the source is read until it ends.
        /// </summary>
        public OracleConversionInputStream(oracle.jdbc.dbaccess.DBConversion dbConversion, java.io.InputStream input, int conversionType)
            : base(CHUNK_SIZE)
        {
            this.istream = input;
            this.conversion = conversionType;
            this.converter = dbConversion;
            this.max_size = 0;
            this.total_size = 0;
            this.numUnconvertedBytes = 0;
            this.endOfStream = false;
            int charCount;
            switch (conversionType)
            {
                case 0:
                    // ASCII output takes one byte per char.
                    this.java_chars = new char[CHUNK_SIZE];
                    this.convbuf = new sbyte[CHUNK_SIZE];
                    break;
                case 1:
                    // UCS-2 output takes two bytes per char, so 2048 chars give at most 4096
                    // bytes.
                    this.convbuf = new sbyte[2048];
                    this.java_chars = new char[2048];
                    break;
                case 2:
                    // Each raw byte becomes two hex chars: 2048 bytes give 4096 hex chars, then
                    // 4096 ASCII bytes.
                    this.convbuf = new sbyte[2048];
                    this.java_chars = new char[CHUNK_SIZE];
                    break;
                case 3:
                    // 1024 raw bytes give 2048 hex chars, which become 4096 UCS-2 bytes.
                    this.convbuf = new sbyte[1024];
                    this.java_chars = new char[2048];
                    break;
                case 4:
                    // Sized from the widest character in the database set. With a maximum of 3
                    // bytes per char, charCount is 4096 / 3 = 1365 and convbuf holds 2730 UCS-2
                    // bytes, which is 1365 chars. The output is then at most 1365 × 3 = 4095
                    // bytes.
                    charCount = CHUNK_SIZE / this.converter.getMaxCharbyteSize();
                    this.convbuf = new sbyte[charCount * 2];
                    this.java_chars = new char[charCount];
                    break;
                case 5:
                    // ASCII input gives one char per byte; a UCS-2 database set doubles the
                    // output, so only 2048 bytes are read per chunk.
                    if (this.converter.isUcs2CharSet())
                    {
                        this.convbuf = new sbyte[2048];
                        this.java_chars = new char[2048];
                    }
                    else
                    {
                        this.convbuf = new sbyte[CHUNK_SIZE];
                        this.java_chars = new char[CHUNK_SIZE];
                    }
                    break;
                case 7:
                    // This conversion is handled on the reader path, which encodes chars from the
                    // Reader straight into buf, so no convbuf is allocated.
                    charCount = CHUNK_SIZE / this.converter.getMaxCharbyteSize();
                    this.java_chars = new char[charCount];
                    break;
                default:
                    this.convbuf = new sbyte[CHUNK_SIZE];
                    this.java_chars = new char[CHUNK_SIZE];
                    break;
            }
        }

        /// <summary>
        /// Same as the first constructor, but limits the total bytes read from input to maxSize.
        /// </summary>
        public OracleConversionInputStream(oracle.jdbc.dbaccess.DBConversion dbConversion, java.io.InputStream input, int conversionType, int maxSize)
            : this(dbConversion, input, conversionType)
        {
            this.max_size = maxSize;
            this.total_size = 0;
        }

        /// <summary>
        /// Passes a null stream so needBytes takes the reader path; maxSize limits the chars read
        /// from input.
        /// </summary>
        public OracleConversionInputStream(oracle.jdbc.dbaccess.DBConversion dbConversion, java.io.Reader input, int conversionType, int maxSize)
            : this(dbConversion, (java.io.InputStream)null, conversionType)
        {
            this.reader = input;
            this.max_size = maxSize;
            this.total_size = 0;
        }

        /// <summary>
        /// Must be called before reading to affect the CHAR or NCHAR choice on the reader path.
        /// </summary>
        public virtual void setFormOfUse(short form)
        {
            this.csform = form;
        }

        [vjm.JavaThrownExceptions("1;java/io/IOException;")]
        public override bool needBytes()
        {
            // Order matters: a closed stream never refills, and bytes still buffered are served
            // before any new read.
            if (this.closed)
            {
                return false;
            }
            else if (this.pos < this.count)
            {
                return true;
            }
            else if (this.istream != null)
            {
                return this.needBytesFromStream();
            }
            else
            {
                // With neither a stream nor a reader there is nothing to read, so this returns
                // false.
                return this.reader != null && this.needBytesFromReader();
            }
        }

        /// <summary>
        /// Reads at most one java_chars buffer of chars, limited to what max_size still allows,
        /// then encodes them into buf and resets pos. For example, with java_chars of 1365 and
        /// max_size 5000 after one full read, toRead is min(3635, 1365) = 1365.
        /// </summary>
        [vjm.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual bool needBytesFromReader()
        {
            try
            {
                int toRead = 0;
                if (this.max_size == 0)
                {
                    toRead = this.java_chars.Length;
                }
                else
                {
                    toRead = Math.Min(this.max_size - this.total_size, this.java_chars.Length);
                }

                // Reached when max_size is set and total_size has hit it; returning false ends the
                // data even if the reader holds more.
                if (toRead <= 0)
                {
                    this.reader.close();
                    this.close();

                    return false;
                }

                int charsRead = this.reader.read(this.java_chars, 0, toRead);
                if (charsRead == -1)
                {
                    this.reader.close();
                    this.close();

                    return false;
                }

                this.total_size += charsRead;
                switch (conversion)
                {
                    case 7:
                        // Form of use 2 encodes as NCHAR bytes; any other value encodes as CHAR
                        // bytes.
                        if (this.csform == 2)
                        {
                            this.count = this.converter.javaCharsToNCHARBytes(this.java_chars, charsRead, this.buf);
                        }
                        else
                        {
                            this.count = this.converter.javaCharsToCHARBytes(this.java_chars, charsRead, this.buf);
                        }
                        break;
                    default:
                        Array.Copy(this.convbuf, 0, this.buf, 0, charsRead);
                        this.count = charsRead;
                        break;
                }
            }
            catch (java.sql.SQLException ex)
            {
                // Converter SQLExceptions surface as IOException with the same message, so callers
                // of this stream only handle IOException.
                java.io.IOException ioException = new java.io.IOException(ex.getMessage());
                throw ioException;
            }

            this.pos = 0;

            return true;
        }

        /// <summary>
        /// Reads the next chunk into convbuf after any kept bytes, converts it according to
        /// conversion, and leaves the result in buf from pos 0. It returns false once endOfStream
        /// is set or nothing was read.
        /// </summary>
        [vjm.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual bool needBytesFromStream()
        {
            if (!this.endOfStream)
            {
                try
                {
                    int toRead = 0;
                    if (this.max_size == 0)
                    {
                        toRead = this.convbuf.Length;
                    }
                    else
                    {
                        toRead = Math.Min(this.max_size - this.total_size, this.convbuf.Length);
                    }

                    int bytesRead = 0;
                    // Cap reached: marks the end and closes the source. Raises driver error 55 if
                    // a partial character is still kept, since it can never be completed.
                    if (toRead <= 0)
                    {
                        this.endOfStream = true;
                        this.istream.close();

                        if (this.numUnconvertedBytes != 0)
                        {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(55, null);
                        }
                    }
                    else
                    {
                        // Reads after any bytes kept from the last chunk, so a split character is
                        // completed before conversion; the kept bytes were already counted.
                        bytesRead = this.istream.read(this.convbuf, this.numUnconvertedBytes, Math.Min(toRead, this.convbuf.Length - this.numUnconvertedBytes));
                    }

                    if (bytesRead == -1)
                    {
                        this.endOfStream = true;
                        this.istream.close();

                        if (this.numUnconvertedBytes != 0)
                        {
                            oracle.jdbc.dbaccess.DBError.throwSqlException(55, null);
                        }
                    }
                    else
                    {
                        // Only the bytes just read count toward total_size; the kept bytes are
                        // then added to this chunk.
                        this.total_size += bytesRead;
                        bytesRead += this.numUnconvertedBytes;
                    }

                    // A read of 0 bytes with nothing kept ends this refill without converting;
                    // endOfStream stays false, so a later call reads again.
                    if (bytesRead <= 0)
                    {
                        return false;
                    }

                    int[] remaining;
                    int charCount;
                    int i;
                    int hexCount;
                    switch (conversion)
                    {
                        case 0:
                            // The one-element array passes the byte count in and, as used below,
                            // holds the number of trailing unconverted bytes on return. For
                            // example, 4096 bytes whose last 2 begin a character give remaining 2.
                            // Bytes 4094 and 4095 then move to 0 and 1, and the next read starts
                            // at offset 2.
                            remaining = new int[] { bytesRead };
                            charCount = this.converter.CHARBytesToJavaChars(this.convbuf, remaining, this.java_chars);
                            this.numUnconvertedBytes = remaining[0];

                            for (i = 0; i < this.numUnconvertedBytes; ++i)
                            {
                                this.convbuf[i] = this.convbuf[bytesRead - this.numUnconvertedBytes + i];
                            }

                            this.count = oracle.jdbc.dbaccess.DBConversion.javaCharsToAsciiBytes(this.java_chars, charCount, this.buf);
                            break;
                        case 1:
                            remaining = new int[] { bytesRead };
                            charCount = this.converter.CHARBytesToJavaChars(this.convbuf, remaining, this.java_chars);
                            this.numUnconvertedBytes = remaining[0];

                            for (i = 0; i < this.numUnconvertedBytes; ++i)
                            {
                                this.convbuf[i] = this.convbuf[bytesRead - this.numUnconvertedBytes + i];
                            }

                            this.count = oracle.jdbc.dbaccess.DBConversion.javaCharsToUcs2Bytes(this.java_chars, charCount, this.buf);
                            break;
                        case 2:
                            // hexCount is the number of hex chars produced; raw data has no
                            // multibyte characters, so nothing is kept.
                            hexCount = oracle.jdbc.dbaccess.DBConversion.RAWBytesToHexChars(this.convbuf, bytesRead, this.java_chars);
                            this.count = oracle.jdbc.dbaccess.DBConversion.javaCharsToAsciiBytes(this.java_chars, hexCount, this.buf);
                            break;
                        case 3:
                            hexCount = oracle.jdbc.dbaccess.DBConversion.RAWBytesToHexChars(this.convbuf, bytesRead, this.java_chars);
                            this.count = oracle.jdbc.dbaccess.DBConversion.javaCharsToUcs2Bytes(this.java_chars, hexCount, this.buf);
                            break;
                        case 4:
                            // Here hexCount holds the decoded char count, not a count of hex
                            // digits.
                            hexCount = oracle.jdbc.dbaccess.DBConversion.ucs2BytesToJavaChars(this.convbuf, bytesRead, this.java_chars);
                            this.count = this.converter.javaCharsToCHARBytes(this.java_chars, hexCount, this.buf);
                            break;
                        case 5:
                            // The returned count is not used; bytesRead serves as the char count
                            // because each ASCII byte gives one char.
                            oracle.jdbc.dbaccess.DBConversion.asciiBytesToJavaChars(this.convbuf, bytesRead, this.java_chars);
                            this.count = this.converter.javaCharsToCHARBytes(this.java_chars, bytesRead, this.buf);
                            break;
                        default:
                            Array.Copy(this.convbuf, 0, this.buf, 0, bytesRead);
                            this.count = bytesRead;
                            break;
                    }
                }
                catch (java.sql.SQLException ex)
                {
                    java.io.IOException ioException = new java.io.IOException(ex.getMessage());
                    throw ioException;
                }

                // pos is reset only after buf holds the new chunk, so reading restarts at its
                // first byte.
                this.pos = 0;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
