/*
 * Wraps a schema ObjectArray as a typed list of ConvertCell values. add checks the element and
 * wraps the array returned by ObjectArray.add in a new ConvertCellArray, while get casts the
 * stored object back to ConvertCell. Equality and hashing are delegated to the underlying array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCellArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list; the parameterless constructor builds an equivalent one over
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.convertschema.ConvertCellArray EMPTY = new ConvertCellArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ConvertCellArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ConvertCellArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ConvertCellArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ConvertCellArray && eq((ConvertCellArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null cells, and because only ConvertCell arguments are accepted, get's cast only
    /// ever sees objects placed by this method.
    /// </summary>
    public virtual elmevio.convertschema.ConvertCellArray add(elmevio.convertschema.ConvertCell elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ConvertCellArray(arr.add((object) elem));
    }

    public virtual elmevio.convertschema.ConvertCell get(int ix) {
      return (elmevio.convertschema.ConvertCell) arr.get(ix);
    }

    /// <summary>
    /// Puts the separator only between items: two cells give [a, b] and no cells give [].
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
