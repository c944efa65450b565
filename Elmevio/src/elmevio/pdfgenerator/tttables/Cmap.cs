/*
 * Parses a TrueType cmap table into maps from character code to glyph index and answers glyph
 * lookups. create reads the subtable directory, keeps the (3,0), (3,1) and (1,0) subtables in
 * formats 0, 4 or 6, and marks the font symbolic when a (3,0) record is present. getGlyphIndex
 * then uses only the (3,0) map for symbolic fonts, otherwise (3,1) with (1,0) as fallback, and
 * returns 0 when no map or entry matches.
 */
using com.ms.vjsharp.lang;
using elmevio.pdfgenerator.utils;
using zalvoza.ocean.common;
using java.lang;
using java.util;


namespace elmevio.pdfgenerator.tttables {
  public class Cmap {
    
    private readonly HashMap cmap30;
    private readonly HashMap cmap31;
    private readonly HashMap cmap10;
    private readonly bool symbolic;

    //------------------------------------------------------
    private Cmap(HashMap cmap30, HashMap cmap31, HashMap cmap10, bool isSymbolic) {
      this.cmap30 = cmap30;
      this.cmap31 = cmap31;
      this.cmap10 = cmap10;
      symbolic = isSymbolic;
    }
    
    //------------------------------------------------------
    public static Cmap create(sbyte[] contents) {
      HashMap cmap30 = null;
      HashMap cmap31 = null;
      HashMap cmap10 = null;

      RandomAccessArrayReader rdr = new RandomAccessArrayReader(contents);

      rdr.skipBytes(2); // version number

      int nTables = rdr.readUnsignedShort(); // nTables
      // Each directory record holds a platform ID, an encoding ID and a 4-byte offset, hence 8
      // bytes per table.
      int nBytes = nTables * 8;
      sbyte[] bytes = new sbyte[nBytes];
      rdr.readBytes(bytes, 0, bytes.Length);

      RandomAccessArrayReader rdrSub = new RandomAccessArrayReader(bytes);

      bool isSymbolic = false;

      for (int i = 0; i < nTables; i++) {
        int pID = rdrSub.readShort();
        int psID = rdrSub.readShort();
        int offset = rdrSub.readInt();

        // Offsets outside the data, or too close to its end to hold the 2-byte format, are
        // skipped.
        if (offset < 0 || offset > contents.Length - 2)
          continue;

        rdr.seek(offset);

        int format = rdr.readShort();

        // isSymbolic is set when the (3,0) record is reached, so it affects only that subtable and
        // those read after it, while the final Cmap flag is true whenever the record occurs
        // anywhere.
        if (pID == 3 && psID == 0) {
          // (3,0) [REQUIRED]
          isSymbolic = true;
          cmap30 = readCmap(rdr, format, isSymbolic);
        }
        else if (pID == 3 && psID == 1) {
          // (3,1) [OPTIONAL]
          cmap31 = readCmap(rdr, format, isSymbolic);
        }
        else if (pID == 1 && psID == 0) {
          // (1,0) [OPTIONAL]
          cmap10 = readCmap(rdr, format, isSymbolic);
        }
      }

      Cmap cmap = new Cmap(cmap30, cmap31, cmap10, isSymbolic);
      return cmap;
    }

    private static HashMap readCmap(RandomAccessArrayReader reader, int format, bool isSymbolic) {
      HashMap cmapTable;
      // Formats other than 0, 4 and 6 yield a null map, which getGlyphIndex treats as absent.
      if (format == 0)
        cmapTable = readCmapFormat0(reader);
      else if (format == 6)
        cmapTable = readCmapFormat6(reader);
      else if (format == 4)
        cmapTable = readCmapFormat4(reader, isSymbolic);
      else
        cmapTable = null;

      return cmapTable;
    }

    private static HashMap readCmapFormat0(RandomAccessArrayReader reader) {
      HashMap cmapTable = new HashMap();

      reader.skipBytes(4); // length and language
      // Format 0 is 256 one-byte entries; the key is the position i and the value is the byte read
      // there.
      for (int i = 0; i < 256; i++) {
        Integer gCode = new Integer(i);
        Integer uCode = new Integer(reader.read());
        cmapTable.put(gCode, uCode);
      }
      return cmapTable;
    }

    private static HashMap readCmapFormat6(RandomAccessArrayReader reader) {
      HashMap cmapTable = new HashMap();

      reader.skipBytes(4); // length and language
      int firstCode = reader.readUnsignedShort();
      int nCodes = reader.readUnsignedShort();
      for (int i = 0; i < nCodes; i++) {
        Integer uCode = new Integer(firstCode + i);
        Integer gCode = new Integer((int) reader.readShort());
        cmapTable.put(uCode, gCode);
      }
      return cmapTable;
    }

    private static HashMap readCmapFormat4(RandomAccessArrayReader reader,
        bool isSymbolic)
    {
      UnicodeMapper symbMapper = null;
      if (isSymbolic)
        symbMapper = Mappers.getUMapperSymbTT();

      HashMap cmapTable = new HashMap();

      reader.skipBytes(4); // length and language
      // The header stores the segment count times 2, which is also the byte length of each of the
      // four arrays that follow.
      int segCount2 = reader.readUnsignedShort();
      int len = segCount2 / 2;
      reader.skipBytes(6); // searchRange, entrySelector, rangeShift

      SimpleUnsignedShortArray endCounts = new SimpleUnsignedShortArray(reader, segCount2);

      reader.skipBytes(2); // reservedPad

      SimpleUnsignedShortArray startCounts = new SimpleUnsignedShortArray(reader, segCount2);
      SimpleUnsignedShortArray deltas = new SimpleUnsignedShortArray(reader, segCount2);
      SimpleUnsignedShortArray rangeOffsets = new SimpleUnsignedShortArray(reader, segCount2);

      // Position just after the rangeOffsets array, where the glyph index array begins.
      int startRangeOffset = reader.getActPos();

      int prevEndCount = -1;
      // The last segment is not read as it holds the 0xFFFF terminator; e.g. segCount2 of 8 gives
      // len 4 and segments 0 to 2.
      for (int i = 0; i < len - 1; i++) { // 0xFFFF - терминатор => -1
        int idOffset = rangeOffsets.get(i) / 2;
        int delta = deltas.get(i);
        int startCount = startCounts.get(i);
        int endCount = endCounts.get(i);
        // Segments that overlap an earlier one or have end below start are skipped.
        if (startCount <= prevEndCount || endCount < startCount)
          continue;
        prevEndCount = endCount;
        for (int uCode = startCount; uCode <= endCount; uCode++) {
          int gCode = 0;
          if (idOffset == 0) {
            gCode = (delta + uCode) & 0xFFFF;
          }
          else {
            // A range offset counts bytes from its own slot, which sits len minus i words before
            // startRangeOffset, so that distance is subtracted. E.g. len 3, i 0, offset 6 gives
            // idOffset 3, and at uCode equal to startCount gInd is 3 + 0 - 3 + 0 = 0, the first
            // glyph word.
            int gInd = idOffset + (uCode - startCount) - len + i;
            reader.seek(startRangeOffset + 2 * gInd);
            gCode = reader.readUnsignedShort();
            if (gCode != 0) {
              gCode = (gCode + delta) & 0xFFFF;
            }
          }
          // Symbolic fonts are keyed by the low byte of the code, e.g. 0xF041 becomes 0x41, and
          // also by the code the symbol mapper gives for that byte, when there is one.
          if (isSymbolic) {
            int symbUCode = uCode & 0xFF;
            cmapTable.put(new Integer(symbUCode), new Integer(gCode));

            Integer origUCode = symbMapper.getCode(symbUCode);
            if (origUCode != null)
              cmapTable.put(origUCode, new Integer(gCode));
          }
          else
            cmapTable.put(new Integer(uCode), new Integer(gCode));
        }
      }
      return cmapTable;
    }


    public virtual bool isSymbolic() {
      return symbolic;
    }

    public virtual int getGlyphIndex(int uCode) {
      Integer result = null;

      HashMap cmap = null;
      if (symbolic) {
        if (cmap30 == null) 
          return 0;
        cmap = cmap30;
      }
      else {
        cmap = cmap31;
        if (cmap == null)
          cmap = cmap10;
        if (cmap == null)
          return 0;
      }

      result = (Integer) cmap.get(new Integer(uCode));
      if (result == null)
        return 0;
      else
        return result.intValue();
    }



    private class SimpleUnsignedShortArray {

      private readonly RandomAccessArrayReader reader;

      private readonly ocean.common.Monitor @lock;

      public SimpleUnsignedShortArray(RandomAccessArrayReader sourceReader, int sourceLength) {
        @lock = new ocean.common.Monitor();

        lock(@lock) {
          // sourceLength is a byte count, twice the number of entries; get(ind) reads the 2-byte
          // value at ind times 2.
          sbyte[] bytes = new sbyte[sourceLength];
          sourceReader.readBytes(bytes, 0, sourceLength);
          reader = new RandomAccessArrayReader(bytes);
        }
      }

      public virtual int get(int ind) {
        lock(@lock) {
        reader.seek(ind*2);
        return reader.readUnsignedShort();
        }
      }
    }
  }
}
