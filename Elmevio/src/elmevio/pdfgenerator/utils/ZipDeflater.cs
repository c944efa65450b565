/*
 * Compresses byte ranges with one reusable java.util.zip.Deflater. Each deflate call sets the
 * input, finishes it and writes into the caller's buffer, so reset is needed before compressing
 * again, and end frees the deflater.
 */
namespace elmevio.pdfgenerator.utils {
    public class ZipDeflater {
        private java.util.zip.Deflater compresser;
        public virtual int deflate(elmevio.pdfgenerator.utils.ByteArrayContainer cb, sbyte[] output) {
            int result = this.doDeflate(cb.content, cb.off, cb.count, output);
            return result;
        }
        public virtual int deflate(sbyte[] input, sbyte[] output) {
            int result = this.doDeflate(input, 0, input.Length, output);
            return result;
        }
        private int doDeflate(sbyte[] input, int off, int count, sbyte[] output) {
            this.compresser.setInput(input, off, count);
            this.compresser.finish();
            // Returns the number of bytes written; if output is too small, only the first part of
            // the compressed data comes out.
            int result = this.compresser.deflate(output);
            return result;
        }
        public virtual void end() {
            this.compresser.end();
        }
        public virtual void reset() {
            this.compresser.reset();
        }
        public static void merge(sbyte[] input1, sbyte[] input2, sbyte[] output) {
            // When output cannot hold both inputs, nothing is copied and no error is raised.
            if ((input1.Length + input2.Length) <= output.Length) {
                java.lang.System.arraycopy(input1, 0, output, 0, input1.Length);
                java.lang.System.arraycopy(input2, 0, output, input1.Length, input2.Length);
            }
        }
        public static int countBufferSize(int srcSize) {
            // Adds five bytes for each started 32768-byte block: 100000 gives 100000 + 4 × 5 =
            // 100020.
            int result = srcSize + (srcSize / 32768 + 1) * 5;
            return result;
        }
        public ZipDeflater() {
            this.compresser = new java.util.zip.Deflater();
        }
    }
}
