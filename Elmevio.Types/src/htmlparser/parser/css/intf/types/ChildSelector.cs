/*
 * Pairs a parent selector with the selector it applies to, as an immutable value; create and both
 * setters require each part to be non-null. Each setter copies the other field into a new
 * instance. Equality and hashing delegate to Selector.eq and Selector.GetHashCode on both parts,
 * so Selector must keep those two consistent for ChildSelector to work as a dictionary key.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChildSelector : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -488988421;

    /// <summary>
    /// Lazily filled hash cache; zero marks it as unset.
    /// </summary>
    private int hash;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selector parentSelector;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selector actualSelector;

    private ChildSelector(elmevio.htmlparser.parser.css.intf.types.Selector parentSelector, elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      hash = 0;
      this.parentSelector = parentSelector;
      this.actualSelector = actualSelector;
    }

    /// <summary>
    /// Checks that both selectors are non-null through SchemaException.ensure. The private
    /// constructor is reached only through create and the setters, which all make this check.
    /// </summary>
    public static elmevio.htmlparser.parser.css.intf.types.ChildSelector create(elmevio.htmlparser.parser.css.intf.types.Selector parentSelector, elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      schema.runtime.err.SchemaException.ensure(parentSelector != null);
      schema.runtime.err.SchemaException.ensure(actualSelector != null);
      return new ChildSelector(parentSelector, actualSelector);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selector getParentSelector() {
      return parentSelector;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selector getActualSelector() {
      return actualSelector;
    }

    /// <summary>
    /// Returns a new ChildSelector with the replaced parent and the same actual selector; this
    /// instance is unchanged.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.intf.types.ChildSelector setParentSelector(elmevio.htmlparser.parser.css.intf.types.Selector parentSelector) {
      schema.runtime.err.SchemaException.ensure(parentSelector != null);
      return new ChildSelector(parentSelector, actualSelector);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.ChildSelector setActualSelector(elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      schema.runtime.err.SchemaException.ensure(actualSelector != null);
      return new ChildSelector(parentSelector, actualSelector);
    }

    public override bool Equals(object obj) {
      return obj is ChildSelector && eq((ChildSelector) obj);
    }

    /// <summary>
    /// The identity check first avoids comparing selector trees when the same instance is passed
    /// in. Otherwise the parents are compared first, and &amp;&amp; skips the actual-selector
    /// comparison when the parents differ.
    /// </summary>
    public virtual bool eq(ChildSelector obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParentSelector(this, obj) && eqActualSelector(this, obj);
    }

    private static bool eqParentSelector(elmevio.htmlparser.parser.css.intf.types.ChildSelector o1, elmevio.htmlparser.parser.css.intf.types.ChildSelector o2) {
      elmevio.htmlparser.parser.css.intf.types.Selector parentSelector1 = o1.getParentSelector();
      elmevio.htmlparser.parser.css.intf.types.Selector parentSelector2 = o2.getParentSelector();
      if (parentSelector1 == null) {
        return parentSelector2 == null;
      }
      return parentSelector2 != null && parentSelector1.eq(parentSelector2);
    }

    private static bool eqActualSelector(elmevio.htmlparser.parser.css.intf.types.ChildSelector o1, elmevio.htmlparser.parser.css.intf.types.ChildSelector o2) {
      elmevio.htmlparser.parser.css.intf.types.Selector actualSelector1 = o1.getActualSelector();
      elmevio.htmlparser.parser.css.intf.types.Selector actualSelector2 = o2.getActualSelector();
      if (actualSelector1 == null) {
        return actualSelector2 == null;
      }
      return actualSelector2 != null && actualSelector1.eq(actualSelector2);
    }

    /// <summary>
    /// Output has the form {parentSelector=..., actualSelector=...}, with each part rendered by its
    /// own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("parentSelector=");
      buffer.append((object) getParentSelector());
      buffer.append(", ");
      buffer.append("actualSelector=");
      buffer.append((object) getActualSelector());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs a type seed with each selector's hash plus a per-field constant; both fields are
    /// checked non-null on construction, so no null case is handled. A zero result is replaced by
    /// TYPE_HASH so the cache test above does not recompute on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= parentSelector.GetHashCode() + 1770852345;
        h ^= actualSelector.GetHashCode() + 1583647965;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
