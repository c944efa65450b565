/*
 * Two-case value: ident (tag 0) carries a non-null string, and unknown (tag 1) carries nothing and
 * is always the shared CONST_UNKNOWN instance. Accessors follow the is/as pattern, and asIdent
 * requires the ident tag. Equality compares the tag and then the string content. The cached hash
 * uses StringImpl.hashCode for the string payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnvIdent : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2010244829;

    private int hash;

    /// <summary>
    /// Payload-free singleton built with the one-argument constructor. It is what createUnknown
    /// returns on every call.
    /// </summary>
    private static readonly EnvIdent CONST_UNKNOWN = new EnvIdent(1);

    private readonly int variant;

    private readonly object value;

    private EnvIdent(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private EnvIdent(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// A null string is refused by the constructor's check, because the ident variant must always
    /// carry a payload.
    /// </summary>
    public static elmevio.odl.intf.types.query.EnvIdent createIdent(string value) {
      return new EnvIdent(0, value);
    }

    public static elmevio.odl.intf.types.query.EnvIdent createUnknown() {
      return CONST_UNKNOWN;
    }

    public virtual bool isIdent() {
      return variant == 0;
    }

    public virtual string asIdent() {
      schema.runtime.err.SchemaException.ensure(isIdent());
      return (string) value;
    }

    public virtual bool isUnknown() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isIdent() && !isUnknown()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isIdent()) {
        asIdent();
      } else if (isUnknown()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Ident values print as ident(name), and the unknown singleton prints the bare word unknown.
    /// </summary>
    public override string ToString() {
      string name;
      if (isIdent()) {
        name = new java.lang.StringBuffer().append("ident(").append(asIdent()).append(")").ToString();
      } else if (isUnknown()) {
        name = "unknown";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EnvIdent obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Ident payloads are strings, so value.Equals compares their characters. Two unknowns match
      // through the null branch.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EnvIdent && eq((EnvIdent) obj);
    }

    /// <summary>
    /// Ident hashes start at 1601 and XOR in StringImpl.hashCode of the string, while unknown uses
    /// 1523 ^ TYPE_HASH. A result of 0 is replaced by TYPE_HASH before caching.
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
