/*
 * Tagged union for one field's content: a scalar string, an ident held as a DataValueArray, an
 * ArrData array, a null marker or a DataErrorInfo error. The createX factories set an int tag and
 * a payload, isX tests the tag, and asX returns the payload only after checking that the tag
 * matches. Equality and the cached hash both combine the tag with the payload's own Equals and
 * hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FieldData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1026287708;

    private int hash;

    /// <summary>
    /// Shared instance for the null variant, the only one built without a payload.
    /// </summary>
    private static readonly FieldData CONST_NULL = new FieldData(3);

    /// <summary>
    /// Tag: 0 scalar, 1 ident, 2 arr, 3 null, 4 error.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private FieldData(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload-carrying variants must have a non-null value, so createScalar(null) and the other
    /// payload factories fail this check.
    /// </summary>
    private FieldData(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.datatypes.FieldData createScalar(string value) {
      return new FieldData(0, value);
    }

    public static elmevio.odl.intf.types.datatypes.FieldData createIdent(elmevio.odl.intf.types.datatypes.DataValueArray value) {
      return new FieldData(1, value);
    }

    public static elmevio.odl.intf.types.datatypes.FieldData createArr(elmevio.odl.intf.types.datatypes.ArrData value) {
      return new FieldData(2, value);
    }

    public static elmevio.odl.intf.types.datatypes.FieldData createNull() {
      return CONST_NULL;
    }

    public static elmevio.odl.intf.types.datatypes.FieldData createError(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new FieldData(4, value);
    }

    public virtual bool isScalar() {
      return variant == 0;
    }

    /// <summary>
    /// Fails the ensure check when called on another variant, e.g. asScalar on an ident value; the
    /// other asX accessors work the same way.
    /// </summary>
    public virtual string asScalar() {
      schema.runtime.err.SchemaException.ensure(isScalar());
      return (string) value;
    }

    public virtual bool isIdent() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataValueArray asIdent() {
      schema.runtime.err.SchemaException.ensure(isIdent());
      return (elmevio.odl.intf.types.datatypes.DataValueArray) value;
    }

    public virtual bool isArr() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.datatypes.ArrData asArr() {
      schema.runtime.err.SchemaException.ensure(isArr());
      return (elmevio.odl.intf.types.datatypes.ArrData) value;
    }

    public virtual bool isNull() {
      return variant == 3;
    }

    public virtual bool isError() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    public virtual void match() {
      if (!isScalar() && !isIdent() && !isArr() && !isNull() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but also calls the matching asX accessor so its tag check runs too; the results
    /// are discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isScalar()) {
        asScalar();
      } else if (isIdent()) {
        asIdent();
      } else if (isArr()) {
        asArr();
      } else if (isNull()) {
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isScalar()) {
        name = new java.lang.StringBuffer().append("scalar(").append(asScalar()).append(")").ToString();
      } else if (isIdent()) {
        name = new java.lang.StringBuffer().append("ident(").append((object) asIdent()).append(")").ToString();
      } else if (isArr()) {
        name = new java.lang.StringBuffer().append("arr(").append((object) asArr()).append(")").ToString();
      } else if (isNull()) {
        name = "null";
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append((object) asError()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FieldData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same tag and equal payloads. The null checks cover the null variant, whose
      // value is null on both sides.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FieldData && eq((FieldData) obj);
    }

    /// <summary>
    /// The tag part is variant * (variant - 79) + 1601: scalar (0) gives 1601 and error (4) gives 4
    /// * -75 + 1601 = 1301. It is XORed with the payload hash, using StringImpl.hashCode for
    /// strings, or with TYPE_HASH for the null variant. A result of 0 is swapped for TYPE_HASH so
    /// the cache is not taken as empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
