using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class XmlErrorInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1535232865;

    private int hash;

    private static readonly XmlErrorInfo CONST_DATAKINDMISMATCH = new XmlErrorInfo(0);

    private static readonly XmlErrorInfo CONST_NODATAFORITER = new XmlErrorInfo(3);

    private static readonly XmlErrorInfo CONST_INCORRECTUSERRELATION = new XmlErrorInfo(4);

    private static readonly XmlErrorInfo CONST_DIVBYZERO = new XmlErrorInfo(7);

    private static readonly XmlErrorInfo CONST_NOHIERARCHYSUPPORTED = new XmlErrorInfo(8);

    private static readonly XmlErrorInfo CONST_NULLARGUMENT = new XmlErrorInfo(9);

    private static readonly XmlErrorInfo CONST_USERFUNCTIONNOTALLOWED = new XmlErrorInfo(10);

    private readonly int variant;

    private readonly object value;

    private XmlErrorInfo(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private XmlErrorInfo(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createDataKindMismatch() {
      return CONST_DATAKINDMISMATCH;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNoDataForRelationshipToEntity(string value) {
      return new XmlErrorInfo(1, value);
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNoDataForEntity(string value) {
      return new XmlErrorInfo(2, value);
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNoDataForIter() {
      return CONST_NODATAFORITER;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createIncorrectUserRelation() {
      return CONST_INCORRECTUSERRELATION;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createIncorrectInteger(string value) {
      return new XmlErrorInfo(5, value);
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createIncorrectDecimal(string value) {
      return new XmlErrorInfo(6, value);
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createDivByZero() {
      return CONST_DIVBYZERO;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNoHierarchySupported() {
      return CONST_NOHIERARCHYSUPPORTED;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createNullArgument() {
      return CONST_NULLARGUMENT;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createUserFunctionNotAllowed() {
      return CONST_USERFUNCTIONNOTALLOWED;
    }

    public static elmevio.odl.intf.types.datatypes.XmlErrorInfo createUnsupportedExpression(string value) {
      return new XmlErrorInfo(11, value);
    }

    public virtual bool isDataKindMismatch() {
      return variant == 0;
    }

    public virtual bool isNoDataForRelationshipToEntity() {
      return variant == 1;
    }

    public virtual string asNoDataForRelationshipToEntity() {
      schema.runtime.err.SchemaException.ensure(isNoDataForRelationshipToEntity());
      return (string) value;
    }

    public virtual bool isNoDataForEntity() {
      return variant == 2;
    }

    public virtual string asNoDataForEntity() {
      schema.runtime.err.SchemaException.ensure(isNoDataForEntity());
      return (string) value;
    }

    public virtual bool isNoDataForIter() {
      return variant == 3;
    }

    public virtual bool isIncorrectUserRelation() {
      return variant == 4;
    }

    public virtual bool isIncorrectInteger() {
      return variant == 5;
    }

    public virtual string asIncorrectInteger() {
      schema.runtime.err.SchemaException.ensure(isIncorrectInteger());
      return (string) value;
    }

    public virtual bool isIncorrectDecimal() {
      return variant == 6;
    }

    public virtual string asIncorrectDecimal() {
      schema.runtime.err.SchemaException.ensure(isIncorrectDecimal());
      return (string) value;
    }

    public virtual bool isDivByZero() {
      return variant == 7;
    }

    public virtual bool isNoHierarchySupported() {
      return variant == 8;
    }

    public virtual bool isNullArgument() {
      return variant == 9;
    }

    public virtual bool isUserFunctionNotAllowed() {
      return variant == 10;
    }

    public virtual bool isUnsupportedExpression() {
      return variant == 11;
    }

    public virtual string asUnsupportedExpression() {
      schema.runtime.err.SchemaException.ensure(isUnsupportedExpression());
      return (string) value;
    }

    public virtual void match() {
      if (!isDataKindMismatch() && !isNoDataForRelationshipToEntity() && !isNoDataForEntity() && !isNoDataForIter() && !isIncorrectUserRelation() && !isIncorrectInteger() && !isIncorrectDecimal() && !isDivByZero() && !isNoHierarchySupported() && !isNullArgument() && !isUserFunctionNotAllowed() && !isUnsupportedExpression()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isDataKindMismatch()) {
      } else if (isNoDataForRelationshipToEntity()) {
        asNoDataForRelationshipToEntity();
      } else if (isNoDataForEntity()) {
        asNoDataForEntity();
      } else if (isNoDataForIter()) {
      } else if (isIncorrectUserRelation()) {
      } else if (isIncorrectInteger()) {
        asIncorrectInteger();
      } else if (isIncorrectDecimal()) {
        asIncorrectDecimal();
      } else if (isDivByZero()) {
      } else if (isNoHierarchySupported()) {
      } else if (isNullArgument()) {
      } else if (isUserFunctionNotAllowed()) {
      } else if (isUnsupportedExpression()) {
        asUnsupportedExpression();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isDataKindMismatch()) {
        name = "dataKindMismatch";
      } else if (isNoDataForRelationshipToEntity()) {
        name = new java.lang.StringBuffer().append("noDataForRelationshipToEntity(").append(asNoDataForRelationshipToEntity()).append(")").ToString();
      } else if (isNoDataForEntity()) {
        name = new java.lang.StringBuffer().append("noDataForEntity(").append(asNoDataForEntity()).append(")").ToString();
      } else if (isNoDataForIter()) {
        name = "noDataForIter";
      } else if (isIncorrectUserRelation()) {
        name = "incorrectUserRelation";
      } else if (isIncorrectInteger()) {
        name = new java.lang.StringBuffer().append("incorrectInteger(").append(asIncorrectInteger()).append(")").ToString();
      } else if (isIncorrectDecimal()) {
        name = new java.lang.StringBuffer().append("incorrectDecimal(").append(asIncorrectDecimal()).append(")").ToString();
      } else if (isDivByZero()) {
        name = "divByZero";
      } else if (isNoHierarchySupported()) {
        name = "noHierarchySupported";
      } else if (isNullArgument()) {
        name = "nullArgument";
      } else if (isUserFunctionNotAllowed()) {
        name = "userFunctionNotAllowed";
      } else if (isUnsupportedExpression()) {
        name = new java.lang.StringBuffer().append("unsupportedExpression(").append(asUnsupportedExpression()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(XmlErrorInfo obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is XmlErrorInfo && eq((XmlErrorInfo) obj);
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
