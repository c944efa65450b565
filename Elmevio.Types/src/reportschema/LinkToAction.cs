/*
 * Immutable record of four values, an EntityRef, an EnvRef, a LinkPath and an EnvIdent, each of
 * which must be non-null. Instances come from create, and each set method returns a new instance
 * with one field replaced while the receiver stays unchanged. Equality compares the fields in a
 * fixed order through their own eq methods and stops at the first mismatch. The hash is computed
 * once on first use and kept in a mutable field. LinkRemapperAction wraps an instance as its
 * variant 0.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LinkToAction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -989970741;

    /// <summary>
    /// Cache for GetHashCode, filled on first use; 0 means it has not been computed yet, which is
    /// why the constructor sets it to 0.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntityRef @ref;

    private readonly elmevio.odl.intf.types.query.EnvRef envRef;

    private readonly elmevio.odl.intf.types.query.LinkPath linkPath;

    private readonly elmevio.odl.intf.types.query.EnvIdent ident;

    /// <summary>
    /// Does no null checks of its own; create and the set methods run them before calling it, and
    /// GetHashCode relies on those checks when it reads every field.
    /// </summary>
    private LinkToAction(elmevio.odl.intf.types.erschema.EntityRef @ref, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.query.EnvIdent ident) {
      hash = 0;
      this.@ref = @ref;
      this.envRef = envRef;
      this.linkPath = linkPath;
      this.ident = ident;
    }

    public static elmevio.reportschema.LinkToAction create(elmevio.odl.intf.types.erschema.EntityRef @ref, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.query.EnvIdent ident) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      schema.runtime.err.SchemaException.ensure(envRef != null);
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new LinkToAction(@ref, envRef, linkPath, ident);
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getRef() {
      return @ref;
    }

    public virtual elmevio.odl.intf.types.query.EnvRef getEnvRef() {
      return envRef;
    }

    public virtual elmevio.odl.intf.types.query.LinkPath getLinkPath() {
      return linkPath;
    }

    public virtual elmevio.odl.intf.types.query.EnvIdent getIdent() {
      return ident;
    }

    /// <summary>
    /// Copy-on-write update: the new instance shares the other three fields and starts with an
    /// empty hash cache.
    /// </summary>
    public virtual elmevio.reportschema.LinkToAction setRef(elmevio.odl.intf.types.erschema.EntityRef @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new LinkToAction(@ref, envRef, linkPath, ident);
    }

    public virtual elmevio.reportschema.LinkToAction setEnvRef(elmevio.odl.intf.types.query.EnvRef envRef) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new LinkToAction(@ref, envRef, linkPath, ident);
    }

    public virtual elmevio.reportschema.LinkToAction setLinkPath(elmevio.odl.intf.types.query.LinkPath linkPath) {
      schema.runtime.err.SchemaException.ensure(linkPath != null);
      return new LinkToAction(@ref, envRef, linkPath, ident);
    }

    public virtual elmevio.reportschema.LinkToAction setIdent(elmevio.odl.intf.types.query.EnvIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new LinkToAction(@ref, envRef, linkPath, ident);
    }

    public override bool Equals(object obj) {
      return obj is LinkToAction && eq((LinkToAction) obj);
    }

    public virtual bool eq(LinkToAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in the order ref, envRef, linkPath, ident; && stops at the first field
      // that differs, so the later eq methods are not called.
      return eqRef(this, obj) && eqEnvRef(this, obj) && eqLinkPath(this, obj) && eqIdent(this, obj);
    }

    /// <summary>
    /// Null-aware comparison: two nulls are equal, a single null is unequal, and otherwise
    /// EntityRef.eq decides.
    /// </summary>
    private static bool eqRef(elmevio.reportschema.LinkToAction o1, elmevio.reportschema.LinkToAction o2) {
      elmevio.odl.intf.types.erschema.EntityRef ref1 = o1.getRef();
      elmevio.odl.intf.types.erschema.EntityRef ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqEnvRef(elmevio.reportschema.LinkToAction o1, elmevio.reportschema.LinkToAction o2) {
      elmevio.odl.intf.types.query.EnvRef envRef1 = o1.getEnvRef();
      elmevio.odl.intf.types.query.EnvRef envRef2 = o2.getEnvRef();
      if (envRef1 == null) {
        return envRef2 == null;
      }
      return envRef2 != null && envRef1.eq(envRef2);
    }

    private static bool eqLinkPath(elmevio.reportschema.LinkToAction o1, elmevio.reportschema.LinkToAction o2) {
      elmevio.odl.intf.types.query.LinkPath linkPath1 = o1.getLinkPath();
      elmevio.odl.intf.types.query.LinkPath linkPath2 = o2.getLinkPath();
      if (linkPath1 == null) {
        return linkPath2 == null;
      }
      return linkPath2 != null && linkPath1.eq(linkPath2);
    }

    private static bool eqIdent(elmevio.reportschema.LinkToAction o1, elmevio.reportschema.LinkToAction o2) {
      elmevio.odl.intf.types.query.EnvIdent ident1 = o1.getIdent();
      elmevio.odl.intf.types.query.EnvIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    /// <summary>
    /// Produces text of the form {ref=R, envRef=E, linkPath=L, ident=I}, where each part is the
    /// field's own string form as appended by StringBuffer.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("envRef=");
      buffer.append((object) getEnvRef());
      buffer.append(", ");
      buffer.append("linkPath=");
      buffer.append((object) getLinkPath());
      buffer.append(", ");
      buffer.append("ident=");
      buffer.append((object) getIdent());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Each field hash is offset by its own constant before being XORed in, so fields that
        // share a hash value are less likely to cancel each other out; in C#'s default unchecked
        // context the additions wrap around on overflow.
        int h = TYPE_HASH;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= envRef.GetHashCode() + 1672265142;
        h ^= linkPath.GetHashCode() + -305319793;
        h ^= ident.GetHashCode() + -1605243232;
        // A computed value of 0 is replaced by TYPE_HASH so that the cache test above does not
        // treat it as missing and recompute it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
