/*
 * Holds an immutable pairing of a ValueArray and an int currentValue. create and setValues check
 * the array with ensure. currentValue carries no range check, so any int, including a negative
 * one, is accepted. Each setter returns a new instance. eq compares the arrays with ValueArray.eq
 * and the ints with ==, and GetHashCode folds both into a cached value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PDValueListParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1981162290;

    private int hash;

    private readonly ValueArray values;

    /// <summary>
    /// No relation to the length of values is checked here; the int is stored and compared exactly
    /// as given.
    /// </summary>
    private readonly int currentValue;

    private PDValueListParam(ValueArray values, int currentValue) {
      hash = 0;
      this.values = values;
      this.currentValue = currentValue;
    }

    public static elmevio.ui.appLogic.mgrs.types.PDValueListParam create(ValueArray values, int currentValue) {
      schema.runtime.err.SchemaException.ensure(values != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new PDValueListParam(values, currentValue);
    }

    public virtual ValueArray getValues() {
      return values;
    }

    public virtual int getCurrentValue() {
      return currentValue;
    }

    public virtual elmevio.ui.appLogic.mgrs.types.PDValueListParam setValues(ValueArray values) {
      schema.runtime.err.SchemaException.ensure(values != null);
      return new PDValueListParam(values, currentValue);
    }

    /// <summary>
    /// Returns a copy that shares the same ValueArray reference and replaces only the int.
    /// </summary>
    public virtual elmevio.ui.appLogic.mgrs.types.PDValueListParam setCurrentValue(int currentValue) {
      schema.runtime.err.SchemaException.ensure(true);
      return new PDValueListParam(values, currentValue);
    }

    public override bool Equals(object obj) {
      return obj is PDValueListParam && eq((PDValueListParam) obj);
    }

    public virtual bool eq(PDValueListParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValues(this, obj) && eqCurrentValue(this, obj);
    }

    private static bool eqValues(elmevio.ui.appLogic.mgrs.types.PDValueListParam o1, elmevio.ui.appLogic.mgrs.types.PDValueListParam o2) {
      ValueArray values1 = o1.getValues();
      ValueArray values2 = o2.getValues();
      if (values1 == null) {
        return values2 == null;
      }
      return values2 != null && values1.eq(values2);
    }

    private static bool eqCurrentValue(elmevio.ui.appLogic.mgrs.types.PDValueListParam o1, elmevio.ui.appLogic.mgrs.types.PDValueListParam o2) {
      return o1.getCurrentValue() == o2.getCurrentValue();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("values=");
      buffer.append((object) getValues());
      buffer.append(", ");
      buffer.append("currentValue=");
      // StringBuffer.append(int) writes the decimal number, so the output looks like {values=...,
      // currentValue=2}.
      buffer.append(getCurrentValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= values.GetHashCode() + 2146690674;
        // The int is added to an offset and XORed in, so two instances that differ only in
        // currentValue usually get different hashes.
        h ^= currentValue + -1267960632;
        // A zero mix falls back to TYPE_HASH so that the hash == 0 check keeps meaning "not yet
        // computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
