/*
 * Immutable ordered list of StyleTagDef entries backed by an ObjectArray, and the content that
 * StyleTagText wraps. add appends and put replaces the entry at an index, and both return a new
 * list. get casts elements back to StyleTagDef. Equality and hashing are delegated to the wrapped
 * ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.exportHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StyleTagDefs : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list over ObjectArray.ZERO, used as the start for building lists.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs EMPTY = new StyleTagDefs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    /// <summary>
    /// Private, so elements can only arrive through add or put, both of which reject null.
    /// </summary>
    private StyleTagDefs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public StyleTagDefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Delegates to ObjectArray.Equals. obj must be non-null because obj.arr is read without a
    /// check.
    /// </summary>
    public virtual bool eq(StyleTagDefs obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StyleTagDefs && eq((StyleTagDefs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null, then returns a new list wrapping the array that arr.add returns.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs add(elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StyleTagDefs(arr.add((object) elem));
    }

    /// <summary>
    /// Replaces the element at index i through ObjectArray.put and returns a new list. This list's
    /// arr field stays as it was. Range handling for i is left to ObjectArray.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.StyleTagDefs put(int i, elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StyleTagDefs(arr.put(i, (object) elem));
    }

    /// <summary>
    /// The cast holds because add and put accept only StyleTagDef.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef get(int ix) {
      return (elmevio.sybelia.clipboard.html.exportHtml.helper.StyleTagDef) arr.get(ix);
    }

    /// <summary>
    /// Formats as "[x, y]", with no trailing separator. An empty list gives "[]".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
