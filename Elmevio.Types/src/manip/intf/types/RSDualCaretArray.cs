/*
 * Immutable list of RSDualCaret values backed by an ObjectArray. EMPTY and the public constructor
 * start from ObjectArray.ZERO. add and put refuse null elements and wrap the array returned by the
 * underlying call in a new instance, leaving the receiver as it was. Equality and hashing defer
 * entirely to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSDualCaretArray : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.manip.intf.types.RSDualCaretArray EMPTY = new RSDualCaretArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RSDualCaretArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RSDualCaretArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RSDualCaretArray obj) {
      // Delegates to ObjectArray.Equals, so how elements are compared is up to that type.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RSDualCaretArray && eq((RSDualCaretArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.manip.intf.types.RSDualCaretArray add(elmevio.manip.intf.types.RSDualCaret elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSDualCaretArray(arr.add((object) elem));
    }

    /// <summary>
    /// Checking that the index is in range is left to ObjectArray.put.
    /// </summary>
    public virtual elmevio.manip.intf.types.RSDualCaretArray put(int i, elmevio.manip.intf.types.RSDualCaret elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RSDualCaretArray(arr.put(i, (object) elem));
    }

    public virtual elmevio.manip.intf.types.RSDualCaret get(int ix) {
      return (elmevio.manip.intf.types.RSDualCaret) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The comma goes only between elements, so two elements print as "[x, y]" and none as "[]".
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
