/*
 * Writes text and bytes to a buffered stream while counting them, so each write returns the byte
 * offset where its data began. Every call locks one Monitor. write and flush catch IO errors and
 * hand them to Err.info, while close lets them reach the caller.
 */
namespace elmevio.pdfgenerator.utils {
    using ocean.common;
    public class TextFileWriter {
        public const int BUF_SIZE = 128 * 1024;
        public readonly java.io.BufferedOutputStream output;
        /// <summary>
        /// Counts the bytes accepted by output so far, and rises only after a write call returns.
        /// </summary>
        private int offset;
        private readonly Monitor @lock = new Monitor();
        public TextFileWriter(java.io.BufferedOutputStream output) {
            this.output = output;
            offset = 0;
        }
        public virtual void flush() {
            lock (@lock) {
                try {
                    output.flush();
                } catch (java.io.IOException e) {
                    Err.info(e);
                }
            }
        }
        public virtual void close() {
            lock (@lock) {
                output.flush();
                output.close();
            }
        }
        public virtual int write(string str) {
            lock (@lock) {
                int startOffset = offset;
                try {
                    int j;
                    for (j = 0; j < str.Length; j++) {
                        // Each char goes out as one byte, because write(int) keeps only the low
                        // eight bits. Characters above U+00FF are cut down this way, and offset
                        // still grows by one per char.
                        output.write(str[j]);
                        offset++;
                    }
                } catch (java.io.IOException e) {
                    Err.info(e);
                }
                return startOffset;
            }
        }
        public virtual int write(sbyte[] bb) {
            lock (@lock) {
                int startOffset = offset;
                try {
                    output.write(bb);
                    // A failed array write leaves offset unchanged.
                    offset += bb.Length;
                } catch (java.io.IOException e) {
                    Err.info(e);
                }
                return startOffset;
            }
        }
        public virtual int write(elmevio.pdfgenerator.utils.ByteArrayContainer ba) {
            lock (@lock) {
                int startOffset = offset;
                try {
                    output.write(ba.content, ba.off, ba.count);
                    offset += ba.count;
                } catch (java.io.IOException e) {
                    Err.info(e);
                }
                return startOffset;
            }
        }
    }
}
