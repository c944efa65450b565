/*
 * Holds an int size and a bool isLimit flag for chart data as an immutable value. create and the
 * setters accept any values, and each setter returns a new instance. Equality requires both fields
 * to match. The hash mixes the size with one of two constants chosen by the flag and is cached
 * after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.chart.intf.types.desc {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChartDataSize : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1565592745;

    private int hash;

    private readonly int size;

    private readonly bool isLimit;

    private ChartDataSize(int size, bool isLimit) {
      hash = 0;
      this.size = size;
      this.isLimit = isLimit;
    }

    public static elmevio.sybelia.chart.intf.types.desc.ChartDataSize create(int size, bool isLimit) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartDataSize(size, isLimit);
    }

    public virtual int getSize() {
      return size;
    }

    public virtual bool getIsLimit() {
      return isLimit;
    }

    public virtual elmevio.sybelia.chart.intf.types.desc.ChartDataSize setSize(int size) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartDataSize(size, isLimit);
    }

    public virtual elmevio.sybelia.chart.intf.types.desc.ChartDataSize setIsLimit(bool isLimit) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ChartDataSize(size, isLimit);
    }

    public override bool Equals(object obj) {
      return obj is ChartDataSize && eq((ChartDataSize) obj);
    }

    public virtual bool eq(ChartDataSize obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Size and flag must both match, so the same size with a different isLimit value counts as a
      // different ChartDataSize.
      return eqSize(this, obj) && eqIsLimit(this, obj);
    }

    private static bool eqSize(elmevio.sybelia.chart.intf.types.desc.ChartDataSize o1, elmevio.sybelia.chart.intf.types.desc.ChartDataSize o2) {
      return o1.getSize() == o2.getSize();
    }

    private static bool eqIsLimit(elmevio.sybelia.chart.intf.types.desc.ChartDataSize o1, elmevio.sybelia.chart.intf.types.desc.ChartDataSize o2) {
      return o1.getIsLimit() == o2.getIsLimit();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("size=");
      buffer.append(getSize());
      buffer.append(", ");
      buffer.append("isLimit=");
      buffer.append(getIsLimit());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // For sizes near int.MaxValue this addition wraps around under C#'s default unchecked
        // arithmetic rather than throwing.
        h ^= size + -605668015;
        // The flag selects one of two fixed constants to XOR in, so it feeds into the hash
        // alongside the size.
        h ^= !isLimit ? 339289758 : -339289759;
        // A zero result would look uncomputed, so TYPE_HASH is stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
