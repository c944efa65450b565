/*
 * Writes the ToUnicode CMap stream for a TrueType subset, mapping each glyph index in fontItems to
 * its Unicode code so that text in the PDF can be resolved back to characters. write takes a new
 * object number, builds the CMap text in generateCmapContents, deflates it and emits it as a
 * FlateDecode stream. It returns that object number together with the file position the writer
 * reports.
 */
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.pdfgenerator.fonts;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;

namespace elmevio.pdfgenerator.fonts {
    public class TTCmap {
        
        public static SimpleReference write(RefNumberGenerator refNumGen, TextFileWriter writer, FontItem[] fontItems, Encryptor encrOrNull) {
            int refNumber;
            refNumber = refNumGen.getRefNumber();
            ByteBufferBuilder buf;
            buf = new ByteBufferBuilder(1024);
            // The literal strings inside the stream are written plain, and the compressed bytes
            // are encrypted under the object number.
            buf.append((("" + refNumber) + " 0 obj\n"));
            ByteArrayContainer stuff;
            stuff = TTCmap.generateCmapContents(fontItems, refNumber, encrOrNull);
            int zipBufSize;
            // The output buffer is sized from the uncompressed byte count; deflate returns how
            // many bytes it actually filled, and only that many are written.
            zipBufSize = ZipDeflater.countBufferSize(stuff.count);
            sbyte[] zipBuf;
            zipBuf = new sbyte[zipBufSize];
            ZipDeflater zipDeflater;
            zipDeflater = new ZipDeflater();
            int zipSize;
            zipSize = zipDeflater.deflate(stuff, zipBuf);
            // Length is computed by countEncBytes from zipSize and the encryptor, the same inputs
            // writeEncBytes uses below, so the declared length follows what is written.
            buf.append((("<</Length " 
                            + (TextUtils.countEncBytes(zipSize, encrOrNull) + "\n"))));
            buf.append("/Filter /FlateDecode\n");
            buf.append(">>\n");
            buf.append("stream\n");
            TextUtils.writeEncBytes(zipBuf, zipSize, buf, encrOrNull, refNumber, 0);
            buf.append("\nendstream\n");
            buf.append("endobj\n");
            int fpos;
            fpos = writer.write(buf.dispose());
            // The deflater is ended only after its output has been copied into the object text.
            zipDeflater.end();
            SimpleReference res;
            res = new SimpleReference(refNumber, fpos);
            return res;
        }
        
        /// <summary>
        /// Integer.toString with radix 16 gives lowercase hex without a prefix, for example 42
        /// becomes "2a"; prefaceString is asked for width 4, and the result is wrapped in angle
        /// brackets as a PDF hex string.
        /// </summary>
        private static string getHexString(int i) {
            string res;
            res = ((("<" 
                            + (TextUtils.prefaceString(java.lang.Integer.toString(i, 16), 4) + ">"))));
            return res;
        }
        
        private static ByteArrayContainer generateCmapContents(FontItem[] fontItems, int refNumber, Encryptor encrOrNull) {
            ByteBufferBuilder buf;
            buf = new ByteBufferBuilder(1024);
            buf.append("/CIDInit /ProcSet findresource begin\n").append("12 dict begin\n").append("begincmap\n").append("/CIDSystemInfo\n");
            buf.append("<< /Registry (");
            buf.append("Adobe");
            buf.append(")\n");
            buf.append("/Ordering (");
            buf.append("UCS");
            buf.append(")\n");
            buf.append("/Supplement 0\n").append(">> def\n").append("/CMapName /Adobe-Identity-UCS def\n").append("/CMapType 2 def\n").append("1 begincodespacerange\n");
            // The codespace range runs from the first item's glyph index to the last one's, so
            // fontItems is expected in ascending glyph order; an empty array leaves the section
            // with no range line.
            if (((fontItems != null) 
                        && (fontItems.Length > 0))) {
                buf.append(TTCmap.getHexString(fontItems[0].glyphIndex)).append(TTCmap.getHexString(fontItems[(fontItems.Length - 1)].glyphIndex)).append("\n");
            }
            // The count written before beginbfrange equals the number of lines the loop below
            // emits.
            buf.append("endcodespacerange\n").append(fontItems.Length).append(" beginbfrange\n");
            for (int i = 0; (i < fontItems.Length); i = (i + 1)) {
                // Each line is a one-glyph range whose start and end are both glyphIndex, mapped
                // to that item's uCode.
                buf.append(TTCmap.getHexString(fontItems[i].glyphIndex)).append(TTCmap.getHexString(fontItems[i].glyphIndex)).append(TTCmap.getHexString(fontItems[i].uCode)).append("\n");
            }
            buf.append("endbfrange\n").append("endcmap\n").append("CMapName currentdict /CMap defineresource pop\n").append("end end\n");
            ByteArrayContainer cnt;
            cnt = buf.dispose();
            return cnt;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }
    }
}
