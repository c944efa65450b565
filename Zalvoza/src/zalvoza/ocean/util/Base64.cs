/*
 * Streams bytes to line-broken Base64 text and decodes Base64 text pushed in chunks back to bytes.
 * The Encoder reads input in blocks of 3*buf_size bytes, turns each block into 4*buf_size
 * characters with the shared enc table, and writes them in LINE_LEN-character lines, padding a
 * final partial group with '='. PushDecoder takes characters through repeated write calls and maps
 * them to six-bit values with the shared dec table. It emits decoded bytes each time its value
 * buffer fills, and close flushes the rest and closes the output stream.
 */
using java.io;

namespace zalvoza.ocean.util
{
public partial class Base64
{
    public partial class Encoder
    {
        /// <summary>
        /// With BUF_SIZE 19 each block is 57 bytes in and 76 characters out, exactly one LINE_LEN
        /// line.
        /// </summary>
        public static void copyToBase64(InputStream in_, Writer out_ )
        {
            copyToBase64(in_, out_, BUF_SIZE);
        }

        public static void copyToBase64(InputStream in_, Writer out_ , 
            int buf_size) 
        {
            // Sizing both buffers from buf_size makes a full block encode to exactly 4*buf_size
            // characters with no padding.
            int bytes_per_line = 3 * buf_size;
            int chars_per_line = 4 * buf_size;

            sbyte[] bin = new sbyte[bytes_per_line];

            char[] chars = new char[chars_per_line];

            // A newline is written before any data, so the encoded text starts on a fresh line.
            out_.write('\n');
            for(;;){
                int bytes = readBin(in_, bin);

                // readBin only comes back short at end of input, so a full buffer means more may
                // follow and any shorter count is the last block.
                if (bytes == bin.Length) {
                    bin_to_base64(bin, chars, bin.Length);
                    write(out_, chars, chars.Length);
                } else {
                    // Worked example with 10 bytes left: full_chars is 3 complete groups,
                    // full_aligned_chars is 12 and rest is 1.
                    int full_chars = bytes / 3;
                    int full_aligned_chars = 4 * full_chars;
                    int rest = bytes % 3;

                    int added;
                    // When the input length is a multiple of 3*buf_size, bytes is 0 here, nothing
                    // is encoded and write emits only a newline.
                    if (rest == 0) {
                        added = 3 * full_chars;
                        bin_to_base64(bin, chars, added);
                        write(out_, chars, full_aligned_chars);
                    } else {

                        // Continuing the example, added is 12, so bytes 10 and 11 are zeroed and
                        // the partial group encodes as if its missing bits were 0, giving 16
                        // characters.
                        added = 3 * (full_chars + 1);

                        for (int i = bytes; i < added; i++) {
                            bin[i] = 0;
                        }
                        bin_to_base64(bin, chars, added);

                        // Only the 12 characters of complete groups go through write;
                        // outputBase64end then appends chars 12 and 13 plus "==" with no newline
                        // after them.
                        write(out_, chars, full_aligned_chars);
                        
                        outputBase64end(out_, chars, full_aligned_chars, rest);
                    }
                    break;
                }
            }
        }

        private static  void  bin_to_base64(sbyte[] bin, char[] chars, int n)
        {
            // Every 3 bytes give 4 characters of 6 bits each; n is a multiple of 3.
            for (int i = 0, j = 0; i < n; i += 3, j += 4)
            {
                // Masking with 0xff undoes sbyte sign extension, so the three bytes form one
                // 24-bit value, which is cut into four indexes into enc.
                int b = ((bin[i] & 0xff) << 16) | ((bin[i + 1] & 0xff) << 8) | (bin[i + 2] & 0xff);
                chars[j] = Base64.enc[(b >> 18) & 63];
                chars[j + 1] = Base64.enc[(b >> 12) & 63];
                chars[j + 2] = Base64.enc[(b >> 6) & 63];
                chars[j + 3] = Base64.enc[b & 63];
            }
        }

        private static void write(Writer out_, char[] chars, int len) 
           
        {
            // With len 76 the loop does not run and one full line plus newline is written; with
            // len 0 only the newline is written.
            int line_len = Base64.LINE_LEN;
            int i = 0;
            for(; i < len -line_len;i += line_len) {
                out_.write(chars, i, line_len);
                out_.write('\n');
            }
            out_.write(chars, i, len - i );
            out_.write('\n');
        }

        
        private static int readBin(InputStream in_, sbyte[] arr) 
           
        {
            // A single read may return fewer bytes than asked, so reading repeats until arr is
            // full or EOF; the result is the count actually stored.
            int offset = 0;
            int max = arr.Length;
            while(offset < max) {
                int read = in_.read(arr, offset, max - offset);
                if (read == EOF) {
                    return offset;
                }
                offset += read;
            }
            return offset;
        }
        
        
        private static void outputBase64end(Writer out_, char[] chars, int j, 
            int r) 
           
        {
            // r is the count of leftover bytes: one byte needs two characters and two bytes need
            // three, and '=' fills each group out to four.
            if (r == 1) {
                out_.write(chars[j]);
                out_.write(chars[j + 1]);
                out_.write("==");
            }
            if (r == 2) {
                out_.write(chars[j]);
                out_.write(chars[j + 1]);
                out_.write(chars[j + 2]);
                out_.write('=');
            }
        }
    }
    
    public partial class PushDecoder
    {
        private readonly OutputStream out_;

        /// <summary>
        /// bin holds decoded bytes and chars holds six-bit values, not characters.
        /// </summary>
        private sbyte[] bin;
        
        private sbyte[] chars;

        private int buf_size;

        private int nChars;
        
        /// <summary>
        /// r counts the '=' characters accepted since the last non-padding character.
        /// </summary>
        private int r;

        private bool closed;

        private void initBuf(int buf_size)
        {
            this.buf_size = buf_size;
            
            int bytes_size = 3 * buf_size;
            
            int chars_size = 4 * buf_size;

            bin = new sbyte[bytes_size];

            chars = new sbyte[chars_size];    
            
            nChars = r = 0;
            
            closed = false;
        }

        public  PushDecoder(OutputStream out_ , int buf_size)
        {
            this.out_ = out_;
            initBuf(buf_size);
        }

        public  PushDecoder(OutputStream out_)
        {
            this.out_ = out_;
            initBuf(BUF_SIZE);
        }

        public virtual void write(char[] ch, int start, int len) 
           
        {
            if (closed) {
                return;
            }
            for(int i = 0; i < len; i++) {
                char c = ch[start +i];
                // Characters above 128 or outside the alphabet, such as the newlines the encoder
                // writes, are skipped and leave r unchanged.
                if (((int) c) > 128  ||  dec[(int) c] == -1) { 
                    continue; // ignore , junk
                }
                             
                chars[nChars++] = dec[(int)c]; 
                          
                r = c != '=' ? 0 : r + 1;  // count the trailing =
                              
                // A full buffer decodes to 3*buf_size bytes, of which the last r are padding and
                // are not written; padding inside a full buffer also closes the output.
                if (nChars == chars.Length) {
                    base64_to_bin();
                    out_.write(bin, 0, bin.Length - r);
                    nChars = 0;

                    if (r > 0) {
                        out_.close();
                        closed = true;
                    }
                }
            }
        }

        private  void  base64_to_bin()
        {
            // Every 4 six-bit values give 3 bytes; nChars is a multiple of 4.
            for (int i = 0, j = 0; i < nChars; i += 4, j += 3)
            {
                // Each value is 0 to 63, so the four shifted together give 24 bits; each sbyte
                // cast keeps the low 8 bits of its shift.
                int b = (chars[i] << 18) | (chars[i + 1] << 12) | (chars[i + 2] << 6) | chars[i + 3];
                this.bin[j] = unchecked((sbyte)(b >> 16));
                this.bin[j + 1] = unchecked((sbyte)(b >> 8));
                this.bin[j + 2] = unchecked((sbyte)b);
            }
        }

        public virtual void close() 
           
        {
            if (closed) {
                return;
            }
            // Rounding nChars up to a multiple of 4 lets base64_to_bin take the last group; for
            // four characters ending in one '=', nChars is 4 and r is 1, so 3 - 1 = 2 bytes are
            // written.
            if (nChars % 4 != 0) {
                nChars += (4 - nChars % 4);
            }
            base64_to_bin();
            out_.write(bin, 0, (nChars / 4) * 3 - r);
            out_.close();
            closed = true;
        }
    }

    static Base64()
    {
        LINE_LEN = 76;
        BUF_SIZE = 19;
        // dec has 129 entries so any char code up to 128 can be looked up; alphabet characters map
        // to their position in enc, all others to -1.
        enc = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/".ToCharArray();
        dec = new sbyte[129];
        for (int i = 0; i < dec.Length; i++)
            dec[i] = -1;
        for (int i = 0; i < enc.Length; i++)
            dec[enc[i]] = (sbyte)i;
        // Padding decodes as zero bits; writeChar counts it to drop the extra bytes.
        dec['='] = 0;
    }

    private static int LINE_LEN;

    private static int BUF_SIZE;

    private const int EOF = -1;

    private static char[] enc;
    private static sbyte[] dec;

}

}
