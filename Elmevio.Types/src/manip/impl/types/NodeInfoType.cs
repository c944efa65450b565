/*
 * A two-case tagged union: variant 0 holds an EnvRef (initial) and variant 1 holds an Enters value
 * (node), with the payload kept as an object. Instances come only from createInitial and
 * createNode, and the constructor requires a non-null payload. Callers test with isInitial or
 * isNode before calling the matching as-accessor. That accessor checks the variant again through
 * SchemaException.ensure before casting.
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
  public class NodeInfoType : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -512776886;

    private int hash;

    /// <summary>
    /// 0 for initial and 1 for node; the private constructor is only called with these two values.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private NodeInfoType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.manip.impl.types.NodeInfoType createInitial(EnvRef value) {
      return new NodeInfoType(0, value);
    }

    public static elmevio.manip.impl.types.NodeInfoType createNode(Enters value) {
      return new NodeInfoType(1, value);
    }

    public virtual bool isInitial() {
      return variant == 0;
    }

    public virtual EnvRef asInitial() {
      schema.runtime.err.SchemaException.ensure(isInitial());
      return (EnvRef) value;
    }

    public virtual bool isNode() {
      return variant == 1;
    }

    public virtual Enters asNode() {
      schema.runtime.err.SchemaException.ensure(isNode());
      return (Enters) value;
    }

    /// <summary>
    /// Throws through Err.errM for any variant other than 0 or 1; matchUnpack does the same and
    /// also calls the accessor for the case that matches.
    /// </summary>
    public virtual void match() {
      if (!isInitial() && !isNode()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isInitial()) {
        asInitial();
      } else if (isNode()) {
        asNode();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isInitial()) {
        name = new java.lang.StringBuffer().append("initial(").append((object) asInitial()).append(")").ToString();
      } else if (isNode()) {
        name = new java.lang.StringBuffer().append("node(").append((object) asNode()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(NodeInfoType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal only when both the variant and the payload match; the payload is compared with
      // Equals, not eq.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is NodeInfoType && eq((NodeInfoType) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant: 1601 for variant 0, and 1*(1-79)+1601 = 1523 for
        // variant 1. The two cases therefore start from different values before the payload hash
        // is XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
