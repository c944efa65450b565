using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSTableCell : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -436948721;

    private int hash;

    private readonly int colspan;

    private readonly int rowspan;

    private readonly elmevio.reportschema.document.RSCell cell;

    private RSTableCell(int colspan, int rowspan, elmevio.reportschema.document.RSCell cell) {
      hash = 0;
      this.colspan = colspan;
      this.rowspan = rowspan;
      this.cell = cell;
    }

    public static elmevio.reportschema.document.RSTableCell create(int colspan, int rowspan, elmevio.reportschema.document.RSCell cell) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(cell != null);
      return new RSTableCell(colspan, rowspan, cell);
    }

    public virtual int getColspan() {
      return colspan;
    }

    public virtual int getRowspan() {
      return rowspan;
    }

    public virtual elmevio.reportschema.document.RSCell getCell() {
      return cell;
    }

    public virtual elmevio.reportschema.document.RSTableCell setColspan(int colspan) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableCell(colspan, rowspan, cell);
    }

    public virtual elmevio.reportschema.document.RSTableCell setRowspan(int rowspan) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSTableCell(colspan, rowspan, cell);
    }

    public virtual elmevio.reportschema.document.RSTableCell setCell(elmevio.reportschema.document.RSCell cell) {
      schema.runtime.err.SchemaException.ensure(cell != null);
      return new RSTableCell(colspan, rowspan, cell);
    }

    public override bool Equals(object obj) {
      return obj is RSTableCell && eq((RSTableCell) obj);
    }

    public virtual bool eq(RSTableCell obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqColspan(this, obj) && eqRowspan(this, obj) && eqCell(this, obj);
    }

    private static bool eqColspan(elmevio.reportschema.document.RSTableCell o1, elmevio.reportschema.document.RSTableCell o2) {
      return o1.getColspan() == o2.getColspan();
    }

    private static bool eqRowspan(elmevio.reportschema.document.RSTableCell o1, elmevio.reportschema.document.RSTableCell o2) {
      return o1.getRowspan() == o2.getRowspan();
    }

    private static bool eqCell(elmevio.reportschema.document.RSTableCell o1, elmevio.reportschema.document.RSTableCell o2) {
      elmevio.reportschema.document.RSCell cell1 = o1.getCell();
      elmevio.reportschema.document.RSCell cell2 = o2.getCell();
      if (cell1 == null) {
        return cell2 == null;
      }
      return cell2 != null && cell1.eq(cell2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("colspan=");
      buffer.append(getColspan());
      buffer.append(", ");
      buffer.append("rowspan=");
      buffer.append(getRowspan());
      buffer.append(", ");
      buffer.append("cell=");
      buffer.append((object) getCell());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= colspan + -1454007942;
        h ^= rowspan + -1016195884;
        h ^= cell.GetHashCode() + -606148942;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
