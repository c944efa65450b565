using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectedEntityField : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 601563420;

    private int hash;

    private readonly elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr;

    private readonly elmevio.odl.intf.types.query.ScalarLinkPath linkPath;

    private readonly string name;

    private readonly elmevio.reportschema.document.ExprFormat format;

    private SelectedEntityField(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, elmevio.odl.intf.types.query.ScalarLinkPath linkPath, string name, elmevio.reportschema.document.ExprFormat format) {
      hash = 0;
      this.attrOrExpr = attrOrExpr;
      this.linkPath = linkPath;
      this.name = name;
      this.format = format;
    }

    public static elmevio.reportschema.clipboard.SelectedEntityField create(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr, elmevio.odl.intf.types.query.ScalarLinkPath linkPath, string name, elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(format != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public virtual elmevio.reportschema.clipboard.SelectedAttrOrExpr getAttrOrExpr() {
      return attrOrExpr;
    }

    public virtual elmevio.odl.intf.types.query.ScalarLinkPath getLinkPath() {
      return linkPath;
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.reportschema.document.ExprFormat getFormat() {
      return format;
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField setAttrOrExpr(elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr) {
      schema.runtime.err.SchemaException.ensure(attrOrExpr != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField setLinkPath(elmevio.odl.intf.types.query.ScalarLinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityField setFormat(elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new SelectedEntityField(attrOrExpr, linkPath, name, format);
    }

    public override bool Equals(object obj) {
      return obj is SelectedEntityField && eq((SelectedEntityField) obj);
    }

    public virtual bool eq(SelectedEntityField obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAttrOrExpr(this, obj) && eqLinkPath(this, obj) && eqName(this, obj) && eqFormat(this, obj);
    }

    private static bool eqAttrOrExpr(elmevio.reportschema.clipboard.SelectedEntityField o1, elmevio.reportschema.clipboard.SelectedEntityField o2) {
      elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr1 = o1.getAttrOrExpr();
      elmevio.reportschema.clipboard.SelectedAttrOrExpr attrOrExpr2 = o2.getAttrOrExpr();
      if (attrOrExpr1 == null) {
        return attrOrExpr2 == null;
      }
      return attrOrExpr2 != null && attrOrExpr1.eq(attrOrExpr2);
    }

    private static bool eqLinkPath(elmevio.reportschema.clipboard.SelectedEntityField o1, elmevio.reportschema.clipboard.SelectedEntityField o2) {
      elmevio.odl.intf.types.query.ScalarLinkPath linkPath1 = o1.getLinkPath();
      elmevio.odl.intf.types.query.ScalarLinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    private static bool eqName(elmevio.reportschema.clipboard.SelectedEntityField o1, elmevio.reportschema.clipboard.SelectedEntityField o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqFormat(elmevio.reportschema.clipboard.SelectedEntityField o1, elmevio.reportschema.clipboard.SelectedEntityField o2) {
      elmevio.reportschema.document.ExprFormat format1 = o1.getFormat();
      elmevio.reportschema.document.ExprFormat format2 = o2.getFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attrOrExpr=");
      buffer.append((object) getAttrOrExpr());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("format=");
      buffer.append((object) getFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= attrOrExpr.GetHashCode() + 1875149081;
        h ^= linkPath.GetHashCode() + -305319793;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= format.GetHashCode() + 1701724487;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
