/*
 * Represents a result with two cases: notSimple, which carries no value, or simple, which carries
 * a boolean boxed as java.lang.Boolean. createNotSimple always returns one shared instance, while
 * createSimple allocates a new one on each call. asSimple checks the case before unboxing, and eq,
 * GetHashCode and ToString all branch on the variant tag.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplePredRes : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1698166643;

    private int hash;

    /// <summary>
    /// The shared notSimple instance; its value is null, which is why it uses the one-argument
    /// constructor that skips the null check.
    /// </summary>
    private static readonly SimplePredRes CONST_NOTSIMPLE = new SimplePredRes(0);

    private readonly int variant;

    private readonly object value;

    private SimplePredRes(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private SimplePredRes(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_sql.sql.types.SimplePredRes createNotSimple() {
      return CONST_NOTSIMPLE;
    }

    public static elmevio.odl_sql.sql.types.SimplePredRes createSimple(bool value) {
      return new SimplePredRes(1, new java.lang.Boolean(value));
    }

    public virtual bool isNotSimple() {
      return variant == 0;
    }

    public virtual bool isSimple() {
      return variant == 1;
    }

    /// <summary>
    /// Valid only for variant 1; the stored Boolean is unboxed to a plain bool.
    /// </summary>
    public virtual bool asSimple() {
      schema.runtime.err.SchemaException.ensure(isSimple());
      return ((java.lang.Boolean) value).booleanValue();
    }

    public virtual void match() {
      if (!isNotSimple() && !isSimple()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNotSimple()) {
      } else if (isSimple()) {
        asSimple();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNotSimple()) {
        name = "notSimple";
      } else if (isSimple()) {
        // Renders as "simple(true)" or "simple(false)", next to the bare "notSimple" above.
        name = new java.lang.StringBuffer().append("simple(").append(asSimple()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SimplePredRes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two notSimple results compare equal through the null branch; simple results compare their
      // boxed booleans with Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SimplePredRes && eq((SimplePredRes) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 seeds 1601 and then mixes in TYPE_HASH because its value is null; variant 1
        // seeds 1*(1-79)+1601 = 1523 and mixes in the Boolean's hash.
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
