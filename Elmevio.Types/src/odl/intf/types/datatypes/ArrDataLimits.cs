/*
 * Immutable record pairing a moreData flag with a non-null TreeDataLimitsArray of children. create
 * checks that children is not null, and the setters return new instances with one field replaced.
 * Equality compares the flag, then the children through TreeDataLimitsArray.eq. The hash is
 * computed on first use and cached, with zero reserved to mean not yet computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ArrDataLimits : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 9953667;

    private int hash;

    private readonly bool moreData;

    private readonly elmevio.odl.intf.types.datatypes.TreeDataLimitsArray children;

    /// <summary>
    /// Private; only create and the setters call it, after their null checks on children.
    /// </summary>
    private ArrDataLimits(bool moreData, elmevio.odl.intf.types.datatypes.TreeDataLimitsArray children) {
      hash = 0;
      this.moreData = moreData;
      this.children = children;
    }

    public static elmevio.odl.intf.types.datatypes.ArrDataLimits create(bool moreData, elmevio.odl.intf.types.datatypes.TreeDataLimitsArray children) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(children != null);
      return new ArrDataLimits(moreData, children);
    }

    public virtual bool getMoreData() {
      return moreData;
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeDataLimitsArray getChildren() {
      return children;
    }

    public virtual elmevio.odl.intf.types.datatypes.ArrDataLimits setMoreData(bool moreData) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ArrDataLimits(moreData, children);
    }

    public virtual elmevio.odl.intf.types.datatypes.ArrDataLimits setChildren(elmevio.odl.intf.types.datatypes.TreeDataLimitsArray children) {
      schema.runtime.err.SchemaException.ensure(children != null);
      return new ArrDataLimits(moreData, children);
    }

    public override bool Equals(object obj) {
      return obj is ArrDataLimits && eq((ArrDataLimits) obj);
    }

    public virtual bool eq(ArrDataLimits obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The flag is compared first, so the children are compared only when both flags agree.
      return eqMoreData(this, obj) && eqChildren(this, obj);
    }

    private static bool eqMoreData(elmevio.odl.intf.types.datatypes.ArrDataLimits o1, elmevio.odl.intf.types.datatypes.ArrDataLimits o2) {
      return o1.getMoreData() == o2.getMoreData();
    }

    private static bool eqChildren(elmevio.odl.intf.types.datatypes.ArrDataLimits o1, elmevio.odl.intf.types.datatypes.ArrDataLimits o2) {
      elmevio.odl.intf.types.datatypes.TreeDataLimitsArray children1 = o1.getChildren();
      elmevio.odl.intf.types.datatypes.TreeDataLimitsArray children2 = o2.getChildren();
      if (children1 == null) {
        return children2 == null;
      }
      // Null children on both sides count as equal, though create and setChildren never let
      // children be null.
      return children2 != null && children1.eq(children2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("moreData=");
      buffer.append(getMoreData());
      buffer.append(", ");
      buffer.append("children=");
      // Output has the shape {moreData=false, children=...}, with the children rendered by their
      // own ToString.
      buffer.append((object) getChildren());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Starting from TYPE_HASH, the flag selects one of two fixed constants, then the
        // children's hash plus an offset is mixed in, each step by XOR.
        h ^= !moreData ? 1718803984 : -1718803985;
        h ^= children.GetHashCode() + 160142159;
        // If the XOR lands on zero, TYPE_HASH is kept instead, so the cache test above still
        // succeeds next time.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
