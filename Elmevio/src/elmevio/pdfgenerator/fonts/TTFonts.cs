/*
 * Maps font names with bold and italic flags to TrueType font cores read from .ttf files in font
 * directories, and hands out TTFont objects built from those cores. The cores live in one static
 * map shared by every TTFonts instance and filled by readFontCores. Each instance creates and
 * caches only the fonts it is asked for, numbering them through its own RefNumberGenerator. write
 * emits just those fonts, while getFontFamNames lists family names from every core loaded so far.
 */
#undef DOCLOG

using System;

using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using elmevio.log.fact;
using elmevio.log.types;
using elmevio.pdfgenerator.resources;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using ocean.common;
using java.util;
using java.io;


namespace elmevio.pdfgenerator.fonts {


  public class TTFonts {
    
    /// <summary>
    /// Static, so cores loaded by any instance or by a direct readFontCores call are seen by all
    /// instances; a later put for an equal FontEntry replaces the earlier core.
    /// </summary>
    private static readonly HashMap fontCores = new HashMap();
    //cores of real fonts read from font dirs

    private readonly HashMap fonts;//name => TTFont

    private readonly RefNumberGenerator refNumGen;

    private readonly Monitor @lock;


    //--------------------------------------------------------------------
    public TTFonts(RefNumberGenerator refNumGen) {
      fonts = new HashMap();
      @lock = new Monitor();
      this.refNumGen = refNumGen;
    }

    //--------------------------------------------------------------------
    // может бросать RuntimeException
    public TTFonts(RefNumberGenerator refNumGen, string[] ttfPaths) {
      fonts = new HashMap();
      @lock = new Monitor();

      this.refNumGen = refNumGen;

      // Common directories come first and the ttfPaths after them, so a per-report font with the
      // same name and style is read later and replaces the common one in fontCores. For example, 2
      // common dirs and 1 path give allDirs of length 3 with the path at index 2.
      int nCommonDirs = Config.TT_FONTS_COMMON_DIRS.Length;
      int nPerRepDirs = ttfPaths.Length;
      int nAllDirs = nCommonDirs + nPerRepDirs;

      string[] allDirs = new string[nAllDirs];
      for (int i = 0; i < nCommonDirs; i++) {
        allDirs[i] = Config.TT_FONTS_COMMON_DIRS[i];
      }
      for (int i = nCommonDirs; i < (nCommonDirs + nPerRepDirs); i++) {
        allDirs[i] = ttfPaths[i - nCommonDirs];
      }
      readFontCores(allDirs);
    }

    //-------------------------------------------------------------------
    // all except real font names only for first access
    public static void readFontCores(string[] dirs) { // static
      for (int i = 0; i < dirs.Length; i++) {
        readFontCores(dirs[i]);
      }
    }

    //-------------------------------------------------------------------
    // one file or dir with them
    public static void readFontCores(string dir) { // static
      File fDir = new File(dir);
      // A missing path or a plain file is ignored without error and adds no fonts.
      if (!fDir.exists() || !fDir.isDirectory())
        return;

      string[] names = fDir.list();
      for (int i = 0; i < names.Length; i++) {
        File f = new File(dir, names[i]);
        String path = f.getPath();
        // Only names ending in .ttf in any letter case are tried, e.g. ARIAL.TTF; files TTFontCore
        // cannot read are skipped.
        if (!StringImpl.endsWith(StringImpl.toLowerCase(path), ".ttf"))
          continue;

        TTFontCore core = TTFontCore.tryCreate(path);
        if (core == null) {
          continue;
        }
        else
          addFontEntries(core.getFontNames(), core);
      }
    }

    // transforms names to pairs <font, bold, italic>
    private static void addFontEntries(TTFontReader.FontNames names, TTFontCore core) {
      bool bold = core.isBold();
      bool italic = core.isItalic();

      // One entry per family-name record, so a font naming its family in several languages can be
      // found under each name, all with the style flags of the core.
      for (int i = 0; i < names.famName.Length; i++) {
        FontEntry fe = new FontEntry(names.famName[i].name, bold, italic);
        fontCores.put(fe, core);
      }
    }

    //------------------------------------------------------
    // Can return null, if font not finded in font directories
    public virtual Font tryGetFont(FontEntry fe) {
      // The lock covers both the cache check and the insert, so concurrent requests for one entry
      // get a single TTFont and reference number. A failed TTFont.tryCreate is not cached and is
      // retried on the next call.
      lock(@lock) {
        TTFont font = (TTFont) fonts.get(fe);
        if (font != null)
          return font;

        TTFontCore core = (TTFontCore) fontCores.get(fe);
        if (core == null)
          return null;

        font = TTFont.tryCreate(fe.name, refNumGen, core);
        if (font == null)
          return null;

        fonts.put(fe, font);
        return font;
      }
    }

    public virtual Font tryGetDefaultFont(bool isBold, bool isItalic) {
      FontEntry fe = new FontEntry("Arial", isBold, isItalic);
      Font font = tryGetFont(fe);
      return font;
    }

    public virtual FontReference[] write(TextFileWriter writer, Encryptor encrOrNull) {
      lock(@lock) {
        ArrayList refList = new ArrayList();
        // Only fonts already created by tryGetFont are written; each may yield several references,
        // all flattened into one array.
        Iterator it = fonts.values().iterator();
        while (it.hasNext()) {
          TTFont font = (TTFont) it.next();
          FontReference[] fontRefs = font.write(writer, encrOrNull);
          for (int i = 0; i < fontRefs.Length; i++)
            refList.add(fontRefs[i]);
        }
        return (FontReference[]) refList.toArray(new FontReference[refList.size()]);
      }
    }

    public virtual string[] getFontFamNames() {
      string[] famNames = FontEntriesNames.getNames(fontCores, new FontNameGetter1(this));
      return famNames;
    }

    public class FontNameGetter1 : FontNameGetter {

      private TTFonts enclosing_instance;
      public FontNameGetter1(TTFonts enclosing_instance) {
        this.enclosing_instance = enclosing_instance;
      }
      public virtual string tryGetBestFontName(object core) {
        java.lang.Integer index = tryFindBestFontNameIndex((TTFontCore) core);
        if (index == null)
          return null;

        TTFontReader.FontNameEntry fe
          = ((TTFontCore) core).getFontNames().famName[index.intValue()];
        Err.errN(fe);
        return fe.name;
      }

      // Returns index of name entry which would be
      // choosed as font name despite its own name
      private java.lang.Integer tryFindBestFontNameIndex(TTFontCore core) {
        // With no family names, null is returned and tryGetBestFontName passes it on. Otherwise
        // the first record with language ID 0 or 1033 wins, else index 0; e.g. IDs [1049, 1033]
        // give index 1.
        int nNames = core.getFontNames().famName.Length;
        if (nNames == 0)
          return null;

        for (int i = 0; i < nNames; i++) {
          TTFontReader.FontNameEntry fe
            = core.getFontNames().famName[i];
          Err.errN(fe);
          if (fe.languageID == 0 || fe.languageID == 1033)
            return new java.lang.Integer(i);
        }

        return new java.lang.Integer(0);
      }
    }
    
    public virtual TTFontCore tryGetFontCore(FontEntry fe) {
      TTFontCore result = (TTFontCore) fontCores.get(fe);
      return result;
    }

  }
}
