/*
 * Immutable pair of an EnvRefKind and an EnvIdent, both of which must be non-null.
 * LinkRemapperAction uses it as its variant 1 payload. create checks the arguments and the set
 * methods return modified copies. eq compares ref and then ident through their own eq methods, and
 * GetHashCode caches its result on the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LinkToValueAction : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 52148114;

    /// <summary>
    /// Hash cache; 0 marks it as not computed, so a fresh copy made by a set method computes its
    /// own value.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.EnvRefKind @ref;

    private readonly elmevio.odl.intf.types.query.EnvIdent ident;

    private LinkToValueAction(elmevio.odl.intf.types.query.EnvRefKind @ref, elmevio.odl.intf.types.query.EnvIdent ident) {
      hash = 0;
      this.@ref = @ref;
      this.ident = ident;
    }

    public static elmevio.reportschema.LinkToValueAction create(elmevio.odl.intf.types.query.EnvRefKind @ref, elmevio.odl.intf.types.query.EnvIdent ident) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new LinkToValueAction(@ref, ident);
    }

    public virtual elmevio.odl.intf.types.query.EnvRefKind getRef() {
      return @ref;
    }

    public virtual elmevio.odl.intf.types.query.EnvIdent getIdent() {
      return ident;
    }

    /// <summary>
    /// Returns a new instance with ref replaced and ident kept; the receiver is left as it was.
    /// </summary>
    public virtual elmevio.reportschema.LinkToValueAction setRef(elmevio.odl.intf.types.query.EnvRefKind @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new LinkToValueAction(@ref, ident);
    }

    public virtual elmevio.reportschema.LinkToValueAction setIdent(elmevio.odl.intf.types.query.EnvIdent ident) {
      schema.runtime.err.SchemaException.ensure(ident != null);
      return new LinkToValueAction(@ref, ident);
    }

    public override bool Equals(object obj) {
      return obj is LinkToValueAction && eq((LinkToValueAction) obj);
    }

    public virtual bool eq(LinkToValueAction obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // ref is compared first; if it differs, ident is not examined.
      return eqRef(this, obj) && eqIdent(this, obj);
    }

    private static bool eqRef(elmevio.reportschema.LinkToValueAction o1, elmevio.reportschema.LinkToValueAction o2) {
      elmevio.odl.intf.types.query.EnvRefKind ref1 = o1.getRef();
      elmevio.odl.intf.types.query.EnvRefKind ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqIdent(elmevio.reportschema.LinkToValueAction o1, elmevio.reportschema.LinkToValueAction o2) {
      elmevio.odl.intf.types.query.EnvIdent ident1 = o1.getIdent();
      elmevio.odl.intf.types.query.EnvIdent ident2 = o2.getIdent();
      if (ident1 == null) {
        return ident2 == null;
      }
      return ident2 != null && ident1.eq(ident2);
    }

    /// <summary>
    /// Gives text such as {ref=K, ident=I}, using each field's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("ident=");
      buffer.append((object) getIdent());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts from the type constant and XORs in each field hash plus a per-field offset. The
        // offsets match those used for ref and ident in LinkToAction, but TYPE_HASH differs, so
        // the two types start from different seeds.
        int h = TYPE_HASH;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= ident.GetHashCode() + -1605243232;
        // 0 is never cached, because it would read as not computed; TYPE_HASH is stored in its
        // place.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
