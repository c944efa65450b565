/*
 * Immutable pair of Selectors, an adjacent one and an actual one, both checked non-null by create
 * and by each setter. The setters return a new instance with one side replaced, leaving the
 * receiver's fields and cached hash as they were. Equality compares the adjacent selector first
 * and the actual one second through Selector.eq, so nested selectors are compared structurally all
 * the way down through their payloads.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SiblingSelector : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1325028513;

    /// <summary>
    /// Cached hash, 0 until first computed.
    /// </summary>
    private int hash;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selector adjacentSelector;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selector actualSelector;

    private SiblingSelector(elmevio.htmlparser.parser.css.intf.types.Selector adjacentSelector, elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      hash = 0;
      this.adjacentSelector = adjacentSelector;
      this.actualSelector = actualSelector;
    }

    public static elmevio.htmlparser.parser.css.intf.types.SiblingSelector create(elmevio.htmlparser.parser.css.intf.types.Selector adjacentSelector, elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      schema.runtime.err.SchemaException.ensure(adjacentSelector != null);
      schema.runtime.err.SchemaException.ensure(actualSelector != null);
      return new SiblingSelector(adjacentSelector, actualSelector);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selector getAdjacentSelector() {
      return adjacentSelector;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selector getActualSelector() {
      return actualSelector;
    }

    /// <summary>
    /// Builds a new object from the given adjacent selector and this instance's actual selector;
    /// the new object's hash starts at 0.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.intf.types.SiblingSelector setAdjacentSelector(elmevio.htmlparser.parser.css.intf.types.Selector adjacentSelector) {
      schema.runtime.err.SchemaException.ensure(adjacentSelector != null);
      return new SiblingSelector(adjacentSelector, actualSelector);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.SiblingSelector setActualSelector(elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      schema.runtime.err.SchemaException.ensure(actualSelector != null);
      return new SiblingSelector(adjacentSelector, actualSelector);
    }

    public override bool Equals(object obj) {
      return obj is SiblingSelector && eq((SiblingSelector) obj);
    }

    public virtual bool eq(SiblingSelector obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // A mismatch on the adjacent side skips the comparison of the actual side.
      return eqAdjacentSelector(this, obj) && eqActualSelector(this, obj);
    }

    /// <summary>
    /// Treats two nulls as equal and a single null as unequal, then defers to Selector.eq, which
    /// checks the variant and the payload.
    /// </summary>
    private static bool eqAdjacentSelector(elmevio.htmlparser.parser.css.intf.types.SiblingSelector o1, elmevio.htmlparser.parser.css.intf.types.SiblingSelector o2) {
      elmevio.htmlparser.parser.css.intf.types.Selector adjacentSelector1 = o1.getAdjacentSelector();
      elmevio.htmlparser.parser.css.intf.types.Selector adjacentSelector2 = o2.getAdjacentSelector();
      if (adjacentSelector1 == null) {
        return adjacentSelector2 == null;
      }
      return adjacentSelector2 != null && adjacentSelector1.eq(adjacentSelector2);
    }

    private static bool eqActualSelector(elmevio.htmlparser.parser.css.intf.types.SiblingSelector o1, elmevio.htmlparser.parser.css.intf.types.SiblingSelector o2) {
      elmevio.htmlparser.parser.css.intf.types.Selector actualSelector1 = o1.getActualSelector();
      elmevio.htmlparser.parser.css.intf.types.Selector actualSelector2 = o2.getActualSelector();
      if (actualSelector1 == null) {
        return actualSelector2 == null;
      }
      return actualSelector2 != null && actualSelector1.eq(actualSelector2);
    }

    /// <summary>
    /// Writes both sides through each Selector's ToString, e.g.
    /// {adjacentSelector=elementSelector(h1), actualSelector=elementSelector(p)}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("adjacentSelector=");
      buffer.append((object) getAdjacentSelector());
      buffer.append(", ");
      buffer.append("actualSelector=");
      buffer.append((object) getActualSelector());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Calls GetHashCode on both fields directly, relying on the non-null checks in create and
      // the setters. Each side's hash gets its own offset before the XOR, so the two positions
      // contribute differently and swapping sides is not folded in symmetrically. A zero result is
      // stored as TYPE_HASH because 0 means not computed.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= adjacentSelector.GetHashCode() + -1764547439;
        h ^= actualSelector.GetHashCode() + 1583647965;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
