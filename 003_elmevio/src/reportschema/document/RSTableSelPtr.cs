using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTableSelPtr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1457117345;

    private int hash;

    private readonly int row;

    private readonly int col;

    private RSTableSelPtr(int row, int col) {
      hash = 0;
      this.row = row;
      this.col = col;
    }

    public static elmevio.reportschema.document.RSTableSelPtr create(int row, int col) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableSelPtr(row, col);
    }

    public virtual int getRow() {
      return row;
    }

    public virtual int getCol() {
      return col;
    }

    public virtual elmevio.reportschema.document.RSTableSelPtr setRow(int row) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableSelPtr(row, col);
    }

    public virtual elmevio.reportschema.document.RSTableSelPtr setCol(int col) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableSelPtr(row, col);
    }

    public override bool Equals(object obj) {
      return obj is RSTableSelPtr && eq((RSTableSelPtr) obj);
    }

    public virtual bool eq(RSTableSelPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRow(this, obj) && eqCol(this, obj);
    }

    private static bool eqRow(elmevio.reportschema.document.RSTableSelPtr o1, elmevio.reportschema.document.RSTableSelPtr o2) {
      return o1.getRow() == o2.getRow();
    }

    private static bool eqCol(elmevio.reportschema.document.RSTableSelPtr o1, elmevio.reportschema.document.RSTableSelPtr o2) {
      return o1.getCol() == o2.getCol();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("row=");
      buffer.append(getRow());
      buffer.append(", ");
      buffer.append("col=");
      buffer.append(getCol());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= row + 1227387530;
        h ^= col + 1227373104;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
