/*
 * An immutable ordered list of strings backed by an ObjectArray. add checks the string for null
 * with SchemaException.ensure and returns a new list built from arr.add, leaving the receiver
 * unchanged. Equality, the hash and index lookups all go to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntitiesAsRels : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list; the public constructor builds an equal one over the same
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.EntitiesAsRels EMPTY = new EntitiesAsRels();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private EntitiesAsRels(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public EntitiesAsRels() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares the backing arrays with ObjectArray.Equals; Equals calls this only after checking
    /// the type, so obj is not null there.
    /// </summary>
    public virtual bool eq(EntitiesAsRels obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is EntitiesAsRels && eq((EntitiesAsRels) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null strings are rejected, so every element read back through get is a string.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.EntitiesAsRels add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new EntitiesAsRels(arr.add((object) elem));
    }

    /// <summary>
    /// Casts the element at ix to string.
    /// </summary>
    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    /// <summary>
    /// Returns the result of ObjectArray.find for the element.
    /// </summary>
    public virtual int find(string elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Produces "[a, b]", reading each element by index through get.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Uses the backing array's hash, the same object that eq compares, so lists equal under eq get
    /// the same hash as long as ObjectArray keeps its Equals and hash in line.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}
