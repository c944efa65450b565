/*
 * Writes the CIDFontType2 descendant font dictionary for a TrueType subset: Adobe-Identity system
 * info, an Identity CID-to-glyph map, a default width of 1000, a /W array built from fontItems,
 * and a /FontDescriptor reference to the object passed as fileRef. The dictionary takes a new
 * object number and returns it with the file position the writer reports.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.pdfgenerator.fonts;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;

namespace elmevio.pdfgenerator.fonts {
    
    
    public class TTFontDescendant {
        
        public static SimpleReference write(RefNumberGenerator refNumGen, TextFileWriter writer, string subsetName, FontItem[] fontItems, SimpleReference fileRef, Encryptor encrOrNull) {
            int refNumber;
            refNumber = refNumGen.getRefNumber();
            ByteBufferBuilder buf;
            buf = new ByteBufferBuilder(1024);
            buf.append((("" + refNumber) + " 0 obj\n"));
            buf.append("<</Type /Font\n");
            buf.append((("/DW " 
                            + (1000 + "\n"))));
            buf.append("/CIDSystemInfo <</Supplement 0\n");
            buf.append("/Ordering (");
            // The string literals are encrypted under this object's number and generation 0, since
            // PDF encrypts strings per object.
            TextUtils.writeEncString("Identity", buf, encrOrNull, refNumber, 0);
            buf.append(")\n");
            buf.append("/Registry (");
            TextUtils.writeEncString("Adobe", buf, encrOrNull, refNumber, 0);
            buf.append(")\n");
            buf.append(">>\n");
            buf.append((("/FontDescriptor " 
                            + (fileRef.refNumber + " 0 R\n"))));
            // With an Identity map the CIDs equal glyph indices, so the /W keys are the fontItems
            // glyph indices.
            buf.append("/CIDToGIDMap /Identity\n");
            buf.append((("/BaseFont /" 
                            + (subsetName + "\n"))));
            buf.append("/Subtype /CIDFontType2\n");
            buf.append((getWidths(fontItems) + "\n"));
            buf.append(">>\n");
            buf.append("endobj\n");
            int fpos;
            fpos = writer.write(buf.dispose());
            SimpleReference res;
            res = new SimpleReference(refNumber, fpos);
            return res;
        }
        
        /// <summary>
        /// Consecutive glyph indices share one bracket group: indices 3, 4 and 7 with widths 500,
        /// 600 and 250 give "/W [3 [500 600] 7 [250]]", and an empty array gives "/W []".
        /// </summary>
        private static string getWidths(FontItem[] fontItems) {
            java.lang.StringBuffer b;
            b = new java.lang.StringBuffer();
            b.append("/W [");
            int prevInd;
            // Starting at -2 means an item with glyph index 0 never counts as continuing a run,
            // because -2 + 1 is -1.
            prevInd = (-2);
            bool started;
            started = false;
            for (int i = 0; (i < fontItems.Length); i = (i + 1)) {
                int ind;
                ind = fontItems[i].glyphIndex;
                // Only an index exactly one above the previous one extends the group; duplicates,
                // gaps or lower indices start a new group.
                if ((ind == (prevInd + 1))) {
                    b.append(" ").append(fontItems[i].width);
                }
                else {
                    if (started) {
                        b.append("] ");
                    }
                    b.append(ind).append(" [").append(fontItems[i].width);
                    started = true;
                }
                prevInd = ind;
            }
            if (started) {
                b.append("]");
            }
            b.append("]");
            string res;
            res = b.ToString();
            return res;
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
