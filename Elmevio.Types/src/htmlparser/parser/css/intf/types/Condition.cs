/*
 * A tagged union over five condition kinds: the variant number 0 to 4 selects attribute,
 * space-attribute, pipe-attribute, pseudo-class or negative, and value holds the matching payload
 * object. The first four kinds are built by factories that wrap a non-null payload, while the
 * negative kind carries no payload and is one shared instance. Callers test the kind with an is
 * method before calling the paired as method, which checks the variant through
 * SchemaException.ensure and then casts. Equality compares variant and payload, and the hash is
 * cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Condition : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1142656251;

    private int hash;

    /// <summary>
    /// The one negative instance returned by createNegativeCondition, so repeated calls give the
    /// same reference.
    /// </summary>
    private static readonly Condition CONST_NEGATIVECONDITION = new Condition(4);

    private readonly int variant;

    /// <summary>
    /// Payload whose type matches variant; it is null only for the negative kind.
    /// </summary>
    private readonly object value;

    private Condition(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Requires a non-null payload, so passing null to any of the four create factories fails the
    /// ensure check here.
    /// </summary>
    private Condition(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.htmlparser.parser.css.intf.types.Condition createAttributeCondition(elmevio.htmlparser.parser.css.intf.types.AttributeCondition value) {
      return new Condition(0, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Condition createSpaceAttrCondition(elmevio.htmlparser.parser.css.intf.types.SpaceAttrCondition value) {
      return new Condition(1, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Condition createPipeAttrCondition(elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition value) {
      return new Condition(2, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Condition createPseudoClassCondition(elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition value) {
      return new Condition(3, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Condition createNegativeCondition() {
      return CONST_NEGATIVECONDITION;
    }

    public virtual bool isAttributeCondition() {
      return variant == 0;
    }

    /// <summary>
    /// Checking the variant first keeps the cast below from running against a payload of another
    /// kind.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.intf.types.AttributeCondition asAttributeCondition() {
      schema.runtime.err.SchemaException.ensure(isAttributeCondition());
      return (elmevio.htmlparser.parser.css.intf.types.AttributeCondition) value;
    }

    public virtual bool isSpaceAttrCondition() {
      return variant == 1;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.SpaceAttrCondition asSpaceAttrCondition() {
      schema.runtime.err.SchemaException.ensure(isSpaceAttrCondition());
      return (elmevio.htmlparser.parser.css.intf.types.SpaceAttrCondition) value;
    }

    public virtual bool isPipeAttrCondition() {
      return variant == 2;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition asPipeAttrCondition() {
      schema.runtime.err.SchemaException.ensure(isPipeAttrCondition());
      return (elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition) value;
    }

    public virtual bool isPseudoClassCondition() {
      return variant == 3;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition asPseudoClassCondition() {
      schema.runtime.err.SchemaException.ensure(isPseudoClassCondition());
      return (elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition) value;
    }

    public virtual bool isNegativeCondition() {
      return variant == 4;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is none of the five kinds; for any instance made by
    /// the factories here this check passes.
    /// </summary>
    public virtual void match() {
      if (!isAttributeCondition() && !isSpaceAttrCondition() && !isPipeAttrCondition() && !isPseudoClassCondition() && !isNegativeCondition()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the as accessor that fits the variant, so each payload cast is exercised; the negative
    /// kind has nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAttributeCondition()) {
        asAttributeCondition();
      } else if (isSpaceAttrCondition()) {
        asSpaceAttrCondition();
      } else if (isPipeAttrCondition()) {
        asPipeAttrCondition();
      } else if (isPseudoClassCondition()) {
        asPseudoClassCondition();
      } else if (isNegativeCondition()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the kind name with its payload in parentheses, e.g. attributeCondition({name=...,
    /// value=...}). The negative kind renders as the bare word negativeCondition.
    /// </summary>
    public override string ToString() {
      string name;
      if (isAttributeCondition()) {
        name = new java.lang.StringBuffer().append("attributeCondition(").append((object) asAttributeCondition()).append(")").ToString();
      } else if (isSpaceAttrCondition()) {
        name = new java.lang.StringBuffer().append("spaceAttrCondition(").append((object) asSpaceAttrCondition()).append(")").ToString();
      } else if (isPipeAttrCondition()) {
        name = new java.lang.StringBuffer().append("pipeAttrCondition(").append((object) asPipeAttrCondition()).append(")").ToString();
      } else if (isPseudoClassCondition()) {
        name = new java.lang.StringBuffer().append("pseudoClassCondition(").append((object) asPseudoClassCondition()).append(")").ToString();
      } else if (isNegativeCondition()) {
        name = "negativeCondition";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Requires the same variant plus equal payloads under the payload's Equals; the null branch
    /// covers two negative conditions.
    /// </summary>
    public virtual bool eq(Condition obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Condition && eq((Condition) obj);
    }

    /// <summary>
    /// Seeds the hash from the variant: variant 0 gives 0 * (0 - 79) + 1601 = 1601, and variant 4
    /// gives 4 * (4 - 79) + 1601 = 1301. The payload hash is then XORed in, using
    /// StringImpl.hashCode for a string payload, while the negative kind XORs TYPE_HASH instead. A
    /// zero result is stored as TYPE_HASH so the zero test keeps meaning unset.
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
