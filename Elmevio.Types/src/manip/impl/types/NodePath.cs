/*
 * Holds one step of a node path as a two-way tagged value: variant 0 carries a NodePathEdge and
 * variant 1 carries an int boxed as java.lang.Integer. The factories set the tag and the is/as
 * pairs read it back. The as accessors fail through SchemaException.ensure when called on the
 * wrong variant, so callers test isEdge or isLoop first. Equality and hashing go by the tag plus
 * the carried value.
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
  public class NodePath : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1187584359;

    /// <summary>
    /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    private NodePath(int variant, object value) {
      hash = 0;
      // The ensure rejects a null value, and this private constructor is reached only through the
      // two factories, so every instance carries a payload.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.manip.impl.types.NodePath createEdge(elmevio.manip.impl.types.NodePathEdge value) {
      return new NodePath(0, value);
    }

    public static elmevio.manip.impl.types.NodePath createLoop(int value) {
      // The int is boxed so both variants fit the single object field; eq then compares loops
      // through Integer.Equals.
      return new NodePath(1, new java.lang.Integer(value));
    }

    public virtual bool isEdge() {
      return variant == 0;
    }

    public virtual elmevio.manip.impl.types.NodePathEdge asEdge() {
      schema.runtime.err.SchemaException.ensure(isEdge());
      return (elmevio.manip.impl.types.NodePathEdge) value;
    }

    public virtual bool isLoop() {
      return variant == 1;
    }

    public virtual int asLoop() {
      schema.runtime.err.SchemaException.ensure(isLoop());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual void match() {
      if (!isEdge() && !isLoop()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the matching accessor, which re-runs the variant check, and discards its result.
    /// </summary>
    public virtual void matchUnpack() {
      if (isEdge()) {
        asEdge();
      } else if (isLoop()) {
        asLoop();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isEdge()) {
        // Example: an edge renders as edge({ref=..., ix=2}) through NodePathEdge.ToString, and a
        // loop holding 3 renders as loop(3).
        name = new java.lang.StringBuffer().append("edge(").append((object) asEdge()).append(")").ToString();
      } else if (isLoop()) {
        name = new java.lang.StringBuffer().append("loop(").append(asLoop()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(NodePath obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two paths are equal only with the same tag and equal payloads, so an edge and a loop never
      // match each other.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is NodePath && eq((NodePath) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Tag term: variant 0 gives 0*(0-79)+1601 = 1601 and variant 1 gives 1*(1-79)+1601 = 1523,
        // so the two variants start from different seeds.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 is replaced by TYPE_HASH so the cache test above keeps its meaning.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
