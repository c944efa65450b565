/*
 * Holds an ordered pair of RelQty values, one for the from side and one for the to side, as a
 * value object. create and both setters reject null with SchemaException, and each setter returns
 * a new Connectivity with one side replaced. eq compares from with from and to with to through
 * RelQty.eq, so a pair equals its swap only when the two sides match each other. GetHashCode mixes
 * the two sides with different offsets and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Connectivity : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2087632343;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.RelQty qtyFrom;

    private readonly elmevio.odl.intf.types.erschema.RelQty qtyTo;

    /// <summary>
    /// Only create and the setters call this constructor, and between them they keep both sides
    /// non-null. GetHashCode relies on that.
    /// </summary>
    private Connectivity(elmevio.odl.intf.types.erschema.RelQty qtyFrom, elmevio.odl.intf.types.erschema.RelQty qtyTo) {
      hash = 0;
      this.qtyFrom = qtyFrom;
      this.qtyTo = qtyTo;
    }

    public static elmevio.odl.intf.types.erschema.Connectivity create(elmevio.odl.intf.types.erschema.RelQty qtyFrom, elmevio.odl.intf.types.erschema.RelQty qtyTo) {
      schema.runtime.err.SchemaException.ensure(qtyFrom != null);
      schema.runtime.err.SchemaException.ensure(qtyTo != null);
      return new Connectivity(qtyFrom, qtyTo);
    }

    public virtual elmevio.odl.intf.types.erschema.RelQty getQtyFrom() {
      return qtyFrom;
    }

    public virtual elmevio.odl.intf.types.erschema.RelQty getQtyTo() {
      return qtyTo;
    }

    public virtual elmevio.odl.intf.types.erschema.Connectivity setQtyFrom(elmevio.odl.intf.types.erschema.RelQty qtyFrom) {
      schema.runtime.err.SchemaException.ensure(qtyFrom != null);
      return new Connectivity(qtyFrom, qtyTo);
    }

    public virtual elmevio.odl.intf.types.erschema.Connectivity setQtyTo(elmevio.odl.intf.types.erschema.RelQty qtyTo) {
      schema.runtime.err.SchemaException.ensure(qtyTo != null);
      return new Connectivity(qtyFrom, qtyTo);
    }

    public override bool Equals(object obj) {
      return obj is Connectivity && eq((Connectivity) obj);
    }

    public virtual bool eq(Connectivity obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // qtyTo is compared only when qtyFrom already matches.
      return eqQtyFrom(this, obj) && eqQtyTo(this, obj);
    }

    private static bool eqQtyFrom(elmevio.odl.intf.types.erschema.Connectivity o1, elmevio.odl.intf.types.erschema.Connectivity o2) {
      elmevio.odl.intf.types.erschema.RelQty qtyFrom1 = o1.getQtyFrom();
      elmevio.odl.intf.types.erschema.RelQty qtyFrom2 = o2.getQtyFrom();
      if (qtyFrom1 == null) {
        return qtyFrom2 == null;
      }
      return qtyFrom2 != null && qtyFrom1.eq(qtyFrom2);
    }

    private static bool eqQtyTo(elmevio.odl.intf.types.erschema.Connectivity o1, elmevio.odl.intf.types.erschema.Connectivity o2) {
      elmevio.odl.intf.types.erschema.RelQty qtyTo1 = o1.getQtyTo();
      elmevio.odl.intf.types.erschema.RelQty qtyTo2 = o2.getQtyTo();
      if (qtyTo1 == null) {
        return qtyTo2 == null;
      }
      return qtyTo2 != null && qtyTo1.eq(qtyTo2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("qtyFrom=");
      buffer.append((object) getQtyFrom());
      buffer.append(", ");
      buffer.append("qtyTo=");
      buffer.append((object) getQtyTo());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each side gets its own offset before the XOR. Swapping qtyFrom and qtyTo therefore feeds
        // different numbers in and can change the hash.
        h ^= qtyFrom.GetHashCode() + -1760045008;
        h ^= qtyTo.GetHashCode() + -1597359999;
        // A computed 0 becomes TYPE_HASH, since 0 in hash means the value still has to be
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
