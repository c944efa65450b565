/*
 * Pairs an ancestor selector with the selector it qualifies, as an immutable value. Construction
 * goes through create or the two setters, which all reject null with SchemaException.ensure, and
 * each setter returns a fresh instance. Equality and hashing both walk the two parts through
 * Selector.eq and Selector.GetHashCode, with the hash cached after its first computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DescendantSelector : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1804577764;

    /// <summary>
    /// Hash cache; zero is the unset marker.
    /// </summary>
    private int hash;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selector ancestorSelector;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selector actualSelector;

    private DescendantSelector(elmevio.htmlparser.parser.css.intf.types.Selector ancestorSelector, elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      hash = 0;
      this.ancestorSelector = ancestorSelector;
      this.actualSelector = actualSelector;
    }

    public static elmevio.htmlparser.parser.css.intf.types.DescendantSelector create(elmevio.htmlparser.parser.css.intf.types.Selector ancestorSelector, elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      schema.runtime.err.SchemaException.ensure(ancestorSelector != null);
      schema.runtime.err.SchemaException.ensure(actualSelector != null);
      return new DescendantSelector(ancestorSelector, actualSelector);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selector getAncestorSelector() {
      return ancestorSelector;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selector getActualSelector() {
      return actualSelector;
    }

    /// <summary>
    /// Returns a copy with the new ancestor and the current actual selector; this object does not
    /// change.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.intf.types.DescendantSelector setAncestorSelector(elmevio.htmlparser.parser.css.intf.types.Selector ancestorSelector) {
      schema.runtime.err.SchemaException.ensure(ancestorSelector != null);
      return new DescendantSelector(ancestorSelector, actualSelector);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.DescendantSelector setActualSelector(elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      schema.runtime.err.SchemaException.ensure(actualSelector != null);
      return new DescendantSelector(ancestorSelector, actualSelector);
    }

    public override bool Equals(object obj) {
      return obj is DescendantSelector && eq((DescendantSelector) obj);
    }

    /// <summary>
    /// The ancestor is compared before the actual selector, and &amp;&amp; stops at the first
    /// mismatch, so unequal ancestors never trigger the actual comparison. Null yields false and
    /// the same reference yields true without touching the fields.
    /// </summary>
    public virtual bool eq(DescendantSelector obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAncestorSelector(this, obj) && eqActualSelector(this, obj);
    }

    private static bool eqAncestorSelector(elmevio.htmlparser.parser.css.intf.types.DescendantSelector o1, elmevio.htmlparser.parser.css.intf.types.DescendantSelector o2) {
      elmevio.htmlparser.parser.css.intf.types.Selector ancestorSelector1 = o1.getAncestorSelector();
      elmevio.htmlparser.parser.css.intf.types.Selector ancestorSelector2 = o2.getAncestorSelector();
      if (ancestorSelector1 == null) {
        return ancestorSelector2 == null;
      }
      return ancestorSelector2 != null && ancestorSelector1.eq(ancestorSelector2);
    }

    /// <summary>
    /// The null branch treats two null selectors as equal; otherwise both must be non-null and eq.
    /// </summary>
    private static bool eqActualSelector(elmevio.htmlparser.parser.css.intf.types.DescendantSelector o1, elmevio.htmlparser.parser.css.intf.types.DescendantSelector o2) {
      elmevio.htmlparser.parser.css.intf.types.Selector actualSelector1 = o1.getActualSelector();
      elmevio.htmlparser.parser.css.intf.types.Selector actualSelector2 = o2.getActualSelector();
      if (actualSelector1 == null) {
        return actualSelector2 == null;
      }
      return actualSelector2 != null && actualSelector1.eq(actualSelector2);
    }

    /// <summary>
    /// Output looks like {ancestorSelector=..., actualSelector=...}, nesting each selector's own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ancestorSelector=");
      buffer.append((object) getAncestorSelector());
      buffer.append(", ");
      buffer.append("actualSelector=");
      buffer.append((object) getActualSelector());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the type seed with each field's hash plus its own constant, so swapping the ancestor
    /// and actual selectors can give a different hash. If the result is zero, TYPE_HASH is kept
    /// instead, because zero in hash means not computed and would force recomputation on every
    /// call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= ancestorSelector.GetHashCode() + -1499315166;
        h ^= actualSelector.GetHashCode() + 1583647965;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
