/*
 * Stores a JoinKind together with a Predicate condition as an immutable value, with both required
 * to be non-null by create and the set methods. The set methods return new instances. eq delegates
 * field by field to JoinKind.eq and Predicate.eq. GetHashCode mixes each field's own hash with a
 * per-field offset and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class JoinInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1337428712;

    private int hash;

    private readonly JoinKind kind;

    private readonly Predicate condition;

    private JoinInfo(JoinKind kind, Predicate condition) {
      hash = 0;
      this.kind = kind;
      this.condition = condition;
    }

    /// <summary>
    /// This is the only way to build an instance, and rejecting nulls here lets GetHashCode call
    /// kind and condition without checks.
    /// </summary>
    public static elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo create(JoinKind kind, Predicate condition) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new JoinInfo(kind, condition);
    }

    public virtual JoinKind getKind() {
      return kind;
    }

    public virtual Predicate getCondition() {
      return condition;
    }

    /// <summary>
    /// Returns a copy with the new kind and the current condition, leaving this instance unchanged.
    /// </summary>
    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo setKind(JoinKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new JoinInfo(kind, condition);
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo setCondition(Predicate condition) {
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new JoinInfo(kind, condition);
    }

    public override bool Equals(object obj) {
      return obj is JoinInfo && eq((JoinInfo) obj);
    }

    public virtual bool eq(JoinInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The kind is compared first, and the condition only when the kinds match.
      return eqKind(this, obj) && eqCondition(this, obj);
    }

    private static bool eqKind(elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo o1, elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo o2) {
      JoinKind kind1 = o1.getKind();
      JoinKind kind2 = o2.getKind();
      // Two nulls compare equal and a single null does not, the same rule the other value types
      // here follow.
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqCondition(elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo o1, elmevio.odl_sql.engine.impl.virtualdriver.types.JoinInfo o2) {
      Predicate condition1 = o1.getCondition();
      Predicate condition2 = o2.getCondition();
      if (condition1 == null) {
        return condition2 == null;
      }
      return condition2 != null && condition1.eq(condition2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("condition=");
      buffer.append((object) getCondition());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field hash is offset by its own constant and XORed in; after the first call the
        // stored value is returned without touching kind or condition again.
        h ^= kind.GetHashCode() + -605906716;
        h ^= condition.GetHashCode() + -97590837;
        // A result of 0 is replaced by TYPE_HASH, because 0 signals an empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
