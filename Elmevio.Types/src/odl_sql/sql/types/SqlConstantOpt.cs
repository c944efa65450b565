/*
 * Represents one SQL constant as a tagged value. Variant 0 holds a string made by createNotString,
 * variant 1 holds a string made by createStringVal, and variant 2 is a null constant that carries
 * no value. Both constructors are private, so the factories are the only way to build one. The
 * value-taking constructor rejects null, so only the null variant has an empty value field. The is
 * methods read the tag, and each as accessor fails its ensure check on the wrong variant. Equality
 * compares the tag, then the value, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SqlConstantOpt : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1458656799;

    /// <summary>
    /// Cached hash, where 0 means not yet computed. That is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// The only instance of the null variant, since this is the sole place variant 2 is
    /// constructed. Every null constant is therefore this same reference, and eq returns at its
    /// identity check.
    /// </summary>
    private static readonly SqlConstantOpt CONST_NULL = new SqlConstantOpt(2);

    private readonly int variant;

    private readonly object value;

    private SqlConstantOpt(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private SqlConstantOpt(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_sql.sql.types.SqlConstantOpt createNotString(string value) {
      return new SqlConstantOpt(0, value);
    }

    public static elmevio.odl_sql.sql.types.SqlConstantOpt createStringVal(string value) {
      return new SqlConstantOpt(1, value);
    }

    public static elmevio.odl_sql.sql.types.SqlConstantOpt createNull() {
      return CONST_NULL;
    }

    public virtual bool isNotString() {
      return variant == 0;
    }

    public virtual string asNotString() {
      schema.runtime.err.SchemaException.ensure(isNotString());
      return (string) value;
    }

    public virtual bool isStringVal() {
      return variant == 1;
    }

    public virtual string asStringVal() {
      schema.runtime.err.SchemaException.ensure(isStringVal());
      return (string) value;
    }

    public virtual bool isNull() {
      return variant == 2;
    }

    public virtual void match() {
      if (!isNotString() && !isStringVal() && !isNull()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNotString()) {
        asNotString();
      } else if (isStringVal()) {
        asStringVal();
      } else if (isNull()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNotString()) {
        name = new java.lang.StringBuffer().append("notString(").append(asNotString()).append(")").ToString();
      } else if (isStringVal()) {
        name = new java.lang.StringBuffer().append("stringVal(").append(asStringVal()).append(")").ToString();
      } else if (isNull()) {
        name = "null";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SqlConstantOpt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The tags must match before values are compared, so a notString and a stringVal holding the
      // same text are unequal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SqlConstantOpt && eq((SqlConstantOpt) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the tag alone. Variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 =
        // 1523, and variant 2 gives 2*(2-79)+1601 = 1447.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String values are hashed through StringImpl.hashCode rather than the .NET string hash.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Only the null variant reaches this branch, so its hash is 1447 XOR TYPE_HASH.
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so the cache check above treats it as already
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
