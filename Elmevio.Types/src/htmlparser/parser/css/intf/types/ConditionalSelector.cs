/*
 * Attaches a Condition to a Selector as an immutable pair; create and both setters reject null for
 * either part. Each setter returns a new instance that carries the other field unchanged. Equality
 * runs Condition.eq and then Selector.eq, and the hash combines both parts' hashes, computed once
 * and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.parser.css.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConditionalSelector : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1813325723;

    /// <summary>
    /// Cached hash; zero means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.htmlparser.parser.css.intf.types.Condition condition;

    private readonly elmevio.htmlparser.parser.css.intf.types.Selector actualSelector;

    private ConditionalSelector(elmevio.htmlparser.parser.css.intf.types.Condition condition, elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      hash = 0;
      this.condition = condition;
      this.actualSelector = actualSelector;
    }

    /// <summary>
    /// Both arguments pass through SchemaException.ensure. The private constructor is reached only
    /// from here and from the setters, which check the same way.
    /// </summary>
    public static elmevio.htmlparser.parser.css.intf.types.ConditionalSelector create(elmevio.htmlparser.parser.css.intf.types.Condition condition, elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      schema.runtime.err.SchemaException.ensure(condition != null);
      schema.runtime.err.SchemaException.ensure(actualSelector != null);
      return new ConditionalSelector(condition, actualSelector);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Condition getCondition() {
      return condition;
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.Selector getActualSelector() {
      return actualSelector;
    }

    /// <summary>
    /// Builds a new instance with the given condition and this instance's selector.
    /// </summary>
    public virtual elmevio.htmlparser.parser.css.intf.types.ConditionalSelector setCondition(elmevio.htmlparser.parser.css.intf.types.Condition condition) {
      schema.runtime.err.SchemaException.ensure(condition != null);
      return new ConditionalSelector(condition, actualSelector);
    }

    public virtual elmevio.htmlparser.parser.css.intf.types.ConditionalSelector setActualSelector(elmevio.htmlparser.parser.css.intf.types.Selector actualSelector) {
      schema.runtime.err.SchemaException.ensure(actualSelector != null);
      return new ConditionalSelector(condition, actualSelector);
    }

    public override bool Equals(object obj) {
      return obj is ConditionalSelector && eq((ConditionalSelector) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true before any field is compared. The
    /// condition is compared before the selector, so a condition mismatch skips the selector
    /// comparison.
    /// </summary>
    public virtual bool eq(ConditionalSelector obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCondition(this, obj) && eqActualSelector(this, obj);
    }

    private static bool eqCondition(elmevio.htmlparser.parser.css.intf.types.ConditionalSelector o1, elmevio.htmlparser.parser.css.intf.types.ConditionalSelector o2) {
      elmevio.htmlparser.parser.css.intf.types.Condition condition1 = o1.getCondition();
      elmevio.htmlparser.parser.css.intf.types.Condition condition2 = o2.getCondition();
      if (condition1 == null) {
        return condition2 == null;
      }
      return condition2 != null && condition1.eq(condition2);
    }

    private static bool eqActualSelector(elmevio.htmlparser.parser.css.intf.types.ConditionalSelector o1, elmevio.htmlparser.parser.css.intf.types.ConditionalSelector o2) {
      elmevio.htmlparser.parser.css.intf.types.Selector actualSelector1 = o1.getActualSelector();
      elmevio.htmlparser.parser.css.intf.types.Selector actualSelector2 = o2.getActualSelector();
      if (actualSelector1 == null) {
        return actualSelector2 == null;
      }
      return actualSelector2 != null && actualSelector1.eq(actualSelector2);
    }

    /// <summary>
    /// Produces {condition=..., actualSelector=...} using each part's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("condition=");
      buffer.append((object) getCondition());
      buffer.append(", ");
      buffer.append("actualSelector=");
      buffer.append((object) getActualSelector());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the type seed with the condition hash and the selector hash, each offset by a per-field
    /// constant. The selector offset is the same one ChildSelector and DescendantSelector use for
    /// their actualSelector fields. A zero result is replaced by TYPE_HASH so it is not taken for
    /// an unset cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= condition.GetHashCode() + -97590837;
        h ^= actualSelector.GetHashCode() + 1583647965;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
