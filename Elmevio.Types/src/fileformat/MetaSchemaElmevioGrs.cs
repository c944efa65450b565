/*
 * Builds the runtime schema named ElmevioGrs: a map of named type definitions, namely primitives,
 * structs with ordered fields, variants with labels, arrays and dictionaries. Record classes such
 * as ElmevioUfn expose this schema as their SCHEMA. createSchema starts from an empty TypeDefMap
 * and adds one TypeDef per put. Each definition names the types of its fields, labels or elements
 * by string, so definitions may refer forward and may nest recursively. The helpers hints,
 * xmlHint, javaHint and primitive only wrap runtime factory calls to keep the definitions short.
 * Apart from the SCHEMA field, nothing here holds state.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat {
  public class MetaSchemaElmevioGrs {

    /// <summary>
    /// The static initializer runs createSchema before any code can read SCHEMA. ElmevioUfn copies
    /// this same reference in its static constructor, so every holder shares one Schema object.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA = MetaSchemaElmevioGrs.createSchema();

    /// <summary>
    /// Holds no state; every member that does work is static.
    /// </summary>
    public MetaSchemaElmevioGrs() {
    }

    /// <summary>
    /// Each put returns the map that the next put extends, and the result is assigned back to defs
    /// every time. Types refer to each other by name string, so put order does not limit
    /// references: ElmevioGrs names ReportSchema, which is put later. Renaming a type means
    /// changing every string that names it, including ElmevioUfn.TYPE_NAME, which matches the
    /// ElmevioUfn definition here.
    /// </summary>
    private static schema.runtime.types.Schema createSchema() {
      // Empty map; every type of the schema is added below, and the finished map is passed to
      // Schema.create at the end.
      schema.runtime.types.TypeDefMap defs = schema.runtime.types.TypeDefMap.create();
      // The five scalar primitives go through primitive(), which attaches a Java simple-type hint.
      // Other definitions reach them by these exact names, for example Length.value is "double"
      // and IdentGenSeed.ix is "int".
      defs = defs.put(primitive("string", schema.runtime.types.JavaSimpleTypeHint.createString()));
      defs = defs.put(primitive("int", schema.runtime.types.JavaSimpleTypeHint.createInt()));
      defs = defs.put(primitive("long", schema.runtime.types.JavaSimpleTypeHint.createLong()));
      defs = defs.put(primitive("double", schema.runtime.types.JavaSimpleTypeHint.createDouble()));
      defs = defs.put(primitive("boolean", schema.runtime.types.JavaSimpleTypeHint.createBoolean()));
      // "binary" is built directly instead of through primitive(), so it carries a binary
      // primitive hint rather than a simple-type hint. RSChartImage.data and RSImage.data are the
      // fields that use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("binary", schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.createBinary()))), null));
      // ElmevioGrs is a struct with nine ordered fields. The third argument of Field.create marks
      // a field optional: ElmevioUfn's only field passes false, and its builder refuses to skip
      // it. Here dataLimits, oddl, oddlSchema, dataLimit and ufnFile are optional, and rpt, data,
      // args and server are required. The schema itself also carries the name ElmevioGrs.
      defs = defs.put(schema.runtime.types.TypeDef.create("ElmevioGrs", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rpt", "ReportSchema", false, hints()))
            .add(schema.runtime.types.Field.create("data", "TreeData", false, hints()))
            .add(schema.runtime.types.Field.create("dataLimits", "TreeDataLimits", true, hints()))
            .add(schema.runtime.types.Field.create("oddl", "ODDLCompact", true, hints()))
            .add(schema.runtime.types.Field.create("oddlSchema", "ODDLSchema", true, hints()))
            .add(schema.runtime.types.Field.create("args", "RSQueryArgs", false, hints()))
            .add(schema.runtime.types.Field.create("dataLimit", "DataLimit", true, hints()))
            .add(schema.runtime.types.Field.create("server", "DatabaseServerOption", false, hints()))
            .add(schema.runtime.types.Field.create("ufnFile", "UFNFilePath", true, hints()))), hints(), null));
      // Two required strings. Within this schema only ElmevioGrs.ufnFile refers to this type, and
      // that field is optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFNFilePath", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ufnPath", "string", false, hints()))
            .add(schema.runtime.types.Field.create("ufnFile", "string", false, hints()))), hints(), null));
      // Shares rpt, data, oddl and args with ElmevioGrs. It adds a required store tree of
      // StoreNodes and an optional ufs of UFSchemaCompact, which is the type ElmevioUfn wraps.
      defs = defs.put(schema.runtime.types.TypeDef.create("DataReport", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rpt", "ReportSchema", false, hints()))
            .add(schema.runtime.types.Field.create("data", "TreeData", false, hints()))
            .add(schema.runtime.types.Field.create("store", "StoreNodes", false, hints()))
            .add(schema.runtime.types.Field.create("oddl", "ODDLCompact", true, hints()))
            .add(schema.runtime.types.Field.create("args", "RSQueryArgs", false, hints()))
            .add(schema.runtime.types.Field.create("ufs", "UFSchemaCompact", true, hints()))), hints(), null));
      // Array of StoreNode. StoreNode.children is again StoreNodes, so the tree can nest to any
      // depth, and an empty array ends a branch.
      defs = defs.put(schema.runtime.types.TypeDef.create("StoreNodes", schema.runtime.types.Type.createArray("StoreNode"), hints(), null));
      // Each node holds a text, a clipboard option and its child nodes, all required.
      defs = defs.put(schema.runtime.types.TypeDef.create("StoreNode", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("clipboardOpt", "RSClipboardOption", false, hints()))
            .add(schema.runtime.types.Field.create("children", "StoreNodes", false, hints()))), hints(), null));
      // Variant with two labels: none carries no value (null payload type), and clipboard carries
      // an RSClipboardOld.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSClipboardOption", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("clipboard", "RSClipboardOld", hints()))), hints(), null));
      // Matches the ElmevioUfn class: one required field, ufn, at index 0. That is why
      // ElmevioUfn.FieldTraverser accepts only index 0 and Constr.done requires next == 1. Adding
      // a field here needs matching changes in that class.
      defs = defs.put(schema.runtime.types.TypeDef.create("ElmevioUfn", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ufn", "UFSchemaCompact", false, hints()))), hints(), null));
      // Pairs a report repository with a UFSchemaCompact; both fields are required.
      defs = defs.put(schema.runtime.types.TypeDef.create("ReportRepositoryFile", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rep", "ReportRepository", false, hints()))
            .add(schema.runtime.types.Field.create("ufn", "UFSchemaCompact", false, hints()))), hints(), null));
      // Report definition with eight required fields. It covers page size, margin, the main
      // RSContent, report headers, entity parameters (a dictionary), an identifier seed, a default
      // horizontal tab size and query value parameters.
      defs = defs.put(schema.runtime.types.TypeDef.create("ReportSchema", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pageSize", "PageDim", false, hints()))
            .add(schema.runtime.types.Field.create("margin", "RSMargin", false, hints()))
            .add(schema.runtime.types.Field.create("content", "RSContent", false, hints()))
            .add(schema.runtime.types.Field.create("headers", "RSReportHeaders", false, hints()))
            .add(schema.runtime.types.Field.create("entityParams", "RSEntityParams", false, hints()))
            .add(schema.runtime.types.Field.create("seed", "IdentGenSeed", false, hints()))
            .add(schema.runtime.types.Field.create("defHTabSize", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("valueParams", "RSQueryValueParams", false, hints()))), hints(), null));
      // Width and height as Length values plus an orientation variant; all three are required.
      defs = defs.put(schema.runtime.types.TypeDef.create("PageDim", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("height", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("orient", "RSPageOrient", false, hints()))), hints(), null));
      // Two labels, neither carrying a value.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSPageOrient", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("portrait", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("landscape", null, hints()))), hints(), null));
      // A titled reference to an entity, with an optional ValueExpr for display.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSEntityParam", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("title", "string", false, hints()))
            .add(schema.runtime.types.Field.create("ref", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("displayExpr", "ValueExpr", true, hints()))), hints(), null));
      // createDictExtKey builds a dictionary whose values are RSEntityParam.
      // ReportSchema.entityParams and ClipboardDataContextOld.params use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSEntityParams", schema.runtime.types.Type.createDictExtKey("RSEntityParam"), hints(), null));
      // Top and bottom spacing are required. first and last are optional HeaderFooter values,
      // while normal is required.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSReportHeaders", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("topSpace", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("bottomSpace", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("first", "HeaderFooter", true, hints()))
            .add(schema.runtime.types.Field.create("last", "HeaderFooter", true, hints()))
            .add(schema.runtime.types.Field.create("normal", "HeaderFooter", false, hints()))), hints(), null));
      // Both parts are required here. RSHeaderFooter, defined further down, has the same field
      // names but makes both optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("HeaderFooter", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("header", "RSContent", false, hints()))
            .add(schema.runtime.types.Field.create("footer", "RSContent", false, hints()))), hints(), null));
      // A prefix string and an int counter, held by ReportSchema.seed.
      defs = defs.put(schema.runtime.types.TypeDef.create("IdentGenSeed", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("prefix", "string", false, hints()))
            .add(schema.runtime.types.Field.create("ix", "int", false, hints()))), hints(), null));
      // Central content node. RSContent holds modifiers, links and elements; elements can be
      // grids, tables or iterators whose cells and bodies hold RSContent again, so content nests
      // to any depth. ReportSchema, headers, cells, iterators and the clipboard types all use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContent", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("contentModifiers", "RSContentModifierArray", false, hints()))
            .add(schema.runtime.types.Field.create("links", "RSContentLinks", false, hints()))
            .add(schema.runtime.types.Field.create("elems", "RSContentElems", false, hints()))), hints(), null));
      // Array of RSContentLink; an empty array means the content has no links.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentLinks", schema.runtime.types.Type.createArray("RSContentLink"), hints(), null));
      // Four required fields: a title, an RSCondSel selection, a target path of strings
      // (ReposedReportPath) and link parameters. externalLink is optional and carries an
      // ExprWithId.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentLink", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("title", "string", false, hints()))
            .add(schema.runtime.types.Field.create("selection", "RSCondSel", false, hints()))
            .add(schema.runtime.types.Field.create("destRep", "ReposedReportPath", false, hints()))
            .add(schema.runtime.types.Field.create("params", "RSLinkParams", false, hints()))
            .add(schema.runtime.types.Field.create("externalLink", "ExprWithId", true, hints()))), hints(), null));
      // Array of RSLinkParam.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSLinkParams", schema.runtime.types.Type.createArray("RSLinkParam"), hints(), null));
      // A parameter name, an id string and an expression variant, all required.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSLinkParam", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("paramName", "string", false, hints()))
            .add(schema.runtime.types.Field.create("id", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "RSLinkParamExpr", false, hints()))), hints(), null));
      // identExpr carries an IdentExpr; valueExpr carries an ExprKind, which is the same payload
      // that ExprWithId.expr holds.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSLinkParamExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("identExpr", "IdentExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("valueExpr", "ExprKind", hints()))), hints(), null));
      // A report path stored as an array of strings, used by RSContentLink.destRep.
      defs = defs.put(schema.runtime.types.TypeDef.create("ReposedReportPath", schema.runtime.types.Type.createArray("string"), hints(), null));
      // Array of RSContentModifier, held by RSContent.contentModifiers.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentModifierArray", schema.runtime.types.Type.createArray("RSContentModifier"), hints(), null));
      // A titled modifier with four required fields: an Expr, an RSCondSel that picks where it
      // applies, and an RSStyleModifier describing the change.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentModifier", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("title", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "Expr", false, hints()))
            .add(schema.runtime.types.Field.create("selection", "RSCondSel", false, hints()))
            .add(schema.runtime.types.Field.create("modifier", "RSStyleModifier", false, hints()))), hints(), null));
      // Five labels. grid and gridCells both carry RSGridCondSel, so for those two only the label
      // tells them apart; normal, table and iter each have their own payload type.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSCondSel", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("normal", "RSNormalCondSel", hints()))
            .add(schema.runtime.types.VariantLabel.create("grid", "RSGridCondSel", hints()))
            .add(schema.runtime.types.VariantLabel.create("gridCells", "RSGridCondSel", hints()))
            .add(schema.runtime.types.VariantLabel.create("table", "RSTableCondSel", hints()))
            .add(schema.runtime.types.VariantLabel.create("iter", "RSIterCondSel", hints()))), hints(), null));
      // A begin and an end RSSelPtr.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSNormalCondSel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("begin", "RSSelPtr", false, hints()))
            .add(schema.runtime.types.Field.create("end", "RSSelPtr", false, hints()))), hints(), null));
      // pos plus begin and end grid pointers. RSTableCondSel and RSIterCondSel follow the same
      // pos/begin/end layout with their own pointer types.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridCondSel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("begin", "RSGridSelPtr", false, hints()))
            .add(schema.runtime.types.Field.create("end", "RSGridSelPtr", false, hints()))), hints(), null));
      // Same layout as the grid selection, but the bounds are RSTableSelPtr (row and col ints).
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCondSel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("begin", "RSTableSelPtr", false, hints()))
            .add(schema.runtime.types.Field.create("end", "RSTableSelPtr", false, hints()))), hints(), null));
      // Same layout, but the bounds are RSIterRow labels, so a range runs between row kinds such
      // as header and footer.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSIterCondSel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("begin", "RSIterRow", false, hints()))
            .add(schema.runtime.types.Field.create("end", "RSIterRow", false, hints()))), hints(), null));
      // An int position plus a variant saying which kind of element the pointer lands in.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSelPtr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("elemPtr", "RSSelElemPtr", false, hints()))), hints(), null));
      // Six labels. tableRow carries an int, gridRow and iter both carry RSIterRow, par carries
      // RSSelParPtr, and pageBr and chart carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSelElemPtr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("par", "RSSelParPtr", hints()))
            .add(schema.runtime.types.VariantLabel.create("tableRow", "int", hints()))
            .add(schema.runtime.types.VariantLabel.create("gridRow", "RSIterRow", hints()))
            .add(schema.runtime.types.VariantLabel.create("iter", "RSIterRow", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageBr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("chart", null, hints()))), hints(), null));
      // parEnd carries nothing, textElem carries a text pointer, and otherElem carries an int.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSelParPtr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("parEnd", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("textElem", "RSSelTextPtr", hints()))
            .add(schema.runtime.types.VariantLabel.create("otherElem", "int", hints()))), hints(), null));
      // Two ints: the element position inside the paragraph and the character position inside that
      // element.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSSelTextPtr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("parElemPos", "int", false, hints()))
            .add(schema.runtime.types.Field.create("charPos", "int", false, hints()))), hints(), null));
      // Five payload-free labels, used by grid pointers, iterator selections and RSSelElemPtr.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSIterRow", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("header", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("pageHeader", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("detail", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("pageFooter", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("footer", null, hints()))), hints(), null));
      // A column index plus an RSIterRow label for the row kind.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridSelPtr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("col", "int", false, hints()))
            .add(schema.runtime.types.Field.create("row", "RSIterRow", false, hints()))), hints(), null));
      // Row and column as plain ints.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableSelPtr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("row", "int", false, hints()))
            .add(schema.runtime.types.Field.create("col", "int", false, hints()))), hints(), null));
      // fontStyle is required; align, margin and isHidden are optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSStyleModifier", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fontStyle", "RSFontModifier", false, hints()))
            .add(schema.runtime.types.Field.create("align", "RSHAlign", true, hints()))
            .add(schema.runtime.types.Field.create("margin", "RSMargin", true, hints()))
            .add(schema.runtime.types.Field.create("isHidden", "boolean", true, hints()))), hints(), null));
      // All eleven fields are optional. The field names match RSFont, where all but density are
      // required, so an absent field here means that property is not part of the modifier.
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
      // Array of RSContentElem; RSContent.elems holds it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentElems", schema.runtime.types.Type.createArray("RSContentElem"), hints(), null));
      // Seven labels. pageBr carries nothing, and chart and vchart carry the two separate chart
      // structs RSChart and RSVChart.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSContentElem", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("par", "RSPar", hints()))
            .add(schema.runtime.types.VariantLabel.create("table", "RSTable", hints()))
            .add(schema.runtime.types.VariantLabel.create("grid", "RSGrid", hints()))
            .add(schema.runtime.types.VariantLabel.create("iter", "RSIter", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageBr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("chart", "RSChart", hints()))
            .add(schema.runtime.types.VariantLabel.create("vchart", "RSVChart", hints()))), hints(), null));
      // Eleven required fields. padding and margin share the RSMargin type. elems holds the runs
      // of text and other inline elements, and hTabPos holds the tab stops.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSPar", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("font", "RSFont", false, hints()))
            .add(schema.runtime.types.Field.create("hTabPos", "RSHTabPosArray", false, hints()))
            .add(schema.runtime.types.Field.create("padding", "RSMargin", false, hints()))
            .add(schema.runtime.types.Field.create("margin", "RSMargin", false, hints()))
            .add(schema.runtime.types.Field.create("border", "RSParBorder", false, hints()))
            .add(schema.runtime.types.Field.create("align", "RSTextAlign", false, hints()))
            .add(schema.runtime.types.Field.create("direction", "RSDirection", false, hints()))
            .add(schema.runtime.types.Field.create("lineSpacing", "RSLineSpacing", false, hints()))
            .add(schema.runtime.types.Field.create("indent", "RSTextIndent", false, hints()))
            .add(schema.runtime.types.Field.create("elems", "RSParElems", false, hints()))
            .add(schema.runtime.types.Field.create("addBorderThickness", "boolean", false, hints()))), hints(), null));
      // Array of RSParElem, held by RSPar.elems.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSParElems", schema.runtime.types.Type.createArray("RSParElem"), hints(), null));
      // Array of tab stops; RSPar.hTabPos holds it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHTabPosArray", schema.runtime.types.Type.createArray("RSHTabPos"), hints(), null));
      // A tab stop: an alignment kind and a Length position.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHTabPos", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("kind", "RSHPosType", false, hints()))
            .add(schema.runtime.types.Field.create("pos", "Length", false, hints()))), hints(), null));
      // left, right and center with no payloads. RSHAlign has the same names in a different order,
      // but the two are separate types.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHPosType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("left", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("right", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("center", null, hints()))), hints(), null));
      // Every paragraph element has its own RSFont next to the kind-specific variant.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSParElem", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("font", "RSFont", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "RSParElemKind", false, hints()))), hints(), null));
      // Seven labels. text carries a string, expr a FormatExpr, image an RSImage and anchor an
      // RSAnchorData; br, hTab and nbsp carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSParElemKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("text", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("expr", "FormatExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("br", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("hTab", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("nbsp", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("image", "RSImage", hints()))
            .add(schema.runtime.types.VariantLabel.create("anchor", "RSAnchorData", hints()))), hints(), null));
      // A single required label string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSAnchorData", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("label", "string", false, hints()))), hints(), null));
      // Both parts are optional, unlike HeaderFooter. RSIterHeaders.normal uses this type.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHeaderFooter", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("header", "RSContent", true, hints()))
            .add(schema.runtime.types.Field.create("footer", "RSContent", true, hints()))), hints(), null));
      // Optional header and footer, both of type RSPageHeader.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSPageHeaderFooter", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("header", "RSPageHeader", true, hints()))
            .add(schema.runtime.types.Field.create("footer", "RSPageHeader", true, hints()))), hints(), null));
      // A required always flag beside the RSContent of the header.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSPageHeader", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("always", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("header", "RSContent", false, hints()))), hints(), null));
      // An iterator block: an IterRef naming its source, the RSContent repeated for it, and its
      // headers.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSIter", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("baseRef", "IterRef", false, hints()))
            .add(schema.runtime.types.Field.create("content", "RSContent", false, hints()))
            .add(schema.runtime.types.Field.create("headers", "RSIterHeaders", false, hints()))), hints(), null));
      // Groups the optional normal header/footer with the page-level header/footer.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSIterHeaders", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("normal", "RSHeaderFooter", false, hints()))
            .add(schema.runtime.types.Field.create("page", "RSPageHeaderFooter", false, hints()))), hints(), null));
      // Twelve fields. Only normalHeader, normalFooter, pageHeader and pageFooter are optional.
      // The two normal parts use RSGridHeader, and the two page parts use RSGridPageHeader, which
      // wraps an RSGridHeader with an always flag.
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
      // Four border-line arrays, each tagged with the XML no-inline hint. RSGridHeader and RSTable
      // tag their border fields the same way, while RSParBorder uses single lines and no hint.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridBorder", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("top", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("middle", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("bottom", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("vertical", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))), hints(), null));
      // Array of RSGridColumn, held by RSGrid.columns.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridColumns", schema.runtime.types.Type.createArray("RSGridColumn"), hints(), null));
      // width is optional; detail is required and holds the column's RSCell.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridColumn", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "Length", true, hints()))
            .add(schema.runtime.types.Field.create("detail", "RSCell", false, hints()))), hints(), null));
      // The required always flag beside an RSGridHeader.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridPageHeader", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("always", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("header", "RSGridHeader", false, hints()))), hints(), null));
      // Header cells plus horizontal and vertical border arrays, both with the no-inline hint.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSGridHeader", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("cells", "RSCells", false, hints()))
            .add(schema.runtime.types.Field.create("horizBorders", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("vertBorders", "RSBorderLines", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))), hints(), null));
      // Array of RSCell, used by RSGridHeader.cells.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSCells", schema.runtime.types.Type.createArray("RSCell"), hints(), null));
      // Vertical alignment, a Color background and an RSContent body, which lets cells hold nested
      // content.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSCell", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("vAlign", "RSVAlign", false, hints()))
            .add(schema.runtime.types.Field.create("bgColor", "Color", false, hints()))
            .add(schema.runtime.types.Field.create("content", "RSContent", false, hints()))), hints(), null));
      // Eight required fields. Both border fields are RSBorderLinesArray, an array of arrays with
      // the no-inline hint; cols and rows hold the column widths and the cell grid.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTable", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("hAlign", "RSHAlign", false, hints()))
            .add(schema.runtime.types.Field.create("indent", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("margin", "RSMargin", false, hints()))
            .add(schema.runtime.types.Field.create("horizBorders", "RSBorderLinesArray", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("vertBorders", "RSBorderLinesArray", false, hints(xmlHint(schema.runtime.types.XmlHint.createNoInline()))))
            .add(schema.runtime.types.Field.create("cols", "RSTableCols", false, hints()))
            .add(schema.runtime.types.Field.create("rows", "RSTableRows", false, hints()))
            .add(schema.runtime.types.Field.create("addBorderThickness", "boolean", false, hints()))), hints(), null));
      // Array of RSBorderLines, which is itself an array of RSBorderLine, so tables keep two
      // levels of border lines.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSBorderLinesArray", schema.runtime.types.Type.createArray("RSBorderLines"), hints(), null));
      // Array of RSBorderLine; grids use one level of it per border field.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSBorderLines", schema.runtime.types.Type.createArray("RSBorderLine"), hints(), null));
      // Four required Length sides. Paragraphs, tables, grids, report margins and style modifiers
      // all use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSMargin", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("left", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("right", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("top", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("bottom", "Length", false, hints()))), hints(), null));
      // Array of RSTableCol.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCols", schema.runtime.types.Type.createArray("RSTableCol"), hints(), null));
      // A single optional width; an absent width leaves the column without a stored size.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCol", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "Length", true, hints()))), hints(), null));
      // Array of RSTableRow.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableRows", schema.runtime.types.Type.createArray("RSTableRow"), hints(), null));
      // One row holding its cells.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableRow", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("cells", "RSTableCells", false, hints()))), hints(), null));
      // Array of RSTableCell.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCells", schema.runtime.types.Type.createArray("RSTableCell"), hints(), null));
      // colspan and rowspan as ints around a required RSCell.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTableCell", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("colspan", "int", false, hints()))
            .add(schema.runtime.types.Field.create("rowspan", "int", false, hints()))
            .add(schema.runtime.types.Field.create("cell", "RSCell", false, hints()))), hints(), null));
      // left, center and right, none carrying a value.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSHAlign", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("left", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("center", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("right", null, hints()))), hints(), null));
      // Same three labels as RSHAlign plus justify, kept as a separate type for paragraph text.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTextAlign", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("left", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("center", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("right", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("justify", null, hints()))), hints(), null));
      // Two payload-free directions.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSDirection", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("leftToRight", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rightToLeft", null, hints()))), hints(), null));
      // multiple carries a double, while accurate and atLeast carry a Length, so the label decides
      // how the value is read.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSLineSpacing", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("multiple", "double", hints()))
            .add(schema.runtime.types.VariantLabel.create("accurate", "Length", hints()))
            .add(schema.runtime.types.VariantLabel.create("atLeast", "Length", hints()))), hints(), null));
      // none carries nothing; firstLine and hanging each carry a Length.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSTextIndent", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("firstLine", "Length", hints()))
            .add(schema.runtime.types.VariantLabel.create("hanging", "Length", hints()))), hints(), null));
      // top, bottom and middle, payload-free.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVAlign", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("top", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("bottom", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("middle", null, hints()))), hints(), null));
      // Twelve fields, and only density is optional; newDensity is a separate required Length.
      // Paragraphs, paragraph elements, chart labels and axis value labels all use this type.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSFont", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fontName", "string", false, hints()))
            .add(schema.runtime.types.Field.create("fontSize", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("density", "Length", true, hints()))
            .add(schema.runtime.types.Field.create("newDensity", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("color", "Color", false, hints()))
            .add(schema.runtime.types.Field.create("bgColor", "Color", false, hints()))
            .add(schema.runtime.types.Field.create("bold", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("italic", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("strike", "Strike", false, hints()))
            .add(schema.runtime.types.Field.create("subSup", "SubSup", false, hints()))
            .add(schema.runtime.types.Field.create("underline", "Underline", false, hints()))
            .add(schema.runtime.types.Field.create("shade", "Shade", false, hints()))), hints(), null));
      // Four single RSBorderLine sides, all required and without XML hints.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSParBorder", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("left", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("right", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("top", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("bottom", "RSBorderLine", false, hints()))), hints(), null));
      // Four labels: global carries a VarRef, local a LocalExpr, error a string and exprWithId an
      // ExprWithId. Through exprWithId this type reaches ExprKind, the newer-named variant below.
      defs = defs.put(schema.runtime.types.TypeDef.create("Expr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("global", "VarRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "LocalExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("exprWithId", "ExprWithId", hints()))), hints(), null));
      // An Expr paired with how to format it.
      defs = defs.put(schema.runtime.types.TypeDef.create("FormatExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "Expr", false, hints()))
            .add(schema.runtime.types.Field.create("formatting", "Formatting", false, hints()))), hints(), null));
      // An ExprFormat plus a BreakSymbolFormat, both required.
      defs = defs.put(schema.runtime.types.TypeDef.create("Formatting", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("format", "ExprFormat", false, hints()))
            .add(schema.runtime.types.Field.create("breakSymbol", "BreakSymbolFormat", false, hints()))), hints(), null));
      // A text string plus the LocalExprKind variant.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "LocalExprKind", false, hints()))), hints(), null));
      // Five labels. Only folioSum carries a value (FolioSum); pageNr, pagesCount, rowNr and
      // rowsCount carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("folioSum", "FolioSum", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageNr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("pagesCount", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowNr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowsCount", null, hints()))), hints(), null));
      // Same layout as LocalExpr, but its kind is NewLocalExprKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("NewLocalExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "NewLocalExprKind", false, hints()))), hints(), null));
      // Eight labels: the five of LocalExprKind, with folioSum carrying NewFolioSum instead, plus
      // wordy, evenRow and oddRow.
      defs = defs.put(schema.runtime.types.TypeDef.create("NewLocalExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("folioSum", "NewFolioSum", hints()))
            .add(schema.runtime.types.VariantLabel.create("pageNr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("pagesCount", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowNr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowsCount", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("wordy", "Wordy", hints()))
            .add(schema.runtime.types.VariantLabel.create("evenRow", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("oddRow", null, hints()))), hints(), null));
      // Three required VarRef fields, plus an optional format string and an optional language.
      defs = defs.put(schema.runtime.types.TypeDef.create("Wordy", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("value", "VarRef", false, hints()))
            .add(schema.runtime.types.Field.create("majorText", "VarRef", false, hints()))
            .add(schema.runtime.types.Field.create("minorText", "VarRef", false, hints()))
            .add(schema.runtime.types.Field.create("formatText", "string", true, hints()))
            .add(schema.runtime.types.Field.create("textLang", "WordyLang", true, hints()))), hints(), null));
      // Four payload-free language labels: pl, en, fr and de.
      defs = defs.put(schema.runtime.types.TypeDef.create("WordyLang", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("pl", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("en", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("fr", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("de", null, hints()))), hints(), null));
      // Three labels. global carries RSQueryVarRef directly instead of a VarRef, local carries
      // NewLocalExpr, and error carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("global", "RSQueryVarRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "NewLocalExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", "string", hints()))), hints(), null));
      // An id string plus an ExprKind, used by Expr.exprWithId and RSContentLink.externalLink.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprWithId", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("id", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ExprKind", false, hints()))), hints(), null));
      // Like FolioSum, but its expr is an RSQueryVarRef instead of a VarRef; both share
      // FolioSumKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("NewFolioSum", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "RSQueryVarRef", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "FolioSumKind", false, hints()))), hints(), null));
      // An identifier string plus the query reference it resolves to.
      defs = defs.put(schema.runtime.types.TypeDef.create("VarRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ident", "string", false, hints()))
            .add(schema.runtime.types.Field.create("query", "RSQueryVarRef", false, hints()))), hints(), null));
      // Same layout as VarRef with an RSQueryBaseRef query. RSIter, RSGrid, RSChart and RSVChart
      // use it as baseRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("IterRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ident", "string", false, hints()))
            .add(schema.runtime.types.Field.create("query", "RSQueryBaseRef", false, hints()))), hints(), null));
      // A VarRef expression plus a FolioSumKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("FolioSum", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "VarRef", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "FolioSumKind", false, hints()))), hints(), null));
      // Three payload-free labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("FolioSumKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("curPage", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("beforePage", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("beforeNextPage", null, hints()))), hints(), null));
      // Seven labels. number and percent both carry BaseNumberFormat, so only the label separates
      // them; deprecatedDatetime carries a string, while datetimeNew carries a DateFormat struct.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("plain", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("deprecatedDatetime", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("number", "BaseNumberFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("percent", "BaseNumberFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("price", "PriceFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("enum", "EnumFormat", hints()))
            .add(schema.runtime.types.VariantLabel.create("datetimeNew", "DateFormat", hints()))), hints(), null));
      // A datetime pattern string, a calendar kind and a digit style.
      defs = defs.put(schema.runtime.types.TypeDef.create("DateFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("datetime", "string", false, hints()))
            .add(schema.runtime.types.Field.create("calendar", "CalendarKind", false, hints()))
            .add(schema.runtime.types.Field.create("numberFormat", "NumberFormat", false, hints()))), hints(), null));
      // Two payload-free calendar labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("CalendarKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("gregorian", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("persian", null, hints()))), hints(), null));
      // Three payload-free digit styles, shared by DateFormat and BaseNumberFormat.
      defs = defs.put(schema.runtime.types.TypeDef.create("NumberFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("european", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("arabicIndic", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("easternArabicIndic", null, hints()))), hints(), null));
      // Four required fields: a separator string, an int count of digits after it, a grouping
      // variant and a digit style.
      defs = defs.put(schema.runtime.types.TypeDef.create("BaseNumberFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("digtSep", "string", false, hints()))
            .add(schema.runtime.types.Field.create("digtsAfterSep", "int", false, hints()))
            .add(schema.runtime.types.Field.create("grouping", "GroupFormat", false, hints()))
            .add(schema.runtime.types.Field.create("numberFormat", "NumberFormat", false, hints()))), hints(), null));
      // none carries nothing; group carries an int.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("group", "int", hints()))), hints(), null));
      // A currency string (field curency) wrapping a BaseNumberFormat (field numer).
      defs = defs.put(schema.runtime.types.TypeDef.create("PriceFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("curency", "string", false, hints()))
            .add(schema.runtime.types.Field.create("numer", "BaseNumberFormat", false, hints()))), hints(), null));
      // A list of key/value pairs plus what to show when no key matches.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumFormat", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("values", "EnumValues", false, hints()))
            .add(schema.runtime.types.Field.create("defaultValue", "EnumDefault", false, hints()))), hints(), null));
      // none carries nothing; value carries the fallback string.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumDefault", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("value", "string", hints()))), hints(), null));
      // An array of EnumValue whose Java hint, mkDictionary, names key, which is the first field
      // of EnumValue.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumValues", schema.runtime.types.Type.createArray("EnumValue"), hints(javaHint(schema.runtime.types.JavaHint.mkDictionary("key"))), null));
      // Two required strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnumValue", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("key", "string", false, hints()))
            .add(schema.runtime.types.Field.create("value", "string", false, hints()))), hints(), null));
      // none and default carry nothing; define carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("BreakSymbolFormat", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("default", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("define", "string", hints()))), hints(), null));
      // Twenty required fields. Width, height and indent are Length values, unlike RSChart's int
      // sizes. Background, title and legend areas share RSAreaFill, and the two grid walls share
      // RSVGridWall.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChart", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("title", "RSVChartTitle", false, hints()))
            .add(schema.runtime.types.Field.create("width", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("height", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("type", "RSChartType", false, hints()))
            .add(schema.runtime.types.Field.create("baseRef", "IterRef", false, hints()))
            .add(schema.runtime.types.Field.create("series", "RSVChartSerieArray", false, hints()))
            .add(schema.runtime.types.Field.create("xLabels", "RSVChartLabels", false, hints()))
            .add(schema.runtime.types.Field.create("background", "RSAreaFill", false, hints()))
            .add(schema.runtime.types.Field.create("dataArea", "RSVChartDataArea", false, hints()))
            .add(schema.runtime.types.Field.create("legend", "RSVChartLegend", false, hints()))
            .add(schema.runtime.types.Field.create("axes", "RSVChartAxes", false, hints()))
            .add(schema.runtime.types.Field.create("valueRange", "RSVRange", false, hints()))
            .add(schema.runtime.types.Field.create("autoscale", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("is3D", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("limit", "ChartDataSizeLimit", false, hints()))
            .add(schema.runtime.types.Field.create("rotation", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("vGridWall", "RSVGridWall", false, hints()))
            .add(schema.runtime.types.Field.create("hGridWall", "RSVGridWall", false, hints()))
            .add(schema.runtime.types.Field.create("hAlign", "RSHAlign", false, hints()))
            .add(schema.runtime.types.Field.create("indent", "Length", false, hints()))), hints(), null));
      // A visibility flag, a label and an area fill.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartTitle", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("title", "RSVChartLabel", false, hints()))
            .add(schema.runtime.types.Field.create("areaStyle", "RSAreaFill", false, hints()))), hints(), null));
      // A text with its own RSFont. Chart titles, series labels and axis labels all use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartLabel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("font", "RSFont", false, hints()))), hints(), null));
      // Four payload-free chart kinds, shared by RSVChart and RSChart.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("pie", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("bar", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("stackedBar", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("line", null, hints()))), hints(), null));
      // Array of RSVChartSerie.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartSerieArray", schema.runtime.types.Type.createArray("RSVChartSerie"), hints(), null));
      // Expression, line style, fill color and label, all required.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartSerie", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "Expr", false, hints()))
            .add(schema.runtime.types.Field.create("lineStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("fillColor", "RSVChartSerieColor", false, hints()))
            .add(schema.runtime.types.Field.create("label", "RSVChartLabel", false, hints()))), hints(), null));
      // A color choice plus an isAlpha flag; used for series fills and grid walls.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartSerieColor", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("color", "RSChartSerieColor", false, hints()))
            .add(schema.runtime.types.Field.create("isAlpha", "boolean", false, hints()))), hints(), null));
      // default carries nothing; custom carries a string. RSChartSerie.color uses it directly,
      // without the isAlpha wrapper.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartSerieColor", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("default", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("custom", "string", hints()))), hints(), null));
      // A single FormatExpr, whereas RSChartLabels pairs a plain Expr with a color string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartLabels", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "FormatExpr", false, hints()))), hints(), null));
      // A background variant plus a border line.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSAreaFill", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("background", "RSVChartBackground", false, hints()))
            .add(schema.runtime.types.Field.create("borderLine", "RSBorderLine", false, hints()))), hints(), null));
      // color carries a Color, gradient a Gradient and image an RSChartImage.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartBackground", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("color", "Color", hints()))
            .add(schema.runtime.types.VariantLabel.create("gradient", "Gradient", hints()))
            .add(schema.runtime.types.VariantLabel.create("image", "RSChartImage", hints()))), hints(), null));
      // Two color strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("Gradient", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("color1", "string", false, hints()))
            .add(schema.runtime.types.Field.create("color2", "string", false, hints()))), hints(), null));
      // Int width (field heigth for the height) and binary data. RSVChartBackground and
      // RSChartBackground both use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartImage", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "int", false, hints()))
            .add(schema.runtime.types.Field.create("heigth", "int", false, hints()))
            .add(schema.runtime.types.Field.create("data", "binary", false, hints()))), hints(), null));
      // A fill, horizontal and vertical grid line styles, and a visibility flag for each grid.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartDataArea", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("background", "RSAreaFill", false, hints()))
            .add(schema.runtime.types.Field.create("hGridStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("vGridStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("hGridVisible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("vGridVisible", "boolean", false, hints()))), hints(), null));
      // A visibility flag, a position and an area fill.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartLegend", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("pos", "RSChartLegendPos", false, hints()))
            .add(schema.runtime.types.Field.create("areaStyle", "RSAreaFill", false, hints()))), hints(), null));
      // right and left, payload-free, shared with RSChartLegend.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartLegendPos", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("right", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("left", null, hints()))), hints(), null));
      // Separate x and y axes of the same type.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartAxes", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("x", "RSVChartAxe", false, hints()))
            .add(schema.runtime.types.Field.create("y", "RSVChartAxe", false, hints()))), hints(), null));
      // Only label is optional; the other four fields are required.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVChartAxe", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("label", "RSVChartLabel", true, hints()))
            .add(schema.runtime.types.Field.create("lineStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("valueLabelStyle", "RSFont", false, hints()))
            .add(schema.runtime.types.Field.create("labelVisible", "boolean", false, hints()))), hints(), null));
      // min, max and unit are each an RSVRangeValue, so every bound can be auto or a number on its
      // own.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVRange", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("min", "RSVRangeValue", false, hints()))
            .add(schema.runtime.types.Field.create("max", "RSVRangeValue", false, hints()))
            .add(schema.runtime.types.Field.create("unit", "RSVRangeValue", false, hints()))), hints(), null));
      // auto carries nothing; value carries a double.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVRangeValue", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("auto", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("value", "double", hints()))), hints(), null));
      // nolimit carries nothing; limit carries an int.
      defs = defs.put(schema.runtime.types.TypeDef.create("ChartDataSizeLimit", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("nolimit", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("limit", "int", hints()))), hints(), null));
      // A fill color, a line style and a transparency flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSVGridWall", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fillColor", "RSVChartSerieColor", false, hints()))
            .add(schema.runtime.types.Field.create("lineStyle", "RSBorderLine", false, hints()))
            .add(schema.runtime.types.Field.create("transparent", "boolean", false, hints()))), hints(), null));
      // Sixteen required fields. Sizes appear twice, as int width and height and as widthLength
      // and heightLength Length values; indentLength is a Length.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChart", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("title", "string", false, hints()))
            .add(schema.runtime.types.Field.create("extendedTitle", "RSChartTitle", false, hints()))
            .add(schema.runtime.types.Field.create("width", "int", false, hints()))
            .add(schema.runtime.types.Field.create("widthLength", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("height", "int", false, hints()))
            .add(schema.runtime.types.Field.create("heightLength", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("type", "RSChartType", false, hints()))
            .add(schema.runtime.types.Field.create("baseRef", "IterRef", false, hints()))
            .add(schema.runtime.types.Field.create("series", "RSChartSerieArray", false, hints()))
            .add(schema.runtime.types.Field.create("xLabels", "RSChartLabels", false, hints()))
            .add(schema.runtime.types.Field.create("background", "RSChartBackground", false, hints()))
            .add(schema.runtime.types.Field.create("legend", "RSChartLegend", false, hints()))
            .add(schema.runtime.types.Field.create("axes", "RSChartAxes", false, hints()))
            .add(schema.runtime.types.Field.create("valueRange", "RSValueRange", false, hints()))
            .add(schema.runtime.types.Field.create("hAlign", "RSHAlign", false, hints()))
            .add(schema.runtime.types.Field.create("indentLength", "Length", false, hints()))), hints(), null));
      // A visibility flag and a color string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartTitle", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("titleColor", "string", false, hints()))), hints(), null));
      // Array of RSChartSerie.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartSerieArray", schema.runtime.types.Type.createArray("RSChartSerie"), hints(), null));
      // A name, an Expr and an RSChartSerieColor.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartSerie", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "Expr", false, hints()))
            .add(schema.runtime.types.Field.create("color", "RSChartSerieColor", false, hints()))), hints(), null));
      // An Expr plus a color string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartLabels", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "Expr", false, hints()))
            .add(schema.runtime.types.Field.create("labelsColor", "string", false, hints()))), hints(), null));
      // color carries a plain string here, unlike the Color variant; image carries an
      // RSChartImage.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartBackground", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("color", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("image", "RSChartImage", hints()))), hints(), null));
      // A visibility flag plus the shared legend position.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartLegend", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("pos", "RSChartLegendPos", false, hints()))), hints(), null));
      // A visibility flag, a color string and a label variant for each axis.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartAxes", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("visible", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("axesColor", "string", false, hints()))
            .add(schema.runtime.types.Field.create("xLabel", "RSChartAxisLabel", false, hints()))
            .add(schema.runtime.types.Field.create("yLabel", "RSChartAxisLabel", false, hints()))), hints(), null));
      // default carries nothing; custom carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSChartAxisLabel", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("default", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("custom", "string", hints()))), hints(), null));
      // auto carries nothing; range carries an RSRange with two required doubles.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSValueRange", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("auto", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("range", "RSRange", hints()))), hints(), null));
      // Required min and max doubles.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSRange", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("min", "double", false, hints()))
            .add(schema.runtime.types.Field.create("max", "double", false, hints()))), hints(), null));
      // A double value and a unit string. The type itself carries the XML conversion hint
      // "length", so every field typed Length gets it.
      defs = defs.put(schema.runtime.types.TypeDef.create("Length", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("value", "double", false, hints()))
            .add(schema.runtime.types.Field.create("unit", "string", false, hints()))), hints(xmlHint(schema.runtime.types.XmlHint.createConversion("length"))), null));
      // transparent carries nothing; color carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("Color", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("transparent", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("color", "string", hints()))), hints(), null));
      // Five payload-free styles; RSBorderLine.lineStyle is the field that uses this type.
      defs = defs.put(schema.runtime.types.TypeDef.create("LineStyle", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("solid", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dotted", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dashed", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dotdash", null, hints()))), hints(), null));
      // none, single and double, payload-free.
      defs = defs.put(schema.runtime.types.TypeDef.create("Strike", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("single", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("double", null, hints()))), hints(), null));
      // Six payload-free labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("Underline", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("single", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("double", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("strong", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dotted", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dashed", null, hints()))), hints(), null));
      // none, sub and sup, payload-free.
      defs = defs.put(schema.runtime.types.TypeDef.create("SubSup", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sub", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("sup", null, hints()))), hints(), null));
      // none and some, payload-free.
      defs = defs.put(schema.runtime.types.TypeDef.create("Shade", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("some", null, hints()))), hints(), null));
      // Style, thickness and Color, all required. This is the element of RSBorderLines, and
      // paragraph borders and chart line fields use it directly.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSBorderLine", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("lineStyle", "LineStyle", false, hints()))
            .add(schema.runtime.types.Field.create("thickness", "Length", false, hints()))
            .add(schema.runtime.types.Field.create("color", "Color", false, hints()))), hints(), null));
      // Int width and height (field heigth) plus binary data are required; the two scale ints and
      // the two size Lengths are optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSImage", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("width", "int", false, hints()))
            .add(schema.runtime.types.Field.create("heigth", "int", false, hints()))
            .add(schema.runtime.types.Field.create("horizontalScale", "int", true, hints()))
            .add(schema.runtime.types.Field.create("verticalScale", "int", true, hints()))
            .add(schema.runtime.types.Field.create("horizontalSize", "Length", true, hints()))
            .add(schema.runtime.types.Field.create("verticalSize", "Length", true, hints()))
            .add(schema.runtime.types.Field.create("data", "binary", false, hints()))), hints(), null));
      // Wraps one ValueExprWithText. VarRef, ExprKind.global, NewFolioSum and Wordy's fields
      // (through VarRef) reach it.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryVarRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExprWithText", false, hints()))), hints(), null));
      // Wraps an OrderedForExpr, which gives an iteration plus its sort order.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryBaseRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "OrderedForExpr", false, hints()))), hints(), null));
      // Dictionary whose values are DataType, held by ReportSchema.valueParams and
      // ClipboardDataContextOld.vparams.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryValueParams", schema.runtime.types.Type.createDictExtKey("DataType"), hints(), null));
      // Array of RSQueryArg, used by ElmevioGrs, DataReport and ReposedReport.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArgs", schema.runtime.types.Type.createArray("RSQueryArg"), hints(), null));
      // A name plus a value that is an array of strings, so one argument can carry zero, one or
      // several strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArg", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("value", "RSQueryArgValue", false, hints()))), hints(), null));
      // Plain array of strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSQueryArgValue", schema.runtime.types.Type.createArray("string"), hints(), null));
      // fetchAll carries nothing; rowLimit carries an int.
      defs = defs.put(schema.runtime.types.TypeDef.create("DataLimit", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("fetchAll", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("rowLimit", "int", hints()))), hints(), null));
      // Expression text stored beside the parsed ValueExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueExprWithText", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("text", "string", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))), hints(), null));
      // Array of ValueExpr, used by MultiValueExpr.exprs and UserFunct.args.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueExprs", schema.runtime.types.Type.createArray("ValueExpr"), hints(), null));
      // Twenty-two labels. Several recurse into ValueExpr: parentheses directly, and unary,
      // binaryExpr and multiExpr through their structs. Four labels come in pairs: aggregation,
      // cmpMany, exists and count, each with a WithRef form whose iteration is ForExprVal instead
      // of ForExpr. exists and count share a payload type, so the label decides. error carries
      // nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("ValueExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("constVal", "TypedValue", hints()))
            .add(schema.runtime.types.VariantLabel.create("parentheses", "ValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("valueParam", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("unary", "UnaryValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("binaryExpr", "BinaryValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("multiExpr", "MultiValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("attribute", "AttrValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("valueRef", "int", hints()))
            .add(schema.runtime.types.VariantLabel.create("valueRefExt", "LocalEnvRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("aggregation", "AggregationExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("cmpMany", "CmpManyExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("exists", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("count", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("exprRef", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("specialSql", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("forExpr", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("aggregationWithRef", "AggregationWithRefExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("cmpManyWithRef", "CmpManyWithRefExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("existsWithRef", "ForExprVal", hints()))
            .add(schema.runtime.types.VariantLabel.create("countWithRef", "ForExprVal", hints()))
            .add(schema.runtime.types.VariantLabel.create("hierarchyExpr", "HierarchyExpr", hints()))), hints(), null));
      // The reference kind plus the EntityRef it points to.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnvRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ref", "EnvRefKind", false, hints()))
            .add(schema.runtime.types.Field.create("type", "EntityRef", false, hints()))), hints(), null));
      // param carries a string, local an int and localExt a LocalEnvRef, the same
      // int-versus-struct pairing as ValueExpr's valueRef and valueRefExt.
      defs = defs.put(schema.runtime.types.TypeDef.create("EnvRefKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("param", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("local", "int", hints()))
            .add(schema.runtime.types.VariantLabel.create("localExt", "LocalEnvRef", hints()))), hints(), null));
      // Two ints, stackIx and itemIx.
      defs = defs.put(schema.runtime.types.TypeDef.create("LocalEnvRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("stackIx", "int", false, hints()))
            .add(schema.runtime.types.Field.create("itemIx", "int", false, hints()))), hints(), null));
      // An EnvRef plus a LinkPath. LinkExpr has the same two fields but is a separate type.
      defs = defs.put(schema.runtime.types.TypeDef.create("IdentExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))), hints(), null));
      // Array of RelLink; an empty path is allowed by the type.
      defs = defs.put(schema.runtime.types.TypeDef.create("LinkPath", schema.runtime.types.Type.createArray("RelLink"), hints(), null));
      // relRef, forward and iterate are required; userDefRel is optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelLink", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("relRef", "RelRef", false, hints()))
            .add(schema.runtime.types.Field.create("forward", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("userDefRel", "UserDefRel", true, hints()))
            .add(schema.runtime.types.Field.create("iterate", "boolean", false, hints()))), hints(), null));
      // simple carries a LinkPath; aggr carries an AggrLinkPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("ScalarLinkPath", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("simple", "LinkPath", hints()))
            .add(schema.runtime.types.VariantLabel.create("aggr", "AggrLinkPath", hints()))), hints(), null));
      // A LinkPath plus the AggrFunction to apply along it.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggrLinkPath", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))
            .add(schema.runtime.types.Field.create("aggrKind", "AggrFunction", false, hints()))), hints(), null));
      // Six labels. forEntity carries ForEntity, forJoin an array of them, groupBy a GroupByExpr
      // and iterGroupExt an IterGroupExpr; iterGroup and error carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forEntity", "ForEntity", hints()))
            .add(schema.runtime.types.VariantLabel.create("forJoin", "ForEntities", hints()))
            .add(schema.runtime.types.VariantLabel.create("groupBy", "GroupByExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("iterGroup", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("iterGroupExt", "IterGroupExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("error", null, hints()))), hints(), null));
      // Array of ForEntity, the payload of ForExpr.forJoin.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForEntities", schema.runtime.types.Type.createArray("ForEntity"), hints(), null));
      // A domain variant plus a filter kept with its text.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForEntity", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("domain", "DomainExpr", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExprWithText", false, hints()))), hints(), null));
      // link carries a LinkExpr, all an EntityRef, where a WhereDomain and userFunct a UserFunct.
      defs = defs.put(schema.runtime.types.TypeDef.create("DomainExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("link", "LinkExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("all", "EntityRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("where", "WhereDomain", hints()))
            .add(schema.runtime.types.VariantLabel.create("userFunct", "UserFunct", hints()))), hints(), null));
      // Same fields as IdentExpr, kept as its own type for DomainExpr.link.
      defs = defs.put(schema.runtime.types.TypeDef.create("LinkExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))), hints(), null));
      // An EntityRef plus a ValueExpr condition.
      defs = defs.put(schema.runtime.types.TypeDef.create("WhereDomain", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("condition", "ValueExpr", false, hints()))), hints(), null));
      // A FunctionRef plus its argument expressions.
      defs = defs.put(schema.runtime.types.TypeDef.create("UserFunct", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "FunctionRef", false, hints()))
            .add(schema.runtime.types.Field.create("args", "ValueExprs", false, hints()))), hints(), null));
      // iterExt is the only optional field. group holds one GroupItem and groupItems holds an
      // array of them, next to the required iter and filter.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupByExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForEntity", false, hints()))
            .add(schema.runtime.types.Field.create("iterExt", "GroupByForExpr", true, hints()))
            .add(schema.runtime.types.Field.create("group", "GroupItem", false, hints()))
            .add(schema.runtime.types.Field.create("groupItems", "GroupItems", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExpr", false, hints()))), hints(), null));
      // Two of ForExpr's label names with the same payload types.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupByForExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forEntity", "ForEntity", hints()))
            .add(schema.runtime.types.VariantLabel.create("iterGroupExt", "IterGroupExpr", hints()))), hints(), null));
      // An int reference plus a filter expression.
      defs = defs.put(schema.runtime.types.TypeDef.create("IterGroupExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ref", "int", false, hints()))
            .add(schema.runtime.types.Field.create("filter", "ValueExpr", false, hints()))), hints(), null));
      // Array of GroupItem.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupItems", schema.runtime.types.Type.createArray("GroupItem"), hints(), null));
      // expr carries a ValueExpr; entity carries a LinkPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupItem", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("expr", "ValueExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("entity", "LinkPath", hints()))), hints(), null));
      // forExpr carries a ForExpr; ref carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("ForExprVal", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("forExpr", "ForExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("ref", "string", hints()))), hints(), null));
      // An iteration plus the ordering applied to it.
      defs = defs.put(schema.runtime.types.TypeDef.create("OrderedForExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("sortOrder", "SortOrder", false, hints()))), hints(), null));
      // Array of OrderExpr; array order is the order of the sort keys, and an empty array is
      // allowed.
      defs = defs.put(schema.runtime.types.TypeDef.create("SortOrder", schema.runtime.types.Type.createArray("OrderExpr"), hints(), null));
      // A key expression with its text plus an ascending flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("OrderExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExprWithText", false, hints()))
            .add(schema.runtime.types.Field.create("ascending", "boolean", false, hints()))), hints(), null));
      // An EnvRef plus what to compute over the hierarchy.
      defs = defs.put(schema.runtime.types.TypeDef.create("HierarchyExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "HierarchyExprKind", false, hints()))), hints(), null));
      // path carries a PathExpr; level carries nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("HierarchyExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("path", "PathExpr", hints()))
            .add(schema.runtime.types.VariantLabel.create("level", null, hints()))), hints(), null));
      // A ValueExpr per path element plus a separator string.
      defs = defs.put(schema.runtime.types.TypeDef.create("PathExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("pathElem", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("sep", "string", false, hints()))), hints(), null));
      // One operand plus the operator.
      defs = defs.put(schema.runtime.types.TypeDef.create("UnaryValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "UnaryExprKind", false, hints()))), hints(), null));
      // Eleven labels; only datePart carries a value (DatePart).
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
      // Ten payload-free date parts, used by UnaryExprKind.datePart and BinaryExprKind's dateDiff
      // and dateAdd.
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
      // Two ValueExpr operands, e1 and e2, plus the operator.
      defs = defs.put(schema.runtime.types.TypeDef.create("BinaryValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("e1", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("e2", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "BinaryExprKind", false, hints()))), hints(), null));
      // Fourteen labels. cmp carries a CmpExprKind, and dateDiff and dateAdd each carry a
      // DatePart; the rest carry nothing. strCat also appears in MultiExprKind.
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
            .add(schema.runtime.types.VariantLabel.create("dateAdd", "DatePart", hints()))
            .add(schema.runtime.types.VariantLabel.create("strCat", null, hints()))), hints(), null));
      // Six payload-free comparisons, shared by BinaryExprKind.cmp and CmpManyExpr.cmpKind.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpExprKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("eq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("neq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("gt", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("lt", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("geq", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("leq", null, hints()))), hints(), null));
      // An operand array of any length plus the operation.
      defs = defs.put(schema.runtime.types.TypeDef.create("MultiValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("exprs", "ValueExprs", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "MultiExprKind", false, hints()))), hints(), null));
      // Nine labels; only userFunc carries a value (FunctionRef).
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
      // Four required fields: an environment reference, the attribute key, a link path and the
      // attribute's DataType.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrValueExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("envRef", "EnvRef", false, hints()))
            .add(schema.runtime.types.Field.create("attrRef", "AttrRef", false, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "LinkPath", false, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))), hints(), null));
      // An iteration, the expression evaluated per item, and the function that combines the
      // results.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggregationExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("aggrFunc", "AggrFunction", false, hints()))), hints(), null));
      // Same fields as AggregationExpr except iter, which is a ForExprVal and so may be a string
      // ref.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggregationWithRefExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("iter", "ForExprVal", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("aggrFunc", "AggrFunction", false, hints()))), hints(), null));
      // sum, avg, max and min, payload-free; AggrLinkPath uses it too.
      defs = defs.put(schema.runtime.types.TypeDef.create("AggrFunction", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("sum", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("avg", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("max", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("min", null, hints()))), hints(), null));
      // A value, an iteration, a per-item expression, a comparison and an all/any choice.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("valueExpr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("iter", "ForExpr", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("cmpKind", "CmpExprKind", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "CmpManyKind", false, hints()))), hints(), null));
      // Same as CmpManyExpr except iter, which is a ForExprVal.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyWithRefExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("valueExpr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("iter", "ForExprVal", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("cmpKind", "CmpExprKind", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "CmpManyKind", false, hints()))), hints(), null));
      // all and any, payload-free.
      defs = defs.put(schema.runtime.types.TypeDef.create("CmpManyKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("all", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("any", null, hints()))), hints(), null));
      // Wraps a single entityName string. Many definitions use it to name entities.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entityName", "string", false, hints()))), hints(), null));
      // Wraps one relName string.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("relName", "string", false, hints()))), hints(), null));
      // Wraps one string in the field key.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("key", "string", false, hints()))), hints(), null));
      // Wraps one string in the field fn.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fn", "string", false, hints()))), hints(), null));
      // A Relationship plus the column equalities joining it.
      defs = defs.put(schema.runtime.types.TypeDef.create("UserDefRel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rel", "Relationship", false, hints()))
            .add(schema.runtime.types.Field.create("eqConds", "EqConds", false, hints()))), hints(), null));
      // Two EntityRef ends plus a quantity for each side.
      defs = defs.put(schema.runtime.types.TypeDef.create("Relationship", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entFrom", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("entTo", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("qtyFrom", "RelQty", false, hints()))
            .add(schema.runtime.types.Field.create("qtyTo", "RelQty", false, hints()))), hints(), null));
      // Three payload-free labels. ElemQty has the same names but is a separate type.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelQty", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("one", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("oneOrNone", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("many", null, hints()))), hints(), null));
      // Array of EqCond; RelCompact holds it as optional, while UserDefRel and RelSQLMapping
      // require it.
      defs = defs.put(schema.runtime.types.TypeDef.create("EqConds", schema.runtime.types.Type.createArray("EqCond"), hints(), null));
      // Two column name strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("EqCond", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("col1", "string", false, hints()))
            .add(schema.runtime.types.Field.create("col2", "string", false, hints()))), hints(), null));
      // An ERSchema plus a Mapping; ElmevioGrs and ReposedReport use it as an optional field.
      defs = defs.put(schema.runtime.types.TypeDef.create("ODDLSchema", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("er", "ERSchema", false, hints()))
            .add(schema.runtime.types.Field.create("mapping", "Mapping", false, hints()))), hints(), null));
      // Three dictionaries: entities, relationships and functions.
      defs = defs.put(schema.runtime.types.TypeDef.create("ERSchema", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entities", "EntityDefs", false, hints()))
            .add(schema.runtime.types.Field.create("rels", "RelationshipDefs", false, hints()))
            .add(schema.runtime.types.Field.create("functions", "FunctionDefs", false, hints()))), hints(), null));
      // Dictionary whose values are Entity.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityDefs", schema.runtime.types.Type.createDictExtKey("Entity"), hints(), null));
      // An attribute dictionary plus an isReturnEntity flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("Entity", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("attr", "RecAttrType", false, hints()))
            .add(schema.runtime.types.Field.create("isReturnEntity", "boolean", false, hints()))), hints(), null));
      // Dictionary whose values are FieldAttrType.
      defs = defs.put(schema.runtime.types.TypeDef.create("RecAttrType", schema.runtime.types.Type.createDictExtKey("FieldAttrType"), hints(), null));
      // Here optional is a stored boolean field of the data, separate from the optional flag that
      // Field.create takes.
      defs = defs.put(schema.runtime.types.TypeDef.create("FieldAttrType", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))
            .add(schema.runtime.types.Field.create("optional", "boolean", false, hints()))), hints(), null));
      // Dictionary whose values reuse the Relationship struct.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelationshipDefs", schema.runtime.types.Type.createDictExtKey("Relationship"), hints(), null));
      // Dictionary whose values are Function.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionDefs", schema.runtime.types.Type.createDictExtKey("Function"), hints(), null));
      // A parameter list plus a ReturnType.
      defs = defs.put(schema.runtime.types.TypeDef.create("Function", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("params", "FunctionParams", false, hints()))
            .add(schema.runtime.types.Field.create("returnType", "ReturnType", false, hints()))), hints(), null));
      // Array of FunctionParam, ordered as declared.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionParams", schema.runtime.types.Type.createArray("FunctionParam"), hints(), null));
      // Name, DataType and Mode, all required.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionParam", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))
            .add(schema.runtime.types.Field.create("mode", "Mode", false, hints()))), hints(), null));
      // in, out and inout, payload-free.
      defs = defs.put(schema.runtime.types.TypeDef.create("Mode", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("in", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("out", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("inout", null, hints()))), hints(), null));
      // simple carries a DataType; table and unknown carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("ReturnType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("simple", "DataType", hints()))
            .add(schema.runtime.types.VariantLabel.create("table", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("unknown", null, hints()))), hints(), null));
      // sql carries an SQLMapping; xml carries an XMLMapping.
      defs = defs.put(schema.runtime.types.TypeDef.create("Mapping", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("sql", "SQLMapping", hints()))
            .add(schema.runtime.types.VariantLabel.create("xml", "XMLMapping", hints()))), hints(), null));
      // Three dictionaries; functions uses FunctionMapping, which ODDLCompact shares.
      defs = defs.put(schema.runtime.types.TypeDef.create("SQLMapping", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entities", "EntitiesSQLMapping", false, hints()))
            .add(schema.runtime.types.Field.create("rels", "RelsSQLMapping", false, hints()))
            .add(schema.runtime.types.Field.create("functions", "FunctionMapping", false, hints()))), hints(), null));
      // Dictionary whose values are EntitySQLMapping.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntitiesSQLMapping", schema.runtime.types.Type.createDictExtKey("EntitySQLMapping"), hints(), null));
      // sqlTableQuery is the only optional field.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntitySQLMapping", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("sqlTable", "string", false, hints()))
            .add(schema.runtime.types.Field.create("attrs", "AttrsSQLMapping", false, hints()))
            .add(schema.runtime.types.Field.create("pkCols", "PKColumns", false, hints()))
            .add(schema.runtime.types.Field.create("sqlTableQuery", "string", true, hints()))
            .add(schema.runtime.types.Field.create("userDefCols", "boolean", false, hints()))), hints(), null));
      // Dictionary whose values are AttrSQLMapping.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrsSQLMapping", schema.runtime.types.Type.createDictExtKey("AttrSQLMapping"), hints(), null));
      // Column name and type strings are required; ordinalPos is an optional int.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrSQLMapping", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("sqlColumn", "string", false, hints()))
            .add(schema.runtime.types.Field.create("sqlType", "string", false, hints()))
            .add(schema.runtime.types.Field.create("ordinalPos", "int", true, hints()))), hints(), null));
      // Array of PKColumn; UFDefKey.cols uses it as well.
      defs = defs.put(schema.runtime.types.TypeDef.create("PKColumns", schema.runtime.types.Type.createArray("PKColumn"), hints(), null));
      // A column name, its DataType and its type string. EntityXMLMapping.pkCols holds a single
      // PKColumn, not the array.
      defs = defs.put(schema.runtime.types.TypeDef.create("PKColumn", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("sqlColumn", "string", false, hints()))
            .add(schema.runtime.types.Field.create("erType", "DataType", false, hints()))
            .add(schema.runtime.types.Field.create("sqlType", "string", false, hints()))), hints(), null));
      // Dictionary whose values are RelSQLMapping.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelsSQLMapping", schema.runtime.types.Type.createDictExtKey("RelSQLMapping"), hints(), null));
      // Only the join conditions.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelSQLMapping", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("conds", "EqConds", false, hints()))), hints(), null));
      // Dictionary whose values are SQLFunction.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionMapping", schema.runtime.types.Type.createDictExtKey("SQLFunction"), hints(), null));
      // A name, the Function signature and whether it is a func or proc.
      defs = defs.put(schema.runtime.types.TypeDef.create("SQLFunction", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("def", "Function", false, hints()))
            .add(schema.runtime.types.Field.create("kind", "FunctKind", false, hints()))), hints(), null));
      // func and proc, payload-free.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("func", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("proc", null, hints()))), hints(), null));
      // One array of result columns; UFUserDefEnt.ent holds it.
      defs = defs.put(schema.runtime.types.TypeDef.create("SPResultDef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("cols", "SPResultColArray", false, hints()))), hints(), null));
      // Array of SPResultCol.
      defs = defs.put(schema.runtime.types.TypeDef.create("SPResultColArray", schema.runtime.types.Type.createArray("SPResultCol"), hints(), null));
      // Name, FieldAttrType and an isKeyCol flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("SPResultCol", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("type", "FieldAttrType", false, hints()))
            .add(schema.runtime.types.Field.create("isKeyCol", "boolean", false, hints()))), hints(), null));
      // entitiesAsRels and changedAttributeNames are required; entities and xmlSchema are
      // optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("XMLMapping", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entitiesAsRels", "EntitiesAsRels", false, hints()))
            .add(schema.runtime.types.Field.create("changedAttributeNames", "ChangedEntities", false, hints()))
            .add(schema.runtime.types.Field.create("entities", "EntitiesXMLMapping", true, hints()))
            .add(schema.runtime.types.Field.create("xmlSchema", "XMLSchema", true, hints()))), hints(), null));
      // Plain array of strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntitiesAsRels", schema.runtime.types.Type.createArray("string"), hints(), null));
      // Dictionary whose values are ChangedAttributes, itself a dictionary of strings, giving two
      // levels of keys.
      defs = defs.put(schema.runtime.types.TypeDef.create("ChangedEntities", schema.runtime.types.Type.createDictExtKey("ChangedAttributes"), hints(), null));
      // Dictionary whose values are strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("ChangedAttributes", schema.runtime.types.Type.createDictExtKey("string"), hints(), null));
      // An array whose Java dictionary hint names entityName, the first field of EntityXMLMapping.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntitiesXMLMapping", schema.runtime.types.Type.createArray("EntityXMLMapping"), hints(javaHint(schema.runtime.types.JavaHint.mkDictionary("entityName"))), null));
      // An entity name plus one PKColumn.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityXMLMapping", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entityName", "string", false, hints()))
            .add(schema.runtime.types.Field.create("pkCols", "PKColumn", false, hints()))), hints(), null));
      // ElmevioGrs.oddl and DataReport.oddl hold this type. Its entities combine table, key
      // columns and attribute columns in one struct, where ODDLSchema keeps the ER part and the
      // mapping apart.
      defs = defs.put(schema.runtime.types.TypeDef.create("ODDLCompact", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entities", "EntitiesCompact", false, hints()))
            .add(schema.runtime.types.Field.create("rels", "RelsCompact", false, hints()))
            .add(schema.runtime.types.Field.create("functions", "FunctionMapping", false, hints()))), hints(), null));
      // Dictionary whose values are EntityCompact.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntitiesCompact", schema.runtime.types.Type.createDictExtKey("EntityCompact"), hints(), null));
      // table is optional; pkey, attrs and isReturnEntity are required.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityCompact", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("table", "string", true, hints()))
            .add(schema.runtime.types.Field.create("pkey", "PKColumnsCompact", false, hints()))
            .add(schema.runtime.types.Field.create("attrs", "AttrsCompact", false, hints()))
            .add(schema.runtime.types.Field.create("isReturnEntity", "boolean", false, hints()))), hints(), null));
      // Array of PKColumnCompact.
      defs = defs.put(schema.runtime.types.TypeDef.create("PKColumnsCompact", schema.runtime.types.Type.createArray("PKColumnCompact"), hints(), null));
      // Three required fields: column name, column type string and DataType.
      defs = defs.put(schema.runtime.types.TypeDef.create("PKColumnCompact", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("sqlCol", "string", false, hints()))
            .add(schema.runtime.types.Field.create("sqlType", "string", false, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))), hints(), null));
      // Dictionary whose values are AttrCompact.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrsCompact", schema.runtime.types.Type.createDictExtKey("AttrCompact"), hints(), null));
      // sqlCol and ordinalPos are optional; the type fields and the optional flag are required.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrCompact", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("sqlCol", "string", true, hints()))
            .add(schema.runtime.types.Field.create("sqlType", "string", false, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))
            .add(schema.runtime.types.Field.create("optional", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("ordinalPos", "int", true, hints()))), hints(), null));
      // Dictionary whose values are RelCompact.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelsCompact", schema.runtime.types.Type.createDictExtKey("RelCompact"), hints(), null));
      // Entity names are plain strings rather than EntityRef; conds is the only optional field.
      defs = defs.put(schema.runtime.types.TypeDef.create("RelCompact", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ent1", "string", false, hints()))
            .add(schema.runtime.types.Field.create("ent2", "string", false, hints()))
            .add(schema.runtime.types.Field.create("qty1", "RelQty", false, hints()))
            .add(schema.runtime.types.Field.create("qty2", "RelQty", false, hints()))
            .add(schema.runtime.types.Field.create("conds", "EqConds", true, hints()))), hints(), null));
      // A current-group choice plus the groups themselves; UFSchemaCompact holds this as optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("SchemaPrivileges", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("currGroup", "GroupOption", false, hints()))
            .add(schema.runtime.types.Field.create("privilegeGroups", "PrivilegeGroups", false, hints()))), hints(), null));
      // none carries nothing; group carries a GroupRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupOption", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("group", "GroupRef", hints()))), hints(), null));
      // One groupName string.
      defs = defs.put(schema.runtime.types.TypeDef.create("GroupRef", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("groupName", "string", false, hints()))), hints(), null));
      // An array whose dictionary hint names groupName, the field that PrivilegeGroup and GroupRef
      // both carry.
      defs = defs.put(schema.runtime.types.TypeDef.create("PrivilegeGroups", schema.runtime.types.Type.createArray("PrivilegeGroup"), hints(javaHint(schema.runtime.types.JavaHint.mkDictionary("groupName"))), null));
      // Four required fields: a name, a privilege kind, a negativeP list and a DangerousFuncs pair
      // of flags.
      defs = defs.put(schema.runtime.types.TypeDef.create("PrivilegeGroup", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("groupName", "string", false, hints()))
            .add(schema.runtime.types.Field.create("privilegeKind", "PrivilegeKind", false, hints()))
            .add(schema.runtime.types.Field.create("negativeP", "Privileges", false, hints()))
            .add(schema.runtime.types.Field.create("forbidden", "DangerousFuncs", false, hints()))), hints(), null));
      // negative carries nothing; positive carries a Privileges list.
      defs = defs.put(schema.runtime.types.TypeDef.create("PrivilegeKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("negative", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("positive", "Privileges", hints()))), hints(), null));
      // Entity privileges plus function references.
      defs = defs.put(schema.runtime.types.TypeDef.create("Privileges", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entities", "Entities", false, hints()))
            .add(schema.runtime.types.Field.create("functions", "FunctionRefs", false, hints()))), hints(), null));
      // An array whose dictionary hint names entityName.
      defs = defs.put(schema.runtime.types.TypeDef.create("Entities", schema.runtime.types.Type.createArray("EntityPrivilege"), hints(javaHint(schema.runtime.types.JavaHint.mkDictionary("entityName"))), null));
      // An entity name plus which of its attributes are covered.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntityPrivilege", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entityName", "string", false, hints()))
            .add(schema.runtime.types.Field.create("attrs", "AttrPrivileges", false, hints()))), hints(), null));
      // all carries nothing; some carries an array of AttrRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrPrivileges", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("all", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("some", "AttrRefs", hints()))), hints(), null));
      // Array of AttrRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrRefs", schema.runtime.types.Type.createArray("AttrRef"), hints(), null));
      // Array of FunctionRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("FunctionRefs", schema.runtime.types.Type.createArray("FunctionRef"), hints(), null));
      // Two required booleans, sql and where.
      defs = defs.put(schema.runtime.types.TypeDef.create("DangerousFuncs", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("sql", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("where", "boolean", false, hints()))), hints(), null));
      // Twelve payload-free labels: six scalar kinds, each followed later by its List form.
      // TypedValue, AttrValueExpr, UFExpr, column and parameter definitions and the clipboard all
      // use it.
      defs = defs.put(schema.runtime.types.TypeDef.create("DataType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("integer", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("boolean", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("decimal", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("string", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("datetime", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("error", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("integerList", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("booleanList", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("decimalList", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("stringList", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("datetimeList", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("errorList", null, hints()))), hints(), null));
      // value is an optional string beside a required DataType, so a ValueExpr.constVal may carry
      // a type and no value.
      defs = defs.put(schema.runtime.types.TypeDef.create("TypedValue", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("value", "string", true, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))), hints(), null));
      // Dictionary whose values are FieldData. FieldData.arr holds arrays of TreeData, so the data
      // tree nests to any depth.
      defs = defs.put(schema.runtime.types.TypeDef.create("TreeData", schema.runtime.types.Type.createDictExtKey("FieldData"), hints(), null));
      // Five labels: scalar carries a string, arr an ArrData and ident a DataValueArray; null and
      // error carry nothing.
      defs = defs.put(schema.runtime.types.TypeDef.create("FieldData", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("scalar", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("arr", "ArrData", hints()))
            .add(schema.runtime.types.VariantLabel.create("null", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("error", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("ident", "DataValueArray", hints()))), hints(), null));
      // Plain array of strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("DataValueArray", schema.runtime.types.Type.createArray("string"), hints(), null));
      // Array of TreeData, closing the TreeData recursion.
      defs = defs.put(schema.runtime.types.TypeDef.create("ArrData", schema.runtime.types.Type.createArray("TreeData"), hints(), null));
      // Dictionary whose values are ArrDataLimits; ElmevioGrs.dataLimits holds it as optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("TreeDataLimits", schema.runtime.types.Type.createDictExtKey("ArrDataLimits"), hints(), null));
      // A moreData flag plus child limit trees, which nest through TreeDataLimitsArray.
      defs = defs.put(schema.runtime.types.TypeDef.create("ArrDataLimits", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("moreData", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("children", "TreeDataLimitsArray", false, hints()))), hints(), null));
      // Array of TreeDataLimits.
      defs = defs.put(schema.runtime.types.TypeDef.create("TreeDataLimitsArray", schema.runtime.types.Type.createArray("TreeDataLimits"), hints(), null));
      // The element map, a root name and a target namespace, all required.
      defs = defs.put(schema.runtime.types.TypeDef.create("XMLSchema", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("elems", "XSDElemMap", false, hints()))
            .add(schema.runtime.types.Field.create("root", "string", false, hints()))
            .add(schema.runtime.types.Field.create("targetNamespace", "string", false, hints()))), hints(), null));
      // An array whose dictionary hint names key, the first field of XSDElem.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDElemMap", schema.runtime.types.Type.createArray("XSDElem"), hints(javaHint(schema.runtime.types.JavaHint.mkDictionary("key"))), null));
      // Key, definition and quantity, all required.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDElem", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("key", "string", false, hints()))
            .add(schema.runtime.types.Field.create("def", "XSDDef", false, hints()))
            .add(schema.runtime.types.Field.create("quantity", "ElemQty", false, hints()))), hints(), null));
      // one, oneOrNone and many, payload-free.
      defs = defs.put(schema.runtime.types.TypeDef.create("ElemQty", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("one", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("oneOrNone", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("many", null, hints()))), hints(), null));
      // defined carries an XSDDefElem; ref carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDDef", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("defined", "XSDDefElem", hints()))
            .add(schema.runtime.types.VariantLabel.create("ref", "string", hints()))), hints(), null));
      // Name, namespace, type and a multiused flag.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDDefElem", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("nameSpace", "string", false, hints()))
            .add(schema.runtime.types.Field.create("type", "XSDType", false, hints()))
            .add(schema.runtime.types.Field.create("multiused", "boolean", false, hints()))), hints(), null));
      // A type variant, attributes and key definitions.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDType", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("type", "XSDTypeVariant", false, hints()))
            .add(schema.runtime.types.Field.create("attributes", "XSDAttributes", false, hints()))
            .add(schema.runtime.types.Field.create("primaryKeys", "XSDKeys", false, hints()))), hints(), null));
      // simple carries an XMLType. sequence carries a plain XSDElems array, while choice and all
      // carry an XSDComplexGroup. Elements nest recursively through this variant.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDTypeVariant", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("simple", "XMLType", hints()))
            .add(schema.runtime.types.VariantLabel.create("sequence", "XSDElems", hints()))
            .add(schema.runtime.types.VariantLabel.create("choice", "XSDComplexGroup", hints()))
            .add(schema.runtime.types.VariantLabel.create("all", "XSDComplexGroup", hints()))), hints(), null));
      // A quantity plus a keyed element map.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDComplexGroup", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("qty", "ElemQty", false, hints()))
            .add(schema.runtime.types.Field.create("elems", "XSDElemMap", false, hints()))), hints(), null));
      // Same element type as XSDElemMap but with no dictionary hint.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDElems", schema.runtime.types.Type.createArray("XSDElem"), hints(), null));
      // An array whose dictionary hint names name, the first field of XSDAttribute.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDAttributes", schema.runtime.types.Type.createArray("XSDAttribute"), hints(javaHint(schema.runtime.types.JavaHint.mkDictionary("name"))), null));
      // A name plus its XMLType.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDAttribute", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("xmlType", "XMLType", false, hints()))), hints(), null));
      // Seven payload-free labels.
      defs = defs.put(schema.runtime.types.TypeDef.create("XMLType", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("string", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("date", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("time", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("dateTime", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("decimal", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("boolean", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("integer", null, hints()))), hints(), null));
      // Array of XSDKey.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDKeys", schema.runtime.types.Type.createArray("XSDKey"), hints(), null));
      // A selector plus the fields that form the key.
      defs = defs.put(schema.runtime.types.TypeDef.create("XSDKey", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("selector", "XPathSelector", false, hints()))
            .add(schema.runtime.types.Field.create("fields", "XPathFields", false, hints()))), hints(), null));
      // Array of XPathPath.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathSelector", schema.runtime.types.Type.createArray("XPathPath"), hints(), null));
      // An isAllPrefixed flag plus the steps.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathPath", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("isAllPrefixed", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("steps", "XPathSteps", false, hints()))), hints(), null));
      // Array of XPathField.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathFields", schema.runtime.types.Type.createArray("XPathField"), hints(), null));
      // Same flag and steps as XPathPath, plus a final accessor.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathField", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("isAllPrefixed", "boolean", false, hints()))
            .add(schema.runtime.types.Field.create("steps", "XPathSteps", false, hints()))
            .add(schema.runtime.types.Field.create("last", "XPathFieldAccessor", false, hints()))), hints(), null));
      // element carries an XPathStep; attr carries an XPathNameTest.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathFieldAccessor", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("element", "XPathStep", hints()))
            .add(schema.runtime.types.VariantLabel.create("attr", "XPathNameTest", hints()))), hints(), null));
      // Array of XPathStep.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathSteps", schema.runtime.types.Type.createArray("XPathStep"), hints(), null));
      // thisStep carries nothing; nameTest carries an XPathNameTest.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathStep", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("thisStep", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("nameTest", "XPathNameTest", hints()))), hints(), null));
      // all carries nothing, qName carries an XPathQName and ncName carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathNameTest", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("all", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("qName", "XPathQName", hints()))
            .add(schema.runtime.types.VariantLabel.create("ncName", "string", hints()))), hints(), null));
      // namespace is optional; name is required.
      defs = defs.put(schema.runtime.types.TypeDef.create("XPathQName", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("namespace", "string", true, hints()))
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))), hints(), null));
      // Eleven fields, of which only server and privileges are optional. ElmevioUfn wraps this
      // type, and DataReport.ufs and ReportRepositoryFile.ufn hold it too.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFSchemaCompact", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entityNames", "UFEntityArray", false, hints()))
            .add(schema.runtime.types.Field.create("attrNames", "UFAttrArray", false, hints()))
            .add(schema.runtime.types.Field.create("relNames", "UFRelArray", false, hints()))
            .add(schema.runtime.types.Field.create("exprs", "UFExprs", false, hints()))
            .add(schema.runtime.types.Field.create("relDefault", "UFRelDefaultArray", false, hints()))
            .add(schema.runtime.types.Field.create("rels", "UFUserDefRelArray", false, hints()))
            .add(schema.runtime.types.Field.create("userEnts", "UFUserDefEntArray", false, hints()))
            .add(schema.runtime.types.Field.create("server", "DatabaseServerOption", true, hints()))
            .add(schema.runtime.types.Field.create("privileges", "SchemaPrivileges", true, hints()))
            .add(schema.runtime.types.Field.create("userDefKeys", "UFUserDefKeysArray", false, hints()))
            .add(schema.runtime.types.Field.create("funNames", "UFFunArray", false, hints()))), hints(), null));
      // Array of UFEntityName.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFEntityArray", schema.runtime.types.Type.createArray("UFEntityName"), hints(), null));
      // ent, name and defFields are required; deprecated_fields is optional and holds a plain
      // string array.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFEntityName", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ent", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("deprecated_fields", "DefaultFieldsOld", true, hints()))
            .add(schema.runtime.types.Field.create("defFields", "DefaultFields", false, hints()))), hints(), null));
      // Plain array of strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("DefaultFieldsOld", schema.runtime.types.Type.createArray("string"), hints(), null));
      // Array of DefaultField.
      defs = defs.put(schema.runtime.types.TypeDef.create("DefaultFields", schema.runtime.types.Type.createArray("DefaultField"), hints(), null));
      // Only linkPath is required; deprecated_fields, attr and expr are optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("DefaultField", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("deprecated_fields", "AttrOrExpr", true, hints()))
            .add(schema.runtime.types.Field.create("attr", "AttrRef", true, hints()))
            .add(schema.runtime.types.Field.create("linkPath", "ScalarLinkPath", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ExprWithName", true, hints()))), hints(), null));
      // attr carries a string; expr carries an ExprWithName.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttrOrExpr", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("attr", "string", hints()))
            .add(schema.runtime.types.VariantLabel.create("expr", "ExprWithName", hints()))), hints(), null));
      // A ValueExpr plus a name string.
      defs = defs.put(schema.runtime.types.TypeDef.create("ExprWithName", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))), hints(), null));
      // Array of UFAttrName.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFAttrArray", schema.runtime.types.Type.createArray("UFAttrName"), hints(), null));
      // format is the only optional field; breakSymbol is required.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFAttrName", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ent", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("attr", "AttrRef", false, hints()))
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("format", "ExprFormat", true, hints()))
            .add(schema.runtime.types.Field.create("breakSymbol", "BreakSymbolFormat", false, hints()))), hints(), null));
      // Array of UFRelName.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFRelArray", schema.runtime.types.Type.createArray("UFRelName"), hints(), null));
      // The relation reference is required; both direction names are optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFRelName", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rel", "RelRef", false, hints()))
            .add(schema.runtime.types.Field.create("nameFwd", "string", true, hints()))
            .add(schema.runtime.types.Field.create("nameBkw", "string", true, hints()))), hints(), null));
      // Array of UFRelDefault.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFRelDefaultArray", schema.runtime.types.Type.createArray("UFRelDefault"), hints(), null));
      // A single RelRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFRelDefault", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rel", "RelRef", false, hints()))), hints(), null));
      // Array of UFExpr.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFExprs", schema.runtime.types.Type.createArray("UFExpr"), hints(), null));
      // Six fields; only format is optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFExpr", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("attr", "AttrRef", false, hints()))
            .add(schema.runtime.types.Field.create("expr", "ValueExpr", false, hints()))
            .add(schema.runtime.types.Field.create("type", "DataType", false, hints()))
            .add(schema.runtime.types.Field.create("format", "ExprFormat", true, hints()))
            .add(schema.runtime.types.Field.create("breakSymbol", "BreakSymbolFormat", false, hints()))), hints(), null));
      // Array of UFUserDefRel.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFUserDefRelArray", schema.runtime.types.Type.createArray("UFUserDefRel"), hints(), null));
      // nameBkw is the only optional field.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFUserDefRel", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("ident", "string", false, hints()))
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("nameBkw", "string", true, hints()))
            .add(schema.runtime.types.Field.create("rel", "UserDefRel", false, hints()))), hints(), null));
      // Array of UFUserDefEnt.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFUserDefEntArray", schema.runtime.types.Type.createArray("UFUserDefEnt"), hints(), null));
      // A name, its result columns and how it is produced.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFUserDefEnt", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))
            .add(schema.runtime.types.Field.create("ent", "SPResultDef", false, hints()))
            .add(schema.runtime.types.Field.create("entKind", "EntKind", false, hints()))), hints(), null));
      // stProc carries nothing; userQuery carries a string.
      defs = defs.put(schema.runtime.types.TypeDef.create("EntKind", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("stProc", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("userQuery", "string", hints()))), hints(), null));
      // Array of UFDefKey.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFUserDefKeysArray", schema.runtime.types.Type.createArray("UFDefKey"), hints(), null));
      // An entity name plus its PKColumns.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFDefKey", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entName", "string", false, hints()))
            .add(schema.runtime.types.Field.create("cols", "PKColumns", false, hints()))), hints(), null));
      // Array of UFFunName.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFFunArray", schema.runtime.types.Type.createArray("UFFunName"), hints(), null));
      // A FunctionRef plus a name string.
      defs = defs.put(schema.runtime.types.TypeDef.create("UFFunName", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("fn", "FunctionRef", false, hints()))
            .add(schema.runtime.types.Field.create("name", "string", false, hints()))), hints(), null));
      // Four labels: none carries nothing, server carries a DatabaseServer, xml carries an
      // XMLFile, and the last carries a struct with a descriptor variant. ElmevioGrs.server
      // requires it; UFSchemaCompact.server makes it optional.
      defs = defs.put(schema.runtime.types.TypeDef.create("DatabaseServerOption", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("none", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("server", "DatabaseServer", hints()))
            .add(schema.runtime.types.VariantLabel.create("xml", "XMLFile", hints()))
            .add(schema.runtime.types.VariantLabel.create("oracle", "OracleDatabaseServer", hints()))), hints(), null));
      // Three required strings plus an optional password.
      defs = defs.put(schema.runtime.types.TypeDef.create("DatabaseServer", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("address", "string", false, hints()))
            .add(schema.runtime.types.Field.create("database", "string", false, hints()))
            .add(schema.runtime.types.Field.create("user", "string", false, hints()))
            .add(schema.runtime.types.Field.create("password", "string", true, hints()))), hints(), null));
      // Two required strings, uri and xsd.
      defs = defs.put(schema.runtime.types.TypeDef.create("XMLFile", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("uri", "string", false, hints()))
            .add(schema.runtime.types.Field.create("xsd", "string", false, hints()))), hints(), null));
      // A descriptor variant, a user and an optional password.
      defs = defs.put(schema.runtime.types.TypeDef.create("OracleDatabaseServer", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("descriptor", "OracleDatabaseServerDescriptor", false, hints()))
            .add(schema.runtime.types.Field.create("user", "string", false, hints()))
            .add(schema.runtime.types.Field.create("password", "string", true, hints()))), hints(), null));
      // Two labels, each carrying its own descriptor struct.
      defs = defs.put(schema.runtime.types.TypeDef.create("OracleDatabaseServerDescriptor", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("jdbcThin", "OracleJdbcThinDatabaseServerDescriptor", hints()))
            .add(schema.runtime.types.VariantLabel.create("dotnetOleDb", "OracleDotnetOleDbDatabaseServerDescriptor", hints()))), hints(), null));
      // address and database strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("OracleJdbcThinDatabaseServerDescriptor", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("address", "string", false, hints()))
            .add(schema.runtime.types.Field.create("database", "string", false, hints()))), hints(), null));
      // provider and datasource strings.
      defs = defs.put(schema.runtime.types.TypeDef.create("OracleDotnetOleDbDatabaseServerDescriptor", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("provider", "string", false, hints()))
            .add(schema.runtime.types.Field.create("datasource", "string", false, hints()))), hints(), null));
      // A root directory plus an int uniqueIdent.
      defs = defs.put(schema.runtime.types.TypeDef.create("ReportRepository", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("root", "RRepDirectory", false, hints()))
            .add(schema.runtime.types.Field.create("uniqueIdent", "int", false, hints()))), hints(), null));
      // subDirs is an array of RRepDirectory, so directories nest to any depth, with reports at
      // each level.
      defs = defs.put(schema.runtime.types.TypeDef.create("RRepDirectory", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("id", "string", false, hints()))
            .add(schema.runtime.types.Field.create("reports", "RRepDataNodes", false, hints()))
            .add(schema.runtime.types.Field.create("subDirs", "RRepDirectories", false, hints()))
            .add(schema.runtime.types.Field.create("label", "string", false, hints()))), hints(), null));
      // Array of RRepDirectory.
      defs = defs.put(schema.runtime.types.TypeDef.create("RRepDirectories", schema.runtime.types.Type.createArray("RRepDirectory"), hints(), null));
      // Array of RRepDataNode.
      defs = defs.put(schema.runtime.types.TypeDef.create("RRepDataNodes", schema.runtime.types.Type.createArray("RRepDataNode"), hints(), null));
      // An id, the stored report and a label.
      defs = defs.put(schema.runtime.types.TypeDef.create("RRepDataNode", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("id", "string", false, hints()))
            .add(schema.runtime.types.Field.create("report", "ReposedReport", false, hints()))
            .add(schema.runtime.types.Field.create("label", "string", false, hints()))), hints(), null));
      // Only oddlSchema is optional; rpt, data and args match the fields of the same names in
      // ElmevioGrs.
      defs = defs.put(schema.runtime.types.TypeDef.create("ReposedReport", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("rpt", "ReportSchema", false, hints()))
            .add(schema.runtime.types.Field.create("data", "TreeData", false, hints()))
            .add(schema.runtime.types.Field.create("oddlSchema", "ODDLSchema", true, hints()))
            .add(schema.runtime.types.Field.create("args", "RSQueryArgs", false, hints()))), hints(), null));
      // Six labels: empty carries nothing, value carries a DataType, and the others carry their
      // own structs or an EntityRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("RSClipboardOld", schema.runtime.types.Type.createVariant(new schema.runtime.types.VariantLabelArray()
            .add(schema.runtime.types.VariantLabel.create("empty", null, hints()))
            .add(schema.runtime.types.VariantLabel.create("content", "ContentClipboard", hints()))
            .add(schema.runtime.types.VariantLabel.create("cutPar", "CutParClipboard", hints()))
            .add(schema.runtime.types.VariantLabel.create("entity", "EntityRef", hints()))
            .add(schema.runtime.types.VariantLabel.create("attribute", "AttributeClipboard", hints()))
            .add(schema.runtime.types.VariantLabel.create("value", "DataType", hints()))), hints(), null));
      // Entity parameters plus value parameters, the same two dictionary types ReportSchema uses.
      defs = defs.put(schema.runtime.types.TypeDef.create("ClipboardDataContextOld", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("params", "RSEntityParams", false, hints()))
            .add(schema.runtime.types.Field.create("vparams", "RSQueryValueParams", false, hints()))), hints(), null));
      // A context plus RSContent. CutParClipboard has identical fields, so the label in
      // RSClipboardOld is what separates the two.
      defs = defs.put(schema.runtime.types.TypeDef.create("ContentClipboard", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("context", "ClipboardDataContextOld", false, hints()))
            .add(schema.runtime.types.Field.create("content", "RSContent", false, hints()))), hints(), null));
      // Same fields as ContentClipboard under a separate type name.
      defs = defs.put(schema.runtime.types.TypeDef.create("CutParClipboard", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("context", "ClipboardDataContextOld", false, hints()))
            .add(schema.runtime.types.Field.create("content", "RSContent", false, hints()))), hints(), null));
      // An EntityRef plus an AttrRef.
      defs = defs.put(schema.runtime.types.TypeDef.create("AttributeClipboard", schema.runtime.types.Type.createStruct(new schema.runtime.types.FieldArray()
            .add(schema.runtime.types.Field.create("entity", "EntityRef", false, hints()))
            .add(schema.runtime.types.Field.create("attribute", "AttrRef", false, hints()))), hints(), null));
      // The schema name matches the ElmevioGrs struct defined first, and the schema-level Java
      // hint requests generated meta data.
      return schema.runtime.types.Schema.create("ElmevioGrs", defs, hints(javaHint(schema.runtime.types.JavaHint.createGenerateMeta())));
    }

    /// <summary>
    /// Copies the arguments into a HintArray in order and reassigns the result of each add; a call
    /// with no arguments gives an empty array, which is what most fields pass.
    /// </summary>
    private static schema.runtime.types.HintArray hints(params schema.runtime.types.Hint[] list) {
      schema.runtime.types.HintArray arr = new schema.runtime.types.HintArray();
      for (int i = 0; i < list.Length; i++) {
        arr = arr.add(list[i]);
      }
      return arr;
    }

    /// <summary>
    /// Wraps an XML hint as a general Hint so that hints() can take it.
    /// </summary>
    private static schema.runtime.types.Hint xmlHint(schema.runtime.types.XmlHint hint) {
      return schema.runtime.types.Hint.createXml(hint);
    }

    /// <summary>
    /// Wraps a Java hint as a general Hint so that hints() can take it.
    /// </summary>
    private static schema.runtime.types.Hint javaHint(schema.runtime.types.JavaHint hint) {
      return schema.runtime.types.Hint.createJava(hint);
    }

    /// <summary>
    /// Defines a primitive type by name, with a Java type hint built from the given simple type and
    /// the flag false; createSchema uses it for string, int, long, double and boolean.
    /// </summary>
    private static schema.runtime.types.TypeDef primitive(string name, schema.runtime.types.JavaSimpleTypeHint type) {
      return schema.runtime.types.TypeDef.create(name, schema.runtime.types.Type.createPrimitive(), hints(javaHint(schema.runtime.types.JavaHint.createType(schema.runtime.types.PrimitiveTypeHint.mkJava(type, false)))), null);
    }
  }
}
