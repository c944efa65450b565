using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentLinkDest : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1797035820;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private RSContentLinkDest(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSContentLinkDest createExternal(elmevio.reportschema.document.ExprWithId value) {
      return new RSContentLinkDest(0, value);
    }

    public static elmevio.reportschema.document.RSContentLinkDest createRepository(elmevio.reportschema.document.RepositoryLink value) {
      return new RSContentLinkDest(1, value);
    }

    public static elmevio.reportschema.document.RSContentLinkDest mkRepository(elmevio.reportschema.document.ReposedReportPath destRep, elmevio.reportschema.document.RSLinkParams @params) {
      return createRepository(elmevio.reportschema.document.RepositoryLink.create(destRep, @params));
    }

    public virtual bool isExternal() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.document.ExprWithId asExternal() {
      schema.runtime.err.SchemaException.ensure(isExternal());
      return (elmevio.reportschema.document.ExprWithId) value;
    }

    public virtual bool isRepository() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.RepositoryLink asRepository() {
      schema.runtime.err.SchemaException.ensure(isRepository());
      return (elmevio.reportschema.document.RepositoryLink) value;
    }

    public virtual void match() {
      if (!isExternal() && !isRepository()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isExternal()) {
        asExternal();
      } else if (isRepository()) {
        asRepository();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isExternal()) {
        name = new java.lang.StringBuffer().append("external(").append((object) asExternal()).append(")").ToString();
      } else if (isRepository()) {
        name = new java.lang.StringBuffer().append("repository(").append((object) asRepository()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSContentLinkDest obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSContentLinkDest && eq((RSContentLinkDest) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
