/*
 * Fetches a URL's bytes through the resource reader and turns them into text, choosing the
 * encoding from a byte-order mark.
 */
using elmevio.htmlparser.parser.css.textloader.chardecoder;
using elmevio.htmlparser.resourcereader;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.textloader
{
    public class TextLoader
    {
        private readonly ResourceReader resReader;

        public TextLoader(ResourceReader resReader)
        {
            this.resReader = resReader;
        }

        /// <summary>
        /// Returns null when the read fails or the chosen charset can't be decoded.
        /// </summary>
        public virtual string tryDownload(string url)
        {
            SchemaBinary schemaBinary = resReader.tryReadURL(url);
            if (schemaBinary == null)
            {
                return null;
            }

            sbyte[] resBytes = schemaBinary.get();
            return BOMCharDecoder.tryCreatingString(resBytes);
        }
    }
}
