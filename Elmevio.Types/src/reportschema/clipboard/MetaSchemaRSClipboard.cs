/*
 * Builds, once at class initialisation, the runtime Schema named RSClipboard, from which the
 * clipboard data classes such as EntityTails and FunctionClipboardExt take their SCHEMA.
 * createSchema registers the primitive types first, then one TypeDef per named type: structs with
 * ordered fields that may be marked optional, variants whose labels may carry a payload type,
 * arrays, and string-keyed dictionaries. Every reference between types is a name string resolved
 * within the same map. The helpers hints, xmlHint, javaHint and primitive wrap the hint and
 * type-definition factories so that each definition stays a single expression. The root variant
 * RSClipboard chooses between an empty clipboard and a content, entity-part or value payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  /// <summary>
  /// Holds only static members. The public constructor creates an object with no state of its own.
  /// </summary>
  public class MetaSchemaRSClipboard {

    /// <summary>
    /// Initialised by createSchema when the class initialises. EntityTails and FunctionClipboardExt
    /// read it in their static constructors.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaRSClipboard.createSchema();

    public MetaSchemaRSClipboard() {
    }

    /// <summary>
    /// Each put result is assigned back to defs, and the next put builds on it, so the final map
    /// passed to Schema.create holds every definition below. In each Field.create call the third
    /// argument marks optional fields: FunctionClipboardExt's args and fileds pass true and are
    /// nullable and skippable in that class, while ref passes false. Field order gives the indices
    /// that generated classes use.
    /// </summary>
    private static schema.runtime.types.Schema createSchema() {
      // Starts from a new definition map and adds to it one definition at a time.
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      // The primitive names registered here ("string", "int", "long", "double", "boolean") are the
      // names that fields and variant payloads cite below. Each carries a Java simple-type hint
      // through the primitive helper.
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      // binary is built directly rather than through primitive, because its Java hint wraps
      // PrimitiveTypeHint.createBinary instead of a simple-type hint. RSImage.data and
      // RSChartImage.data use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("binary", schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.createBinary()))), null));
      // Root variant of the schema, with the same name that Schema.create receives at the end.
      // "empty" has a null payload, so it carries no value. The other three labels each carry one
      // struct or variant named by string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSClipboard", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("empty", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("content", "ContentClipboardExt", hints()))
            .add(schema.runtime.types.VariantLabel.create("entityPart", "EntityPart", hints()))
            .add(schema.runtime.types.VariantLabel.create("value", "ValueClipboardExt", hints()))), hints(), null));
      // Content payload. context, content and cutPar are required, and title is the only optional
      // field.
      defs = defs.put(schema.runtime.types.TypeDef.create("ContentClipboardExt", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("context", "ClipboardDataContext", false, hints()))
            .add(schema.runtime.types.Field.create("content", "RSContent", false, hints()))
            .add(schema.runtime.types.Field.create("cutPar", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("title", "string", true, hints()))), hints(), null));
      // Two required dictionaries: params of EntityTails and vparams of ValueTails.
      defs = defs.put(schema.runtime.types.TypeDef.create("ClipboardDataContext", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("params", "EntityTails", false, hints()))
            .add(schema.runtime.types.Field.create("vparams", "ValueTails", false, hints()))), hints(), null));
      // A dictionary with external string keys and EntityTail values. The EntityTails class
      // mirrors this: its traversers report array elements as dictionary entries, each holding a
      // key string and an EntityTail.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityTails", schema.runtime.types.Type.createDictExtKey("EntityTail"), hints(), null));
      // Same dictionary shape as EntityTails, with ValueTail values.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueTails", schema.runtime.types.Type.createDictExtKey("ValueTail"), hints(), null));
      // Nine fields, of which only ufname is optional. cutPath and rootPath are LinkPath arrays
      // carrying XmlHint.createNoInline, and maxTailQty takes the Qty variant.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityTail", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("kind", "TailKind", false, hints()))
            .add(schema.runtime.types.Field.create("ident", "TailIdent", false, hints()))
            .add(schema.runtime.types.Field.create("tailType", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("cutPath", "LinkPath", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("iterate", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("rootPath", "LinkPath", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("maxTailQty", "Qty", false, hints()))
            .add(schema.runtime.types.Field.create("allowIterGroup", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("ufname", "string", true, hints()))), hints(), null));
      // Six required fields. It shares kind and ident with EntityTail, but its tailType is a
      // DataType, and its rootPath carries no NoInline hint, unlike EntityTail's.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueTail", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("kind", "TailKind", false, hints()))
            .add(schema.runtime.types.Field.create("ident", "TailIdent", false, hints()))
            .add(schema.runtime.types.Field.create("elemType", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("tailType", "DataType", false, hints()))
            .add(schema.runtime.types.Field.create("isList", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("rootPath", "LinkPath", false, hints()))), hints(), null));
      // Five labels, none of which carries a payload, so a value is just the label chosen.
      defs = defs.put(schema.runtime.types.TypeDef.create("TailKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("param", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("stack", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("iterGroup", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("domainAll", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("function", null, hints()))), hints(), null));
      // Either none, which carries nothing, or ident, which carries a TailIdentWithItemIx.
      defs = defs.put(schema.runtime.types.TypeDef.create("TailIdent", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("ident", "TailIdentWithItemIx", hints()))), hints(), null));
      // Two required fields: the ident string and the int itemIx.
      defs = defs.put(schema.runtime.types.TypeDef.create("TailIdentWithItemIx", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ident", "string", false, hints()))
            .add(schema.runtime.types.Field.create("itemIx", "int", false, hints()))), hints(), null));
      // Two payload-less labels, one and many. EntityTail.maxTailQty uses it.
      defs = defs.put(schema.runtime.types.TypeDef.create("Qty", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("one", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("many", null, hints()))), hints(), null));
      // Entity-part payload of RSClipboard. Each of its three labels carries a struct defined
      // below; fun carries FunctionClipboardExt, the struct implemented by the class of the same
      // name.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityPart", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("entity", "EntityClipboardExt", hints()))
            .add(schema.runtime.types.VariantLabel.create("attr", "AttributeClipboardExt", hints()))
            .add(schema.runtime.types.VariantLabel.create("fun", "FunctionClipboardExt", hints()))), hints(), null));
      // tail is required. fileds is an optional SelectedEntityFieldArray under the same field name
      // that FunctionClipboardExt uses.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityClipboardExt", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("tail", "EntityTail", false, hints()))
            .add(schema.runtime.types.Field.create("fileds", "SelectedEntityFieldArray", true, hints()))), hints(), null));
      // Two required fields: the tail and a single SelectedEntityField.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttributeClipboardExt", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("tail", "EntityTail", false, hints()))
            .add(schema.runtime.types.Field.create("attribute", "SelectedEntityField", false, hints()))), hints(), null));
      // Field order ref, args, fileds is the 0, 1, 2 used by FunctionClipboardExt's FieldTraverser
      // and FieldConstr, so moving a field here changes which value each index means. ref is
      // required, and args and fileds are optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionClipboardExt", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ref", "FunctionRef", false, hints()))
            .add(schema.runtime.types.Field.create("args", "ValueExprs", true, hints()))
            .add(schema.runtime.types.Field.create("fileds", "SelectedEntityFieldArray", true, hints()))), hints(), null));
      // Value payload of RSClipboard, with a single required ValueTail.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueClipboardExt", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("tail", "ValueTail", false, hints()))), hints(), null));
      // Four required fields. attrOrExpr selects between an attribute reference and an expression,
      // and linkPath is a ScalarLinkPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("SelectedEntityField", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("attrOrExpr", "SelectedAttrOrExpr", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "ScalarLinkPath", false, hints()))
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("format", "ExprFormat", false, hints()))), hints(), null));
      // attr carries an AttrRef and expr carries a ValueExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("SelectedAttrOrExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("attr", "AttrRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("expr", "ValueExpr", hints()))), hints(), null));
      // Array of SelectedEntityField. Both EntityClipboardExt and FunctionClipboardExt reference
      // it.
      defs = defs.put(schema.runtime.types.TypeDef.create("SelectedEntityFieldArray", schema.runtime.types.Type.createArray("SelectedEntityField"), hints(), null));
      // Three required arrays. RSIter.content, RSCell.content and the header types all refer back
      // to RSContent, so content can nest inside content.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContent", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("contentModifiers", "RSContentModifierArray", false, hints()))
            .add(schema.runtime.types.Field.create("links", "RSContentLinks", false, hints()))
            .add(schema.runtime.types.Field.create("elems", "RSContentElems", false, hints()))), hints(), null));
      // Two required parts: the ExprFormatKind chosen and a BreakSymbolFormat.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("kind", "ExprFormatKind", false, hints()))
            .add(schema.runtime.types.Field.create("breakSymbol", "BreakSymbolFormat", false, hints()))), hints(), null));
      // Array types whose element names (RSContentModifier, RSContentLink, RSContentElem) are
      // defined further down.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentModifierArray", schema.runtime.types.Type.createArray("RSContentModifier"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentLinks", schema.runtime.types.Type.createArray("RSContentLink"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentElems", schema.runtime.types.Type.createArray("RSContentElem"), hints(), null));
      // Six labels. pageBr carries nothing, while the other five each carry a block structure.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentElem", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("par", "RSPar", hints()))
            .add(schema.runtime.types.VariantLabel.create("table", "RSTable", hints()))
            .add(schema.runtime.types.VariantLabel.create("grid", "RSGrid", hints()))
            .add(schema.runtime.types.VariantLabel.create("iter", "RSIter", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageBr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("chart", "RSChart", hints()))), hints(), null));
      // Ten required fields describing one paragraph. The text and inline items live in elems, an
      // RSParElems array.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSPar", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("font", "RSFont", false, hints()))
            .add(schema.runtime.types.Field.create("hTabPos", "RSHTabPosArray", false, hints()))
            .add(schema.runtime.types.Field.create("margin", "RSMargin", false, hints()))
            .add(schema.runtime.types.Field.create("border", "RSParBorder", false, hints()))
            .add(schema.runtime.types.Field.create("align", "RSTextAlign", false, hints()))
            .add(schema.runtime.types.Field.create("direction", "RSDirection", false, hints()))
            .add(schema.runtime.types.Field.create("lineSpacing", "RSLineSpacing", false, hints()))
            .add(schema.runtime.types.Field.create("indent", "RSTextIndent", false, hints()))
            .add(schema.runtime.types.Field.create("elems", "RSParElems", false, hints()))
            .add(schema.runtime.types.Field.create("addBorderThickness", "boolean", false, hints()))), hints(), null));
      // Eight required fields. horizBorders and vertBorders are arrays of RSBorderLines, which are
      // themselves arrays, and both carry NoInline.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTable", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("hAlign", "RSHAlign", false, hints()))
            .add(schema.runtime.types.Field.create("indent", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("margin", "RSMargin", false, hints()))
            .add(schema.runtime.types.Field.create("horizBorders", "RSBorderLinesArray", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("vertBorders", "RSBorderLinesArray", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("cols", "RSTableCols", false, hints()))
            .add(schema.runtime.types.Field.create("rows", "RSTableRows", false, hints()))
            .add(schema.runtime.types.Field.create("addBorderThickness", "boolean", false, hints()))), hints(), null));
      // Twelve fields. The four header and footer fields (normalHeader, normalFooter, pageHeader,
      // pageFooter) are the only optional ones.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGrid", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("baseRef", "IterRef", false, hints()))
            .add(schema.runtime.types.Field.create("hAlign", "RSHAlign", false, hints()))
            .add(schema.runtime.types.Field.create("indent", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("margin", "RSMargin", false, hints()))
            .add(schema.runtime.types.Field.create("avoidBreakingRows", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("border", "RSGridBorder", false, hints()))
            .add(schema.runtime.types.Field.create("columns", "RSGridColumns", false, hints()))
            .add(schema.runtime.types.Field.create("normalHeader", "RSGridHeader", true, hints()))
            .add(schema.runtime.types.Field.create("normalFooter", "RSGridHeader", true, hints()))
            .add(schema.runtime.types.Field.create("pageHeader", "RSGridPageHeader", true, hints()))
            .add(schema.runtime.types.Field.create("pageFooter", "RSGridPageHeader", true, hints()))
            .add(schema.runtime.types.Field.create("addBorderThickness", "boolean", false, hints()))), hints(), null));
      // Three required fields. content is an RSContent, so an iteration nests a full content
      // block.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSIter", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("baseRef", "IterRef", false, hints()))
            .add(schema.runtime.types.Field.create("content", "RSContent", false, hints()))
            .add(schema.runtime.types.Field.create("headers", "RSIterHeaders", false, hints()))), hints(), null));
      // Twenty fields, all required. baseRef is the same IterRef type that RSGrid and RSIter use.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChart", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("title", "RSChartTitle", false, hints()))
            .add(schema.runtime.types.Field.create("width", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("height", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("type", "RSChartType", false, hints()))
            .add(schema.runtime.types.Field.create("baseRef", "IterRef", false, hints()))
            .add(schema.runtime.types.Field.create("series", "RSChartSerieArray", false, hints()))
            .add(schema.runtime.types.Field.create("xLabels", "RSChartLabels", false, hints()))
            .add(schema.runtime.types.Field.create("background", "RSAreaFill", false, hints()))
            .add(schema.runtime.types.Field.create("dataArea", "RSChartDataArea", false, hints()))
            .add(schema.runtime.types.Field.create("legend", "RSChartLegend", false, hints()))
            .add(schema.runtime.types.Field.create("axes", "RSChartAxes", false, hints()))
            .add(schema.runtime.types.Field.create("valueRange", "RSChartRange", false, hints()))
            .add(schema.runtime.types.Field.create("autoscale", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("is3D", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("limit", "ChartDataSizeLimit", false, hints()))
            .add(schema.runtime.types.Field.create("rotation", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("vGridWall", "RSChartGridWall", false, hints()))
            .add(schema.runtime.types.Field.create("hGridWall", "RSChartGridWall", false, hints()))
            .add(schema.runtime.types.Field.create("hAlign", "RSHAlign", false, hints()))
            .add(schema.runtime.types.Field.create("indent", "Length", false, hints()))), hints(), null));
      // Three required fields: a title string, an RSCondSel selection and an RSContentLinkDest.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentLink", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("title", "string", false, hints()))
            .add(schema.runtime.types.Field.create("selection", "RSCondSel", false, hints()))
            .add(schema.runtime.types.Field.create("linkDest", "RSContentLinkDest", false, hints()))), hints(), null));
      // Five labels. grid and gridCells carry the same RSGridCondSel payload, so only the label
      // tells them apart.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSCondSel", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("normal", "RSNormalCondSel", hints()))
            .add(schema.runtime.types.VariantLabel.create("grid", "RSGridCondSel", hints()))
            .add(schema.runtime.types.VariantLabel.create("gridCells", "RSGridCondSel", hints()))
            .add(schema.runtime.types.VariantLabel.create("table", "RSTableCondSel", hints()))
            .add(schema.runtime.types.VariantLabel.create("iter", "RSIterCondSel", hints()))), hints(), null));
      // external carries an ExprWithId, and repository carries a RepositoryLink.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentLinkDest", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("external", "ExprWithId", hints()))
            .add(schema.runtime.types.VariantLabel.create("repository", "RepositoryLink", hints()))), hints(), null));
      // Two required fields: an id string and an ExprKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprWithId", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("id", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ExprKind", false, hints()))), hints(), null));
      // destRep is a ReposedReportPath, an array of strings, and params is an RSLinkParams array.
      defs = defs.put(schema.runtime.types.TypeDef.create("RepositoryLink", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("destRep", "ReposedReportPath", false, hints()))
            .add(schema.runtime.types.Field.create("params", "RSLinkParams", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("ReposedReportPath", schema.runtime.types.Type.createArray("string"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSLinkParams", schema.runtime.types.Type.createArray("RSLinkParam"), hints(), null));
      // Three required fields per parameter. expr chooses between an IdentExpr and an ExprKind
      // through RSLinkParamExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSLinkParam", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("paramName", "string", false, hints()))
            .add(schema.runtime.types.Field.create("id", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "RSLinkParamExpr", false, hints()))), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSLinkParamExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("identExpr", "IdentExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("valueExpr", "ExprKind", hints()))), hints(), null));
      // global carries an RSQueryVarRef, local a NewLocalExpr, and error only a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("global", "RSQueryVarRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "NewLocalExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", "string", hints()))), hints(), null));
      // Four required fields. The same RSCondSel type used by links picks what an RSStyleModifier
      // applies to.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentModifier", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("title", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "Expr", false, hints()))
            .add(schema.runtime.types.Field.create("selection", "RSCondSel", false, hints()))
            .add(schema.runtime.types.Field.create("modifier", "RSStyleModifier", false, hints()))), hints(), null));
      // Four labels. Unlike ExprKind it uses VarRef and LocalExpr payloads, and it adds
      // exprWithId.
      defs = defs.put(schema.runtime.types.TypeDef.create("Expr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("global", "VarRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "LocalExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("exprWithId", "ExprWithId", hints()))), hints(), null));
      // fontStyle is required. align, margin and isHidden are optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSStyleModifier", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fontStyle", "RSFontModifier", false, hints()))
            .add(schema.runtime.types.Field.create("align", "RSHAlign", true, hints()))
            .add(schema.runtime.types.Field.create("margin", "RSMargin", true, hints()))
            .add(schema.runtime.types.Field.create("isHidden", "boolean", true, hints()))), hints(), null));
      // Eleven fields with the same names and types as RSFont, but every one optional here,
      // whereas RSFont requires them all.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSFontModifier", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fontName", "string", true, hints()))
            .add(schema.runtime.types.Field.create("fontSize", "Length", true, hints()))
            .add(schema.runtime.types.Field.create("density", "Length", true, hints()))
            .add(schema.runtime.types.Field.create("color", "Color", true, hints()))
            .add(schema.runtime.types.Field.create("bgColor", "Color", true, hints()))
            .add(schema.runtime.types.Field.create("bold", "boolean", true, hints()))
            .add(schema.runtime.types.Field.create("italic", "boolean", true, hints()))
            .add(schema.runtime.types.Field.create("strike", "Strike", true, hints()))
            .add(schema.runtime.types.Field.create("subSup", "SubSup", true, hints()))
            .add(schema.runtime.types.Field.create("underline", "Underline", true, hints()))
            .add(schema.runtime.types.Field.create("shade", "Shade", true, hints()))), hints(), null));
      // Three payload-less labels: left, center, right.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHAlign", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("left", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("center", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("right", null, hints()))), hints(), null));
      // Four required Length fields, one per side.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSMargin", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("left", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("right", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("top", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("bottom", "Length", false, hints()))), hints(), null));
      // A double value and a unit string. It is the only definition in this schema with an XmlHint
      // conversion hint, named "length".
      defs = defs.put(schema.runtime.types.TypeDef.create("Length", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("value", "double", false, hints()))
            .add(schema.runtime.types.Field.create("unit", "string", false, hints()))), hints(xmlHint(schema.runtime.types.XmlHint.createConversion("length"))), null));
      // transparent carries nothing, and color carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("Color", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("transparent", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("color", "string", hints()))), hints(), null));
      // Payload-less labels: none, single, double.
      defs = defs.put(schema.runtime.types.TypeDef.create("Strike", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("single", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("double", null, hints()))), hints(), null));
      // Payload-less labels: none, sub, sup.
      defs = defs.put(schema.runtime.types.TypeDef.create("SubSup", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sub", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sup", null, hints()))), hints(), null));
      // Six payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("Underline", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("single", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("double", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("strong", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dotted", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dashed", null, hints()))), hints(), null));
      // Two payload-less labels: none and some.
      defs = defs.put(schema.runtime.types.TypeDef.create("Shade", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("some", null, hints()))), hints(), null));
      // A begin and an end, both RSSelPtr.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSNormalCondSel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("begin", "RSSelPtr", false, hints()))
            .add(schema.runtime.types.Field.create("end", "RSSelPtr", false, hints()))), hints(), null));
      // An int pos plus begin and end pointers of type RSGridSelPtr.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridCondSel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("begin", "RSGridSelPtr", false, hints()))
            .add(schema.runtime.types.Field.create("end", "RSGridSelPtr", false, hints()))), hints(), null));
      // An int pos plus begin and end pointers of type RSTableSelPtr.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCondSel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("begin", "RSTableSelPtr", false, hints()))
            .add(schema.runtime.types.Field.create("end", "RSTableSelPtr", false, hints()))), hints(), null));
      // An int pos plus begin and end values of type RSIterRow.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSIterCondSel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("begin", "RSIterRow", false, hints()))
            .add(schema.runtime.types.Field.create("end", "RSIterRow", false, hints()))), hints(), null));
      // An int pos plus an RSSelElemPtr naming the element kind.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSelPtr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("elemPtr", "RSSelElemPtr", false, hints()))), hints(), null));
      // An int col plus an RSIterRow row.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridSelPtr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("col", "int", false, hints()))
            .add(schema.runtime.types.Field.create("row", "RSIterRow", false, hints()))), hints(), null));
      // Two ints, row and col.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableSelPtr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("row", "int", false, hints()))
            .add(schema.runtime.types.Field.create("col", "int", false, hints()))), hints(), null));
      // Five payload-less labels. RSIterCondSel, RSGridSelPtr and RSSelElemPtr all use them.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSIterRow", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("header", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("pageHeader", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("detail", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("pageFooter", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("footer", null, hints()))), hints(), null));
      // Six labels. tableRow carries an int, gridRow and iter carry an RSIterRow, par carries an
      // RSSelParPtr, and pageBr and chart carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSelElemPtr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("par", "RSSelParPtr", hints()))
            .add(schema.runtime.types.VariantLabel.create("tableRow", "int", hints()))
            .add(schema.runtime.types.VariantLabel.create("gridRow", "RSIterRow", hints()))
            .add(schema.runtime.types.VariantLabel.create("iter", "RSIterRow", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageBr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("chart", null, hints()))), hints(), null));
      // parEnd carries nothing, textElem carries an RSSelTextPtr, and otherElem carries an int.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSelParPtr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("parEnd", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("textElem", "RSSelTextPtr", hints()))
            .add(schema.runtime.types.VariantLabel.create("otherElem", "int", hints()))), hints(), null));
      // Two required ints: parElemPos and charPos.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSelTextPtr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("parElemPos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("charPos", "int", false, hints()))), hints(), null));
      // Eleven required fields. RSPar, RSParElem, RSChartLabel and RSChartAxe use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSFont", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fontName", "string", false, hints()))
            .add(schema.runtime.types.Field.create("fontSize", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("density", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("color", "Color", false, hints()))
            .add(schema.runtime.types.Field.create("bgColor", "Color", false, hints()))
            .add(schema.runtime.types.Field.create("bold", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("italic", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("strike", "Strike", false, hints()))
            .add(schema.runtime.types.Field.create("subSup", "SubSup", false, hints()))
            .add(schema.runtime.types.Field.create("underline", "Underline", false, hints()))
            .add(schema.runtime.types.Field.create("shade", "Shade", false, hints()))), hints(), null));
      // Array element type RSHTabPos, defined further down.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHTabPosArray", schema.runtime.types.Type.createArray("RSHTabPos"), hints(), null));
      // Four required RSBorderLine fields, one per side.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSParBorder", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("left", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("right", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("top", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("bottom", "RSBorderLine", false, hints()))), hints(), null));
      // Like RSHAlign's three labels, with a fourth, justify, added.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTextAlign", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("left", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("center", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("right", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("justify", null, hints()))), hints(), null));
      // Two payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSDirection", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("leftToRight", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rightToLeft", null, hints()))), hints(), null));
      // multiple carries a double, while accurate and atLeast each carry a Length.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSLineSpacing", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("multiple", "double", hints()))
            .add(schema.runtime.types.VariantLabel.create("accurate", "Length", hints()))
            .add(schema.runtime.types.VariantLabel.create("atLeast", "Length", hints()))), hints(), null));
      // none carries nothing, while firstLine and hanging each carry a Length.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTextIndent", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("firstLine", "Length", hints()))
            .add(schema.runtime.types.VariantLabel.create("hanging", "Length", hints()))), hints(), null));
      // Array of RSParElem, each pairing an RSFont with an RSParElemKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSParElems", schema.runtime.types.Type.createArray("RSParElem"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSParElem", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("font", "RSFont", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "RSParElemKind", false, hints()))), hints(), null));
      // Two required fields: an RSHPosType and a Length position.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHTabPos", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("kind", "RSHPosType", false, hints()))
            .add(schema.runtime.types.Field.create("pos", "Length", false, hints()))), hints(), null));
      // Three payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHPosType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("left", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("right", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("center", null, hints()))), hints(), null));
      // Seven labels. text carries a string, expr a FormatExpr, image an RSImage and anchor an
      // RSAnchorData. br, hTab and nbsp carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSParElemKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("text", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("expr", "FormatExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("br", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("hTab", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("nbsp", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("image", "RSImage", hints()))
            .add(schema.runtime.types.VariantLabel.create("anchor", "RSAnchorData", hints()))), hints(), null));
      // An Expr plus a Formatting, which in turn wraps an ExprFormat.
      defs = defs.put(schema.runtime.types.TypeDef.create("FormatExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "Expr", false, hints()))
            .add(schema.runtime.types.Field.create("formatting", "Formatting", false, hints()))), hints(), null));
      // Two int fields, two Length fields, and data of the binary primitive.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSImage", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "int", false, hints()))
            .add(schema.runtime.types.Field.create("heigth", "int", false, hints()))
            .add(schema.runtime.types.Field.create("horizontalSize", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("verticalSize", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("data", "binary", false, hints()))), hints(), null));
      // A single required label string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSAnchorData", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("label", "string", false, hints()))), hints(), null));
      // Three required fields: LineStyle, a Length thickness and a Color.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSBorderLine", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("lineStyle", "LineStyle", false, hints()))
            .add(schema.runtime.types.Field.create("thickness", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("color", "Color", false, hints()))), hints(), null));
      // Five payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("LineStyle", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("solid", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dotted", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dashed", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dotdash", null, hints()))), hints(), null));
      // An ident string plus an RSQueryBaseRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("IterRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ident", "string", false, hints()))
            .add(schema.runtime.types.Field.create("query", "RSQueryBaseRef", false, hints()))), hints(), null));
      // Two required fields, normal and page.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSIterHeaders", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("normal", "RSHeaderFooter", false, hints()))
            .add(schema.runtime.types.Field.create("page", "RSPageHeaderFooter", false, hints()))), hints(), null));
      // header and footer are both optional RSContent.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHeaderFooter", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("header", "RSContent", true, hints()))
            .add(schema.runtime.types.Field.create("footer", "RSContent", true, hints()))), hints(), null));
      // header and footer are both optional RSPageHeader.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSPageHeaderFooter", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("header", "RSPageHeader", true, hints()))
            .add(schema.runtime.types.Field.create("footer", "RSPageHeader", true, hints()))), hints(), null));
      // A required boolean always plus a required RSContent.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSPageHeader", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("always", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("header", "RSContent", false, hints()))), hints(), null));
      // Four required RSBorderLines arrays, each with NoInline.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridBorder", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("top", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("middle", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("bottom", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("vertical", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))), hints(), null));
      // Array element type RSGridColumn.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridColumns", schema.runtime.types.Type.createArray("RSGridColumn"), hints(), null));
      // cells plus two RSBorderLines arrays, both with NoInline.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridHeader", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("cells", "RSCells", false, hints()))
            .add(schema.runtime.types.Field.create("horizBorders", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("vertBorders", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))), hints(), null));
      // A required boolean always plus an RSGridHeader.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridPageHeader", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("always", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("header", "RSGridHeader", false, hints()))), hints(), null));
      // Array of RSBorderLine. RSGridBorder, RSGridHeader and RSBorderLinesArray use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSBorderLines", schema.runtime.types.Type.createArray("RSBorderLine"), hints(), null));
      // width is an optional Length, and detail is a required RSCell.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridColumn", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "Length", true, hints()))
            .add(schema.runtime.types.Field.create("detail", "RSCell", false, hints()))), hints(), null));
      // Three required fields: an RSVAlign, a Color and an RSContent.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSCell", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("vAlign", "RSVAlign", false, hints()))
            .add(schema.runtime.types.Field.create("bgColor", "Color", false, hints()))
            .add(schema.runtime.types.Field.create("content", "RSContent", false, hints()))), hints(), null));
      // Array of RSCell, used by RSGridHeader.cells.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSCells", schema.runtime.types.Type.createArray("RSCell"), hints(), null));
      // Array of RSBorderLines, so its values are arrays of arrays. RSTable uses it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSBorderLinesArray", schema.runtime.types.Type.createArray("RSBorderLines"), hints(), null));
      // Three payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVAlign", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("top", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("bottom", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("middle", null, hints()))), hints(), null));
      // Column and row array types for RSTable.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCols", schema.runtime.types.Type.createArray("RSTableCol"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableRows", schema.runtime.types.Type.createArray("RSTableRow"), hints(), null));
      // A single optional Length width.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCol", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "Length", true, hints()))), hints(), null));
      // A single required RSTableCells array.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableRow", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("cells", "RSTableCells", false, hints()))), hints(), null));
      // Array of RSTableCell.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCells", schema.runtime.types.Type.createArray("RSTableCell"), hints(), null));
      // Two int spans plus the RSCell content.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCell", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("colspan", "int", false, hints()))
            .add(schema.runtime.types.Field.create("rowspan", "int", false, hints()))
            .add(schema.runtime.types.Field.create("cell", "RSCell", false, hints()))), hints(), null));
      // An ident string plus an RSQueryVarRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("VarRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ident", "string", false, hints()))
            .add(schema.runtime.types.Field.create("query", "RSQueryVarRef", false, hints()))), hints(), null));
      // A text string plus a LocalExprKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "LocalExprKind", false, hints()))), hints(), null));
      // Same shape as LocalExpr, but with NewLocalExprKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("NewLocalExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "NewLocalExprKind", false, hints()))), hints(), null));
      // A single required ExprFormat.
      defs = defs.put(schema.runtime.types.TypeDef.create("Formatting", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("format", "ExprFormat", false, hints()))), hints(), null));
      // Five labels. Only folioSum carries a payload, a FolioSum.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("folioSum", "FolioSum", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageNr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("pagesCount", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowNr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowsCount", null, hints()))), hints(), null));
      // A VarRef plus a FolioSumKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("FolioSum", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "VarRef", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "FolioSumKind", false, hints()))), hints(), null));
      // Three payload-less labels. FolioSum and NewFolioSum both use them.
      defs = defs.put(schema.runtime.types.TypeDef.create("FolioSumKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("curPage", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("beforePage", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("beforeNextPage", null, hints()))), hints(), null));
      // Eight labels. Compared with LocalExprKind, folioSum carries NewFolioSum instead, and
      // wordy, evenRow and oddRow are added.
      defs = defs.put(schema.runtime.types.TypeDef.create("NewLocalExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("folioSum", "NewFolioSum", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageNr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("pagesCount", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowNr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowsCount", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("wordy", "Wordy", hints()))
            .add(schema.runtime.types.VariantLabel.create("evenRow", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("oddRow", null, hints()))), hints(), null));
      // Like FolioSum, but expr is an RSQueryVarRef rather than a VarRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("NewFolioSum", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "RSQueryVarRef", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "FolioSumKind", false, hints()))), hints(), null));
      // Three VarRef fields plus the formatText string and a WordyLang.
      defs = defs.put(schema.runtime.types.TypeDef.create("Wordy", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("value", "VarRef", false, hints()))
            .add(schema.runtime.types.Field.create("majorText", "VarRef", false, hints()))
            .add(schema.runtime.types.Field.create("minorText", "VarRef", false, hints()))
            .add(schema.runtime.types.Field.create("formatText", "string", false, hints()))
            .add(schema.runtime.types.Field.create("textLang", "WordyLang", false, hints()))), hints(), null));
      // Four payload-less labels: pl, en, fr, de.
      defs = defs.put(schema.runtime.types.TypeDef.create("WordyLang", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("pl", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("en", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("fr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("de", null, hints()))), hints(), null));
      // Six labels. number and percent carry the same BaseNumberFormat payload, and plain carries
      // nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprFormatKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("plain", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("datetime", "DateFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("number", "BaseNumberFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("price", "PriceFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("percent", "BaseNumberFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("enum", "EnumFormat", hints()))), hints(), null));
      // none and default carry nothing, while define carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("BreakSymbolFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("default", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("define", "string", hints()))), hints(), null));
      // A datetime string plus a CalendarKind and a NumberFormat.
      defs = defs.put(schema.runtime.types.TypeDef.create("DateFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("datetime", "string", false, hints()))
            .add(schema.runtime.types.Field.create("calendar", "CalendarKind", false, hints()))
            .add(schema.runtime.types.Field.create("numberFormat", "NumberFormat", false, hints()))), hints(), null));
      // Four required fields. PriceFormat's numer field reuses this struct.
      defs = defs.put(schema.runtime.types.TypeDef.create("BaseNumberFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("digtSep", "string", false, hints()))
            .add(schema.runtime.types.Field.create("digtsAfterSep", "int", false, hints()))
            .add(schema.runtime.types.Field.create("grouping", "GroupFormat", false, hints()))
            .add(schema.runtime.types.Field.create("numberFormat", "NumberFormat", false, hints()))), hints(), null));
      // A curency string plus a BaseNumberFormat numer.
      defs = defs.put(schema.runtime.types.TypeDef.create("PriceFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("curency", "string", false, hints()))
            .add(schema.runtime.types.Field.create("numer", "BaseNumberFormat", false, hints()))), hints(), null));
      // An EnumValues array plus an EnumDefault.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("values", "EnumValues", false, hints()))
            .add(schema.runtime.types.Field.create("defaultValue", "EnumDefault", false, hints()))), hints(), null));
      // Two payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("CalendarKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("gregorian", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("persian", null, hints()))), hints(), null));
      // Three payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("NumberFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("european", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("arabicIndic", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("easternArabicIndic", null, hints()))), hints(), null));
      // none carries nothing, and group carries an int.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("group", "int", hints()))), hints(), null));
      // An array of EnumValue with a Java dictionary hint naming "key", the name of EnumValue's
      // first field.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumValues", schema.runtime.types.Type.createArray("EnumValue"), hints(javaHint(schema.runtime.types.JavaHint.mkDictionary("key"))), null));
      // none carries nothing, and value carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumDefault", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("value", "string", hints()))), hints(), null));
      // Two required strings, key and value.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumValue", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("key", "string", false, hints()))
            .add(schema.runtime.types.Field.create("value", "string", false, hints()))), hints(), null));
      // visible flag, an RSChartLabel title and an RSAreaFill.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartTitle", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("title", "RSChartLabel", false, hints()))
            .add(schema.runtime.types.Field.create("areaStyle", "RSAreaFill", false, hints()))), hints(), null));
      // Four payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("pie", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("bar", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("stackedBar", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("line", null, hints()))), hints(), null));
      // Array element type RSChartSerie.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartSerieArray", schema.runtime.types.Type.createArray("RSChartSerie"), hints(), null));
      // A single required FormatExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartLabels", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "FormatExpr", false, hints()))), hints(), null));
      // An RSChartBackground plus an RSBorderLine.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSAreaFill", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("background", "RSChartBackground", false, hints()))
            .add(schema.runtime.types.Field.create("borderLine", "RSBorderLine", false, hints()))), hints(), null));
      // Five required fields: a fill, two grid line styles and two visibility flags.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartDataArea", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("background", "RSAreaFill", false, hints()))
            .add(schema.runtime.types.Field.create("hGridStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("vGridStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("hGridVisible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("vGridVisible", "boolean", false, hints()))), hints(), null));
      // visible flag, an RSChartLegendPos and an RSAreaFill.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartLegend", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("pos", "RSChartLegendPos", false, hints()))
            .add(schema.runtime.types.Field.create("areaStyle", "RSAreaFill", false, hints()))), hints(), null));
      // Two required RSChartAxe fields, x and y.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartAxes", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("x", "RSChartAxe", false, hints()))
            .add(schema.runtime.types.Field.create("y", "RSChartAxe", false, hints()))), hints(), null));
      // Three required RSChartRangeValue fields: min, max and unit.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartRange", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("min", "RSChartRangeValue", false, hints()))
            .add(schema.runtime.types.Field.create("max", "RSChartRangeValue", false, hints()))
            .add(schema.runtime.types.Field.create("unit", "RSChartRangeValue", false, hints()))), hints(), null));
      // nolimit carries nothing, and limit carries an int.
      defs = defs.put(schema.runtime.types.TypeDef.create("ChartDataSizeLimit", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("nolimit", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("limit", "int", hints()))), hints(), null));
      // An RSChartWallColor plus an RSBorderLine.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartGridWall", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fillColor", "RSChartWallColor", false, hints()))
            .add(schema.runtime.types.Field.create("lineStyle", "RSBorderLine", false, hints()))), hints(), null));
      // A text string plus an RSFont.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartLabel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("font", "RSFont", false, hints()))), hints(), null));
      // Four required fields: an Expr, a line style, an RSSerieStyle and an RSChartLabel.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartSerie", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "Expr", false, hints()))
            .add(schema.runtime.types.Field.create("lineStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("fillColor", "RSSerieStyle", false, hints()))
            .add(schema.runtime.types.Field.create("label", "RSChartLabel", false, hints()))), hints(), null));
      // An RSChartSerieColor plus an isAlpha flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSerieStyle", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("color", "RSChartSerieColor", false, hints()))
            .add(schema.runtime.types.Field.create("isAlpha", "boolean", false, hints()))), hints(), null));
      // default carries nothing, and custom carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartSerieColor", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("default", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("custom", "string", hints()))), hints(), null));
      // Three labels carrying a Color, a Gradient or an RSChartImage.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartBackground", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("color", "Color", hints()))
            .add(schema.runtime.types.VariantLabel.create("gradient", "Gradient", hints()))
            .add(schema.runtime.types.VariantLabel.create("image", "RSChartImage", hints()))), hints(), null));
      // Two required strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("Gradient", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("color1", "string", false, hints()))
            .add(schema.runtime.types.Field.create("color2", "string", false, hints()))), hints(), null));
      // Two ints plus binary data, the same trio RSImage has, but without RSImage's two Length
      // fields.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartImage", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "int", false, hints()))
            .add(schema.runtime.types.Field.create("heigth", "int", false, hints()))
            .add(schema.runtime.types.Field.create("data", "binary", false, hints()))), hints(), null));
      // Two payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartLegendPos", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("right", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("left", null, hints()))), hints(), null));
      // Five required fields, including an RSFont for value labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartAxe", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("label", "RSChartLabel", false, hints()))
            .add(schema.runtime.types.Field.create("lineStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("valueLabelStyle", "RSFont", false, hints()))
            .add(schema.runtime.types.Field.create("labelVisible", "boolean", false, hints()))), hints(), null));
      // auto carries nothing, and value carries a double.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartRangeValue", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("auto", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("value", "double", hints()))), hints(), null));
      // A Color plus an isAlpha flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartWallColor", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("color", "Color", false, hints()))
            .add(schema.runtime.types.Field.create("isAlpha", "boolean", false, hints()))), hints(), null));
      // A single required entityName string.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entityName", "string", false, hints()))), hints(), null));
      // Array of RelLink. EntityTail, ValueTail, ScalarLinkPath and several expression types use
      // it.
      defs = defs.put(schema.runtime.types.TypeDef.create("LinkPath", schema.runtime.types.Type.createArray("RelLink"), hints(), null));
      // Six payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("DataType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("integer", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("boolean", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("decimal", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("string", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("datetime", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("error", null, hints()))), hints(), null));
      // A single required fn string. FunctionClipboardExt.ref, MultiExprKind.userFunc and
      // UserFunct.name use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fn", "string", false, hints()))), hints(), null));
      // Array of ValueExpr. It is the type of FunctionClipboardExt.args.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueExprs", schema.runtime.types.Type.createArray("ValueExpr"), hints(), null));
      // simple carries a LinkPath, and aggr carries an AggrLinkPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("ScalarLinkPath", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("simple", "LinkPath", hints()))
            .add(schema.runtime.types.VariantLabel.create("aggr", "AggrLinkPath", hints()))), hints(), null));
      // A single required key string.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("key", "string", false, hints()))), hints(), null));
      // Twenty-one labels, several of them recursive: parentheses carries another ValueExpr, and
      // the unary, binary, multi, aggregation and comparison payloads contain ValueExprs. The
      // payload types are all defined further down in this method.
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
      // An EnvRef plus a LinkPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("IdentExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))), hints(), null));
      // A single required ValueExprWithText.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryVarRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExprWithText", false, hints()))), hints(), null));
      // A single required OrderedForExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryBaseRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "OrderedForExpr", false, hints()))), hints(), null));
      // Four fields, of which userDefRel is the only optional one.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelLink", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("relRef", "RelRef", false, hints()))
            .add(schema.runtime.types.Field.create("forward", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("userDefRel", "UserDefRel", true, hints()))
            .add(schema.runtime.types.Field.create("iterate", "boolean", false, hints()))), hints(), null));
      // A LinkPath plus an AggrFunction.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggrLinkPath", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))
            .add(schema.runtime.types.Field.create("aggrKind", "AggrFunction", false, hints()))), hints(), null));
      // value is an optional string, and type is a required DataType.
      defs = defs.put(schema.runtime.types.TypeDef.create("TypedValue", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("value", "string", true, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))), hints(), null));
      // One operand plus a UnaryExprKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("UnaryValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "UnaryExprKind", false, hints()))), hints(), null));
      // Two operands, e1 and e2, plus a BinaryExprKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("BinaryValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("e1", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("e2", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "BinaryExprKind", false, hints()))), hints(), null));
      // A ValueExprs list plus a MultiExprKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("MultiValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("exprs", "ValueExprs", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "MultiExprKind", false, hints()))), hints(), null));
      // Four required fields: an EnvRef, an AttrRef, a LinkPath and a DataType.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("attrRef", "AttrRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))), hints(), null));
      // Two required ints, stackIx and itemIx.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalEnvRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("stackIx", "int", false, hints()))
            .add(schema.runtime.types.Field.create("itemIx", "int", false, hints()))), hints(), null));
      // A ForExpr, the aggregated ValueExpr and an AggrFunction.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggregationExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("aggrFunc", "AggrFunction", false, hints()))), hints(), null));
      // Five required fields, combining a ForExpr with two ValueExprs and two comparison kinds.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("valueExpr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("cmpKind", "CmpExprKind", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "CmpManyKind", false, hints()))), hints(), null));
      // Five labels. error carries a DataErrorInfo, and the others carry the iteration shapes
      // defined below.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forEntity", "ForEntity", hints()))
            .add(schema.runtime.types.VariantLabel.create("forJoin", "ForEntities", hints()))
            .add(schema.runtime.types.VariantLabel.create("groupBy", "GroupByExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("iterGroup", "IterGroupExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", "DataErrorInfo", hints()))), hints(), null));
      // Seven labels. unknown, parser and dummy carry nothing, while the others carry their own
      // error-info types.
      defs = defs.put(schema.runtime.types.TypeDef.create("DataErrorInfo", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("unknown", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("fixer", "FixerErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("parser", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sql", "SqlErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("xml", "XmlErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "LocalErrorInfo", hints()))
            .add(schema.runtime.types.VariantLabel.create("dummy", null, hints()))), hints(), null));
      // Same fields as AggregationExpr, except that iter is a ForExprVal.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggregationWithRefExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExprVal", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("aggrFunc", "AggrFunction", false, hints()))), hints(), null));
      // Same fields as CmpManyExpr, except that iter is a ForExprVal.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyWithRefExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("valueExpr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("iter", "ForExprVal", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("cmpKind", "CmpExprKind", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "CmpManyKind", false, hints()))), hints(), null));
      // forExpr carries a ForExpr, and ref carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForExprVal", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forExpr", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("ref", "string", hints()))), hints(), null));
      // An EnvRef plus a HierarchyExprKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("HierarchyExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "HierarchyExprKind", false, hints()))), hints(), null));
      // An EnvRefKind plus an EntityRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnvRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ref", "EnvRefKind", false, hints()))
            .add(schema.runtime.types.Field.create("type", "EntityRef", false, hints()))), hints(), null));
      // A text string plus a ValueExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueExprWithText", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))), hints(), null));
      // A ForExpr plus a SortOrder array.
      defs = defs.put(schema.runtime.types.TypeDef.create("OrderedForExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("sortOrder", "SortOrder", false, hints()))), hints(), null));
      // A single required relName string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("relName", "string", false, hints()))), hints(), null));
      // A RelRef plus an EqConds array.
      defs = defs.put(schema.runtime.types.TypeDef.create("UserDefRel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rel", "RelRef", false, hints()))
            .add(schema.runtime.types.Field.create("eqConds", "EqConds", false, hints()))), hints(), null));
      // Four payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggrFunction", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("sum", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("avg", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("max", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("min", null, hints()))), hints(), null));
      // Eleven labels. Only datePart carries a payload, a DatePart.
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
      // Thirteen labels. cmp carries a CmpExprKind, while dateDiff and dateAdd carry a DatePart.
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
      // Nine labels. Only userFunc carries a payload, a FunctionRef.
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
      // Six payload-less labels. BinaryExprKind.cmp, CmpManyExpr and CmpManyWithRefExpr use them.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("eq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("neq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("gt", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("lt", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("geq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("leq", null, hints()))), hints(), null));
      // Two payload-less labels, all and any.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("all", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("any", null, hints()))), hints(), null));
      // A DomainExpr plus a ValueExprWithText filter.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForEntity", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("domain", "DomainExpr", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExprWithText", false, hints()))), hints(), null));
      // Array of ForEntity, carried by ForExpr.forJoin.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForEntities", schema.runtime.types.Type.createArray("ForEntity"), hints(), null));
      // A GroupByForExpr, a GroupItems array and a ValueExpr filter.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupByExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "GroupByForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("groupItems", "GroupItems", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExpr", false, hints()))), hints(), null));
      // An int ref plus a ValueExpr filter.
      defs = defs.put(schema.runtime.types.TypeDef.create("IterGroupExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ref", "int", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExpr", false, hints()))), hints(), null));
      // A QueryFixerMsg plus a FixerErrorLocation.
      defs = defs.put(schema.runtime.types.TypeDef.create("FixerErrorInfo", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("msg", "QueryFixerMsg", false, hints()))
            .add(schema.runtime.types.Field.create("location", "FixerErrorLocation", false, hints()))), hints(), null));
      // Six labels. untyped and sqlQueryErr carry strings, and the rest carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("SqlErrorInfo", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("untyped", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("sqlQueryErr", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noRowsetWithMetaData", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("manyRowsetsWithMetaData", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("diffRowAndColSize", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noSqlQueryProduced", null, hints()))), hints(), null));
      // Twelve labels. Some carry a string, and the others carry nothing.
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
      // Six labels. The first three carry strings, and the last three carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalErrorInfo", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("wordyValueTooBig", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("wordyExpectNumber", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("folioExpectNumber", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("folioOnlyInsidePageHF", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("folioBeforePageOnlyInsidePageH", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("folioOnlyForNumberExpr", null, hints()))), hints(), null));
      // path carries a PathExpr, and level carries nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("HierarchyExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("path", "PathExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("level", null, hints()))), hints(), null));
      // param carries a string, and local carries a LocalEnvRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnvRefKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("param", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "LocalEnvRef", hints()))), hints(), null));
      // Array types of OrderExpr and EqCond respectively.
      defs = defs.put(schema.runtime.types.TypeDef.create("SortOrder", schema.runtime.types.Type.createArray("OrderExpr"), hints(), null));
      defs = defs.put(schema.runtime.types.TypeDef.create("EqConds", schema.runtime.types.Type.createArray("EqCond"), hints(), null));
      // Ten payload-less labels.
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
      // Four labels, carrying a LinkExpr, an EntityRef, a WhereDomain or a UserFunct.
      defs = defs.put(schema.runtime.types.TypeDef.create("DomainExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("link", "LinkExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("all", "EntityRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("where", "WhereDomain", hints()))
            .add(schema.runtime.types.VariantLabel.create("userFunct", "UserFunct", hints()))), hints(), null));
      // Two of ForExpr's labels with the same payloads, forEntity and iterGroup.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupByForExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forEntity", "ForEntity", hints()))
            .add(schema.runtime.types.VariantLabel.create("iterGroup", "IterGroupExpr", hints()))), hints(), null));
      // Array of GroupItem.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupItems", schema.runtime.types.Type.createArray("GroupItem"), hints(), null));
      // Nine labels, each carrying its own message struct or variant.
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
      // Three payload-less labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("FixerErrorLocation", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("expression", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("filter", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sortOrder", null, hints()))), hints(), null));
      // A pathElem ValueExpr plus a sep string.
      defs = defs.put(schema.runtime.types.TypeDef.create("PathExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pathElem", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("sep", "string", false, hints()))), hints(), null));
      // A ValueExprWithText plus an ascending flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("OrderExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExprWithText", false, hints()))
            .add(schema.runtime.types.Field.create("ascending", "boolean", false, hints()))), hints(), null));
      // Two required strings, col1 and col2.
      defs = defs.put(schema.runtime.types.TypeDef.create("EqCond", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("col1", "string", false, hints()))
            .add(schema.runtime.types.Field.create("col2", "string", false, hints()))), hints(), null));
      // An EnvRef plus a LinkPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("LinkExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))), hints(), null));
      // An EntityRef plus a condition ValueExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("WhereDomain", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("condition", "ValueExpr", false, hints()))), hints(), null));
      // A FunctionRef name plus a ValueExprs args list. Here args is required, unlike the optional
      // args in FunctionClipboardExt.
      defs = defs.put(schema.runtime.types.TypeDef.create("UserFunct", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "FunctionRef", false, hints()))
            .add(schema.runtime.types.Field.create("args", "ValueExprs", false, hints()))), hints(), null));
      // expr carries a ValueExpr, and entity carries a LinkPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupItem", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("expr", "ValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("entity", "LinkPath", hints()))), hints(), null));
      // A param string plus a ParamFixerMsgType.
      defs = defs.put(schema.runtime.types.TypeDef.create("ParamFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("param", "string", false, hints()))
            .add(schema.runtime.types.Field.create("type", "ParamFixerMsgType", false, hints()))), hints(), null));
      // Six labels. noSQLAccess and noSQLWhereAccess carry nothing, noAttrAccess carries an
      // AttributeFixerMsg, and the rest carry strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("PrivilegesFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noSQLAccess", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noSQLWhereAccess", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noFuncAccess", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noEntityAccess", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noAttrAccess", "AttributeFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("noGroupDefinition", "string", hints()))), hints(), null));
      // Two labels, both carrying strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionsFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noFunction", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("incorrectNumberOfArguments", "string", hints()))), hints(), null));
      // Two string-carrying labels plus a payload-less entityExpressionNotAllowed.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntitiesFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noEntity", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noReference", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("entityExpressionNotAllowed", null, hints()))), hints(), null));
      // Four labels. Two carry strings, one an RelationshipFixerMsg and one a JoinFixerMsg.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelationshipsFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noRelationship", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("unkRelationship", "RelationshipFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("noHierarchySupported", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("incorrectJoinColumnsType", "JoinFixerMsg", hints()))), hints(), null));
      // noAttribute carries an AttributeFixerMsg, and noSingularLink carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttributesFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noAttribute", "AttributeFixerMsg", hints()))
            .add(schema.runtime.types.VariantLabel.create("noSingularLink", "string", hints()))), hints(), null));
      // Ten labels, carrying an int, an ItemPosFixerMsg, an EntityItemPosFixerMsg or a string.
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
      // Five labels. The two noHierarchy labels carry nothing, and the other three carry strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExpressionsFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("noReference", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("noHierarchySupported", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("noHierarchyEnv", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("cyclicReference", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("illegalReference", "string", hints()))), hints(), null));
      // A single payload-less label, incorrect.
      defs = defs.put(schema.runtime.types.TypeDef.create("TypesFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("incorrect", null, hints()))), hints(), null));
      // unknownEntity carries a string, and the other two carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("ParamFixerMsgType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("unknownEntity", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("unknownValueParam", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("unknownEntityParam", null, hints()))), hints(), null));
      // Two required strings, entity and attribute. PrivilegesFixerMsgType, AttributesFixerMsgType
      // and JoinFixerMsg use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttributeFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "string", false, hints()))
            .add(schema.runtime.types.Field.create("attribute", "string", false, hints()))), hints(), null));
      // Two required strings, entity and relationship.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelationshipFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "string", false, hints()))
            .add(schema.runtime.types.Field.create("relationship", "string", false, hints()))), hints(), null));
      // Two AttributeFixerMsg fields, attr1 and attr2.
      defs = defs.put(schema.runtime.types.TypeDef.create("JoinFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("attr1", "AttributeFixerMsg", false, hints()))
            .add(schema.runtime.types.Field.create("attr2", "AttributeFixerMsg", false, hints()))), hints(), null));
      // Two required ints, stack and item.
      defs = defs.put(schema.runtime.types.TypeDef.create("ItemPosFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("stack", "int", false, hints()))
            .add(schema.runtime.types.Field.create("item", "int", false, hints()))), hints(), null));
      // An entity string plus an ItemPosFixerMsg pos.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityItemPosFixerMsg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "string", false, hints()))
            .add(schema.runtime.types.Field.create("pos", "ItemPosFixerMsg", false, hints()))), hints(), null));
      // Names the schema RSClipboard, the same name as the root variant defined above, and
      // attaches a Java hint made by JavaHint.createGenerateMeta to the whole schema.
      return schema.runtime.types.Schema.create("RSClipboard", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    /// <summary>
    /// Folds any number of hints into a HintArray, assigning each add result back to arr. A call
    /// with no arguments yields an empty array, which is what most definitions above pass.
    /// </summary>
    private static schema.runtime.types.HintArray hints(params schema.runtime.types.Hint[] list) {
      schema.runtime.types.HintArray arr = new schema.runtime.types.HintArray();
      for (int i = 0; i < list.Length; i++) {
        arr = arr.add(list[i]);
      }
      return arr;
    }

    /// <summary>
    /// Wraps an XmlHint as a general Hint, so that hints can mix XML and Java entries.
    /// </summary>
    private static schema.runtime.types.Hint xmlHint(schema.runtime.types.XmlHint hint) {
      return schema.runtime.types.Hint.createXml(hint);
    }

    /// <summary>
    /// Wraps a JavaHint as a general Hint.
    /// </summary>
    private static schema.runtime.types.Hint javaHint(schema.runtime.types.JavaHint hint) {
      return schema.runtime.types.Hint.createJava(hint);
    }

    /// <summary>
    /// Declares a primitive type whose only hint is a Java type hint built from the given simple
    /// type through PrimitiveTypeHint.mkJava(type, false).
    /// </summary>
    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
