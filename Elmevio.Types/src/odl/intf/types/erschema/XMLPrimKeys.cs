/*
 * Represents an optional primary key: either a wrapped XMLPrimKey (variant 0) or none (variant 1).
 * The none case is a single shared instance with a null value, built by a constructor that skips
 * the null check, while createKey insists on a non-null key. asKey checks the variant before
 * casting. Equality and hash follow the same variant-plus-value scheme as XMLPrimKey, and the hash
 * is cached after first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XMLPrimKeys : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1798984401;

    private int hash;

    /// <summary>
    /// Singleton returned by createNone; its value stays null.
    /// </summary>
    private static readonly XMLPrimKeys CONST_NONE = new XMLPrimKeys(1);

    private readonly int variant;

    private readonly object value;

    private XMLPrimKeys(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Called only from createKey, so a wrapped key is never null.
    /// </summary>
    private XMLPrimKeys(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.XMLPrimKeys createKey(elmevio.odl.intf.types.erschema.XMLPrimKey value) {
      return new XMLPrimKeys(0, value);
    }

    public static elmevio.odl.intf.types.erschema.XMLPrimKeys createNone() {
      return CONST_NONE;
    }

    public virtual bool isKey() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.erschema.XMLPrimKey asKey() {
      schema.runtime.err.SchemaException.ensure(isKey());
      return (elmevio.odl.intf.types.erschema.XMLPrimKey) value;
    }

    public virtual bool isNone() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isKey() && !isNone()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// The none case has nothing to unpack, so its branch is empty but still counts as a match.
    /// </summary>
    public virtual void matchUnpack() {
      if (isKey()) {
        asKey();
      } else if (isNone()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isKey()) {
        name = new java.lang.StringBuffer().append("key(").append((object) asKey()).append(")").ToString();
      } else if (isNone()) {
        name = "none";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XMLPrimKeys obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two none values are equal through the null branch. Two key values compare their wrapped
      // XMLPrimKey through its Equals, which checks variant and text.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XMLPrimKeys && eq((XMLPrimKeys) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // For none, variant 1 seeds 1*(-78)+1601 = 1523 and the null branch XORs in TYPE_HASH. A
        // key starts from 1601 and XORs in the wrapped key's hash.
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
