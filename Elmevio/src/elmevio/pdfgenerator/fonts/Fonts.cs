/*
 * Puts a TrueType store and a Type 1 store behind one lookup and records every requested font that
 * neither store had under its exact name, so that checkFonts can report them later. tryGetFont
 * tries an exact Type 1 match, then an exact TrueType match, then a Type 1 substitution, then the
 * TrueType default and finally the Type 1 default, logging a warning once it reaches the defaults.
 * getFontReferences has both stores write their fonts and joins the references, TrueType ones
 * first. wrongFonts only grows, so checkFonts reflects every lookup made before it.
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.log;
using elmevio.log.fact;
using elmevio.log.types;
using elmevio.pdfgenerator.errors;
using elmevio.pdfgenerator.fonts;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;

namespace elmevio.pdfgenerator.fonts {
    
    
    public class Fonts {
        
        private readonly TTFonts fontsTT;
        
        private readonly T1Fonts fontsT1;
        
        /// <summary>
        /// Starts as PDFFontDescs.EMPTY; add's result is assigned back, so the field is rebound
        /// each time a new descriptor is recorded.
        /// </summary>
        private elmevio.pdfgenerator.errors.PDFFontDescs wrongFonts;
        
        public Fonts(RefNumberGenerator refNumGen, string[] ttfsOrNull) {
            this.wrongFonts = PDFFontDescs.EMPTY;
            // Both stores receive the same generator, so their object numbers come from one
            // sequence.
            if ((ttfsOrNull != null)) {
                fontsTT = new TTFonts(refNumGen, ttfsOrNull);
            }
            else {
                fontsTT = new TTFonts(refNumGen);
            }
            fontsT1 = new T1Fonts(refNumGen);
        }
        
        public virtual Font tryGetFont(FontEntry fe) {
            Font f;
            f = fontsT1.tryGetFont(fe);
            if ((f == null)) {
                f = fontsTT.tryGetFont(fe);
                if ((f == null)) {
                    PDFFontDesc fd;
                    fd = PDFFontDesc.create(fe.sourceName, fe.isBold, fe.isItalic);
                    // A negative find result means the name and style are not listed yet, so each
                    // combination is recorded once however often it is requested.
                    if ((this.wrongFonts.find(fd) < 0)) {
                        this.wrongFonts = this.wrongFonts.add(fd);
                    }
                    // Recording happens before substitution, so a font such as Arial that is
                    // replaced by Helvetica is still reported by checkFonts.
                    f = fontsT1.trySubstituteFont(fe);
                    if ((f == null)) {
                        ElmevioLogFact.getInstance().log(WarningMsgType.createPdfGeneration(), ("Font " 
                                        + (fe.sourceName + " cannot be used and will be substituted.")));
                        f = fontsTT.tryGetDefaultFont(fe.isBold, fe.isItalic);
                        if ((f == null)) {
                            f = fontsT1.tryGetDefaultFont(fe.isBold, fe.isItalic);
                        }
                    }
                }
            }
            // Still null when every store and both defaults failed.
            return f;
        }
        
        public virtual FontReference[] getFontReferences(TextFileWriter writer, Encryptor encrOrNull) {
            FontReference[] refs1;
            refs1 = fontsTT.write(writer, encrOrNull);
            FontReference[] refs2;
            refs2 = fontsT1.write(writer, encrOrNull);
            int totalLen;
            // With 2 TrueType and 3 Type 1 references the result has 5 slots, and the Type 1
            // references are copied starting at index 2.
            totalLen = (refs1.Length + refs2.Length);
            FontReference[] result;
            result = new FontReference[totalLen];
            System.Array.Copy(((System.Array)(refs1)), 0, ((System.Array)(result)), 0, refs1.Length);
            System.Array.Copy(((System.Array)(refs2)), 0, ((System.Array)(result)), refs1.Length, refs2.Length);
            return result;
        }
        
        /// <summary>
        /// Only TrueType family names are returned; Type 1 fonts are not listed.
        /// </summary>
        public virtual string[] getNames() {
            string[] names;
            names = fontsTT.getFontFamNames();
            return names;
        }
        
        public virtual elmevio.pdfgenerator.errors.PDFFontsCheckRes checkFonts() {
            PDFFontsCheckRes res;
            if ((this.wrongFonts.size() > 0)) {
                res = PDFFontsCheckRes.createWrong(this.wrongFonts);
            }
            else {
                res = PDFFontsCheckRes.createOk();
            }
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
