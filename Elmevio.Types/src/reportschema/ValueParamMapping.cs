/*
 * Immutable pairing of a string name with a StringInput value, both of which must be non-null.
 * create checks the arguments and builds an instance, and setName and setValue return checked
 * copies. Equality tests the name with StringImpl.equals and the value with StringInput.eq. The
 * hash mixes StringImpl.hashCode of the name with the value's hash; it is computed on first use
 * and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.reportschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueParamMapping : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1724371826;

    /// <summary>
    /// Zero marks the hash as not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.ui.appLogic.dialog.types.StringInput value;

    private ValueParamMapping(string name, elmevio.ui.appLogic.dialog.types.StringInput value) {
      hash = 0;
      this.name = name;
      this.value = value;
    }

    public static elmevio.reportschema.ValueParamMapping create(string name, elmevio.ui.appLogic.dialog.types.StringInput value) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new ValueParamMapping(name, value);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.ui.appLogic.dialog.types.StringInput getValue() {
      return value;
    }

    /// <summary>
    /// Returns a copy with the new name and the same value object; the receiver is unchanged.
    /// </summary>
    public virtual elmevio.reportschema.ValueParamMapping setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new ValueParamMapping(name, value);
    }

    public virtual elmevio.reportschema.ValueParamMapping setValue(elmevio.ui.appLogic.dialog.types.StringInput value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new ValueParamMapping(name, value);
    }

    public override bool Equals(object obj) {
      return obj is ValueParamMapping && eq((ValueParamMapping) obj);
    }

    public virtual bool eq(ValueParamMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The value is compared only if the names match.
      return eqName(this, obj) && eqValue(this, obj);
    }

    private static bool eqName(elmevio.reportschema.ValueParamMapping o1, elmevio.reportschema.ValueParamMapping o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      // Names are compared with StringImpl.equals, passing the second name as an object.
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqValue(elmevio.reportschema.ValueParamMapping o1, elmevio.reportschema.ValueParamMapping o2) {
      elmevio.ui.appLogic.dialog.types.StringInput value1 = o1.getValue();
      elmevio.ui.appLogic.dialog.types.StringInput value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    /// <summary>
    /// The name is appended as raw text, so name "n" with value V prints as {name=n, value=V}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append((object) getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The name hash from StringImpl.hashCode and the value hash each get their own constant
        // added before the XOR, wrapping on overflow in the default unchecked context.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= value.GetHashCode() + -1593319903;
        // A result of 0 is swapped for TYPE_HASH so that it is not mistaken for an empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
