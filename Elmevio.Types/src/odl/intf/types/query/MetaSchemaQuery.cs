/*
 * Builds, once, the schema named "Query" that the query value classes share: LinkExpr, LinkPath
 * and LocalEnvRef each copy SCHEMA in their static constructors. createSchema starts from an empty
 * TypeDefMap and reassigns defs to the map returned by each put. Types refer to one another by
 * name strings, so a definition may name a type put later (RSQueryArgs names RSQueryArg before it
 * is put) or name itself (ValueExpr under parentheses). The helpers build hint arrays and the
 * primitive definitions with their Java type hints.
 */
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
  public class MetaSchemaQuery {

    /// <summary>
    /// Initialized when the class is first used. The value classes read it from their static
    /// constructors, which triggers this initializer first, so they never see it unset.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaQuery.createSchema();

    public MetaSchemaQuery() {
    }

    /// <summary>
    /// Each definition is TypeDef.create(name, type, hints(), null) with an empty hint list. Three
    /// shapes are used: createArray with an element type name, createStruct with an ordered
    /// FieldArray, and createVariant with an ordered VariantLabelArray. Field order in a struct is
    /// the index order the value classes use in their traversers and constructors; for example,
    /// envRef is 0 and linkPath is 1 in LinkExpr.
    /// </summary>
    private static schema.runtime.types.Schema createSchema() {
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      // The primitive names that fields below refer to; each is tied to the matching Java simple
      // type hint.
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      // Query arguments: an array of structs, each holding a string name and a value. The value is
      // a variant that either holds a DataValueArray or is "none", a label created with a null
      // type name.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArgs", schema.runtime.types.Type.createArray("RSQueryArg"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("value", "RSQueryArgValue", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArgValue", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("value", "DataValueArray", hints()))
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))), hints(), null));
      // Main expression variant, where each label names the type of its payload. Several labels
      // share a type: exists, count and forExpr take ForExpr; existsWithRef and countWithRef take
      // ForExprVal; valueParam, exprRef and specialSql take a string. The WithRef labels use
      // ForExprVal, defined below as either a ForExpr or a string ref.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("constVal", "TypedValue", hints()))
            .add(schema.runtime.types.VariantLabel.create("parentheses", "ValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("valueParam", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("unary", "UnaryValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("binaryExpr", "BinaryValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("multiExpr", "MultiValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("attribute", "AttrValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("valueRef", "LocalEnvRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("aggregation", "AggregationExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("cmpMany", "CmpManyExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("exists", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("count", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("exprRef", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", "DataErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("specialSql", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("forExpr", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("aggregationWithRef", "AggregationWithRefExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("cmpManyWithRef", "CmpManyWithRefExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("existsWithRef", "ForExprVal", hints()))
            .add(schema.runtime.types.VariantLabel.create("countWithRef", "ForExprVal", hints()))
            .add(schema.runtime.types.VariantLabel.create("hierarchyExpr", "HierarchyExpr", hints()))), hints(), null));
      // Array form used by MultiValueExpr.exprs and UserFunct.args.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueExprs", schema.runtime.types.Type.createArray("ValueExpr"), hints(), null));
      // Pairs a string text with an expression. It is used for ForEntity filters, OrderExpr
      // entries and RSQueryVarRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueExprWithText", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))), hints(), null));
      // Has the same two fields, in the same order and of the same types, as LinkExpr further
      // down.
      defs = defs.put(schema.runtime.types.TypeDef.create("IdentExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))), hints(), null));
      // Unary, binary and multi-operand expressions each pair their operands with a kind variant
      // defined right after them.
      defs = defs.put(schema.runtime.types.TypeDef.create("UnaryValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "UnaryExprKind", false, hints()))), hints(), null));
      // Most unary kinds have a null type name; only datePart carries a payload, a DatePart.
      defs = defs.put(schema.runtime.types.TypeDef.create("UnaryExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("neg", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("not", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("strLen", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("toString", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("round", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("toDecimal", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("toInteger", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("datePart", "DatePart", hints()))
            .add(schema.runtime.types.VariantLabel.create("isNull", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("extractDate", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("extractTime", null, hints()))), hints(), null));
      // The operand order, e1 then e2, is fixed by the field order here.
      defs = defs.put(schema.runtime.types.TypeDef.create("BinaryValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("e1", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("e2", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "BinaryExprKind", false, hints()))), hints(), null));
      // Among the binary kinds, cmp carries a CmpExprKind, and dateDiff and dateAdd carry a
      // DatePart; all other labels have a null type name.
      defs = defs.put(schema.runtime.types.TypeDef.create("BinaryExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("add", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sub", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("mul", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("div", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("and", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("or", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("nvl", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("cmp", "CmpExprKind", hints()))
            .add(schema.runtime.types.VariantLabel.create("strPrefix", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("strSuffix", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("strPos", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dateDiff", "DatePart", hints()))
            .add(schema.runtime.types.VariantLabel.create("dateAdd", "DatePart", hints()))), hints(), null));
      // Comparison kinds, reused by BinaryExprKind.cmp and by the cmpKind field of CmpManyExpr and
      // CmpManyWithRefExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("eq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("neq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("gt", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("lt", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("geq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("leq", null, hints()))), hints(), null));
      // Date units used by UnaryExprKind.datePart and by BinaryExprKind dateDiff and dateAdd.
      defs = defs.put(schema.runtime.types.TypeDef.create("DatePart", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("year", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("quarter", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("month", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dayofyear", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("day", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("week", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("hour", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("minute", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("second", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("milis", null, hints()))), hints(), null));
      // Holds its operands as a ValueExprs array rather than as fixed fields, so the operand count
      // is left open here.
      defs = defs.put(schema.runtime.types.TypeDef.create("MultiValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("exprs", "ValueExprs", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "MultiExprKind", false, hints()))), hints(), null));
      // Only userFunc carries a payload, a FunctionRef; the other multi-operand kinds have a null
      // type name.
      defs = defs.put(schema.runtime.types.TypeDef.create("MultiExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("substring", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("inList", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("ifElse", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("userFunc", "FunctionRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("today", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("createDate", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("createTime", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("strCat", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("infixStrCat", null, hints()))), hints(), null));
      // Four fields: the environment, the attribute reference, the link path, and a DataType.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("attrRef", "AttrRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))), hints(), null));
      // Three fields: iter, expr and aggrFunc, where aggrFunc is one of sum, avg, max or min from
      // AggrFunction.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggregationExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("aggrFunc", "AggrFunction", false, hints()))), hints(), null));
      // Differs from AggregationExpr only in taking a ForExprVal as iter.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggregationWithRefExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExprVal", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("aggrFunc", "AggrFunction", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("AggrFunction", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("sum", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("avg", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("max", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("min", null, hints()))), hints(), null));
      // Five fields: valueExpr, iter, expr, cmpKind, and kind, which is all or any from
      // CmpManyKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("valueExpr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("cmpKind", "CmpExprKind", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "CmpManyKind", false, hints()))), hints(), null));
      // Differs from CmpManyExpr only in taking a ForExprVal as iter.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyWithRefExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("valueExpr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("iter", "ForExprVal", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("cmpKind", "CmpExprKind", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "CmpManyKind", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("all", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("any", null, hints()))), hints(), null));
      // Takes an EnvRef and a kind. The kind is either a PathExpr, made of a pathElem expression
      // and a string sep, or level, which has a null type name.
      defs = defs.put(schema.runtime.types.TypeDef.create("HierarchyExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "HierarchyExprKind", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("HierarchyExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("path", "PathExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("level", null, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("PathExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pathElem", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("sep", "string", false, hints()))), hints(), null));
      // Two int fields, stackIx then itemIx, matching indices 0 and 1 in the LocalEnvRef class.
      // The type is reached through EnvRefKind.local and ValueExpr.valueRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalEnvRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("stackIx", "int", false, hints()))
            .add(schema.runtime.types.Field.create("itemIx", "int", false, hints()))), hints(), null));
      // Pairs an EnvRefKind, which is either a string param or a LocalEnvRef, with an EntityRef
      // under the field name type.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnvRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ref", "EnvRefKind", false, hints()))
            .add(schema.runtime.types.Field.create("type", "EntityRef", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EnvRefKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("param", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "LocalEnvRef", hints()))), hints(), null));
      // Array of RelLink; LinkPath.Constr appends its elements one RelLink constructor at a time.
      defs = defs.put(schema.runtime.types.TypeDef.create("LinkPath", schema.runtime.types.Type.createArray("RelLink"), hints(), null));
      // userDefRel is the only field in this schema created with true as the third argument of
      // Field.create; every other field passes false.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelLink", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("relRef", "RelRef", false, hints()))
            .add(schema.runtime.types.Field.create("forward", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("userDefRel", "UserDefRel", true, hints()))
            .add(schema.runtime.types.Field.create("iterate", "boolean", false, hints()))), hints(), null));
      // Either a plain LinkPath under simple, or an AggrLinkPath under aggr, which adds an
      // AggrFunction to a LinkPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("ScalarLinkPath", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("simple", "LinkPath", hints()))
            .add(schema.runtime.types.VariantLabel.create("aggr", "AggrLinkPath", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("AggrLinkPath", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))
            .add(schema.runtime.types.Field.create("aggrKind", "AggrFunction", false, hints()))), hints(), null));
      // forJoin takes ForEntities, an array of ForEntity. error carries DataErrorInfo, the same
      // payload as ValueExpr.error.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forEntity", "ForEntity", hints()))
            .add(schema.runtime.types.VariantLabel.create("forJoin", "ForEntities", hints()))
            .add(schema.runtime.types.VariantLabel.create("groupBy", "GroupByExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("iterGroup", "IterGroupExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", "DataErrorInfo", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ForExprVal", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forExpr", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("ref", "string", hints()))), hints(), null));
      // A DomainExpr plus a filter held as ValueExprWithText.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForEntity", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("domain", "DomainExpr", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExprWithText", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ForEntities", schema.runtime.types.Type.createArray("ForEntity"), hints(), null));
      // Domain choices: a LinkExpr under link, an EntityRef under all, a WhereDomain (an entity
      // and a condition), or a UserFunct (a FunctionRef name and argument expressions).
      defs = defs.put(schema.runtime.types.TypeDef.create("DomainExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("link", "LinkExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("all", "EntityRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("where", "WhereDomain", hints()))
            .add(schema.runtime.types.VariantLabel.create("userFunct", "UserFunct", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("LinkExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("WhereDomain", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("condition", "ValueExpr", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("UserFunct", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "FunctionRef", false, hints()))
            .add(schema.runtime.types.Field.create("args", "ValueExprs", false, hints()))), hints(), null));
      // Takes a GroupByForExpr, limited to forEntity or iterGroup, an array of GroupItem (each
      // either an expression or a LinkPath), and a filter expression.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupByExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "GroupByForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("groupItems", "GroupItems", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExpr", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupByForExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forEntity", "ForEntity", hints()))
            .add(schema.runtime.types.VariantLabel.create("iterGroup", "IterGroupExpr", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupItem", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("expr", "ValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("entity", "LinkPath", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupItems", schema.runtime.types.Type.createArray("GroupItem"), hints(), null));
      // Holds an int ref and a filter expression instead of a nested iteration.
      defs = defs.put(schema.runtime.types.TypeDef.create("IterGroupExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ref", "int", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExpr", false, hints()))), hints(), null));
      // Wraps a ForExpr with a SortOrder, an array of OrderExpr, each an expression with text plus
      // an ascending flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("OrderedForExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("sortOrder", "SortOrder", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("SortOrder", schema.runtime.types.Type.createArray("OrderExpr"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("OrderExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExprWithText", false, hints()))
            .add(schema.runtime.types.Field.create("ascending", "boolean", false, hints()))), hints(), null));
      // RSQueryVarRef wraps a ValueExprWithText, and RSQueryBaseRef wraps an OrderedForExpr; each
      // is a single-field struct.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryVarRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExprWithText", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryBaseRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "OrderedForExpr", false, hints()))), hints(), null));
      // The whole map becomes the schema "Query", whose only schema-level hint is the Java
      // generate-meta hint.
      return schema.runtime.types.Schema.create("Query", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    /// <summary>
    /// With no arguments it returns an empty HintArray, the form every definition above passes.
    /// Arguments are appended in order, reassigning arr after each add.
    /// </summary>
    private static schema.runtime.types.HintArray hints(params schema.runtime.types.Hint[] list) {
      schema.runtime.types.HintArray arr = new schema.runtime.types.HintArray();
      for (int i = 0; i < list.Length; i++) {
        arr = arr.add(list[i]);
      }
      return arr;
    }

    private static schema.runtime.types.Hint xmlHint(schema.runtime.types.XmlHint hint) {
      return schema.runtime.types.Hint.createXml(hint);
    }

    private static schema.runtime.types.Hint javaHint(schema.runtime.types.JavaHint hint) {
      return schema.runtime.types.Hint.createJava(hint);
    }

    /// <summary>
    /// Builds a primitive definition whose single hint is a Java type hint, made by
    /// PrimitiveTypeHint.mkJava from the given simple type with false as its second argument.
    /// </summary>
    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
