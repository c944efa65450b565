/*
 * Wraps an ObjectArray of RelationshipWithName elements as a list extended only through add. add
 * rejects null elements and returns a new wrapper around the array that arr.add gives back. get
 * casts the stored object back to RelationshipWithName, while equality, hashing and size all defer
 * to the wrapped array. NodeRelationshipDefs stores instances of this type as its map values.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.manip.impl.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NodeRelationship : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.manip.impl.types.NodeRelationship EMPTY = new NodeRelationship();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private NodeRelationship(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public NodeRelationship() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(NodeRelationship obj) {
      // obj must be non-null here; Equals screens null with its type test.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is NodeRelationship && eq((NodeRelationship) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.manip.impl.types.NodeRelationship add(RelationshipWithName elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new NodeRelationship(arr.add((object) elem));
    }

    public virtual RelationshipWithName get(int ix) {
      return (RelationshipWithName) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        // Each element prints through its own ToString, comma-separated, e.g. [a, b].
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
