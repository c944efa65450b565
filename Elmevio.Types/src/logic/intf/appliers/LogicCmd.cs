/*
 * Represents each operation the report logic accepts (edits, view toggles, mouse events, schema
 * changes and more) as one immutable tagged value, and converts between that value and a
 * method-per-operation interface. Each LogicCmd holds an integer variant from 0 to 134 and, for
 * variants that carry data, a non-null payload; variants without data are shared singletons.
 * Callers build commands with the create and mk factories, test them with the is methods and read
 * payloads with the as methods, which check the variant before casting. The nested MMConv adapters
 * link a single invoke handler and an MMIntf: one direction builds a command from call arguments,
 * the other dispatches a command's variant to the matching interface method with the payload
 * unpacked.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.types;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.config;
using elmevio.reportschema;
using elmevio.odl.intf.types.server;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.intf.types;
using elmevio.registration.types;
using elmevio.renderschema;
using elmevio.reportschema.repository;

namespace elmevio.logic.intf.appliers {
  /// <summary>
  /// Both variant and value are readonly and are set once by a private constructor, so the only
  /// mutable state is the lazily filled hash cache. Every instance comes from the static factories
  /// in this class, and that alone keeps each variant paired with one payload type, which the as
  /// accessors rely on when they cast value without checking its runtime type.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class LogicCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Mixed into the hash when there is no payload, and stored in place of a computed hash that
    /// comes out as zero. It is a fixed constant, so a command's hash is the same on every run as
    /// long as its payload's hash is.
    /// </summary>
    private const int TYPE_HASH = 2087049500;

    /// <summary>
    /// Cache for GetHashCode, and the only field not marked readonly, because GetHashCode fills it
    /// on first use. Zero means not yet computed; GetHashCode never stores zero, so once filled the
    /// value is reused on every later call.
    /// </summary>
    private int hash;

    /// <summary>
    /// Variants without payload are built once here and returned by their create methods, so
    /// createInsertRow() always returns this same object and eq settles on its reference check. The
    /// number passed here must match the is test for the same operation: 7 here pairs with
    /// isInsertRow, and a mismatch would make the singleton answer to the wrong operation.
    /// </summary>
    private static readonly LogicCmd CONST_INSERTROW = new LogicCmd(7);

    /// <summary>
    /// Variant 8. Its hash seed is 8*(8-79)+1601 = 1033, which GetHashCode then mixes with
    /// TYPE_HASH because the value is null.
    /// </summary>
    private static readonly LogicCmd CONST_INSERTCOL = new LogicCmd(8);

    /// <summary>
    /// Variants 9 and 10 are adjacent singletons; their hash seeds are 9*(-70)+1601 = 971 and
    /// 10*(-69)+1601 = 911. Being different objects with different variants, they are never equal.
    /// </summary>
    private static readonly LogicCmd CONST_REDO = new LogicCmd(9);

    private static readonly LogicCmd CONST_UNDO = new LogicCmd(10);

    private static readonly LogicCmd CONST_TOGGLESHOWALLVARIABLES = new LogicCmd(22);

    private static readonly LogicCmd CONST_TOGGLESHOWTABLELINES = new LogicCmd(23);

    private static readonly LogicCmd CONST_TOGGLESHOWSPECIALSIGNS = new LogicCmd(24);

    /// <summary>
    /// Variant 26 carries nothing, while its neighbour 25 from createMouseDroppedOutside carries a
    /// Boolean and is built fresh on each call; the two are separate variants and never equal each
    /// other.
    /// </summary>
    private static readonly LogicCmd CONST_MOUSEDRAGGEDOUTSIDE = new LogicCmd(26);

    private static readonly LogicCmd CONST_EXTERNALDRAGCANCEL = new LogicCmd(27);

    private static readonly LogicCmd CONST_SELECTALL = new LogicCmd(31);

    private static readonly LogicCmd CONST_PROCESSBACKSPACE = new LogicCmd(32);

    private static readonly LogicCmd CONST_PROCESSDELETE = new LogicCmd(35);

    private static readonly LogicCmd CONST_TOGGLESHOWFORMULAS = new LogicCmd(40);

    /// <summary>
    /// Variant 44 has the hash seed 44*(44-79)+1601 = 61, one of the smallest seeds, since the seed
    /// formula bottoms out at 41 for variants 39 and 40.
    /// </summary>
    private static readonly LogicCmd CONST_UPDATEVIEW = new LogicCmd(44);

    private static readonly LogicCmd CONST_CHANGEGRIDTOITER = new LogicCmd(64);

    private static readonly LogicCmd CONST_CHANGEITERTOGRID = new LogicCmd(65);

    private static readonly LogicCmd CONST_SHOWFOOTER = new LogicCmd(66);

    private static readonly LogicCmd CONST_SHOWHEADER = new LogicCmd(67);

    private static readonly LogicCmd CONST_SHOWHIDELASTPAGEFOOTER = new LogicCmd(68);

    private static readonly LogicCmd CONST_SHOWHIDEFIRSTPAGEHEADER = new LogicCmd(69);

    private static readonly LogicCmd CONST_REMOVEPAGEFOOTER = new LogicCmd(70);

    private static readonly LogicCmd CONST_REMOVEPAGEHEADER = new LogicCmd(71);

    private static readonly LogicCmd CONST_REMOVEFOOTER = new LogicCmd(72);

    private static readonly LogicCmd CONST_REMOVEHEADER = new LogicCmd(73);

    private static readonly LogicCmd CONST_SHOWPAGEFOOTER = new LogicCmd(74);

    private static readonly LogicCmd CONST_SHOWPAGEHEADER = new LogicCmd(75);

    private static readonly LogicCmd CONST_GROUPBYENTITY = new LogicCmd(78);

    private static readonly LogicCmd CONST_GROUPBYEXPRS = new LogicCmd(79);

    /// <summary>
    /// Variants 81 to 84 are singletons, while variant 80 just before them carries a GroupByExpr.
    /// Variant 81 has the hash seed 81*2+1601 = 1763.
    /// </summary>
    private static readonly LogicCmd CONST_UNGROUP = new LogicCmd(81);

    private static readonly LogicCmd CONST_ADDGROUPITEMBYEXPR = new LogicCmd(82);

    private static readonly LogicCmd CONST_ADDGROUPITEMBYENTITY = new LogicCmd(83);

    private static readonly LogicCmd CONST_REMOVEGROUPITEM = new LogicCmd(84);

    private static readonly LogicCmd CONST_CUT = new LogicCmd(98);

    /// <summary>
    /// Variant 102, a singleton whose hash seed is 102*23+1601 = 3947.
    /// </summary>
    private static readonly LogicCmd CONST_CLOSE = new LogicCmd(102);

    private static readonly LogicCmd CONST_RESETSTATE = new LogicCmd(104);

    private static readonly LogicCmd CONST_EXPANDOUTER = new LogicCmd(105);

    private static readonly LogicCmd CONST_EXPANDINNER = new LogicCmd(106);

    private static readonly LogicCmd CONST_TOGGLEEDITHEADERFOOTER = new LogicCmd(108);

    private static readonly LogicCmd CONST_TOOGLEBREAKGRIDROWS = new LogicCmd(112);

    /// <summary>
    /// Variant 126 needs no data, but the reverse conversion, variant 127 from
    /// createChangeGridIntoChart, carries a ChangeGridIntoChart record holding a chart description.
    /// </summary>
    private static readonly LogicCmd CONST_CHANGECHARTINTOGRID = new LogicCmd(126);

    /// <summary>
    /// Last singleton. Every variant from 0 to 134 is either one of these constants or built
    /// through the two-argument constructor by exactly one create method, so each number has
    /// exactly one source.
    /// </summary>
    private static readonly LogicCmd CONST_MOUSEDRAGGEDCANCEL = new LogicCmd(128);

    /// <summary>
    /// Tag selecting the operation; the factories only ever set values from 0 to 134. It alone
    /// decides which is method returns true, which type the matching as method casts value to, and
    /// the hash seed.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for the variant: null exactly for the singleton variants, otherwise a record such as
    /// EditChartCmd, a schema object, a string, or a java.lang box for bool, int and long
    /// arguments. Typed as object, so the pairing with the variant is kept only by the factories
    /// below.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only by the static singleton fields. It leaves value null, which eq and GetHashCode
    /// treat as the no-payload case.
    /// </summary>
    private LogicCmd(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used by every create method whose variant carries data; the variant number passed in is the
    /// only link between the payload's type and the as method that later casts it.
    /// </summary>
    private LogicCmd(int variant, object value) {
      hash = 0;
      // Rejects a null payload, so a create method given null fails here instead of producing a
      // command that would look like a valueless variant. Example: createProcessKey(null) fails
      // this check, while createInsertRow() never reaches this constructor.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Variant 0. Stores the given CreateTableCmd reference as the payload; mkCreateTable builds
    /// that record from a column and a row count.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createCreateTable(elmevio.logic.intf.appliers.CreateTableCmd value) {
      return new LogicCmd(0, value);
    }

    /// <summary>
    /// Variant 1 wraps its chart in a CreateChartCmd, while variant 2 wraps one in an EditChartCmd,
    /// so the same ChartDesc gives two unequal commands depending on which factory is used.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createCreateChart(elmevio.logic.intf.appliers.CreateChartCmd value) {
      return new LogicCmd(1, value);
    }

    /// <summary>
    /// Variant 2. Equality of the resulting command runs through EditChartCmd: eq calls
    /// value.Equals, which reaches EditChartCmd.eq and then the chart's own eq, so two edit
    /// commands for equal charts are equal LogicCmds even as distinct objects.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createEditChart(elmevio.logic.intf.appliers.EditChartCmd value) {
      return new LogicCmd(2, value);
    }

    /// <summary>
    /// Variant 3 takes the ChartElemPtr directly, with no wrapper record, so asDeleteChartElem
    /// returns the same object and ToSimple passes it straight to MMIntf.deleteChartElem.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createDeleteChartElem(ChartElemPtr value) {
      return new LogicCmd(3, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeChartElemStyle(elmevio.logic.intf.appliers.ChangeChartElemStyleCmd value) {
      return new LogicCmd(4, value);
    }

    /// <summary>
    /// Variants 5 and 6 carry the same RSAnchorData type. Because eq compares the variant first,
    /// createInsertAnchor(d) and createEditAnchor(d) with the same d are never equal.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createInsertAnchor(RSAnchorData value) {
      return new LogicCmd(5, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createEditAnchor(RSAnchorData value) {
      return new LogicCmd(6, value);
    }

    /// <summary>
    /// Returns the shared singleton instead of allocating, so repeated calls give reference-equal
    /// commands and no garbage.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createInsertRow() {
      return CONST_INSERTROW;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createInsertCol() {
      return CONST_INSERTCOL;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRedo() {
      return CONST_REDO;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createUndo() {
      return CONST_UNDO;
    }

    /// <summary>
    /// Variant 11. The SetDocMarginCmd record normally comes from mkSetDocMargin, which packs a
    /// side and a length; ToSimple unpacks them with getSide and getValue.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createSetDocMargin(elmevio.logic.intf.appliers.SetDocMarginCmd value) {
      return new LogicCmd(11, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createToggleBorder(BorderQualifier value) {
      return new LogicCmd(12, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeBorderLine(BorderLineModify value) {
      return new LogicCmd(13, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeHTabSettings(HTabSettingsModify value) {
      return new LogicCmd(14, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createInsertHTabPos(RSHTabPos value) {
      return new LogicCmd(15, value);
    }

    /// <summary>
    /// Boxes the long into java.lang.Long because value is an object; asRemoveHTabPos unboxes it.
    /// Two commands built from 12 hold different boxes but are equal, because eq compares the boxes
    /// with Equals, and their hashes match because a Long's hash depends on its value.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createRemoveHTabPos(long value) {
      return new LogicCmd(16, new java.lang.Long(value));
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeMargins(MarginModify value) {
      return new LogicCmd(17, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeVAlign(RSVAlign value) {
      return new LogicCmd(18, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeHAlign(RSHAlign value) {
      return new LogicCmd(19, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeTextAlign(RSTextAlign value) {
      return new LogicCmd(20, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeParDirection(RSDirection value) {
      return new LogicCmd(21, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createToggleShowAllVariables() {
      return CONST_TOGGLESHOWALLVARIABLES;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createToggleShowTableLines() {
      return CONST_TOGGLESHOWTABLELINES;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createToggleShowSpecialSigns() {
      return CONST_TOGGLESHOWSPECIALSIGNS;
    }

    /// <summary>
    /// Boxes the flag as java.lang.Boolean, making variant 25 a payload variant even though its
    /// data is a single bool; createMouseDroppedOutside(true) and createMouseDroppedOutside(false)
    /// differ only by that box.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createMouseDroppedOutside(bool value) {
      return new LogicCmd(25, new java.lang.Boolean(value));
    }

    public static elmevio.logic.intf.appliers.LogicCmd createMouseDraggedOutside() {
      return CONST_MOUSEDRAGGEDOUTSIDE;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createExternalDragCancel() {
      return CONST_EXTERNALDRAGCANCEL;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createExternalDrag(elmevio.logic.intf.appliers.ExternalDragCmd value) {
      return new LogicCmd(28, value);
    }

    /// <summary>
    /// Variant 29 takes a StyleModify as is; ToString renders it as modifyFont(...) with the
    /// StyleModify's own text inside.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createModifyFont(StyleModify value) {
      return new LogicCmd(29, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createModifyBorder(BorderModify value) {
      return new LogicCmd(30, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSelectAll() {
      return CONST_SELECTALL;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createProcessBackspace() {
      return CONST_PROCESSBACKSPACE;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createProcessParElem(elmevio.logic.intf.appliers.ProcessParElemCmd value) {
      return new LogicCmd(33, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createProcessCaretMove(elmevio.logic.intf.appliers.ProcessCaretMoveCmd value) {
      return new LogicCmd(34, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createProcessDelete() {
      return CONST_PROCESSDELETE;
    }

    /// <summary>
    /// String payload stored as given; only null is rejected, by the ensure in the constructor.
    /// GetHashCode hashes it through StringImpl.hashCode rather than the payload's GetHashCode.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createProcessKey(string value) {
      return new LogicCmd(36, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createProcessMouse(ELMouseEvent value) {
      return new LogicCmd(37, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetAutoScroll(AutoScroll value) {
      return new LogicCmd(38, value);
    }

    /// <summary>
    /// Variant 39 carries a LimitedTreeData on its own; the same type also travels inside
    /// InitStateCmd for variant 101.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createSetData(LimitedTreeData value) {
      return new LogicCmd(39, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createToggleShowFormulas() {
      return CONST_TOGGLESHOWFORMULAS;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeExpression(elmevio.logic.intf.appliers.ChangeExpressionCmd value) {
      return new LogicCmd(41, value);
    }

    /// <summary>
    /// Variant 42 carries a bare string, while variant 41 wraps an expression and id in a
    /// ChangeExpressionCmd record; both reach MMIntf as strings but are never equal as commands.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createChangeExpressionId(string value) {
      return new LogicCmd(42, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeExpressionFormat(elmevio.ufn.intf.types.ExprFormat value) {
      return new LogicCmd(43, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createUpdateView() {
      return CONST_UPDATEVIEW;
    }

    /// <summary>
    /// Variant 45. Variants 45 to 50 all deal with cond-sel entries, each through its own record
    /// type; mkCreateCondSel builds this one from a title, an expression, a style modifier and an
    /// optional Boolean.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createCreateCondSel(elmevio.logic.intf.appliers.CreateCondSelCmd value) {
      return new LogicCmd(45, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSelectCondSel(elmevio.logic.intf.appliers.SelectCondSelCmd value) {
      return new LogicCmd(46, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveCondSel(elmevio.logic.intf.appliers.RemoveCondSelCmd value) {
      return new LogicCmd(47, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createMoveUpCondSel(elmevio.logic.intf.appliers.MoveUpCondSelCmd value) {
      return new LogicCmd(48, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createMoveDownCondSel(elmevio.logic.intf.appliers.MoveDownCondSelCmd value) {
      return new LogicCmd(49, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeCondSel(elmevio.logic.intf.appliers.ChangeCondSelCmd value) {
      return new LogicCmd(50, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createCreateRptLink(elmevio.logic.intf.appliers.CreateRptLinkCmd value) {
      return new LogicCmd(51, value);
    }

    /// <summary>
    /// Variant 52. The payload type is EditRptLinkCmd while the factory, is and as methods use the
    /// ModifyRptLing name; all four refer to the same variant and must be kept together.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createModifyRptLing(elmevio.logic.intf.appliers.EditRptLinkCmd value) {
      return new LogicCmd(52, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSelectRptLink(elmevio.logic.intf.appliers.SelectRptLinkCmd value) {
      return new LogicCmd(53, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveRptLink(elmevio.logic.intf.appliers.RemoveRptLinkCmd value) {
      return new LogicCmd(54, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveOddlParam(ODDLParamKey value) {
      return new LogicCmd(55, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetODDLParams(elmevio.logic.intf.appliers.ODDLParams value) {
      return new LogicCmd(56, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createAddArgsToUpdate(ArgNamesDict value) {
      return new LogicCmd(57, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveArgsToUpdate(ArgNamesDict value) {
      return new LogicCmd(58, value);
    }

    /// <summary>
    /// Variant 59 boxes the bool the same way as variant 25; asDefaultSort unboxes it with
    /// booleanValue.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createDefaultSort(bool value) {
      return new LogicCmd(59, new java.lang.Boolean(value));
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeBaseRefOrderExpr(SortOrder value) {
      return new LogicCmd(60, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeBaseRefFilterExpr(FilterExpr value) {
      return new LogicCmd(61, value);
    }

    /// <summary>
    /// GroupByExpr is also the payload of variant 80 from createGroupByMultipleItems; the variant
    /// number is what tells a consumer which operation is meant.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createChangeBaseRefGroupByExpr(GroupByExpr value) {
      return new LogicCmd(62, value);
    }

    /// <summary>
    /// Variant 63 stores the RSImage reference directly, like the other bare payloads, with no
    /// wrapper record.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createInsertImage(RSImage value) {
      return new LogicCmd(63, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeGridToIter() {
      return CONST_CHANGEGRIDTOITER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeIterToGrid() {
      return CONST_CHANGEITERTOGRID;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createShowFooter() {
      return CONST_SHOWFOOTER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createShowHeader() {
      return CONST_SHOWHEADER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createShowHideLastPageFooter() {
      return CONST_SHOWHIDELASTPAGEFOOTER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createShowHideFirstPageHeader() {
      return CONST_SHOWHIDEFIRSTPAGEHEADER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemovePageFooter() {
      return CONST_REMOVEPAGEFOOTER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemovePageHeader() {
      return CONST_REMOVEPAGEHEADER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveFooter() {
      return CONST_REMOVEFOOTER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveHeader() {
      return CONST_REMOVEHEADER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createShowPageFooter() {
      return CONST_SHOWPAGEFOOTER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createShowPageHeader() {
      return CONST_SHOWPAGEHEADER;
    }

    /// <summary>
    /// Variant 76, the only payload variant among the header and footer operations 66 to 76; the
    /// ten before it are singletons.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createSetGridHeadersFooters(HeaderFooterModify value) {
      return new LogicCmd(76, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createAddExpr(AdvExprKind value) {
      return new LogicCmd(77, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createGroupByEntity() {
      return CONST_GROUPBYENTITY;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createGroupByExprs() {
      return CONST_GROUPBYEXPRS;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createGroupByMultipleItems(GroupByExpr value) {
      return new LogicCmd(80, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createUngroup() {
      return CONST_UNGROUP;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createAddGroupItemByExpr() {
      return CONST_ADDGROUPITEMBYEXPR;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createAddGroupItemByEntity() {
      return CONST_ADDGROUPITEMBYENTITY;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveGroupItem() {
      return CONST_REMOVEGROUPITEM;
    }

    /// <summary>
    /// Variant 85. Variants 85 to 95 carry schema data; only this one wraps its arguments in a
    /// record, the others take a single object or string.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createSetUFName(elmevio.logic.intf.appliers.SetUFNameCmd value) {
      return new LogicCmd(85, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveUFName(UFSchemaElem value) {
      return new LogicCmd(86, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveUFExpr(EntityAttrRef value) {
      return new LogicCmd(87, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetUFExpr(UFExpr value) {
      return new LogicCmd(88, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createAddUFExprs(UFPotExprs value) {
      return new LogicCmd(89, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createAddUserDefRel(UFUserDefRel value) {
      return new LogicCmd(90, value);
    }

    /// <summary>
    /// Variants 91 and 93 both carry a plain string; the string alone does not say whether a
    /// relation or an entity is meant, only the variant does.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createRemoveUserDefRel(string value) {
      return new LogicCmd(91, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetUserDefRel(UFUserDefRel value) {
      return new LogicCmd(92, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createRemoveUserDefEnt(string value) {
      return new LogicCmd(93, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createPutUserDefEnt(UFUserDefEnt value) {
      return new LogicCmd(94, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createPutUserDefKeys(UFDefKey value) {
      return new LogicCmd(95, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetPrivileges(SchemaPrivileges value) {
      return new LogicCmd(96, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createExternalDragStop(elmevio.logic.intf.appliers.ExternalDragStopCmd value) {
      return new LogicCmd(97, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createCut() {
      return CONST_CUT;
    }

    /// <summary>
    /// Variant 99 carries a PasteCmd record built by mkPaste from the data to paste and a
    /// SelectedRemapperArray.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createPaste(elmevio.logic.intf.appliers.PasteCmd value) {
      return new LogicCmd(99, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetClipboard(RSClipboard value) {
      return new LogicCmd(100, value);
    }

    /// <summary>
    /// Variant 101. Its InitStateCmd bundles seven values, the most of any record here; mkInitState
    /// builds it.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createInitState(elmevio.logic.intf.appliers.InitStateCmd value) {
      return new LogicCmd(101, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createClose() {
      return CONST_CLOSE;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetViewportWindow(ViewportWindow value) {
      return new LogicCmd(103, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createResetState() {
      return CONST_RESETSTATE;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createExpandOuter() {
      return CONST_EXPANDOUTER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createExpandInner() {
      return CONST_EXPANDINNER;
    }

    /// <summary>
    /// Variant 107 carries a UFSchema on its own, the same type that InitStateCmd holds as one of
    /// its fields.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createInitUfs(UFSchema value) {
      return new LogicCmd(107, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createToggleEditHeaderFooter() {
      return CONST_TOGGLEEDITHEADERFOOTER;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeHeaderFooterStyle(HeaderFooterStyle value) {
      return new LogicCmd(109, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeSpecialHeaders(SpecialHeadersPresence value) {
      return new LogicCmd(110, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangePageSize(PageDim value) {
      return new LogicCmd(111, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createToogleBreakGridRows() {
      return CONST_TOOGLEBREAKGRIDROWS;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetUFNames(UFNames value) {
      return new LogicCmd(113, value);
    }

    /// <summary>
    /// Variant 114. DatabaseServerOption is named with its full namespace, as ExprFormat is for
    /// variant 43.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createSetServerOption(elmevio.ufn.intf.types.DatabaseServerOption value) {
      return new LogicCmd(114, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeParSettings(ParSettingsModify value) {
      return new LogicCmd(115, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createFind(SearchParams value) {
      return new LogicCmd(116, value);
    }

    /// <summary>
    /// Variant 117. Its payload type is itself named ViewportCmd, distinct from this factory and
    /// from the LogicCmd that wraps it.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createViewportCmd(elmevio.logic.intf.appliers.ViewportCmd value) {
      return new LogicCmd(117, value);
    }

    /// <summary>
    /// Boxes the int into java.lang.Integer with no range check, so zero and negative values are
    /// stored as given; asIncPageNo returns the int back.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createIncPageNo(int value) {
      return new LogicCmd(118, new java.lang.Integer(value));
    }

    /// <summary>
    /// Variant 119 takes an int the same way as variant 118, so createIncPageNo(3) and
    /// createSetPageNo(3) differ only in the variant and are unequal.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createSetPageNo(int value) {
      return new LogicCmd(119, new java.lang.Integer(value));
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetZoom(elmevio.logic.intf.appliers.Zoom value) {
      return new LogicCmd(120, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetViewSize(elmevio.logic.intf.appliers.SetViewSizeCmd value) {
      return new LogicCmd(121, value);
    }

    /// <summary>
    /// Variant 122 carries a long, boxed like variant 16; ToString prints it through the long
    /// append overload, for example scrollLogY(240).
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createScrollLogY(long value) {
      return new LogicCmd(122, new java.lang.Long(value));
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeTableGridMargin(RSMargin value) {
      return new LogicCmd(123, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangePageSetup(PageSetup value) {
      return new LogicCmd(124, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeSimpleDataDict(SimpleDataDict value) {
      return new LogicCmd(125, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createChangeChartIntoGrid() {
      return CONST_CHANGECHARTINTOGRID;
    }

    /// <summary>
    /// Variant 127 takes a ChangeGridIntoChart record, whose type name has no Cmd suffix;
    /// mkChangeGridIntoChart builds it from a ChartDesc.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createChangeGridIntoChart(elmevio.logic.intf.appliers.ChangeGridIntoChart value) {
      return new LogicCmd(127, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createMouseDraggedCancel() {
      return CONST_MOUSEDRAGGEDCANCEL;
    }

    public static elmevio.logic.intf.appliers.LogicCmd createAddExpression(elmevio.logic.intf.appliers.AddExpressionCmd value) {
      return new LogicCmd(129, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createDoInsertPageNumberProc(elmevio.logic.intf.appliers.DoInsertPageNumberProcCmd value) {
      return new LogicCmd(130, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetImageScale(ImageScale value) {
      return new LogicCmd(131, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createContextMenuClosed(Pnt value) {
      return new LogicCmd(132, value);
    }

    public static elmevio.logic.intf.appliers.LogicCmd createSetVisualFlags(VisualFlags value) {
      return new LogicCmd(133, value);
    }

    /// <summary>
    /// Last factory, variant 134. The InsertConstDateCmd record holds only the date string.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd createInsertConstDate(elmevio.logic.intf.appliers.InsertConstDateCmd value) {
      return new LogicCmd(134, value);
    }

    /// <summary>
    /// The mk methods build the wrapper record from plain arguments and pass it to the matching
    /// create method. ToIntf calls them, so each MMIntf parameter list matches the record's create
    /// arguments one to one.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd mkCreateTable(int columns, int rows) {
      return createCreateTable(elmevio.logic.intf.appliers.CreateTableCmd.create(columns, rows));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkCreateChart(ChartDesc chart) {
      return createCreateChart(elmevio.logic.intf.appliers.CreateChartCmd.create(chart));
    }

    /// <summary>
    /// EditChartCmd.create fails its ensure on a null chart, so a null chart is rejected here
    /// before any LogicCmd exists.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd mkEditChart(ChartDesc chart) {
      return createEditChart(elmevio.logic.intf.appliers.EditChartCmd.create(chart));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkChangeChartElemStyle(ChartStyleModify chartModify) {
      return createChangeChartElemStyle(elmevio.logic.intf.appliers.ChangeChartElemStyleCmd.create(chartModify));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkSetDocMargin(MarginSide side, Length value) {
      return createSetDocMargin(elmevio.logic.intf.appliers.SetDocMarginCmd.create(side, value));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkExternalDrag(Loc loc, RSClipboard clipboard, bool realExternal) {
      return createExternalDrag(elmevio.logic.intf.appliers.ExternalDragCmd.create(loc, clipboard, realExternal));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkProcessParElem(ParElem elem) {
      return createProcessParElem(elmevio.logic.intf.appliers.ProcessParElemCmd.create(elem));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkProcessCaretMove(CaretMove cm) {
      return createProcessCaretMove(elmevio.logic.intf.appliers.ProcessCaretMoveCmd.create(cm));
    }

    /// <summary>
    /// The second argument is passed on unchanged to ChangeExpressionCmd.create; ToSimple later
    /// reads it back with tryGetExprId.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd mkChangeExpression(string expr, string exprIdOrNull) {
      return createChangeExpression(elmevio.logic.intf.appliers.ChangeExpressionCmd.create(expr, exprIdOrNull));
    }

    /// <summary>
    /// gridCellsOrNull is a java.lang.Boolean reference, not a bool, so it can be null on its way
    /// to CreateCondSelCmd.create; ToSimple recovers it with tryGetGridCells.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd mkCreateCondSel(string title, string expr, RSStyleModifier smod, java.lang.Boolean gridCellsOrNull) {
      return createCreateCondSel(elmevio.logic.intf.appliers.CreateCondSelCmd.create(title, expr, smod, gridCellsOrNull));
    }

    /// <summary>
    /// The index pair is passed to SelectCondSelCmd.create in the given order, and ToSimple reads
    /// it back with getIx then getIxx. The four cond-sel index commands, variants 46 to 49, share
    /// this shape but differ in variant.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd mkSelectCondSel(int ix, int ixx) {
      return createSelectCondSel(elmevio.logic.intf.appliers.SelectCondSelCmd.create(ix, ixx));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkRemoveCondSel(int ix, int ixx) {
      return createRemoveCondSel(elmevio.logic.intf.appliers.RemoveCondSelCmd.create(ix, ixx));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkMoveUpCondSel(int ix, int ixx) {
      return createMoveUpCondSel(elmevio.logic.intf.appliers.MoveUpCondSelCmd.create(ix, ixx));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkMoveDownCondSel(int ix, int ixx) {
      return createMoveDownCondSel(elmevio.logic.intf.appliers.MoveDownCondSelCmd.create(ix, ixx));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkChangeCondSel(int ix, int ixx, CondSelModifierInfo mod) {
      return createChangeCondSel(elmevio.logic.intf.appliers.ChangeCondSelCmd.create(ix, ixx, mod));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkCreateRptLink(string title, RptLinkDest dest) {
      return createCreateRptLink(elmevio.logic.intf.appliers.CreateRptLinkCmd.create(title, dest));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkModifyRptLing(elmevio.logic.intf.appliers.ContentSelPos ptr, LinkModifier modifier) {
      return createModifyRptLing(elmevio.logic.intf.appliers.EditRptLinkCmd.create(ptr, modifier));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkSelectRptLink(int indexInContent, int indexContentsPath) {
      return createSelectRptLink(elmevio.logic.intf.appliers.SelectRptLinkCmd.create(indexInContent, indexContentsPath));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkRemoveRptLink(int indexInContent, int indexContentsPath) {
      return createRemoveRptLink(elmevio.logic.intf.appliers.RemoveRptLinkCmd.create(indexInContent, indexContentsPath));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkSetODDLParams(EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
      return createSetODDLParams(elmevio.logic.intf.appliers.ODDLParams.create(qparams, vparams));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkSetUFName(UFSchemaElem elem, UFName name, elmevio.ufn.intf.types.ExprFormat format, DefaultFields fields) {
      return createSetUFName(elmevio.logic.intf.appliers.SetUFNameCmd.create(elem, name, format, fields));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkExternalDragStop(Loc loc, RSClipboard clipboard, SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace) {
      return createExternalDragStop(elmevio.logic.intf.appliers.ExternalDragStopCmd.create(loc, clipboard, selectedRemapper, realExternal, forcePasteAtPlace));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkPaste(ClipboardDataToPaste data, SelectedRemapperArray selectedRemapper) {
      return createPaste(elmevio.logic.intf.appliers.PasteCmd.create(data, selectedRemapper));
    }

    /// <summary>
    /// Bundles seven arguments into one InitStateCmd. ToSimple unpacks them in the same order, so
    /// the parameter order here, in MMIntf.initState and in the ToSimple branch must change
    /// together.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd mkInitState(ReportSchema report, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf) {
      return createInitState(elmevio.logic.intf.appliers.InitStateCmd.create(report, data, ufn, convert, fileSchema, sdd, vf));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkSetViewSize(int w, int h) {
      return createSetViewSize(elmevio.logic.intf.appliers.SetViewSizeCmd.create(w, h));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkChangeGridIntoChart(ChartDesc desc) {
      return createChangeGridIntoChart(elmevio.logic.intf.appliers.ChangeGridIntoChart.create(desc));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkAddExpression(string expr, string id) {
      return createAddExpression(elmevio.logic.intf.appliers.AddExpressionCmd.create(expr, id));
    }

    public static elmevio.logic.intf.appliers.LogicCmd mkDoInsertPageNumberProc(PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr) {
      return createDoInsertPageNumberProc(elmevio.logic.intf.appliers.DoInsertPageNumberProcCmd.create(headerOrFooter, pageAlign, firstLastPgNr));
    }

    /// <summary>
    /// InsertConstDateCmd.create fails on a null date but checks no format, so any non-null string
    /// becomes a variant 134 command.
    /// </summary>
    public static elmevio.logic.intf.appliers.LogicCmd mkInsertConstDate(string date) {
      return createInsertConstDate(elmevio.logic.intf.appliers.InsertConstDateCmd.create(date));
    }

    /// <summary>
    /// Each is method is a single comparison of the variant with its fixed number, so for any
    /// command exactly one of them is true.
    /// </summary>
    public virtual bool isCreateTable() {
      return variant == 0;
    }

    /// <summary>
    /// Pattern of every as method: the ensure fails unless the variant matches, then value is cast
    /// to the payload type. Calling asCreateTable on a redo command fails the ensure instead of
    /// returning null.
    /// </summary>
    public virtual elmevio.logic.intf.appliers.CreateTableCmd asCreateTable() {
      schema.runtime.err.SchemaException.ensure(isCreateTable());
      return (elmevio.logic.intf.appliers.CreateTableCmd) value;
    }

    public virtual bool isCreateChart() {
      return variant == 1;
    }

    public virtual elmevio.logic.intf.appliers.CreateChartCmd asCreateChart() {
      schema.runtime.err.SchemaException.ensure(isCreateChart());
      return (elmevio.logic.intf.appliers.CreateChartCmd) value;
    }

    public virtual bool isEditChart() {
      return variant == 2;
    }

    public virtual elmevio.logic.intf.appliers.EditChartCmd asEditChart() {
      schema.runtime.err.SchemaException.ensure(isEditChart());
      // Returns the EditChartCmd record, not the chart; ToSimple reads the chart from it with
      // getChart.
      return (elmevio.logic.intf.appliers.EditChartCmd) value;
    }

    public virtual bool isDeleteChartElem() {
      return variant == 3;
    }

    public virtual ChartElemPtr asDeleteChartElem() {
      schema.runtime.err.SchemaException.ensure(isDeleteChartElem());
      // Returns the ChartElemPtr itself, since variant 3 has no wrapper record.
      return (ChartElemPtr) value;
    }

    public virtual bool isChangeChartElemStyle() {
      return variant == 4;
    }

    public virtual elmevio.logic.intf.appliers.ChangeChartElemStyleCmd asChangeChartElemStyle() {
      schema.runtime.err.SchemaException.ensure(isChangeChartElemStyle());
      return (elmevio.logic.intf.appliers.ChangeChartElemStyleCmd) value;
    }

    public virtual bool isInsertAnchor() {
      return variant == 5;
    }

    public virtual RSAnchorData asInsertAnchor() {
      schema.runtime.err.SchemaException.ensure(isInsertAnchor());
      // Variants 5 and 6 cast to the same RSAnchorData type, so only the ensure tells them apart;
      // asInsertAnchor on an edit-anchor command fails it.
      return (RSAnchorData) value;
    }

    public virtual bool isEditAnchor() {
      return variant == 6;
    }

    public virtual RSAnchorData asEditAnchor() {
      schema.runtime.err.SchemaException.ensure(isEditAnchor());
      return (RSAnchorData) value;
    }

    public virtual bool isInsertRow() {
      return variant == 7;
    }

    public virtual bool isInsertCol() {
      return variant == 8;
    }

    public virtual bool isRedo() {
      return variant == 9;
    }

    public virtual bool isUndo() {
      return variant == 10;
    }

    public virtual bool isSetDocMargin() {
      return variant == 11;
    }

    public virtual elmevio.logic.intf.appliers.SetDocMarginCmd asSetDocMargin() {
      schema.runtime.err.SchemaException.ensure(isSetDocMargin());
      return (elmevio.logic.intf.appliers.SetDocMarginCmd) value;
    }

    public virtual bool isToggleBorder() {
      return variant == 12;
    }

    public virtual BorderQualifier asToggleBorder() {
      schema.runtime.err.SchemaException.ensure(isToggleBorder());
      return (BorderQualifier) value;
    }

    public virtual bool isChangeBorderLine() {
      return variant == 13;
    }

    public virtual BorderLineModify asChangeBorderLine() {
      schema.runtime.err.SchemaException.ensure(isChangeBorderLine());
      return (BorderLineModify) value;
    }

    public virtual bool isChangeHTabSettings() {
      return variant == 14;
    }

    public virtual HTabSettingsModify asChangeHTabSettings() {
      schema.runtime.err.SchemaException.ensure(isChangeHTabSettings());
      return (HTabSettingsModify) value;
    }

    public virtual bool isInsertHTabPos() {
      return variant == 15;
    }

    public virtual RSHTabPos asInsertHTabPos() {
      schema.runtime.err.SchemaException.ensure(isInsertHTabPos());
      return (RSHTabPos) value;
    }

    public virtual bool isRemoveHTabPos() {
      return variant == 16;
    }

    /// <summary>
    /// Unboxes the java.lang.Long stored by createRemoveHTabPos; the caller gets a plain long.
    /// </summary>
    public virtual long asRemoveHTabPos() {
      schema.runtime.err.SchemaException.ensure(isRemoveHTabPos());
      return ((java.lang.Long) value).longValue();
    }

    public virtual bool isChangeMargins() {
      return variant == 17;
    }

    public virtual MarginModify asChangeMargins() {
      schema.runtime.err.SchemaException.ensure(isChangeMargins());
      return (MarginModify) value;
    }

    public virtual bool isChangeVAlign() {
      return variant == 18;
    }

    public virtual RSVAlign asChangeVAlign() {
      schema.runtime.err.SchemaException.ensure(isChangeVAlign());
      return (RSVAlign) value;
    }

    public virtual bool isChangeHAlign() {
      return variant == 19;
    }

    public virtual RSHAlign asChangeHAlign() {
      schema.runtime.err.SchemaException.ensure(isChangeHAlign());
      return (RSHAlign) value;
    }

    public virtual bool isChangeTextAlign() {
      return variant == 20;
    }

    public virtual RSTextAlign asChangeTextAlign() {
      schema.runtime.err.SchemaException.ensure(isChangeTextAlign());
      return (RSTextAlign) value;
    }

    public virtual bool isChangeParDirection() {
      return variant == 21;
    }

    public virtual RSDirection asChangeParDirection() {
      schema.runtime.err.SchemaException.ensure(isChangeParDirection());
      return (RSDirection) value;
    }

    public virtual bool isToggleShowAllVariables() {
      return variant == 22;
    }

    public virtual bool isToggleShowTableLines() {
      return variant == 23;
    }

    public virtual bool isToggleShowSpecialSigns() {
      return variant == 24;
    }

    public virtual bool isMouseDroppedOutside() {
      return variant == 25;
    }

    /// <summary>
    /// Returns the primitive unboxed from the java.lang.Boolean stored by
    /// createMouseDroppedOutside.
    /// </summary>
    public virtual bool asMouseDroppedOutside() {
      schema.runtime.err.SchemaException.ensure(isMouseDroppedOutside());
      return ((java.lang.Boolean) value).booleanValue();
    }

    public virtual bool isMouseDraggedOutside() {
      return variant == 26;
    }

    public virtual bool isExternalDragCancel() {
      return variant == 27;
    }

    public virtual bool isExternalDrag() {
      return variant == 28;
    }

    public virtual elmevio.logic.intf.appliers.ExternalDragCmd asExternalDrag() {
      schema.runtime.err.SchemaException.ensure(isExternalDrag());
      return (elmevio.logic.intf.appliers.ExternalDragCmd) value;
    }

    public virtual bool isModifyFont() {
      return variant == 29;
    }

    public virtual StyleModify asModifyFont() {
      schema.runtime.err.SchemaException.ensure(isModifyFont());
      return (StyleModify) value;
    }

    public virtual bool isModifyBorder() {
      return variant == 30;
    }

    public virtual BorderModify asModifyBorder() {
      schema.runtime.err.SchemaException.ensure(isModifyBorder());
      return (BorderModify) value;
    }

    public virtual bool isSelectAll() {
      return variant == 31;
    }

    public virtual bool isProcessBackspace() {
      return variant == 32;
    }

    public virtual bool isProcessParElem() {
      return variant == 33;
    }

    public virtual elmevio.logic.intf.appliers.ProcessParElemCmd asProcessParElem() {
      schema.runtime.err.SchemaException.ensure(isProcessParElem());
      return (elmevio.logic.intf.appliers.ProcessParElemCmd) value;
    }

    public virtual bool isProcessCaretMove() {
      return variant == 34;
    }

    public virtual elmevio.logic.intf.appliers.ProcessCaretMoveCmd asProcessCaretMove() {
      schema.runtime.err.SchemaException.ensure(isProcessCaretMove());
      return (elmevio.logic.intf.appliers.ProcessCaretMoveCmd) value;
    }

    public virtual bool isProcessDelete() {
      return variant == 35;
    }

    public virtual bool isProcessKey() {
      return variant == 36;
    }

    /// <summary>
    /// The cast matches the string stored by createProcessKey; variants 42, 91 and 93 use the same
    /// kind of cast.
    /// </summary>
    public virtual string asProcessKey() {
      schema.runtime.err.SchemaException.ensure(isProcessKey());
      return (string) value;
    }

    public virtual bool isProcessMouse() {
      return variant == 37;
    }

    public virtual ELMouseEvent asProcessMouse() {
      schema.runtime.err.SchemaException.ensure(isProcessMouse());
      return (ELMouseEvent) value;
    }

    public virtual bool isSetAutoScroll() {
      return variant == 38;
    }

    public virtual AutoScroll asSetAutoScroll() {
      schema.runtime.err.SchemaException.ensure(isSetAutoScroll());
      return (AutoScroll) value;
    }

    public virtual bool isSetData() {
      return variant == 39;
    }

    public virtual LimitedTreeData asSetData() {
      schema.runtime.err.SchemaException.ensure(isSetData());
      // Returns the LimitedTreeData reference stored by createSetData.
      return (LimitedTreeData) value;
    }

    public virtual bool isToggleShowFormulas() {
      return variant == 40;
    }

    public virtual bool isChangeExpression() {
      return variant == 41;
    }

    public virtual elmevio.logic.intf.appliers.ChangeExpressionCmd asChangeExpression() {
      schema.runtime.err.SchemaException.ensure(isChangeExpression());
      return (elmevio.logic.intf.appliers.ChangeExpressionCmd) value;
    }

    public virtual bool isChangeExpressionId() {
      return variant == 42;
    }

    public virtual string asChangeExpressionId() {
      schema.runtime.err.SchemaException.ensure(isChangeExpressionId());
      return (string) value;
    }

    public virtual bool isChangeExpressionFormat() {
      return variant == 43;
    }

    public virtual elmevio.ufn.intf.types.ExprFormat asChangeExpressionFormat() {
      schema.runtime.err.SchemaException.ensure(isChangeExpressionFormat());
      return (elmevio.ufn.intf.types.ExprFormat) value;
    }

    public virtual bool isUpdateView() {
      return variant == 44;
    }

    public virtual bool isCreateCondSel() {
      return variant == 45;
    }

    public virtual elmevio.logic.intf.appliers.CreateCondSelCmd asCreateCondSel() {
      schema.runtime.err.SchemaException.ensure(isCreateCondSel());
      return (elmevio.logic.intf.appliers.CreateCondSelCmd) value;
    }

    public virtual bool isSelectCondSel() {
      return variant == 46;
    }

    public virtual elmevio.logic.intf.appliers.SelectCondSelCmd asSelectCondSel() {
      schema.runtime.err.SchemaException.ensure(isSelectCondSel());
      return (elmevio.logic.intf.appliers.SelectCondSelCmd) value;
    }

    public virtual bool isRemoveCondSel() {
      return variant == 47;
    }

    public virtual elmevio.logic.intf.appliers.RemoveCondSelCmd asRemoveCondSel() {
      schema.runtime.err.SchemaException.ensure(isRemoveCondSel());
      return (elmevio.logic.intf.appliers.RemoveCondSelCmd) value;
    }

    public virtual bool isMoveUpCondSel() {
      return variant == 48;
    }

    public virtual elmevio.logic.intf.appliers.MoveUpCondSelCmd asMoveUpCondSel() {
      schema.runtime.err.SchemaException.ensure(isMoveUpCondSel());
      return (elmevio.logic.intf.appliers.MoveUpCondSelCmd) value;
    }

    public virtual bool isMoveDownCondSel() {
      return variant == 49;
    }

    public virtual elmevio.logic.intf.appliers.MoveDownCondSelCmd asMoveDownCondSel() {
      schema.runtime.err.SchemaException.ensure(isMoveDownCondSel());
      return (elmevio.logic.intf.appliers.MoveDownCondSelCmd) value;
    }

    public virtual bool isChangeCondSel() {
      return variant == 50;
    }

    public virtual elmevio.logic.intf.appliers.ChangeCondSelCmd asChangeCondSel() {
      schema.runtime.err.SchemaException.ensure(isChangeCondSel());
      return (elmevio.logic.intf.appliers.ChangeCondSelCmd) value;
    }

    public virtual bool isCreateRptLink() {
      return variant == 51;
    }

    public virtual elmevio.logic.intf.appliers.CreateRptLinkCmd asCreateRptLink() {
      schema.runtime.err.SchemaException.ensure(isCreateRptLink());
      return (elmevio.logic.intf.appliers.CreateRptLinkCmd) value;
    }

    public virtual bool isModifyRptLing() {
      return variant == 52;
    }

    public virtual elmevio.logic.intf.appliers.EditRptLinkCmd asModifyRptLing() {
      schema.runtime.err.SchemaException.ensure(isModifyRptLing());
      // Casts to EditRptLinkCmd, the record type mkModifyRptLing builds.
      return (elmevio.logic.intf.appliers.EditRptLinkCmd) value;
    }

    public virtual bool isSelectRptLink() {
      return variant == 53;
    }

    public virtual elmevio.logic.intf.appliers.SelectRptLinkCmd asSelectRptLink() {
      schema.runtime.err.SchemaException.ensure(isSelectRptLink());
      return (elmevio.logic.intf.appliers.SelectRptLinkCmd) value;
    }

    public virtual bool isRemoveRptLink() {
      return variant == 54;
    }

    public virtual elmevio.logic.intf.appliers.RemoveRptLinkCmd asRemoveRptLink() {
      schema.runtime.err.SchemaException.ensure(isRemoveRptLink());
      return (elmevio.logic.intf.appliers.RemoveRptLinkCmd) value;
    }

    public virtual bool isRemoveOddlParam() {
      return variant == 55;
    }

    public virtual ODDLParamKey asRemoveOddlParam() {
      schema.runtime.err.SchemaException.ensure(isRemoveOddlParam());
      return (ODDLParamKey) value;
    }

    public virtual bool isSetODDLParams() {
      return variant == 56;
    }

    public virtual elmevio.logic.intf.appliers.ODDLParams asSetODDLParams() {
      schema.runtime.err.SchemaException.ensure(isSetODDLParams());
      return (elmevio.logic.intf.appliers.ODDLParams) value;
    }

    public virtual bool isAddArgsToUpdate() {
      return variant == 57;
    }

    public virtual ArgNamesDict asAddArgsToUpdate() {
      schema.runtime.err.SchemaException.ensure(isAddArgsToUpdate());
      return (ArgNamesDict) value;
    }

    public virtual bool isRemoveArgsToUpdate() {
      return variant == 58;
    }

    public virtual ArgNamesDict asRemoveArgsToUpdate() {
      schema.runtime.err.SchemaException.ensure(isRemoveArgsToUpdate());
      return (ArgNamesDict) value;
    }

    public virtual bool isDefaultSort() {
      return variant == 59;
    }

    /// <summary>
    /// Unboxes the Boolean stored by createDefaultSort.
    /// </summary>
    public virtual bool asDefaultSort() {
      schema.runtime.err.SchemaException.ensure(isDefaultSort());
      return ((java.lang.Boolean) value).booleanValue();
    }

    public virtual bool isChangeBaseRefOrderExpr() {
      return variant == 60;
    }

    public virtual SortOrder asChangeBaseRefOrderExpr() {
      schema.runtime.err.SchemaException.ensure(isChangeBaseRefOrderExpr());
      return (SortOrder) value;
    }

    public virtual bool isChangeBaseRefFilterExpr() {
      return variant == 61;
    }

    public virtual FilterExpr asChangeBaseRefFilterExpr() {
      schema.runtime.err.SchemaException.ensure(isChangeBaseRefFilterExpr());
      return (FilterExpr) value;
    }

    public virtual bool isChangeBaseRefGroupByExpr() {
      return variant == 62;
    }

    public virtual GroupByExpr asChangeBaseRefGroupByExpr() {
      schema.runtime.err.SchemaException.ensure(isChangeBaseRefGroupByExpr());
      return (GroupByExpr) value;
    }

    public virtual bool isInsertImage() {
      return variant == 63;
    }

    public virtual RSImage asInsertImage() {
      schema.runtime.err.SchemaException.ensure(isInsertImage());
      return (RSImage) value;
    }

    public virtual bool isChangeGridToIter() {
      return variant == 64;
    }

    public virtual bool isChangeIterToGrid() {
      return variant == 65;
    }

    public virtual bool isShowFooter() {
      return variant == 66;
    }

    public virtual bool isShowHeader() {
      return variant == 67;
    }

    public virtual bool isShowHideLastPageFooter() {
      return variant == 68;
    }

    public virtual bool isShowHideFirstPageHeader() {
      return variant == 69;
    }

    public virtual bool isRemovePageFooter() {
      return variant == 70;
    }

    public virtual bool isRemovePageHeader() {
      return variant == 71;
    }

    public virtual bool isRemoveFooter() {
      return variant == 72;
    }

    public virtual bool isRemoveHeader() {
      return variant == 73;
    }

    public virtual bool isShowPageFooter() {
      return variant == 74;
    }

    public virtual bool isShowPageHeader() {
      return variant == 75;
    }

    public virtual bool isSetGridHeadersFooters() {
      return variant == 76;
    }

    public virtual HeaderFooterModify asSetGridHeadersFooters() {
      schema.runtime.err.SchemaException.ensure(isSetGridHeadersFooters());
      return (HeaderFooterModify) value;
    }

    public virtual bool isAddExpr() {
      return variant == 77;
    }

    public virtual AdvExprKind asAddExpr() {
      schema.runtime.err.SchemaException.ensure(isAddExpr());
      return (AdvExprKind) value;
    }

    public virtual bool isGroupByEntity() {
      return variant == 78;
    }

    public virtual bool isGroupByExprs() {
      return variant == 79;
    }

    public virtual bool isGroupByMultipleItems() {
      return variant == 80;
    }

    public virtual GroupByExpr asGroupByMultipleItems() {
      schema.runtime.err.SchemaException.ensure(isGroupByMultipleItems());
      return (GroupByExpr) value;
    }

    public virtual bool isUngroup() {
      return variant == 81;
    }

    public virtual bool isAddGroupItemByExpr() {
      return variant == 82;
    }

    public virtual bool isAddGroupItemByEntity() {
      return variant == 83;
    }

    public virtual bool isRemoveGroupItem() {
      return variant == 84;
    }

    public virtual bool isSetUFName() {
      return variant == 85;
    }

    public virtual elmevio.logic.intf.appliers.SetUFNameCmd asSetUFName() {
      schema.runtime.err.SchemaException.ensure(isSetUFName());
      return (elmevio.logic.intf.appliers.SetUFNameCmd) value;
    }

    public virtual bool isRemoveUFName() {
      return variant == 86;
    }

    public virtual UFSchemaElem asRemoveUFName() {
      schema.runtime.err.SchemaException.ensure(isRemoveUFName());
      return (UFSchemaElem) value;
    }

    public virtual bool isRemoveUFExpr() {
      return variant == 87;
    }

    public virtual EntityAttrRef asRemoveUFExpr() {
      schema.runtime.err.SchemaException.ensure(isRemoveUFExpr());
      return (EntityAttrRef) value;
    }

    public virtual bool isSetUFExpr() {
      return variant == 88;
    }

    public virtual UFExpr asSetUFExpr() {
      schema.runtime.err.SchemaException.ensure(isSetUFExpr());
      return (UFExpr) value;
    }

    public virtual bool isAddUFExprs() {
      return variant == 89;
    }

    public virtual UFPotExprs asAddUFExprs() {
      schema.runtime.err.SchemaException.ensure(isAddUFExprs());
      return (UFPotExprs) value;
    }

    public virtual bool isAddUserDefRel() {
      return variant == 90;
    }

    public virtual UFUserDefRel asAddUserDefRel() {
      schema.runtime.err.SchemaException.ensure(isAddUserDefRel());
      return (UFUserDefRel) value;
    }

    public virtual bool isRemoveUserDefRel() {
      return variant == 91;
    }

    public virtual string asRemoveUserDefRel() {
      schema.runtime.err.SchemaException.ensure(isRemoveUserDefRel());
      return (string) value;
    }

    public virtual bool isSetUserDefRel() {
      return variant == 92;
    }

    public virtual UFUserDefRel asSetUserDefRel() {
      schema.runtime.err.SchemaException.ensure(isSetUserDefRel());
      return (UFUserDefRel) value;
    }

    public virtual bool isRemoveUserDefEnt() {
      return variant == 93;
    }

    public virtual string asRemoveUserDefEnt() {
      schema.runtime.err.SchemaException.ensure(isRemoveUserDefEnt());
      return (string) value;
    }

    public virtual bool isPutUserDefEnt() {
      return variant == 94;
    }

    public virtual UFUserDefEnt asPutUserDefEnt() {
      schema.runtime.err.SchemaException.ensure(isPutUserDefEnt());
      return (UFUserDefEnt) value;
    }

    public virtual bool isPutUserDefKeys() {
      return variant == 95;
    }

    public virtual UFDefKey asPutUserDefKeys() {
      schema.runtime.err.SchemaException.ensure(isPutUserDefKeys());
      return (UFDefKey) value;
    }

    public virtual bool isSetPrivileges() {
      return variant == 96;
    }

    public virtual SchemaPrivileges asSetPrivileges() {
      schema.runtime.err.SchemaException.ensure(isSetPrivileges());
      return (SchemaPrivileges) value;
    }

    public virtual bool isExternalDragStop() {
      return variant == 97;
    }

    public virtual elmevio.logic.intf.appliers.ExternalDragStopCmd asExternalDragStop() {
      schema.runtime.err.SchemaException.ensure(isExternalDragStop());
      return (elmevio.logic.intf.appliers.ExternalDragStopCmd) value;
    }

    public virtual bool isCut() {
      return variant == 98;
    }

    public virtual bool isPaste() {
      return variant == 99;
    }

    public virtual elmevio.logic.intf.appliers.PasteCmd asPaste() {
      schema.runtime.err.SchemaException.ensure(isPaste());
      return (elmevio.logic.intf.appliers.PasteCmd) value;
    }

    public virtual bool isSetClipboard() {
      return variant == 100;
    }

    public virtual RSClipboard asSetClipboard() {
      schema.runtime.err.SchemaException.ensure(isSetClipboard());
      return (RSClipboard) value;
    }

    public virtual bool isInitState() {
      return variant == 101;
    }

    public virtual elmevio.logic.intf.appliers.InitStateCmd asInitState() {
      schema.runtime.err.SchemaException.ensure(isInitState());
      // Returns the InitStateCmd record whose seven getters ToSimple reads.
      return (elmevio.logic.intf.appliers.InitStateCmd) value;
    }

    public virtual bool isClose() {
      return variant == 102;
    }

    public virtual bool isSetViewportWindow() {
      return variant == 103;
    }

    public virtual ViewportWindow asSetViewportWindow() {
      schema.runtime.err.SchemaException.ensure(isSetViewportWindow());
      return (ViewportWindow) value;
    }

    public virtual bool isResetState() {
      return variant == 104;
    }

    public virtual bool isExpandOuter() {
      return variant == 105;
    }

    public virtual bool isExpandInner() {
      return variant == 106;
    }

    public virtual bool isInitUfs() {
      return variant == 107;
    }

    public virtual UFSchema asInitUfs() {
      schema.runtime.err.SchemaException.ensure(isInitUfs());
      return (UFSchema) value;
    }

    public virtual bool isToggleEditHeaderFooter() {
      return variant == 108;
    }

    public virtual bool isChangeHeaderFooterStyle() {
      return variant == 109;
    }

    public virtual HeaderFooterStyle asChangeHeaderFooterStyle() {
      schema.runtime.err.SchemaException.ensure(isChangeHeaderFooterStyle());
      return (HeaderFooterStyle) value;
    }

    public virtual bool isChangeSpecialHeaders() {
      return variant == 110;
    }

    public virtual SpecialHeadersPresence asChangeSpecialHeaders() {
      schema.runtime.err.SchemaException.ensure(isChangeSpecialHeaders());
      return (SpecialHeadersPresence) value;
    }

    public virtual bool isChangePageSize() {
      return variant == 111;
    }

    public virtual PageDim asChangePageSize() {
      schema.runtime.err.SchemaException.ensure(isChangePageSize());
      return (PageDim) value;
    }

    public virtual bool isToogleBreakGridRows() {
      return variant == 112;
    }

    public virtual bool isSetUFNames() {
      return variant == 113;
    }

    public virtual UFNames asSetUFNames() {
      schema.runtime.err.SchemaException.ensure(isSetUFNames());
      return (UFNames) value;
    }

    public virtual bool isSetServerOption() {
      return variant == 114;
    }

    public virtual elmevio.ufn.intf.types.DatabaseServerOption asSetServerOption() {
      schema.runtime.err.SchemaException.ensure(isSetServerOption());
      return (elmevio.ufn.intf.types.DatabaseServerOption) value;
    }

    public virtual bool isChangeParSettings() {
      return variant == 115;
    }

    public virtual ParSettingsModify asChangeParSettings() {
      schema.runtime.err.SchemaException.ensure(isChangeParSettings());
      return (ParSettingsModify) value;
    }

    public virtual bool isFind() {
      return variant == 116;
    }

    public virtual SearchParams asFind() {
      schema.runtime.err.SchemaException.ensure(isFind());
      return (SearchParams) value;
    }

    public virtual bool isViewportCmd() {
      return variant == 117;
    }

    public virtual elmevio.logic.intf.appliers.ViewportCmd asViewportCmd() {
      schema.runtime.err.SchemaException.ensure(isViewportCmd());
      return (elmevio.logic.intf.appliers.ViewportCmd) value;
    }

    public virtual bool isIncPageNo() {
      return variant == 118;
    }

    /// <summary>
    /// Unboxes the Integer from createIncPageNo; asSetPageNo does the same for variant 119.
    /// </summary>
    public virtual int asIncPageNo() {
      schema.runtime.err.SchemaException.ensure(isIncPageNo());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isSetPageNo() {
      return variant == 119;
    }

    public virtual int asSetPageNo() {
      schema.runtime.err.SchemaException.ensure(isSetPageNo());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isSetZoom() {
      return variant == 120;
    }

    public virtual elmevio.logic.intf.appliers.Zoom asSetZoom() {
      schema.runtime.err.SchemaException.ensure(isSetZoom());
      return (elmevio.logic.intf.appliers.Zoom) value;
    }

    public virtual bool isSetViewSize() {
      return variant == 121;
    }

    public virtual elmevio.logic.intf.appliers.SetViewSizeCmd asSetViewSize() {
      schema.runtime.err.SchemaException.ensure(isSetViewSize());
      return (elmevio.logic.intf.appliers.SetViewSizeCmd) value;
    }

    public virtual bool isScrollLogY() {
      return variant == 122;
    }

    /// <summary>
    /// Unboxes the Long from createScrollLogY.
    /// </summary>
    public virtual long asScrollLogY() {
      schema.runtime.err.SchemaException.ensure(isScrollLogY());
      return ((java.lang.Long) value).longValue();
    }

    public virtual bool isChangeTableGridMargin() {
      return variant == 123;
    }

    public virtual RSMargin asChangeTableGridMargin() {
      schema.runtime.err.SchemaException.ensure(isChangeTableGridMargin());
      return (RSMargin) value;
    }

    public virtual bool isChangePageSetup() {
      return variant == 124;
    }

    public virtual PageSetup asChangePageSetup() {
      schema.runtime.err.SchemaException.ensure(isChangePageSetup());
      return (PageSetup) value;
    }

    public virtual bool isChangeSimpleDataDict() {
      return variant == 125;
    }

    public virtual SimpleDataDict asChangeSimpleDataDict() {
      schema.runtime.err.SchemaException.ensure(isChangeSimpleDataDict());
      return (SimpleDataDict) value;
    }

    public virtual bool isChangeChartIntoGrid() {
      return variant == 126;
    }

    public virtual bool isChangeGridIntoChart() {
      return variant == 127;
    }

    public virtual elmevio.logic.intf.appliers.ChangeGridIntoChart asChangeGridIntoChart() {
      schema.runtime.err.SchemaException.ensure(isChangeGridIntoChart());
      // Returns the ChangeGridIntoChart record; its chart comes out through getDesc.
      return (elmevio.logic.intf.appliers.ChangeGridIntoChart) value;
    }

    public virtual bool isMouseDraggedCancel() {
      return variant == 128;
    }

    public virtual bool isAddExpression() {
      return variant == 129;
    }

    public virtual elmevio.logic.intf.appliers.AddExpressionCmd asAddExpression() {
      schema.runtime.err.SchemaException.ensure(isAddExpression());
      return (elmevio.logic.intf.appliers.AddExpressionCmd) value;
    }

    public virtual bool isDoInsertPageNumberProc() {
      return variant == 130;
    }

    public virtual elmevio.logic.intf.appliers.DoInsertPageNumberProcCmd asDoInsertPageNumberProc() {
      schema.runtime.err.SchemaException.ensure(isDoInsertPageNumberProc());
      return (elmevio.logic.intf.appliers.DoInsertPageNumberProcCmd) value;
    }

    public virtual bool isSetImageScale() {
      return variant == 131;
    }

    public virtual ImageScale asSetImageScale() {
      schema.runtime.err.SchemaException.ensure(isSetImageScale());
      return (ImageScale) value;
    }

    public virtual bool isContextMenuClosed() {
      return variant == 132;
    }

    public virtual Pnt asContextMenuClosed() {
      schema.runtime.err.SchemaException.ensure(isContextMenuClosed());
      return (Pnt) value;
    }

    public virtual bool isSetVisualFlags() {
      return variant == 133;
    }

    public virtual VisualFlags asSetVisualFlags() {
      schema.runtime.err.SchemaException.ensure(isSetVisualFlags());
      return (VisualFlags) value;
    }

    public virtual bool isInsertConstDate() {
      return variant == 134;
    }

    public virtual elmevio.logic.intf.appliers.InsertConstDateCmd asInsertConstDate() {
      schema.runtime.err.SchemaException.ensure(isInsertConstDate());
      // Returns the InsertConstDateCmd record; the date itself comes from its getDate.
      return (elmevio.logic.intf.appliers.InsertConstDateCmd) value;
    }

    /// <summary>
    /// Checks only that the variant is known and throws otherwise; it reads no payload. Variants 0
    /// to 134 all pass.
    /// </summary>
    public virtual void match() {
      // The negated tests stop at the first one that matches: variant 7 evaluates eight tests
      // before the condition turns false. Only a variant outside every listed case runs all of
      // them and reaches the throw, so a new variant must be added here or match rejects it.
      if (!isCreateTable() && !isCreateChart() && !isEditChart() && !isDeleteChartElem() && !isChangeChartElemStyle() && !isInsertAnchor() && !isEditAnchor() && !isInsertRow() && !isInsertCol() && !isRedo() && !isUndo() && !isSetDocMargin() && !isToggleBorder() && !isChangeBorderLine() && !isChangeHTabSettings() && !isInsertHTabPos() && !isRemoveHTabPos() && !isChangeMargins() && !isChangeVAlign() && !isChangeHAlign() && !isChangeTextAlign() && !isChangeParDirection() && !isToggleShowAllVariables() && !isToggleShowTableLines() && !isToggleShowSpecialSigns() && !isMouseDroppedOutside() && !isMouseDraggedOutside() && !isExternalDragCancel() && !isExternalDrag() && !isModifyFont() && !isModifyBorder() && !isSelectAll() && !isProcessBackspace() && !isProcessParElem() && !isProcessCaretMove() && !isProcessDelete() && !isProcessKey() && !isProcessMouse() && !isSetAutoScroll() && !isSetData() && !isToggleShowFormulas() && !isChangeExpression() && !isChangeExpressionId() && !isChangeExpressionFormat() && !isUpdateView() && !isCreateCondSel() && !isSelectCondSel() && !isRemoveCondSel() && !isMoveUpCondSel() && !isMoveDownCondSel() && !isChangeCondSel() && !isCreateRptLink() && !isModifyRptLing() && !isSelectRptLink() && !isRemoveRptLink() && !isRemoveOddlParam() && !isSetODDLParams() && !isAddArgsToUpdate() && !isRemoveArgsToUpdate() && !isDefaultSort() && !isChangeBaseRefOrderExpr() && !isChangeBaseRefFilterExpr() && !isChangeBaseRefGroupByExpr() && !isInsertImage() && !isChangeGridToIter() && !isChangeIterToGrid() && !isShowFooter() && !isShowHeader() && !isShowHideLastPageFooter() && !isShowHideFirstPageHeader() && !isRemovePageFooter() && !isRemovePageHeader() && !isRemoveFooter() && !isRemoveHeader() && !isShowPageFooter() && !isShowPageHeader() && !isSetGridHeadersFooters() && !isAddExpr() && !isGroupByEntity() && !isGroupByExprs() && !isGroupByMultipleItems() && !isUngroup() && !isAddGroupItemByExpr() && !isAddGroupItemByEntity() && !isRemoveGroupItem() && !isSetUFName() && !isRemoveUFName() && !isRemoveUFExpr() && !isSetUFExpr() && !isAddUFExprs() && !isAddUserDefRel() && !isRemoveUserDefRel() && !isSetUserDefRel() && !isRemoveUserDefEnt() && !isPutUserDefEnt() && !isPutUserDefKeys() && !isSetPrivileges() && !isExternalDragStop() && !isCut() && !isPaste() && !isSetClipboard() && !isInitState() && !isClose() && !isSetViewportWindow() && !isResetState() && !isExpandOuter() && !isExpandInner() && !isInitUfs() && !isToggleEditHeaderFooter() && !isChangeHeaderFooterStyle() && !isChangeSpecialHeaders() && !isChangePageSize() && !isToogleBreakGridRows() && !isSetUFNames() && !isSetServerOption() && !isChangeParSettings() && !isFind() && !isViewportCmd() && !isIncPageNo() && !isSetPageNo() && !isSetZoom() && !isSetViewSize() && !isScrollLogY() && !isChangeTableGridMargin() && !isChangePageSetup() && !isChangeSimpleDataDict() && !isChangeChartIntoGrid() && !isChangeGridIntoChart() && !isMouseDraggedCancel() && !isAddExpression() && !isDoInsertPageNumberProc() && !isSetImageScale() && !isContextMenuClosed() && !isSetVisualFlags() && !isInsertConstDate()) {
        // Reports the unmatched command through Err.errM, passing this command.
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but for payload variants it also calls the as accessor, so the ensure and the
    /// cast run; a payload of the wrong type would fail here with an invalid cast. Valueless
    /// variants have empty branches.
    /// </summary>
    public virtual void matchUnpack() {
      if (isCreateTable()) {
        // The result is discarded; the call exists only to check the variant and cast the payload
        // to CreateTableCmd.
        asCreateTable();
      } else if (isCreateChart()) {
        asCreateChart();
      } else if (isEditChart()) {
        asEditChart();
      } else if (isDeleteChartElem()) {
        asDeleteChartElem();
      } else if (isChangeChartElemStyle()) {
        asChangeChartElemStyle();
      } else if (isInsertAnchor()) {
        asInsertAnchor();
      } else if (isEditAnchor()) {
        asEditAnchor();
      } else if (isInsertRow()) {
      } else if (isInsertCol()) {
      } else if (isRedo()) {
      } else if (isUndo()) {
      } else if (isSetDocMargin()) {
        asSetDocMargin();
      } else if (isToggleBorder()) {
        asToggleBorder();
      } else if (isChangeBorderLine()) {
        asChangeBorderLine();
      } else if (isChangeHTabSettings()) {
        asChangeHTabSettings();
      } else if (isInsertHTabPos()) {
        asInsertHTabPos();
      } else if (isRemoveHTabPos()) {
        // The unboxing runs here too, so the payload must be a java.lang.Long.
        asRemoveHTabPos();
      } else if (isChangeMargins()) {
        asChangeMargins();
      } else if (isChangeVAlign()) {
        asChangeVAlign();
      } else if (isChangeHAlign()) {
        asChangeHAlign();
      } else if (isChangeTextAlign()) {
        asChangeTextAlign();
      } else if (isChangeParDirection()) {
        asChangeParDirection();
      } else if (isToggleShowAllVariables()) {
      } else if (isToggleShowTableLines()) {
      } else if (isToggleShowSpecialSigns()) {
      } else if (isMouseDroppedOutside()) {
        asMouseDroppedOutside();
      } else if (isMouseDraggedOutside()) {
      } else if (isExternalDragCancel()) {
      } else if (isExternalDrag()) {
        asExternalDrag();
      } else if (isModifyFont()) {
        asModifyFont();
      } else if (isModifyBorder()) {
        asModifyBorder();
      } else if (isSelectAll()) {
      } else if (isProcessBackspace()) {
      } else if (isProcessParElem()) {
        asProcessParElem();
      } else if (isProcessCaretMove()) {
        asProcessCaretMove();
      } else if (isProcessDelete()) {
      } else if (isProcessKey()) {
        asProcessKey();
      } else if (isProcessMouse()) {
        asProcessMouse();
      } else if (isSetAutoScroll()) {
        asSetAutoScroll();
      } else if (isSetData()) {
        asSetData();
      } else if (isToggleShowFormulas()) {
      } else if (isChangeExpression()) {
        asChangeExpression();
      } else if (isChangeExpressionId()) {
        asChangeExpressionId();
      } else if (isChangeExpressionFormat()) {
        asChangeExpressionFormat();
      } else if (isUpdateView()) {
      } else if (isCreateCondSel()) {
        asCreateCondSel();
      } else if (isSelectCondSel()) {
        asSelectCondSel();
      } else if (isRemoveCondSel()) {
        asRemoveCondSel();
      } else if (isMoveUpCondSel()) {
        asMoveUpCondSel();
      } else if (isMoveDownCondSel()) {
        asMoveDownCondSel();
      } else if (isChangeCondSel()) {
        asChangeCondSel();
      } else if (isCreateRptLink()) {
        asCreateRptLink();
      } else if (isModifyRptLing()) {
        asModifyRptLing();
      } else if (isSelectRptLink()) {
        asSelectRptLink();
      } else if (isRemoveRptLink()) {
        asRemoveRptLink();
      } else if (isRemoveOddlParam()) {
        asRemoveOddlParam();
      } else if (isSetODDLParams()) {
        asSetODDLParams();
      } else if (isAddArgsToUpdate()) {
        asAddArgsToUpdate();
      } else if (isRemoveArgsToUpdate()) {
        asRemoveArgsToUpdate();
      } else if (isDefaultSort()) {
        asDefaultSort();
      } else if (isChangeBaseRefOrderExpr()) {
        asChangeBaseRefOrderExpr();
      } else if (isChangeBaseRefFilterExpr()) {
        asChangeBaseRefFilterExpr();
      } else if (isChangeBaseRefGroupByExpr()) {
        asChangeBaseRefGroupByExpr();
      } else if (isInsertImage()) {
        asInsertImage();
      } else if (isChangeGridToIter()) {
      } else if (isChangeIterToGrid()) {
      } else if (isShowFooter()) {
      } else if (isShowHeader()) {
      } else if (isShowHideLastPageFooter()) {
      } else if (isShowHideFirstPageHeader()) {
      } else if (isRemovePageFooter()) {
      } else if (isRemovePageHeader()) {
      } else if (isRemoveFooter()) {
      } else if (isRemoveHeader()) {
      } else if (isShowPageFooter()) {
      } else if (isShowPageHeader()) {
      } else if (isSetGridHeadersFooters()) {
        asSetGridHeadersFooters();
      } else if (isAddExpr()) {
        asAddExpr();
      } else if (isGroupByEntity()) {
      } else if (isGroupByExprs()) {
      } else if (isGroupByMultipleItems()) {
        asGroupByMultipleItems();
      } else if (isUngroup()) {
      } else if (isAddGroupItemByExpr()) {
      } else if (isAddGroupItemByEntity()) {
      } else if (isRemoveGroupItem()) {
      } else if (isSetUFName()) {
        asSetUFName();
      } else if (isRemoveUFName()) {
        asRemoveUFName();
      } else if (isRemoveUFExpr()) {
        asRemoveUFExpr();
      } else if (isSetUFExpr()) {
        asSetUFExpr();
      } else if (isAddUFExprs()) {
        asAddUFExprs();
      } else if (isAddUserDefRel()) {
        asAddUserDefRel();
      } else if (isRemoveUserDefRel()) {
        asRemoveUserDefRel();
      } else if (isSetUserDefRel()) {
        asSetUserDefRel();
      } else if (isRemoveUserDefEnt()) {
        asRemoveUserDefEnt();
      } else if (isPutUserDefEnt()) {
        asPutUserDefEnt();
      } else if (isPutUserDefKeys()) {
        asPutUserDefKeys();
      } else if (isSetPrivileges()) {
        asSetPrivileges();
      } else if (isExternalDragStop()) {
        asExternalDragStop();
      } else if (isCut()) {
      } else if (isPaste()) {
        asPaste();
      } else if (isSetClipboard()) {
        asSetClipboard();
      } else if (isInitState()) {
        asInitState();
      } else if (isClose()) {
      } else if (isSetViewportWindow()) {
        asSetViewportWindow();
      } else if (isResetState()) {
      } else if (isExpandOuter()) {
      } else if (isExpandInner()) {
      } else if (isInitUfs()) {
        asInitUfs();
      } else if (isToggleEditHeaderFooter()) {
      } else if (isChangeHeaderFooterStyle()) {
        asChangeHeaderFooterStyle();
      } else if (isChangeSpecialHeaders()) {
        asChangeSpecialHeaders();
      } else if (isChangePageSize()) {
        asChangePageSize();
      } else if (isToogleBreakGridRows()) {
      } else if (isSetUFNames()) {
        asSetUFNames();
      } else if (isSetServerOption()) {
        asSetServerOption();
      } else if (isChangeParSettings()) {
        asChangeParSettings();
      } else if (isFind()) {
        asFind();
      } else if (isViewportCmd()) {
        asViewportCmd();
      } else if (isIncPageNo()) {
        asIncPageNo();
      } else if (isSetPageNo()) {
        asSetPageNo();
      } else if (isSetZoom()) {
        asSetZoom();
      } else if (isSetViewSize()) {
        asSetViewSize();
      } else if (isScrollLogY()) {
        asScrollLogY();
      } else if (isChangeTableGridMargin()) {
        asChangeTableGridMargin();
      } else if (isChangePageSetup()) {
        asChangePageSetup();
      } else if (isChangeSimpleDataDict()) {
        asChangeSimpleDataDict();
      } else if (isChangeChartIntoGrid()) {
      } else if (isChangeGridIntoChart()) {
        asChangeGridIntoChart();
      } else if (isMouseDraggedCancel()) {
      } else if (isAddExpression()) {
        asAddExpression();
      } else if (isDoInsertPageNumberProc()) {
        asDoInsertPageNumberProc();
      } else if (isSetImageScale()) {
        asSetImageScale();
      } else if (isContextMenuClosed()) {
        asContextMenuClosed();
      } else if (isSetVisualFlags()) {
        asSetVisualFlags();
      } else if (isInsertConstDate()) {
        asInsertConstDate();
      } else {
        // Reached only for a variant no branch recognises, the same condition that match rejects.
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders a command as its operation name, with the payload in parentheses when there is one.
    /// It walks the same ascending if-chain as matchUnpack, so late variants pass many tests before
    /// their branch.
    /// </summary>
    public override string ToString() {
      string name;
      if (isCreateTable()) {
        // The (object) cast picks the object append overload, so the payload's own ToString
        // supplies the text inside the parentheses.
        name = new java.lang.StringBuffer().append("createTable(").append((object) asCreateTable()).append(")").ToString();
      } else if (isCreateChart()) {
        name = new java.lang.StringBuffer().append("createChart(").append((object) asCreateChart()).append(")").ToString();
      } else if (isEditChart()) {
        // EditChartCmd.ToString gives {chart=...}, so this produces editChart({chart=...}) with
        // the chart's own text inside.
        name = new java.lang.StringBuffer().append("editChart(").append((object) asEditChart()).append(")").ToString();
      } else if (isDeleteChartElem()) {
        name = new java.lang.StringBuffer().append("deleteChartElem(").append((object) asDeleteChartElem()).append(")").ToString();
      } else if (isChangeChartElemStyle()) {
        name = new java.lang.StringBuffer().append("changeChartElemStyle(").append((object) asChangeChartElemStyle()).append(")").ToString();
      } else if (isInsertAnchor()) {
        name = new java.lang.StringBuffer().append("insertAnchor(").append((object) asInsertAnchor()).append(")").ToString();
      } else if (isEditAnchor()) {
        name = new java.lang.StringBuffer().append("editAnchor(").append((object) asEditAnchor()).append(")").ToString();
      } else if (isInsertRow()) {
        // Valueless variants print only the name, with no parentheses.
        name = "insertRow";
      } else if (isInsertCol()) {
        name = "insertCol";
      } else if (isRedo()) {
        name = "redo";
      } else if (isUndo()) {
        name = "undo";
      } else if (isSetDocMargin()) {
        name = new java.lang.StringBuffer().append("setDocMargin(").append((object) asSetDocMargin()).append(")").ToString();
      } else if (isToggleBorder()) {
        name = new java.lang.StringBuffer().append("toggleBorder(").append((object) asToggleBorder()).append(")").ToString();
      } else if (isChangeBorderLine()) {
        name = new java.lang.StringBuffer().append("changeBorderLine(").append((object) asChangeBorderLine()).append(")").ToString();
      } else if (isChangeHTabSettings()) {
        name = new java.lang.StringBuffer().append("changeHTabSettings(").append((object) asChangeHTabSettings()).append(")").ToString();
      } else if (isInsertHTabPos()) {
        name = new java.lang.StringBuffer().append("insertHTabPos(").append((object) asInsertHTabPos()).append(")").ToString();
      } else if (isRemoveHTabPos()) {
        // No object cast here: the long goes to the long append overload, so a command built from
        // 12 prints removeHTabPos(12).
        name = new java.lang.StringBuffer().append("removeHTabPos(").append(asRemoveHTabPos()).append(")").ToString();
      } else if (isChangeMargins()) {
        name = new java.lang.StringBuffer().append("changeMargins(").append((object) asChangeMargins()).append(")").ToString();
      } else if (isChangeVAlign()) {
        name = new java.lang.StringBuffer().append("changeVAlign(").append((object) asChangeVAlign()).append(")").ToString();
      } else if (isChangeHAlign()) {
        name = new java.lang.StringBuffer().append("changeHAlign(").append((object) asChangeHAlign()).append(")").ToString();
      } else if (isChangeTextAlign()) {
        name = new java.lang.StringBuffer().append("changeTextAlign(").append((object) asChangeTextAlign()).append(")").ToString();
      } else if (isChangeParDirection()) {
        name = new java.lang.StringBuffer().append("changeParDirection(").append((object) asChangeParDirection()).append(")").ToString();
      } else if (isToggleShowAllVariables()) {
        name = "toggleShowAllVariables";
      } else if (isToggleShowTableLines()) {
        name = "toggleShowTableLines";
      } else if (isToggleShowSpecialSigns()) {
        name = "toggleShowSpecialSigns";
      } else if (isMouseDroppedOutside()) {
        // The bool goes through the boolean append overload, giving text such as
        // mouseDroppedOutside(true).
        name = new java.lang.StringBuffer().append("mouseDroppedOutside(").append(asMouseDroppedOutside()).append(")").ToString();
      } else if (isMouseDraggedOutside()) {
        name = "mouseDraggedOutside";
      } else if (isExternalDragCancel()) {
        name = "externalDragCancel";
      } else if (isExternalDrag()) {
        name = new java.lang.StringBuffer().append("externalDrag(").append((object) asExternalDrag()).append(")").ToString();
      } else if (isModifyFont()) {
        name = new java.lang.StringBuffer().append("modifyFont(").append((object) asModifyFont()).append(")").ToString();
      } else if (isModifyBorder()) {
        name = new java.lang.StringBuffer().append("modifyBorder(").append((object) asModifyBorder()).append(")").ToString();
      } else if (isSelectAll()) {
        name = "selectAll";
      } else if (isProcessBackspace()) {
        name = "processBackspace";
      } else if (isProcessParElem()) {
        name = new java.lang.StringBuffer().append("processParElem(").append((object) asProcessParElem()).append(")").ToString();
      } else if (isProcessCaretMove()) {
        name = new java.lang.StringBuffer().append("processCaretMove(").append((object) asProcessCaretMove()).append(")").ToString();
      } else if (isProcessDelete()) {
        name = "processDelete";
      } else if (isProcessKey()) {
        // The string is appended as text, so a command built from x prints processKey(x) without
        // quotes.
        name = new java.lang.StringBuffer().append("processKey(").append(asProcessKey()).append(")").ToString();
      } else if (isProcessMouse()) {
        name = new java.lang.StringBuffer().append("processMouse(").append((object) asProcessMouse()).append(")").ToString();
      } else if (isSetAutoScroll()) {
        name = new java.lang.StringBuffer().append("setAutoScroll(").append((object) asSetAutoScroll()).append(")").ToString();
      } else if (isSetData()) {
        name = new java.lang.StringBuffer().append("setData(").append((object) asSetData()).append(")").ToString();
      } else if (isToggleShowFormulas()) {
        name = "toggleShowFormulas";
      } else if (isChangeExpression()) {
        name = new java.lang.StringBuffer().append("changeExpression(").append((object) asChangeExpression()).append(")").ToString();
      } else if (isChangeExpressionId()) {
        name = new java.lang.StringBuffer().append("changeExpressionId(").append(asChangeExpressionId()).append(")").ToString();
      } else if (isChangeExpressionFormat()) {
        name = new java.lang.StringBuffer().append("changeExpressionFormat(").append((object) asChangeExpressionFormat()).append(")").ToString();
      } else if (isUpdateView()) {
        name = "updateView";
      } else if (isCreateCondSel()) {
        name = new java.lang.StringBuffer().append("createCondSel(").append((object) asCreateCondSel()).append(")").ToString();
      } else if (isSelectCondSel()) {
        name = new java.lang.StringBuffer().append("selectCondSel(").append((object) asSelectCondSel()).append(")").ToString();
      } else if (isRemoveCondSel()) {
        name = new java.lang.StringBuffer().append("removeCondSel(").append((object) asRemoveCondSel()).append(")").ToString();
      } else if (isMoveUpCondSel()) {
        name = new java.lang.StringBuffer().append("moveUpCondSel(").append((object) asMoveUpCondSel()).append(")").ToString();
      } else if (isMoveDownCondSel()) {
        name = new java.lang.StringBuffer().append("moveDownCondSel(").append((object) asMoveDownCondSel()).append(")").ToString();
      } else if (isChangeCondSel()) {
        name = new java.lang.StringBuffer().append("changeCondSel(").append((object) asChangeCondSel()).append(")").ToString();
      } else if (isCreateRptLink()) {
        name = new java.lang.StringBuffer().append("createRptLink(").append((object) asCreateRptLink()).append(")").ToString();
      } else if (isModifyRptLing()) {
        name = new java.lang.StringBuffer().append("modifyRptLing(").append((object) asModifyRptLing()).append(")").ToString();
      } else if (isSelectRptLink()) {
        name = new java.lang.StringBuffer().append("selectRptLink(").append((object) asSelectRptLink()).append(")").ToString();
      } else if (isRemoveRptLink()) {
        name = new java.lang.StringBuffer().append("removeRptLink(").append((object) asRemoveRptLink()).append(")").ToString();
      } else if (isRemoveOddlParam()) {
        name = new java.lang.StringBuffer().append("removeOddlParam(").append((object) asRemoveOddlParam()).append(")").ToString();
      } else if (isSetODDLParams()) {
        name = new java.lang.StringBuffer().append("setODDLParams(").append((object) asSetODDLParams()).append(")").ToString();
      } else if (isAddArgsToUpdate()) {
        name = new java.lang.StringBuffer().append("addArgsToUpdate(").append((object) asAddArgsToUpdate()).append(")").ToString();
      } else if (isRemoveArgsToUpdate()) {
        name = new java.lang.StringBuffer().append("removeArgsToUpdate(").append((object) asRemoveArgsToUpdate()).append(")").ToString();
      } else if (isDefaultSort()) {
        name = new java.lang.StringBuffer().append("defaultSort(").append(asDefaultSort()).append(")").ToString();
      } else if (isChangeBaseRefOrderExpr()) {
        name = new java.lang.StringBuffer().append("changeBaseRefOrderExpr(").append((object) asChangeBaseRefOrderExpr()).append(")").ToString();
      } else if (isChangeBaseRefFilterExpr()) {
        name = new java.lang.StringBuffer().append("changeBaseRefFilterExpr(").append((object) asChangeBaseRefFilterExpr()).append(")").ToString();
      } else if (isChangeBaseRefGroupByExpr()) {
        name = new java.lang.StringBuffer().append("changeBaseRefGroupByExpr(").append((object) asChangeBaseRefGroupByExpr()).append(")").ToString();
      } else if (isInsertImage()) {
        name = new java.lang.StringBuffer().append("insertImage(").append((object) asInsertImage()).append(")").ToString();
      } else if (isChangeGridToIter()) {
        name = "changeGridToIter";
      } else if (isChangeIterToGrid()) {
        name = "changeIterToGrid";
      } else if (isShowFooter()) {
        name = "showFooter";
      } else if (isShowHeader()) {
        name = "showHeader";
      } else if (isShowHideLastPageFooter()) {
        name = "showHideLastPageFooter";
      } else if (isShowHideFirstPageHeader()) {
        name = "showHideFirstPageHeader";
      } else if (isRemovePageFooter()) {
        name = "removePageFooter";
      } else if (isRemovePageHeader()) {
        name = "removePageHeader";
      } else if (isRemoveFooter()) {
        name = "removeFooter";
      } else if (isRemoveHeader()) {
        name = "removeHeader";
      } else if (isShowPageFooter()) {
        name = "showPageFooter";
      } else if (isShowPageHeader()) {
        name = "showPageHeader";
      } else if (isSetGridHeadersFooters()) {
        name = new java.lang.StringBuffer().append("setGridHeadersFooters(").append((object) asSetGridHeadersFooters()).append(")").ToString();
      } else if (isAddExpr()) {
        name = new java.lang.StringBuffer().append("addExpr(").append((object) asAddExpr()).append(")").ToString();
      } else if (isGroupByEntity()) {
        name = "groupByEntity";
      } else if (isGroupByExprs()) {
        name = "groupByExprs";
      } else if (isGroupByMultipleItems()) {
        name = new java.lang.StringBuffer().append("groupByMultipleItems(").append((object) asGroupByMultipleItems()).append(")").ToString();
      } else if (isUngroup()) {
        name = "ungroup";
      } else if (isAddGroupItemByExpr()) {
        name = "addGroupItemByExpr";
      } else if (isAddGroupItemByEntity()) {
        name = "addGroupItemByEntity";
      } else if (isRemoveGroupItem()) {
        name = "removeGroupItem";
      } else if (isSetUFName()) {
        name = new java.lang.StringBuffer().append("setUFName(").append((object) asSetUFName()).append(")").ToString();
      } else if (isRemoveUFName()) {
        name = new java.lang.StringBuffer().append("removeUFName(").append((object) asRemoveUFName()).append(")").ToString();
      } else if (isRemoveUFExpr()) {
        name = new java.lang.StringBuffer().append("removeUFExpr(").append((object) asRemoveUFExpr()).append(")").ToString();
      } else if (isSetUFExpr()) {
        name = new java.lang.StringBuffer().append("setUFExpr(").append((object) asSetUFExpr()).append(")").ToString();
      } else if (isAddUFExprs()) {
        name = new java.lang.StringBuffer().append("addUFExprs(").append((object) asAddUFExprs()).append(")").ToString();
      } else if (isAddUserDefRel()) {
        name = new java.lang.StringBuffer().append("addUserDefRel(").append((object) asAddUserDefRel()).append(")").ToString();
      } else if (isRemoveUserDefRel()) {
        name = new java.lang.StringBuffer().append("removeUserDefRel(").append(asRemoveUserDefRel()).append(")").ToString();
      } else if (isSetUserDefRel()) {
        name = new java.lang.StringBuffer().append("setUserDefRel(").append((object) asSetUserDefRel()).append(")").ToString();
      } else if (isRemoveUserDefEnt()) {
        name = new java.lang.StringBuffer().append("removeUserDefEnt(").append(asRemoveUserDefEnt()).append(")").ToString();
      } else if (isPutUserDefEnt()) {
        name = new java.lang.StringBuffer().append("putUserDefEnt(").append((object) asPutUserDefEnt()).append(")").ToString();
      } else if (isPutUserDefKeys()) {
        name = new java.lang.StringBuffer().append("putUserDefKeys(").append((object) asPutUserDefKeys()).append(")").ToString();
      } else if (isSetPrivileges()) {
        name = new java.lang.StringBuffer().append("setPrivileges(").append((object) asSetPrivileges()).append(")").ToString();
      } else if (isExternalDragStop()) {
        name = new java.lang.StringBuffer().append("externalDragStop(").append((object) asExternalDragStop()).append(")").ToString();
      } else if (isCut()) {
        name = "cut";
      } else if (isPaste()) {
        name = new java.lang.StringBuffer().append("paste(").append((object) asPaste()).append(")").ToString();
      } else if (isSetClipboard()) {
        name = new java.lang.StringBuffer().append("setClipboard(").append((object) asSetClipboard()).append(")").ToString();
      } else if (isInitState()) {
        name = new java.lang.StringBuffer().append("initState(").append((object) asInitState()).append(")").ToString();
      } else if (isClose()) {
        name = "close";
      } else if (isSetViewportWindow()) {
        name = new java.lang.StringBuffer().append("setViewportWindow(").append((object) asSetViewportWindow()).append(")").ToString();
      } else if (isResetState()) {
        name = "resetState";
      } else if (isExpandOuter()) {
        name = "expandOuter";
      } else if (isExpandInner()) {
        name = "expandInner";
      } else if (isInitUfs()) {
        name = new java.lang.StringBuffer().append("initUfs(").append((object) asInitUfs()).append(")").ToString();
      } else if (isToggleEditHeaderFooter()) {
        name = "toggleEditHeaderFooter";
      } else if (isChangeHeaderFooterStyle()) {
        name = new java.lang.StringBuffer().append("changeHeaderFooterStyle(").append((object) asChangeHeaderFooterStyle()).append(")").ToString();
      } else if (isChangeSpecialHeaders()) {
        name = new java.lang.StringBuffer().append("changeSpecialHeaders(").append((object) asChangeSpecialHeaders()).append(")").ToString();
      } else if (isChangePageSize()) {
        name = new java.lang.StringBuffer().append("changePageSize(").append((object) asChangePageSize()).append(")").ToString();
      } else if (isToogleBreakGridRows()) {
        name = "toogleBreakGridRows";
      } else if (isSetUFNames()) {
        name = new java.lang.StringBuffer().append("setUFNames(").append((object) asSetUFNames()).append(")").ToString();
      } else if (isSetServerOption()) {
        name = new java.lang.StringBuffer().append("setServerOption(").append((object) asSetServerOption()).append(")").ToString();
      } else if (isChangeParSettings()) {
        name = new java.lang.StringBuffer().append("changeParSettings(").append((object) asChangeParSettings()).append(")").ToString();
      } else if (isFind()) {
        name = new java.lang.StringBuffer().append("find(").append((object) asFind()).append(")").ToString();
      } else if (isViewportCmd()) {
        name = new java.lang.StringBuffer().append("viewportCmd(").append((object) asViewportCmd()).append(")").ToString();
      } else if (isIncPageNo()) {
        name = new java.lang.StringBuffer().append("incPageNo(").append(asIncPageNo()).append(")").ToString();
      } else if (isSetPageNo()) {
        name = new java.lang.StringBuffer().append("setPageNo(").append(asSetPageNo()).append(")").ToString();
      } else if (isSetZoom()) {
        name = new java.lang.StringBuffer().append("setZoom(").append((object) asSetZoom()).append(")").ToString();
      } else if (isSetViewSize()) {
        name = new java.lang.StringBuffer().append("setViewSize(").append((object) asSetViewSize()).append(")").ToString();
      } else if (isScrollLogY()) {
        name = new java.lang.StringBuffer().append("scrollLogY(").append(asScrollLogY()).append(")").ToString();
      } else if (isChangeTableGridMargin()) {
        name = new java.lang.StringBuffer().append("changeTableGridMargin(").append((object) asChangeTableGridMargin()).append(")").ToString();
      } else if (isChangePageSetup()) {
        name = new java.lang.StringBuffer().append("changePageSetup(").append((object) asChangePageSetup()).append(")").ToString();
      } else if (isChangeSimpleDataDict()) {
        name = new java.lang.StringBuffer().append("changeSimpleDataDict(").append((object) asChangeSimpleDataDict()).append(")").ToString();
      } else if (isChangeChartIntoGrid()) {
        name = "changeChartIntoGrid";
      } else if (isChangeGridIntoChart()) {
        name = new java.lang.StringBuffer().append("changeGridIntoChart(").append((object) asChangeGridIntoChart()).append(")").ToString();
      } else if (isMouseDraggedCancel()) {
        name = "mouseDraggedCancel";
      } else if (isAddExpression()) {
        name = new java.lang.StringBuffer().append("addExpression(").append((object) asAddExpression()).append(")").ToString();
      } else if (isDoInsertPageNumberProc()) {
        name = new java.lang.StringBuffer().append("doInsertPageNumberProc(").append((object) asDoInsertPageNumberProc()).append(")").ToString();
      } else if (isSetImageScale()) {
        name = new java.lang.StringBuffer().append("setImageScale(").append((object) asSetImageScale()).append(")").ToString();
      } else if (isContextMenuClosed()) {
        name = new java.lang.StringBuffer().append("contextMenuClosed(").append((object) asContextMenuClosed()).append(")").ToString();
      } else if (isSetVisualFlags()) {
        name = new java.lang.StringBuffer().append("setVisualFlags(").append((object) asSetVisualFlags()).append(")").ToString();
      } else if (isInsertConstDate()) {
        // Last branch; InsertConstDateCmd prints as {date=...}, so the full text is
        // insertConstDate({date=...}).
        name = new java.lang.StringBuffer().append("insertConstDate(").append((object) asInsertConstDate()).append(")").ToString();
      } else {
        // Unlike match and matchUnpack, an unrecognised variant here throws SchemaException.err
        // rather than the Err.errM error.
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Structural equality: the same variant and equal payloads, with null only matching null.
    /// </summary>
    public virtual bool eq(LogicCmd obj) {
      if (obj == null) {
        return false;
      }
      // Singleton variants are settled by this reference check, since both sides are the same
      // shared constant.
      if ((object) this == (object) obj) {
        return true;
      }
      // For payload variants the boxes or records are compared with their Equals. Example: two
      // createIncPageNo(3) commands hold distinct Integer boxes, both have variant 118 and
      // Integer.Equals is true, so eq is true; createSetPageNo(3) has variant 119 and is unequal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    /// <summary>
    /// Arguments that are not LogicCmd, including null, give false at the is test before eq runs.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is LogicCmd && eq((LogicCmd) obj);
    }

    /// <summary>
    /// Computed on first call and cached; it agrees with eq, since equal variants and equal
    /// payloads give equal hashes.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        // Seed from the variant: v*(v-79)+1601 is always positive, lowest 41 at variants 39 and
        // 40. It is symmetric around 39.5, so v and 79-v get the same seed: variant 9 gives
        // 9*(-70)+1601 = 971, as does variant 70.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // Strings go through StringImpl.hashCode, a content hash in line with eq's Equals on
          // strings; other payloads use their own GetHashCode, which for EditChartCmd and
          // InsertConstDateCmd is a cached content hash.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // No payload: the seed is mixed with TYPE_HASH. Example: redo, variant 9, hashes to 971
          // ^ TYPE_HASH.
          h ^= TYPE_HASH;
        }
        // Zero stays reserved as the not-yet-computed marker, so a zero result is stored as
        // TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    // Hand-written (not generated): the
    // model-manipulator views of this command. MM takes a whole command; MMIntf has one method per
    // label, a record payload given by its fields; MMConv turns one view into the other.
    public interface MM {
      /// <summary>
      /// Receives one whole command per call; ToSimple implements it by dispatching on the variant.
      /// </summary>
      void invoke(elmevio.logic.intf.appliers.LogicCmd cmd);
    }

    /// <summary>
    /// One method per variant, declared in variant order, with record payloads spread into separate
    /// parameters; valueless variants take no arguments.
    /// </summary>
    public interface MMIntf {
      /// <summary>
      /// Spread form of CreateTableCmd: columns then rows, matching mkCreateTable and ToSimple's
      /// getColumns and getRows.
      /// </summary>
      void createTable(int columns, int rows);

      void createChart(ChartDesc chart);

      void editChart(ChartDesc chart);

      void deleteChartElem(ChartElemPtr value);

      void changeChartElemStyle(ChartStyleModify chartModify);

      void insertAnchor(RSAnchorData value);

      void editAnchor(RSAnchorData value);

      /// <summary>
      /// Singleton variants map to parameterless methods such as this one.
      /// </summary>
      void insertRow();

      void insertCol();

      void redo();

      void undo();

      void setDocMargin(MarginSide side, Length value);

      void toggleBorder(BorderQualifier value);

      void changeBorderLine(BorderLineModify value);

      void changeHTabSettings(HTabSettingsModify value);

      void insertHTabPos(RSHTabPos value);

      /// <summary>
      /// Takes the primitive long; the boxing into java.lang.Long happens only inside LogicCmd.
      /// </summary>
      void removeHTabPos(long value);

      void changeMargins(MarginModify value);

      void changeVAlign(RSVAlign value);

      void changeHAlign(RSHAlign value);

      void changeTextAlign(RSTextAlign value);

      void changeParDirection(RSDirection value);

      void toggleShowAllVariables();

      void toggleShowTableLines();

      void toggleShowSpecialSigns();

      void mouseDroppedOutside(bool value);

      void mouseDraggedOutside();

      void externalDragCancel();

      void externalDrag(Loc loc, RSClipboard clipboard, bool realExternal);

      void modifyFont(StyleModify value);

      void modifyBorder(BorderModify value);

      void selectAll();

      void processBackspace();

      void processParElem(ParElem elem);

      void processCaretMove(CaretMove cm);

      void processDelete();

      void processKey(string value);

      void processMouse(ELMouseEvent value);

      void setAutoScroll(AutoScroll value);

      void setData(LimitedTreeData value);

      void toggleShowFormulas();

      /// <summary>
      /// Receives the id exactly as ToSimple reads it with tryGetExprId; ToIntf passes it unchanged
      /// to mkChangeExpression.
      /// </summary>
      void changeExpression(string expr, string exprIdOrNull);

      void changeExpressionId(string value);

      void changeExpressionFormat(elmevio.ufn.intf.types.ExprFormat value);

      void updateView();

      /// <summary>
      /// gridCellsOrNull stays a java.lang.Boolean reference, matching mkCreateCondSel.
      /// </summary>
      void createCondSel(string title, string expr, RSStyleModifier smod, java.lang.Boolean gridCellsOrNull);

      void selectCondSel(int ix, int ixx);

      void removeCondSel(int ix, int ixx);

      void moveUpCondSel(int ix, int ixx);

      void moveDownCondSel(int ix, int ixx);

      void changeCondSel(int ix, int ixx, CondSelModifierInfo mod);

      void createRptLink(string title, RptLinkDest dest);

      void modifyRptLing(elmevio.logic.intf.appliers.ContentSelPos ptr, LinkModifier modifier);

      void selectRptLink(int indexInContent, int indexContentsPath);

      void removeRptLink(int indexInContent, int indexContentsPath);

      void removeOddlParam(ODDLParamKey value);

      void setODDLParams(EntityParamChangesDict qparams, ValueParamChangesDict vparams);

      void addArgsToUpdate(ArgNamesDict value);

      void removeArgsToUpdate(ArgNamesDict value);

      void defaultSort(bool value);

      void changeBaseRefOrderExpr(SortOrder value);

      void changeBaseRefFilterExpr(FilterExpr value);

      void changeBaseRefGroupByExpr(GroupByExpr value);

      void insertImage(RSImage value);

      void changeGridToIter();

      void changeIterToGrid();

      void showFooter();

      void showHeader();

      void showHideLastPageFooter();

      void showHideFirstPageHeader();

      void removePageFooter();

      void removePageHeader();

      void removeFooter();

      void removeHeader();

      void showPageFooter();

      void showPageHeader();

      void setGridHeadersFooters(HeaderFooterModify value);

      void addExpr(AdvExprKind value);

      void groupByEntity();

      void groupByExprs();

      void groupByMultipleItems(GroupByExpr value);

      void ungroup();

      void addGroupItemByExpr();

      void addGroupItemByEntity();

      void removeGroupItem();

      /// <summary>
      /// The four SetUFNameCmd fields in the order mkSetUFName takes them.
      /// </summary>
      void setUFName(UFSchemaElem elem, UFName name, elmevio.ufn.intf.types.ExprFormat format, DefaultFields fields);

      void removeUFName(UFSchemaElem value);

      void removeUFExpr(EntityAttrRef value);

      void setUFExpr(UFExpr value);

      void addUFExprs(UFPotExprs value);

      void addUserDefRel(UFUserDefRel value);

      void removeUserDefRel(string value);

      void setUserDefRel(UFUserDefRel value);

      void removeUserDefEnt(string value);

      void putUserDefEnt(UFUserDefEnt value);

      void putUserDefKeys(UFDefKey value);

      void setPrivileges(SchemaPrivileges value);

      /// <summary>
      /// The five ExternalDragStopCmd fields; realExternal comes before forcePasteAtPlace, matching
      /// the getter order in ToSimple.
      /// </summary>
      void externalDragStop(Loc loc, RSClipboard clipboard, SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace);

      void cut();

      void paste(ClipboardDataToPaste data, SelectedRemapperArray selectedRemapper);

      void setClipboard(RSClipboard value);

      /// <summary>
      /// The seven InitStateCmd fields in the order mkInitState passes them.
      /// </summary>
      void initState(ReportSchema report, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf);

      void close();

      void setViewportWindow(ViewportWindow value);

      void resetState();

      void expandOuter();

      void expandInner();

      void initUfs(UFSchema value);

      void toggleEditHeaderFooter();

      void changeHeaderFooterStyle(HeaderFooterStyle value);

      void changeSpecialHeaders(SpecialHeadersPresence value);

      void changePageSize(PageDim value);

      void toogleBreakGridRows();

      void setUFNames(UFNames value);

      void setServerOption(elmevio.ufn.intf.types.DatabaseServerOption value);

      void changeParSettings(ParSettingsModify value);

      void find(SearchParams value);

      void viewportCmd(elmevio.logic.intf.appliers.ViewportCmd value);

      void incPageNo(int value);

      void setPageNo(int value);

      void setZoom(elmevio.logic.intf.appliers.Zoom value);

      void setViewSize(int w, int h);

      void scrollLogY(long value);

      void changeTableGridMargin(RSMargin value);

      void changePageSetup(PageSetup value);

      void changeSimpleDataDict(SimpleDataDict value);

      void changeChartIntoGrid();

      void changeGridIntoChart(ChartDesc desc);

      void mouseDraggedCancel();

      void addExpression(string expr, string id);

      void doInsertPageNumberProc(PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr);

      void setImageScale(ImageScale value);

      void contextMenuClosed(Pnt value);

      void setVisualFlags(VisualFlags value);

      /// <summary>
      /// Last method, for variant 134; receives the date string read by getDate.
      /// </summary>
      void insertConstDate(string date);
    }

    /// <summary>
    /// Adapters between the two handler shapes. Each direction wraps the given handler without
    /// buffering: every call or command is forwarded at once, in the order it arrives.
    /// </summary>
    public class MMConv {
      public static LogicCmd.MMIntf asIntf(LogicCmd.MM mm) {
        // A null handler fails here rather than on the first forwarded call.
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      /// <summary>
      /// Reverse direction: a command given to the returned handler is dispatched to the matching
      /// method of the given MMIntf.
      /// </summary>
      public static LogicCmd.MM asSimple(LogicCmd.MMIntf mm) {
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      /// <summary>
      /// Builds a LogicCmd for each interface call and passes it to the wrapped handler. Payload
      /// variants go through mk or create, so their null checks run before invoke; valueless ones
      /// pass the shared singleton.
      /// </summary>
      private class ToIntf : LogicCmd.MMIntf {
        /// <summary>
        /// The wrapped handler, fixed at construction and never null when built through asIntf.
        /// </summary>
        private readonly LogicCmd.MM mm;

        public ToIntf(LogicCmd.MM mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Uses mkCreateTable so the two ints become a CreateTableCmd before wrapping.
        /// </summary>
        public virtual void createTable(int columns, int rows) {
          mm.invoke(mkCreateTable(columns, rows));
        }

        public virtual void createChart(ChartDesc chart) {
          mm.invoke(mkCreateChart(chart));
        }

        public virtual void editChart(ChartDesc chart) {
          mm.invoke(mkEditChart(chart));
        }

        public virtual void deleteChartElem(ChartElemPtr value) {
          // No record to build, so the create method wraps the argument directly; a null value
          // fails in the LogicCmd constructor before invoke.
          mm.invoke(createDeleteChartElem(value));
        }

        public virtual void changeChartElemStyle(ChartStyleModify chartModify) {
          mm.invoke(mkChangeChartElemStyle(chartModify));
        }

        public virtual void insertAnchor(RSAnchorData value) {
          mm.invoke(createInsertAnchor(value));
        }

        public virtual void editAnchor(RSAnchorData value) {
          mm.invoke(createEditAnchor(value));
        }

        public virtual void insertRow() {
          // Hands over the same singleton on every call.
          mm.invoke(createInsertRow());
        }

        public virtual void insertCol() {
          mm.invoke(createInsertCol());
        }

        public virtual void redo() {
          mm.invoke(createRedo());
        }

        public virtual void undo() {
          mm.invoke(createUndo());
        }

        public virtual void setDocMargin(MarginSide side, Length value) {
          mm.invoke(mkSetDocMargin(side, value));
        }

        public virtual void toggleBorder(BorderQualifier value) {
          mm.invoke(createToggleBorder(value));
        }

        public virtual void changeBorderLine(BorderLineModify value) {
          mm.invoke(createChangeBorderLine(value));
        }

        public virtual void changeHTabSettings(HTabSettingsModify value) {
          mm.invoke(createChangeHTabSettings(value));
        }

        public virtual void insertHTabPos(RSHTabPos value) {
          mm.invoke(createInsertHTabPos(value));
        }

        public virtual void removeHTabPos(long value) {
          // The long is boxed inside createRemoveHTabPos before the handler sees it.
          mm.invoke(createRemoveHTabPos(value));
        }

        public virtual void changeMargins(MarginModify value) {
          mm.invoke(createChangeMargins(value));
        }

        public virtual void changeVAlign(RSVAlign value) {
          mm.invoke(createChangeVAlign(value));
        }

        public virtual void changeHAlign(RSHAlign value) {
          mm.invoke(createChangeHAlign(value));
        }

        public virtual void changeTextAlign(RSTextAlign value) {
          mm.invoke(createChangeTextAlign(value));
        }

        public virtual void changeParDirection(RSDirection value) {
          mm.invoke(createChangeParDirection(value));
        }

        public virtual void toggleShowAllVariables() {
          mm.invoke(createToggleShowAllVariables());
        }

        public virtual void toggleShowTableLines() {
          mm.invoke(createToggleShowTableLines());
        }

        public virtual void toggleShowSpecialSigns() {
          mm.invoke(createToggleShowSpecialSigns());
        }

        public virtual void mouseDroppedOutside(bool value) {
          // The bool is boxed inside createMouseDroppedOutside into variant 25.
          mm.invoke(createMouseDroppedOutside(value));
        }

        public virtual void mouseDraggedOutside() {
          mm.invoke(createMouseDraggedOutside());
        }

        public virtual void externalDragCancel() {
          mm.invoke(createExternalDragCancel());
        }

        public virtual void externalDrag(Loc loc, RSClipboard clipboard, bool realExternal) {
          mm.invoke(mkExternalDrag(loc, clipboard, realExternal));
        }

        public virtual void modifyFont(StyleModify value) {
          mm.invoke(createModifyFont(value));
        }

        public virtual void modifyBorder(BorderModify value) {
          mm.invoke(createModifyBorder(value));
        }

        public virtual void selectAll() {
          mm.invoke(createSelectAll());
        }

        public virtual void processBackspace() {
          mm.invoke(createProcessBackspace());
        }

        public virtual void processParElem(ParElem elem) {
          mm.invoke(mkProcessParElem(elem));
        }

        public virtual void processCaretMove(CaretMove cm) {
          mm.invoke(mkProcessCaretMove(cm));
        }

        public virtual void processDelete() {
          mm.invoke(createProcessDelete());
        }

        public virtual void processKey(string value) {
          mm.invoke(createProcessKey(value));
        }

        public virtual void processMouse(ELMouseEvent value) {
          mm.invoke(createProcessMouse(value));
        }

        public virtual void setAutoScroll(AutoScroll value) {
          mm.invoke(createSetAutoScroll(value));
        }

        public virtual void setData(LimitedTreeData value) {
          mm.invoke(createSetData(value));
        }

        public virtual void toggleShowFormulas() {
          mm.invoke(createToggleShowFormulas());
        }

        public virtual void changeExpression(string expr, string exprIdOrNull) {
          // Passes the id on unchanged, null or not, to ChangeExpressionCmd.create through
          // mkChangeExpression.
          mm.invoke(mkChangeExpression(expr, exprIdOrNull));
        }

        public virtual void changeExpressionId(string value) {
          mm.invoke(createChangeExpressionId(value));
        }

        public virtual void changeExpressionFormat(elmevio.ufn.intf.types.ExprFormat value) {
          mm.invoke(createChangeExpressionFormat(value));
        }

        public virtual void updateView() {
          mm.invoke(createUpdateView());
        }

        public virtual void createCondSel(string title, string expr, RSStyleModifier smod, java.lang.Boolean gridCellsOrNull) {
          mm.invoke(mkCreateCondSel(title, expr, smod, gridCellsOrNull));
        }

        public virtual void selectCondSel(int ix, int ixx) {
          mm.invoke(mkSelectCondSel(ix, ixx));
        }

        public virtual void removeCondSel(int ix, int ixx) {
          mm.invoke(mkRemoveCondSel(ix, ixx));
        }

        public virtual void moveUpCondSel(int ix, int ixx) {
          mm.invoke(mkMoveUpCondSel(ix, ixx));
        }

        public virtual void moveDownCondSel(int ix, int ixx) {
          mm.invoke(mkMoveDownCondSel(ix, ixx));
        }

        public virtual void changeCondSel(int ix, int ixx, CondSelModifierInfo mod) {
          mm.invoke(mkChangeCondSel(ix, ixx, mod));
        }

        public virtual void createRptLink(string title, RptLinkDest dest) {
          mm.invoke(mkCreateRptLink(title, dest));
        }

        public virtual void modifyRptLing(elmevio.logic.intf.appliers.ContentSelPos ptr, LinkModifier modifier) {
          mm.invoke(mkModifyRptLing(ptr, modifier));
        }

        public virtual void selectRptLink(int indexInContent, int indexContentsPath) {
          mm.invoke(mkSelectRptLink(indexInContent, indexContentsPath));
        }

        public virtual void removeRptLink(int indexInContent, int indexContentsPath) {
          mm.invoke(mkRemoveRptLink(indexInContent, indexContentsPath));
        }

        public virtual void removeOddlParam(ODDLParamKey value) {
          mm.invoke(createRemoveOddlParam(value));
        }

        public virtual void setODDLParams(EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
          mm.invoke(mkSetODDLParams(qparams, vparams));
        }

        public virtual void addArgsToUpdate(ArgNamesDict value) {
          mm.invoke(createAddArgsToUpdate(value));
        }

        public virtual void removeArgsToUpdate(ArgNamesDict value) {
          mm.invoke(createRemoveArgsToUpdate(value));
        }

        public virtual void defaultSort(bool value) {
          mm.invoke(createDefaultSort(value));
        }

        public virtual void changeBaseRefOrderExpr(SortOrder value) {
          mm.invoke(createChangeBaseRefOrderExpr(value));
        }

        public virtual void changeBaseRefFilterExpr(FilterExpr value) {
          mm.invoke(createChangeBaseRefFilterExpr(value));
        }

        public virtual void changeBaseRefGroupByExpr(GroupByExpr value) {
          mm.invoke(createChangeBaseRefGroupByExpr(value));
        }

        public virtual void insertImage(RSImage value) {
          mm.invoke(createInsertImage(value));
        }

        public virtual void changeGridToIter() {
          mm.invoke(createChangeGridToIter());
        }

        public virtual void changeIterToGrid() {
          mm.invoke(createChangeIterToGrid());
        }

        public virtual void showFooter() {
          mm.invoke(createShowFooter());
        }

        public virtual void showHeader() {
          mm.invoke(createShowHeader());
        }

        public virtual void showHideLastPageFooter() {
          mm.invoke(createShowHideLastPageFooter());
        }

        public virtual void showHideFirstPageHeader() {
          mm.invoke(createShowHideFirstPageHeader());
        }

        public virtual void removePageFooter() {
          mm.invoke(createRemovePageFooter());
        }

        public virtual void removePageHeader() {
          mm.invoke(createRemovePageHeader());
        }

        public virtual void removeFooter() {
          mm.invoke(createRemoveFooter());
        }

        public virtual void removeHeader() {
          mm.invoke(createRemoveHeader());
        }

        public virtual void showPageFooter() {
          mm.invoke(createShowPageFooter());
        }

        public virtual void showPageHeader() {
          mm.invoke(createShowPageHeader());
        }

        public virtual void setGridHeadersFooters(HeaderFooterModify value) {
          mm.invoke(createSetGridHeadersFooters(value));
        }

        public virtual void addExpr(AdvExprKind value) {
          mm.invoke(createAddExpr(value));
        }

        public virtual void groupByEntity() {
          mm.invoke(createGroupByEntity());
        }

        public virtual void groupByExprs() {
          mm.invoke(createGroupByExprs());
        }

        public virtual void groupByMultipleItems(GroupByExpr value) {
          mm.invoke(createGroupByMultipleItems(value));
        }

        public virtual void ungroup() {
          mm.invoke(createUngroup());
        }

        public virtual void addGroupItemByExpr() {
          mm.invoke(createAddGroupItemByExpr());
        }

        public virtual void addGroupItemByEntity() {
          mm.invoke(createAddGroupItemByEntity());
        }

        public virtual void removeGroupItem() {
          mm.invoke(createRemoveGroupItem());
        }

        public virtual void setUFName(UFSchemaElem elem, UFName name, elmevio.ufn.intf.types.ExprFormat format, DefaultFields fields) {
          mm.invoke(mkSetUFName(elem, name, format, fields));
        }

        public virtual void removeUFName(UFSchemaElem value) {
          mm.invoke(createRemoveUFName(value));
        }

        public virtual void removeUFExpr(EntityAttrRef value) {
          mm.invoke(createRemoveUFExpr(value));
        }

        public virtual void setUFExpr(UFExpr value) {
          mm.invoke(createSetUFExpr(value));
        }

        public virtual void addUFExprs(UFPotExprs value) {
          mm.invoke(createAddUFExprs(value));
        }

        public virtual void addUserDefRel(UFUserDefRel value) {
          mm.invoke(createAddUserDefRel(value));
        }

        public virtual void removeUserDefRel(string value) {
          mm.invoke(createRemoveUserDefRel(value));
        }

        public virtual void setUserDefRel(UFUserDefRel value) {
          mm.invoke(createSetUserDefRel(value));
        }

        public virtual void removeUserDefEnt(string value) {
          mm.invoke(createRemoveUserDefEnt(value));
        }

        public virtual void putUserDefEnt(UFUserDefEnt value) {
          mm.invoke(createPutUserDefEnt(value));
        }

        public virtual void putUserDefKeys(UFDefKey value) {
          mm.invoke(createPutUserDefKeys(value));
        }

        public virtual void setPrivileges(SchemaPrivileges value) {
          mm.invoke(createSetPrivileges(value));
        }

        public virtual void externalDragStop(Loc loc, RSClipboard clipboard, SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace) {
          mm.invoke(mkExternalDragStop(loc, clipboard, selectedRemapper, realExternal, forcePasteAtPlace));
        }

        public virtual void cut() {
          mm.invoke(createCut());
        }

        public virtual void paste(ClipboardDataToPaste data, SelectedRemapperArray selectedRemapper) {
          mm.invoke(mkPaste(data, selectedRemapper));
        }

        public virtual void setClipboard(RSClipboard value) {
          mm.invoke(createSetClipboard(value));
        }

        public virtual void initState(ReportSchema report, LimitedTreeData data, UFSchema ufn, bool convert, ERSchema fileSchema, SimpleDataDict sdd, VisualFlags vf) {
          // Seven arguments go into one InitStateCmd before the single invoke.
          mm.invoke(mkInitState(report, data, ufn, convert, fileSchema, sdd, vf));
        }

        public virtual void close() {
          mm.invoke(createClose());
        }

        public virtual void setViewportWindow(ViewportWindow value) {
          mm.invoke(createSetViewportWindow(value));
        }

        public virtual void resetState() {
          mm.invoke(createResetState());
        }

        public virtual void expandOuter() {
          mm.invoke(createExpandOuter());
        }

        public virtual void expandInner() {
          mm.invoke(createExpandInner());
        }

        public virtual void initUfs(UFSchema value) {
          mm.invoke(createInitUfs(value));
        }

        public virtual void toggleEditHeaderFooter() {
          mm.invoke(createToggleEditHeaderFooter());
        }

        public virtual void changeHeaderFooterStyle(HeaderFooterStyle value) {
          mm.invoke(createChangeHeaderFooterStyle(value));
        }

        public virtual void changeSpecialHeaders(SpecialHeadersPresence value) {
          mm.invoke(createChangeSpecialHeaders(value));
        }

        public virtual void changePageSize(PageDim value) {
          mm.invoke(createChangePageSize(value));
        }

        public virtual void toogleBreakGridRows() {
          mm.invoke(createToogleBreakGridRows());
        }

        public virtual void setUFNames(UFNames value) {
          mm.invoke(createSetUFNames(value));
        }

        public virtual void setServerOption(elmevio.ufn.intf.types.DatabaseServerOption value) {
          mm.invoke(createSetServerOption(value));
        }

        public virtual void changeParSettings(ParSettingsModify value) {
          mm.invoke(createChangeParSettings(value));
        }

        public virtual void find(SearchParams value) {
          mm.invoke(createFind(value));
        }

        public virtual void viewportCmd(elmevio.logic.intf.appliers.ViewportCmd value) {
          mm.invoke(createViewportCmd(value));
        }

        public virtual void incPageNo(int value) {
          // The int becomes an Integer payload in createIncPageNo, with no range check on the way.
          mm.invoke(createIncPageNo(value));
        }

        public virtual void setPageNo(int value) {
          mm.invoke(createSetPageNo(value));
        }

        public virtual void setZoom(elmevio.logic.intf.appliers.Zoom value) {
          mm.invoke(createSetZoom(value));
        }

        public virtual void setViewSize(int w, int h) {
          mm.invoke(mkSetViewSize(w, h));
        }

        public virtual void scrollLogY(long value) {
          mm.invoke(createScrollLogY(value));
        }

        public virtual void changeTableGridMargin(RSMargin value) {
          mm.invoke(createChangeTableGridMargin(value));
        }

        public virtual void changePageSetup(PageSetup value) {
          mm.invoke(createChangePageSetup(value));
        }

        public virtual void changeSimpleDataDict(SimpleDataDict value) {
          mm.invoke(createChangeSimpleDataDict(value));
        }

        public virtual void changeChartIntoGrid() {
          mm.invoke(createChangeChartIntoGrid());
        }

        public virtual void changeGridIntoChart(ChartDesc desc) {
          mm.invoke(mkChangeGridIntoChart(desc));
        }

        public virtual void mouseDraggedCancel() {
          mm.invoke(createMouseDraggedCancel());
        }

        public virtual void addExpression(string expr, string id) {
          mm.invoke(mkAddExpression(expr, id));
        }

        public virtual void doInsertPageNumberProc(PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, FirstLastInsertPgNr firstLastPgNr) {
          mm.invoke(mkDoInsertPageNumberProc(headerOrFooter, pageAlign, firstLastPgNr));
        }

        public virtual void setImageScale(ImageScale value) {
          mm.invoke(createSetImageScale(value));
        }

        public virtual void contextMenuClosed(Pnt value) {
          mm.invoke(createContextMenuClosed(value));
        }

        public virtual void setVisualFlags(VisualFlags value) {
          mm.invoke(createSetVisualFlags(value));
        }

        public virtual void insertConstDate(string date) {
          // A null date fails in InsertConstDateCmd.create, so mm.invoke is not called.
          mm.invoke(mkInsertConstDate(date));
        }
      }

      /// <summary>
      /// Takes commands and calls the matching MMIntf method, unpacking record payloads into their
      /// fields.
      /// </summary>
      private class ToSimple : LogicCmd.MM {
        /// <summary>
        /// The target interface, fixed at construction and never null when built through asSimple.
        /// </summary>
        private readonly LogicCmd.MMIntf mm;

        public ToSimple(LogicCmd.MMIntf mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Walks the variant tests in ascending order; a command with variant 134 is tested 135
        /// times before its branch runs. A null cmd throws a NullReferenceException at the first
        /// test.
        /// </summary>
        public virtual void invoke(elmevio.logic.intf.appliers.LogicCmd cmd) {
          if (cmd.isCreateTable()) {
            elmevio.logic.intf.appliers.CreateTableCmd c = cmd.asCreateTable();
            // Arguments come from the record getters in the order MMIntf declares them: columns,
            // then rows.
            mm.createTable(c.getColumns(), c.getRows());
          } else if (cmd.isCreateChart()) {
            elmevio.logic.intf.appliers.CreateChartCmd c = cmd.asCreateChart();
            mm.createChart(c.getChart());
          } else if (cmd.isEditChart()) {
            elmevio.logic.intf.appliers.EditChartCmd c = cmd.asEditChart();
            mm.editChart(c.getChart());
          } else if (cmd.isDeleteChartElem()) {
            // Bare payload variants pass the as result straight through, with no getter.
            mm.deleteChartElem(cmd.asDeleteChartElem());
          } else if (cmd.isChangeChartElemStyle()) {
            elmevio.logic.intf.appliers.ChangeChartElemStyleCmd c = cmd.asChangeChartElemStyle();
            mm.changeChartElemStyle(c.getChartModify());
          } else if (cmd.isInsertAnchor()) {
            mm.insertAnchor(cmd.asInsertAnchor());
          } else if (cmd.isEditAnchor()) {
            mm.editAnchor(cmd.asEditAnchor());
          } else if (cmd.isInsertRow()) {
            // Valueless variants call the parameterless method.
            mm.insertRow();
          } else if (cmd.isInsertCol()) {
            mm.insertCol();
          } else if (cmd.isRedo()) {
            mm.redo();
          } else if (cmd.isUndo()) {
            mm.undo();
          } else if (cmd.isSetDocMargin()) {
            elmevio.logic.intf.appliers.SetDocMarginCmd c = cmd.asSetDocMargin();
            mm.setDocMargin(c.getSide(), c.getValue());
          } else if (cmd.isToggleBorder()) {
            mm.toggleBorder(cmd.asToggleBorder());
          } else if (cmd.isChangeBorderLine()) {
            mm.changeBorderLine(cmd.asChangeBorderLine());
          } else if (cmd.isChangeHTabSettings()) {
            mm.changeHTabSettings(cmd.asChangeHTabSettings());
          } else if (cmd.isInsertHTabPos()) {
            mm.insertHTabPos(cmd.asInsertHTabPos());
          } else if (cmd.isRemoveHTabPos()) {
            // asRemoveHTabPos unboxes the Long, so MMIntf receives a plain long.
            mm.removeHTabPos(cmd.asRemoveHTabPos());
          } else if (cmd.isChangeMargins()) {
            mm.changeMargins(cmd.asChangeMargins());
          } else if (cmd.isChangeVAlign()) {
            mm.changeVAlign(cmd.asChangeVAlign());
          } else if (cmd.isChangeHAlign()) {
            mm.changeHAlign(cmd.asChangeHAlign());
          } else if (cmd.isChangeTextAlign()) {
            mm.changeTextAlign(cmd.asChangeTextAlign());
          } else if (cmd.isChangeParDirection()) {
            mm.changeParDirection(cmd.asChangeParDirection());
          } else if (cmd.isToggleShowAllVariables()) {
            mm.toggleShowAllVariables();
          } else if (cmd.isToggleShowTableLines()) {
            mm.toggleShowTableLines();
          } else if (cmd.isToggleShowSpecialSigns()) {
            mm.toggleShowSpecialSigns();
          } else if (cmd.isMouseDroppedOutside()) {
            mm.mouseDroppedOutside(cmd.asMouseDroppedOutside());
          } else if (cmd.isMouseDraggedOutside()) {
            mm.mouseDraggedOutside();
          } else if (cmd.isExternalDragCancel()) {
            mm.externalDragCancel();
          } else if (cmd.isExternalDrag()) {
            elmevio.logic.intf.appliers.ExternalDragCmd c = cmd.asExternalDrag();
            // Three fields in ExternalDragCmd create order: location, clipboard, realExternal.
            mm.externalDrag(c.getLoc(), c.getClipboard(), c.getRealExternal());
          } else if (cmd.isModifyFont()) {
            mm.modifyFont(cmd.asModifyFont());
          } else if (cmd.isModifyBorder()) {
            mm.modifyBorder(cmd.asModifyBorder());
          } else if (cmd.isSelectAll()) {
            mm.selectAll();
          } else if (cmd.isProcessBackspace()) {
            mm.processBackspace();
          } else if (cmd.isProcessParElem()) {
            elmevio.logic.intf.appliers.ProcessParElemCmd c = cmd.asProcessParElem();
            mm.processParElem(c.getElem());
          } else if (cmd.isProcessCaretMove()) {
            elmevio.logic.intf.appliers.ProcessCaretMoveCmd c = cmd.asProcessCaretMove();
            mm.processCaretMove(c.getCm());
          } else if (cmd.isProcessDelete()) {
            mm.processDelete();
          } else if (cmd.isProcessKey()) {
            mm.processKey(cmd.asProcessKey());
          } else if (cmd.isProcessMouse()) {
            mm.processMouse(cmd.asProcessMouse());
          } else if (cmd.isSetAutoScroll()) {
            mm.setAutoScroll(cmd.asSetAutoScroll());
          } else if (cmd.isSetData()) {
            mm.setData(cmd.asSetData());
          } else if (cmd.isToggleShowFormulas()) {
            mm.toggleShowFormulas();
          } else if (cmd.isChangeExpression()) {
            elmevio.logic.intf.appliers.ChangeExpressionCmd c = cmd.asChangeExpression();
            // Uses the try getter for the id, pairing with the exprIdOrNull parameter of
            // MMIntf.changeExpression.
            mm.changeExpression(c.getExpr(), c.tryGetExprId());
          } else if (cmd.isChangeExpressionId()) {
            mm.changeExpressionId(cmd.asChangeExpressionId());
          } else if (cmd.isChangeExpressionFormat()) {
            mm.changeExpressionFormat(cmd.asChangeExpressionFormat());
          } else if (cmd.isUpdateView()) {
            mm.updateView();
          } else if (cmd.isCreateCondSel()) {
            elmevio.logic.intf.appliers.CreateCondSelCmd c = cmd.asCreateCondSel();
            // The grid-cells flag comes back through tryGetGridCells as the Boolean reference that
            // mkCreateCondSel accepted.
            mm.createCondSel(c.getTitle(), c.getExpr(), c.getSmod(), c.tryGetGridCells());
          } else if (cmd.isSelectCondSel()) {
            elmevio.logic.intf.appliers.SelectCondSelCmd c = cmd.asSelectCondSel();
            // getIx and getIxx map back to the ix and ixx arguments; the next three branches do
            // the same for their records.
            mm.selectCondSel(c.getIx(), c.getIxx());
          } else if (cmd.isRemoveCondSel()) {
            elmevio.logic.intf.appliers.RemoveCondSelCmd c = cmd.asRemoveCondSel();
            mm.removeCondSel(c.getIx(), c.getIxx());
          } else if (cmd.isMoveUpCondSel()) {
            elmevio.logic.intf.appliers.MoveUpCondSelCmd c = cmd.asMoveUpCondSel();
            mm.moveUpCondSel(c.getIx(), c.getIxx());
          } else if (cmd.isMoveDownCondSel()) {
            elmevio.logic.intf.appliers.MoveDownCondSelCmd c = cmd.asMoveDownCondSel();
            mm.moveDownCondSel(c.getIx(), c.getIxx());
          } else if (cmd.isChangeCondSel()) {
            elmevio.logic.intf.appliers.ChangeCondSelCmd c = cmd.asChangeCondSel();
            mm.changeCondSel(c.getIx(), c.getIxx(), c.getMod());
          } else if (cmd.isCreateRptLink()) {
            elmevio.logic.intf.appliers.CreateRptLinkCmd c = cmd.asCreateRptLink();
            mm.createRptLink(c.getTitle(), c.getDest());
          } else if (cmd.isModifyRptLing()) {
            elmevio.logic.intf.appliers.EditRptLinkCmd c = cmd.asModifyRptLing();
            mm.modifyRptLing(c.getPtr(), c.getModifier());
          } else if (cmd.isSelectRptLink()) {
            elmevio.logic.intf.appliers.SelectRptLinkCmd c = cmd.asSelectRptLink();
            mm.selectRptLink(c.getIndexInContent(), c.getIndexContentsPath());
          } else if (cmd.isRemoveRptLink()) {
            elmevio.logic.intf.appliers.RemoveRptLinkCmd c = cmd.asRemoveRptLink();
            mm.removeRptLink(c.getIndexInContent(), c.getIndexContentsPath());
          } else if (cmd.isRemoveOddlParam()) {
            mm.removeOddlParam(cmd.asRemoveOddlParam());
          } else if (cmd.isSetODDLParams()) {
            elmevio.logic.intf.appliers.ODDLParams c = cmd.asSetODDLParams();
            // Two dictionaries, qparams first and vparams second, as mkSetODDLParams takes them.
            mm.setODDLParams(c.getQparams(), c.getVparams());
          } else if (cmd.isAddArgsToUpdate()) {
            mm.addArgsToUpdate(cmd.asAddArgsToUpdate());
          } else if (cmd.isRemoveArgsToUpdate()) {
            mm.removeArgsToUpdate(cmd.asRemoveArgsToUpdate());
          } else if (cmd.isDefaultSort()) {
            mm.defaultSort(cmd.asDefaultSort());
          } else if (cmd.isChangeBaseRefOrderExpr()) {
            mm.changeBaseRefOrderExpr(cmd.asChangeBaseRefOrderExpr());
          } else if (cmd.isChangeBaseRefFilterExpr()) {
            mm.changeBaseRefFilterExpr(cmd.asChangeBaseRefFilterExpr());
          } else if (cmd.isChangeBaseRefGroupByExpr()) {
            mm.changeBaseRefGroupByExpr(cmd.asChangeBaseRefGroupByExpr());
          } else if (cmd.isInsertImage()) {
            mm.insertImage(cmd.asInsertImage());
          } else if (cmd.isChangeGridToIter()) {
            mm.changeGridToIter();
          } else if (cmd.isChangeIterToGrid()) {
            mm.changeIterToGrid();
          } else if (cmd.isShowFooter()) {
            mm.showFooter();
          } else if (cmd.isShowHeader()) {
            mm.showHeader();
          } else if (cmd.isShowHideLastPageFooter()) {
            mm.showHideLastPageFooter();
          } else if (cmd.isShowHideFirstPageHeader()) {
            mm.showHideFirstPageHeader();
          } else if (cmd.isRemovePageFooter()) {
            mm.removePageFooter();
          } else if (cmd.isRemovePageHeader()) {
            mm.removePageHeader();
          } else if (cmd.isRemoveFooter()) {
            mm.removeFooter();
          } else if (cmd.isRemoveHeader()) {
            mm.removeHeader();
          } else if (cmd.isShowPageFooter()) {
            mm.showPageFooter();
          } else if (cmd.isShowPageHeader()) {
            mm.showPageHeader();
          } else if (cmd.isSetGridHeadersFooters()) {
            mm.setGridHeadersFooters(cmd.asSetGridHeadersFooters());
          } else if (cmd.isAddExpr()) {
            mm.addExpr(cmd.asAddExpr());
          } else if (cmd.isGroupByEntity()) {
            mm.groupByEntity();
          } else if (cmd.isGroupByExprs()) {
            mm.groupByExprs();
          } else if (cmd.isGroupByMultipleItems()) {
            mm.groupByMultipleItems(cmd.asGroupByMultipleItems());
          } else if (cmd.isUngroup()) {
            mm.ungroup();
          } else if (cmd.isAddGroupItemByExpr()) {
            mm.addGroupItemByExpr();
          } else if (cmd.isAddGroupItemByEntity()) {
            mm.addGroupItemByEntity();
          } else if (cmd.isRemoveGroupItem()) {
            mm.removeGroupItem();
          } else if (cmd.isSetUFName()) {
            elmevio.logic.intf.appliers.SetUFNameCmd c = cmd.asSetUFName();
            // Four getters in mkSetUFName order.
            mm.setUFName(c.getElem(), c.getName(), c.getFormat(), c.getFields());
          } else if (cmd.isRemoveUFName()) {
            mm.removeUFName(cmd.asRemoveUFName());
          } else if (cmd.isRemoveUFExpr()) {
            mm.removeUFExpr(cmd.asRemoveUFExpr());
          } else if (cmd.isSetUFExpr()) {
            mm.setUFExpr(cmd.asSetUFExpr());
          } else if (cmd.isAddUFExprs()) {
            mm.addUFExprs(cmd.asAddUFExprs());
          } else if (cmd.isAddUserDefRel()) {
            mm.addUserDefRel(cmd.asAddUserDefRel());
          } else if (cmd.isRemoveUserDefRel()) {
            mm.removeUserDefRel(cmd.asRemoveUserDefRel());
          } else if (cmd.isSetUserDefRel()) {
            mm.setUserDefRel(cmd.asSetUserDefRel());
          } else if (cmd.isRemoveUserDefEnt()) {
            mm.removeUserDefEnt(cmd.asRemoveUserDefEnt());
          } else if (cmd.isPutUserDefEnt()) {
            mm.putUserDefEnt(cmd.asPutUserDefEnt());
          } else if (cmd.isPutUserDefKeys()) {
            mm.putUserDefKeys(cmd.asPutUserDefKeys());
          } else if (cmd.isSetPrivileges()) {
            mm.setPrivileges(cmd.asSetPrivileges());
          } else if (cmd.isExternalDragStop()) {
            elmevio.logic.intf.appliers.ExternalDragStopCmd c = cmd.asExternalDragStop();
            // Five getters in create order; the two bool fields must stay in this order to match
            // MMIntf.externalDragStop.
            mm.externalDragStop(c.getLoc(), c.getClipboard(), c.getSelectedRemapper(), c.getRealExternal(), c.getForcePasteAtPlace());
          } else if (cmd.isCut()) {
            mm.cut();
          } else if (cmd.isPaste()) {
            elmevio.logic.intf.appliers.PasteCmd c = cmd.asPaste();
            mm.paste(c.getData(), c.getSelectedRemapper());
          } else if (cmd.isSetClipboard()) {
            mm.setClipboard(cmd.asSetClipboard());
          } else if (cmd.isInitState()) {
            elmevio.logic.intf.appliers.InitStateCmd c = cmd.asInitState();
            // All seven fields in the order of mkInitState and MMIntf.initState.
            mm.initState(c.getReport(), c.getData(), c.getUfn(), c.getConvert(), c.getFileSchema(), c.getSdd(), c.getVf());
          } else if (cmd.isClose()) {
            mm.close();
          } else if (cmd.isSetViewportWindow()) {
            mm.setViewportWindow(cmd.asSetViewportWindow());
          } else if (cmd.isResetState()) {
            mm.resetState();
          } else if (cmd.isExpandOuter()) {
            mm.expandOuter();
          } else if (cmd.isExpandInner()) {
            mm.expandInner();
          } else if (cmd.isInitUfs()) {
            mm.initUfs(cmd.asInitUfs());
          } else if (cmd.isToggleEditHeaderFooter()) {
            mm.toggleEditHeaderFooter();
          } else if (cmd.isChangeHeaderFooterStyle()) {
            mm.changeHeaderFooterStyle(cmd.asChangeHeaderFooterStyle());
          } else if (cmd.isChangeSpecialHeaders()) {
            mm.changeSpecialHeaders(cmd.asChangeSpecialHeaders());
          } else if (cmd.isChangePageSize()) {
            mm.changePageSize(cmd.asChangePageSize());
          } else if (cmd.isToogleBreakGridRows()) {
            mm.toogleBreakGridRows();
          } else if (cmd.isSetUFNames()) {
            mm.setUFNames(cmd.asSetUFNames());
          } else if (cmd.isSetServerOption()) {
            mm.setServerOption(cmd.asSetServerOption());
          } else if (cmd.isChangeParSettings()) {
            mm.changeParSettings(cmd.asChangeParSettings());
          } else if (cmd.isFind()) {
            mm.find(cmd.asFind());
          } else if (cmd.isViewportCmd()) {
            mm.viewportCmd(cmd.asViewportCmd());
          } else if (cmd.isIncPageNo()) {
            // The unboxed int from the Integer payload.
            mm.incPageNo(cmd.asIncPageNo());
          } else if (cmd.isSetPageNo()) {
            mm.setPageNo(cmd.asSetPageNo());
          } else if (cmd.isSetZoom()) {
            mm.setZoom(cmd.asSetZoom());
          } else if (cmd.isSetViewSize()) {
            elmevio.logic.intf.appliers.SetViewSizeCmd c = cmd.asSetViewSize();
            // Width and height from SetViewSizeCmd, in the w, h order of mkSetViewSize.
            mm.setViewSize(c.getW(), c.getH());
          } else if (cmd.isScrollLogY()) {
            mm.scrollLogY(cmd.asScrollLogY());
          } else if (cmd.isChangeTableGridMargin()) {
            mm.changeTableGridMargin(cmd.asChangeTableGridMargin());
          } else if (cmd.isChangePageSetup()) {
            mm.changePageSetup(cmd.asChangePageSetup());
          } else if (cmd.isChangeSimpleDataDict()) {
            mm.changeSimpleDataDict(cmd.asChangeSimpleDataDict());
          } else if (cmd.isChangeChartIntoGrid()) {
            mm.changeChartIntoGrid();
          } else if (cmd.isChangeGridIntoChart()) {
            elmevio.logic.intf.appliers.ChangeGridIntoChart c = cmd.asChangeGridIntoChart();
            // getDesc gives back the ChartDesc that was passed to mkChangeGridIntoChart.
            mm.changeGridIntoChart(c.getDesc());
          } else if (cmd.isMouseDraggedCancel()) {
            mm.mouseDraggedCancel();
          } else if (cmd.isAddExpression()) {
            elmevio.logic.intf.appliers.AddExpressionCmd c = cmd.asAddExpression();
            // Expression then id, as mkAddExpression takes them.
            mm.addExpression(c.getExpr(), c.getId());
          } else if (cmd.isDoInsertPageNumberProc()) {
            elmevio.logic.intf.appliers.DoInsertPageNumberProcCmd c = cmd.asDoInsertPageNumberProc();
            // Three settings in DoInsertPageNumberProcCmd create order.
            mm.doInsertPageNumberProc(c.getHeaderOrFooter(), c.getPageAlign(), c.getFirstLastPgNr());
          } else if (cmd.isSetImageScale()) {
            mm.setImageScale(cmd.asSetImageScale());
          } else if (cmd.isContextMenuClosed()) {
            mm.contextMenuClosed(cmd.asContextMenuClosed());
          } else if (cmd.isSetVisualFlags()) {
            mm.setVisualFlags(cmd.asSetVisualFlags());
          } else if (cmd.isInsertConstDate()) {
            elmevio.logic.intf.appliers.InsertConstDateCmd c = cmd.asInsertConstDate();
            // getDate returns the string InsertConstDateCmd stored, which its create method
            // required to be non-null.
            mm.insertConstDate(c.getDate());
          } else {
            // Only an unknown variant reaches this; the throw comes before any MMIntf method is
            // called.
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
  }
}
