using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartRange : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1651608288;

    private int hash;

    private readonly elmevio.reportschema.document.RSChartRangeValue min;

    private readonly elmevio.reportschema.document.RSChartRangeValue max;

    private readonly elmevio.reportschema.document.RSChartRangeValue unit;

    private RSChartRange(elmevio.reportschema.document.RSChartRangeValue min, elmevio.reportschema.document.RSChartRangeValue max, elmevio.reportschema.document.RSChartRangeValue unit) {
      hash = 0;
      this.min = min;
      this.max = max;
      this.unit = unit;
    }

    public static elmevio.reportschema.document.RSChartRange create(elmevio.reportschema.document.RSChartRangeValue min, elmevio.reportschema.document.RSChartRangeValue max, elmevio.reportschema.document.RSChartRangeValue unit) {
      schema.runtime.err.SchemaException.ensure(min != null);
      schema.runtime.err.SchemaException.ensure(max != null);
      schema.runtime.err.SchemaException.ensure(unit != null);
      return new RSChartRange(min, max, unit);
    }

    public virtual elmevio.reportschema.document.RSChartRangeValue getMin() {
      return min;
    }

    public virtual elmevio.reportschema.document.RSChartRangeValue getMax() {
      return max;
    }

    public virtual elmevio.reportschema.document.RSChartRangeValue getUnit() {
      return unit;
    }

    public virtual elmevio.reportschema.document.RSChartRange setMin(elmevio.reportschema.document.RSChartRangeValue min) {
      schema.runtime.err.SchemaException.ensure(min != null);
      return new RSChartRange(min, max, unit);
    }

    public virtual elmevio.reportschema.document.RSChartRange setMax(elmevio.reportschema.document.RSChartRangeValue max) {
      schema.runtime.err.SchemaException.ensure(max != null);
      return new RSChartRange(min, max, unit);
    }

    public virtual elmevio.reportschema.document.RSChartRange setUnit(elmevio.reportschema.document.RSChartRangeValue unit) {
      schema.runtime.err.SchemaException.ensure(unit != null);
      return new RSChartRange(min, max, unit);
    }

    public override bool Equals(object obj) {
      return obj is RSChartRange && eq((RSChartRange) obj);
    }

    public virtual bool eq(RSChartRange obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqMin(this, obj) && eqMax(this, obj) && eqUnit(this, obj);
    }

    private static bool eqMin(elmevio.reportschema.document.RSChartRange o1, elmevio.reportschema.document.RSChartRange o2) {
      elmevio.reportschema.document.RSChartRangeValue min1 = o1.getMin();
      elmevio.reportschema.document.RSChartRangeValue min2 = o2.getMin();
      if (min1 == null) {
        return min2 == null;
      }
      return min2 != null && min1.eq(min2);
    }

    private static bool eqMax(elmevio.reportschema.document.RSChartRange o1, elmevio.reportschema.document.RSChartRange o2) {
      elmevio.reportschema.document.RSChartRangeValue max1 = o1.getMax();
      elmevio.reportschema.document.RSChartRangeValue max2 = o2.getMax();
      if (max1 == null) {
        return max2 == null;
      }
      return max2 != null && max1.eq(max2);
    }

    private static bool eqUnit(elmevio.reportschema.document.RSChartRange o1, elmevio.reportschema.document.RSChartRange o2) {
      elmevio.reportschema.document.RSChartRangeValue unit1 = o1.getUnit();
      elmevio.reportschema.document.RSChartRangeValue unit2 = o2.getUnit();
      if (unit1 == null) {
        return unit2 == null;
      }
      return unit2 != null && unit1.eq(unit2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("min=");
      buffer.append((object) getMin());
      buffer.append(", ");
      buffer.append("max=");
      buffer.append((object) getMax());
      buffer.append(", ");
      buffer.append("unit=");
      buffer.append((object) getUnit());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= min.GetHashCode() + 1227382530;
        h ^= max.GetHashCode() + 1227382292;
        h ^= unit.GetHashCode() + -605604140;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
