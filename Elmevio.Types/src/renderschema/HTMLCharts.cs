/*
 * An immutable list of HTMLChart values, backed by an ObjectArray. Adding an element returns a new
 * HTMLCharts that wraps the array produced by ObjectArray.add, and the receiver keeps its own
 * array. Equality and hashing are handed to the backing array, and get casts the stored entries
 * back to HTMLChart.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class HTMLCharts : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A shared empty list. Both it and the public constructor start from ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.renderschema.HTMLCharts EMPTY = new HTMLCharts();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private HTMLCharts(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public HTMLCharts() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(HTMLCharts obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is HTMLCharts && eq((HTMLCharts) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null chart is rejected before it reaches the backing array, so a null never enters the
    /// list through this method.
    /// </summary>
    public virtual elmevio.renderschema.HTMLCharts add(elmevio.renderschema.HTMLChart elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new HTMLCharts(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the stored object back to HTMLChart. A bad index is left to ObjectArray.get to handle.
    /// </summary>
    public virtual elmevio.renderschema.HTMLChart get(int ix) {
      return (elmevio.renderschema.HTMLChart) arr.get(ix);
    }

    /// <summary>
    /// Writes the elements in index order, separated by ", ". Two charts a and b give [a, b], and
    /// an empty list gives [].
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
