/*
 * Immutable record of one character placed in a TrueType subset: its Unicode code, an optional
 * single-byte code, its glyph index, its advance width and a reference number, all fixed at
 * construction. TTCmap maps each item's glyphIndex to its uCode, and TTFontDescendant builds the
 * /W width array from glyphIndex and width.
 */
using com.ms.vjsharp.lang;
using elmevio.pdfgenerator.fonts;

namespace elmevio.pdfgenerator.fonts {
    public class FontItem {
        
        public readonly int uCode;
        
        public readonly bool isByteCode;
        
        public readonly int byteCode;
        
        public readonly int glyphIndex;
        
        public readonly int width;
        
        public readonly int refNumber;
        
        public FontItem(int uCode, bool isByteCode, int byteCode, int glyphIndex, int width, int refNumber) {
            this.uCode = uCode;
            this.isByteCode = isByteCode;
            this.byteCode = byteCode;
            this.glyphIndex = glyphIndex;
            this.width = width;
            this.refNumber = refNumber;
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
