using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PathExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1298619354;

    private int hash;

    private readonly elmevio.odl.intf.types.query.ValueExpr pathElem;

    private readonly string sep;

    private PathExpr(elmevio.odl.intf.types.query.ValueExpr pathElem, string sep) {
      hash = 0;
      this.pathElem = pathElem;
      this.sep = sep;
    }

    public static elmevio.odl.intf.types.query.PathExpr create(elmevio.odl.intf.types.query.ValueExpr pathElem, string sep) {
      schema.runtime.err.SchemaException.ensure(pathElem != null);
      schema.runtime.err.SchemaException.ensure(sep != null);
      return new PathExpr(pathElem, sep);
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getPathElem() {
      return pathElem;
    }

    public virtual string getSep() {
      return sep;
    }

    public virtual elmevio.odl.intf.types.query.PathExpr setPathElem(elmevio.odl.intf.types.query.ValueExpr pathElem) {
      schema.runtime.err.SchemaException.ensure(pathElem != null);
      return new PathExpr(pathElem, sep);
    }

    public virtual elmevio.odl.intf.types.query.PathExpr setSep(string sep) {
      schema.runtime.err.SchemaException.ensure(sep != null);
      return new PathExpr(pathElem, sep);
    }

    public override bool Equals(object obj) {
      return obj is PathExpr && eq((PathExpr) obj);
    }

    public virtual bool eq(PathExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPathElem(this, obj) && eqSep(this, obj);
    }

    private static bool eqPathElem(elmevio.odl.intf.types.query.PathExpr o1, elmevio.odl.intf.types.query.PathExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr pathElem1 = o1.getPathElem();
      elmevio.odl.intf.types.query.ValueExpr pathElem2 = o2.getPathElem();
      if (pathElem1 == null) {
        return pathElem2 == null;
      }
      return pathElem2 != null && pathElem1.eq(pathElem2);
    }

    private static bool eqSep(elmevio.odl.intf.types.query.PathExpr o1, elmevio.odl.intf.types.query.PathExpr o2) {
      string sep1 = o1.getSep();
      string sep2 = o2.getSep();
      if (sep1 == null) {
        return sep2 == null;
      }
      return sep2 != null && com.ms.vjsharp.lang.StringImpl.equals(sep1, (object) sep2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pathElem=");
      buffer.append((object) getPathElem());
      buffer.append(", ");
      buffer.append("sep=");
      buffer.append(getSep());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= pathElem.GetHashCode() + -265421148;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(sep) + 1227388174;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
