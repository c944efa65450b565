using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  /// <summary>
  /// Records ImmObject as the Java-style interface this class implements, alongside the ImmObject
  /// base list entry below.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Filled only by the static constructor, so ValueExpr.SCHEMA holds the same reference as
    /// MetaSchemaQuery.SCHEMA rather than a schema of its own.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ValueExpr";

    static ValueExpr() {
      // Reading MetaSchemaQuery.SCHEMA here runs that type's own initialisation first if it has
      // not happened yet.
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    /// <summary>
    /// Fallback hash, used by GetHashCode when the computed value would be zero or when there is no
    /// payload, so that the cached field never keeps its zero "not yet computed" marker after a
    /// computation.
    /// </summary>
    private const int TYPE_HASH = 1237827302;

    /// <summary>
    /// Lazy cache for GetHashCode; zero means "not computed yet". It is the only mutable field, and
    /// writes to it are idempotent because the inputs never change.
    /// </summary>
    private int hash;

    /// <summary>
    /// Case tag from 0 to 20, fixed by the create* factory that built the instance. The tag alone
    /// tells apart cases that share a payload type, so it takes part in equality and hashing.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload of the chosen case. Its static type is object, and each as* accessor casts it back
    /// to the type its create* factory accepted.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Private so that only the create* factories, which pair each tag with its payload type, can
    /// construct instances. Every cast in the as* accessors relies on that pairing.
    /// </summary>
    private ValueExpr(int variant, object value) {
      hash = 0;
      // The payload is checked for null through SchemaException.ensure before any field is set, so
      // a ValueExpr is built with a non-null value in every case.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Each create* factory fixes one tag. The numbers used here must stay in step with the is*
    /// tests, the done() switch and the ChoiceConstr name table; changing one alone makes an
    /// instance report a different case than it was built as.
    /// </summary>
    public static elmevio.odl.intf.types.query.ValueExpr createConstVal(elmevio.odl.intf.types.datatypes.TypedValue value) {
      return new ValueExpr(0, value);
    }

    /// <summary>
    /// The payload is itself a ValueExpr, which is what lets expressions nest to any depth. For
    /// example, createParentheses(createValueParam("p")) prints as parentheses(valueParam(p)).
    /// </summary>
    public static elmevio.odl.intf.types.query.ValueExpr createParentheses(elmevio.odl.intf.types.query.ValueExpr value) {
      return new ValueExpr(1, value);
    }

    /// <summary>
    /// One of three string-payload cases, along with exprRef (12) and specialSql (14). Equal
    /// strings under different tags are still unequal ValueExprs because eq compares the tag first.
    /// </summary>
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

    /// <summary>
    /// Exists (10), count (11) and forExpr (15) all carry a ForExpr. Only the tag records which of
    /// the three a caller meant.
    /// </summary>
    public static elmevio.odl.intf.types.query.ValueExpr createExists(elmevio.odl.intf.types.query.ForExpr value) {
      return new ValueExpr(10, value);
    }

    /// <summary>
    /// Same payload type as createExists. Swapping the two factories would silently change the
    /// case, since nothing in the payload tells them apart.
    /// </summary>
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

    /// <summary>
    /// The ...WithRef cases 16 to 19 take ForExprVal or *WithRefExpr payloads in place of the
    /// ForExpr-based payloads of cases 8 to 11. Existence and count share ForExprVal here just as
    /// their plain forms share ForExpr.
    /// </summary>
    public static elmevio.odl.intf.types.query.ValueExpr createExistsWithRef(elmevio.odl.intf.types.query.ForExprVal value) {
      return new ValueExpr(18, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createCountWithRef(elmevio.odl.intf.types.query.ForExprVal value) {
      return new ValueExpr(19, value);
    }

    public static elmevio.odl.intf.types.query.ValueExpr createHierarchyExpr(elmevio.odl.intf.types.query.HierarchyExpr value) {
      return new ValueExpr(20, value);
    }

    /// <summary>
    /// The mk* helpers build the payload from its parts through that type's create method and then
    /// wrap it. The resulting tag is the same as calling the matching create* factory on a
    /// ready-made payload.
    /// </summary>
    public static elmevio.odl.intf.types.query.ValueExpr mkUnary(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.UnaryExprKind kind) {
      return createUnary(elmevio.odl.intf.types.query.UnaryValueExpr.create(expr, kind));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkBinaryExpr(elmevio.odl.intf.types.query.ValueExpr e1, elmevio.odl.intf.types.query.ValueExpr e2, elmevio.odl.intf.types.query.BinaryExprKind kind) {
      return createBinaryExpr(elmevio.odl.intf.types.query.BinaryValueExpr.create(e1, e2, kind));
    }

    /// <summary>
    /// The operands arrive as one ValueExprs collection, not as separate arguments, and are passed
    /// unchanged to MultiValueExpr.create with the kind.
    /// </summary>
    public static elmevio.odl.intf.types.query.ValueExpr mkMultiExpr(elmevio.odl.intf.types.query.ValueExprs exprs, elmevio.odl.intf.types.query.MultiExprKind kind) {
      return createMultiExpr(elmevio.odl.intf.types.query.MultiValueExpr.create(exprs, kind));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkAttribute(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.erschema.AttrRef attrRef, elmevio.odl.intf.types.query.LinkPath linkPath, elmevio.odl.intf.types.datatypes.DataType type) {
      return createAttribute(elmevio.odl.intf.types.query.AttrValueExpr.create(envRef, attrRef, linkPath, type));
    }

    /// <summary>
    /// Builds a LocalEnvRef from two integer indices and wraps it as the valueRef case (tag 7); the
    /// indices are passed through as given, with no range check here.
    /// </summary>
    public static elmevio.odl.intf.types.query.ValueExpr mkValueRef(int stackIx, int itemIx) {
      return createValueRef(elmevio.odl.intf.types.query.LocalEnvRef.create(stackIx, itemIx));
    }

    /// <summary>
    /// Takes a plain ForExpr as the iteration, giving tag 8. mkAggregationWithRef below takes a
    /// ForExprVal and gives tag 16.
    /// </summary>
    public static elmevio.odl.intf.types.query.ValueExpr mkAggregation(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      return createAggregation(elmevio.odl.intf.types.query.AggregationExpr.create(iter, expr, aggrFunc));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkAggregationWithRef(elmevio.odl.intf.types.query.ForExprVal iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      return createAggregationWithRef(elmevio.odl.intf.types.query.AggregationWithRefExpr.create(iter, expr, aggrFunc));
    }

    public static elmevio.odl.intf.types.query.ValueExpr mkHierarchyExpr(elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.HierarchyExprKind kind) {
      return createHierarchyExpr(elmevio.odl.intf.types.query.HierarchyExpr.create(envRef, kind));
    }

    /// <summary>
    /// Each is* test compares the tag with one fixed number. Each as* accessor checks the same test
    /// through SchemaException.ensure before casting, so it is meant to be called only after the
    /// matching is* returns true.
    /// </summary>
    public virtual bool isConstVal() {
      return variant == 0;
    }

    public virtual elmevio.odl.intf.types.datatypes.TypedValue asConstVal() {
      schema.runtime.err.SchemaException.ensure(isConstVal());
      // The cast is sound because createConstVal is the only way tag 0 is set, and it only accepts
      // a TypedValue.
      return (elmevio.odl.intf.types.datatypes.TypedValue) value;
    }

    public virtual bool isParentheses() {
      return variant == 1;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr asParentheses() {
      schema.runtime.err.SchemaException.ensure(isParentheses());
      // Returns the inner expression one level down. Callers that want to skip several layers of
      // parentheses must call this repeatedly while isParentheses holds.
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

    /// <summary>
    /// Returns the same ForExpr type as asCount and asForExpr. The is* check before the cast is
    /// what keeps an exists node from being read as a count.
    /// </summary>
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
      // Returns the stored string as is; this class does not resolve what the name refers to.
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
      // Returns the raw string stored for this case. This class neither parses nor checks its
      // contents.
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

    /// <summary>
    /// Throws through Err.errM(this) when none of the twenty-one is* tests holds, that is, when the
    /// tag lies outside 0 to 20. Otherwise it returns with no effect.
    /// </summary>
    public virtual void match() {
      // The chain lists every case once; adding a case means adding its is* test here as well, or
      // instances of the new case would be rejected.
      if (!isConstVal() && !isParentheses() && !isValueParam() && !isUnary() && !isBinaryExpr() && !isMultiExpr() && !isAttribute() && !isValueRef() && !isAggregation() && !isCmpMany() && !isExists() && !isCount() && !isExprRef() && !isError() && !isSpecialSql() && !isForExpr() && !isAggregationWithRef() && !isCmpManyWithRef() && !isExistsWithRef() && !isCountWithRef() && !isHierarchyExpr()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same cases as match, but calls the matching as* accessor and discards its result.
    /// This also runs the cast, so a payload whose type does not fit its tag fails here.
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
        // Reached only when the tag matches no case, the same condition under which match throws.
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the node as the case name followed by its payload in parentheses, recursing through
    /// the payload's ToString. For example, a valueParam holding "p" gives "valueParam(p)".
    /// </summary>
    public override string ToString() {
      string name;
      if (isConstVal()) {
        // Casting the payload to object selects the append(object) overload, which turns it into
        // text through its own string form, so nested ValueExprs come back through this method.
        name = new java.lang.StringBuffer().append("constVal(").append((object) asConstVal()).append(")").ToString();
      } else if (isParentheses()) {
        name = new java.lang.StringBuffer().append("parentheses(").append((object) asParentheses()).append(")").ToString();
      } else if (isValueParam()) {
        // String payloads are appended directly, with no quoting or escaping, so a string
        // containing ")" can make the printed form ambiguous.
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
        // Unlike match, which throws through Err.errM, an unknown tag here throws
        // SchemaException.err().
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Structural equality: two nodes are equal when their tags match and their payloads are equal
    /// under the payload's Equals. A null argument gives false, and the same reference gives true
    /// without comparing the payload.
    /// </summary>
    public virtual bool eq(ValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The tag is compared first. This keeps exists and count nodes that wrap equal ForExpr
      // payloads from comparing equal, and likewise for the three string cases.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    /// <summary>
    /// Accepts any object and returns false for anything that is not a ValueExpr, including null,
    /// before delegating to eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ValueExpr && eq((ValueExpr) obj);
    }

    /// <summary>
    /// Computes the hash once and caches it in the hash field. The result mixes a per-tag base with
    /// the payload's hash, in line with eq, which compares tag and payload.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        // Per-tag base value. For example, tag 0 gives 0*(0-79)+1601 = 1601, tag 4 gives
        // 4*(-75)+1601 = 1301, and tag 20 gives 20*(-59)+1601 = 421.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed through StringImpl.hashCode rather than string.GetHashCode,
          // so the three string cases hash the same way as the platform's Java-style strings.
          // Other payloads use their own GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of zero would look like "not computed" and be recomputed on every call, so it
        // is replaced by TYPE_HASH before it is cached.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema traversal machinery that this node is a choice between named cases, to be
    /// walked through schemaVariantTrav, rather than a record or a simple value.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Returns a new ChoiceTraverser on each call. It holds only a reference to this node, so it
    /// reads the tag and payload live each time it is asked.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ValueExpr.ChoiceTraverser(this);
    }

    /// <summary>
    /// Entry point of the build sequence: constructor(), then asUntyped(),
    /// typedVariantConstr(name), fill in the returned sub-constructor, done(), and finally
    /// dispose() to get the ValueExpr.
    /// </summary>
    public static ValueExpr.Constr constructor() {
      return new ValueExpr.Constr();
    }

    /// <summary>
    /// Mutable builder that collects one case step by step for a reader that only knows variant
    /// names. It keeps one field per case, but at most one of them is ever filled, the one matching
    /// chosen.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Tag selected by typedVariantConstr, or -1 while no case has been chosen. done() switches
      /// on it, and typedVariantConstr refuses to run unless it is still -1.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Per-case sub-constructors. Each stays null unless its case is chosen, and done() disposes
      /// only the one that matches chosen.
      /// </summary>
      private elmevio.odl.intf.types.datatypes.TypedValue.Constr constValConstr;

      private elmevio.odl.intf.types.query.ValueExpr.Constr parenthesesConstr;

      /// <summary>
      /// The three string cases use a SimpleConstr, whose disposed value is read back with asString
      /// in done().
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr valueParamConstr;

      private elmevio.odl.intf.types.query.UnaryValueExpr.Constr unaryConstr;

      private elmevio.odl.intf.types.query.BinaryValueExpr.Constr binaryExprConstr;

      private elmevio.odl.intf.types.query.MultiValueExpr.Constr multiExprConstr;

      private elmevio.odl.intf.types.query.AttrValueExpr.Constr attributeConstr;

      private elmevio.odl.intf.types.query.LocalEnvRef.Constr valueRefConstr;

      private elmevio.odl.intf.types.query.AggregationExpr.Constr aggregationConstr;

      private elmevio.odl.intf.types.query.CmpManyExpr.Constr cmpManyConstr;

      private elmevio.odl.intf.types.query.ForExpr.Constr existsConstr;

      private elmevio.odl.intf.types.query.ForExpr.Constr countConstr;

      private schema.runtime.accessors.constructors.SimpleConstr exprRefConstr;

      private elmevio.odl.intf.types.datatypes.DataErrorInfo.Constr errorConstr;

      private schema.runtime.accessors.constructors.SimpleConstr specialSqlConstr;

      private elmevio.odl.intf.types.query.ForExpr.Constr forExprConstr;

      private elmevio.odl.intf.types.query.AggregationWithRefExpr.Constr aggregationWithRefConstr;

      private elmevio.odl.intf.types.query.CmpManyWithRefExpr.Constr cmpManyWithRefConstr;

      private elmevio.odl.intf.types.query.ForExprVal.Constr existsWithRefConstr;

      private elmevio.odl.intf.types.query.ForExprVal.Constr countWithRefConstr;

      private elmevio.odl.intf.types.query.HierarchyExpr.Constr hierarchyExprConstr;

      /// <summary>
      /// Finished node, set by done() and handed out by dispose(). It also acts as the "already
      /// done" marker checked at the start of done().
      /// </summary>
      private elmevio.odl.intf.types.query.ValueExpr resultOrNull;

      /// <summary>
      /// Every field starts at its "nothing chosen" state: chosen is -1 and all sub-constructors
      /// and the result are null.
      /// </summary>
      public Constr() {
        chosen = -1;
        constValConstr = null;
        parenthesesConstr = null;
        valueParamConstr = null;
        unaryConstr = null;
        binaryExprConstr = null;
        multiExprConstr = null;
        attributeConstr = null;
        valueRefConstr = null;
        aggregationConstr = null;
        cmpManyConstr = null;
        existsConstr = null;
        countConstr = null;
        exprRefConstr = null;
        errorConstr = null;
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
      /// Each call wraps this same builder in a new ChoiceConstr. All wrappers share its chosen
      /// field and result, so choosing a case through one wrapper is seen by the others.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ValueExpr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the node built by done(). The result is first passed to SchemaException.errN,
      /// which is given the value that may still be null if done() has not run.
      /// </summary>
      public virtual ValueExpr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      /// <summary>
      /// Name-driven view of the owning Constr, through which the untyped schema reader selects and
      /// fills a case.
      /// </summary>
      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.query.ValueExpr.Constr owner;

        /// <summary>
        /// Maps a case name to its tag, creates a fresh sub-constructor of that case's payload
        /// type, and returns it in untyped form for the caller to fill. For example, "count" sets
        /// chosen to 11 and returns a new ForExpr constructor. An unknown name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // Only one case may be chosen per builder; a second call fails this check because chosen
          // is no longer -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "constVal")) {
            owner.chosen = 0;
            owner.constValConstr = elmevio.odl.intf.types.datatypes.TypedValue.constructor();
            result = owner.constValConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "parentheses")) {
            owner.chosen = 1;
            // The parentheses case recurses: its sub-constructor is another ValueExpr.Constr, so a
            // nested expression is built with the same choose, fill, done and dispose sequence.
            owner.parenthesesConstr = elmevio.odl.intf.types.query.ValueExpr.constructor();
            result = owner.parenthesesConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "valueParam")) {
            owner.chosen = 2;
            // A SimpleConstr is already untyped, so it is returned directly instead of through
            // asUntyped.
            owner.valueParamConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.valueParamConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unary")) {
            owner.chosen = 3;
            owner.unaryConstr = elmevio.odl.intf.types.query.UnaryValueExpr.constructor();
            result = owner.unaryConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "binaryExpr")) {
            owner.chosen = 4;
            owner.binaryExprConstr = elmevio.odl.intf.types.query.BinaryValueExpr.constructor();
            result = owner.binaryExprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "multiExpr")) {
            owner.chosen = 5;
            owner.multiExprConstr = elmevio.odl.intf.types.query.MultiValueExpr.constructor();
            result = owner.multiExprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "attribute")) {
            owner.chosen = 6;
            owner.attributeConstr = elmevio.odl.intf.types.query.AttrValueExpr.constructor();
            result = owner.attributeConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "valueRef")) {
            owner.chosen = 7;
            owner.valueRefConstr = elmevio.odl.intf.types.query.LocalEnvRef.constructor();
            result = owner.valueRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "aggregation")) {
            owner.chosen = 8;
            owner.aggregationConstr = elmevio.odl.intf.types.query.AggregationExpr.constructor();
            result = owner.aggregationConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "cmpMany")) {
            owner.chosen = 9;
            owner.cmpManyConstr = elmevio.odl.intf.types.query.CmpManyExpr.constructor();
            result = owner.cmpManyConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "exists")) {
            owner.chosen = 10;
            // Exists, count and forExpr each get their own ForExpr constructor field, even though
            // the constructed type is the same, so done() can tell which tag to apply.
            owner.existsConstr = elmevio.odl.intf.types.query.ForExpr.constructor();
            result = owner.existsConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "count")) {
            owner.chosen = 11;
            owner.countConstr = elmevio.odl.intf.types.query.ForExpr.constructor();
            result = owner.countConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "exprRef")) {
            owner.chosen = 12;
            owner.exprRefConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.exprRefConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "error")) {
            owner.chosen = 13;
            owner.errorConstr = elmevio.odl.intf.types.datatypes.DataErrorInfo.constructor();
            result = owner.errorConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "specialSql")) {
            owner.chosen = 14;
            owner.specialSqlConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.specialSqlConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "forExpr")) {
            owner.chosen = 15;
            owner.forExprConstr = elmevio.odl.intf.types.query.ForExpr.constructor();
            result = owner.forExprConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "aggregationWithRef")) {
            owner.chosen = 16;
            owner.aggregationWithRefConstr = elmevio.odl.intf.types.query.AggregationWithRefExpr.constructor();
            result = owner.aggregationWithRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "cmpManyWithRef")) {
            owner.chosen = 17;
            owner.cmpManyWithRefConstr = elmevio.odl.intf.types.query.CmpManyWithRefExpr.constructor();
            result = owner.cmpManyWithRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "existsWithRef")) {
            owner.chosen = 18;
            owner.existsWithRefConstr = elmevio.odl.intf.types.query.ForExprVal.constructor();
            result = owner.existsWithRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "countWithRef")) {
            owner.chosen = 19;
            owner.countWithRefConstr = elmevio.odl.intf.types.query.ForExprVal.constructor();
            result = owner.countWithRefConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "hierarchyExpr")) {
            owner.chosen = 20;
            owner.hierarchyExprConstr = elmevio.odl.intf.types.query.HierarchyExpr.constructor();
            result = owner.hierarchyExprConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Always throws. Every case of this union carries a payload, so a case without a typed
        /// sub-constructor is never accepted.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Turns the filled sub-constructor into the final node by disposing it and passing the
        /// result to the matching create* factory. The payload's own null check in the ValueExpr
        /// constructor then applies.
        /// </summary>
        public override void done() {
          // Guards against calling done() twice; the first call stores a result, so a second one
          // fails here.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createConstVal(owner.constValConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createParentheses(owner.parenthesesConstr.dispose());
              break;
            case 2 :
              // The SimpleConstr's disposed value is read as a string; the same pattern is used
              // for exprRef (12) and specialSql (14).
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createValueParam(owner.valueParamConstr.dispose().asString());
              break;
            case 3 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createUnary(owner.unaryConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createBinaryExpr(owner.binaryExprConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(owner.multiExprConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createAttribute(owner.attributeConstr.dispose());
              break;
            case 7 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createValueRef(owner.valueRefConstr.dispose());
              break;
            case 8 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createAggregation(owner.aggregationConstr.dispose());
              break;
            case 9 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createCmpMany(owner.cmpManyConstr.dispose());
              break;
            case 10 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createExists(owner.existsConstr.dispose());
              break;
            case 11 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createCount(owner.countConstr.dispose());
              break;
            case 12 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createExprRef(owner.exprRefConstr.dispose().asString());
              break;
            case 13 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createError(owner.errorConstr.dispose());
              break;
            case 14 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createSpecialSql(owner.specialSqlConstr.dispose().asString());
              break;
            case 15 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createForExpr(owner.forExprConstr.dispose());
              break;
            case 16 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createAggregationWithRef(owner.aggregationWithRefConstr.dispose());
              break;
            case 17 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createCmpManyWithRef(owner.cmpManyWithRefConstr.dispose());
              break;
            case 18 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createExistsWithRef(owner.existsWithRefConstr.dispose());
              break;
            case 19 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createCountWithRef(owner.countWithRefConstr.dispose());
              break;
            case 20 :
              owner.resultOrNull = elmevio.odl.intf.types.query.ValueExpr.createHierarchyExpr(owner.hierarchyExprConstr.dispose());
              break;
            // Reached when done() runs while chosen is still -1, meaning typedVariantConstr was
            // never called, or when the tag is out of range.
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
    /// Read-side counterpart of ChoiceConstr. It reports the case name of a built node and exposes
    /// its payload as a SchemaTraverser for generic walking.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.query.ValueExpr obj;

      /// <summary>
      /// Returns the payload as a traverser. Object payloads are returned as they are, which
      /// assumes each payload type is itself a SchemaTraverser; string payloads are wrapped in one
      /// of the small nested traversers below.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isConstVal()) {
          value = obj.asConstVal();
        } else if (obj.isParentheses()) {
          value = obj.asParentheses();
        } else if (obj.isValueParam()) {
          // A string cannot traverse itself, so a ValueParamTraverser is created that presents it
          // as a simple string value when asked.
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
          value = obj.asValueRef();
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
          value = obj.asError();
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
          // Only reached when the tag matches no case; this throws SchemaException.err() the same
          // way ToString does.
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same name strings that ChoiceConstr.typedVariantConstr accepts. Feeding this
      /// name back into a builder therefore selects the same tag.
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
      /// Presents the valueParam string as a simple schema value. It keeps a reference to its
      /// ChoiceTraverser rather than a copy of the string.
      /// </summary>
      public class ValueParamTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.query.ValueExpr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the string through asValueParam at call time, so the tag check runs again here
          // and the value comes straight from the node.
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
      /// Same wrapper shape as ValueParamTraverser, but for the exprRef case; it goes through
      /// asExprRef and so requires tag 12.
      /// </summary>
      public class ExprRefTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.query.ValueExpr.ChoiceTraverser owner;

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
      /// Same wrapper shape again, for the specialSql case; it returns the stored string through
      /// asSpecialSql, which requires tag 14.
      /// </summary>
      public class SpecialSqlTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.query.ValueExpr.ChoiceTraverser owner;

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
