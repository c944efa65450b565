/*
 * Builds, once on first use of the class, a schema named "Datatypes" that defines data and error
 * types by name: five primitives, then arrays, structs and variants. createSchema adds each type
 * definition to a TypeDefMap in turn and stores the finished schema in SCHEMA. The hints helper
 * builds hint arrays and primitive builds the scalar types. Types refer to each other only through
 * name strings, so an entry may name a type that is put later. LocalErrorInfo takes its SCHEMA
 * from here, and its six labels appear in the same order as that class's variant numbers 0–5.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.datatypes {
  public class MetaSchemaDatatypes {

    /// <summary>
    /// A static readonly field initialized by createSchema, so the schema is built a single time
    /// when the class is first touched.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaDatatypes.createSchema();

    public MetaSchemaDatatypes() {
    }

    /// <summary>
    /// Each step reassigns defs with whatever put returns, and carries that map forward to the next
    /// put and finally into Schema.create.
    /// </summary>
    private static schema.runtime.types.Schema createSchema() {
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      // Primitives get a name plus a Java simple-type hint; later entries use these names, such as
      // "string" and "int", as payload and field types.
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      // TypedValues is an array of TypedValue, which is put only on the next line; the link is by
      // name alone.
      defs = defs.put(schema.runtime.types.TypeDef.create("TypedValues", schema.runtime.types.Type.createArray("TypedValue"), hints(), null));
      // The third argument of Field.create is true only for TypedValue.value; every other field in
      // this schema passes false.
      defs = defs.put(schema.runtime.types.TypeDef.create("TypedValue", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("value", "string", true, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))), hints(), null));
      // DataType has six labels, each with a null payload type.
      defs = defs.put(schema.runtime.types.TypeDef.create("DataType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("integer", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("boolean", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("decimal", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("string", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("datetime", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("error", null, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("DataValueArray", schema.runtime.types.Type.createArray("string"), hints(), null));
      // Four of DataErrorInfo's labels carry a nested error type (fixer, sql, xml, local), and the
      // other three carry none. The local label's payload is LocalErrorInfo, whose class takes its
      // SCHEMA from this one.
      defs = defs.put(schema.runtime.types.TypeDef.create("DataErrorInfo", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("unknown", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("fixer", "FixerErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("parser", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sql", "SqlErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("xml", "XmlErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "LocalErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("dummy", null, hints()))), hints(), null));
      // SqlErrorInfo has two labels with a string payload and four without one.
      defs = defs.put(schema.runtime.types.TypeDef.create("SqlErrorInfo", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("untyped", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("sqlQueryErr", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noRowsetWithMetaData", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("manyRowsetsWithMetaData", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("diffRowAndColSize", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noSqlQueryProduced", null, hints()))), hints(), null));
      // Label names are scoped to their variant type. noHierarchySupported appears here without a
      // payload, in RelationshipsFixerMsgType with a string, and in ExpressionsFixerMsgType again
      // without one.
      defs = defs.put(schema.runtime.types.TypeDef.create("XmlErrorInfo", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("dataKindMismatch", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noDataForRelationshipToEntity", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noDataForEntity", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noDataForIter", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("incorrectUserRelation", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("incorrectInteger", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("incorrectDecimal", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("divByZero", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noHierarchySupported", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("nullArgument", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("userFunctionNotAllowed", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("unsupportedExpression", "string", hints()))), hints(), null));
      // Kept in step with the LocalErrorInfo class: labels 1–6 here correspond to its variants
      // 0–5, and the string payloads correspond to variants 0–2 holding a string. Renaming a label
      // here without changing the matching strings in that class's ChoiceConstr and
      // ChoiceTraverser puts the two out of step.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalErrorInfo", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("wordyValueTooBig", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("wordyExpectNumber", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("folioExpectNumber", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("folioOnlyInsidePageHF", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("folioBeforePageOnlyInsidePageH", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("folioOnlyForNumberExpr", null, hints()))), hints(), null));
      // FixerErrorInfo pairs a QueryFixerMsg with a FixerErrorLocation, both variants defined just
      // below.
      defs = defs.put(schema.runtime.types.TypeDef.create("FixerErrorInfo", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("msg", "QueryFixerMsg", false, hints()))
            .add(schema.runtime.types.Field.create("location", "FixerErrorLocation", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("FixerErrorLocation", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("expression", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("filter", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sortOrder", null, hints()))), hints(), null));
      // QueryFixerMsg has nine labels, each with its own payload type, and every one of those
      // types is put further down.
      defs = defs.put(schema.runtime.types.TypeDef.create("QueryFixerMsg", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("parameters", "ParamFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("privileges", "PrivilegesFixerMsgType", hints()))
            .add(schema.runtime.types.VariantLabel.create("functions", "FunctionsFixerMsgType", hints()))
            .add(schema.runtime.types.VariantLabel.create("entities", "EntitiesFixerMsgType", hints()))
            .add(schema.runtime.types.VariantLabel.create("relationships", "RelationshipsFixerMsgType", hints()))
            .add(schema.runtime.types.VariantLabel.create("attributes", "AttributesFixerMsgType", hints()))
            .add(schema.runtime.types.VariantLabel.create("stack", "StackFixerMsgType", hints()))
            .add(schema.runtime.types.VariantLabel.create("expressions", "ExpressionsFixerMsgType", hints()))
            .add(schema.runtime.types.VariantLabel.create("types", "TypesFixerMsgType", hints()))), hints(), null));
      // Struct of a param string and a ParamFixerMsgType.
      defs = defs.put(schema.runtime.types.TypeDef.create("ParamFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("param", "string", false, hints()))
            .add(schema.runtime.types.Field.create("type", "ParamFixerMsgType", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ParamFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("unknownEntity", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("unknownValueParam", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("unknownEntityParam", null, hints()))), hints(), null));
      // Four of the six labels carry a payload: noAttrAccess takes the AttributeFixerMsg struct
      // and three others take a string; noSQLAccess and noSQLWhereAccess carry none.
      defs = defs.put(schema.runtime.types.TypeDef.create("PrivilegesFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noSQLAccess", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noSQLWhereAccess", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noFuncAccess", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noEntityAccess", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noAttrAccess", "AttributeFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("noGroupDefinition", "string", hints()))), hints(), null));
      // AttributeFixerMsg is reused by PrivilegesFixerMsgType.noAttrAccess, twice by JoinFixerMsg,
      // and by AttributesFixerMsgType.noAttribute.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttributeFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "string", false, hints()))
            .add(schema.runtime.types.Field.create("attribute", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionsFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noFunction", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("incorrectNumberOfArguments", "string", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EntitiesFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noEntity", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noReference", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("entityExpressionNotAllowed", null, hints()))), hints(), null));
      // Two labels here carry structs: unkRelationship takes a RelationshipFixerMsg and
      // incorrectJoinColumnsType takes a JoinFixerMsg.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelationshipsFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noRelationship", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("unkRelationship", "RelationshipFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("noHierarchySupported", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("incorrectJoinColumnsType", "JoinFixerMsg", hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RelationshipFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "string", false, hints()))
            .add(schema.runtime.types.Field.create("relationship", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("JoinFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("attr1", "AttributeFixerMsg", false, hints()))
            .add(schema.runtime.types.Field.create("attr2", "AttributeFixerMsg", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("AttributesFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noAttribute", "AttributeFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("noSingularLink", "string", hints()))), hints(), null));
      // The ten labels mix payloads: int for posOutsideStack, noGroupAtPos and vRPosOutsideStack;
      // ItemPosFixerMsg for five labels; EntityItemPosFixerMsg for noPkEntityItemAtPos; and string
      // for cannotParamForHierarchy.
      defs = defs.put(schema.runtime.types.TypeDef.create("StackFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("posOutsideStack", "int", hints()))
            .add(schema.runtime.types.VariantLabel.create("posOutsideItems", "ItemPosFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("noGroupAtPos", "int", hints()))
            .add(schema.runtime.types.VariantLabel.create("noEntityItemAtPos", "ItemPosFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("cannotParamForHierarchy", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noPkEntityItemAtPos", "EntityItemPosFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("unkEntityItemAtPos", "ItemPosFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("vRNoValueItemAtPos", "ItemPosFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("vRPosOutsideStack", "int", hints()))
            .add(schema.runtime.types.VariantLabel.create("vRPosOutsideItems", "ItemPosFixerMsg", hints()))), hints(), null));
      // Two int fields, stack and item; EntityItemPosFixerMsg below nests this struct under pos
      // next to an entity string.
      defs = defs.put(schema.runtime.types.TypeDef.create("ItemPosFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("stack", "int", false, hints()))
            .add(schema.runtime.types.Field.create("item", "int", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityItemPosFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "string", false, hints()))
            .add(schema.runtime.types.Field.create("pos", "ItemPosFixerMsg", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ExpressionsFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noReference", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noHierarchySupported", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noHierarchyEnv", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("cyclicReference", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("illegalReference", "string", hints()))), hints(), null));
      // A variant with a single payload-free label.
      defs = defs.put(schema.runtime.types.TypeDef.create("TypesFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("incorrect", null, hints()))), hints(), null));
      // This struct and the three Ref structs after it each wrap a single string field.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entityName", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("key", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RelRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("relName", "string", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fn", "string", false, hints()))), hints(), null));
      // UserDefRel names Relationship and EqConds before either is put. EqConds is an array of
      // EqCond, and each EqCond holds two column strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("UserDefRel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rel", "Relationship", false, hints()))
            .add(schema.runtime.types.Field.create("eqConds", "EqConds", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EqConds", schema.runtime.types.Type.createArray("EqCond"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EqCond", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("col1", "string", false, hints()))
            .add(schema.runtime.types.Field.create("col2", "string", false, hints()))), hints(), null));
      // Relationship holds two EntityRef ends and a RelQty for each end; RelQty, put last, is a
      // three-label variant with no payloads.
      defs = defs.put(schema.runtime.types.TypeDef.create("Relationship", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entFrom", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("entTo", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("qtyFrom", "RelQty", false, hints()))
            .add(schema.runtime.types.Field.create("qtyTo", "RelQty", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RelQty", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("one", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("oneOrNone", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("many", null, hints()))), hints(), null));
      // The schema-level hints hold one Java hint, createGenerateMeta. Every type and field above
      // passes an empty hint array except the primitives.
      return schema.runtime.types.Schema.create("Datatypes", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    /// <summary>
    /// Folds the arguments into a HintArray by reassigning arr from each add; with no arguments it
    /// returns an empty array, which is what most definitions pass.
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

    /// <summary>
    /// Wraps a Java hint as a general Hint; it is used for the schema-level hint and inside
    /// primitive.
    /// </summary>
    private static schema.runtime.types.Hint javaHint(schema.runtime.types.JavaHint hint) {
      return schema.runtime.types.Hint.createJava(hint);
    }

    /// <summary>
    /// Defines a primitive type whose only hint is a Java type hint from PrimitiveTypeHint.mkJava,
    /// given the simple type and false.
    /// </summary>
    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
