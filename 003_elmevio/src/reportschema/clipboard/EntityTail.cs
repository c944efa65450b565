using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityTail : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 510443251;

    private int hash;

    private readonly elmevio.reportschema.clipboard.TailKind kind;

    private readonly elmevio.reportschema.clipboard.TailIdent ident;

    private readonly elmevio.odl.intf.types.erschema.EntityRef tailType;

    private readonly elmevio.odl.intf.types.query.LinkPath cutPath;

    private readonly bool iterate;

    private readonly elmevio.odl.intf.types.query.LinkPath rootPath;

    private readonly elmevio.reportschema.clipboard.Qty maxTailQty;

    private readonly bool allowIterGroup;

    private readonly string ufname;

    private EntityTail(elmevio.reportschema.clipboard.TailKind kind, elmevio.reportschema.clipboard.TailIdent ident, elmevio.odl.intf.types.erschema.EntityRef tailType, elmevio.odl.intf.types.query.LinkPath cutPath, bool iterate, elmevio.odl.intf.types.query.LinkPath rootPath, elmevio.reportschema.clipboard.Qty maxTailQty, bool allowIterGroup, string ufname) {
      hash = 0;
      this.kind = kind;
      this.ident = ident;
      this.tailType = tailType;
      this.cutPath = cutPath;
      this.iterate = iterate;
      this.rootPath = rootPath;
      this.maxTailQty = maxTailQty;
      this.allowIterGroup = allowIterGroup;
      this.ufname = ufname;
    }

    public static elmevio.reportschema.clipboard.EntityTail create(elmevio.reportschema.clipboard.TailKind kind, elmevio.reportschema.clipboard.TailIdent ident, elmevio.odl.intf.types.erschema.EntityRef tailType, elmevio.odl.intf.types.query.LinkPath cutPath, bool iterate, elmevio.odl.intf.types.query.LinkPath rootPath, elmevio.reportschema.clipboard.Qty maxTailQty, bool allowIterGroup, string ufnameOrNull) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(ident != null);
      schema.runtime.err.SchemaException.ensure(tailType != null);
      schema.runtime.err.SchemaException.ensure(cutPath != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(rootPath != null);
      schema.runtime.err.SchemaException.ensure(maxTailQty != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufnameOrNull);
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

    public virtual elmevio.odl.intf.types.query.LinkPath getCutPath() {
      return cutPath;
    }

    public virtual bool getIterate() {
      return iterate;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getRootPath() {
      return rootPath;
    }

    public virtual elmevio.reportschema.clipboard.Qty getMaxTailQty() {
      return maxTailQty;
    }

    public virtual bool getAllowIterGroup() {
      return allowIterGroup;
    }

    public virtual string tryGetUfname() {
      return ufname;
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setKind(elmevio.reportschema.clipboard.TailKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setIdent(elmevio.reportschema.clipboard.TailIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setTailType(elmevio.odl.intf.types.erschema.EntityRef tailType) {
      schema.runtime.err.SchemaException.ensure(tailType != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setCutPath(elmevio.odl.intf.types.query.LinkPath cutPath) {
      schema.runtime.err.SchemaException.ensure(cutPath != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setIterate(bool iterate) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setRootPath(elmevio.odl.intf.types.query.LinkPath rootPath) {
      schema.runtime.err.SchemaException.ensure(rootPath != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setMaxTailQty(elmevio.reportschema.clipboard.Qty maxTailQty) {
      schema.runtime.err.SchemaException.ensure(maxTailQty != null);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setAllowIterGroup(bool allowIterGroup) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufname);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail setUfname(string ufnameOrNull) {
      return new EntityTail(kind, ident, tailType, cutPath, iterate, rootPath, maxTailQty, allowIterGroup, ufnameOrNull);
    }

    public override bool Equals(object obj) {
      return obj is EntityTail && eq((EntityTail) obj);
    }

    public virtual bool eq(EntityTail obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqIdent(this, obj) && eqTailType(this, obj) && eqCutPath(this, obj) && eqIterate(this, obj) && eqRootPath(this, obj) && eqMaxTailQty(this, obj) && eqAllowIterGroup(this, obj) && eqUfname(this, obj);
    }

    private static bool eqKind(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.reportschema.clipboard.TailKind kind1 = o1.getKind();
      elmevio.reportschema.clipboard.TailKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqIdent(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.reportschema.clipboard.TailIdent ident1 = o1.getIdent();
      elmevio.reportschema.clipboard.TailIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    private static bool eqTailType(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.odl.intf.types.erschema.EntityRef tailType1 = o1.getTailType();
      elmevio.odl.intf.types.erschema.EntityRef tailType2 = o2.getTailType();
      if (tailType1 == null) {
        return tailType2 == null;
      }
      return tailType2 != null && tailType1.eq(tailType2);
    }

    private static bool eqCutPath(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.odl.intf.types.query.LinkPath cutPath1 = o1.getCutPath();
      elmevio.odl.intf.types.query.LinkPath cutPath2 = o2.getCutPath();
      if (cutPath1 == null) {
        return cutPath2 == null;
      }
      return cutPath2 != null && cutPath1.eq(cutPath2);
    }

    private static bool eqIterate(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      return o1.getIterate() == o2.getIterate();
    }

    private static bool eqRootPath(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.odl.intf.types.query.LinkPath rootPath1 = o1.getRootPath();
      elmevio.odl.intf.types.query.LinkPath rootPath2 = o2.getRootPath();
      if (rootPath1 == null) {
        return rootPath2 == null;
      }
      return rootPath2 != null && rootPath1.eq(rootPath2);
    }

    private static bool eqMaxTailQty(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      elmevio.reportschema.clipboard.Qty maxTailQty1 = o1.getMaxTailQty();
      elmevio.reportschema.clipboard.Qty maxTailQty2 = o2.getMaxTailQty();
      if (maxTailQty1 == null) {
        return maxTailQty2 == null;
      }
      return maxTailQty2 != null && maxTailQty1.eq(maxTailQty2);
    }

    private static bool eqAllowIterGroup(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      return o1.getAllowIterGroup() == o2.getAllowIterGroup();
    }

    private static bool eqUfname(elmevio.reportschema.clipboard.EntityTail o1, elmevio.reportschema.clipboard.EntityTail o2) {
      string ufname1 = o1.tryGetUfname();
      string ufname2 = o2.tryGetUfname();
      if (ufname1 == null) {
        return ufname2 == null;
      }
      return ufname2 != null && com.ms.vjsharp.lang.StringImpl.equals(ufname1, (object) ufname2);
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
      buffer.append("cutPath=");
      buffer.append((object) getCutPath());
      buffer.append(", ");
      buffer.append("iterate=");
      buffer.append(getIterate());
      buffer.append(", ");
      buffer.append("rootPath=");
      buffer.append((object) getRootPath());
      buffer.append(", ");
      buffer.append("maxTailQty=");
      buffer.append((object) getMaxTailQty());
      buffer.append(", ");
      buffer.append("allowIterGroup=");
      buffer.append(getAllowIterGroup());
      buffer.append(", ");
      buffer.append("ufname=");
      buffer.append(tryGetUfname());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= kind.GetHashCode() + -605906716;
        h ^= ident.GetHashCode() + -1605243232;
        h ^= tailType.GetHashCode() + 2100086010;
        h ^= cutPath.GetHashCode() + -1275901385;
        h ^= !iterate ? 287315669 : -287315670;
        h ^= rootPath.GetHashCode() + -1666364041;
        h ^= maxTailQty.GetHashCode() + 1827988370;
        h ^= !allowIterGroup ? -732877391 : 732877390;
        h ^= ufname != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufname) + 2122719724 : 2122719724;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
