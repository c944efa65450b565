using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTextElems : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty sequence over ObjectArray.ZERO. It can be shared because instances never
    /// change.
    /// </summary>
    public static readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems EMPTY = new SimplifiedHTMLTextElems();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SimplifiedHTMLTextElems(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SimplifiedHTMLTextElems() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares the backing arrays with ObjectArray.Equals. Equals passes only non-null arguments
    /// here, because its is test fails for null.
    /// </summary>
    public virtual bool eq(SimplifiedHTMLTextElems obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTextElems && eq((SimplifiedHTMLTextElems) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems add(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLTextElems(arr.add((object) elem));
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems put(int i, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SimplifiedHTMLTextElems(arr.put(i, (object) elem));
    }

    /// <summary>
    /// Adds obj's elements one by one in order, and an empty obj returns the receiver itself.
    /// Example: [tab].concat([nbsp, parBreak]) runs two adds and yields [tab, nbsp, parBreak].
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems concat(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems obj) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElems result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem get(int ix) {
      return (elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem) arr.get(ix);
    }

    /// <summary>
    /// Prints "[e1, e2]" with ", " only between neighbours. An empty sequence prints "[]".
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
