/*
 * Reads fields of a TrueType hhea table from its raw bytes on demand, with nothing parsed up
 * front. Each getter seeks a fixed byte offset in one shared reader and reads a 16-bit value, so
 * calls can come in any order.
 */
using com.ms.vjsharp.lang;

using zalvoza.ocean.common;
using ocean.common;


namespace elmevio.pdfgenerator.tttables {
  public class Hhea {
    
    private readonly RandomAccessArrayReader reader;

    /// <summary>
    /// Guards the shared reader position. Each getter seeks and reads inside it, because another
    /// thread's seek between those two steps would return the wrong field.
    /// </summary>
    private readonly ocean.common.Monitor @lock;


    //--------------------------------------------------------------------

    public Hhea(sbyte[] contents) {
      @lock = new ocean.common.Monitor();
      this.reader = new RandomAccessArrayReader(contents);
    }

    //--------------------------------------------------------------------

    public virtual int getAscent() {
      // Values are signed font units; callers scale by unitsPerEm.
      lock(@lock) {
        reader.seek(4);
        return reader.readShort();
      }
    }

    public virtual int getDescent() {
      lock(@lock) {
        reader.seek(6);
        return reader.readShort();
      }
    }

    public virtual int getLineGap() {
      lock(@lock) {
        reader.seek(8);
        return reader.readShort();
      }
    }

    public virtual int getAdvanceWidthMax() {
      lock(@lock) {
        reader.seek(10);
        return reader.readShort();
      }
    }

    /// <summary>
    /// Rise and run together give the caret slope; for example, rise 1 with run 0 means a vertical
    /// caret.
    /// </summary>
    public virtual int getCaretSlopeRise() {
      lock(@lock) {
        reader.seek(18);
        return reader.readShort();
      }
    }

    public virtual int getCaretSlopeRun() {
      lock(@lock) {
        reader.seek(20);
        return reader.readShort();
      }
    }

    /// <summary>
    /// Read unsigned because the count can exceed 32767; glyphs past it reuse the last advance
    /// width.
    /// </summary>
    public virtual int getNumOfLongHorMetrics() {
      lock(@lock) {
        reader.seek(34);
        return reader.readUnsignedShort();
      }
    }
  }
}
