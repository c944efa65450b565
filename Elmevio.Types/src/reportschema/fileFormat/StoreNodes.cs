/*
 * Holds an ordered list of StoreNode values on top of an ObjectArray. Each change (add, put,
 * insert, remove, move, concat) returns a new StoreNodes that wraps whatever the ObjectArray call
 * returns, rather than changing this wrapper. add, put and insert check the element for null with
 * SchemaException.ensure. Index handling, equality, hashing and lookup all come from the
 * ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.fileFormat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class StoreNodes : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list; the public constructor builds an equivalent instance over the same
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.reportschema.fileFormat.StoreNodes EMPTY = new StoreNodes();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private StoreNodes(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public StoreNodes() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// There is no null or reference check here, unlike the other eq methods in these types. Equals
    /// only calls it after its type test, so a null never arrives by that path.
    /// </summary>
    public virtual bool eq(StoreNodes obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is StoreNodes && eq((StoreNodes) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.reportschema.fileFormat.StoreNodes add(elmevio.reportschema.fileFormat.StoreNode elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StoreNodes(arr.add((object) elem));
    }

    public virtual elmevio.reportschema.fileFormat.StoreNodes put(int i, elmevio.reportschema.fileFormat.StoreNode elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StoreNodes(arr.put(i, (object) elem));
    }

    public virtual elmevio.reportschema.fileFormat.StoreNodes insert(int pos, elmevio.reportschema.fileFormat.StoreNode elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new StoreNodes(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.reportschema.fileFormat.StoreNodes remove(int index) {
      return new StoreNodes(arr.remove(index));
    }

    public virtual elmevio.reportschema.fileFormat.StoreNodes move(int oldpos, int newpos) {
      return new StoreNodes(arr.move(oldpos, newpos));
    }

    public virtual elmevio.reportschema.fileFormat.StoreNodes concat(elmevio.reportschema.fileFormat.StoreNodes obj) {
      // Starts from this list and appends obj's elements one at a time, in order. For example, [a,
      // b].concat([c]) gives [a, b, c], and an empty obj returns this same instance.
      elmevio.reportschema.fileFormat.StoreNodes result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.reportschema.fileFormat.StoreNode get(int ix) {
      return (elmevio.reportschema.fileFormat.StoreNode) arr.get(ix);
    }

    public virtual int find(elmevio.reportschema.fileFormat.StoreNode elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator goes only between elements, so an empty list prints [] and a single node
      // prints [node].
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
