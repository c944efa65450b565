/*
 * Describes one entity parameter as an immutable value made of a required title, a required
 * EntityRef and an optional display expression. create and the set methods reject a null title or
 * ref through SchemaException.ensure. Each set method returns a new instance with one field
 * replaced and leaves the receiver unchanged. eq compares the three fields in order and stops at
 * the first mismatch. GetHashCode mixes the same three fields and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSEntityParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1820093079;

    /// <summary>
    /// Cached hash, where 0 means not yet computed, as in the other types here.
    /// </summary>
    private int hash;

    private readonly string title;

    private readonly elmevio.odl.intf.types.erschema.EntityRef @ref;

    private readonly elmevio.odl.intf.types.query.ValueExpr displayExpr;

    private RSEntityParam(string title, elmevio.odl.intf.types.erschema.EntityRef @ref, elmevio.odl.intf.types.query.ValueExpr displayExpr) {
      hash = 0;
      this.title = title;
      this.@ref = @ref;
      this.displayExpr = displayExpr;
    }

    /// <summary>
    /// displayExprOrNull may be null, but title and ref may not. GetHashCode depends on that,
    /// because it hashes title and ref without a null check.
    /// </summary>
    public static elmevio.reportschema.document.RSEntityParam create(string title, elmevio.odl.intf.types.erschema.EntityRef @ref, elmevio.odl.intf.types.query.ValueExpr displayExprOrNull) {
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new RSEntityParam(title, @ref, displayExprOrNull);
    }

    public virtual string getTitle() {
      return title;
    }

    public virtual elmevio.odl.intf.types.erschema.EntityRef getRef() {
      return @ref;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr tryGetDisplayExpr() {
      return displayExpr;
    }

    public virtual elmevio.reportschema.document.RSEntityParam setTitle(string title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSEntityParam(title, @ref, displayExpr);
    }

    public virtual elmevio.reportschema.document.RSEntityParam setRef(elmevio.odl.intf.types.erschema.EntityRef @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new RSEntityParam(title, @ref, displayExpr);
    }

    /// <summary>
    /// No check is made here, so passing null removes the display expression from the copy.
    /// </summary>
    public virtual elmevio.reportschema.document.RSEntityParam setDisplayExpr(elmevio.odl.intf.types.query.ValueExpr displayExprOrNull) {
      return new RSEntityParam(title, @ref, displayExprOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSEntityParam && eq((RSEntityParam) obj);
    }

    public virtual bool eq(RSEntityParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The comparison is short-circuited in field order, so the expressions are compared only
      // when title and ref already match.
      return eqTitle(this, obj) && eqRef(this, obj) && eqDisplayExpr(this, obj);
    }

    /// <summary>
    /// The null branches treat two nulls as equal. create and the setters keep title and ref
    /// non-null, so for those two fields the last line is the one that decides.
    /// </summary>
    private static bool eqTitle(elmevio.reportschema.document.RSEntityParam o1, elmevio.reportschema.document.RSEntityParam o2) {
      string title1 = o1.getTitle();
      string title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      // StringImpl.equals compares the two titles by content, not by reference.
      return title2 != null && com.ms.vjsharp.lang.StringImpl.equals(title1, (object) title2);
    }

    private static bool eqRef(elmevio.reportschema.document.RSEntityParam o1, elmevio.reportschema.document.RSEntityParam o2) {
      elmevio.odl.intf.types.erschema.EntityRef ref1 = o1.getRef();
      elmevio.odl.intf.types.erschema.EntityRef ref2 = o2.getRef();
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqDisplayExpr(elmevio.reportschema.document.RSEntityParam o1, elmevio.reportschema.document.RSEntityParam o2) {
      elmevio.odl.intf.types.query.ValueExpr displayExpr1 = o1.tryGetDisplayExpr();
      elmevio.odl.intf.types.query.ValueExpr displayExpr2 = o2.tryGetDisplayExpr();
      if (displayExpr1 == null) {
        return displayExpr2 == null;
      }
      return displayExpr2 != null && displayExpr1.eq(displayExpr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("title=");
      buffer.append(getTitle());
      buffer.append(", ");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("displayExpr=");
      buffer.append((object) tryGetDisplayExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant. An
        // absent display expression contributes only its constant, so a null field still yields a
        // defined hash.
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= displayExpr != null ? displayExpr.GetHashCode() + 1210261127 : 1210261127;
        // 0 is reserved as the not-computed marker, so a mixed result of 0 is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
