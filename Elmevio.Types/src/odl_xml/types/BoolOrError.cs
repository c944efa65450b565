/*
 * Holds either a boolean or a DataErrorInfo, tagged by variant 0 or 1. The boolean is boxed into
 * java.lang.Boolean so both cases fit the single object field. The constructor rejects a null
 * value, so createErr(null) fails. isBool and isErr read the tag, while asBool and asErr check it
 * and then unbox or cast. Equality needs the same tag and equal values, and the hash is cached on
 * first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BoolOrError : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2062560389;

    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    private BoolOrError(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_xml.types.BoolOrError createBool(bool value) {
      // The flag is boxed so it can share the object field with the error case.
      return new BoolOrError(0, new java.lang.Boolean(value));
    }

    public static elmevio.odl_xml.types.BoolOrError createErr(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new BoolOrError(1, value);
    }

    public virtual bool isBool() {
      return variant == 0;
    }

    public virtual bool asBool() {
      schema.runtime.err.SchemaException.ensure(isBool());
      // On an error value, the ensure check above fails before the cast is reached.
      return ((java.lang.Boolean) value).booleanValue();
    }

    public virtual bool isErr() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asErr() {
      schema.runtime.err.SchemaException.ensure(isErr());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    /// <summary>
    /// match only checks that the tag is one of the two known ones. matchUnpack also runs the
    /// matching accessor, so that accessor's ensure check is exercised too.
    /// </summary>
    public virtual void match() {
      if (!isBool() && !isErr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isBool()) {
        asBool();
      } else if (isErr()) {
        asErr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isBool()) {
        name = new java.lang.StringBuffer().append("bool(").append(asBool()).append(")").ToString();
      } else if (isErr()) {
        name = new java.lang.StringBuffer().append("err(").append((object) asErr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(BoolOrError obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The tag is compared first, so a bool never equals an err, then the boxed or error values
      // are compared with Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is BoolOrError && eq((BoolOrError) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed is 1601 for variant 0 and 1*(1-79)+1601 = 1523 for variant 1, and the value's
        // hash is XORed in after.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result becomes TYPE_HASH so the cache holds.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
