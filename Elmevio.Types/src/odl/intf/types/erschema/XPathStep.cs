/*
 * Models one path step as either the thisStep case, variant 0, which is held as the single shared
 * CONST_THISSTEP with no payload, or a name test, variant 1, which wraps a non-null XPathNameTest.
 * Callers check isThisStep or isNameTest first, because asNameTest fails through
 * SchemaException.ensure on a thisStep. Equality compares the variant and then the wrapped name
 * test with its Equals, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathStep : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1156829449;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared instance returned by every createThisStep call, so all thisStep values are the same
    /// object.
    /// </summary>
    private static readonly XPathStep CONST_THISSTEP = new XPathStep(0);

    private readonly int variant;

    private readonly object value;

    private XPathStep(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private XPathStep(int variant, object value) {
      hash = 0;
      // Rejects a null name test at construction.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.XPathStep createThisStep() {
      return CONST_THISSTEP;
    }

    public static elmevio.odl.intf.types.erschema.XPathStep createNameTest(elmevio.odl.intf.types.erschema.XPathNameTest value) {
      return new XPathStep(1, value);
    }

    public virtual bool isThisStep() {
      return variant == 0;
    }

    public virtual bool isNameTest() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.XPathNameTest asNameTest() {
      schema.runtime.err.SchemaException.ensure(isNameTest());
      return (elmevio.odl.intf.types.erschema.XPathNameTest) value;
    }

    /// <summary>
    /// Passes for both variants that the create methods produce; any other variant value throws.
    /// </summary>
    public virtual void match() {
      if (!isThisStep() && !isNameTest()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isThisStep()) {
      } else if (isNameTest()) {
        asNameTest();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isThisStep()) {
        name = "thisStep";
      } else if (isNameTest()) {
        name = new java.lang.StringBuffer().append("nameTest(").append((object) asNameTest()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XPathStep obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // For two name tests this defers to XPathNameTest.Equals, which compares that test's variant
      // and payload.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XPathStep && eq((XPathStep) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed is 1601 for thisStep and 1523 for a name test; a thisStep has no payload, so
        // TYPE_HASH is XOR-ed in instead.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero maps to TYPE_HASH, so the cache check treats the value as computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
