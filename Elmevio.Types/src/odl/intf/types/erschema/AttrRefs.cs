/*
 * Immutable ordered list of AttrRef values backed by an ObjectArray. add and concat return new
 * lists and leave the receiver as it was. Equality and hashing both delegate to the backing array,
 * so they stay consistent with each other. ToString prints the elements as [a, b, c].
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrRefs : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list. The public constructor builds an equal one over the same
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl.intf.types.erschema.AttrRefs EMPTY = new AttrRefs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private AttrRefs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public AttrRefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(AttrRefs obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is AttrRefs && eq((AttrRefs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected before the array is extended.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.AttrRefs add(elmevio.odl.intf.types.erschema.AttrRef elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new AttrRefs(arr.add((object) elem));
    }

    /// <summary>
    /// Appends obj's elements one at a time, creating a new list for each element. For example, [a,
    /// b].concat([c, d]) builds [a, b, c] and then [a, b, c, d]. An empty obj returns this itself.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.AttrRefs concat(elmevio.odl.intf.types.erschema.AttrRefs obj) {
      elmevio.odl.intf.types.erschema.AttrRefs result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrRef get(int ix) {
      return (elmevio.odl.intf.types.erschema.AttrRef) arr.get(ix);
    }

    public virtual int find(elmevio.odl.intf.types.erschema.AttrRef elem) {
      return arr.find((object) elem);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        // The separator goes only between elements, so one element prints as [a] and none as [].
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
