using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTableRow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 540108941;

    private int hash;

    private readonly elmevio.reportschema.document.RSTableCells cells;

    private RSTableRow(elmevio.reportschema.document.RSTableCells cells) {
      hash = 0;
      this.cells = cells;
    }

    public static elmevio.reportschema.document.RSTableRow create(elmevio.reportschema.document.RSTableCells cells) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new RSTableRow(cells);
    }

    public virtual elmevio.reportschema.document.RSTableCells getCells() {
      return cells;
    }

    public virtual elmevio.reportschema.document.RSTableRow setCells(elmevio.reportschema.document.RSTableCells cells) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new RSTableRow(cells);
    }

    public override bool Equals(object obj) {
      return obj is RSTableRow && eq((RSTableRow) obj);
    }

    public virtual bool eq(RSTableRow obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCells(this, obj);
    }

    private static bool eqCells(elmevio.reportschema.document.RSTableRow o1, elmevio.reportschema.document.RSTableRow o2) {
      elmevio.reportschema.document.RSTableCells cells1 = o1.getCells();
      elmevio.reportschema.document.RSTableCells cells2 = o2.getCells();
      if (cells1 == null) {
        return cells2 == null;
      }
      return cells2 != null && cells1.eq(cells2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("cells=");
      buffer.append((object) getCells());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= cells.GetHashCode() + -1610747903;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
