/*
 * Immutable pair of a TreeData and a TreeDataLimits. create and both setters reject null parts and
 * return new instances, so every instance holds two non-null references. Equality delegates to the
 * parts' eq methods, and the hash, cached on first use, mixes the parts' hashes.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LimitedTreeData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 545918978;

    private int hash;

    private readonly elmevio.odl.intf.types.datatypes.TreeData data;

    private readonly elmevio.odl.intf.types.datatypes.TreeDataLimits limits;

    private LimitedTreeData(elmevio.odl.intf.types.datatypes.TreeData data, elmevio.odl.intf.types.datatypes.TreeDataLimits limits) {
      hash = 0;
      this.data = data;
      this.limits = limits;
    }

    public static elmevio.odl.intf.types.datatypes.LimitedTreeData create(elmevio.odl.intf.types.datatypes.TreeData data, elmevio.odl.intf.types.datatypes.TreeDataLimits limits) {
      schema.runtime.err.SchemaException.ensure(data != null);
      schema.runtime.err.SchemaException.ensure(limits != null);
      return new LimitedTreeData(data, limits);
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeData getData() {
      return data;
    }

    public virtual elmevio.odl.intf.types.datatypes.TreeDataLimits getLimits() {
      return limits;
    }

    /// <summary>
    /// Returns a copy with new data and the same limits, leaving the receiver unchanged; setLimits
    /// does the same for the other part.
    /// </summary>
    public virtual elmevio.odl.intf.types.datatypes.LimitedTreeData setData(elmevio.odl.intf.types.datatypes.TreeData data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new LimitedTreeData(data, limits);
    }

    public virtual elmevio.odl.intf.types.datatypes.LimitedTreeData setLimits(elmevio.odl.intf.types.datatypes.TreeDataLimits limits) {
      schema.runtime.err.SchemaException.ensure(limits != null);
      return new LimitedTreeData(data, limits);
    }

    public override bool Equals(object obj) {
      return obj is LimitedTreeData && eq((LimitedTreeData) obj);
    }

    /// <summary>
    /// Null gives false and the same object gives true; otherwise both parts must match via eqData
    /// and eqLimits.
    /// </summary>
    public virtual bool eq(LimitedTreeData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqData(this, obj) && eqLimits(this, obj);
    }

    /// <summary>
    /// Treats two null parts as equal and a single null part as unequal before calling TreeData.eq.
    /// </summary>
    private static bool eqData(elmevio.odl.intf.types.datatypes.LimitedTreeData o1, elmevio.odl.intf.types.datatypes.LimitedTreeData o2) {
      elmevio.odl.intf.types.datatypes.TreeData data1 = o1.getData();
      elmevio.odl.intf.types.datatypes.TreeData data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    private static bool eqLimits(elmevio.odl.intf.types.datatypes.LimitedTreeData o1, elmevio.odl.intf.types.datatypes.LimitedTreeData o2) {
      elmevio.odl.intf.types.datatypes.TreeDataLimits limits1 = o1.getLimits();
      elmevio.odl.intf.types.datatypes.TreeDataLimits limits2 = o2.getLimits();
      if (limits1 == null) {
        return limits2 == null;
      }
      return limits2 != null && limits1.eq(limits2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append(", ");
      buffer.append("limits=");
      buffer.append((object) getLimits());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus a fixed constant. The parts are
    /// dereferenced directly, relying on create and the setters having rejected null. A zero result
    /// is replaced by TYPE_HASH so the 0 cache marker keeps its meaning.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= data.GetHashCode() + -606122758;
        h ^= limits.GetHashCode() + 1867806056;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
