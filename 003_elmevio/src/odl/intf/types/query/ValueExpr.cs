using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueExpr : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1237827302;

    private int hash;

    private readonly int variant;

    private readonly object value;

    private ValueExpr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.ValueExpr createConstVal(elmevio.odl.intf.types.datatypes.TypedValue value) {
      return new ValueExpr(0, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createParentheses(elmevio.odl.intf.types.query.ValueExpr value) {
      return new ValueExpr(1, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createValueParam(string value) {
      return new ValueExpr(2, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createUnary(elmevio.odl.intf.types.query.UnaryValueExpr value) {
      return new ValueExpr(3, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createBinaryExpr(elmevio.odl.intf.types.query.BinaryValueExpr value) {
      return new ValueExpr(4, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createMultiExpr(elmevio.odl.intf.types.query.MultiValueExpr value) {
      return new ValueExpr(5, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createAttribute(elmevio.odl.intf.types.query.AttrValueExpr value) {
      return new ValueExpr(6, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createValueRef(elmevio.odl.intf.types.query.LocalEnvRef value) {
      return new ValueExpr(7, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createAggregation(elmevio.odl.intf.types.query.AggregationExpr value) {
      return new ValueExpr(8, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createCmpMany(elmevio.odl.intf.types.query.CmpManyExpr value) {
      return new ValueExpr(9, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createExists(elmevio.odl.intf.types.query.ForExpr value) {
      return new ValueExpr(10, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createCount(elmevio.odl.intf.types.query.ForExpr value) {
      return new ValueExpr(11, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createExprRef(string value) {
      return new ValueExpr(12, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createError(elmevio.odl.intf.types.datatypes.DataErrorInfo value) {
      return new ValueExpr(13, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createSpecialSql(string value) {
      return new ValueExpr(14, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createForExpr(elmevio.odl.intf.types.query.ForExpr value) {
      return new ValueExpr(15, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createAggregationWithRef(elmevio.odl.intf.types.query.AggregationWithRefExpr value) {
      return new ValueExpr(16, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createCmpManyWithRef(elmevio.odl.intf.types.query.CmpManyWithRefExpr value) {
      return new ValueExpr(17, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createExistsWithRef(elmevio.odl.intf.types.query.ForExprVal value) {
      return new ValueExpr(18, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createCountWithRef(elmevio.odl.intf.types.query.ForExprVal value) {
      return new ValueExpr(19, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createHierarchyExpr(elmevio.odl.intf.types.query.HierarchyExpr value) {
      return new ValueExpr(20, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkUnary(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.UnaryExprKind kind) {
      return createUnary(elmevio.odl.intf.types.query.UnaryValueExpr.create(expr, kind));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkBinaryExpr(elmevio.odl.intf.types.query.ValueExpr e1, elmevio.odl.intf.types.query.ValueExpr e2, elmevio.odl.intf.types.query.BinaryExprKind kind) {
      return createBinaryExpr(elmevio.odl.intf.types.query.BinaryValueExpr.create(e1, e2, kind));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkMultiExpr(elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl.intf.types.query.MultiExprKind kind) {
      return createMultiExpr(elmevio.odl.intf.types.query.MultiValueExpr.create(exprs, kind));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkAttribute(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.erschema.AttrRef attrRef, elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.datatypes.DataType type) {
      return createAttribute(elmevio.odl.intf.types.query.AttrValueExpr.create(envRef, attrRef, linkPath, type));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkValueRef(int stackIx, int itemIx) {
      return createValueRef(elmevio.odl.intf.types.query.LocalEnvRef.create(stackIx, itemIx));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkAggregation(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      return createAggregation(elmevio.odl.intf.types.query.AggregationExpr.create(iter, expr, aggrFunc));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkAggregationWithRef(elmevio.odl.intf.types.query.ForExprVal iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      return createAggregationWithRef(elmevio.odl.intf.types.query.AggregationWithRefExpr.create(iter, expr, aggrFunc));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkHierarchyExpr(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.HierarchyExprKind kind) {
      return createHierarchyExpr(elmevio.odl.intf.types.query.HierarchyExpr.create(envRef, kind));
    }

    public virtual bool isConstVal() {
      return variant == 0;
    }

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

    public virtual elmevio.odl.intf.types.query.AggregationExpr asAggregation() {
      schema.runtime.err.SchemaException.ensure(isAggregation());
      return (elmevio.odl.intf.types.query.AggregationExpr) value;
    }

    public virtual bool isCmpMany() {
      return variant == 9;
    }

    public virtual elmevio.odl.intf.types.query.CmpManyExpr asCmpMany() {
      schema.runtime.err.SchemaException.ensure(isCmpMany());
      return (elmevio.odl.intf.types.query.CmpManyExpr) value;
    }

    public virtual bool isExists() {
      return variant == 10;
    }

    public virtual elmevio.odl.intf.types.query.ForExpr asExists() {
      schema.runtime.err.SchemaException.ensure(isExists());
      return (elmevio.odl.intf.types.query.ForExpr) value;
    }

    public virtual bool isCount() {
      return variant == 11;
    }

    public virtual elmevio.odl.intf.types.query.ForExpr asCount() {
      schema.runtime.err.SchemaException.ensure(isCount());
      return (elmevio.odl.intf.types.query.ForExpr) value;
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

    public virtual bool isForExpr() {
      return variant == 15;
    }

    public virtual elmevio.odl.intf.types.query.ForExpr asForExpr() {
      schema.runtime.err.SchemaException.ensure(isForExpr());
      return (elmevio.odl.intf.types.query.ForExpr) value;
    }

    public virtual bool isAggregationWithRef() {
      return variant == 16;
    }

    public virtual elmevio.odl.intf.types.query.AggregationWithRefExpr asAggregationWithRef() {
      schema.runtime.err.SchemaException.ensure(isAggregationWithRef());
      return (elmevio.odl.intf.types.query.AggregationWithRefExpr) value;
    }

    public virtual bool isCmpManyWithRef() {
      return variant == 17;
    }

    public virtual elmevio.odl.intf.types.query.CmpManyWithRefExpr asCmpManyWithRef() {
      schema.runtime.err.SchemaException.ensure(isCmpManyWithRef());
      return (elmevio.odl.intf.types.query.CmpManyWithRefExpr) value;
    }

    public virtual bool isExistsWithRef() {
      return variant == 18;
    }

    public virtual elmevio.odl.intf.types.query.ForExprVal asExistsWithRef() {
      schema.runtime.err.SchemaException.ensure(isExistsWithRef());
      return (elmevio.odl.intf.types.query.ForExprVal) value;
    }

    public virtual bool isCountWithRef() {
      return variant == 19;
    }

    public virtual elmevio.odl.intf.types.query.ForExprVal asCountWithRef() {
      schema.runtime.err.SchemaException.ensure(isCountWithRef());
      return (elmevio.odl.intf.types.query.ForExprVal) value;
    }

    public virtual bool isHierarchyExpr() {
      return variant == 20;
    }

    public virtual elmevio.odl.intf.types.query.HierarchyExpr asHierarchyExpr() {
      schema.runtime.err.SchemaException.ensure(isHierarchyExpr());
      return (elmevio.odl.intf.types.query.HierarchyExpr) value;
    }

    public virtual void match() {
      if (!isConstVal() && !isParentheses() && !isValueParam() && !isUnary() && !isBinaryExpr() && !isMultiExpr() && !isAttribute() && !isValueRef() && !isAggregation() && !isCmpMany() && !isExists() && !isCount() && !isExprRef() && !isError() && !isSpecialSql() && !isForExpr() && !isAggregationWithRef() && !isCmpManyWithRef() && !isExistsWithRef() && !isCountWithRef() && !isHierarchyExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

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
      } else if (isForExpr()) {
        asForExpr();
      } else if (isAggregationWithRef()) {
        asAggregationWithRef();
      } else if (isCmpManyWithRef()) {
        asCmpManyWithRef();
      } else if (isExistsWithRef()) {
        asExistsWithRef();
      } else if (isCountWithRef()) {
        asCountWithRef();
      } else if (isHierarchyExpr()) {
        asHierarchyExpr();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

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
      } else if (isForExpr()) {
        name = new java.lang.StringBuffer().append("forExpr(").append((object) asForExpr()).append(")").ToString();
      } else if (isAggregationWithRef()) {
        name = new java.lang.StringBuffer().append("aggregationWithRef(").append((object) asAggregationWithRef()).append(")").ToString();
      } else if (isCmpManyWithRef()) {
        name = new java.lang.StringBuffer().append("cmpManyWithRef(").append((object) asCmpManyWithRef()).append(")").ToString();
      } else if (isExistsWithRef()) {
        name = new java.lang.StringBuffer().append("existsWithRef(").append((object) asExistsWithRef()).append(")").ToString();
      } else if (isCountWithRef()) {
        name = new java.lang.StringBuffer().append("countWithRef(").append((object) asCountWithRef()).append(")").ToString();
      } else if (isHierarchyExpr()) {
        name = new java.lang.StringBuffer().append("hierarchyExpr(").append((object) asHierarchyExpr()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ValueExpr && eq((ValueExpr) obj);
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
