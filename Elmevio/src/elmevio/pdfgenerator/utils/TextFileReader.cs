namespace elmevio.pdfgenerator.utils {
    using ocean.common;
    /// <summary>
    /// Line reader for the font metric (AFM) and glyph-name mapping files: one byte is one char,
    /// and a read error ends the text like the end of the file does.
    /// </summary>
    public class TextFileReader {
        private readonly java.io.BufferedReader input;
        private TextFileReader(java.io.BufferedReader input) {
            this.input = input;
        }
        /// <summary>
        /// Returns null when the stream cannot be read as text.
        /// </summary>
        public static TextFileReader tryCreate(java.io.InputStream @is) {
            try {
                return new TextFileReader(new java.io.BufferedReader(new java.io.InputStreamReader(@is, "ISO-8859-1")));
            } catch (java.io.IOException e) {
                Err.info(e);
                return null;
            }
        }
        /// <summary>
        /// The next line without its line end, or null at the end of the text.
        /// </summary>
        public virtual string readLine() {
            try {
                return input.readLine();
            } catch (java.io.IOException e) {
                Err.info(e);
                return null;
            }
        }
        public virtual void close() {
            try {
                input.close();
            } catch (java.io.IOException e) {
                Err.info(e);
            }
        }
    }
}
