/*
 * Holds an immutable row made of a cell array and an integer count named discreteRowsNo. The
 * create factory and setCells reject a null cell array, while the integer is taken as given,
 * including zero or negative values. Setters return fresh rows. Equality compares the cells and
 * the integer, and the hash is computed lazily and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertGridRow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1701818273;

    /// <summary>
    /// Zero means not computed yet; see GetHashCode.
    /// </summary>
    private int hash;

    private readonly elmevio.convertschema.ConvertCellArray cells;

    /// <summary>
    /// Taken without any range check by create and setDiscreteRowsNo.
    /// </summary>
    private readonly int discreteRowsNo;

    private ConvertGridRow(elmevio.convertschema.ConvertCellArray cells, int discreteRowsNo) {
      hash = 0;
      this.cells = cells;
      this.discreteRowsNo = discreteRowsNo;
    }

    public static elmevio.convertschema.ConvertGridRow create(elmevio.convertschema.ConvertCellArray cells, int discreteRowsNo) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new ConvertGridRow(cells, discreteRowsNo);
    }

    public virtual elmevio.convertschema.ConvertCellArray getCells() {
      return cells;
    }

    public virtual int getDiscreteRowsNo() {
      return discreteRowsNo;
    }

    public virtual elmevio.convertschema.ConvertGridRow setCells(elmevio.convertschema.ConvertCellArray cells) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new ConvertGridRow(cells, discreteRowsNo);
    }

    /// <summary>
    /// Returns a new row that shares this row's cells; the receiver is left as it was.
    /// </summary>
    public virtual elmevio.convertschema.ConvertGridRow setDiscreteRowsNo(int discreteRowsNo) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ConvertGridRow(cells, discreteRowsNo);
    }

    public override bool Equals(object obj) {
      return obj is ConvertGridRow && eq((ConvertGridRow) obj);
    }

    /// <summary>
    /// Checks identity first; otherwise the cells must match through ConvertCellArray.eq and the
    /// integers must be equal.
    /// </summary>
    public virtual bool eq(ConvertGridRow obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCells(this, obj) && eqDiscreteRowsNo(this, obj);
    }

    private static bool eqCells(elmevio.convertschema.ConvertGridRow o1, elmevio.convertschema.ConvertGridRow o2) {
      elmevio.convertschema.ConvertCellArray cells1 = o1.getCells();
      elmevio.convertschema.ConvertCellArray cells2 = o2.getCells();
      if (cells1 == null) {
        return cells2 == null;
      }
      return cells2 != null && cells1.eq(cells2);
    }

    private static bool eqDiscreteRowsNo(elmevio.convertschema.ConvertGridRow o1, elmevio.convertschema.ConvertGridRow o2) {
      return o1.getDiscreteRowsNo() == o2.getDiscreteRowsNo();
    }

    /// <summary>
    /// Produces {cells=..., discreteRowsNo=N}, with the integer appended as decimal text and the
    /// cells formatted by their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("cells=");
      buffer.append((object) getCells());
      buffer.append(", ");
      buffer.append("discreteRowsNo=");
      buffer.append(getDiscreteRowsNo());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The integer enters the hash directly: its value plus a fixed offset is XORed in, and int
    /// addition wraps on overflow because C# arithmetic is unchecked by default. A zero result is
    /// swapped for TYPE_HASH so that zero in hash keeps meaning empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= cells.GetHashCode() + -1610747903;
        h ^= discreteRowsNo + 2122979107;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
