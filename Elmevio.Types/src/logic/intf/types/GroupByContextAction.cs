/*
 * Keeps an immutable sequence of GroupByContextActionType values on top of ObjectArray. Instances
 * start from EMPTY or the public no-argument constructor, both over ObjectArray.ZERO. add returns
 * a new GroupByContextAction wrapping the array that arr.add returns, and the current instance
 * keeps its own arr reference. Equality and hashing are handed over entirely to the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GroupByContextAction : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.logic.intf.types.GroupByContextAction EMPTY = new GroupByContextAction();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    /// <summary>
    /// Private, so outside code can only get a non-empty sequence by calling add.
    /// </summary>
    private GroupByContextAction(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public GroupByContextAction() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(GroupByContextAction obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is GroupByContextAction && eq((GroupByContextAction) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null element fails the ensure check before it reaches the array.
    /// </summary>
    public virtual elmevio.logic.intf.types.GroupByContextAction add(GroupByContextActionType elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new GroupByContextAction(arr.add((object) elem));
    }

    public virtual GroupByContextActionType get(int ix) {
      return (GroupByContextActionType) arr.get(ix);
    }

    /// <summary>
    /// Joins elements with a comma and space inside brackets: no elements gives [], and elements a
    /// and b give [a, b], because the separator is skipped at the last index, size() - 1.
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
