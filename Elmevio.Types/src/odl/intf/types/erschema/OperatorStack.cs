/*
 * An immutable list of ExprOperator values backed by an ObjectArray. add and remove each return a
 * new OperatorStack around whatever array the backing ObjectArray returns, and get casts elements
 * back to ExprOperator. Equality and hashing are handed to the array as they are, and no hash is
 * cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OperatorStack : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A shared empty instance. The public constructor builds its instances on the same
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.OperatorStack EMPTY = new OperatorStack();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private OperatorStack(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public OperatorStack() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(OperatorStack obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is OperatorStack && eq((OperatorStack) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null operators are rejected here. remove takes an index instead, and how an out-of-range
    /// index is handled is left to ObjectArray.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.OperatorStack add(elmevio.manip.impl.types.ExprOperator elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new OperatorStack(arr.add((object) elem));
    }

    public virtual elmevio.odl.intf.types.erschema.OperatorStack remove(int index) {
      return new OperatorStack(arr.remove(index));
    }

    public virtual elmevio.manip.impl.types.ExprOperator get(int ix) {
      return (elmevio.manip.impl.types.ExprOperator) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator is written after every element except the last, so two elements render as
      // [a, b] and an empty stack renders as [].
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
