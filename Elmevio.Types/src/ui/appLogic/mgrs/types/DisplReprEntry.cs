/*
 * Holds one immutable display entry made of two strings: a name, which DisplRepr uses as its key,
 * and a display value. create and both setters check their string with ensure before building a
 * new instance. As a result, the fields are non-null on every construction path here, and an
 * instance is never changed after it is built. Equality compares both strings with Java string
 * equality. The hash mixes their string hashes with per-field offsets and TYPE_HASH, and is cached
 * after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DisplReprEntry : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1064513170;

    /// <summary>
    /// Lazily filled hash; 0 marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly string displayValue;

    private DisplReprEntry(string name, string displayValue) {
      hash = 0;
      this.name = name;
      this.displayValue = displayValue;
    }

    public static elmevio.ui.appLogic.mgrs.types.DisplReprEntry create(string name, string displayValue) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(displayValue != null);
      return new DisplReprEntry(name, displayValue);
    }

    public virtual string getName() {
      return name;
    }

    public virtual string getDisplayValue() {
      return displayValue;
    }

    /// <summary>
    /// Returns a renamed copy. A DisplRepr that holds this entry keeps it under the old name, so
    /// the renamed copy must be put there and the old key removed separately.
    /// </summary>
    public virtual elmevio.ui.appLogic.mgrs.types.DisplReprEntry setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new DisplReprEntry(name, displayValue);
    }

    public virtual elmevio.ui.appLogic.mgrs.types.DisplReprEntry setDisplayValue(string displayValue) {
      schema.runtime.err.SchemaException.ensure(displayValue != null);
      return new DisplReprEntry(name, displayValue);
    }

    public override bool Equals(object obj) {
      return obj is DisplReprEntry && eq((DisplReprEntry) obj);
    }

    public virtual bool eq(DisplReprEntry obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqDisplayValue(this, obj);
    }

    private static bool eqName(elmevio.ui.appLogic.mgrs.types.DisplReprEntry o1, elmevio.ui.appLogic.mgrs.types.DisplReprEntry o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      // Fields built through create are never null, so for these instances the final Java string
      // comparison decides the result.
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqDisplayValue(elmevio.ui.appLogic.mgrs.types.DisplReprEntry o1, elmevio.ui.appLogic.mgrs.types.DisplReprEntry o2) {
      string displayValue1 = o1.getDisplayValue();
      string displayValue2 = o2.getDisplayValue();
      if (displayValue1 == null) {
        return displayValue2 == null;
      }
      return displayValue2 != null && com.ms.vjsharp.lang.StringImpl.equals(displayValue1, (object) displayValue2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("displayValue=");
      buffer.append(getDisplayValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(displayValue) + -1121599713;
        // A mixed value of 0 is replaced by TYPE_HASH so that the cache check above does not
        // repeat the work on later calls.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
