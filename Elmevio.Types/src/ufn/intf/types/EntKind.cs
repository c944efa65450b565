/*
 * Tags an entity as either stProc (variant 0, a shared constant) or userQuery (variant 1), which
 * carries a string. createUserQuery makes a new instance each time, and the two-argument
 * constructor rejects a null string. asUserQuery, match and matchUnpack check the tag. eq and
 * GetHashCode combine the tag with the carried string.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 71918335;

    private int hash;

    private static readonly EntKind CONST_STPROC = new EntKind(0);

    private readonly int variant;

    /// <summary>
    /// The userQuery string. It is null for the stProc case.
    /// </summary>
    private readonly object value;

    private EntKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// SchemaException.ensure fails on a null value, so createUserQuery(null) throws here.
    /// </summary>
    private EntKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.EntKind createStProc() {
      return CONST_STPROC;
    }

    public static elmevio.ufn.intf.types.EntKind createUserQuery(string value) {
      return new EntKind(1, value);
    }

    public virtual bool isStProc() {
      return variant == 0;
    }

    public virtual bool isUserQuery() {
      return variant == 1;
    }

    /// <summary>
    /// Requires the userQuery variant; calling it on stProc fails through SchemaException.ensure.
    /// </summary>
    public virtual string asUserQuery() {
      schema.runtime.err.SchemaException.ensure(isUserQuery());
      return (string) value;
    }

    public virtual void match() {
      if (!isStProc() && !isUserQuery()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Visits each case as match does, and also reads the string for userQuery.
    /// </summary>
    public virtual void matchUnpack() {
      if (isStProc()) {
      } else if (isUserQuery()) {
        asUserQuery();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isStProc()) {
        name = "stProc";
      } else if (isUserQuery()) {
        name = new java.lang.StringBuffer().append("userQuery(").append(asUserQuery()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EntKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when the tags match and the carried strings are both null or equal by content.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EntKind && eq((EntKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds from the tag: stProc gives 0*(-79)+1601 = 1601 and userQuery gives 1*(-78)+1601 =
        // 1523. userQuery then XORs in the string hash, while stProc XORs in TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero is replaced so the lazy cache never stores its own not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
