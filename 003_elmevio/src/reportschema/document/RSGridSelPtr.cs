using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSGridSelPtr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1553144891;

    private int hash;

    private readonly int col;

    private readonly elmevio.reportschema.document.RSIterRow row;

    private RSGridSelPtr(int col, elmevio.reportschema.document.RSIterRow row) {
      hash = 0;
      this.col = col;
      this.row = row;
    }

    public static elmevio.reportschema.document.RSGridSelPtr create(int col, elmevio.reportschema.document.RSIterRow row) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(row != null);
      return new RSGridSelPtr(col, row);
    }

    public virtual int getCol() {
      return col;
    }

    public virtual elmevio.reportschema.document.RSIterRow getRow() {
      return row;
    }

    public virtual elmevio.reportschema.document.RSGridSelPtr setCol(int col) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGridSelPtr(col, row);
    }

    public virtual elmevio.reportschema.document.RSGridSelPtr setRow(elmevio.reportschema.document.RSIterRow row) {
      schema.runtime.err.SchemaException.ensure(row != null);
      return new RSGridSelPtr(col, row);
    }

    public override bool Equals(object obj) {
      return obj is RSGridSelPtr && eq((RSGridSelPtr) obj);
    }

    public virtual bool eq(RSGridSelPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCol(this, obj) && eqRow(this, obj);
    }

    private static bool eqCol(elmevio.reportschema.document.RSGridSelPtr o1, elmevio.reportschema.document.RSGridSelPtr o2) {
      return o1.getCol() == o2.getCol();
    }

    private static bool eqRow(elmevio.reportschema.document.RSGridSelPtr o1, elmevio.reportschema.document.RSGridSelPtr o2) {
      elmevio.reportschema.document.RSIterRow row1 = o1.getRow();
      elmevio.reportschema.document.RSIterRow row2 = o2.getRow();
      if (row1 == null) {
        return row2 == null;
      }
      return row2 != null && row1.eq(row2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("col=");
      buffer.append(getCol());
      buffer.append(", ");
      buffer.append("row=");
      buffer.append((object) getRow());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= col + 1227373104;
        h ^= row.GetHashCode() + 1227387530;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
