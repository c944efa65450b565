/*
 * Immutable ordered list of HTMLTagParam entries backed by an ObjectArray. add returns a new list
 * built from the array that ObjectArray.add returns, and get casts elements back to HTMLTagParam.
 * Equality and hashing delegate entirely to the wrapped ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.exportHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTMLTagParams : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list built over ObjectArray.ZERO, used as the starting point for add chains.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.exportHtml.types.HTMLTagParams EMPTY = new HTMLTagParams();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    /// <summary>
    /// Private, so outside code can only start from the empty list and grow it through add, which
    /// keeps every element a non-null HTMLTagParam.
    /// </summary>
    private HTMLTagParams(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public HTMLTagParams() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Delegates to ObjectArray.Equals on the two wrapped arrays. obj must be non-null because its
    /// arr field is read directly. Equals(object) only calls this with a non-null HTMLTagParams.
    /// </summary>
    public virtual bool eq(HTMLTagParams obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is HTMLTagParams && eq((HTMLTagParams) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null elements, then wraps the result of arr.add in a new list. This list's readonly
    /// arr field is not reassigned.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.types.HTMLTagParams add(elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new HTMLTagParams(arr.add((object) elem));
    }

    /// <summary>
    /// The cast is valid for every element added through add, since that method accepts only
    /// HTMLTagParam. Index handling is left to ObjectArray.get.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam get(int ix) {
      return (elmevio.sybelia.clipboard.html.exportHtml.helper.HTMLTagParam) arr.get(ix);
    }

    /// <summary>
    /// Produces "[a, b]". The separator is written only while i &lt; size() - 1, so there is no
    /// trailing comma, and an empty list gives "[]".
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
