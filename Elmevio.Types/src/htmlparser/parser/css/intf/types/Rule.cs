/*
 * Tagged union over two cases: variant 0 wraps a StyleRule and variant 1 wraps an ImportRule.
 * Because the constructor is private, instances come only from the two factories. Callers test
 * with isStyleRule or isImportRule before calling the matching as accessor, which checks the tag
 * with SchemaException.ensure before casting. Equality and hashing use the tag together with the
 * wrapped object, so a style rule and an import rule never compare equal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Rule : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2558748;

    private int hash;

    /// <summary>
    /// Case tag, 0 for a style rule and 1 for an import rule; every is method reads it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private Rule(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.htmlparser.parser.css.intf.types.Rule createStyleRule(elmevio.htmlparser.parser.css.intf.types.StyleRule value) {
      return new Rule(0, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Rule createImportRule(elmevio.htmlparser.parser.css.intf.types.ImportRule value) {
      return new Rule(1, value);
    }

    public virtual bool isStyleRule() {
      return variant == 0;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.StyleRule asStyleRule() {
      schema.runtime.err.SchemaException.ensure(isStyleRule());
      return (elmevio.htmlparser.parser.css.intf.types.StyleRule) value;
    }

    public virtual bool isImportRule() {
      return variant == 1;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.ImportRule asImportRule() {
      schema.runtime.err.SchemaException.ensure(isImportRule());
      return (elmevio.htmlparser.parser.css.intf.types.ImportRule) value;
    }

    /// <summary>
    /// Throws Err.errM for a tag outside 0 and 1; the factories produce only those two.
    /// </summary>
    public virtual void match() {
      if (!isStyleRule() && !isImportRule()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current case, which runs its tag check and cast, and discards the
    /// result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isStyleRule()) {
        asStyleRule();
      } else if (isImportRule()) {
        asImportRule();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isStyleRule()) {
        name = new java.lang.StringBuffer().append("styleRule(").append((object) asStyleRule()).append(")").ToString();
      } else if (isImportRule()) {
        name = new java.lang.StringBuffer().append("importRule(").append((object) asImportRule()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Rule obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Rule && eq((Rule) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The tag seeds the hash: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives
        // 1*(1-79)+1601 = 1523. The wrapped value's hash is then XORed in, and a zero result is
        // stored as TYPE_HASH so the cache never looks empty.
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
