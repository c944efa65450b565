/*
 * Tagged union of six selector cases, keyed by an int variant from 0 to 5: any-node with no
 * payload, element holding a string, and conditional, descendant, child and sibling, each holding
 * a nested object. The factories choose the tag. Callers test with an is method and read the
 * payload with the matching as accessor, which checks the tag through SchemaException.ensure
 * before casting. Equality compares the tag and then the payload, and the cached hash mixes both,
 * so wrappers such as SiblingSelector can nest Selectors and compare them structurally.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Selector : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1256216575;

    private int hash;

    /// <summary>
    /// The any-node case has no payload, so createAnyNodeSelector hands out this one shared
    /// instance instead of allocating a new object on each call.
    /// </summary>
    private static readonly Selector CONST_ANYNODESELECTOR = new Selector(0);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Payload-free constructor used only for the any-node constant; value stays null.
    /// </summary>
    private Selector(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Constructor for every case that carries a payload; the payload is checked non-null with
    /// SchemaException.ensure.
    /// </summary>
    private Selector(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.htmlparser.parser.css.intf.types.Selector createAnyNodeSelector() {
      return CONST_ANYNODESELECTOR;
    }

    /// <summary>
    /// The element case stores the string itself, which is why hashing and ToString treat a string
    /// payload specially.
    /// </summary>
    public static elmevio.htmlparser.parser.css.intf.types.Selector createElementSelector(string value) {
      return new Selector(1, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Selector createConditionalSelector(elmevio.htmlparser.parser.css.intf.types.ConditionalSelector value) {
      return new Selector(2, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Selector createDescendantSelector(elmevio.htmlparser.parser.css.intf.types.DescendantSelector value) {
      return new Selector(3, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Selector createChildSelector(elmevio.htmlparser.parser.css.intf.types.ChildSelector value) {
      return new Selector(4, value);
    }

    public static elmevio.htmlparser.parser.css.intf.types.Selector createSiblingSelector(elmevio.htmlparser.parser.css.intf.types.SiblingSelector value) {
      return new Selector(5, value);
    }

    public virtual bool isAnyNodeSelector() {
      return variant == 0;
    }

    public virtual bool isElementSelector() {
      return variant == 1;
    }

    public virtual string asElementSelector() {
      schema.runtime.err.SchemaException.ensure(isElementSelector());
      return (string) value;
    }

    public virtual bool isConditionalSelector() {
      return variant == 2;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.ConditionalSelector asConditionalSelector() {
      schema.runtime.err.SchemaException.ensure(isConditionalSelector());
      return (elmevio.htmlparser.parser.css.intf.types.ConditionalSelector) value;
    }

    public virtual bool isDescendantSelector() {
      return variant == 3;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.DescendantSelector asDescendantSelector() {
      schema.runtime.err.SchemaException.ensure(isDescendantSelector());
      return (elmevio.htmlparser.parser.css.intf.types.DescendantSelector) value;
    }

    public virtual bool isChildSelector() {
      return variant == 4;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.ChildSelector asChildSelector() {
      schema.runtime.err.SchemaException.ensure(isChildSelector());
      return (elmevio.htmlparser.parser.css.intf.types.ChildSelector) value;
    }

    public virtual bool isSiblingSelector() {
      return variant == 5;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.SiblingSelector asSiblingSelector() {
      schema.runtime.err.SchemaException.ensure(isSiblingSelector());
      return (elmevio.htmlparser.parser.css.intf.types.SiblingSelector) value;
    }

    public virtual void match() {
      if (!isAnyNodeSelector() && !isElementSelector() && !isConditionalSelector() && !isDescendantSelector() && !isChildSelector() && !isSiblingSelector()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      // Any-node carries no payload to unpack, so its branch is empty.
      if (isAnyNodeSelector()) {
      } else if (isElementSelector()) {
        asElementSelector();
      } else if (isConditionalSelector()) {
        asConditionalSelector();
      } else if (isDescendantSelector()) {
        asDescendantSelector();
      } else if (isChildSelector()) {
        asChildSelector();
      } else if (isSiblingSelector()) {
        asSiblingSelector();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the case name with its payload in parentheses, e.g. elementSelector(p); any-node is
    /// written without parentheses.
    /// </summary>
    public override string ToString() {
      string name;
      if (isAnyNodeSelector()) {
        name = "anyNodeSelector";
      } else if (isElementSelector()) {
        name = new java.lang.StringBuffer().append("elementSelector(").append(asElementSelector()).append(")").ToString();
      } else if (isConditionalSelector()) {
        name = new java.lang.StringBuffer().append("conditionalSelector(").append((object) asConditionalSelector()).append(")").ToString();
      } else if (isDescendantSelector()) {
        name = new java.lang.StringBuffer().append("descendantSelector(").append((object) asDescendantSelector()).append(")").ToString();
      } else if (isChildSelector()) {
        name = new java.lang.StringBuffer().append("childSelector(").append((object) asChildSelector()).append(")").ToString();
      } else if (isSiblingSelector()) {
        name = new java.lang.StringBuffer().append("siblingSelector(").append((object) asSiblingSelector()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Selector obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // value is null only in the any-node case, so two any-node selectors match through the null
      // branch; the shared constant is also caught earlier by the identity check.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Selector && eq((Selector) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds from the tag with variant*(variant-79)+1601, e.g. 1601 for any-node, 1523 for
        // element and 1231 for sibling. A string payload (the element case) is hashed with
        // StringImpl.hashCode and other payloads use their own GetHashCode. A null payload
        // (any-node) XORs in TYPE_HASH instead, giving 1601 ^ TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero marks an empty cache, so a computed 0 is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
