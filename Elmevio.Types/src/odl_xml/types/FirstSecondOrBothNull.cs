/*
 * Three-case tagged value: a string tagged first (variant 0), a string tagged second (variant 1),
 * or a bothNull case with no payload (variant 2). The two string cases go through the constructor
 * that rejects a null value. bothNull uses the value-less constructor and is served as one shared
 * instance. The as-methods check the tag before casting, and eq, ToString and GetHashCode branch
 * on the tag.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FirstSecondOrBothNull : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1585065489;

    private int hash;

    /// <summary>
    /// The only bothNull instance; createBothNull returns it every time, so eq usually ends at its
    /// reference check for this case.
    /// </summary>
    private static readonly FirstSecondOrBothNull CONST_BOTHNULL = new FirstSecondOrBothNull(2);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Value-less constructor, used only for bothNull; it leaves value null.
    /// </summary>
    private FirstSecondOrBothNull(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private FirstSecondOrBothNull(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// The two string cases carry the same kind of payload and only the tag tells them apart, so
    /// string1("a") and string2("a") are not equal.
    /// </summary>
    public static elmevio.odl_xml.types.FirstSecondOrBothNull createString1(string value) {
      return new FirstSecondOrBothNull(0, value);
    }

    public static elmevio.odl_xml.types.FirstSecondOrBothNull createString2(string value) {
      return new FirstSecondOrBothNull(1, value);
    }

    public static elmevio.odl_xml.types.FirstSecondOrBothNull createBothNull() {
      return CONST_BOTHNULL;
    }

    public virtual bool isString1() {
      return variant == 0;
    }

    public virtual string asString1() {
      schema.runtime.err.SchemaException.ensure(isString1());
      return (string) value;
    }

    public virtual bool isString2() {
      return variant == 1;
    }

    public virtual string asString2() {
      schema.runtime.err.SchemaException.ensure(isString2());
      return (string) value;
    }

    public virtual bool isBothNull() {
      return variant == 2;
    }

    public virtual void match() {
      if (!isString1() && !isString2() && !isBothNull()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// The bothNull branch is empty because there is no payload to extract.
    /// </summary>
    public virtual void matchUnpack() {
      if (isString1()) {
        asString1();
      } else if (isString2()) {
        asString2();
      } else if (isBothNull()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isString1()) {
        name = new java.lang.StringBuffer().append("string1(").append(asString1()).append(")").ToString();
      } else if (isString2()) {
        name = new java.lang.StringBuffer().append("string2(").append(asString2()).append(")").ToString();
      } else if (isBothNull()) {
        name = "bothNull";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FirstSecondOrBothNull obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The null-aware value test covers bothNull, where both values are null and the matching
      // tags decide the result.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FirstSecondOrBothNull && eq((FirstSecondOrBothNull) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds are 1601 for variant 0, 1523 for variant 1 and 2*(-77)+1601 = 1447 for variant 2.
        // bothNull has no value, so it XORs in TYPE_HASH, giving 1447 ^ TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so the cached field keeps 0 for "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
