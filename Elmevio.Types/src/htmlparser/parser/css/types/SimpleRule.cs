/*
 * Tagged union with a single case: tag 0 carries a SimpleStyleRule in the untyped value field.
 * createSimpleStyleRule is the only factory. isSimpleStyleRule tests the tag, and
 * asSimpleStyleRule checks it before casting. Equality compares tag and payload, and the hash is
 * cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimpleRule : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 561836014;

    private int hash;

    /// <summary>
    /// Tag that selects what value holds. 0 is the only tag any factory here sets.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private SimpleRule(int variant, object value) {
      hash = 0;
      // The payload must be non-null, so createSimpleStyleRule(null) fails this check.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.htmlparser.parser.css.types.SimpleRule createSimpleStyleRule(elmevio.htmlparser.parser.css.types.SimpleStyleRule value) {
      return new SimpleRule(0, value);
    }

    public virtual bool isSimpleStyleRule() {
      return variant == 0;
    }

    public virtual elmevio.htmlparser.parser.css.types.SimpleStyleRule asSimpleStyleRule() {
      schema.runtime.err.SchemaException.ensure(isSimpleStyleRule());
      return (elmevio.htmlparser.parser.css.types.SimpleStyleRule) value;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM unless the tag is 0.
    /// </summary>
    public virtual void match() {
      if (!isSimpleStyleRule()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Same tag test as match, but it also calls asSimpleStyleRule, so the cast of value to
    /// SimpleStyleRule is exercised.
    /// </summary>
    public virtual void matchUnpack() {
      if (isSimpleStyleRule()) {
        asSimpleStyleRule();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isSimpleStyleRule()) {
        name = new java.lang.StringBuffer().append("simpleStyleRule(").append((object) asSimpleStyleRule()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SimpleRule obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SimpleRule && eq((SimpleRule) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // For tag 0 the seed is 0 * (0 - 79) + 1601 = 1601, which is XORed with the payload's
        // hash. A result of 0 is stored as TYPE_HASH so the cache sentinel stays unambiguous.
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
