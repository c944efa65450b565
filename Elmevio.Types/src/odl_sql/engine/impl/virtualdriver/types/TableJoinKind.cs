/*
 * Immutable tagged union with two variants. Variant 0, cross, carries no value and is one shared
 * instance; variant 1, other, carries a JoinInfo. Callers check isCross or isOther before calling
 * asOther, which requires the other variant. Equality compares the variant and then the payload,
 * and the hash mixes both and is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TableJoinKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1797196204;

    private int hash;

    /// <summary>
    /// Shared cross instance; createCross always returns it, so all cross values are
    /// reference-equal.
    /// </summary>
    private static readonly TableJoinKind CONST_CROSS = new TableJoinKind(0);

    private readonly int variant;

    private readonly object value;

    private TableJoinKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Variants that carry a payload must have a non-null value, so a null passed to createOther is
    /// rejected here.
    /// </summary>
    private TableJoinKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_sql.engine.impl.virtualdriver.types.TableJoinKind createCross() {
      return CONST_CROSS;
    }

    public static elmevio.odl_sql.engine.impl.virtualdriver.types.TableJoinKind createOther(elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo value) {
      return new TableJoinKind(1, value);
    }

    /// <summary>
    /// Builds the JoinInfo from a JoinKind and a Predicate first, then wraps it as the other
    /// variant.
    /// </summary>
    public static elmevio.odl_sql.engine.impl.virtualdriver.types.TableJoinKind mkOther(JoinKind kind, Predicate condition) {
      return createOther(elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo.create(kind, condition));
    }

    public virtual bool isCross() {
      return variant == 0;
    }

    public virtual bool isOther() {
      return variant == 1;
    }

    /// <summary>
    /// Requires the other variant; calling it on cross fails the ensure check.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo asOther() {
      schema.runtime.err.SchemaException.ensure(isOther());
      return (elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo) value;
    }

    /// <summary>
    /// Only checks that the variant is one of the two known ones; any other variant number goes to
    /// Err.errM.
    /// </summary>
    public virtual void match() {
      if (!isCross() && !isOther()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Same check as match, but for the other variant it also goes through asOther to unpack the
    /// payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isCross()) {
      } else if (isOther()) {
        asOther();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isCross()) {
        name = "cross";
      } else if (isOther()) {
        name = new java.lang.StringBuffer().append("other(").append((object) asOther()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(TableJoinKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Payloads are compared with Equals and handled for null on both sides; cross stores null,
      // so two cross kinds match on the variant alone.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is TableJoinKind && eq((TableJoinKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // For cross: 0 * (0 - 79) + 1601 = 1601, then XOR with TYPE_HASH. For other: 1 * (1 - 79)
        // + 1601 = 1523, then XOR with the JoinInfo's hash.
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
