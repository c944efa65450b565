/*
 * Holds one TrueType font file. tryCreate checks the file's first 32-bit value, reads the table
 * directory, the name table and the head table straight away, closes the file and keeps the reader
 * and the file name. The other tables (hhea, OS/2, post, hmtx, cmap, kern, loca) and the glyf
 * offset are read lazily by checkTablesRead, which reopens the reader once and then sets
 * tablesRead. getGlyphIndex, getWidth and getPtWidth dereference cmap and hmtx, and the table
 * getters return null until that read, so checkTablesRead must run first. Accessors synchronize on
 * one shared monitor.
 */
using com.ms.vjsharp.lang;
using java.util;
using elmevio.pdfgenerator.tttables;
using elmevio.pdfgenerator.utils;
using ocean.common;

namespace elmevio.pdfgenerator.fonts {
    public class TTFontCore {
        
        /// <summary>
        /// Kept after tryCreate closes it; readTables reopens it with open() for the lazy read.
        /// </summary>
        private readonly RandomAccessFileReader reader;
        
        private readonly string fileName;
        
        /// <summary>
        /// Table directory read in tryCreate; every table read looks up its location here.
        /// </summary>
        private readonly HashMap tableEntries;
        
        private readonly TTFontReader.FontNames fontNames;

        private readonly Head head;

        private OS_2 os_2;
        
        private Post post;
        
        private Hmtx hmtx;
        
        private Kern kern;
        
        private Cmap cmap;
        
        private Loca loca;
        
        private Hhea hhea;        
        
        /// <summary>
        /// Stays 0 until readTables sets it.
        /// </summary>
        private int glyfTableOffset;
        
        /// <summary>
        /// Set only as the last step of readTables, so a read that fails partway leaves it false
        /// and the next checkTablesRead reads every table again.
        /// </summary>
        private bool tablesRead;

        private readonly Monitor @lock;

        private TTFontCore(RandomAccessFileReader reader, string fileName, HashMap tableEntries, TTFontReader.FontNames fontNames, Head head) {
            @lock = new Monitor();
            this.reader = reader;
            this.fileName = fileName;
            this.tableEntries = tableEntries;
            this.fontNames = fontNames;
            this.head = head;
            this.tablesRead = false;
        }
        
        public static TTFontCore tryCreate(string fileName) {
            RandomAccessFileReader reader;
            reader = RandomAccessFileReader.tryCreate(fileName);
            if ((reader == null)) {
                return null;
            }
            int key;
            key = reader.readInt();
            // 65536 is 0x00010000, the sfnt version of TrueType outline fonts; a file with any
            // other tag is rejected with a warning and its reader is closed.
            if ((key != 65536)) {
                elmevio.log.fact.ElmevioLogFact.getInstance().log(elmevio.log.types.WarningMsgType.createPdfGeneration(), "Wrong ttf file");
                reader.close();
                return null;
            }
            TTFontReader fontReader;
            fontReader = new TTFontReader();
            HashMap tableEntries;
            tableEntries = fontReader.readTableEntries(reader);
            TTFontReader.FontNames fontNames;
            fontNames = fontReader.readNames(reader, tableEntries);
            Head head;
            head = fontReader.readHead(reader, tableEntries);
            // The file is closed once the header tables are read, so a font that is never used
            // holds no open file.
            reader.close();
            TTFontCore @this;
            @this = new TTFontCore(reader, fileName, tableEntries, fontNames, head);
            return @this;
        }
        
        public virtual TTFontReader.FontNames getFontNames() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return fontNames;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual bool isBold() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return head.isBold();
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual bool isItalic() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return head.isItalic();
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual int getKerning(char glIndFirst, char glIndSecond) {
            System.Threading.Monitor.Enter(@lock);
            try {
                // A font without a kern table is treated as having zero kerning for every pair.
                if ((this.kern == null)) {
                    return 0;
                }
                return kern.getKerning(glIndFirst, glIndSecond);
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual int getGlyphIndex(int uCode) {
            System.Threading.Monitor.Enter(@lock);
            try {
                return cmap.getGlyphIndex(uCode);
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual int getWidth(int ind) {
            System.Threading.Monitor.Enter(@lock);
            try {
                return hmtx.getWidth(ind);
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual int getPtWidth(int ind) {
            System.Threading.Monitor.Enter(@lock);
            try {
                return hmtx.getPtWidth(ind);
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual int getGlyfTableOffset() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return this.glyfTableOffset;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        /// <summary>
        /// Opens a new reader on each call, which the caller then owns; null when the file cannot
        /// be opened.
        /// </summary>
        public virtual RandomAccessFileReader tryGetReader() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return RandomAccessFileReader.tryCreate(fileName);
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        /// <summary>
        /// Returns the shared map, not a copy; the lock covers only reading the reference.
        /// </summary>
        public virtual HashMap getTableEntries() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return tableEntries;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual Head getHead() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return head;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual OS_2 getOS_2() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return os_2;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual Post getPost() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return post;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual Cmap getCmap() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return cmap;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        public virtual Loca getLoca() {
            System.Threading.Monitor.Enter(@lock);
            try {
                return this.loca;
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        /// <summary>
        /// Under the lock, so concurrent first callers read the tables only once.
        /// </summary>
        public virtual void checkTablesRead() {
            System.Threading.Monitor.Enter(@lock);
            try {
                if ((!(this.tablesRead))) {
                    this.readTables();
                }
            }
            finally {
                System.Threading.Monitor.Exit(@lock);
            }
        }
        
        /// <summary>
        /// hhea is read first because post and hmtx take it as input, while OS/2, hmtx, kern and
        /// loca use the head table read in tryCreate.
        /// </summary>
        private void readTables() {
            this.reader.open();
            TTFontReader fontReader;
            fontReader = new TTFontReader();
            this.hhea = fontReader.readHhea(this.reader, this.tableEntries);
            this.os_2 = fontReader.readOS_2(this.reader, this.tableEntries, this.head);
            this.post = fontReader.readPost(this.reader, this.tableEntries, this.hhea);
            this.hmtx = fontReader.readHmtx(this.reader, this.tableEntries, this.head, this.hhea);
            this.cmap = fontReader.readCmap(this.reader, this.tableEntries);
            this.kern = fontReader.readKern(this.reader, this.tableEntries, this.head);
            this.loca = fontReader.readLoca(this.reader, this.tableEntries, this.head);
            this.glyfTableOffset = fontReader.readGlyfTableOffset(this.tableEntries);
            // The reader is closed before the flag is set, so the file is not left open after a
            // successful read.
            this.reader.close();
            this.tablesRead = true;
        }
        
        public virtual Hhea getHhea() {
            return this.hhea;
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
