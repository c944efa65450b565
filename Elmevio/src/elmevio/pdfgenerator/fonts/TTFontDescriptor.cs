/*
 * Writes the FontDescriptor dictionary for a TrueType subset from its OS/2, head, post and cmap
 * tables. scaleValue converts metrics from font units to the PDF 1000-unit glyph space, the italic
 * angle is rounded, StemV is fixed at 80, and FontFile2 points at the embedded font program given
 * as progRef. The text is built in a StringBuffer and written as a plain string, with no
 * encryption step.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.pdfgenerator.fonts;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.tttables;
using elmevio.pdfgenerator.utils;

namespace elmevio.pdfgenerator.fonts {
    
    
    public class TTFontDescriptor {
        
        private readonly OS_2 os_2;
        
        private readonly Head head;
        
        private readonly Post post;
        
        private readonly Cmap cmap;
        
        public TTFontDescriptor(OS_2 os_2, Head head, Post post, Cmap cmap) {
            this.os_2 = os_2;
            this.head = head;
            this.post = post;
            this.cmap = cmap;
        }
        
        public virtual SimpleReference write(RefNumberGenerator refNumGen, TextFileWriter writer, string subsetName, SimpleReference progRef) {
            int refNumber;
            refNumber = refNumGen.getRefNumber();
            StringBuffer buf;
            buf = new StringBuffer(1024);
            buf.append((("" + refNumber) + " 0 obj\n"));
            buf.append("<</Type /FontDescriptor\n");
            buf.append((("/CapHeight " 
                            + (this.scaleValue(os_2.getCapHeight()) + "\n"))));
            buf.append((("/Ascent " 
                            + (this.scaleValue(os_2.getTypoAscender()) + "\n"))));
            buf.append((("/Descent " 
                            + (this.scaleValue(os_2.getTypoDescender()) + "\n"))));
            buf.append((("/ItalicAngle " 
                            + (TextUtils.roundNumber(post.getItalicAngle()) + "\n"))));
            buf.append("/StemV 80\n");
            buf.append((("/FontFile2 " 
                            + (progRef.refNumber + " 0 R\n"))));
            buf.append(("/FontBBox [" 
                            + this.scaleValue(head.getXMin()) + " "
                            + this.scaleValue(head.getYMin()) + " "
                            + this.scaleValue(head.getXMax()) + " "
                            + this.scaleValue(head.getYMax()) + "]\n"));
            buf.append((("/FontName /" 
                            + (subsetName + "\n"))));
            buf.append((("/Flags " 
                            + (this.getFlags() + "\n"))));
            buf.append(">>\n");
            buf.append("endobj\n");
            int fpos;
            fpos = writer.write(buf.ToString());
            SimpleReference res;
            res = new SimpleReference(refNumber, fpos);
            return res;
        }
        
        /// <summary>
        /// Integer division truncates toward zero; with 2048 units per em, 1466 becomes 715 and a
        /// descender of -434 becomes -211.
        /// </summary>
        private int scaleValue(int value) {
            int res;
            res = ((value * 1000) 
                        / head.getUnitsPerEm());
            return res;
        }
        
        /// <summary>
        /// The values are PDF descriptor flag bits: 1 FixedPitch, 4 Symbolic, 32 Nonsymbolic, 64
        /// Italic and 262144 ForceBold; a bold italic, non-symbolic, proportional font gives 32 |
        /// 262144 | 64 = 262240.
        /// </summary>
        private int getFlags() {
            int flags;
            flags = 0;
            if (cmap.isSymbolic()) {
                flags = 4;
            }
            else {
                flags = 32;
            }
            if (head.isBold()) {
                flags = (flags | 262144);
            }
            if (head.isItalic()) {
                flags = (flags | 64);
            }
            if (post.getIsFixedPitch()) {
                flags = (flags | 1);
            }
            return flags;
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
