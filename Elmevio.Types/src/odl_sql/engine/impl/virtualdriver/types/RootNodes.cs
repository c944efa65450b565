/*
 * Holds an immutable ordered list of ints, boxed as java.lang.Integer inside an ObjectArray. add
 * returns a new RootNodes holding the array that ObjectArray.add returns, and get unboxes by
 * index. Equality and hashing are delegated to the ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.engine.impl.virtualdriver.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RootNodes : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A shared empty list; the public constructor builds an equivalent one on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl_sql.engine.impl.virtualdriver.types.RootNodes EMPTY = new RootNodes();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RootNodes(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RootNodes() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RootNodes obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RootNodes && eq((RootNodes) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.engine.impl.virtualdriver.types.RootNodes add(int elem) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RootNodes(arr.add(new java.lang.Integer(elem)));
    }

    public virtual int get(int ix) {
      // The cast relies on every slot holding an Integer, which holds because add is the only way
      // elements enter.
      return ((java.lang.Integer) arr.get(ix)).intValue();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // For the elements 1, 2 and 3 this prints "[1, 2, 3]", with no separator after the last one.
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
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
