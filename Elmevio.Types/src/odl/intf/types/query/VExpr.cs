/*
 * Tagged union over sixteen kinds of value expression, stored as an integer tag plus an untyped
 * payload. Each static factory fixes the tag, each is* method tests it, and each as* method checks
 * the tag before casting the payload. match, matchUnpack, ToString, eq and GetHashCode all
 * dispatch on or combine the tag. Instances are immutable, and the hash is cached after the first
 * use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 81597291;

    private int hash;

    /// <summary>
    /// Ranges over 0 to 15, one value per factory below. It decides which as* accessor may read
    /// value.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// The runtime type of the payload depends on variant. Variants 2, 12 and 14 all carry plain
    /// strings, and 10 and 11 both carry ForExprVal, so only the tag tells those apart.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Rejects a null payload, so every instance holds a value whatever its tag.
    /// </summary>
    private VExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// The numbers passed here are what is*, eq and GetHashCode compare. Renumbering a factory
    /// changes the equality and hashes of the values it builds.
    /// </summary>
    public static elmevio.odl.intf.types.query.VExpr createConstVal(elmevio.odl.intf.types.datatypes.TypedValue value) {
      return new VExpr(0, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createParentheses(elmevio.odl.intf.types.query.ValueExpr value) {
      return new VExpr(1, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createValueParam(string value) {
      return new VExpr(2, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createUnary(elmevio.odl.intf.types.query.UnaryValueExpr value) {
      return new VExpr(3, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createBinaryExpr(elmevio.odl.intf.types.query.BinaryValueExpr value) {
      return new VExpr(4, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createMultiExpr(elmevio.odl.intf.types.query.MultiValueExpr value) {
      return new VExpr(5, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createAttribute(elmevio.odl.intf.types.query.AttrValueExpr value) {
      return new VExpr(6, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createValueRef(elmevio.odl.intf.types.query.LocalEnvRef value) {
      return new VExpr(7, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createAggregation(elmevio.odl.intf.types.query.AggregationWithRefExpr value) {
      return new VExpr(8, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createCmpMany(elmevio.odl.intf.types.query.CmpManyWithRefExpr value) {
      return new VExpr(9, value);
    }

    /// <summary>
    /// Exists and count share the ForExprVal payload type. Only tag 10 versus 11 separates them.
    /// </summary>
    public static elmevio.odl.intf.types.query.VExpr createExists(elmevio.odl.intf.types.query.ForExprVal value) {
      return new VExpr(10, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createCount(elmevio.odl.intf.types.query.ForExprVal value) {
      return new VExpr(11, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createExprRef(string value) {
      return new VExpr(12, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createError(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new VExpr(13, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createSpecialSql(string value) {
      return new VExpr(14, value);
    }

    public static elmevio.odl.intf.types.query.VExpr createHierarchyExpr(elmevio.odl.intf.types.query.HierarchyExpr value) {
      return new VExpr(15, value);
    }

    public virtual bool isConstVal() {
      return variant == 0;
    }

    /// <summary>
    /// The tag check runs before the cast, so reading the wrong variant fails as a SchemaException.
    /// </summary>
    public virtual elmevio.odl.intf.types.datatypes.TypedValue asConstVal() {
      schema.runtime.err.SchemaException.ensure(isConstVal());
      return (elmevio.odl.intf.types.datatypes.TypedValue) value;
    }

    public virtual bool isParentheses() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr asParentheses() {
      schema.runtime.err.SchemaException.ensure(isParentheses());
      return (elmevio.odl.intf.types.query.ValueExpr) value;
    }

    public virtual bool isValueParam() {
      return variant == 2;
    }

    public virtual string asValueParam() {
      schema.runtime.err.SchemaException.ensure(isValueParam());
      return (string) value;
    }

    public virtual bool isUnary() {
      return variant == 3;
    }

    public virtual elmevio.odl.intf.types.query.UnaryValueExpr asUnary() {
      schema.runtime.err.SchemaException.ensure(isUnary());
      return (elmevio.odl.intf.types.query.UnaryValueExpr) value;
    }

    public virtual bool isBinaryExpr() {
      return variant == 4;
    }

    public virtual elmevio.odl.intf.types.query.BinaryValueExpr asBinaryExpr() {
      schema.runtime.err.SchemaException.ensure(isBinaryExpr());
      return (elmevio.odl.intf.types.query.BinaryValueExpr) value;
    }

    public virtual bool isMultiExpr() {
      return variant == 5;
    }

    public virtual elmevio.odl.intf.types.query.MultiValueExpr asMultiExpr() {
      schema.runtime.err.SchemaException.ensure(isMultiExpr());
      return (elmevio.odl.intf.types.query.MultiValueExpr) value;
    }

    public virtual bool isAttribute() {
      return variant == 6;
    }

    public virtual elmevio.odl.intf.types.query.AttrValueExpr asAttribute() {
      schema.runtime.err.SchemaException.ensure(isAttribute());
      return (elmevio.odl.intf.types.query.AttrValueExpr) value;
    }

    public virtual bool isValueRef() {
      return variant == 7;
    }

    public virtual elmevio.odl.intf.types.query.LocalEnvRef asValueRef() {
      schema.runtime.err.SchemaException.ensure(isValueRef());
      return (elmevio.odl.intf.types.query.LocalEnvRef) value;
    }

    public virtual bool isAggregation() {
      return variant == 8;
    }

    public virtual elmevio.odl.intf.types.query.AggregationWithRefExpr asAggregation() {
      schema.runtime.err.SchemaException.ensure(isAggregation());
      return (elmevio.odl.intf.types.query.AggregationWithRefExpr) value;
    }

    public virtual bool isCmpMany() {
      return variant == 9;
    }

    public virtual elmevio.odl.intf.types.query.CmpManyWithRefExpr asCmpMany() {
      schema.runtime.err.SchemaException.ensure(isCmpMany());
      return (elmevio.odl.intf.types.query.CmpManyWithRefExpr) value;
    }

    public virtual bool isExists() {
      return variant == 10;
    }

    public virtual elmevio.odl.intf.types.query.ForExprVal asExists() {
      schema.runtime.err.SchemaException.ensure(isExists());
      return (elmevio.odl.intf.types.query.ForExprVal) value;
    }

    public virtual bool isCount() {
      return variant == 11;
    }

    public virtual elmevio.odl.intf.types.query.ForExprVal asCount() {
      schema.runtime.err.SchemaException.ensure(isCount());
      return (elmevio.odl.intf.types.query.ForExprVal) value;
    }

    public virtual bool isExprRef() {
      return variant == 12;
    }

    public virtual string asExprRef() {
      schema.runtime.err.SchemaException.ensure(isExprRef());
      return (string) value;
    }

    public virtual bool isError() {
      return variant == 13;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataErrorInfo asError() {
      schema.runtime.err.SchemaException.ensure(isError());
      return (elmevio.odl.intf.types.datatypes.DataErrorInfo) value;
    }

    public virtual bool isSpecialSql() {
      return variant == 14;
    }

    public virtual string asSpecialSql() {
      schema.runtime.err.SchemaException.ensure(isSpecialSql());
      return (string) value;
    }

    public virtual bool isHierarchyExpr() {
      return variant == 15;
    }

    public virtual elmevio.odl.intf.types.query.HierarchyExpr asHierarchyExpr() {
      schema.runtime.err.SchemaException.ensure(isHierarchyExpr());
      return (elmevio.odl.intf.types.query.HierarchyExpr) value;
    }

    /// <summary>
    /// The constructor is private and called only by the sixteen factories with tags 0 to 15, so
    /// every built instance passes one of these tests. The throw guards any other tag.
    /// </summary>
    public virtual void match() {
      if (!isConstVal() && !isParentheses() && !isValueParam() && !isUnary() && !isBinaryExpr() && !isMultiExpr() && !isAttribute() && !isValueRef() && !isAggregation() && !isCmpMany() && !isExists() && !isCount() && !isExprRef() && !isError() && !isSpecialSql() && !isHierarchyExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor for the active tag and discards its result, which performs that accessor's
    /// tag check and payload cast. Tests go in tag order, and the first match wins.
    /// </summary>
    public virtual void matchUnpack() {
      if (isConstVal()) {
        asConstVal();
      } else if (isParentheses()) {
        asParentheses();
      } else if (isValueParam()) {
        asValueParam();
      } else if (isUnary()) {
        asUnary();
      } else if (isBinaryExpr()) {
        asBinaryExpr();
      } else if (isMultiExpr()) {
        asMultiExpr();
      } else if (isAttribute()) {
        asAttribute();
      } else if (isValueRef()) {
        asValueRef();
      } else if (isAggregation()) {
        asAggregation();
      } else if (isCmpMany()) {
        asCmpMany();
      } else if (isExists()) {
        asExists();
      } else if (isCount()) {
        asCount();
      } else if (isExprRef()) {
        asExprRef();
      } else if (isError()) {
        asError();
      } else if (isSpecialSql()) {
        asSpecialSql();
      } else if (isHierarchyExpr()) {
        asHierarchyExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Writes the variant label followed by the payload in parentheses. For example,
    /// createValueParam("p") prints as valueParam(p). String payloads are appended directly, other
    /// payloads through their ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isConstVal()) {
        name = new java.lang.StringBuffer().append("constVal(").append((object) asConstVal()).append(")").ToString();
      } else if (isParentheses()) {
        name = new java.lang.StringBuffer().append("parentheses(").append((object) asParentheses()).append(")").ToString();
      } else if (isValueParam()) {
        name = new java.lang.StringBuffer().append("valueParam(").append(asValueParam()).append(")").ToString();
      } else if (isUnary()) {
        name = new java.lang.StringBuffer().append("unary(").append((object) asUnary()).append(")").ToString();
      } else if (isBinaryExpr()) {
        name = new java.lang.StringBuffer().append("binaryExpr(").append((object) asBinaryExpr()).append(")").ToString();
      } else if (isMultiExpr()) {
        name = new java.lang.StringBuffer().append("multiExpr(").append((object) asMultiExpr()).append(")").ToString();
      } else if (isAttribute()) {
        name = new java.lang.StringBuffer().append("attribute(").append((object) asAttribute()).append(")").ToString();
      } else if (isValueRef()) {
        name = new java.lang.StringBuffer().append("valueRef(").append((object) asValueRef()).append(")").ToString();
      } else if (isAggregation()) {
        name = new java.lang.StringBuffer().append("aggregation(").append((object) asAggregation()).append(")").ToString();
      } else if (isCmpMany()) {
        name = new java.lang.StringBuffer().append("cmpMany(").append((object) asCmpMany()).append(")").ToString();
      } else if (isExists()) {
        name = new java.lang.StringBuffer().append("exists(").append((object) asExists()).append(")").ToString();
      } else if (isCount()) {
        name = new java.lang.StringBuffer().append("count(").append((object) asCount()).append(")").ToString();
      } else if (isExprRef()) {
        name = new java.lang.StringBuffer().append("exprRef(").append(asExprRef()).append(")").ToString();
      } else if (isError()) {
        name = new java.lang.StringBuffer().append("error(").append((object) asError()).append(")").ToString();
      } else if (isSpecialSql()) {
        name = new java.lang.StringBuffer().append("specialSql(").append(asSpecialSql()).append(")").ToString();
      } else if (isHierarchyExpr()) {
        name = new java.lang.StringBuffer().append("hierarchyExpr(").append((object) asHierarchyExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Tags must match first, so createValueParam("x") and createExprRef("x") differ (tag 2 against
    /// 12) even though their payloads are equal. Payloads are then compared with Equals.
    /// </summary>
    public virtual bool eq(VExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is VExpr && eq((VExpr) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends only on the tag. For example, tag 0 gives 0·(0−79)+1601 = 1601, tag 3
        // gives 3·(−76)+1601 = 1373, and tag 15 gives 15·(−64)+1601 = 641.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with StringImpl.hashCode, the same way UserProcCall hashes
          // its name. Other payloads use their own GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so the zero check above keeps meaning "not
        // computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
