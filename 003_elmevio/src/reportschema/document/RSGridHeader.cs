using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSGridHeader : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1237915284;

    private int hash;

    private readonly elmevio.reportschema.document.RSCells cells;

    private readonly elmevio.reportschema.document.RSBorderLinesArray horizBorders;

    private readonly elmevio.reportschema.document.RSBorderLinesArray vertBorders;

    private RSGridHeader(elmevio.reportschema.document.RSCells cells, elmevio.reportschema.document.RSBorderLinesArray horizBorders, elmevio.reportschema.document.RSBorderLinesArray vertBorders) {
      hash = 0;
      this.cells = cells;
      this.horizBorders = horizBorders;
      this.vertBorders = vertBorders;
    }

    public static elmevio.reportschema.document.RSGridHeader create(elmevio.reportschema.document.RSCells cells, elmevio.reportschema.document.RSBorderLinesArray horizBorders, elmevio.reportschema.document.RSBorderLinesArray vertBorders) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      schema.runtime.err.SchemaException.ensure(horizBorders != null);
      schema.runtime.err.SchemaException.ensure(vertBorders != null);
      return new RSGridHeader(cells, horizBorders, vertBorders);
    }

    public virtual elmevio.reportschema.document.RSCells getCells() {
      return cells;
    }

    public virtual elmevio.reportschema.document.RSBorderLinesArray getHorizBorders() {
      return horizBorders;
    }

    public virtual elmevio.reportschema.document.RSBorderLinesArray getVertBorders() {
      return vertBorders;
    }

    public virtual elmevio.reportschema.document.RSGridHeader setCells(elmevio.reportschema.document.RSCells cells) {
      schema.runtime.err.SchemaException.ensure(cells != null);
      return new RSGridHeader(cells, horizBorders, vertBorders);
    }

    public virtual elmevio.reportschema.document.RSGridHeader setHorizBorders(elmevio.reportschema.document.RSBorderLinesArray horizBorders) {
      schema.runtime.err.SchemaException.ensure(horizBorders != null);
      return new RSGridHeader(cells, horizBorders, vertBorders);
    }

    public virtual elmevio.reportschema.document.RSGridHeader setVertBorders(elmevio.reportschema.document.RSBorderLinesArray vertBorders) {
      schema.runtime.err.SchemaException.ensure(vertBorders != null);
      return new RSGridHeader(cells, horizBorders, vertBorders);
    }

    public override bool Equals(object obj) {
      return obj is RSGridHeader && eq((RSGridHeader) obj);
    }

    public virtual bool eq(RSGridHeader obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCells(this, obj) && eqHorizBorders(this, obj) && eqVertBorders(this, obj);
    }

    private static bool eqCells(elmevio.reportschema.document.RSGridHeader o1, elmevio.reportschema.document.RSGridHeader o2) {
      elmevio.reportschema.document.RSCells cells1 = o1.getCells();
      elmevio.reportschema.document.RSCells cells2 = o2.getCells();
      if (cells1 == null) {
        return cells2 == null;
      }
      return cells2 != null && cells1.eq(cells2);
    }

    private static bool eqHorizBorders(elmevio.reportschema.document.RSGridHeader o1, elmevio.reportschema.document.RSGridHeader o2) {
      elmevio.reportschema.document.RSBorderLinesArray horizBorders1 = o1.getHorizBorders();
      elmevio.reportschema.document.RSBorderLinesArray horizBorders2 = o2.getHorizBorders();
      if (horizBorders1 == null) {
        return horizBorders2 == null;
      }
      return horizBorders2 != null && horizBorders1.eq(horizBorders2);
    }

    private static bool eqVertBorders(elmevio.reportschema.document.RSGridHeader o1, elmevio.reportschema.document.RSGridHeader o2) {
      elmevio.reportschema.document.RSBorderLinesArray vertBorders1 = o1.getVertBorders();
      elmevio.reportschema.document.RSBorderLinesArray vertBorders2 = o2.getVertBorders();
      if (vertBorders1 == null) {
        return vertBorders2 == null;
      }
      return vertBorders2 != null && vertBorders1.eq(vertBorders2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("cells=");
      buffer.append((object) getCells());
      buffer.append(", ");
      buffer.append("horizBorders=");
      buffer.append((object) getHorizBorders());
      buffer.append(", ");
      buffer.append("vertBorders=");
      buffer.append((object) getVertBorders());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= cells.GetHashCode() + -1610747903;
        h ^= horizBorders.GetHashCode() + -1911902021;
        h ^= vertBorders.GetHashCode() + 1679522822;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
