/*
 * A tagged union holds either a successful XmlForResult (variant 0) or a DataErrorInfo (variant 1)
 * in one object field. Only the two factories set the tag. isOk and isError read it, and asOk and
 * asError cast the payload after ensure confirms the matching tag. mkOk builds the ok payload from
 * records and a group in one call. Equality and the cached hash use both the tag and the payload,
 * so an ok and an error never compare equal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl_xml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlForResultOrError : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1425747670;

    private int hash;

    /// <summary>
    /// 0 means ok and 1 means error; the constructor is private and only createOk and createError
    /// call it, so instances built here carry one of these two values.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private XmlForResultOrError(int variant, object value) {
      hash = 0;
      // The payload must be non-null for both variants, so value is set for every instance built
      // here.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl_xml.types.XmlForResultOrError createOk(elmevio.odl_xml.types.XmlForResult value) {
      return new XmlForResultOrError(0, value);
    }

    public static elmevio.odl_xml.types.XmlForResultOrError createError(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new XmlForResultOrError(1, value);
    }

    /// <summary>
    /// groupsOrNull is passed straight to XmlForResult.create without a check here; whether null is
    /// accepted is decided there.
    /// </summary>
    public static elmevio.odl_xml.types.XmlForResultOrError mkOk(elmevio.odl_xml.types.XmlEnvStackRecords records, elmevio.odl_xml.types.XmlForResultGroup groupsOrNull) {
      return createOk(elmevio.odl_xml.types.XmlForResult.create(records, groupsOrNull));
    }

    public virtual bool isOk() {
      return variant == 0;
    }

    /// <summary>
    /// On an error instance the ensure fails before the cast is attempted.
    /// </summary>
    public virtual elmevio.odl_xml.types.XmlForResult asOk() {
      schema.runtime.err.SchemaException.ensure(isOk());
      return (elmevio.odl_xml.types.XmlForResult) value;
    }

    public virtual bool isError() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    /// <summary>
    /// match only confirms that the tag is one of the two known variants and throws through
    /// Err.errM otherwise.
    /// </summary>
    public virtual void match() {
      if (!isOk() && !isError()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// matchUnpack also runs the checked accessor for the current variant and discards the payload
    /// it returns.
    /// </summary>
    public virtual void matchUnpack() {
      if (isOk()) {
        asOk();
      } else if (isError()) {
        asError();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isOk()) {
        name = new java.lang.StringBuffer().append("ok(").append((object) asOk()).append(")").ToString();
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append((object) asError()).append(")").ToString();
      } else {
        // Reached only for a tag other than 0 or 1, which the factories here do not produce.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XmlForResultOrError obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same tag and payloads equal by the payload's Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XmlForResultOrError && eq((XmlForResultOrError) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The tag seeds the hash: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
        // 1*(1-79)+1601 = 1523. The payload hash is then XORed in, and a 0 result is replaced by
        // TYPE_HASH.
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
