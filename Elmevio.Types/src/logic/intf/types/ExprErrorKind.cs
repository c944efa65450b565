/*
 * Holds one of two kinds of expression error as an immutable tagged value: a DataErrorInfo under
 * variant 0 or a ListingError under variant 1. Callers build it with createExpr or createListing,
 * test the kind with isExpr or isListing, and only then call the matching asExpr or asListing,
 * since the accessor for the other kind fails its SchemaException check. Equality compares the
 * variant and then the payload with Equals, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprErrorKind : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Used in place of a mixed hash that comes out as 0, so that a stored 0 keeps meaning the hash
    /// has not been computed yet.
    /// </summary>
    private const int TYPE_HASH = 1550530343;

    /// <summary>
    /// Lazy cache for GetHashCode, where 0 means not yet computed; it is not readonly because
    /// GetHashCode writes it after construction.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Private, so instances come only from the two factories, which tie the variant number to the
    /// payload type that the as-methods later cast to; a null payload fails the ensure check.
    /// </summary>
    private ExprErrorKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.types.ExprErrorKind createExpr(DataErrorInfo value) {
      return new ExprErrorKind(0, value);
    }

    public static elmevio.logic.intf.types.ExprErrorKind createListing(ListingError value) {
      return new ExprErrorKind(1, value);
    }

    public virtual bool isExpr() {
      return variant == 0;
    }

    /// <summary>
    /// Call only after isExpr returns true; on a listing error the ensure check fails before the
    /// cast is reached.
    /// </summary>
    public virtual DataErrorInfo asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (DataErrorInfo) value;
    }

    public virtual bool isListing() {
      return variant == 1;
    }

    public virtual ListingError asListing() {
      schema.runtime.err.SchemaException.ensure(isListing());
      return (ListingError) value;
    }

    public virtual void match() {
      if (!isExpr() && !isListing()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isExpr()) {
        asExpr();
      } else if (isListing()) {
        asListing();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else if (isListing()) {
        name = new java.lang.StringBuffer().append("listing(").append((object) asListing()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ExprErrorKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Payloads are compared with their own Equals, so two errors built separately from equal
      // DataErrorInfo values count as equal, while a DataErrorInfo and a ListingError never do
      // because the variants differ.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExprErrorKind && eq((ExprErrorKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1
        // gives 1*(1-79)+1601 = 1523, so the two kinds start from different values before the
        // payload hash is XORed in.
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
