/*
 * Immutable list of VarRef values backed by an ObjectArray, starting empty from ObjectArray.ZERO.
 * add refuses null and returns a new instance built around the array from ObjectArray.add, leaving
 * the receiver unchanged. Equality, hashing and find all defer to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VarRefArray : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.manip.intf.types.VarRefArray EMPTY = new VarRefArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private VarRefArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public VarRefArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(VarRefArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is VarRefArray && eq((VarRefArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.manip.intf.types.VarRefArray add(VarRef elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new VarRefArray(arr.add((object) elem));
    }

    public virtual VarRef get(int ix) {
      return (VarRef) arr.get(ix);
    }

    /// <summary>
    /// Returns whatever ObjectArray.find reports for the element.
    /// </summary>
    public virtual int find(VarRef elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator goes only between items, so one element prints as "[x]" and none as "[]".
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
