/*
 * Models a name test as a tagged value: variant 0 matches all names and carries no value, variant
 * 1 carries an XPathQName, and variant 2 carries a plain name string. Instances come only from the
 * create methods, which are the only callers of the private constructors; the all case always
 * returns the one shared CONST_ALL, and the others require a non-null value. Callers test with
 * isAll, isQName or isNcName before calling the matching as accessor, which fails through
 * SchemaException.ensure on the wrong variant. Equality compares variant, then value, and the hash
 * is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XPathNameTest : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 769218938;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private static readonly XPathNameTest CONST_ALL = new XPathNameTest(0);

    private readonly int variant;

    private readonly object value;

    private XPathNameTest(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private XPathNameTest(int variant, object value) {
      hash = 0;
      // Requires a non-null payload, so createQName(null) or createNcName(null) fails here.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.erschema.XPathNameTest createAll() {
      return CONST_ALL;
    }

    public static elmevio.odl.intf.types.erschema.XPathNameTest createQName(elmevio.odl.intf.types.erschema.XPathQName value) {
      return new XPathNameTest(1, value);
    }

    public static elmevio.odl.intf.types.erschema.XPathNameTest createNcName(string value) {
      return new XPathNameTest(2, value);
    }

    public virtual bool isAll() {
      return variant == 0;
    }

    public virtual bool isQName() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.erschema.XPathQName asQName() {
      schema.runtime.err.SchemaException.ensure(isQName());
      return (elmevio.odl.intf.types.erschema.XPathQName) value;
    }

    public virtual bool isNcName() {
      return variant == 2;
    }

    public virtual string asNcName() {
      schema.runtime.err.SchemaException.ensure(isNcName());
      return (string) value;
    }

    /// <summary>
    /// Throws when the variant is none of the three known values; the create methods only use 0, 1
    /// and 2, so every instance they build passes.
    /// </summary>
    public virtual void match() {
      if (!isAll() && !isQName() && !isNcName()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but it also runs the accessor of the active variant, so that accessor's ensure
    /// check is exercised too.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAll()) {
      } else if (isQName()) {
        asQName();
      } else if (isNcName()) {
        asNcName();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isAll()) {
        name = "all";
      } else if (isQName()) {
        name = new java.lang.StringBuffer().append("qName(").append((object) asQName()).append(")").ToString();
      } else if (isNcName()) {
        name = new java.lang.StringBuffer().append("ncName(").append(asNcName()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XPathNameTest obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same variant and equal payloads; a QName payload compares through
      // XPathQName.Equals, and a string payload through string equality.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XPathNameTest && eq((XPathNameTest) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds h with a variant-dependent value: 1601 for variant 0, 1*(1-79)+1601 = 1523 for
        // variant 1, and 2*(2-79)+1601 = 1447 for variant 2.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed hash of zero is replaced with TYPE_HASH, so the cache check above does not
        // recompute it on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
