/*
 * Combines an ElemQty with an XSDElemMap into one immutable group value. create and both set
 * methods require non-null arguments and return new instances, so qty and elems are set on every
 * XSDComplexGroup. eq compares qty through ElemQty.eq and elems through XSDElemMap.eq, stopping at
 * the first mismatch. The hash folds both fields' hashes into TYPE_HASH once and caches the
 * result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XSDComplexGroup : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1874330360;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.ElemQty qty;

    private readonly elmevio.odl.intf.types.erschema.XSDElemMap elems;

    private XSDComplexGroup(elmevio.odl.intf.types.erschema.ElemQty qty, elmevio.odl.intf.types.erschema.XSDElemMap elems) {
      hash = 0;
      this.qty = qty;
      this.elems = elems;
    }

    public static elmevio.odl.intf.types.erschema.XSDComplexGroup create(elmevio.odl.intf.types.erschema.ElemQty qty, elmevio.odl.intf.types.erschema.XSDElemMap elems) {
      schema.runtime.err.SchemaException.ensure(qty != null);
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new XSDComplexGroup(qty, elems);
    }

    public virtual elmevio.odl.intf.types.erschema.ElemQty getQty() {
      return qty;
    }

    public virtual elmevio.odl.intf.types.erschema.XSDElemMap getElems() {
      return elems;
    }

    /// <summary>
    /// Returns a copy with the new qty that shares the same elems object.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDComplexGroup setQty(elmevio.odl.intf.types.erschema.ElemQty qty) {
      schema.runtime.err.SchemaException.ensure(qty != null);
      return new XSDComplexGroup(qty, elems);
    }

    /// <summary>
    /// Returns a copy with the new element map and the same qty.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.XSDComplexGroup setElems(elmevio.odl.intf.types.erschema.XSDElemMap elems) {
      schema.runtime.err.SchemaException.ensure(elems != null);
      return new XSDComplexGroup(qty, elems);
    }

    public override bool Equals(object obj) {
      return obj is XSDComplexGroup && eq((XSDComplexGroup) obj);
    }

    public virtual bool eq(XSDComplexGroup obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // eqQty runs first, so eqElems is skipped when the quantities differ.
      return eqQty(this, obj) && eqElems(this, obj);
    }

    /// <summary>
    /// Two null quantities count as equal; otherwise ElemQty.eq decides.
    /// </summary>
    private static bool eqQty(elmevio.odl.intf.types.erschema.XSDComplexGroup o1, elmevio.odl.intf.types.erschema.XSDComplexGroup o2) {
      elmevio.odl.intf.types.erschema.ElemQty qty1 = o1.getQty();
      elmevio.odl.intf.types.erschema.ElemQty qty2 = o2.getQty();
      if (qty1 == null) {
        return qty2 == null;
      }
      return qty2 != null && qty1.eq(qty2);
    }

    /// <summary>
    /// Two null maps count as equal; otherwise XSDElemMap.eq decides.
    /// </summary>
    private static bool eqElems(elmevio.odl.intf.types.erschema.XSDComplexGroup o1, elmevio.odl.intf.types.erschema.XSDComplexGroup o2) {
      elmevio.odl.intf.types.erschema.XSDElemMap elems1 = o1.getElems();
      elmevio.odl.intf.types.erschema.XSDElemMap elems2 = o2.getElems();
      if (elems1 == null) {
        return elems2 == null;
      }
      return elems2 != null && elems1.eq(elems2);
    }

    /// <summary>
    /// Output looks like "{qty=..., elems=...}", using each field's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("qty=");
      buffer.append((object) getQty());
      buffer.append(", ");
      buffer.append("elems=");
      buffer.append((object) getElems());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's hash is offset by its own constant before being XOR-ed in; both fields are
        // non-null on every instance.
        h ^= qty.GetHashCode() + 1227386726;
        h ^= elems.GetHashCode() + -1608699020;
        // Zero maps to TYPE_HASH, so later calls reuse the cached value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
