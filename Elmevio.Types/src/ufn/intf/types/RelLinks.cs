/*
 * Holds an ordered list of RelLink elements in an ObjectArray kept in a readonly field. add and
 * concat build a new RelLinks around the array that ObjectArray.add returns, so callers must use
 * the returned value. Equality and hashing both defer to the wrapped array, which keeps them
 * consistent with each other.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelLinks : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO, a starting value for chains of add calls.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.RelLinks EMPTY = new RelLinks();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RelLinks(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RelLinks() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RelLinks obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RelLinks && eq((RelLinks) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Rejects null through SchemaException.ensure, so every stored element is a RelLink that get
    /// can cast back.
    /// </summary>
    public virtual elmevio.ufn.intf.types.RelLinks add(RelLink elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RelLinks(arr.add((object) elem));
    }

    /// <summary>
    /// Appends obj's elements in order with one add per element. For [a] concat [b, c], the loop
    /// yields [a, b] and then [a, b, c]. An empty obj returns this same instance.
    /// </summary>
    public virtual elmevio.ufn.intf.types.RelLinks concat(elmevio.ufn.intf.types.RelLinks obj) {
      elmevio.ufn.intf.types.RelLinks result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual RelLink get(int ix) {
      return (RelLink) arr.get(ix);
    }

    /// <summary>
    /// Renders as [x, y], with the separator after every element but the last.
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
