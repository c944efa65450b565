/*
 * Pairs a required RSContentModifier with an optional string value as an immutable value. create
 * and setModifier check that the modifier is non-null, setValue accepts null, and each setter
 * returns a new instance with the other field copied. eq and GetHashCode both cover the two
 * fields, and the hash is cached in the hash field after the first call.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ContentModifierData : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Hash seed, also stored in place of a computed zero.
    /// </summary>
    private const int TYPE_HASH = 1735099930;

    /// <summary>
    /// Zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Written only by the private constructor. Its callers pass either a modifier checked for
    /// non-null or the existing one, and GetHashCode relies on that.
    /// </summary>
    private readonly elmevio.reportschema.document.RSContentModifier modifier;

    private readonly string value;

    private ContentModifierData(elmevio.reportschema.document.RSContentModifier modifier, string value) {
      hash = 0;
      this.modifier = modifier;
      this.value = value;
    }

    public static elmevio.reportschema.document.ContentModifierData create(elmevio.reportschema.document.RSContentModifier modifier, string valueOrNull) {
      schema.runtime.err.SchemaException.ensure(modifier != null);
      return new ContentModifierData(modifier, valueOrNull);
    }

    public virtual elmevio.reportschema.document.RSContentModifier getModifier() {
      return modifier;
    }

    /// <summary>
    /// May return null, as the tryGet prefix marks.
    /// </summary>
    public virtual string tryGetValue() {
      return value;
    }

    public virtual elmevio.reportschema.document.ContentModifierData setModifier(elmevio.reportschema.document.RSContentModifier modifier) {
      schema.runtime.err.SchemaException.ensure(modifier != null);
      return new ContentModifierData(modifier, value);
    }

    /// <summary>
    /// Null is accepted and clears the value in the returned copy, while the modifier is carried
    /// over unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.ContentModifierData setValue(string valueOrNull) {
      return new ContentModifierData(modifier, valueOrNull);
    }

    public override bool Equals(object obj) {
      return obj is ContentModifierData && eq((ContentModifierData) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise both the modifier and the
    /// value must match.
    /// </summary>
    public virtual bool eq(ContentModifierData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqModifier(this, obj) && eqValue(this, obj);
    }

    private static bool eqModifier(elmevio.reportschema.document.ContentModifierData o1, elmevio.reportschema.document.ContentModifierData o2) {
      elmevio.reportschema.document.RSContentModifier modifier1 = o1.getModifier();
      elmevio.reportschema.document.RSContentModifier modifier2 = o2.getModifier();
      if (modifier1 == null) {
        return modifier2 == null;
      }
      return modifier2 != null && modifier1.eq(modifier2);
    }

    /// <summary>
    /// Two null values count as equal. A null against a string is unequal, and two strings are
    /// compared through StringImpl.equals.
    /// </summary>
    private static bool eqValue(elmevio.reportschema.document.ContentModifierData o1, elmevio.reportschema.document.ContentModifierData o2) {
      string value1 = o1.tryGetValue();
      string value2 = o2.tryGetValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && com.ms.vjsharp.lang.StringImpl.equals(value1, (object) value2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("modifier=");
      buffer.append((object) getModifier());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append(tryGetValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Called without a null test, which relies on the non-null modifier rule enforced on
        // entry.
        h ^= modifier.GetHashCode() + -2114897881;
        // A null value adds only the constant. So {m, null} and {m, "x"} hash differently unless
        // hashCode("x") is zero.
        h ^= value != null ? com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903 : -1593319903;
        // Zero would read as an empty cache, so TYPE_HASH is stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
