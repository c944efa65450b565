/*
 * Holds an edge step as an immutable pair of a RelLink reference and an int index. create and the
 * set methods build a new instance each time, and each path into the private constructor either
 * checks the reference for null or passes on one already held, so every instance has one. NodePath
 * wraps instances of this type for its edge variant. Equality and hashing go field by field.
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
  public class NodePathEdge : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 543223748;

    /// <summary>
    /// Lazily computed hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly RelLink @ref;

    private readonly int ix;

    private NodePathEdge(RelLink @ref, int ix) {
      hash = 0;
      this.@ref = @ref;
      this.ix = ix;
    }

    public static elmevio.manip.impl.types.NodePathEdge create(RelLink @ref, int ix) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new NodePathEdge(@ref, ix);
    }

    public virtual RelLink getRef() {
      return @ref;
    }

    public virtual int getIx() {
      return ix;
    }

    /// <summary>
    /// Returns a copy with the new reference and the same index; this instance keeps its readonly
    /// fields.
    /// </summary>
    public virtual elmevio.manip.impl.types.NodePathEdge setRef(RelLink @ref) {
      schema.runtime.err.SchemaException.ensure(@ref != null);
      return new NodePathEdge(@ref, ix);
    }

    public virtual elmevio.manip.impl.types.NodePathEdge setIx(int ix) {
      schema.runtime.err.SchemaException.ensure(true);
      return new NodePathEdge(@ref, ix);
    }

    public override bool Equals(object obj) {
      return obj is NodePathEdge && eq((NodePathEdge) obj);
    }

    public virtual bool eq(NodePathEdge obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits, so the index is compared only when the references match through
      // RelLink.eq.
      return eqRef(this, obj) && eqIx(this, obj);
    }

    private static bool eqRef(elmevio.manip.impl.types.NodePathEdge o1, elmevio.manip.impl.types.NodePathEdge o2) {
      RelLink ref1 = o1.getRef();
      RelLink ref2 = o2.getRef();
      // Two null references count as equal and one null as unequal, so RelLink.eq is never called
      // with null.
      if (ref1 == null) {
        return ref2 == null;
      }
      return ref2 != null && ref1.eq(ref2);
    }

    private static bool eqIx(elmevio.manip.impl.types.NodePathEdge o1, elmevio.manip.impl.types.NodePathEdge o2) {
      return o1.getIx() == o2.getIx();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ref=");
      buffer.append((object) getRef());
      buffer.append(", ");
      buffer.append("ix=");
      buffer.append(getIx());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is shifted by its own fixed offset and XOR-ed in; @ref is used without a null
        // test because create and setRef reject null.
        h ^= @ref.GetHashCode() + 1227387203;
        h ^= ix + -1345880449;
        // A result of 0 is stored as TYPE_HASH so the hash == 0 test keeps meaning not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
