using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LocalErrorInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1997511627;

    private int hash;

    private static readonly LocalErrorInfo CONST_FOLIOONLYINSIDEPAGEHF = new LocalErrorInfo(3);

    private static readonly LocalErrorInfo CONST_FOLIOBEFOREPAGEONLYINSIDEPAGEH = new LocalErrorInfo(4);

    private static readonly LocalErrorInfo CONST_FOLIOONLYFORNUMBEREXPR = new LocalErrorInfo(5);

    private readonly int variant;

    private readonly object value;

    private LocalErrorInfo(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private LocalErrorInfo(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createWordyValueTooBig(string value) {
      return new LocalErrorInfo(0, value);
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createWordyExpectNumber(string value) {
      return new LocalErrorInfo(1, value);
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createFolioExpectNumber(string value) {
      return new LocalErrorInfo(2, value);
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createFolioOnlyInsidePageHF() {
      return CONST_FOLIOONLYINSIDEPAGEHF;
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createFolioBeforePageOnlyInsidePageH() {
      return CONST_FOLIOBEFOREPAGEONLYINSIDEPAGEH;
    }

    public static elmevio.odl.intf.types.datatypes.LocalErrorInfo createFolioOnlyForNumberExpr() {
      return CONST_FOLIOONLYFORNUMBEREXPR;
    }

    public virtual bool isWordyValueTooBig() {
      return variant == 0;
    }

    public virtual string asWordyValueTooBig() {
      schema.runtime.err.SchemaException.ensure(isWordyValueTooBig());
      return (string) value;
    }

    public virtual bool isWordyExpectNumber() {
      return variant == 1;
    }

    public virtual string asWordyExpectNumber() {
      schema.runtime.err.SchemaException.ensure(isWordyExpectNumber());
      return (string) value;
    }

    public virtual bool isFolioExpectNumber() {
      return variant == 2;
    }

    public virtual string asFolioExpectNumber() {
      schema.runtime.err.SchemaException.ensure(isFolioExpectNumber());
      return (string) value;
    }

    public virtual bool isFolioOnlyInsidePageHF() {
      return variant == 3;
    }

    public virtual bool isFolioBeforePageOnlyInsidePageH() {
      return variant == 4;
    }

    public virtual bool isFolioOnlyForNumberExpr() {
      return variant == 5;
    }

    public virtual void match() {
      if (!isWordyValueTooBig() && !isWordyExpectNumber() && !isFolioExpectNumber() && !isFolioOnlyInsidePageHF() && !isFolioBeforePageOnlyInsidePageH() && !isFolioOnlyForNumberExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isWordyValueTooBig()) {
        asWordyValueTooBig();
      } else if (isWordyExpectNumber()) {
        asWordyExpectNumber();
      } else if (isFolioExpectNumber()) {
        asFolioExpectNumber();
      } else if (isFolioOnlyInsidePageHF()) {
      } else if (isFolioBeforePageOnlyInsidePageH()) {
      } else if (isFolioOnlyForNumberExpr()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isWordyValueTooBig()) {
        name = new java.lang.StringBuffer().append("wordyValueTooBig(").append(asWordyValueTooBig()).append(")").ToString();
      } else if (isWordyExpectNumber()) {
        name = new java.lang.StringBuffer().append("wordyExpectNumber(").append(asWordyExpectNumber()).append(")").ToString();
      } else if (isFolioExpectNumber()) {
        name = new java.lang.StringBuffer().append("folioExpectNumber(").append(asFolioExpectNumber()).append(")").ToString();
      } else if (isFolioOnlyInsidePageHF()) {
        name = "folioOnlyInsidePageHF";
      } else if (isFolioBeforePageOnlyInsidePageH()) {
        name = "folioBeforePageOnlyInsidePageH";
      } else if (isFolioOnlyForNumberExpr()) {
        name = "folioOnlyForNumberExpr";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(LocalErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is LocalErrorInfo && eq((LocalErrorInfo) obj);
    }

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
