using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Length : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2022496506;

    private int hash;

    private readonly double value;

    private readonly string unit;

    private Length(double value, string unit) {
      hash = 0;
      this.value = value;
      this.unit = unit;
    }

    public static elmevio.reportschema.@base.Length create(double value, string unit) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(unit != null);
      return new Length(value, unit);
    }

    public virtual double getValue() {
      return value;
    }

    public virtual string getUnit() {
      return unit;
    }

    public virtual elmevio.reportschema.@base.Length setValue(double value) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Length(value, unit);
    }

    public virtual elmevio.reportschema.@base.Length setUnit(string unit) {
      schema.runtime.err.SchemaException.ensure(unit != null);
      return new Length(value, unit);
    }

    public override bool Equals(object obj) {
      return obj is Length && eq((Length) obj);
    }

    public virtual bool eq(Length obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValue(this, obj) && eqUnit(this, obj);
    }

    private static bool eqValue(elmevio.reportschema.@base.Length o1, elmevio.reportschema.@base.Length o2) {
      return o1.getValue() == o2.getValue();
    }

    private static bool eqUnit(elmevio.reportschema.@base.Length o1, elmevio.reportschema.@base.Length o2) {
      string unit1 = o1.getUnit();
      string unit2 = o2.getUnit();
      if (unit1 == null) {
        return unit2 == null;
      }
      return unit2 != null && com.ms.vjsharp.lang.StringImpl.equals(unit1, (object) unit2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("value=");
      buffer.append(getValue());
      buffer.append(", ");
      buffer.append("unit=");
      buffer.append(getUnit());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(value) ^ com.ms.vjsharp.util.Utilities.doubleToInt(value * -2147483648.0)) + -1593319903;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(unit) + -605604140;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
