/*
 * Caches Type 1 fonts built from AFM metrics, keyed by FontEntry, and writes them as PDF objects.
 * tryGetFont checks the cache under a lock and, on a miss, asks Mappers for an AFM mapper and
 * stores a new T1Font that takes its object number from the shared generator. A static table maps
 * Times New Roman, Arial and Courier New, in each bold and italic combination, to Times, Helvetica
 * and Courier; trySubstituteFont and tryGetDefaultFont translate the entry and then go through
 * tryGetFont. write walks the cached fonts and flattens the references each one writes.
 */
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using ocean.common;

namespace elmevio.pdfgenerator.fonts {
    public class T1Fonts {
        
        /// <summary>
        /// Maps FontEntry to T1Font and relies on FontEntry's equals and hashCode; entries without
        /// an AFM mapper are never stored, so a miss is retried on every call.
        /// </summary>
        private readonly HashMap fonts;
        
        /// <summary>
        /// Written only by the static constructor and afterwards read without the lock.
        /// </summary>
        private static readonly HashMap substitutions = new HashMap();
        
        private readonly RefNumberGenerator refNumGen;
        
        /// <summary>
        /// Guards fonts, so tryGetFont and write never see the map while another thread is changing
        /// it.
        /// </summary>
        private readonly Monitor @lock;
        
        /// <summary>
        /// The TrueType fonts of reports and templates go out in the Type 1 family of like metrics
        /// that Mappers registers.
        /// </summary>
        static T1Fonts() {
            addSubstitution("Times New Roman", "Times", false, false);
            addSubstitution("Times New Roman", "Times", true, false);
            addSubstitution("Times New Roman", "Times", false, true);
            addSubstitution("Times New Roman", "Times", true, true);
            addSubstitution("Arial", "Helvetica", false, false);
            addSubstitution("Arial", "Helvetica", true, false);
            addSubstitution("Arial", "Helvetica", false, true);
            addSubstitution("Arial", "Helvetica", true, true);
            addSubstitution("Courier New", "Courier", false, false);
            addSubstitution("Courier New", "Courier", true, false);
            addSubstitution("Courier New", "Courier", false, true);
            addSubstitution("Courier New", "Courier", true, true);
        }
        
        /// <summary>
        /// Key and value share the same bold and italic flags, so substitution changes the family
        /// but never the style; for example ("Arial", bold, not italic) maps to ("Helvetica", bold,
        /// not italic).
        /// </summary>
        private static void addSubstitution(string ttName, string t1Name, bool isBold, bool isItalic) {
            FontEntry fe1;
            fe1 = new FontEntry(ttName, isBold, isItalic);
            FontEntry fe2;
            fe2 = new FontEntry(t1Name, isBold, isItalic);
            substitutions.put(fe1, fe2);
        }
        
        public T1Fonts(RefNumberGenerator refNumGen) {
            this.fonts = new HashMap();
            @lock = new Monitor();
            this.refNumGen = refNumGen;
        }
        
        public virtual Font tryGetFont(FontEntry fe) {
            System.Threading.Monitor.Enter(@lock);
            try {
                T1Font res;
                res = ((T1Font)(this.fonts.get(fe)));
                if ((res != null)) {
                    return res;
                }
                AFMMapper afm;
                afm = Mappers.getAFMMapper(fe);
                if ((afm != null)) {
                    res = new T1Font(refNumGen, afm);
                    this.fonts.put(fe, res);
                    return res;
                }
                // Null tells the caller that Mappers has no metrics for this entry, so it can try
                // another source.
                return null;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual Font trySubstituteFont(FontEntry fe) {
            FontEntry subName;
            subName = ((FontEntry)(substitutions.get(fe)));
            // Any name or style outside the static table gets no substitute.
            if ((subName == null)) {
                return null;
            }
            // tryGetFont takes the lock itself, so this method does not need to hold it.
            return this.tryGetFont(subName);
        }
        
        public virtual Font tryGetDefaultFont(bool isBold, bool isItalic) {
            FontEntry fe;
            // The default is always Helvetica, keeping the requested bold and italic flags.
            fe = new FontEntry("Helvetica", isBold, isItalic);
            return this.tryGetFont(fe);
        }
        
        public virtual FontReference[] write(TextFileWriter writer, Encryptor encrOrNull) {
            System.Threading.Monitor.Enter(@lock);
            try {
                ArrayList refs;
                refs = new ArrayList();
                Iterator it;
                // The order follows HashMap iteration, so the order of the written fonts is not
                // fixed.
                it = this.fonts.values().iterator();
                while (it.hasNext()) {
                    T1Font font;
                    font = ((T1Font)(it.next()));
                    FontReference[] frs;
                    frs = font.write(writer, encrOrNull);
                    for (int i = 0; (i < frs.Length); i = (i + 1)) {
                        refs.add(frs[i]);
                    }
                }
                FontReference[] res;
                res = ((FontReference[])(refs.toArray(new FontReference[refs.size()])));
                return res;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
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
