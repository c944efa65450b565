using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueTail : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1238251841;

    private int hash;

    private readonly elmevio.reportschema.clipboard.TailKind kind;

    private readonly elmevio.reportschema.clipboard.TailIdent ident;

    private readonly elmevio.odl.intf.types.erschema.EntityRef tailType;

    private readonly elmevio.odl.intf.types.datatypes.DataType elemType;

    private readonly bool isList;

    private readonly elmevio.odl.intf.types.query.LinkPath rootPath;

    private ValueTail(elmevio.reportschema.clipboard.TailKind kind, elmevio.reportschema.clipboard.TailIdent ident, elmevio.odl.intf.types.erschema.EntityRef tailType, elmevio.odl.intf.types.datatypes.DataType elemType, bool isList, elmevio.odl.intf.types.query.LinkPath rootPath) {
      hash = 0;
      this.kind = kind;
      this.ident = ident;
      this.tailType = tailType;
      this.elemType = elemType;
      this.isList = isList;
      this.rootPath = rootPath;
    }

    public static elmevio.reportschema.clipboard.ValueTail create(elmevio.reportschema.clipboard.TailKind kind, elmevio.reportschema.clipboard.TailIdent ident, elmevio.odl.intf.types.erschema.EntityRef tailType, elmevio.odl.intf.types.datatypes.DataType elemType, bool isList, elmevio.odl.intf.types.query.LinkPath rootPath) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(tailType != null);
      schema.runtime.err.SchemaException.ensure(elemType != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(rootPath != null);
      return new ValueTail(kind, ident, tailType, elemType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.TailKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.clipboard.TailIdent getIdent() {
      return ident;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getTailType() {
      return tailType;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getElemType() {
      return elemType;
    }

    public virtual bool getIsList() {
      return isList;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getRootPath() {
      return rootPath;
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setKind(elmevio.reportschema.clipboard.TailKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new ValueTail(kind, ident, tailType, elemType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setIdent(elmevio.reportschema.clipboard.TailIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new ValueTail(kind, ident, tailType, elemType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setTailType(elmevio.odl.intf.types.erschema.EntityRef tailType) {
      schema.runtime.err.SchemaException.ensure(tailType != null);
      return new ValueTail(kind, ident, tailType, elemType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setElemType(elmevio.odl.intf.types.datatypes.DataType elemType) {
      schema.runtime.err.SchemaException.ensure(elemType != null);
      return new ValueTail(kind, ident, tailType, elemType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setIsList(bool isList) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ValueTail(kind, ident, tailType, elemType, isList, rootPath);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail setRootPath(elmevio.odl.intf.types.query.LinkPath rootPath) {
      schema.runtime.err.SchemaException.ensure(rootPath != null);
      return new ValueTail(kind, ident, tailType, elemType, isList, rootPath);
    }

    public override bool Equals(object obj) {
      return obj is ValueTail && eq((ValueTail) obj);
    }

    public virtual bool eq(ValueTail obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqIdent(this, obj) && eqTailType(this, obj) && eqElemType(this, obj) && eqIsList(this, obj) && eqRootPath(this, obj);
    }

    private static bool eqKind(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.reportschema.clipboard.TailKind kind1 = o1.getKind();
      elmevio.reportschema.clipboard.TailKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqIdent(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.reportschema.clipboard.TailIdent ident1 = o1.getIdent();
      elmevio.reportschema.clipboard.TailIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    private static bool eqTailType(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.odl.intf.types.erschema.EntityRef tailType1 = o1.getTailType();
      elmevio.odl.intf.types.erschema.EntityRef tailType2 = o2.getTailType();
      if (tailType1 == null) {
        return tailType2 == null;
      }
      return tailType2 != null && tailType1.eq(tailType2);
    }

    private static bool eqElemType(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.odl.intf.types.datatypes.DataType elemType1 = o1.getElemType();
      elmevio.odl.intf.types.datatypes.DataType elemType2 = o2.getElemType();
      if (elemType1 == null) {
        return elemType2 == null;
      }
      return elemType2 != null && elemType1.eq(elemType2);
    }

    private static bool eqIsList(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      return o1.getIsList() == o2.getIsList();
    }

    private static bool eqRootPath(elmevio.reportschema.clipboard.ValueTail o1, elmevio.reportschema.clipboard.ValueTail o2) {
      elmevio.odl.intf.types.query.LinkPath rootPath1 = o1.getRootPath();
      elmevio.odl.intf.types.query.LinkPath rootPath2 = o2.getRootPath();
      if (rootPath1 == null) {
        return rootPath2 == null;
      }
      return rootPath2 != null && rootPath1.eq(rootPath2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("ident=");
      buffer.append((object) getIdent());
      buffer.append(", ");
      buffer.append("tailType=");
      buffer.append((object) getTailType());
      buffer.append(", ");
      buffer.append("elemType=");
      buffer.append((object) getElemType());
      buffer.append(", ");
      buffer.append("isList=");
      buffer.append(getIsList());
      buffer.append(", ");
      buffer.append("rootPath=");
      buffer.append((object) getRootPath());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= kind.GetHashCode() + -605906716;
        h ^= ident.GetHashCode() + -1605243232;
        h ^= tailType.GetHashCode() + 2100086010;
        h ^= elemType.GetHashCode() + -1508219719;
        h ^= !isList ? -1790170681 : 1790170680;
        h ^= rootPath.GetHashCode() + -1666364041;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
