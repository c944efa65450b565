/*
 * Immutable tagged value holding either a RefFilterExpr (variant 0) or an AttrRefExpr (variant 1)
 * in a single non-null object field. The create methods wrap an existing expression, while the mk
 * methods first build the inner expression from its parts. The is methods test the variant, and
 * the as methods cast only after checking it. Equality needs the same variant and equal payloads,
 * and the hash mixes a variant-based seed with the payload hash.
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
  public class ValueRefExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1917152919;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Rejects a null payload, so every instance carries a value; the variant number decides which
    /// cast the as methods perform.
    /// </summary>
    private ValueRefExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.types.ValueRefExpr createRefExpr(elmevio.logic.intf.types.RefFilterExpr value) {
      return new ValueRefExpr(0, value);
    }

    public static elmevio.logic.intf.types.ValueRefExpr createAttrRefExpr(elmevio.logic.intf.types.AttrRefExpr value) {
      return new ValueRefExpr(1, value);
    }

    public static elmevio.logic.intf.types.ValueRefExpr mkRefExpr(string id, DataType type) {
      return createRefExpr(elmevio.logic.intf.types.RefFilterExpr.create(id, type));
    }

    public static elmevio.logic.intf.types.ValueRefExpr mkAttrRefExpr(string idOrNullOrNull, AttrExpr attrExpr, EntityRef entity, DataType type) {
      return createAttrRefExpr(elmevio.logic.intf.types.AttrRefExpr.create(idOrNullOrNull, attrExpr, entity, type));
    }

    public virtual bool isRefExpr() {
      return variant == 0;
    }

    public virtual elmevio.logic.intf.types.RefFilterExpr asRefExpr() {
      schema.runtime.err.SchemaException.ensure(isRefExpr());
      return (elmevio.logic.intf.types.RefFilterExpr) value;
    }

    public virtual bool isAttrRefExpr() {
      return variant == 1;
    }

    /// <summary>
    /// Calling this on a variant-0 value fails in SchemaException.ensure rather than reaching the
    /// cast.
    /// </summary>
    public virtual elmevio.logic.intf.types.AttrRefExpr asAttrRefExpr() {
      schema.runtime.err.SchemaException.ensure(isAttrRefExpr());
      return (elmevio.logic.intf.types.AttrRefExpr) value;
    }

    public virtual void match() {
      if (!isRefExpr() && !isAttrRefExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Unpacks the payload through the matching as method and discards it, which only re-checks the
    /// variant; any variant other than 0 or 1 throws via Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isRefExpr()) {
        asRefExpr();
      } else if (isAttrRefExpr()) {
        asAttrRefExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isRefExpr()) {
        name = new java.lang.StringBuffer().append("refExpr(").append((object) asRefExpr()).append(")").ToString();
      } else if (isAttrRefExpr()) {
        name = new java.lang.StringBuffer().append("attrRefExpr(").append((object) asAttrRefExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ValueRefExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ValueRefExpr && eq((ValueRefExpr) obj);
    }

    /// <summary>
    /// The seed is variant*(variant-79)+1601, giving 1601 for variant 0 and 1*(-78)+1601 = 1523 for
    /// variant 1, so the two kinds start from different values before the payload hash is XORed in.
    /// A zero result becomes TYPE_HASH so that 0 stays the marker for an uncomputed hash.
    /// </summary>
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
