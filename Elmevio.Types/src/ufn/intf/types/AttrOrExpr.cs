/*
 * Represents one of two cases, each carrying a non-null value. The attr case has variant 0 and
 * holds an AttrRef. The expr case has variant 1 and holds an ExprWithName. The private constructor
 * rejects null, so createAttr(null) and createExpr(null) both fail. Callers branch on isAttr or
 * isExpr and unwrap with asAttr or asExpr. Equality compares the variant and the held value with
 * Equals, and the hash is cached on first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrOrExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1668103145;

    private int hash;

    /// <summary>
    /// Zero selects attr and one selects expr. Every is and as method tests this field.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// The only constructor. Because there is no value-less case, every instance holds a non-null
    /// value.
    /// </summary>
    private AttrOrExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.AttrOrExpr createAttr(AttrRef value) {
      return new AttrOrExpr(0, value);
    }

    public static elmevio.ufn.intf.types.AttrOrExpr createExpr(elmevio.ufn.intf.types.ExprWithName value) {
      return new AttrOrExpr(1, value);
    }

    public virtual bool isAttr() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure on an expr, so test isAttr before unwrapping.
    /// </summary>
    public virtual AttrRef asAttr() {
      schema.runtime.err.SchemaException.ensure(isAttr());
      return (AttrRef) value;
    }

    public virtual bool isExpr() {
      return variant == 1;
    }

    /// <summary>
    /// Fails through ensure on an attr, so test isExpr before unwrapping.
    /// </summary>
    public virtual elmevio.ufn.intf.types.ExprWithName asExpr() {
      schema.runtime.err.SchemaException.ensure(isExpr());
      return (elmevio.ufn.intf.types.ExprWithName) value;
    }

    public virtual void match() {
      if (!isAttr() && !isExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Unwraps whichever case is present and discards it. It throws through Err.errM for any
    /// variant other than 0 or 1.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAttr()) {
        asAttr();
      } else if (isExpr()) {
        asExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces attr(...) or expr(...) around the held value's own text.
    /// </summary>
    public override string ToString() {
      string name;
      if (isAttr()) {
        name = new java.lang.StringBuffer().append("attr(").append((object) asAttr()).append(")").ToString();
      } else if (isExpr()) {
        name = new java.lang.StringBuffer().append("expr(").append((object) asExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(AttrOrExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Same-variant instances are equal only when the held values are equal by Equals. An attr
      // and an expr are never equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is AttrOrExpr && eq((AttrOrExpr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Attr seeds 0*(0-79)+1601 = 1601 and expr seeds 1*(1-79)+1601 = 1523, and the value's
        // hash is then mixed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so that zero keeps meaning not yet computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
