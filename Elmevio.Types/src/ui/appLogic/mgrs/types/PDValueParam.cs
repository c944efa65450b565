/*
 * Wraps a single StringInput in an immutable holder with value equality. create and setValue both
 * check the input with ensure and build a new instance. Equality delegates to StringInput.eq. The
 * hash adds an offset to the StringInput hash, XORs it with TYPE_HASH and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.ui.appLogic.dialog.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ui.appLogic.mgrs.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PDValueParam : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -469509456;

    private int hash;

    private readonly StringInput value;

    private PDValueParam(StringInput value) {
      hash = 0;
      this.value = value;
    }

    public static elmevio.ui.appLogic.mgrs.types.PDValueParam create(StringInput value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new PDValueParam(value);
    }

    public virtual StringInput getValue() {
      return value;
    }

    /// <summary>
    /// Ignores this instance's state entirely, since the StringInput is the only field, so it
    /// behaves like create.
    /// </summary>
    public virtual elmevio.ui.appLogic.mgrs.types.PDValueParam setValue(StringInput value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new PDValueParam(value);
    }

    public override bool Equals(object obj) {
      return obj is PDValueParam && eq((PDValueParam) obj);
    }

    public virtual bool eq(PDValueParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValue(this, obj);
    }

    private static bool eqValue(elmevio.ui.appLogic.mgrs.types.PDValueParam o1, elmevio.ui.appLogic.mgrs.types.PDValueParam o2) {
      StringInput value1 = o1.getValue();
      StringInput value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("value=");
      // Appends the StringInput's own ToString inside {value=...}.
      buffer.append((object) getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // value is non-null here because every construction path checks it before the private
        // constructor runs.
        h ^= value.GetHashCode() + -1593319903;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
