/*
 * Describes why a query specification was rejected, as one of two cases that each carry a non-null
 * string: names that are not unique, or wrong characters in an identifier. variant picks the case
 * (0 or 1), and value holds the string. The private constructor is reached only through the two
 * create factories. Callers test with an is method before calling the matching as method, which
 * fails on the other case.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.misc {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QuerySpecErr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -400712222;

    private int hash;

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Every case has a payload, so a null value is rejected here.
    /// </summary>
    private QuerySpecErr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.misc.QuerySpecErr createNamesNotUnique(string value) {
      return new QuerySpecErr(0, value);
    }

    public static elmevio.odl.intf.types.misc.QuerySpecErr createWrongCharsInIdent(string value) {
      return new QuerySpecErr(1, value);
    }

    public virtual bool isNamesNotUnique() {
      return variant == 0;
    }

    public virtual string asNamesNotUnique() {
      schema.runtime.err.SchemaException.ensure(isNamesNotUnique());
      return (string) value;
    }

    public virtual bool isWrongCharsInIdent() {
      return variant == 1;
    }

    public virtual string asWrongCharsInIdent() {
      schema.runtime.err.SchemaException.ensure(isWrongCharsInIdent());
      return (string) value;
    }

    public virtual void match() {
      if (!isNamesNotUnique() && !isWrongCharsInIdent()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the matching accessor only for its ensure check; the string it returns is not used.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNamesNotUnique()) {
        asNamesNotUnique();
      } else if (isWrongCharsInIdent()) {
        asWrongCharsInIdent();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives namesNotUnique(text) or wrongCharsInIdent(text), where text is the stored string.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNamesNotUnique()) {
        name = new java.lang.StringBuffer().append("namesNotUnique(").append(asNamesNotUnique()).append(")").ToString();
      } else if (isWrongCharsInIdent()) {
        name = new java.lang.StringBuffer().append("wrongCharsInIdent(").append(asWrongCharsInIdent()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(QuerySpecErr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is QuerySpecErr && eq((QuerySpecErr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: variant 1 gives 1 * (1 - 79) + 1601 = 1523 before the string's hash is XORed
        // in; variant 0 starts from 1601.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero is swapped for TYPE_HASH, so a stored hash is never zero and the cache check stays
        // meaningful.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
