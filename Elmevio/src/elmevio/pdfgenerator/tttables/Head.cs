/*
 * Reads fields of a TrueType head table at their fixed byte offsets and derives ascent, descent
 * and bold and italic flags from them. Every read seeks a shared reader, so each getter holds the
 * lock across its seek and read.
 */
using com.ms.vjsharp.lang;
using zalvoza.ocean.common;
using ocean.common;


namespace elmevio.pdfgenerator.tttables {
  public class Head  {
    
    private readonly RandomAccessArrayReader reader;

    private readonly ocean.common.Monitor @lock;


    //--------------------------------------------------------------------

    public Head(sbyte[] contents) {
      @lock = new ocean.common.Monitor();
      this.reader = new RandomAccessArrayReader(contents);
    }

    //--------------------------------------------------------------------

    public virtual int getFlags() {
      lock(@lock) {
        // All fields are read as signed 16-bit values at their fixed positions in the table.
        reader.seek(16);
        return reader.readShort();
      }
    }

    public virtual int getUnitsPerEm() {
      lock(@lock) {

        reader.seek(18);
        return reader.readShort();
      }
    }

    public virtual int getXMin() {
      lock(@lock) {
        reader.seek(36);
        return reader.readShort();
      }
    }

    public virtual int getYMin() {
      lock(@lock) {
        reader.seek(38);
        return reader.readShort();
      }
    }

    public virtual int getXMax() {
      lock(@lock) {
        reader.seek(40);
        return reader.readShort();
      }
    }

    public virtual int getYMax() {
      lock(@lock) {
        reader.seek(42);
        return reader.readShort();
      }
    }

    public virtual double getPtAscent() {
      // Ascent is computed from yMax and descent from yMin, both divided by unitsPerEm; e.g. yMin
      // -434 with 2048 units gives a descent of about -0.212.
      double result = (double) getYMax() / (double) getUnitsPerEm();
      return result;
    }

    public virtual double getPtDescent() {
      // A unitsPerEm of 0 gives an infinite or NaN result, as this is double division.
      double result = (double) getYMin() / (double) getUnitsPerEm();
      return result;
    }

    private int getMacStyle() {
      lock(@lock) {
        reader.seek(44);
        return reader.readShort();
      }
    }

    public virtual int getIndexToLocFormat() {
      lock(@lock) {
        reader.seek(50);
        return reader.readShort();
      }
    }

    public virtual bool isBold() {
      lock(@lock) {
        // Bit 0 of macStyle marks bold and bit 1 italic; getMacStyle takes the same lock again,
        // which C# allows as locks are reentrant.
        bool result = ((getMacStyle() & 1) != 0) ? true : false;
        return result;
      }
    }

    public virtual bool isItalic() {
      lock(@lock) {

        bool result = ((getMacStyle() & 2) != 0) ? true : false;
        return result;
      }
    }
  }
}
