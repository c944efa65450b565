/*
 * Represents one node of a query value expression as an immutable tagged union: a private integer
 * variant from 0 to 21 picks the case, and one object field holds that case's payload, except the
 * error case, which has none. Static create factories build instances, is/as method pairs test for
 * and unwrap a case, and Equals and GetHashCode compare the variant and the payload. The nested
 * Constr builds an instance step by step: pick one variant by name through ChoiceConstr, fill the
 * sub-constructor it returns, call done, then call dispose to take the result. ChoiceTraverser
 * goes the other way and exposes the variant name and payload to generic schema traversal.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  /// <summary>
  /// The attribute names schema/runtime/datatypes/ImmObject, which matches the ImmObject interface
  /// the class implements on the next line.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The shared schema for this type. The static constructor copies it from
    /// MetaSchemaElmevioGrs.SCHEMA, so reading it triggers that class's initialization first.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    /// <summary>
    /// This is the type name as a string constant. The variant names used by ChoiceConstr and
    /// ChoiceTraverser are separate literals and are not derived from it.
    /// </summary>
    public const string TYPE_NAME = "ValueExpr";

    static ValueExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// GetHashCode mixes this in when there is no payload. It also stands in whenever the computed
    /// hash comes out as 0, so a cached hash is never 0.
    /// </summary>
    private const int TYPE_HASH = 1237827302;

    /// <summary>
    /// Lazily cached hash code. 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// The error case has no payload, so every createError call returns this one shared instance
    /// instead of allocating.
    /// </summary>
    private static readonly ValueExpr CONST_ERROR = new ValueExpr(14);

    /// <summary>
    /// The case tag. Factories, is methods, ChoiceConstr, done and ChoiceTraverser all hard-code
    /// the same numbering (for example 7 for valueRef and 14 for error), so a renumbering must
    /// change all of them together.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// The payload for the current variant. It is typed only as object and is cast back in each as
    /// method, so its runtime type must match what that variant's factory accepted.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Payload-free constructor. In the shown code only CONST_ERROR, the error variant 14, uses it.
    /// </summary>
    private ValueExpr(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ValueExpr(int variant, object value) {
      hash = 0;
      // A null payload is rejected here. For example, createValueParam(null) fails instead of
      // producing a valueParam whose as method would later return null.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Each create method pairs one payload type with a fixed variant number. Two variants may
    /// share a payload type, such as exists, count and forExpr all taking ForExpr, and the number
    /// alone tells them apart.
    /// </summary>
    public static elmevio.fileformat.types.query.ValueExpr createConstVal(elmevio.fileformat.types.datatypes.TypedValue value) {
      return new ValueExpr(0, value);
    }

    /// <summary>
    /// The payload is another ValueExpr, so expressions nest recursively through this case.
    /// </summary>
    public static elmevio.fileformat.types.query.ValueExpr createParentheses(elmevio.fileformat.types.query.ValueExpr value) {
      return new ValueExpr(1, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createValueParam(string value) {
      return new ValueExpr(2, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createUnary(elmevio.fileformat.types.query.UnaryValueExpr value) {
      return new ValueExpr(3, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createBinaryExpr(elmevio.fileformat.types.query.BinaryValueExpr value) {
      return new ValueExpr(4, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createMultiExpr(elmevio.fileformat.types.query.MultiValueExpr value) {
      return new ValueExpr(5, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createAttribute(elmevio.fileformat.types.query.AttrValueExpr value) {
      return new ValueExpr(6, value);
    }

    /// <summary>
    /// The int is boxed as java.lang.Integer because the payload field holds objects. asValueRef
    /// unboxes it, and equality then goes through Integer.Equals.
    /// </summary>
    public static elmevio.fileformat.types.query.ValueExpr createValueRef(int value) {
      return new ValueExpr(7, new java.lang.Integer(value));
    }

    public static elmevio.fileformat.types.query.ValueExpr createValueRefExt(elmevio.fileformat.types.query.LocalEnvRef value) {
      return new ValueExpr(8, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createAggregation(elmevio.fileformat.types.query.AggregationExpr value) {
      return new ValueExpr(9, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createCmpMany(elmevio.fileformat.types.query.CmpManyExpr value) {
      return new ValueExpr(10, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createExists(elmevio.fileformat.types.query.ForExpr value) {
      return new ValueExpr(11, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createCount(elmevio.fileformat.types.query.ForExpr value) {
      return new ValueExpr(12, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createExprRef(string value) {
      return new ValueExpr(13, value);
    }

    /// <summary>
    /// Returns the shared CONST_ERROR rather than a new object. Equality does not depend on this,
    /// because eq compares variant and null payload anyway.
    /// </summary>
    public static elmevio.fileformat.types.query.ValueExpr createError() {
      return CONST_ERROR;
    }

    public static elmevio.fileformat.types.query.ValueExpr createSpecialSql(string value) {
      return new ValueExpr(15, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createForExpr(elmevio.fileformat.types.query.ForExpr value) {
      return new ValueExpr(16, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createAggregationWithRef(elmevio.fileformat.types.query.AggregationWithRefExpr value) {
      return new ValueExpr(17, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createCmpManyWithRef(elmevio.fileformat.types.query.CmpManyWithRefExpr value) {
      return new ValueExpr(18, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createExistsWithRef(elmevio.fileformat.types.query.ForExprVal value) {
      return new ValueExpr(19, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createCountWithRef(elmevio.fileformat.types.query.ForExprVal value) {
      return new ValueExpr(20, value);
    }

    public static elmevio.fileformat.types.query.ValueExpr createHierarchyExpr(elmevio.fileformat.types.query.HierarchyExpr value) {
      return new ValueExpr(21, value);
    }

    /// <summary>
    /// Each is method is a plain comparison of variant against its fixed number. There is no
    /// ordering, and exactly one of the 22 is true for any instance built by this class.
    /// </summary>
    public virtual bool isConstVal() {
      return variant == 0;
    }

    public virtual elmevio.fileformat.types.datatypes.TypedValue asConstVal() {
      // Every as method first checks its own is method through SchemaException.ensure, so
      // unwrapping the wrong case fails at this point instead of with a cast error.
      schema.runtime.err.SchemaException.ensure(isConstVal());
      return (elmevio.fileformat.types.datatypes.TypedValue) value;
    }

    public virtual bool isParentheses() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.query.ValueExpr asParentheses() {
      schema.runtime.err.SchemaException.ensure(isParentheses());
      return (elmevio.fileformat.types.query.ValueExpr) value;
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

    public virtual elmevio.fileformat.types.query.UnaryValueExpr asUnary() {
      schema.runtime.err.SchemaException.ensure(isUnary());
      return (elmevio.fileformat.types.query.UnaryValueExpr) value;
    }

    public virtual bool isBinaryExpr() {
      return variant == 4;
    }

    public virtual elmevio.fileformat.types.query.BinaryValueExpr asBinaryExpr() {
      schema.runtime.err.SchemaException.ensure(isBinaryExpr());
      return (elmevio.fileformat.types.query.BinaryValueExpr) value;
    }

    public virtual bool isMultiExpr() {
      return variant == 5;
    }

    public virtual elmevio.fileformat.types.query.MultiValueExpr asMultiExpr() {
      schema.runtime.err.SchemaException.ensure(isMultiExpr());
      return (elmevio.fileformat.types.query.MultiValueExpr) value;
    }

    public virtual bool isAttribute() {
      return variant == 6;
    }

    public virtual elmevio.fileformat.types.query.AttrValueExpr asAttribute() {
      schema.runtime.err.SchemaException.ensure(isAttribute());
      return (elmevio.fileformat.types.query.AttrValueExpr) value;
    }

    public virtual bool isValueRef() {
      return variant == 7;
    }

    /// <summary>
    /// Reverses the boxing done in createValueRef. For example, createValueRef(5).asValueRef()
    /// yields 5.
    /// </summary>
    public virtual int asValueRef() {
      schema.runtime.err.SchemaException.ensure(isValueRef());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isValueRefExt() {
      return variant == 8;
    }

    public virtual elmevio.fileformat.types.query.LocalEnvRef asValueRefExt() {
      schema.runtime.err.SchemaException.ensure(isValueRefExt());
      return (elmevio.fileformat.types.query.LocalEnvRef) value;
    }

    public virtual bool isAggregation() {
      return variant == 9;
    }

    public virtual elmevio.fileformat.types.query.AggregationExpr asAggregation() {
      schema.runtime.err.SchemaException.ensure(isAggregation());
      return (elmevio.fileformat.types.query.AggregationExpr) value;
    }

    public virtual bool isCmpMany() {
      return variant == 10;
    }

    public virtual elmevio.fileformat.types.query.CmpManyExpr asCmpMany() {
      schema.runtime.err.SchemaException.ensure(isCmpMany());
      return (elmevio.fileformat.types.query.CmpManyExpr) value;
    }

    public virtual bool isExists() {
      return variant == 11;
    }

    public virtual elmevio.fileformat.types.query.ForExpr asExists() {
      schema.runtime.err.SchemaException.ensure(isExists());
      return (elmevio.fileformat.types.query.ForExpr) value;
    }

    public virtual bool isCount() {
      return variant == 12;
    }

    public virtual elmevio.fileformat.types.query.ForExpr asCount() {
      schema.runtime.err.SchemaException.ensure(isCount());
      return (elmevio.fileformat.types.query.ForExpr) value;
    }

    public virtual bool isExprRef() {
      return variant == 13;
    }

    public virtual string asExprRef() {
      schema.runtime.err.SchemaException.ensure(isExprRef());
      return (string) value;
    }

    /// <summary>
    /// The error case has no as method because it carries no payload to unwrap.
    /// </summary>
    public virtual bool isError() {
      return variant == 14;
    }

    public virtual bool isSpecialSql() {
      return variant == 15;
    }

    public virtual string asSpecialSql() {
      schema.runtime.err.SchemaException.ensure(isSpecialSql());
      return (string) value;
    }

    public virtual bool isForExpr() {
      return variant == 16;
    }

    public virtual elmevio.fileformat.types.query.ForExpr asForExpr() {
      schema.runtime.err.SchemaException.ensure(isForExpr());
      return (elmevio.fileformat.types.query.ForExpr) value;
    }

    public virtual bool isAggregationWithRef() {
      return variant == 17;
    }

    public virtual elmevio.fileformat.types.query.AggregationWithRefExpr asAggregationWithRef() {
      schema.runtime.err.SchemaException.ensure(isAggregationWithRef());
      return (elmevio.fileformat.types.query.AggregationWithRefExpr) value;
    }

    public virtual bool isCmpManyWithRef() {
      return variant == 18;
    }

    public virtual elmevio.fileformat.types.query.CmpManyWithRefExpr asCmpManyWithRef() {
      schema.runtime.err.SchemaException.ensure(isCmpManyWithRef());
      return (elmevio.fileformat.types.query.CmpManyWithRefExpr) value;
    }

    public virtual bool isExistsWithRef() {
      return variant == 19;
    }

    public virtual elmevio.fileformat.types.query.ForExprVal asExistsWithRef() {
      schema.runtime.err.SchemaException.ensure(isExistsWithRef());
      return (elmevio.fileformat.types.query.ForExprVal) value;
    }

    public virtual bool isCountWithRef() {
      return variant == 20;
    }

    public virtual elmevio.fileformat.types.query.ForExprVal asCountWithRef() {
      schema.runtime.err.SchemaException.ensure(isCountWithRef());
      return (elmevio.fileformat.types.query.ForExprVal) value;
    }

    public virtual bool isHierarchyExpr() {
      return variant == 21;
    }

    public virtual elmevio.fileformat.types.query.HierarchyExpr asHierarchyExpr() {
      schema.runtime.err.SchemaException.ensure(isHierarchyExpr());
      return (elmevio.fileformat.types.query.HierarchyExpr) value;
    }

    /// <summary>
    /// Checks that the variant is one of the known cases and raises through
    /// ocean.common.Err.errM(this) otherwise. It returns nothing and does not look at the payload.
    /// </summary>
    public virtual void match() {
      if (!isConstVal() && !isParentheses() && !isValueParam() && !isUnary() && !isBinaryExpr() && !isMultiExpr() && !isAttribute() && !isValueRef() && !isValueRefExt() && !isAggregation() && !isCmpMany() && !isExists() && !isCount() && !isExprRef() && !isError() && !isSpecialSql() && !isForExpr() && !isAggregationWithRef() && !isCmpManyWithRef() && !isExistsWithRef() && !isCountWithRef() && !isHierarchyExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same case order as the is methods and calls the matching as method, which
    /// re-checks the tag and casts the payload. The result is discarded. The error branch has no
    /// accessor, and an unknown tag raises through ocean.common.Err.errM(this).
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
      } else if (isValueRefExt()) {
        asValueRefExt();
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

    /// <summary>
    /// Builds "variantName(payload)" from the payload's own string form. For example,
    /// createValueRef(5) gives "valueRef(5)" and createExprRef("x") gives "exprRef(x)", while the
    /// payload-free error case gives just "error".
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
        // The int overload of append is used here, so the unboxed value is printed.
        name = new java.lang.StringBuffer().append("valueRef(").append(asValueRef()).append(")").ToString();
      } else if (isValueRefExt()) {
        name = new java.lang.StringBuffer().append("valueRefExt(").append((object) asValueRefExt()).append(")").ToString();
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
        name = "error";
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
        // This branch is reached only if variant matches none of the 22 known cases.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Structural equality: the same variant and an equal payload, with the payload compared
    /// through its own Equals. It returns false for null and short-circuits to true for the same
    /// reference.
    /// </summary>
    public virtual bool eq(ValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // value can be null only for the error variant. Two error instances therefore compare equal
      // through the null-equals-null branch even if they are different objects.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    /// <summary>
    /// Any non-ValueExpr argument, including null, fails the is test and yields false before eq
    /// runs.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ValueExpr && eq((ValueExpr) obj);
    }

    /// <summary>
    /// Computes the hash once and caches it in hash. Repeated calls from different threads can at
    /// most recompute the same value, because the inputs are immutable.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds the hash from the variant alone. For example, variant 0 gives 0*(0-79)+1601 =
        // 1601, and variant 14 gives 14*(-65)+1601 = 691, before the payload is mixed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed through StringImpl.hashCode instead of their own
          // GetHashCode. Every other payload uses its GetHashCode, so it must agree with its
          // Equals for eq and GetHashCode to stay consistent.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Only the error variant takes this branch, giving 691 XOR TYPE_HASH as its hash.
          h ^= TYPE_HASH;
        }
        // Maps a computed 0 to TYPE_HASH so the cache sentinel 0 never ends up stored, which would
        // otherwise force a recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells generic schema traversal that this type is a choice of variants, so callers use
    /// schemaVariantTrav instead of the simple or record accessors.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Each call returns a fresh ChoiceTraverser around this instance. The traverser holds only a
    /// reference, so no state is shared between calls.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ValueExpr.ChoiceTraverser(this);
    }

    /// <summary>
    /// Entry point for step-by-step construction. The usual order is constructor(), then
    /// asUntyped(), then choosing one variant, then done(), then dispose().
    /// </summary>
    public static ValueExpr.Constr constructor() {
      return new ValueExpr.Constr();
    }

    /// <summary>
    /// A mutable, single-use builder. chosen records which variant was picked, exactly one of the
    /// sub-constructor fields is set to match it, and resultOrNull holds the finished value once
    /// done has run.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Holds -1 until a variant is picked and then that variant's number. ChoiceConstr uses the
      /// -1 state to allow only one choice and to make done fail when nothing was chosen.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.datatypes.TypedValue.Constr constValConstr;

      private elmevio.fileformat.types.query.ValueExpr.Constr parenthesesConstr;

      private schema.runtime.accessors.constructors.SimpleConstr valueParamConstr;

      private elmevio.fileformat.types.query.UnaryValueExpr.Constr unaryConstr;

      private elmevio.fileformat.types.query.BinaryValueExpr.Constr binaryExprConstr;

      private elmevio.fileformat.types.query.MultiValueExpr.Constr multiExprConstr;

      private elmevio.fileformat.types.query.AttrValueExpr.Constr attributeConstr;

      private schema.runtime.accessors.constructors.SimpleConstr valueRefConstr;

      private elmevio.fileformat.types.query.LocalEnvRef.Constr valueRefExtConstr;

      private elmevio.fileformat.types.query.AggregationExpr.Constr aggregationConstr;

      private elmevio.fileformat.types.query.CmpManyExpr.Constr cmpManyConstr;

      private elmevio.fileformat.types.query.ForExpr.Constr existsConstr;

      private elmevio.fileformat.types.query.ForExpr.Constr countConstr;

      private schema.runtime.accessors.constructors.SimpleConstr exprRefConstr;

      private schema.runtime.accessors.constructors.SimpleConstr specialSqlConstr;

      private elmevio.fileformat.types.query.ForExpr.Constr forExprConstr;

      private elmevio.fileformat.types.query.AggregationWithRefExpr.Constr aggregationWithRefConstr;

      private elmevio.fileformat.types.query.CmpManyWithRefExpr.Constr cmpManyWithRefConstr;

      private elmevio.fileformat.types.query.ForExprVal.Constr existsWithRefConstr;

      private elmevio.fileformat.types.query.ForExprVal.Constr countWithRefConstr;

      private elmevio.fileformat.types.query.HierarchyExpr.Constr hierarchyExprConstr;

      /// <summary>
      /// Stays null until ChoiceConstr.done sets it. dispose reads it, and done refuses to run a
      /// second time once it is set.
      /// </summary>
      private elmevio.fileformat.types.query.ValueExpr resultOrNull;

      public Constr() {
        // Starts as -1, meaning no variant is chosen yet. No valid variant uses -1, so the default
        // branch in done rejects a builder that was never given a choice.
        chosen = -1;
        constValConstr = null;
        parenthesesConstr = null;
        valueParamConstr = null;
        unaryConstr = null;
        binaryExprConstr = null;
        multiExprConstr = null;
        attributeConstr = null;
        valueRefConstr = null;
        valueRefExtConstr = null;
        aggregationConstr = null;
        cmpManyConstr = null;
        existsConstr = null;
        countConstr = null;
        exprRefConstr = null;
        specialSqlConstr = null;
        forExprConstr = null;
        aggregationWithRefConstr = null;
        cmpManyWithRefConstr = null;
        existsWithRefConstr = null;
        countWithRefConstr = null;
        hierarchyExprConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// Each call wraps this same Constr in a new ChoiceConstr. All wrappers write into the same
      /// chosen, sub-constructor and result fields.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ValueExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value built by done. resultOrNull is passed to SchemaException.errN before it
      /// is returned, so call done first.
      /// </summary>
      public virtual ValueExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      /// <summary>
      /// The untyped view of Constr that a generic schema reader drives. It records the choice and
      /// sub-constructor in the owner and assembles the final ValueExpr in done.
      /// </summary>
      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.query.ValueExpr.Constr owner;

        /// <summary>
        /// Maps a payload-carrying variant name to its number, creates that payload's
        /// sub-constructor in the owner and returns it for the caller to fill. Names are compared
        /// exactly and case-sensitively, and an unknown name raises.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // Only one variant may be chosen per builder. A second call, even with the same name,
          // fails here because chosen is no longer -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "constVal")) {
            owner.chosen = 0;
            owner.constValConstr = elmevio.fileformat.types.datatypes.TypedValue.constructor();
            result = owner.constValConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "parentheses")) {
            owner.chosen = 1;
            owner.parenthesesConstr = elmevio.fileformat.types.query.ValueExpr.constructor();
            result = owner.parenthesesConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "valueParam")) {
            owner.chosen = 2;
            // String and int payloads get a generic SimpleConstr instead of a typed one. done
            // later reads it back with asString or asInt.
            owner.valueParamConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.valueParamConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unary")) {
            owner.chosen = 3;
            owner.unaryConstr = elmevio.fileformat.types.query.UnaryValueExpr.constructor();
            result = owner.unaryConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "binaryExpr")) {
            owner.chosen = 4;
            owner.binaryExprConstr = elmevio.fileformat.types.query.BinaryValueExpr.constructor();
            result = owner.binaryExprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "multiExpr")) {
            owner.chosen = 5;
            owner.multiExprConstr = elmevio.fileformat.types.query.MultiValueExpr.constructor();
            result = owner.multiExprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "attribute")) {
            owner.chosen = 6;
            owner.attributeConstr = elmevio.fileformat.types.query.AttrValueExpr.constructor();
            result = owner.attributeConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "valueRef")) {
            owner.chosen = 7;
            owner.valueRefConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.valueRefConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "valueRefExt")) {
            owner.chosen = 8;
            owner.valueRefExtConstr = elmevio.fileformat.types.query.LocalEnvRef.constructor();
            result = owner.valueRefExtConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "aggregation")) {
            owner.chosen = 9;
            owner.aggregationConstr = elmevio.fileformat.types.query.AggregationExpr.constructor();
            result = owner.aggregationConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "cmpMany")) {
            owner.chosen = 10;
            owner.cmpManyConstr = elmevio.fileformat.types.query.CmpManyExpr.constructor();
            result = owner.cmpManyConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "exists")) {
            owner.chosen = 11;
            owner.existsConstr = elmevio.fileformat.types.query.ForExpr.constructor();
            result = owner.existsConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "count")) {
            owner.chosen = 12;
            owner.countConstr = elmevio.fileformat.types.query.ForExpr.constructor();
            result = owner.countConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "exprRef")) {
            owner.chosen = 13;
            owner.exprRefConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.exprRefConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "specialSql")) {
            // The number jumps from 13 to 15 because 14 (error) has no payload and is chosen only
            // through untypedVariantConstr.
            owner.chosen = 15;
            owner.specialSqlConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.specialSqlConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "forExpr")) {
            owner.chosen = 16;
            owner.forExprConstr = elmevio.fileformat.types.query.ForExpr.constructor();
            result = owner.forExprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "aggregationWithRef")) {
            owner.chosen = 17;
            owner.aggregationWithRefConstr = elmevio.fileformat.types.query.AggregationWithRefExpr.constructor();
            result = owner.aggregationWithRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "cmpManyWithRef")) {
            owner.chosen = 18;
            owner.cmpManyWithRefConstr = elmevio.fileformat.types.query.CmpManyWithRefExpr.constructor();
            result = owner.cmpManyWithRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "existsWithRef")) {
            owner.chosen = 19;
            owner.existsWithRefConstr = elmevio.fileformat.types.query.ForExprVal.constructor();
            result = owner.existsWithRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "countWithRef")) {
            owner.chosen = 20;
            owner.countWithRefConstr = elmevio.fileformat.types.query.ForExprVal.constructor();
            result = owner.countWithRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "hierarchyExpr")) {
            owner.chosen = 21;
            owner.hierarchyExprConstr = elmevio.fileformat.types.query.HierarchyExpr.constructor();
            result = owner.hierarchyExprConstr.asUntyped();
          } else {
            // An unknown or payload-free name such as "error" raises here and leaves chosen at -1.
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Picks a variant that carries no payload. "error" is the only such name, so it sets
        /// chosen to 14 without creating a sub-constructor, and any other name raises.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "error")) {
            owner.chosen = 14;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes construction by disposing the chosen sub-constructor and wrapping its result
        /// with the matching create factory. It must run after the sub-constructor has been filled,
        /// because an empty sub-constructor has nothing to dispose.
        /// </summary>
        public override void done() {
          // Guards against a second call, which would otherwise rebuild and overwrite an already
          // produced result.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          // Each case must use the same number that typedVariantConstr or untypedVariantConstr
          // assigned. For example, a "valueRef" choice sets 7, and case 7 reads valueRefConstr as
          // an int.
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createConstVal(owner.constValConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createParentheses(owner.parenthesesConstr.dispose());
              break;
            case 2 :
              // The SimpleConstr result is read as a string here. A value of another kind fed to
              // this sub-constructor fails at this point rather than when the name was chosen.
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createValueParam(owner.valueParamConstr.dispose().asString());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createUnary(owner.unaryConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createBinaryExpr(owner.binaryExprConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createMultiExpr(owner.multiExprConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createAttribute(owner.attributeConstr.dispose());
              break;
            case 7 :
              // The SimpleConstr result is read with asInt and then boxed by createValueRef.
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createValueRef(owner.valueRefConstr.dispose().asInt());
              break;
            case 8 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createValueRefExt(owner.valueRefExtConstr.dispose());
              break;
            case 9 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createAggregation(owner.aggregationConstr.dispose());
              break;
            case 10 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createCmpMany(owner.cmpManyConstr.dispose());
              break;
            case 11 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createExists(owner.existsConstr.dispose());
              break;
            case 12 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createCount(owner.countConstr.dispose());
              break;
            case 13 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createExprRef(owner.exprRefConstr.dispose().asString());
              break;
            case 14 :
              // No sub-constructor is involved here, so the shared error instance is stored
              // directly.
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createError();
              break;
            case 15 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createSpecialSql(owner.specialSqlConstr.dispose().asString());
              break;
            case 16 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createForExpr(owner.forExprConstr.dispose());
              break;
            case 17 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createAggregationWithRef(owner.aggregationWithRefConstr.dispose());
              break;
            case 18 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createCmpManyWithRef(owner.cmpManyWithRefConstr.dispose());
              break;
            case 19 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createExistsWithRef(owner.existsWithRefConstr.dispose());
              break;
            case 20 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createCountWithRef(owner.countWithRefConstr.dispose());
              break;
            case 21 :
              owner.resultOrNull = elmevio.fileformat.types.query.ValueExpr.createHierarchyExpr(owner.hierarchyExprConstr.dispose());
              break;
            // Reached when no variant was chosen, because chosen is still -1.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ValueExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// A read-only view for generic traversal that reports the variant name and hands back the
    /// payload. It reads obj on every call, which stays valid because ValueExpr is immutable.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.query.ValueExpr obj;

      /// <summary>
      /// Payloads that are schema types themselves are returned directly as traversers. String and
      /// int payloads, which are not, get a small nested wrapper. The error case returns null
      /// because it has no payload.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isConstVal()) {
          value = obj.asConstVal();
        } else if (obj.isParentheses()) {
          value = obj.asParentheses();
        } else if (obj.isValueParam()) {
          // Strings are not traversers, so the wrapper exposes the valueParam payload as a simple
          // string value.
          value = new ValueExpr.ChoiceTraverser.ValueParamTraverser(this);
        } else if (obj.isUnary()) {
          value = obj.asUnary();
        } else if (obj.isBinaryExpr()) {
          value = obj.asBinaryExpr();
        } else if (obj.isMultiExpr()) {
          value = obj.asMultiExpr();
        } else if (obj.isAttribute()) {
          value = obj.asAttribute();
        } else if (obj.isValueRef()) {
          // The int payload is exposed through a wrapper that reports it as a simple int value.
          value = new ValueExpr.ChoiceTraverser.ValueRefTraverser(this);
        } else if (obj.isValueRefExt()) {
          value = obj.asValueRefExt();
        } else if (obj.isAggregation()) {
          value = obj.asAggregation();
        } else if (obj.isCmpMany()) {
          value = obj.asCmpMany();
        } else if (obj.isExists()) {
          value = obj.asExists();
        } else if (obj.isCount()) {
          value = obj.asCount();
        } else if (obj.isExprRef()) {
          value = new ValueExpr.ChoiceTraverser.ExprRefTraverser(this);
        } else if (obj.isError()) {
          // null here means there is no payload. Callers must handle it rather than expect a
          // traverser for every variant.
          value = null;
        } else if (obj.isSpecialSql()) {
          value = new ValueExpr.ChoiceTraverser.SpecialSqlTraverser(this);
        } else if (obj.isForExpr()) {
          value = obj.asForExpr();
        } else if (obj.isAggregationWithRef()) {
          value = obj.asAggregationWithRef();
        } else if (obj.isCmpManyWithRef()) {
          value = obj.asCmpManyWithRef();
        } else if (obj.isExistsWithRef()) {
          value = obj.asExistsWithRef();
        } else if (obj.isCountWithRef()) {
          value = obj.asCountWithRef();
        } else if (obj.isHierarchyExpr()) {
          value = obj.asHierarchyExpr();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names must match the strings ChoiceConstr accepts, so that a value written out
      /// through this traverser can be read back through the constructor under the same names.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isConstVal()) {
          name = "constVal";
        } else if (obj.isParentheses()) {
          name = "parentheses";
        } else if (obj.isValueParam()) {
          name = "valueParam";
        } else if (obj.isUnary()) {
          name = "unary";
        } else if (obj.isBinaryExpr()) {
          name = "binaryExpr";
        } else if (obj.isMultiExpr()) {
          name = "multiExpr";
        } else if (obj.isAttribute()) {
          name = "attribute";
        } else if (obj.isValueRef()) {
          name = "valueRef";
        } else if (obj.isValueRefExt()) {
          name = "valueRefExt";
        } else if (obj.isAggregation()) {
          name = "aggregation";
        } else if (obj.isCmpMany()) {
          name = "cmpMany";
        } else if (obj.isExists()) {
          name = "exists";
        } else if (obj.isCount()) {
          name = "count";
        } else if (obj.isExprRef()) {
          name = "exprRef";
        } else if (obj.isError()) {
          name = "error";
        } else if (obj.isSpecialSql()) {
          name = "specialSql";
        } else if (obj.isForExpr()) {
          name = "forExpr";
        } else if (obj.isAggregationWithRef()) {
          name = "aggregationWithRef";
        } else if (obj.isCmpManyWithRef()) {
          name = "cmpManyWithRef";
        } else if (obj.isExistsWithRef()) {
          name = "existsWithRef";
        } else if (obj.isCountWithRef()) {
          name = "countWithRef";
        } else if (obj.isHierarchyExpr()) {
          name = "hierarchyExpr";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ValueExpr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the valueParam string as a simple value. It reads the string through asValueParam
      /// each time, so it is only meaningful while the owner's obj is a valueParam, which
      /// tryGetValue ensures when it creates it.
      /// </summary>
      public class ValueParamTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.ValueExpr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Converts the payload into a string SimpleVal when traversal asks for it, instead of
          // copying it when the wrapper is created.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asValueParam());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ValueParamTraverser(ValueExpr.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Presents the valueRef int as a simple int value by reading it through asValueRef each
      /// time.
      /// </summary>
      public class ValueRefTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.ValueExpr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Unboxes the stored Integer through asValueRef and wraps it with SimpleVal.createInt.
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asValueRef());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ValueRefTraverser(ValueExpr.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Presents the exprRef string as a simple string value and reads it through asExprRef on
      /// each access.
      /// </summary>
      public class ExprRefTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.ValueExpr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asExprRef());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ExprRefTraverser(ValueExpr.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Presents the specialSql string as a simple string value and reads it through asSpecialSql
      /// on each access.
      /// </summary>
      public class SpecialSqlTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.query.ValueExpr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asSpecialSql());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SpecialSqlTraverser(ValueExpr.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}
