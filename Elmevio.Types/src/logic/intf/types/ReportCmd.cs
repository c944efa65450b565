/*
 * Represents one editing command as a tagged union: an int tag from 0 to 82 picks the label, and
 * an object field holds that label's payload command, which the private constructor requires to be
 * non-null. Each createX factory pairs one payload type with its fixed tag, and each mkX builds
 * the payload from raw arguments before wrapping it. isX tests the tag, and asX checks it before
 * casting the payload back. match, matchUnpack, ToString, eq and GetHashCode all work from the tag
 * and the payload. The nested MM, MMIntf and MMConv convert between a single invoke(cmd) handler
 * and a handler with one method per label.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.intf.types;
using elmevio.sybelia.intf.types;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ReportCmd : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Used only when the mixed hash comes out as 0; unlike the payload types, GetHashCode here
    /// seeds from the tag rather than from TYPE_HASH.
    /// </summary>
    private const int TYPE_HASH = 1650612038;

    /// <summary>
    /// Cache for GetHashCode, where 0 means not yet computed; the constructor resets it, and every
    /// factory makes a fresh object, so no command inherits another's cached value.
    /// </summary>
    private int hash;

    /// <summary>
    /// Tag set by whichever createX built the object: 0 for combine up to 82 for insertConstDate,
    /// in the order the factories appear. The isX tests compare against the same literals, and
    /// match, matchUnpack, ToString and ToSimple all go through isX. Renumbering a label therefore
    /// touches its createX and isX, while adding a label needs a new branch in each of those
    /// chains.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Declared as object; its real type is the parameter type of the createX that set the tag, and
    /// asX relies on that pairing when it casts.
    /// </summary>
    private readonly object value;

    private ReportCmd(int variant, object value) {
      hash = 0;
      // The check runs before either field is assigned, so every factory passes its payload
      // through this one non-null test; createX(null) reaches ensure with false here rather than
      // in the payload type.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Tag 0, hash seed 0*(0-79)+1601 = 1601. The payload holds two further ReportCmd values, so
    /// combined commands can nest to any depth; ToString prints them through the payload's own
    /// ToString.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createCombine(elmevio.logic.intf.types.ReportCmdCombine value) {
      return new ReportCmd(0, value);
    }

    /// <summary>
    /// Tag 1, seed 1*(1-79)+1601 = 1523. Each createX is a bare wrap with no check beyond the
    /// constructor's non-null test, and the typed parameter is what keeps tag and payload type in
    /// step.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createSetCaretPos(elmevio.logic.intf.types.SetCaretPosCmd value) {
      return new ReportCmd(1, value);
    }

    /// <summary>
    /// Tag 2, seed 1447. Handing a SetCaretCmd to createSetCaretPos would not compile, which is why
    /// the untyped value field can be cast safely back in asSetCaret.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createSetCaret(elmevio.logic.intf.types.SetCaretCmd value) {
      return new ReportCmd(2, value);
    }

    /// <summary>
    /// Tag 3, seed 3*(3-79)+1601 = 1373; the only insert label whose mkX takes an extra character
    /// string between schema and style.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertChar(elmevio.logic.intf.types.InsertCharCmd value) {
      return new ReportCmd(3, value);
    }

    /// <summary>
    /// Tag 4. The labels with tags 4 to 8 all take userId, schema and style in their mkX methods,
    /// so choosing the right factory is what tells them apart once wrapped.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertBr(elmevio.logic.intf.types.InsertBrCmd value) {
      return new ReportCmd(4, value);
    }

    /// <summary>
    /// Tag 5, seed 5*(5-79)+1601 = 1231; its payload shape matches tags 4 and 6 to 8.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertNbsp(elmevio.logic.intf.types.InsertNbspCmd value) {
      return new ReportCmd(5, value);
    }

    /// <summary>
    /// Tag 6, seed 1163; not to be confused with tag 4, whose label differs only by Page.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertPageBr(elmevio.logic.intf.types.InsertPageBrCmd value) {
      return new ReportCmd(6, value);
    }

    /// <summary>
    /// Tag 7, seed 7*(7-79)+1601 = 1097.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertNewLine(elmevio.logic.intf.types.InsertNewLineCmd value) {
      return new ReportCmd(7, value);
    }

    /// <summary>
    /// Tag 8, seed 1033; the last of the five labels sharing the userId, schema, style shape.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertHTab(elmevio.logic.intf.types.InsertHTabCmd value) {
      return new ReportCmd(8, value);
    }

    /// <summary>
    /// Tag 9, seed 9*(9-79)+1601 = 971; its payload carries a Length and no schema or style.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeDefHTabSize(elmevio.logic.intf.types.ChangeDefHTabSizeCmd value) {
      return new ReportCmd(9, value);
    }

    /// <summary>
    /// Tag 10, seed 911; like insertChar, it takes one extra value, an RSImage, between schema and
    /// style.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertImage(elmevio.logic.intf.types.InsertImageCmd value) {
      return new ReportCmd(10, value);
    }

    /// <summary>
    /// Tag 11, seed 853. Backspace and delete (tag 12) take the same userId and schema in mkX, so
    /// only the tag and payload type separate them.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createBackspace(elmevio.logic.intf.types.BackspaceCmd value) {
      return new ReportCmd(11, value);
    }

    /// <summary>
    /// Tag 12, seed 12*(12-79)+1601 = 797.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createDelete(elmevio.logic.intf.types.DeleteCmd value) {
      return new ReportCmd(12, value);
    }

    /// <summary>
    /// Tag 13, seed 743; the payload adds a permanent flag, which ToSimple reads back with
    /// getPermanent.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createCut(elmevio.logic.intf.types.CutCmd value) {
      return new ReportCmd(13, value);
    }

    /// <summary>
    /// Tag 14, seed 691. Paste, pasteAtPlace and cutAndPaste (tags 14 to 16) share remappers and
    /// style; only the first two carry a clipboard, and only the last two an RSPlace.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createPaste(elmevio.logic.intf.types.PasteCmd value) {
      return new ReportCmd(14, value);
    }

    /// <summary>
    /// Tag 15, seed 15*(15-79)+1601 = 641.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createPasteAtPlace(elmevio.logic.intf.types.PasteAtPlaceCmd value) {
      return new ReportCmd(15, value);
    }

    /// <summary>
    /// Tag 16, seed 593; this paste variant has no clipboard argument.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createCutAndPaste(elmevio.logic.intf.types.CutAndPasteCmd value) {
      return new ReportCmd(16, value);
    }

    /// <summary>
    /// Tag 17, seed 547; the payload holds an ELStyle rather than the NewElemStyle most insert
    /// labels use.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createApplyStyle(elmevio.logic.intf.types.ApplyStyleCmd value) {
      return new ReportCmd(17, value);
    }

    /// <summary>
    /// Tag 18, seed 503; the payload holds a BordersStyleArray.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createApplyBorderStyle(elmevio.logic.intf.types.ApplyBorderStyleCmd value) {
      return new ReportCmd(18, value);
    }

    /// <summary>
    /// Tag 19, seed 19*(19-79)+1601 = 461. This label and moveGridCol (tag 20) both address a
    /// container by an RSReportContPtr plus an int pos.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createSetColumnWidth(elmevio.logic.intf.types.SetColumnWidthCmd value) {
      return new ReportCmd(19, value);
    }

    /// <summary>
    /// Tag 20, seed 421.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createMoveGridCol(elmevio.logic.intf.types.MoveGridColCmd value) {
      return new ReportCmd(20, value);
    }

    /// <summary>
    /// Tag 21, seed 383; the payload holds a MarginModify.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeDocMargin(elmevio.logic.intf.types.ChangeDocMarginCmd value) {
      return new ReportCmd(21, value);
    }

    /// <summary>
    /// Tag 22, seed 347; the payload holds a HeaderFooterStyle.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeHeaderFooterStyle(elmevio.logic.intf.types.ChangeHeaderFooterStyleCmd value) {
      return new ReportCmd(22, value);
    }

    /// <summary>
    /// Tag 23, seed 313; the payload pairs a SpecialHeadersPresence with a pagesCount.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createSetSpecialHeaders(elmevio.logic.intf.types.SetSpecialHeadersCmd value) {
      return new ReportCmd(23, value);
    }

    /// <summary>
    /// Tag 24, seed 281. The payload keeps a returnCaret alongside the page and destination, while
    /// the matching stop label (tag 25) carries only the user id.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createStartEditHeadersMode(elmevio.logic.intf.types.StartEditHeadersModeCmd value) {
      return new ReportCmd(24, value);
    }

    /// <summary>
    /// Tag 25, seed 25*(25-79)+1601 = 251.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createStopEditHeadersMode(elmevio.logic.intf.types.StopEditHeadersModeCmd value) {
      return new ReportCmd(25, value);
    }

    /// <summary>
    /// Tag 26, seed 223; its mkX takes cols before rows.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createCreateTable(elmevio.logic.intf.types.CreateTableCmd value) {
      return new ReportCmd(26, value);
    }

    /// <summary>
    /// Tag 27, seed 197. The expression labels with tags 27 to 30 differ in shape: change and
    /// insert carry the expression text, while the id and format labels carry only one value
    /// besides the user id.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeExpr(elmevio.logic.intf.types.ChangeExprCmd value) {
      return new ReportCmd(27, value);
    }

    /// <summary>
    /// Tag 28, seed 173.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeExprId(elmevio.logic.intf.types.ChangeExprIdCmd value) {
      return new ReportCmd(28, value);
    }

    /// <summary>
    /// Tag 29, seed 29*(29-79)+1601 = 151.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertExpr(elmevio.logic.intf.types.InsertExprCmd value) {
      return new ReportCmd(29, value);
    }

    /// <summary>
    /// Tag 30, seed 131; the payload takes an ExprFormat named by its full namespace.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeExprFormat(elmevio.logic.intf.types.ChangeExprFormatCmd value) {
      return new ReportCmd(30, value);
    }

    /// <summary>
    /// Tag 31, seed 113. Insert row and insert column (tag 32) carry only a user id.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertRow(elmevio.logic.intf.types.InsertRowCmd value) {
      return new ReportCmd(31, value);
    }

    /// <summary>
    /// Tag 32, seed 97, the same seed as tag 47 because 32 + 47 = 79; see GetHashCode.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertCol(elmevio.logic.intf.types.InsertColCmd value) {
      return new ReportCmd(32, value);
    }

    /// <summary>
    /// Tag 33, seed 83. Tags 33 to 35 are the three BaseRef labels, for a filter, a sort order and
    /// a group-by expression.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeBaseRefFilterExpr(elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd value) {
      return new ReportCmd(33, value);
    }

    /// <summary>
    /// Tag 34, seed 71.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeBaseRefSortOrder(elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd value) {
      return new ReportCmd(34, value);
    }

    /// <summary>
    /// Tag 35, seed 35*(35-79)+1601 = 61.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeBaseRefGroupByExpr(elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd value) {
      return new ReportCmd(35, value);
    }

    /// <summary>
    /// Tag 36, seed 53. Tags 36 to 39 are the CondSel labels; create takes a title and expression,
    /// while change, remove and move address an entry by int indexes.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createCreateCondSel(elmevio.logic.intf.types.CreateCondSelCmd value) {
      return new ReportCmd(36, value);
    }

    /// <summary>
    /// Tag 37, seed 47.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeCondSel(elmevio.logic.intf.types.ChangeCondSelCmd value) {
      return new ReportCmd(37, value);
    }

    /// <summary>
    /// Tag 38, seed 43, shared with tag 41.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createRemoveCondSel(elmevio.logic.intf.types.RemoveCondSelCmd value) {
      return new ReportCmd(38, value);
    }

    /// <summary>
    /// Tag 39, seed 41, the smallest seed any tag gets, shared with tag 40.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createMoveCondSel(elmevio.logic.intf.types.MoveCondSelCmd value) {
      return new ReportCmd(39, value);
    }

    /// <summary>
    /// Tag 40, seed 40*(40-79)+1601 = 41. This label and tag 41 convert in opposite directions, and
    /// both take only userId and style.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeGridToIter(elmevio.logic.intf.types.ChangeGridToIterCmd value) {
      return new ReportCmd(40, value);
    }

    /// <summary>
    /// Tag 41, seed 43.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeIterToGrid(elmevio.logic.intf.types.ChangeIterToGridCmd value) {
      return new ReportCmd(41, value);
    }

    /// <summary>
    /// Tag 42, seed 47. Tags 42 to 51 are ten labels whose payloads hold only a user id, like
    /// RemovePageHeaderCmd; two of them built from the same id are still unequal, because eq
    /// compares tags first.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createShowHeader(elmevio.logic.intf.types.ShowHeaderCmd value) {
      return new ReportCmd(42, value);
    }

    /// <summary>
    /// Tag 43, seed 53, shared with tag 36.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createShowFooter(elmevio.logic.intf.types.ShowFooterCmd value) {
      return new ReportCmd(43, value);
    }

    /// <summary>
    /// Tag 44, seed 44*(44-79)+1601 = 61.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createShowHideLastPageFooter(elmevio.logic.intf.types.ShowHideLastPageFooterCmd value) {
      return new ReportCmd(44, value);
    }

    /// <summary>
    /// Tag 45, seed 71.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createShowHideFirstPageHeader(elmevio.logic.intf.types.ShowHideFirstPageHeaderCmd value) {
      return new ReportCmd(45, value);
    }

    /// <summary>
    /// Tag 46, seed 83.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createRemovePageFooter(elmevio.logic.intf.types.RemovePageFooterCmd value) {
      return new ReportCmd(46, value);
    }

    /// <summary>
    /// Tag 47, seed 47*(47-79)+1601 = 97, which tag 32 shares; the payload is the
    /// RemovePageHeaderCmd defined above.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createRemovePageHeader(elmevio.logic.intf.types.RemovePageHeaderCmd value) {
      return new ReportCmd(47, value);
    }

    /// <summary>
    /// Tag 48, seed 113. removeFooter and removePageFooter (tag 46) differ only by Page in their
    /// names, so a swapped tag would mislabel commands without any compile error.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createRemoveFooter(elmevio.logic.intf.types.RemoveFooterCmd value) {
      return new ReportCmd(48, value);
    }

    /// <summary>
    /// Tag 49, seed 131.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createRemoveHeader(elmevio.logic.intf.types.RemoveHeaderCmd value) {
      return new ReportCmd(49, value);
    }

    /// <summary>
    /// Tag 50, seed 151.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createShowPageFooter(elmevio.logic.intf.types.ShowPageFooterCmd value) {
      return new ReportCmd(50, value);
    }

    /// <summary>
    /// Tag 51, seed 173; the last of the ten user-id-only labels.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createShowPageHeader(elmevio.logic.intf.types.ShowPageHeaderCmd value) {
      return new ReportCmd(51, value);
    }

    /// <summary>
    /// Tag 52, seed 197; the payload holds a HeaderFooterModify.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createSetGridHeadersFooters(elmevio.logic.intf.types.SetGridHeadersFootersCmd value) {
      return new ReportCmd(52, value);
    }

    /// <summary>
    /// Tag 53, seed 223. The label keeps the spelling toogle, and that spelling runs through the
    /// payload type, isX, asX, the printed name and the MMIntf method alike.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createToogleBreakGridRows(elmevio.logic.intf.types.ToogleBreakGridRowsCmd value) {
      return new ReportCmd(53, value);
    }

    /// <summary>
    /// Tag 54, seed 54*(54-79)+1601 = 251; its mkX takes an RSCaret and an AdvExprKind from the
    /// manip namespace.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createAddExpr(elmevio.logic.intf.types.AddExprCmd value) {
      return new ReportCmd(54, value);
    }

    /// <summary>
    /// Tag 55, seed 281. Tags 55 to 59 are the group labels; groupBy takes a GroupCmdItem, while
    /// groupByExpr takes a GroupByExpr.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createGroupBy(elmevio.logic.intf.types.GroupByCmd value) {
      return new ReportCmd(55, value);
    }

    /// <summary>
    /// Tag 56, seed 313.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createGroupByExpr(elmevio.logic.intf.types.GroupByExprCmd value) {
      return new ReportCmd(56, value);
    }

    /// <summary>
    /// Tag 57, seed 347; the payload holds only a user id.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createUngroup(elmevio.logic.intf.types.UngroupCmd value) {
      return new ReportCmd(57, value);
    }

    /// <summary>
    /// Tag 58, seed 383.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createAddGroupItem(elmevio.logic.intf.types.AddGroupItemCmd value) {
      return new ReportCmd(58, value);
    }

    /// <summary>
    /// Tag 59, seed 421.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createRemoveGroupItem(elmevio.logic.intf.types.RemoveGroupItemCmd value) {
      return new ReportCmd(59, value);
    }

    /// <summary>
    /// Tag 60, seed 60*(60-79)+1601 = 461; the payload holds two dictionaries, one of entity
    /// changes and one of value changes.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createSetQueryParams(elmevio.logic.intf.types.SetQueryParamsCmd value) {
      return new ReportCmd(60, value);
    }

    /// <summary>
    /// Tag 61, seed 503; the payload holds an ODDLParamKey.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createRemoveOddlParam(elmevio.logic.intf.types.RemoveOddlParamCmd value) {
      return new ReportCmd(61, value);
    }

    /// <summary>
    /// Tag 62, seed 547. Inner and outer expand (tag 63) share the userId and schema shape.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createExpandInner(elmevio.logic.intf.types.ExpandInnerCmd value) {
      return new ReportCmd(62, value);
    }

    /// <summary>
    /// Tag 63, seed 593.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createExpandOuter(elmevio.logic.intf.types.ExpandOuterCmd value) {
      return new ReportCmd(63, value);
    }

    /// <summary>
    /// Tag 64, seed 641. Tags 64 to 66 change page or margin settings; only changePageSetup also
    /// carries a pagesCount.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangePageSize(elmevio.logic.intf.types.ChangePageSizeCmd value) {
      return new ReportCmd(64, value);
    }

    /// <summary>
    /// Tag 65, seed 691.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeTableGridMargin(elmevio.logic.intf.types.ChangeTableGridMarginCmd value) {
      return new ReportCmd(65, value);
    }

    /// <summary>
    /// Tag 66, seed 66*(66-79)+1601 = 743.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangePageSetup(elmevio.logic.intf.types.ChangePageSetupCmd value) {
      return new ReportCmd(66, value);
    }

    /// <summary>
    /// Tag 67, seed 797. Tags 67 to 69 are the RptLink labels: create, modify, and remove with the
    /// RemoveRptLinkCmd payload defined above.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createCreateRptLink(elmevio.logic.intf.types.CreateRptLinkCmd value) {
      return new ReportCmd(67, value);
    }

    /// <summary>
    /// Tag 68, seed 853.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createModifyRptLink(elmevio.logic.intf.types.ModifyRptLinkCmd value) {
      return new ReportCmd(68, value);
    }

    /// <summary>
    /// Tag 69, seed 911; the payload requires both a user id and a ContentSelPtr.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createRemoveRptLink(elmevio.logic.intf.types.RemoveRptLinkCmd value) {
      return new ReportCmd(69, value);
    }

    /// <summary>
    /// Tag 70, seed 971. Create and edit chart (tag 71) take the same schema, UFNames and ChartDesc
    /// arguments.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createCreateChart(elmevio.logic.intf.types.CreateChartCmd value) {
      return new ReportCmd(70, value);
    }

    /// <summary>
    /// Tag 71, seed 71*(71-79)+1601 = 1033.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createEditChart(elmevio.logic.intf.types.EditChartCmd value) {
      return new ReportCmd(71, value);
    }

    /// <summary>
    /// Tag 72, seed 1097; the payload pairs an RSChartElemPlace with a ChartStyleModify.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeChartElemStyle(elmevio.logic.intf.types.ChangeChartElemStyleCmd value) {
      return new ReportCmd(72, value);
    }

    /// <summary>
    /// Tag 73, seed 1163. Grid to chart and chart to grid (tag 74) take different arguments: the
    /// first a ChartDesc and schema, the second only a style.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeGridIntoChart(elmevio.logic.intf.types.ChangeGridIntoChartCmd value) {
      return new ReportCmd(73, value);
    }

    /// <summary>
    /// Tag 74, seed 1231.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createChangeChartIntoGrid(elmevio.logic.intf.types.ChangeChartIntoGridCmd value) {
      return new ReportCmd(74, value);
    }

    /// <summary>
    /// Tag 75, seed 1301. The payload type here is DeleteChartElem, without the Cmd suffix the
    /// other payloads carry, and its createX, asX, mkX and ToSimple branch all use that name.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createDeleteChartElem(elmevio.logic.intf.types.DeleteChartElem value) {
      return new ReportCmd(75, value);
    }

    /// <summary>
    /// Tag 76, seed 76*(76-79)+1601 = 1373; the payload with the most fields, seven.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertPageNumber(elmevio.logic.intf.types.InsertPageNumberCmd value) {
      return new ReportCmd(76, value);
    }

    /// <summary>
    /// Tag 77, seed 1447; the payload holds a ManipImageScale.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createSetImageScale(elmevio.logic.intf.types.SetImageScaleCmd value) {
      return new ReportCmd(77, value);
    }

    /// <summary>
    /// Tag 78, seed 1523. Resize chart and set chart indent (tag 79) both end with a pos and an
    /// RSReportContPtr.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createResizeChart(elmevio.logic.intf.types.ResizeChartCmd value) {
      return new ReportCmd(78, value);
    }

    /// <summary>
    /// Tag 79, seed 79*0+1601 = 1601, the same seed as combine's tag 0.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createSetChartIndent(elmevio.logic.intf.types.SetChartIndentCmd value) {
      return new ReportCmd(79, value);
    }

    /// <summary>
    /// Tag 80, seed 80*1+1601 = 1681. Tags 80 to 82 are the only seeds above 1601, and none of them
    /// shares its seed with another tag.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createEditAnchor(elmevio.logic.intf.types.EditAnchorCmd value) {
      return new ReportCmd(80, value);
    }

    /// <summary>
    /// Tag 81, seed 1763.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertAnchor(elmevio.logic.intf.types.InsertAnchorCmd value) {
      return new ReportCmd(81, value);
    }

    /// <summary>
    /// Tag 82, seed 82*3+1601 = 1847, the highest tag; the isX and ToSimple chains end with this
    /// label.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd createInsertConstDate(elmevio.logic.intf.types.InsertConstDateCmd value) {
      return new ReportCmd(82, value);
    }

    /// <summary>
    /// first and second are whole ReportCmd values, so nested mkCombine calls build a tree of
    /// commands; ToSimple later hands both back to MMIntf.combine still packed.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkCombine(elmevio.logic.intf.types.ReportCmd first, elmevio.logic.intf.types.ReportCmd second) {
      return createCombine(elmevio.logic.intf.types.ReportCmdCombine.create(first, second));
    }

    /// <summary>
    /// Each mkX is createX(XCmd.create(...)), with its arguments in the same order as the MMIntf
    /// method of that label, which lets ToIntf map each interface call onto one mkX call. Any
    /// argument checks happen in the payload's create, as in RemovePageHeaderCmd.create.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkSetCaretPos(string userId, CaretPos caretPos) {
      return createSetCaretPos(elmevio.logic.intf.types.SetCaretPosCmd.create(userId, caretPos));
    }

    /// <summary>
    /// The RSCaret passed here comes back from getRsCaret in ToSimple.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkSetCaret(string userId, RSCaret rsCaret) {
      return createSetCaret(elmevio.logic.intf.types.SetCaretCmd.create(userId, rsCaret));
    }

    /// <summary>
    /// character is a string rather than a char, and it sits between schema and style.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkInsertChar(string userId, ERSchema schema, string character, NewElemStyle style) {
      return createInsertChar(elmevio.logic.intf.types.InsertCharCmd.create(userId, schema, character, style));
    }

    /// <summary>
    /// The same three-argument shape is repeated by the next four mkX methods; only the payload
    /// type and tag differ.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkInsertBr(string userId, ERSchema schema, NewElemStyle style) {
      return createInsertBr(elmevio.logic.intf.types.InsertBrCmd.create(userId, schema, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkInsertNbsp(string userId, ERSchema schema, NewElemStyle style) {
      return createInsertNbsp(elmevio.logic.intf.types.InsertNbspCmd.create(userId, schema, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkInsertPageBr(string userId, ERSchema schema, NewElemStyle style) {
      return createInsertPageBr(elmevio.logic.intf.types.InsertPageBrCmd.create(userId, schema, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkInsertNewLine(string userId, ERSchema schema, NewElemStyle style) {
      return createInsertNewLine(elmevio.logic.intf.types.InsertNewLineCmd.create(userId, schema, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkInsertHTab(string userId, ERSchema schema, NewElemStyle style) {
      return createInsertHTab(elmevio.logic.intf.types.InsertHTabCmd.create(userId, schema, style));
    }

    /// <summary>
    /// The Length is the only value besides the user id; it is read back with getLength.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkChangeDefHTabSize(string userId, Length length) {
      return createChangeDefHTabSize(elmevio.logic.intf.types.ChangeDefHTabSizeCmd.create(userId, length));
    }

    /// <summary>
    /// image goes between schema and style, matching the MMIntf insertImage signature.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkInsertImage(string userId, ERSchema schema, RSImage image, NewElemStyle style) {
      return createInsertImage(elmevio.logic.intf.types.InsertImageCmd.create(userId, schema, image, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkBackspace(string userId, ERSchema schema) {
      return createBackspace(elmevio.logic.intf.types.BackspaceCmd.create(userId, schema));
    }

    public static elmevio.logic.intf.types.ReportCmd mkDelete(string userId, ERSchema schema) {
      return createDelete(elmevio.logic.intf.types.DeleteCmd.create(userId, schema));
    }

    /// <summary>
    /// permanent is a plain bool, so both values build valid commands; ToSimple reads it back with
    /// getPermanent.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkCut(string userId, ERSchema schema, bool permanent) {
      return createCut(elmevio.logic.intf.types.CutCmd.create(userId, schema, permanent));
    }

    /// <summary>
    /// The schema parameter is named eRSchema here, and ToSimple reads it back with getERSchema.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkPaste(string userId, ERSchema eRSchema, RSClipboard clipboard, SelectedRemapperArray remappers, NewElemStyle style) {
      return createPaste(elmevio.logic.intf.types.PasteCmd.create(userId, eRSchema, clipboard, remappers, style));
    }

    /// <summary>
    /// place comes before eRSchema, so this argument order differs from mkPaste while matching
    /// MMIntf.pasteAtPlace.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkPasteAtPlace(string userId, RSPlace place, ERSchema eRSchema, RSClipboard clipboard, SelectedRemapperArray remappers, NewElemStyle style) {
      return createPasteAtPlace(elmevio.logic.intf.types.PasteAtPlaceCmd.create(userId, place, eRSchema, clipboard, remappers, style));
    }

    /// <summary>
    /// No clipboard is taken; otherwise the arguments follow mkPasteAtPlace's order.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkCutAndPaste(string userId, RSPlace place, ERSchema eRSchema, SelectedRemapperArray remappers, NewElemStyle style) {
      return createCutAndPaste(elmevio.logic.intf.types.CutAndPasteCmd.create(userId, place, eRSchema, remappers, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkApplyStyle(string userId, ELStyle style) {
      return createApplyStyle(elmevio.logic.intf.types.ApplyStyleCmd.create(userId, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkApplyBorderStyle(string userId, BordersStyleArray borderStyle) {
      return createApplyBorderStyle(elmevio.logic.intf.types.ApplyBorderStyleCmd.create(userId, borderStyle));
    }

    /// <summary>
    /// pos is a plain int next to a typed pointer, and the widths come last as TableHDims.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkSetColumnWidth(string userId, RSReportContPtr ptr, int pos, TableHDims widths) {
      return createSetColumnWidth(elmevio.logic.intf.types.SetColumnWidthCmd.create(userId, ptr, pos, widths));
    }

    /// <summary>
    /// pos, fromCol and toCol are three ints in a row, so a swap among them compiles silently; keep
    /// this order in step with MMIntf.moveGridCol and ToSimple's getters.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkMoveGridCol(string userId, RSReportContPtr ptr, int pos, int fromCol, int toCol) {
      return createMoveGridCol(elmevio.logic.intf.types.MoveGridColCmd.create(userId, ptr, pos, fromCol, toCol));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeDocMargin(string userId, MarginModify mod) {
      return createChangeDocMargin(elmevio.logic.intf.types.ChangeDocMarginCmd.create(userId, mod));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeHeaderFooterStyle(string userId, HeaderFooterStyle style) {
      return createChangeHeaderFooterStyle(elmevio.logic.intf.types.ChangeHeaderFooterStyleCmd.create(userId, style));
    }

    /// <summary>
    /// pagesCount follows headersPresence; ToSimple reads them back with getHeadersPresence and
    /// getPagesCount.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkSetSpecialHeaders(string userId, SpecialHeadersPresence headersPresence, int pagesCount) {
      return createSetSpecialHeaders(elmevio.logic.intf.types.SetSpecialHeadersCmd.create(userId, headersPresence, pagesCount));
    }

    /// <summary>
    /// pageNo comes before pagesCount; both are ints, so their order matters and cannot be checked
    /// by the compiler.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkStartEditHeadersMode(string userId, int pageNo, int pagesCount, HeaderOrFooter destination, CaretPos returnCaret) {
      return createStartEditHeadersMode(elmevio.logic.intf.types.StartEditHeadersModeCmd.create(userId, pageNo, pagesCount, destination, returnCaret));
    }

    public static elmevio.logic.intf.types.ReportCmd mkStopEditHeadersMode(string userId) {
      return createStopEditHeadersMode(elmevio.logic.intf.types.StopEditHeadersModeCmd.create(userId));
    }

    /// <summary>
    /// cols comes before rows, both ints; ToSimple passes getCols then getRows in the same order.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkCreateTable(string userId, ERSchema schema, int cols, int rows, NewElemStyle style, RSBorderLine border) {
      return createCreateTable(elmevio.logic.intf.types.CreateTableCmd.create(userId, schema, cols, rows, style, border));
    }

    /// <summary>
    /// The parameter name says the id may be null; ToSimple reads it back with tryGetExprId rather
    /// than a plain getter.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkChangeExpr(string userId, ERSchema schema, string expr, string exprIdOrNull, UFNames ufn) {
      return createChangeExpr(elmevio.logic.intf.types.ChangeExprCmd.create(userId, schema, expr, exprIdOrNull, ufn));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeExprId(string userId, string exprId) {
      return createChangeExprId(elmevio.logic.intf.types.ChangeExprIdCmd.create(userId, exprId));
    }

    /// <summary>
    /// Unlike mkChangeExpr, a style sits between the optional id and ufn.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkInsertExpr(string userId, ERSchema schema, string expr, string exprIdOrNull, NewElemStyle style, UFNames ufn) {
      return createInsertExpr(elmevio.logic.intf.types.InsertExprCmd.create(userId, schema, expr, exprIdOrNull, style, ufn));
    }

    /// <summary>
    /// format is typed with the full reportschema.document namespace in this method and in its
    /// MMIntf counterpart.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkChangeExprFormat(string userId, elmevio.reportschema.document.ExprFormat format) {
      return createChangeExprFormat(elmevio.logic.intf.types.ChangeExprFormatCmd.create(userId, format));
    }

    public static elmevio.logic.intf.types.ReportCmd mkInsertRow(string userId) {
      return createInsertRow(elmevio.logic.intf.types.InsertRowCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkInsertCol(string userId) {
      return createInsertCol(elmevio.logic.intf.types.InsertColCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeBaseRefFilterExpr(string userId, ValueExpr filter) {
      return createChangeBaseRefFilterExpr(elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd.create(userId, filter));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeBaseRefSortOrder(string userId, ERSchema schema, SortOrder order, UFNames ufn) {
      return createChangeBaseRefSortOrder(elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd.create(userId, schema, order, ufn));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeBaseRefGroupByExpr(string userId, GroupByExpr gbExpr) {
      return createChangeBaseRefGroupByExpr(elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd.create(userId, gbExpr));
    }

    /// <summary>
    /// gridCellsOrNull is a boxed java.lang.Boolean, so besides true and false it can carry null;
    /// ToSimple reads it back with tryGetGridCells.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkCreateCondSel(string userId, ERSchema schema, string title, string expr, RSStyleModifier smod, RSSel sel, UFNames ufn, java.lang.Boolean gridCellsOrNull) {
      return createCreateCondSel(elmevio.logic.intf.types.CreateCondSelCmd.create(userId, schema, title, expr, smod, sel, ufn, gridCellsOrNull));
    }

    /// <summary>
    /// ix and ixx are both ints and come after sel; ToSimple passes getIx then getIxx in the same
    /// order.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkChangeCondSel(string userId, ERSchema schema, CondSelModifierInfo mod, RSSel sel, int ix, int ixx, UFNames ufn) {
      return createChangeCondSel(elmevio.logic.intf.types.ChangeCondSelCmd.create(userId, schema, mod, sel, ix, ixx, ufn));
    }

    public static elmevio.logic.intf.types.ReportCmd mkRemoveCondSel(string userId, RSSel sel, int ix, int ixx) {
      return createRemoveCondSel(elmevio.logic.intf.types.RemoveCondSelCmd.create(userId, sel, ix, ixx));
    }

    /// <summary>
    /// Three ints follow sel in the order fromIx, toIx, ixx; a swap among them would still compile.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkMoveCondSel(string userId, RSSel sel, int fromIx, int toIx, int ixx) {
      return createMoveCondSel(elmevio.logic.intf.types.MoveCondSelCmd.create(userId, sel, fromIx, toIx, ixx));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeGridToIter(string userId, NewElemStyle style) {
      return createChangeGridToIter(elmevio.logic.intf.types.ChangeGridToIterCmd.create(userId, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeIterToGrid(string userId, NewElemStyle style) {
      return createChangeIterToGrid(elmevio.logic.intf.types.ChangeIterToGridCmd.create(userId, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkShowHeader(string userId) {
      return createShowHeader(elmevio.logic.intf.types.ShowHeaderCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkShowFooter(string userId) {
      return createShowFooter(elmevio.logic.intf.types.ShowFooterCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkShowHideLastPageFooter(string userId) {
      return createShowHideLastPageFooter(elmevio.logic.intf.types.ShowHideLastPageFooterCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkShowHideFirstPageHeader(string userId) {
      return createShowHideFirstPageHeader(elmevio.logic.intf.types.ShowHideFirstPageHeaderCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkRemovePageFooter(string userId) {
      return createRemovePageFooter(elmevio.logic.intf.types.RemovePageFooterCmd.create(userId));
    }

    /// <summary>
    /// Trace: mkRemovePageHeader("u1") calls RemovePageHeaderCmd.create("u1"), which runs its
    /// non-null check and builds the payload, and createRemovePageHeader wraps it with tag 47.
    /// isRemovePageHeader is then true, and ToString gives removePageHeader({userId=u1}).
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkRemovePageHeader(string userId) {
      return createRemovePageHeader(elmevio.logic.intf.types.RemovePageHeaderCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkRemoveFooter(string userId) {
      return createRemoveFooter(elmevio.logic.intf.types.RemoveFooterCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkRemoveHeader(string userId) {
      return createRemoveHeader(elmevio.logic.intf.types.RemoveHeaderCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkShowPageFooter(string userId) {
      return createShowPageFooter(elmevio.logic.intf.types.ShowPageFooterCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkShowPageHeader(string userId) {
      return createShowPageHeader(elmevio.logic.intf.types.ShowPageHeaderCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkSetGridHeadersFooters(string userId, HeaderFooterModify hf) {
      return createSetGridHeadersFooters(elmevio.logic.intf.types.SetGridHeadersFootersCmd.create(userId, hf));
    }

    public static elmevio.logic.intf.types.ReportCmd mkToogleBreakGridRows(string userId) {
      return createToogleBreakGridRows(elmevio.logic.intf.types.ToogleBreakGridRowsCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkAddExpr(string userId, RSCaret caret, elmevio.manip.intf.types.AdvExprKind kind, NewElemStyle style) {
      return createAddExpr(elmevio.logic.intf.types.AddExprCmd.create(userId, caret, kind, style));
    }

    /// <summary>
    /// The GroupCmdItem parameter is named expr and is read back with getExpr; the schema is named
    /// erSchema here but erschema in mkGroupByExpr.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkGroupBy(string userId, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema) {
      return createGroupBy(elmevio.logic.intf.types.GroupByCmd.create(userId, expr, style, erSchema));
    }

    public static elmevio.logic.intf.types.ReportCmd mkGroupByExpr(string userId, GroupByExpr item, NewElemStyle style, ERSchema erschema) {
      return createGroupByExpr(elmevio.logic.intf.types.GroupByExprCmd.create(userId, item, style, erschema));
    }

    public static elmevio.logic.intf.types.ReportCmd mkUngroup(string userId) {
      return createUngroup(elmevio.logic.intf.types.UngroupCmd.create(userId));
    }

    public static elmevio.logic.intf.types.ReportCmd mkAddGroupItem(string userId, GroupCmdItem item, NewElemStyle style) {
      return createAddGroupItem(elmevio.logic.intf.types.AddGroupItemCmd.create(userId, item, style));
    }

    public static elmevio.logic.intf.types.ReportCmd mkRemoveGroupItem(string userId, ERSchema erschema) {
      return createRemoveGroupItem(elmevio.logic.intf.types.RemoveGroupItemCmd.create(userId, erschema));
    }

    /// <summary>
    /// qparams comes before vparams; ToSimple reads them back with getQparams and getVparams.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkSetQueryParams(string userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
      return createSetQueryParams(elmevio.logic.intf.types.SetQueryParamsCmd.create(userId, qparams, vparams));
    }

    public static elmevio.logic.intf.types.ReportCmd mkRemoveOddlParam(string userId, ODDLParamKey paramKey) {
      return createRemoveOddlParam(elmevio.logic.intf.types.RemoveOddlParamCmd.create(userId, paramKey));
    }

    public static elmevio.logic.intf.types.ReportCmd mkExpandInner(string userId, ERSchema schema) {
      return createExpandInner(elmevio.logic.intf.types.ExpandInnerCmd.create(userId, schema));
    }

    public static elmevio.logic.intf.types.ReportCmd mkExpandOuter(string userId, ERSchema schema) {
      return createExpandOuter(elmevio.logic.intf.types.ExpandOuterCmd.create(userId, schema));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangePageSize(string userId, PageDim dim) {
      return createChangePageSize(elmevio.logic.intf.types.ChangePageSizeCmd.create(userId, dim));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeTableGridMargin(string userId, RSMargin margin) {
      return createChangeTableGridMargin(elmevio.logic.intf.types.ChangeTableGridMarginCmd.create(userId, margin));
    }

    /// <summary>
    /// pagesCount is the only value that changePageSetup shares with setSpecialHeaders and
    /// startEditHeadersMode.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkChangePageSetup(string userId, PageSetup setup, int pagesCount) {
      return createChangePageSetup(elmevio.logic.intf.types.ChangePageSetupCmd.create(userId, setup, pagesCount));
    }

    /// <summary>
    /// title comes right after userId; the schema and UFNames come last, in the same order
    /// mkModifyRptLink uses.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkCreateRptLink(string userId, string title, RSSel sel, RptLinkDest dest, ERSchema schema, UFNames ufn) {
      return createCreateRptLink(elmevio.logic.intf.types.CreateRptLinkCmd.create(userId, title, sel, dest, schema, ufn));
    }

    public static elmevio.logic.intf.types.ReportCmd mkModifyRptLink(string userId, ManipLinkModifier modifier, ERSchema schema, UFNames ufn) {
      return createModifyRptLink(elmevio.logic.intf.types.ModifyRptLinkCmd.create(userId, modifier, schema, ufn));
    }

    /// <summary>
    /// Both values must be non-null, because RemoveRptLinkCmd.create passes each condition to
    /// ensure before wrapping with tag 69.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkRemoveRptLink(string userId, ContentSelPtr contentSelPtr) {
      return createRemoveRptLink(elmevio.logic.intf.types.RemoveRptLinkCmd.create(userId, contentSelPtr));
    }

    /// <summary>
    /// mkCreateChart and mkEditChart take identical arguments, so only the chosen factory decides
    /// the tag, 70 or 71.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkCreateChart(string userId, ERSchema schema, UFNames ufn, ChartDesc chart) {
      return createCreateChart(elmevio.logic.intf.types.CreateChartCmd.create(userId, schema, ufn, chart));
    }

    public static elmevio.logic.intf.types.ReportCmd mkEditChart(string userId, ERSchema schema, UFNames ufn, ChartDesc chart) {
      return createEditChart(elmevio.logic.intf.types.EditChartCmd.create(userId, schema, ufn, chart));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeChartElemStyle(string userId, RSChartElemPlace chartElemPtr, ChartStyleModify chartModify) {
      return createChangeChartElemStyle(elmevio.logic.intf.types.ChangeChartElemStyleCmd.create(userId, chartElemPtr, chartModify));
    }

    /// <summary>
    /// Here the ChartDesc comes before ufn, the reverse of mkCreateChart's order.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkChangeGridIntoChart(string userId, ERSchema erschema, ChartDesc desc, UFNames ufn) {
      return createChangeGridIntoChart(elmevio.logic.intf.types.ChangeGridIntoChartCmd.create(userId, erschema, desc, ufn));
    }

    public static elmevio.logic.intf.types.ReportCmd mkChangeChartIntoGrid(string userId, NewElemStyle style) {
      return createChangeChartIntoGrid(elmevio.logic.intf.types.ChangeChartIntoGridCmd.create(userId, style));
    }

    /// <summary>
    /// The payload is built by DeleteChartElem.create; it takes an RSChartElemPtr, whereas
    /// changeChartElemStyle takes an RSChartElemPlace.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkDeleteChartElem(string userId, RSChartElemPtr chartElemPtr) {
      return createDeleteChartElem(elmevio.logic.intf.types.DeleteChartElem.create(userId, chartElemPtr));
    }

    /// <summary>
    /// Seven arguments, with the int pageCount last; ToSimple reads them back in this order with
    /// getPageCount at the end.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkInsertPageNumber(string userId, ERSchema schema, elmevio.logic.intf.types.PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr, NewElemStyle style, int pageCount) {
      return createInsertPageNumber(elmevio.logic.intf.types.InsertPageNumberCmd.create(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount));
    }

    public static elmevio.logic.intf.types.ReportCmd mkSetImageScale(string userId, ManipImageScale scale) {
      return createSetImageScale(elmevio.logic.intf.types.SetImageScaleCmd.create(userId, scale));
    }

    /// <summary>
    /// size comes first, then pos and contPtr, matching mkSetChartIndent's shape with a Length in
    /// place of the Size.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkResizeChart(string userId, Size size, int pos, RSReportContPtr contPtr) {
      return createResizeChart(elmevio.logic.intf.types.ResizeChartCmd.create(userId, size, pos, contPtr));
    }

    public static elmevio.logic.intf.types.ReportCmd mkSetChartIndent(string userId, Length indent, int pos, RSReportContPtr contPtr) {
      return createSetChartIndent(elmevio.logic.intf.types.SetChartIndentCmd.create(userId, indent, pos, contPtr));
    }

    /// <summary>
    /// mkEditAnchor and mkInsertAnchor take identical arguments, so the factory alone picks tag 80
    /// or 81.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkEditAnchor(string userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema) {
      return createEditAnchor(elmevio.logic.intf.types.EditAnchorCmd.create(userId, anchor, style, schema));
    }

    public static elmevio.logic.intf.types.ReportCmd mkInsertAnchor(string userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema) {
      return createInsertAnchor(elmevio.logic.intf.types.InsertAnchorCmd.create(userId, anchor, style, schema));
    }

    /// <summary>
    /// date comes before userId, unlike every other mkX, and both are strings, so swapped arguments
    /// would compile; MMIntf.insertConstDate and ToSimple keep the same date-first order.
    /// </summary>
    public static elmevio.logic.intf.types.ReportCmd mkInsertConstDate(string date, string userId, RSCaret caret, NewElemStyle style, ERSchema schema) {
      return createInsertConstDate(elmevio.logic.intf.types.InsertConstDateCmd.create(date, userId, caret, style, schema));
    }

    /// <summary>
    /// Each isX compares the tag with the literal its createX used; the 83 literals are distinct,
    /// so exactly one isX is true for any instance.
    /// </summary>
    public virtual bool isCombine() {
      return variant == 0;
    }

    /// <summary>
    /// The tag check runs before the cast, so asking for the wrong label reaches ensure with false
    /// instead of attempting the cast; the returned reference is the payload object stored by the
    /// constructor.
    /// </summary>
    public virtual elmevio.logic.intf.types.ReportCmdCombine asCombine() {
      schema.runtime.err.SchemaException.ensure(isCombine());
      return (elmevio.logic.intf.types.ReportCmdCombine) value;
    }

    public virtual bool isSetCaretPos() {
      return variant == 1;
    }

    /// <summary>
    /// Example: a command built by mkSetCaret has tag 2, so this check sees isSetCaretPos false.
    /// </summary>
    public virtual elmevio.logic.intf.types.SetCaretPosCmd asSetCaretPos() {
      schema.runtime.err.SchemaException.ensure(isSetCaretPos());
      return (elmevio.logic.intf.types.SetCaretPosCmd) value;
    }

    public virtual bool isSetCaret() {
      return variant == 2;
    }

    public virtual elmevio.logic.intf.types.SetCaretCmd asSetCaret() {
      schema.runtime.err.SchemaException.ensure(isSetCaret());
      return (elmevio.logic.intf.types.SetCaretCmd) value;
    }

    public virtual bool isInsertChar() {
      return variant == 3;
    }

    /// <summary>
    /// Returns the InsertCharCmd whose fields ToSimple reads with getUserId, getSchema,
    /// getCharacter and getStyle.
    /// </summary>
    public virtual elmevio.logic.intf.types.InsertCharCmd asInsertChar() {
      schema.runtime.err.SchemaException.ensure(isInsertChar());
      return (elmevio.logic.intf.types.InsertCharCmd) value;
    }

    public virtual bool isInsertBr() {
      return variant == 4;
    }

    public virtual elmevio.logic.intf.types.InsertBrCmd asInsertBr() {
      schema.runtime.err.SchemaException.ensure(isInsertBr());
      return (elmevio.logic.intf.types.InsertBrCmd) value;
    }

    public virtual bool isInsertNbsp() {
      return variant == 5;
    }

    public virtual elmevio.logic.intf.types.InsertNbspCmd asInsertNbsp() {
      schema.runtime.err.SchemaException.ensure(isInsertNbsp());
      return (elmevio.logic.intf.types.InsertNbspCmd) value;
    }

    public virtual bool isInsertPageBr() {
      return variant == 6;
    }

    public virtual elmevio.logic.intf.types.InsertPageBrCmd asInsertPageBr() {
      schema.runtime.err.SchemaException.ensure(isInsertPageBr());
      return (elmevio.logic.intf.types.InsertPageBrCmd) value;
    }

    public virtual bool isInsertNewLine() {
      return variant == 7;
    }

    /// <summary>
    /// Tags 4 to 8 share a payload shape, but each asX casts to its own payload type, so only the
    /// matching tag passes the check.
    /// </summary>
    public virtual elmevio.logic.intf.types.InsertNewLineCmd asInsertNewLine() {
      schema.runtime.err.SchemaException.ensure(isInsertNewLine());
      return (elmevio.logic.intf.types.InsertNewLineCmd) value;
    }

    public virtual bool isInsertHTab() {
      return variant == 8;
    }

    public virtual elmevio.logic.intf.types.InsertHTabCmd asInsertHTab() {
      schema.runtime.err.SchemaException.ensure(isInsertHTab());
      return (elmevio.logic.intf.types.InsertHTabCmd) value;
    }

    public virtual bool isChangeDefHTabSize() {
      return variant == 9;
    }

    public virtual elmevio.logic.intf.types.ChangeDefHTabSizeCmd asChangeDefHTabSize() {
      schema.runtime.err.SchemaException.ensure(isChangeDefHTabSize());
      return (elmevio.logic.intf.types.ChangeDefHTabSizeCmd) value;
    }

    public virtual bool isInsertImage() {
      return variant == 10;
    }

    public virtual elmevio.logic.intf.types.InsertImageCmd asInsertImage() {
      schema.runtime.err.SchemaException.ensure(isInsertImage());
      return (elmevio.logic.intf.types.InsertImageCmd) value;
    }

    public virtual bool isBackspace() {
      return variant == 11;
    }

    public virtual elmevio.logic.intf.types.BackspaceCmd asBackspace() {
      schema.runtime.err.SchemaException.ensure(isBackspace());
      return (elmevio.logic.intf.types.BackspaceCmd) value;
    }

    public virtual bool isDelete() {
      return variant == 12;
    }

    /// <summary>
    /// isDelete tests 12 and isBackspace tests 11; as they share a payload shape, a wrong factory
    /// would show up only through the tag.
    /// </summary>
    public virtual elmevio.logic.intf.types.DeleteCmd asDelete() {
      schema.runtime.err.SchemaException.ensure(isDelete());
      return (elmevio.logic.intf.types.DeleteCmd) value;
    }

    public virtual bool isCut() {
      return variant == 13;
    }

    public virtual elmevio.logic.intf.types.CutCmd asCut() {
      schema.runtime.err.SchemaException.ensure(isCut());
      return (elmevio.logic.intf.types.CutCmd) value;
    }

    public virtual bool isPaste() {
      return variant == 14;
    }

    public virtual elmevio.logic.intf.types.PasteCmd asPaste() {
      schema.runtime.err.SchemaException.ensure(isPaste());
      return (elmevio.logic.intf.types.PasteCmd) value;
    }

    public virtual bool isPasteAtPlace() {
      return variant == 15;
    }

    /// <summary>
    /// asPasteAtPlace returns the payload that carries the RSPlace; asPaste's payload has none.
    /// </summary>
    public virtual elmevio.logic.intf.types.PasteAtPlaceCmd asPasteAtPlace() {
      schema.runtime.err.SchemaException.ensure(isPasteAtPlace());
      return (elmevio.logic.intf.types.PasteAtPlaceCmd) value;
    }

    public virtual bool isCutAndPaste() {
      return variant == 16;
    }

    public virtual elmevio.logic.intf.types.CutAndPasteCmd asCutAndPaste() {
      schema.runtime.err.SchemaException.ensure(isCutAndPaste());
      return (elmevio.logic.intf.types.CutAndPasteCmd) value;
    }

    public virtual bool isApplyStyle() {
      return variant == 17;
    }

    public virtual elmevio.logic.intf.types.ApplyStyleCmd asApplyStyle() {
      schema.runtime.err.SchemaException.ensure(isApplyStyle());
      return (elmevio.logic.intf.types.ApplyStyleCmd) value;
    }

    public virtual bool isApplyBorderStyle() {
      return variant == 18;
    }

    public virtual elmevio.logic.intf.types.ApplyBorderStyleCmd asApplyBorderStyle() {
      schema.runtime.err.SchemaException.ensure(isApplyBorderStyle());
      return (elmevio.logic.intf.types.ApplyBorderStyleCmd) value;
    }

    public virtual bool isSetColumnWidth() {
      return variant == 19;
    }

    public virtual elmevio.logic.intf.types.SetColumnWidthCmd asSetColumnWidth() {
      schema.runtime.err.SchemaException.ensure(isSetColumnWidth());
      return (elmevio.logic.intf.types.SetColumnWidthCmd) value;
    }

    public virtual bool isMoveGridCol() {
      return variant == 20;
    }

    public virtual elmevio.logic.intf.types.MoveGridColCmd asMoveGridCol() {
      schema.runtime.err.SchemaException.ensure(isMoveGridCol());
      return (elmevio.logic.intf.types.MoveGridColCmd) value;
    }

    public virtual bool isChangeDocMargin() {
      return variant == 21;
    }

    public virtual elmevio.logic.intf.types.ChangeDocMarginCmd asChangeDocMargin() {
      schema.runtime.err.SchemaException.ensure(isChangeDocMargin());
      return (elmevio.logic.intf.types.ChangeDocMarginCmd) value;
    }

    public virtual bool isChangeHeaderFooterStyle() {
      return variant == 22;
    }

    public virtual elmevio.logic.intf.types.ChangeHeaderFooterStyleCmd asChangeHeaderFooterStyle() {
      schema.runtime.err.SchemaException.ensure(isChangeHeaderFooterStyle());
      return (elmevio.logic.intf.types.ChangeHeaderFooterStyleCmd) value;
    }

    public virtual bool isSetSpecialHeaders() {
      return variant == 23;
    }

    public virtual elmevio.logic.intf.types.SetSpecialHeadersCmd asSetSpecialHeaders() {
      schema.runtime.err.SchemaException.ensure(isSetSpecialHeaders());
      return (elmevio.logic.intf.types.SetSpecialHeadersCmd) value;
    }

    public virtual bool isStartEditHeadersMode() {
      return variant == 24;
    }

    public virtual elmevio.logic.intf.types.StartEditHeadersModeCmd asStartEditHeadersMode() {
      // The payload returned here is the only one among the header labels that holds a
      // returnCaret.
      schema.runtime.err.SchemaException.ensure(isStartEditHeadersMode());
      return (elmevio.logic.intf.types.StartEditHeadersModeCmd) value;
    }

    public virtual bool isStopEditHeadersMode() {
      return variant == 25;
    }

    public virtual elmevio.logic.intf.types.StopEditHeadersModeCmd asStopEditHeadersMode() {
      schema.runtime.err.SchemaException.ensure(isStopEditHeadersMode());
      return (elmevio.logic.intf.types.StopEditHeadersModeCmd) value;
    }

    public virtual bool isCreateTable() {
      return variant == 26;
    }

    public virtual elmevio.logic.intf.types.CreateTableCmd asCreateTable() {
      schema.runtime.err.SchemaException.ensure(isCreateTable());
      return (elmevio.logic.intf.types.CreateTableCmd) value;
    }

    public virtual bool isChangeExpr() {
      return variant == 27;
    }

    public virtual elmevio.logic.intf.types.ChangeExprCmd asChangeExpr() {
      // The returned payload exposes its optional id through tryGetExprId, which ToSimple uses.
      schema.runtime.err.SchemaException.ensure(isChangeExpr());
      return (elmevio.logic.intf.types.ChangeExprCmd) value;
    }

    public virtual bool isChangeExprId() {
      return variant == 28;
    }

    public virtual elmevio.logic.intf.types.ChangeExprIdCmd asChangeExprId() {
      schema.runtime.err.SchemaException.ensure(isChangeExprId());
      return (elmevio.logic.intf.types.ChangeExprIdCmd) value;
    }

    public virtual bool isInsertExpr() {
      return variant == 29;
    }

    public virtual elmevio.logic.intf.types.InsertExprCmd asInsertExpr() {
      schema.runtime.err.SchemaException.ensure(isInsertExpr());
      return (elmevio.logic.intf.types.InsertExprCmd) value;
    }

    public virtual bool isChangeExprFormat() {
      return variant == 30;
    }

    public virtual elmevio.logic.intf.types.ChangeExprFormatCmd asChangeExprFormat() {
      schema.runtime.err.SchemaException.ensure(isChangeExprFormat());
      return (elmevio.logic.intf.types.ChangeExprFormatCmd) value;
    }

    public virtual bool isInsertRow() {
      return variant == 31;
    }

    public virtual elmevio.logic.intf.types.InsertRowCmd asInsertRow() {
      schema.runtime.err.SchemaException.ensure(isInsertRow());
      return (elmevio.logic.intf.types.InsertRowCmd) value;
    }

    public virtual bool isInsertCol() {
      return variant == 32;
    }

    public virtual elmevio.logic.intf.types.InsertColCmd asInsertCol() {
      schema.runtime.err.SchemaException.ensure(isInsertCol());
      return (elmevio.logic.intf.types.InsertColCmd) value;
    }

    public virtual bool isChangeBaseRefFilterExpr() {
      return variant == 33;
    }

    public virtual elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd asChangeBaseRefFilterExpr() {
      schema.runtime.err.SchemaException.ensure(isChangeBaseRefFilterExpr());
      return (elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd) value;
    }

    public virtual bool isChangeBaseRefSortOrder() {
      return variant == 34;
    }

    public virtual elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd asChangeBaseRefSortOrder() {
      schema.runtime.err.SchemaException.ensure(isChangeBaseRefSortOrder());
      return (elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd) value;
    }

    public virtual bool isChangeBaseRefGroupByExpr() {
      return variant == 35;
    }

    public virtual elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd asChangeBaseRefGroupByExpr() {
      schema.runtime.err.SchemaException.ensure(isChangeBaseRefGroupByExpr());
      return (elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd) value;
    }

    public virtual bool isCreateCondSel() {
      return variant == 36;
    }

    public virtual elmevio.logic.intf.types.CreateCondSelCmd asCreateCondSel() {
      // The returned payload exposes its boxed gridCells flag through tryGetGridCells.
      schema.runtime.err.SchemaException.ensure(isCreateCondSel());
      return (elmevio.logic.intf.types.CreateCondSelCmd) value;
    }

    public virtual bool isChangeCondSel() {
      return variant == 37;
    }

    public virtual elmevio.logic.intf.types.ChangeCondSelCmd asChangeCondSel() {
      schema.runtime.err.SchemaException.ensure(isChangeCondSel());
      return (elmevio.logic.intf.types.ChangeCondSelCmd) value;
    }

    public virtual bool isRemoveCondSel() {
      return variant == 38;
    }

    public virtual elmevio.logic.intf.types.RemoveCondSelCmd asRemoveCondSel() {
      schema.runtime.err.SchemaException.ensure(isRemoveCondSel());
      return (elmevio.logic.intf.types.RemoveCondSelCmd) value;
    }

    public virtual bool isMoveCondSel() {
      return variant == 39;
    }

    public virtual elmevio.logic.intf.types.MoveCondSelCmd asMoveCondSel() {
      schema.runtime.err.SchemaException.ensure(isMoveCondSel());
      return (elmevio.logic.intf.types.MoveCondSelCmd) value;
    }

    public virtual bool isChangeGridToIter() {
      return variant == 40;
    }

    public virtual elmevio.logic.intf.types.ChangeGridToIterCmd asChangeGridToIter() {
      schema.runtime.err.SchemaException.ensure(isChangeGridToIter());
      return (elmevio.logic.intf.types.ChangeGridToIterCmd) value;
    }

    public virtual bool isChangeIterToGrid() {
      return variant == 41;
    }

    public virtual elmevio.logic.intf.types.ChangeIterToGridCmd asChangeIterToGrid() {
      schema.runtime.err.SchemaException.ensure(isChangeIterToGrid());
      return (elmevio.logic.intf.types.ChangeIterToGridCmd) value;
    }

    public virtual bool isShowHeader() {
      return variant == 42;
    }

    public virtual elmevio.logic.intf.types.ShowHeaderCmd asShowHeader() {
      schema.runtime.err.SchemaException.ensure(isShowHeader());
      return (elmevio.logic.intf.types.ShowHeaderCmd) value;
    }

    public virtual bool isShowFooter() {
      return variant == 43;
    }

    public virtual elmevio.logic.intf.types.ShowFooterCmd asShowFooter() {
      schema.runtime.err.SchemaException.ensure(isShowFooter());
      return (elmevio.logic.intf.types.ShowFooterCmd) value;
    }

    public virtual bool isShowHideLastPageFooter() {
      return variant == 44;
    }

    public virtual elmevio.logic.intf.types.ShowHideLastPageFooterCmd asShowHideLastPageFooter() {
      schema.runtime.err.SchemaException.ensure(isShowHideLastPageFooter());
      return (elmevio.logic.intf.types.ShowHideLastPageFooterCmd) value;
    }

    public virtual bool isShowHideFirstPageHeader() {
      return variant == 45;
    }

    public virtual elmevio.logic.intf.types.ShowHideFirstPageHeaderCmd asShowHideFirstPageHeader() {
      schema.runtime.err.SchemaException.ensure(isShowHideFirstPageHeader());
      return (elmevio.logic.intf.types.ShowHideFirstPageHeaderCmd) value;
    }

    public virtual bool isRemovePageFooter() {
      return variant == 46;
    }

    public virtual elmevio.logic.intf.types.RemovePageFooterCmd asRemovePageFooter() {
      // Tags 46 to 49 carry look-alike names; each asX casts only after the tag test, so a command
      // passed to the wrong one stops at the check.
      schema.runtime.err.SchemaException.ensure(isRemovePageFooter());
      return (elmevio.logic.intf.types.RemovePageFooterCmd) value;
    }

    public virtual bool isRemovePageHeader() {
      return variant == 47;
    }

    public virtual elmevio.logic.intf.types.RemovePageHeaderCmd asRemovePageHeader() {
      schema.runtime.err.SchemaException.ensure(isRemovePageHeader());
      // Returns the RemovePageHeaderCmd given to createRemovePageHeader, so getUserId on it yields
      // the id used to build the command.
      return (elmevio.logic.intf.types.RemovePageHeaderCmd) value;
    }

    public virtual bool isRemoveFooter() {
      return variant == 48;
    }

    public virtual elmevio.logic.intf.types.RemoveFooterCmd asRemoveFooter() {
      schema.runtime.err.SchemaException.ensure(isRemoveFooter());
      return (elmevio.logic.intf.types.RemoveFooterCmd) value;
    }

    public virtual bool isRemoveHeader() {
      return variant == 49;
    }

    public virtual elmevio.logic.intf.types.RemoveHeaderCmd asRemoveHeader() {
      schema.runtime.err.SchemaException.ensure(isRemoveHeader());
      return (elmevio.logic.intf.types.RemoveHeaderCmd) value;
    }

    public virtual bool isShowPageFooter() {
      return variant == 50;
    }

    public virtual elmevio.logic.intf.types.ShowPageFooterCmd asShowPageFooter() {
      schema.runtime.err.SchemaException.ensure(isShowPageFooter());
      return (elmevio.logic.intf.types.ShowPageFooterCmd) value;
    }

    public virtual bool isShowPageHeader() {
      return variant == 51;
    }

    public virtual elmevio.logic.intf.types.ShowPageHeaderCmd asShowPageHeader() {
      schema.runtime.err.SchemaException.ensure(isShowPageHeader());
      return (elmevio.logic.intf.types.ShowPageHeaderCmd) value;
    }

    public virtual bool isSetGridHeadersFooters() {
      return variant == 52;
    }

    public virtual elmevio.logic.intf.types.SetGridHeadersFootersCmd asSetGridHeadersFooters() {
      schema.runtime.err.SchemaException.ensure(isSetGridHeadersFooters());
      return (elmevio.logic.intf.types.SetGridHeadersFootersCmd) value;
    }

    public virtual bool isToogleBreakGridRows() {
      return variant == 53;
    }

    public virtual elmevio.logic.intf.types.ToogleBreakGridRowsCmd asToogleBreakGridRows() {
      schema.runtime.err.SchemaException.ensure(isToogleBreakGridRows());
      // The spelling toogle is kept here as in the rest of the label's members.
      return (elmevio.logic.intf.types.ToogleBreakGridRowsCmd) value;
    }

    public virtual bool isAddExpr() {
      return variant == 54;
    }

    public virtual elmevio.logic.intf.types.AddExprCmd asAddExpr() {
      schema.runtime.err.SchemaException.ensure(isAddExpr());
      return (elmevio.logic.intf.types.AddExprCmd) value;
    }

    public virtual bool isGroupBy() {
      return variant == 55;
    }

    public virtual elmevio.logic.intf.types.GroupByCmd asGroupBy() {
      schema.runtime.err.SchemaException.ensure(isGroupBy());
      return (elmevio.logic.intf.types.GroupByCmd) value;
    }

    public virtual bool isGroupByExpr() {
      return variant == 56;
    }

    public virtual elmevio.logic.intf.types.GroupByExprCmd asGroupByExpr() {
      schema.runtime.err.SchemaException.ensure(isGroupByExpr());
      return (elmevio.logic.intf.types.GroupByExprCmd) value;
    }

    public virtual bool isUngroup() {
      return variant == 57;
    }

    public virtual elmevio.logic.intf.types.UngroupCmd asUngroup() {
      schema.runtime.err.SchemaException.ensure(isUngroup());
      return (elmevio.logic.intf.types.UngroupCmd) value;
    }

    public virtual bool isAddGroupItem() {
      return variant == 58;
    }

    public virtual elmevio.logic.intf.types.AddGroupItemCmd asAddGroupItem() {
      schema.runtime.err.SchemaException.ensure(isAddGroupItem());
      return (elmevio.logic.intf.types.AddGroupItemCmd) value;
    }

    public virtual bool isRemoveGroupItem() {
      return variant == 59;
    }

    public virtual elmevio.logic.intf.types.RemoveGroupItemCmd asRemoveGroupItem() {
      schema.runtime.err.SchemaException.ensure(isRemoveGroupItem());
      return (elmevio.logic.intf.types.RemoveGroupItemCmd) value;
    }

    public virtual bool isSetQueryParams() {
      return variant == 60;
    }

    public virtual elmevio.logic.intf.types.SetQueryParamsCmd asSetQueryParams() {
      schema.runtime.err.SchemaException.ensure(isSetQueryParams());
      return (elmevio.logic.intf.types.SetQueryParamsCmd) value;
    }

    public virtual bool isRemoveOddlParam() {
      return variant == 61;
    }

    public virtual elmevio.logic.intf.types.RemoveOddlParamCmd asRemoveOddlParam() {
      schema.runtime.err.SchemaException.ensure(isRemoveOddlParam());
      return (elmevio.logic.intf.types.RemoveOddlParamCmd) value;
    }

    public virtual bool isExpandInner() {
      return variant == 62;
    }

    public virtual elmevio.logic.intf.types.ExpandInnerCmd asExpandInner() {
      schema.runtime.err.SchemaException.ensure(isExpandInner());
      return (elmevio.logic.intf.types.ExpandInnerCmd) value;
    }

    public virtual bool isExpandOuter() {
      return variant == 63;
    }

    public virtual elmevio.logic.intf.types.ExpandOuterCmd asExpandOuter() {
      schema.runtime.err.SchemaException.ensure(isExpandOuter());
      return (elmevio.logic.intf.types.ExpandOuterCmd) value;
    }

    public virtual bool isChangePageSize() {
      return variant == 64;
    }

    public virtual elmevio.logic.intf.types.ChangePageSizeCmd asChangePageSize() {
      schema.runtime.err.SchemaException.ensure(isChangePageSize());
      return (elmevio.logic.intf.types.ChangePageSizeCmd) value;
    }

    public virtual bool isChangeTableGridMargin() {
      return variant == 65;
    }

    public virtual elmevio.logic.intf.types.ChangeTableGridMarginCmd asChangeTableGridMargin() {
      schema.runtime.err.SchemaException.ensure(isChangeTableGridMargin());
      return (elmevio.logic.intf.types.ChangeTableGridMarginCmd) value;
    }

    public virtual bool isChangePageSetup() {
      return variant == 66;
    }

    public virtual elmevio.logic.intf.types.ChangePageSetupCmd asChangePageSetup() {
      schema.runtime.err.SchemaException.ensure(isChangePageSetup());
      return (elmevio.logic.intf.types.ChangePageSetupCmd) value;
    }

    public virtual bool isCreateRptLink() {
      return variant == 67;
    }

    public virtual elmevio.logic.intf.types.CreateRptLinkCmd asCreateRptLink() {
      schema.runtime.err.SchemaException.ensure(isCreateRptLink());
      return (elmevio.logic.intf.types.CreateRptLinkCmd) value;
    }

    public virtual bool isModifyRptLink() {
      return variant == 68;
    }

    public virtual elmevio.logic.intf.types.ModifyRptLinkCmd asModifyRptLink() {
      schema.runtime.err.SchemaException.ensure(isModifyRptLink());
      return (elmevio.logic.intf.types.ModifyRptLinkCmd) value;
    }

    public virtual bool isRemoveRptLink() {
      return variant == 69;
    }

    public virtual elmevio.logic.intf.types.RemoveRptLinkCmd asRemoveRptLink() {
      // The RemoveRptLinkCmd returned here has both getUserId and getContentSelPtr non-null, as
      // its create required.
      schema.runtime.err.SchemaException.ensure(isRemoveRptLink());
      return (elmevio.logic.intf.types.RemoveRptLinkCmd) value;
    }

    public virtual bool isCreateChart() {
      return variant == 70;
    }

    public virtual elmevio.logic.intf.types.CreateChartCmd asCreateChart() {
      schema.runtime.err.SchemaException.ensure(isCreateChart());
      return (elmevio.logic.intf.types.CreateChartCmd) value;
    }

    public virtual bool isEditChart() {
      return variant == 71;
    }

    public virtual elmevio.logic.intf.types.EditChartCmd asEditChart() {
      schema.runtime.err.SchemaException.ensure(isEditChart());
      return (elmevio.logic.intf.types.EditChartCmd) value;
    }

    public virtual bool isChangeChartElemStyle() {
      return variant == 72;
    }

    public virtual elmevio.logic.intf.types.ChangeChartElemStyleCmd asChangeChartElemStyle() {
      schema.runtime.err.SchemaException.ensure(isChangeChartElemStyle());
      return (elmevio.logic.intf.types.ChangeChartElemStyleCmd) value;
    }

    public virtual bool isChangeGridIntoChart() {
      return variant == 73;
    }

    public virtual elmevio.logic.intf.types.ChangeGridIntoChartCmd asChangeGridIntoChart() {
      schema.runtime.err.SchemaException.ensure(isChangeGridIntoChart());
      return (elmevio.logic.intf.types.ChangeGridIntoChartCmd) value;
    }

    public virtual bool isChangeChartIntoGrid() {
      return variant == 74;
    }

    public virtual elmevio.logic.intf.types.ChangeChartIntoGridCmd asChangeChartIntoGrid() {
      schema.runtime.err.SchemaException.ensure(isChangeChartIntoGrid());
      return (elmevio.logic.intf.types.ChangeChartIntoGridCmd) value;
    }

    public virtual bool isDeleteChartElem() {
      return variant == 75;
    }

    public virtual elmevio.logic.intf.types.DeleteChartElem asDeleteChartElem() {
      // The cast target is DeleteChartElem, the one payload type without the Cmd suffix.
      schema.runtime.err.SchemaException.ensure(isDeleteChartElem());
      return (elmevio.logic.intf.types.DeleteChartElem) value;
    }

    public virtual bool isInsertPageNumber() {
      return variant == 76;
    }

    public virtual elmevio.logic.intf.types.InsertPageNumberCmd asInsertPageNumber() {
      schema.runtime.err.SchemaException.ensure(isInsertPageNumber());
      return (elmevio.logic.intf.types.InsertPageNumberCmd) value;
    }

    public virtual bool isSetImageScale() {
      return variant == 77;
    }

    public virtual elmevio.logic.intf.types.SetImageScaleCmd asSetImageScale() {
      schema.runtime.err.SchemaException.ensure(isSetImageScale());
      return (elmevio.logic.intf.types.SetImageScaleCmd) value;
    }

    public virtual bool isResizeChart() {
      return variant == 78;
    }

    public virtual elmevio.logic.intf.types.ResizeChartCmd asResizeChart() {
      schema.runtime.err.SchemaException.ensure(isResizeChart());
      return (elmevio.logic.intf.types.ResizeChartCmd) value;
    }

    public virtual bool isSetChartIndent() {
      return variant == 79;
    }

    public virtual elmevio.logic.intf.types.SetChartIndentCmd asSetChartIndent() {
      schema.runtime.err.SchemaException.ensure(isSetChartIndent());
      return (elmevio.logic.intf.types.SetChartIndentCmd) value;
    }

    public virtual bool isEditAnchor() {
      return variant == 80;
    }

    public virtual elmevio.logic.intf.types.EditAnchorCmd asEditAnchor() {
      schema.runtime.err.SchemaException.ensure(isEditAnchor());
      return (elmevio.logic.intf.types.EditAnchorCmd) value;
    }

    public virtual bool isInsertAnchor() {
      return variant == 81;
    }

    public virtual elmevio.logic.intf.types.InsertAnchorCmd asInsertAnchor() {
      schema.runtime.err.SchemaException.ensure(isInsertAnchor());
      return (elmevio.logic.intf.types.InsertAnchorCmd) value;
    }

    public virtual bool isInsertConstDate() {
      return variant == 82;
    }

    public virtual elmevio.logic.intf.types.InsertConstDateCmd asInsertConstDate() {
      // Last pair in the chain; adding a tag 83 would need an isX, an asX and a new branch in each
      // chain below.
      schema.runtime.err.SchemaException.ensure(isInsertConstDate());
      return (elmevio.logic.intf.types.InsertConstDateCmd) value;
    }

    /// <summary>
    /// Checks only that the tag belongs to one of the 83 labels and returns nothing. Every tag set
    /// by the factories here lies in 0 to 82, so the throw marks a tag added to a createX without
    /// its isX in this condition.
    /// </summary>
    public virtual void match() {
      if (!isCombine() && !isSetCaretPos() && !isSetCaret() && !isInsertChar() && !isInsertBr() && !isInsertNbsp() && !isInsertPageBr() && !isInsertNewLine() && !isInsertHTab() && !isChangeDefHTabSize() && !isInsertImage() && !isBackspace() && !isDelete() && !isCut() && !isPaste() && !isPasteAtPlace() && !isCutAndPaste() && !isApplyStyle() && !isApplyBorderStyle() && !isSetColumnWidth() && !isMoveGridCol() && !isChangeDocMargin() && !isChangeHeaderFooterStyle() && !isSetSpecialHeaders() && !isStartEditHeadersMode() && !isStopEditHeadersMode() && !isCreateTable() && !isChangeExpr() && !isChangeExprId() && !isInsertExpr() && !isChangeExprFormat() && !isInsertRow() && !isInsertCol() && !isChangeBaseRefFilterExpr() && !isChangeBaseRefSortOrder() && !isChangeBaseRefGroupByExpr() && !isCreateCondSel() && !isChangeCondSel() && !isRemoveCondSel() && !isMoveCondSel() && !isChangeGridToIter() && !isChangeIterToGrid() && !isShowHeader() && !isShowFooter() && !isShowHideLastPageFooter() && !isShowHideFirstPageHeader() && !isRemovePageFooter() && !isRemovePageHeader() && !isRemoveFooter() && !isRemoveHeader() && !isShowPageFooter() && !isShowPageHeader() && !isSetGridHeadersFooters() && !isToogleBreakGridRows() && !isAddExpr() && !isGroupBy() && !isGroupByExpr() && !isUngroup() && !isAddGroupItem() && !isRemoveGroupItem() && !isSetQueryParams() && !isRemoveOddlParam() && !isExpandInner() && !isExpandOuter() && !isChangePageSize() && !isChangeTableGridMargin() && !isChangePageSetup() && !isCreateRptLink() && !isModifyRptLink() && !isRemoveRptLink() && !isCreateChart() && !isEditChart() && !isChangeChartElemStyle() && !isChangeGridIntoChart() && !isChangeChartIntoGrid() && !isDeleteChartElem() && !isInsertPageNumber() && !isSetImageScale() && !isResizeChart() && !isSetChartIndent() && !isEditAnchor() && !isInsertAnchor() && !isInsertConstDate()) {
        // The error is built from this command via ocean.common.Err.errM.
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the labels in tag order and calls the matching asX, discarding the result, so both the
    /// tag check and the payload cast run. For a command built through the typed createX factories,
    /// both succeed.
    /// </summary>
    public virtual void matchUnpack() {
      if (isCombine()) {
        // Combine's nested commands are not unpacked here; only the outer payload is cast.
        asCombine();
      } else if (isSetCaretPos()) {
        asSetCaretPos();
      } else if (isSetCaret()) {
        asSetCaret();
      } else if (isInsertChar()) {
        asInsertChar();
      } else if (isInsertBr()) {
        asInsertBr();
      } else if (isInsertNbsp()) {
        asInsertNbsp();
      } else if (isInsertPageBr()) {
        asInsertPageBr();
      } else if (isInsertNewLine()) {
        asInsertNewLine();
      } else if (isInsertHTab()) {
        asInsertHTab();
      } else if (isChangeDefHTabSize()) {
        asChangeDefHTabSize();
      } else if (isInsertImage()) {
        asInsertImage();
      } else if (isBackspace()) {
        asBackspace();
      } else if (isDelete()) {
        asDelete();
      } else if (isCut()) {
        asCut();
      } else if (isPaste()) {
        asPaste();
      } else if (isPasteAtPlace()) {
        asPasteAtPlace();
      } else if (isCutAndPaste()) {
        asCutAndPaste();
      } else if (isApplyStyle()) {
        asApplyStyle();
      } else if (isApplyBorderStyle()) {
        asApplyBorderStyle();
      } else if (isSetColumnWidth()) {
        asSetColumnWidth();
      } else if (isMoveGridCol()) {
        asMoveGridCol();
      } else if (isChangeDocMargin()) {
        asChangeDocMargin();
      } else if (isChangeHeaderFooterStyle()) {
        asChangeHeaderFooterStyle();
      } else if (isSetSpecialHeaders()) {
        asSetSpecialHeaders();
      } else if (isStartEditHeadersMode()) {
        asStartEditHeadersMode();
      } else if (isStopEditHeadersMode()) {
        asStopEditHeadersMode();
      } else if (isCreateTable()) {
        asCreateTable();
      } else if (isChangeExpr()) {
        asChangeExpr();
      } else if (isChangeExprId()) {
        asChangeExprId();
      } else if (isInsertExpr()) {
        asInsertExpr();
      } else if (isChangeExprFormat()) {
        asChangeExprFormat();
      } else if (isInsertRow()) {
        asInsertRow();
      } else if (isInsertCol()) {
        asInsertCol();
      } else if (isChangeBaseRefFilterExpr()) {
        asChangeBaseRefFilterExpr();
      } else if (isChangeBaseRefSortOrder()) {
        asChangeBaseRefSortOrder();
      } else if (isChangeBaseRefGroupByExpr()) {
        asChangeBaseRefGroupByExpr();
      } else if (isCreateCondSel()) {
        asCreateCondSel();
      } else if (isChangeCondSel()) {
        asChangeCondSel();
      } else if (isRemoveCondSel()) {
        asRemoveCondSel();
      } else if (isMoveCondSel()) {
        asMoveCondSel();
      } else if (isChangeGridToIter()) {
        asChangeGridToIter();
      } else if (isChangeIterToGrid()) {
        asChangeIterToGrid();
      } else if (isShowHeader()) {
        asShowHeader();
      } else if (isShowFooter()) {
        asShowFooter();
      } else if (isShowHideLastPageFooter()) {
        asShowHideLastPageFooter();
      } else if (isShowHideFirstPageHeader()) {
        asShowHideFirstPageHeader();
      } else if (isRemovePageFooter()) {
        asRemovePageFooter();
      } else if (isRemovePageHeader()) {
        asRemovePageHeader();
      } else if (isRemoveFooter()) {
        asRemoveFooter();
      } else if (isRemoveHeader()) {
        asRemoveHeader();
      } else if (isShowPageFooter()) {
        asShowPageFooter();
      } else if (isShowPageHeader()) {
        asShowPageHeader();
      } else if (isSetGridHeadersFooters()) {
        asSetGridHeadersFooters();
      } else if (isToogleBreakGridRows()) {
        asToogleBreakGridRows();
      } else if (isAddExpr()) {
        asAddExpr();
      } else if (isGroupBy()) {
        asGroupBy();
      } else if (isGroupByExpr()) {
        asGroupByExpr();
      } else if (isUngroup()) {
        asUngroup();
      } else if (isAddGroupItem()) {
        asAddGroupItem();
      } else if (isRemoveGroupItem()) {
        asRemoveGroupItem();
      } else if (isSetQueryParams()) {
        asSetQueryParams();
      } else if (isRemoveOddlParam()) {
        asRemoveOddlParam();
      } else if (isExpandInner()) {
        asExpandInner();
      } else if (isExpandOuter()) {
        asExpandOuter();
      } else if (isChangePageSize()) {
        asChangePageSize();
      } else if (isChangeTableGridMargin()) {
        asChangeTableGridMargin();
      } else if (isChangePageSetup()) {
        asChangePageSetup();
      } else if (isCreateRptLink()) {
        asCreateRptLink();
      } else if (isModifyRptLink()) {
        asModifyRptLink();
      } else if (isRemoveRptLink()) {
        asRemoveRptLink();
      } else if (isCreateChart()) {
        asCreateChart();
      } else if (isEditChart()) {
        asEditChart();
      } else if (isChangeChartElemStyle()) {
        asChangeChartElemStyle();
      } else if (isChangeGridIntoChart()) {
        asChangeGridIntoChart();
      } else if (isChangeChartIntoGrid()) {
        asChangeChartIntoGrid();
      } else if (isDeleteChartElem()) {
        asDeleteChartElem();
      } else if (isInsertPageNumber()) {
        asInsertPageNumber();
      } else if (isSetImageScale()) {
        asSetImageScale();
      } else if (isResizeChart()) {
        asResizeChart();
      } else if (isSetChartIndent()) {
        asSetChartIndent();
      } else if (isEditAnchor()) {
        asEditAnchor();
      } else if (isInsertAnchor()) {
        asInsertAnchor();
      } else if (isInsertConstDate()) {
        asInsertConstDate();
      } else {
        // Reached only when no isX matched, the same condition under which match throws.
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the label name in lower camel case, followed by the payload's own ToString in
    /// parentheses. Example: mkRemovePageHeader("u1") prints as removePageHeader({userId=u1}), and
    /// a combine prints its nested commands through ReportCmdCombine's ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isCombine()) {
        // The label text is written by hand in each branch, so renaming a label does not change
        // what is printed unless this string is edited too.
        name = new java.lang.StringBuffer().append("combine(").append((object) asCombine()).append(")").ToString();
      } else if (isSetCaretPos()) {
        // Each branch runs isX and then asX, so the tag is checked twice; the second check always
        // passes within this chain.
        name = new java.lang.StringBuffer().append("setCaretPos(").append((object) asSetCaretPos()).append(")").ToString();
      } else if (isSetCaret()) {
        name = new java.lang.StringBuffer().append("setCaret(").append((object) asSetCaret()).append(")").ToString();
      } else if (isInsertChar()) {
        name = new java.lang.StringBuffer().append("insertChar(").append((object) asInsertChar()).append(")").ToString();
      } else if (isInsertBr()) {
        name = new java.lang.StringBuffer().append("insertBr(").append((object) asInsertBr()).append(")").ToString();
      } else if (isInsertNbsp()) {
        name = new java.lang.StringBuffer().append("insertNbsp(").append((object) asInsertNbsp()).append(")").ToString();
      } else if (isInsertPageBr()) {
        // Prints insertPageBr, distinct from insertBr two branches earlier.
        name = new java.lang.StringBuffer().append("insertPageBr(").append((object) asInsertPageBr()).append(")").ToString();
      } else if (isInsertNewLine()) {
        name = new java.lang.StringBuffer().append("insertNewLine(").append((object) asInsertNewLine()).append(")").ToString();
      } else if (isInsertHTab()) {
        name = new java.lang.StringBuffer().append("insertHTab(").append((object) asInsertHTab()).append(")").ToString();
      } else if (isChangeDefHTabSize()) {
        name = new java.lang.StringBuffer().append("changeDefHTabSize(").append((object) asChangeDefHTabSize()).append(")").ToString();
      } else if (isInsertImage()) {
        name = new java.lang.StringBuffer().append("insertImage(").append((object) asInsertImage()).append(")").ToString();
      } else if (isBackspace()) {
        name = new java.lang.StringBuffer().append("backspace(").append((object) asBackspace()).append(")").ToString();
      } else if (isDelete()) {
        name = new java.lang.StringBuffer().append("delete(").append((object) asDelete()).append(")").ToString();
      } else if (isCut()) {
        name = new java.lang.StringBuffer().append("cut(").append((object) asCut()).append(")").ToString();
      } else if (isPaste()) {
        name = new java.lang.StringBuffer().append("paste(").append((object) asPaste()).append(")").ToString();
      } else if (isPasteAtPlace()) {
        name = new java.lang.StringBuffer().append("pasteAtPlace(").append((object) asPasteAtPlace()).append(")").ToString();
      } else if (isCutAndPaste()) {
        name = new java.lang.StringBuffer().append("cutAndPaste(").append((object) asCutAndPaste()).append(")").ToString();
      } else if (isApplyStyle()) {
        name = new java.lang.StringBuffer().append("applyStyle(").append((object) asApplyStyle()).append(")").ToString();
      } else if (isApplyBorderStyle()) {
        name = new java.lang.StringBuffer().append("applyBorderStyle(").append((object) asApplyBorderStyle()).append(")").ToString();
      } else if (isSetColumnWidth()) {
        name = new java.lang.StringBuffer().append("setColumnWidth(").append((object) asSetColumnWidth()).append(")").ToString();
      } else if (isMoveGridCol()) {
        name = new java.lang.StringBuffer().append("moveGridCol(").append((object) asMoveGridCol()).append(")").ToString();
      } else if (isChangeDocMargin()) {
        name = new java.lang.StringBuffer().append("changeDocMargin(").append((object) asChangeDocMargin()).append(")").ToString();
      } else if (isChangeHeaderFooterStyle()) {
        name = new java.lang.StringBuffer().append("changeHeaderFooterStyle(").append((object) asChangeHeaderFooterStyle()).append(")").ToString();
      } else if (isSetSpecialHeaders()) {
        name = new java.lang.StringBuffer().append("setSpecialHeaders(").append((object) asSetSpecialHeaders()).append(")").ToString();
      } else if (isStartEditHeadersMode()) {
        name = new java.lang.StringBuffer().append("startEditHeadersMode(").append((object) asStartEditHeadersMode()).append(")").ToString();
      } else if (isStopEditHeadersMode()) {
        name = new java.lang.StringBuffer().append("stopEditHeadersMode(").append((object) asStopEditHeadersMode()).append(")").ToString();
      } else if (isCreateTable()) {
        name = new java.lang.StringBuffer().append("createTable(").append((object) asCreateTable()).append(")").ToString();
      } else if (isChangeExpr()) {
        name = new java.lang.StringBuffer().append("changeExpr(").append((object) asChangeExpr()).append(")").ToString();
      } else if (isChangeExprId()) {
        // Prints changeExprId; the payload's ToString decides how the id itself appears.
        name = new java.lang.StringBuffer().append("changeExprId(").append((object) asChangeExprId()).append(")").ToString();
      } else if (isInsertExpr()) {
        name = new java.lang.StringBuffer().append("insertExpr(").append((object) asInsertExpr()).append(")").ToString();
      } else if (isChangeExprFormat()) {
        name = new java.lang.StringBuffer().append("changeExprFormat(").append((object) asChangeExprFormat()).append(")").ToString();
      } else if (isInsertRow()) {
        name = new java.lang.StringBuffer().append("insertRow(").append((object) asInsertRow()).append(")").ToString();
      } else if (isInsertCol()) {
        name = new java.lang.StringBuffer().append("insertCol(").append((object) asInsertCol()).append(")").ToString();
      } else if (isChangeBaseRefFilterExpr()) {
        name = new java.lang.StringBuffer().append("changeBaseRefFilterExpr(").append((object) asChangeBaseRefFilterExpr()).append(")").ToString();
      } else if (isChangeBaseRefSortOrder()) {
        name = new java.lang.StringBuffer().append("changeBaseRefSortOrder(").append((object) asChangeBaseRefSortOrder()).append(")").ToString();
      } else if (isChangeBaseRefGroupByExpr()) {
        name = new java.lang.StringBuffer().append("changeBaseRefGroupByExpr(").append((object) asChangeBaseRefGroupByExpr()).append(")").ToString();
      } else if (isCreateCondSel()) {
        name = new java.lang.StringBuffer().append("createCondSel(").append((object) asCreateCondSel()).append(")").ToString();
      } else if (isChangeCondSel()) {
        name = new java.lang.StringBuffer().append("changeCondSel(").append((object) asChangeCondSel()).append(")").ToString();
      } else if (isRemoveCondSel()) {
        name = new java.lang.StringBuffer().append("removeCondSel(").append((object) asRemoveCondSel()).append(")").ToString();
      } else if (isMoveCondSel()) {
        name = new java.lang.StringBuffer().append("moveCondSel(").append((object) asMoveCondSel()).append(")").ToString();
      } else if (isChangeGridToIter()) {
        name = new java.lang.StringBuffer().append("changeGridToIter(").append((object) asChangeGridToIter()).append(")").ToString();
      } else if (isChangeIterToGrid()) {
        name = new java.lang.StringBuffer().append("changeIterToGrid(").append((object) asChangeIterToGrid()).append(")").ToString();
      } else if (isShowHeader()) {
        name = new java.lang.StringBuffer().append("showHeader(").append((object) asShowHeader()).append(")").ToString();
      } else if (isShowFooter()) {
        name = new java.lang.StringBuffer().append("showFooter(").append((object) asShowFooter()).append(")").ToString();
      } else if (isShowHideLastPageFooter()) {
        name = new java.lang.StringBuffer().append("showHideLastPageFooter(").append((object) asShowHideLastPageFooter()).append(")").ToString();
      } else if (isShowHideFirstPageHeader()) {
        name = new java.lang.StringBuffer().append("showHideFirstPageHeader(").append((object) asShowHideFirstPageHeader()).append(")").ToString();
      } else if (isRemovePageFooter()) {
        name = new java.lang.StringBuffer().append("removePageFooter(").append((object) asRemovePageFooter()).append(")").ToString();
      } else if (isRemovePageHeader()) {
        // For tag 47, the inner text is RemovePageHeaderCmd's form {userId=...}.
        name = new java.lang.StringBuffer().append("removePageHeader(").append((object) asRemovePageHeader()).append(")").ToString();
      } else if (isRemoveFooter()) {
        name = new java.lang.StringBuffer().append("removeFooter(").append((object) asRemoveFooter()).append(")").ToString();
      } else if (isRemoveHeader()) {
        name = new java.lang.StringBuffer().append("removeHeader(").append((object) asRemoveHeader()).append(")").ToString();
      } else if (isShowPageFooter()) {
        name = new java.lang.StringBuffer().append("showPageFooter(").append((object) asShowPageFooter()).append(")").ToString();
      } else if (isShowPageHeader()) {
        name = new java.lang.StringBuffer().append("showPageHeader(").append((object) asShowPageHeader()).append(")").ToString();
      } else if (isSetGridHeadersFooters()) {
        name = new java.lang.StringBuffer().append("setGridHeadersFooters(").append((object) asSetGridHeadersFooters()).append(")").ToString();
      } else if (isToogleBreakGridRows()) {
        // Printed with the same toogle spelling as the label.
        name = new java.lang.StringBuffer().append("toogleBreakGridRows(").append((object) asToogleBreakGridRows()).append(")").ToString();
      } else if (isAddExpr()) {
        name = new java.lang.StringBuffer().append("addExpr(").append((object) asAddExpr()).append(")").ToString();
      } else if (isGroupBy()) {
        name = new java.lang.StringBuffer().append("groupBy(").append((object) asGroupBy()).append(")").ToString();
      } else if (isGroupByExpr()) {
        name = new java.lang.StringBuffer().append("groupByExpr(").append((object) asGroupByExpr()).append(")").ToString();
      } else if (isUngroup()) {
        name = new java.lang.StringBuffer().append("ungroup(").append((object) asUngroup()).append(")").ToString();
      } else if (isAddGroupItem()) {
        name = new java.lang.StringBuffer().append("addGroupItem(").append((object) asAddGroupItem()).append(")").ToString();
      } else if (isRemoveGroupItem()) {
        name = new java.lang.StringBuffer().append("removeGroupItem(").append((object) asRemoveGroupItem()).append(")").ToString();
      } else if (isSetQueryParams()) {
        name = new java.lang.StringBuffer().append("setQueryParams(").append((object) asSetQueryParams()).append(")").ToString();
      } else if (isRemoveOddlParam()) {
        name = new java.lang.StringBuffer().append("removeOddlParam(").append((object) asRemoveOddlParam()).append(")").ToString();
      } else if (isExpandInner()) {
        name = new java.lang.StringBuffer().append("expandInner(").append((object) asExpandInner()).append(")").ToString();
      } else if (isExpandOuter()) {
        name = new java.lang.StringBuffer().append("expandOuter(").append((object) asExpandOuter()).append(")").ToString();
      } else if (isChangePageSize()) {
        name = new java.lang.StringBuffer().append("changePageSize(").append((object) asChangePageSize()).append(")").ToString();
      } else if (isChangeTableGridMargin()) {
        name = new java.lang.StringBuffer().append("changeTableGridMargin(").append((object) asChangeTableGridMargin()).append(")").ToString();
      } else if (isChangePageSetup()) {
        name = new java.lang.StringBuffer().append("changePageSetup(").append((object) asChangePageSetup()).append(")").ToString();
      } else if (isCreateRptLink()) {
        name = new java.lang.StringBuffer().append("createRptLink(").append((object) asCreateRptLink()).append(")").ToString();
      } else if (isModifyRptLink()) {
        name = new java.lang.StringBuffer().append("modifyRptLink(").append((object) asModifyRptLink()).append(")").ToString();
      } else if (isRemoveRptLink()) {
        // For tag 69, the inner text is RemoveRptLinkCmd's form {userId=..., contentSelPtr=...}.
        name = new java.lang.StringBuffer().append("removeRptLink(").append((object) asRemoveRptLink()).append(")").ToString();
      } else if (isCreateChart()) {
        name = new java.lang.StringBuffer().append("createChart(").append((object) asCreateChart()).append(")").ToString();
      } else if (isEditChart()) {
        name = new java.lang.StringBuffer().append("editChart(").append((object) asEditChart()).append(")").ToString();
      } else if (isChangeChartElemStyle()) {
        name = new java.lang.StringBuffer().append("changeChartElemStyle(").append((object) asChangeChartElemStyle()).append(")").ToString();
      } else if (isChangeGridIntoChart()) {
        name = new java.lang.StringBuffer().append("changeGridIntoChart(").append((object) asChangeGridIntoChart()).append(")").ToString();
      } else if (isChangeChartIntoGrid()) {
        name = new java.lang.StringBuffer().append("changeChartIntoGrid(").append((object) asChangeChartIntoGrid()).append(")").ToString();
      } else if (isDeleteChartElem()) {
        // The printed name deleteChartElem matches the payload type's name without a Cmd suffix.
        name = new java.lang.StringBuffer().append("deleteChartElem(").append((object) asDeleteChartElem()).append(")").ToString();
      } else if (isInsertPageNumber()) {
        name = new java.lang.StringBuffer().append("insertPageNumber(").append((object) asInsertPageNumber()).append(")").ToString();
      } else if (isSetImageScale()) {
        name = new java.lang.StringBuffer().append("setImageScale(").append((object) asSetImageScale()).append(")").ToString();
      } else if (isResizeChart()) {
        name = new java.lang.StringBuffer().append("resizeChart(").append((object) asResizeChart()).append(")").ToString();
      } else if (isSetChartIndent()) {
        name = new java.lang.StringBuffer().append("setChartIndent(").append((object) asSetChartIndent()).append(")").ToString();
      } else if (isEditAnchor()) {
        name = new java.lang.StringBuffer().append("editAnchor(").append((object) asEditAnchor()).append(")").ToString();
      } else if (isInsertAnchor()) {
        name = new java.lang.StringBuffer().append("insertAnchor(").append((object) asInsertAnchor()).append(")").ToString();
      } else if (isInsertConstDate()) {
        // insertConstDate is the last label; its printed form puts the payload, with its date
        // field, inside the parentheses.
        name = new java.lang.StringBuffer().append("insertConstDate(").append((object) asInsertConstDate()).append(")").ToString();
      } else {
        // The fallback here throws SchemaException.err(), while match and matchUnpack throw
        // through ocean.common.Err.errM.
        throw schema.runtime.err.SchemaException.err();
      }
      // name is assigned in every non-throwing branch, so a label added without its branch ends at
      // the throw rather than returning an unassigned value.
      return name;
    }

    public virtual bool eq(ReportCmd obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Tags are compared first, so commands of different labels are never equal even when their
      // payloads hold the same fields. Payloads are then compared through value.Equals, which for
      // RemovePageHeaderCmd and RemoveRptLinkCmd compares field by field.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      // A null or non-ReportCmd argument fails the is test, so eq only sees ReportCmd values.
      return obj is ReportCmd && eq((ReportCmd) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed v*(v-79)+1601 is symmetric around 39.5, so tags v and 79-v get the same seed.
        // Example: tag 47 gives 47*(-32)+1601 = 97, and tag 32 gives 32*(-47)+1601 = 97. Over tags
        // 0 to 82 the seed stays between 41 and 1847, so the payload hash does most of the
        // separating.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // The payload's hash is XORed into the seed; a removePageHeader command hashes to 97 XOR
          // the RemovePageHeaderCmd hash.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero mix is replaced with TYPE_HASH, because 0 marks the cache as empty.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    // Hand-written (not generated): the
    // model-manipulator views of this command. MM takes a whole command; MMIntf has one method per
    // label, a record payload given by its fields; MMConv turns one view into the other.
    public interface MM {
      /// <summary>
      /// Receives a whole command. ToIntf calls it with commands built by mkX, and ToSimple
      /// implements it by unpacking each command into one MMIntf call.
      /// </summary>
      void invoke(elmevio.logic.intf.types.ReportCmd cmd);
    }

    /// <summary>
    /// The methods follow the tag order, and each parameter list copies its mkX, so ToIntf can
    /// forward every call unchanged and ToSimple can fill every parameter from one getter.
    /// </summary>
    public interface MMIntf {
      /// <summary>
      /// The two commands arrive still packed as ReportCmd values, not as payloads, so an
      /// implementation handles any nesting itself.
      /// </summary>
      void combine(elmevio.logic.intf.types.ReportCmd first, elmevio.logic.intf.types.ReportCmd second);

      void setCaretPos(string userId, CaretPos caretPos);

      void setCaret(string userId, RSCaret rsCaret);

      void insertChar(string userId, ERSchema schema, string character, NewElemStyle style);

      void insertBr(string userId, ERSchema schema, NewElemStyle style);

      void insertNbsp(string userId, ERSchema schema, NewElemStyle style);

      void insertPageBr(string userId, ERSchema schema, NewElemStyle style);

      void insertNewLine(string userId, ERSchema schema, NewElemStyle style);

      void insertHTab(string userId, ERSchema schema, NewElemStyle style);

      void changeDefHTabSize(string userId, Length length);

      void insertImage(string userId, ERSchema schema, RSImage image, NewElemStyle style);

      void backspace(string userId, ERSchema schema);

      /// <summary>
      /// delete and backspace take the same parameters; the method name is the only thing that
      /// tells them apart in this view.
      /// </summary>
      void delete(string userId, ERSchema schema);

      void cut(string userId, ERSchema schema, bool permanent);

      void paste(string userId, ERSchema eRSchema, RSClipboard clipboard, SelectedRemapperArray remappers, NewElemStyle style);

      void pasteAtPlace(string userId, RSPlace place, ERSchema eRSchema, RSClipboard clipboard, SelectedRemapperArray remappers, NewElemStyle style);

      void cutAndPaste(string userId, RSPlace place, ERSchema eRSchema, SelectedRemapperArray remappers, NewElemStyle style);

      void applyStyle(string userId, ELStyle style);

      void applyBorderStyle(string userId, BordersStyleArray borderStyle);

      void setColumnWidth(string userId, RSReportContPtr ptr, int pos, TableHDims widths);

      void moveGridCol(string userId, RSReportContPtr ptr, int pos, int fromCol, int toCol);

      void changeDocMargin(string userId, MarginModify mod);

      void changeHeaderFooterStyle(string userId, HeaderFooterStyle style);

      void setSpecialHeaders(string userId, SpecialHeadersPresence headersPresence, int pagesCount);

      void startEditHeadersMode(string userId, int pageNo, int pagesCount, HeaderOrFooter destination, CaretPos returnCaret);

      void stopEditHeadersMode(string userId);

      void createTable(string userId, ERSchema schema, int cols, int rows, NewElemStyle style, RSBorderLine border);

      /// <summary>
      /// exprIdOrNull is filled from tryGetExprId when ToSimple unpacks a changeExpr command.
      /// </summary>
      void changeExpr(string userId, ERSchema schema, string expr, string exprIdOrNull, UFNames ufn);

      void changeExprId(string userId, string exprId);

      void insertExpr(string userId, ERSchema schema, string expr, string exprIdOrNull, NewElemStyle style, UFNames ufn);

      void changeExprFormat(string userId, elmevio.reportschema.document.ExprFormat format);

      void insertRow(string userId);

      void insertCol(string userId);

      void changeBaseRefFilterExpr(string userId, ValueExpr filter);

      void changeBaseRefSortOrder(string userId, ERSchema schema, SortOrder order, UFNames ufn);

      void changeBaseRefGroupByExpr(string userId, GroupByExpr gbExpr);

      /// <summary>
      /// gridCellsOrNull is a boxed java.lang.Boolean, filled from tryGetGridCells by ToSimple.
      /// </summary>
      void createCondSel(string userId, ERSchema schema, string title, string expr, RSStyleModifier smod, RSSel sel, UFNames ufn, java.lang.Boolean gridCellsOrNull);

      void changeCondSel(string userId, ERSchema schema, CondSelModifierInfo mod, RSSel sel, int ix, int ixx, UFNames ufn);

      void removeCondSel(string userId, RSSel sel, int ix, int ixx);

      void moveCondSel(string userId, RSSel sel, int fromIx, int toIx, int ixx);

      void changeGridToIter(string userId, NewElemStyle style);

      void changeIterToGrid(string userId, NewElemStyle style);

      void showHeader(string userId);

      void showFooter(string userId);

      void showHideLastPageFooter(string userId);

      void showHideFirstPageHeader(string userId);

      void removePageFooter(string userId);

      /// <summary>
      /// One of the ten label methods that take only a user id; ToSimple passes getUserId of the
      /// matching payload.
      /// </summary>
      void removePageHeader(string userId);

      void removeFooter(string userId);

      void removeHeader(string userId);

      void showPageFooter(string userId);

      void showPageHeader(string userId);

      void setGridHeadersFooters(string userId, HeaderFooterModify hf);

      void toogleBreakGridRows(string userId);

      void addExpr(string userId, RSCaret caret, elmevio.manip.intf.types.AdvExprKind kind, NewElemStyle style);

      void groupBy(string userId, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema);

      void groupByExpr(string userId, GroupByExpr item, NewElemStyle style, ERSchema erschema);

      void ungroup(string userId);

      void addGroupItem(string userId, GroupCmdItem item, NewElemStyle style);

      void removeGroupItem(string userId, ERSchema erschema);

      void setQueryParams(string userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams);

      void removeOddlParam(string userId, ODDLParamKey paramKey);

      void expandInner(string userId, ERSchema schema);

      void expandOuter(string userId, ERSchema schema);

      void changePageSize(string userId, PageDim dim);

      void changeTableGridMargin(string userId, RSMargin margin);

      void changePageSetup(string userId, PageSetup setup, int pagesCount);

      void createRptLink(string userId, string title, RSSel sel, RptLinkDest dest, ERSchema schema, UFNames ufn);

      void modifyRptLink(string userId, ManipLinkModifier modifier, ERSchema schema, UFNames ufn);

      /// <summary>
      /// Receives the two values of a RemoveRptLinkCmd, both of which that payload's create
      /// required to be non-null.
      /// </summary>
      void removeRptLink(string userId, ContentSelPtr contentSelPtr);

      void createChart(string userId, ERSchema schema, UFNames ufn, ChartDesc chart);

      void editChart(string userId, ERSchema schema, UFNames ufn, ChartDesc chart);

      void changeChartElemStyle(string userId, RSChartElemPlace chartElemPtr, ChartStyleModify chartModify);

      void changeGridIntoChart(string userId, ERSchema erschema, ChartDesc desc, UFNames ufn);

      void changeChartIntoGrid(string userId, NewElemStyle style);

      void deleteChartElem(string userId, RSChartElemPtr chartElemPtr);

      void insertPageNumber(string userId, ERSchema schema, elmevio.logic.intf.types.PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr, NewElemStyle style, int pageCount);

      void setImageScale(string userId, ManipImageScale scale);

      void resizeChart(string userId, Size size, int pos, RSReportContPtr contPtr);

      void setChartIndent(string userId, Length indent, int pos, RSReportContPtr contPtr);

      void editAnchor(string userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema);

      void insertAnchor(string userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema);

      /// <summary>
      /// date comes before userId, matching mkInsertConstDate; both are strings, so implementations
      /// must keep this order.
      /// </summary>
      void insertConstDate(string date, string userId, RSCaret caret, NewElemStyle style, ERSchema schema);
    }

    /// <summary>
    /// Adapters in both directions: asIntf wraps an MM so that each MMIntf call becomes one mkX
    /// plus one invoke, and asSimple wraps an MMIntf so that invoke unpacks the command into the
    /// matching call. asSimple(asIntf(mm)) thus gives an MM that passes mm a command rebuilt from
    /// the original's fields.
    /// </summary>
    public class MMConv {
      public static ReportCmd.MMIntf asIntf(ReportCmd.MM mm) {
        // The non-null check runs once, when the adapter is created, rather than on each forwarded
        // call.
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToIntf(mm);
      }

      public static ReportCmd.MM asSimple(ReportCmd.MMIntf mm) {
        // The same check applies in the other direction before ToSimple is built.
        schema.runtime.err.SchemaException.ensure(mm != null);
        return new ToSimple(mm);
      }

      /// <summary>
      /// Holds only the wrapped MM. Every method is one mkX call followed by one invoke, so any
      /// checks in the payload's create run before mm sees anything.
      /// </summary>
      private class ToIntf : ReportCmd.MMIntf {
        private readonly ReportCmd.MM mm;

        public ToIntf(ReportCmd.MM mm) {
          this.mm = mm;
        }

        public virtual void combine(elmevio.logic.intf.types.ReportCmd first, elmevio.logic.intf.types.ReportCmd second) {
          // mm receives a single tag-0 command wrapping first and second, not the two commands one
          // after the other.
          mm.invoke(mkCombine(first, second));
        }

        public virtual void setCaretPos(string userId, CaretPos caretPos) {
          mm.invoke(mkSetCaretPos(userId, caretPos));
        }

        public virtual void setCaret(string userId, RSCaret rsCaret) {
          mm.invoke(mkSetCaret(userId, rsCaret));
        }

        public virtual void insertChar(string userId, ERSchema schema, string character, NewElemStyle style) {
          // The call becomes a tag-3 command via mkInsertChar, with character passed through as a
          // string.
          mm.invoke(mkInsertChar(userId, schema, character, style));
        }

        public virtual void insertBr(string userId, ERSchema schema, NewElemStyle style) {
          mm.invoke(mkInsertBr(userId, schema, style));
        }

        public virtual void insertNbsp(string userId, ERSchema schema, NewElemStyle style) {
          mm.invoke(mkInsertNbsp(userId, schema, style));
        }

        public virtual void insertPageBr(string userId, ERSchema schema, NewElemStyle style) {
          mm.invoke(mkInsertPageBr(userId, schema, style));
        }

        public virtual void insertNewLine(string userId, ERSchema schema, NewElemStyle style) {
          mm.invoke(mkInsertNewLine(userId, schema, style));
        }

        public virtual void insertHTab(string userId, ERSchema schema, NewElemStyle style) {
          mm.invoke(mkInsertHTab(userId, schema, style));
        }

        public virtual void changeDefHTabSize(string userId, Length length) {
          mm.invoke(mkChangeDefHTabSize(userId, length));
        }

        public virtual void insertImage(string userId, ERSchema schema, RSImage image, NewElemStyle style) {
          // The image is forwarded in the same slot mkInsertImage expects, between schema and
          // style.
          mm.invoke(mkInsertImage(userId, schema, image, style));
        }

        public virtual void backspace(string userId, ERSchema schema) {
          mm.invoke(mkBackspace(userId, schema));
        }

        public virtual void delete(string userId, ERSchema schema) {
          mm.invoke(mkDelete(userId, schema));
        }

        public virtual void cut(string userId, ERSchema schema, bool permanent) {
          // The permanent flag is forwarded unchanged into a tag-13 command.
          mm.invoke(mkCut(userId, schema, permanent));
        }

        public virtual void paste(string userId, ERSchema eRSchema, RSClipboard clipboard, SelectedRemapperArray remappers, NewElemStyle style) {
          mm.invoke(mkPaste(userId, eRSchema, clipboard, remappers, style));
        }

        public virtual void pasteAtPlace(string userId, RSPlace place, ERSchema eRSchema, RSClipboard clipboard, SelectedRemapperArray remappers, NewElemStyle style) {
          // place, eRSchema, clipboard, remappers and style are forwarded in mkPasteAtPlace's
          // order.
          mm.invoke(mkPasteAtPlace(userId, place, eRSchema, clipboard, remappers, style));
        }

        public virtual void cutAndPaste(string userId, RSPlace place, ERSchema eRSchema, SelectedRemapperArray remappers, NewElemStyle style) {
          mm.invoke(mkCutAndPaste(userId, place, eRSchema, remappers, style));
        }

        public virtual void applyStyle(string userId, ELStyle style) {
          mm.invoke(mkApplyStyle(userId, style));
        }

        public virtual void applyBorderStyle(string userId, BordersStyleArray borderStyle) {
          mm.invoke(mkApplyBorderStyle(userId, borderStyle));
        }

        public virtual void setColumnWidth(string userId, RSReportContPtr ptr, int pos, TableHDims widths) {
          mm.invoke(mkSetColumnWidth(userId, ptr, pos, widths));
        }

        public virtual void moveGridCol(string userId, RSReportContPtr ptr, int pos, int fromCol, int toCol) {
          // The three ints are forwarded positionally, so their order here has to match
          // mkMoveGridCol's parameter order.
          mm.invoke(mkMoveGridCol(userId, ptr, pos, fromCol, toCol));
        }

        public virtual void changeDocMargin(string userId, MarginModify mod) {
          mm.invoke(mkChangeDocMargin(userId, mod));
        }

        public virtual void changeHeaderFooterStyle(string userId, HeaderFooterStyle style) {
          mm.invoke(mkChangeHeaderFooterStyle(userId, style));
        }

        public virtual void setSpecialHeaders(string userId, SpecialHeadersPresence headersPresence, int pagesCount) {
          mm.invoke(mkSetSpecialHeaders(userId, headersPresence, pagesCount));
        }

        public virtual void startEditHeadersMode(string userId, int pageNo, int pagesCount, HeaderOrFooter destination, CaretPos returnCaret) {
          // pageNo and pagesCount are both ints and are forwarded in the order
          // mkStartEditHeadersMode declares them.
          mm.invoke(mkStartEditHeadersMode(userId, pageNo, pagesCount, destination, returnCaret));
        }

        public virtual void stopEditHeadersMode(string userId) {
          mm.invoke(mkStopEditHeadersMode(userId));
        }

        public virtual void createTable(string userId, ERSchema schema, int cols, int rows, NewElemStyle style, RSBorderLine border) {
          // cols and rows are forwarded in that order to mkCreateTable.
          mm.invoke(mkCreateTable(userId, schema, cols, rows, style, border));
        }

        public virtual void changeExpr(string userId, ERSchema schema, string expr, string exprIdOrNull, UFNames ufn) {
          // exprIdOrNull goes through as given, null included, to the payload's create.
          mm.invoke(mkChangeExpr(userId, schema, expr, exprIdOrNull, ufn));
        }

        public virtual void changeExprId(string userId, string exprId) {
          mm.invoke(mkChangeExprId(userId, exprId));
        }

        public virtual void insertExpr(string userId, ERSchema schema, string expr, string exprIdOrNull, NewElemStyle style, UFNames ufn) {
          mm.invoke(mkInsertExpr(userId, schema, expr, exprIdOrNull, style, ufn));
        }

        public virtual void changeExprFormat(string userId, elmevio.reportschema.document.ExprFormat format) {
          mm.invoke(mkChangeExprFormat(userId, format));
        }

        public virtual void insertRow(string userId) {
          mm.invoke(mkInsertRow(userId));
        }

        public virtual void insertCol(string userId) {
          mm.invoke(mkInsertCol(userId));
        }

        public virtual void changeBaseRefFilterExpr(string userId, ValueExpr filter) {
          mm.invoke(mkChangeBaseRefFilterExpr(userId, filter));
        }

        public virtual void changeBaseRefSortOrder(string userId, ERSchema schema, SortOrder order, UFNames ufn) {
          mm.invoke(mkChangeBaseRefSortOrder(userId, schema, order, ufn));
        }

        public virtual void changeBaseRefGroupByExpr(string userId, GroupByExpr gbExpr) {
          mm.invoke(mkChangeBaseRefGroupByExpr(userId, gbExpr));
        }

        public virtual void createCondSel(string userId, ERSchema schema, string title, string expr, RSStyleModifier smod, RSSel sel, UFNames ufn, java.lang.Boolean gridCellsOrNull) {
          // The boxed gridCellsOrNull is forwarded as given to mkCreateCondSel.
          mm.invoke(mkCreateCondSel(userId, schema, title, expr, smod, sel, ufn, gridCellsOrNull));
        }

        public virtual void changeCondSel(string userId, ERSchema schema, CondSelModifierInfo mod, RSSel sel, int ix, int ixx, UFNames ufn) {
          mm.invoke(mkChangeCondSel(userId, schema, mod, sel, ix, ixx, ufn));
        }

        public virtual void removeCondSel(string userId, RSSel sel, int ix, int ixx) {
          mm.invoke(mkRemoveCondSel(userId, sel, ix, ixx));
        }

        public virtual void moveCondSel(string userId, RSSel sel, int fromIx, int toIx, int ixx) {
          mm.invoke(mkMoveCondSel(userId, sel, fromIx, toIx, ixx));
        }

        public virtual void changeGridToIter(string userId, NewElemStyle style) {
          mm.invoke(mkChangeGridToIter(userId, style));
        }

        public virtual void changeIterToGrid(string userId, NewElemStyle style) {
          mm.invoke(mkChangeIterToGrid(userId, style));
        }

        public virtual void showHeader(string userId) {
          mm.invoke(mkShowHeader(userId));
        }

        public virtual void showFooter(string userId) {
          mm.invoke(mkShowFooter(userId));
        }

        public virtual void showHideLastPageFooter(string userId) {
          mm.invoke(mkShowHideLastPageFooter(userId));
        }

        public virtual void showHideFirstPageHeader(string userId) {
          mm.invoke(mkShowHideFirstPageHeader(userId));
        }

        public virtual void removePageFooter(string userId) {
          mm.invoke(mkRemovePageFooter(userId));
        }

        public virtual void removePageHeader(string userId) {
          // Example: removePageHeader("u1") builds the tag-47 command traced at mkRemovePageHeader
          // and passes it to mm.invoke.
          mm.invoke(mkRemovePageHeader(userId));
        }

        public virtual void removeFooter(string userId) {
          mm.invoke(mkRemoveFooter(userId));
        }

        public virtual void removeHeader(string userId) {
          mm.invoke(mkRemoveHeader(userId));
        }

        public virtual void showPageFooter(string userId) {
          mm.invoke(mkShowPageFooter(userId));
        }

        public virtual void showPageHeader(string userId) {
          mm.invoke(mkShowPageHeader(userId));
        }

        public virtual void setGridHeadersFooters(string userId, HeaderFooterModify hf) {
          mm.invoke(mkSetGridHeadersFooters(userId, hf));
        }

        public virtual void toogleBreakGridRows(string userId) {
          mm.invoke(mkToogleBreakGridRows(userId));
        }

        public virtual void addExpr(string userId, RSCaret caret, elmevio.manip.intf.types.AdvExprKind kind, NewElemStyle style) {
          mm.invoke(mkAddExpr(userId, caret, kind, style));
        }

        public virtual void groupBy(string userId, GroupCmdItem expr, NewElemStyle style, ERSchema erSchema) {
          mm.invoke(mkGroupBy(userId, expr, style, erSchema));
        }

        public virtual void groupByExpr(string userId, GroupByExpr item, NewElemStyle style, ERSchema erschema) {
          mm.invoke(mkGroupByExpr(userId, item, style, erschema));
        }

        public virtual void ungroup(string userId) {
          mm.invoke(mkUngroup(userId));
        }

        public virtual void addGroupItem(string userId, GroupCmdItem item, NewElemStyle style) {
          mm.invoke(mkAddGroupItem(userId, item, style));
        }

        public virtual void removeGroupItem(string userId, ERSchema erschema) {
          mm.invoke(mkRemoveGroupItem(userId, erschema));
        }

        public virtual void setQueryParams(string userId, EntityParamChangesDict qparams, ValueParamChangesDict vparams) {
          mm.invoke(mkSetQueryParams(userId, qparams, vparams));
        }

        public virtual void removeOddlParam(string userId, ODDLParamKey paramKey) {
          mm.invoke(mkRemoveOddlParam(userId, paramKey));
        }

        public virtual void expandInner(string userId, ERSchema schema) {
          mm.invoke(mkExpandInner(userId, schema));
        }

        public virtual void expandOuter(string userId, ERSchema schema) {
          mm.invoke(mkExpandOuter(userId, schema));
        }

        public virtual void changePageSize(string userId, PageDim dim) {
          mm.invoke(mkChangePageSize(userId, dim));
        }

        public virtual void changeTableGridMargin(string userId, RSMargin margin) {
          mm.invoke(mkChangeTableGridMargin(userId, margin));
        }

        public virtual void changePageSetup(string userId, PageSetup setup, int pagesCount) {
          mm.invoke(mkChangePageSetup(userId, setup, pagesCount));
        }

        public virtual void createRptLink(string userId, string title, RSSel sel, RptLinkDest dest, ERSchema schema, UFNames ufn) {
          mm.invoke(mkCreateRptLink(userId, title, sel, dest, schema, ufn));
        }

        public virtual void modifyRptLink(string userId, ManipLinkModifier modifier, ERSchema schema, UFNames ufn) {
          mm.invoke(mkModifyRptLink(userId, modifier, schema, ufn));
        }

        public virtual void removeRptLink(string userId, ContentSelPtr contentSelPtr) {
          // A null contentSelPtr reaches RemoveRptLinkCmd.create's check before mm.invoke is
          // called.
          mm.invoke(mkRemoveRptLink(userId, contentSelPtr));
        }

        public virtual void createChart(string userId, ERSchema schema, UFNames ufn, ChartDesc chart) {
          mm.invoke(mkCreateChart(userId, schema, ufn, chart));
        }

        public virtual void editChart(string userId, ERSchema schema, UFNames ufn, ChartDesc chart) {
          mm.invoke(mkEditChart(userId, schema, ufn, chart));
        }

        public virtual void changeChartElemStyle(string userId, RSChartElemPlace chartElemPtr, ChartStyleModify chartModify) {
          mm.invoke(mkChangeChartElemStyle(userId, chartElemPtr, chartModify));
        }

        public virtual void changeGridIntoChart(string userId, ERSchema erschema, ChartDesc desc, UFNames ufn) {
          mm.invoke(mkChangeGridIntoChart(userId, erschema, desc, ufn));
        }

        public virtual void changeChartIntoGrid(string userId, NewElemStyle style) {
          mm.invoke(mkChangeChartIntoGrid(userId, style));
        }

        public virtual void deleteChartElem(string userId, RSChartElemPtr chartElemPtr) {
          // The command is built through DeleteChartElem.create and carries tag 75.
          mm.invoke(mkDeleteChartElem(userId, chartElemPtr));
        }

        public virtual void insertPageNumber(string userId, ERSchema schema, elmevio.logic.intf.types.PageNumberPlace headerOrFooter, PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr, NewElemStyle style, int pageCount) {
          // Seven values are forwarded positionally, with pageCount last.
          mm.invoke(mkInsertPageNumber(userId, schema, headerOrFooter, pageAlign, firstLastPgNr, style, pageCount));
        }

        public virtual void setImageScale(string userId, ManipImageScale scale) {
          mm.invoke(mkSetImageScale(userId, scale));
        }

        public virtual void resizeChart(string userId, Size size, int pos, RSReportContPtr contPtr) {
          mm.invoke(mkResizeChart(userId, size, pos, contPtr));
        }

        public virtual void setChartIndent(string userId, Length indent, int pos, RSReportContPtr contPtr) {
          mm.invoke(mkSetChartIndent(userId, indent, pos, contPtr));
        }

        public virtual void editAnchor(string userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema) {
          mm.invoke(mkEditAnchor(userId, anchor, style, schema));
        }

        public virtual void insertAnchor(string userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema) {
          mm.invoke(mkInsertAnchor(userId, anchor, style, schema));
        }

        public virtual void insertConstDate(string date, string userId, RSCaret caret, NewElemStyle style, ERSchema schema) {
          // date is forwarded first and userId second, the same order as mkInsertConstDate.
          mm.invoke(mkInsertConstDate(date, userId, caret, style, schema));
        }
      }

      /// <summary>
      /// Holds only the wrapped MMIntf and unpacks each command into exactly one of its methods.
      /// </summary>
      private class ToSimple : ReportCmd.MM {
        private readonly ReportCmd.MMIntf mm;

        public ToSimple(ReportCmd.MMIntf mm) {
          this.mm = mm;
        }

        /// <summary>
        /// Tests the tags in the same order as matchUnpack. A factory-built command matches exactly
        /// one branch, whose payload is read with its getters and passed to the method of the same
        /// label.
        /// </summary>
        public virtual void invoke(elmevio.logic.intf.types.ReportCmd cmd) {
          if (cmd.isCombine()) {
            elmevio.logic.intf.types.ReportCmdCombine c = cmd.asCombine();
            // first and second go to mm.combine still packed; this adapter does not recurse into
            // them.
            mm.combine(c.getFirst(), c.getSecond());
          } else if (cmd.isSetCaretPos()) {
            elmevio.logic.intf.types.SetCaretPosCmd c = cmd.asSetCaretPos();
            mm.setCaretPos(c.getUserId(), c.getCaretPos());
          } else if (cmd.isSetCaret()) {
            elmevio.logic.intf.types.SetCaretCmd c = cmd.asSetCaret();
            mm.setCaret(c.getUserId(), c.getRsCaret());
          } else if (cmd.isInsertChar()) {
            elmevio.logic.intf.types.InsertCharCmd c = cmd.asInsertChar();
            // The getters are read in the order InsertCharCmd's fields appear in mkInsertChar's
            // parameter list.
            mm.insertChar(c.getUserId(), c.getSchema(), c.getCharacter(), c.getStyle());
          } else if (cmd.isInsertBr()) {
            elmevio.logic.intf.types.InsertBrCmd c = cmd.asInsertBr();
            mm.insertBr(c.getUserId(), c.getSchema(), c.getStyle());
          } else if (cmd.isInsertNbsp()) {
            elmevio.logic.intf.types.InsertNbspCmd c = cmd.asInsertNbsp();
            mm.insertNbsp(c.getUserId(), c.getSchema(), c.getStyle());
          } else if (cmd.isInsertPageBr()) {
            elmevio.logic.intf.types.InsertPageBrCmd c = cmd.asInsertPageBr();
            mm.insertPageBr(c.getUserId(), c.getSchema(), c.getStyle());
          } else if (cmd.isInsertNewLine()) {
            elmevio.logic.intf.types.InsertNewLineCmd c = cmd.asInsertNewLine();
            mm.insertNewLine(c.getUserId(), c.getSchema(), c.getStyle());
          } else if (cmd.isInsertHTab()) {
            elmevio.logic.intf.types.InsertHTabCmd c = cmd.asInsertHTab();
            mm.insertHTab(c.getUserId(), c.getSchema(), c.getStyle());
          } else if (cmd.isChangeDefHTabSize()) {
            elmevio.logic.intf.types.ChangeDefHTabSizeCmd c = cmd.asChangeDefHTabSize();
            mm.changeDefHTabSize(c.getUserId(), c.getLength());
          } else if (cmd.isInsertImage()) {
            elmevio.logic.intf.types.InsertImageCmd c = cmd.asInsertImage();
            mm.insertImage(c.getUserId(), c.getSchema(), c.getImage(), c.getStyle());
          } else if (cmd.isBackspace()) {
            elmevio.logic.intf.types.BackspaceCmd c = cmd.asBackspace();
            mm.backspace(c.getUserId(), c.getSchema());
          } else if (cmd.isDelete()) {
            elmevio.logic.intf.types.DeleteCmd c = cmd.asDelete();
            mm.delete(c.getUserId(), c.getSchema());
          } else if (cmd.isCut()) {
            elmevio.logic.intf.types.CutCmd c = cmd.asCut();
            // getPermanent gives back the bool given to mkCut, so a cut keeps its flag through
            // both adapters.
            mm.cut(c.getUserId(), c.getSchema(), c.getPermanent());
          } else if (cmd.isPaste()) {
            elmevio.logic.intf.types.PasteCmd c = cmd.asPaste();
            mm.paste(c.getUserId(), c.getERSchema(), c.getClipboard(), c.getRemappers(), c.getStyle());
          } else if (cmd.isPasteAtPlace()) {
            elmevio.logic.intf.types.PasteAtPlaceCmd c = cmd.asPasteAtPlace();
            // The getter order place, ERSchema, clipboard, remappers, style must match
            // pasteAtPlace's parameter order.
            mm.pasteAtPlace(c.getUserId(), c.getPlace(), c.getERSchema(), c.getClipboard(), c.getRemappers(), c.getStyle());
          } else if (cmd.isCutAndPaste()) {
            elmevio.logic.intf.types.CutAndPasteCmd c = cmd.asCutAndPaste();
            mm.cutAndPaste(c.getUserId(), c.getPlace(), c.getERSchema(), c.getRemappers(), c.getStyle());
          } else if (cmd.isApplyStyle()) {
            elmevio.logic.intf.types.ApplyStyleCmd c = cmd.asApplyStyle();
            mm.applyStyle(c.getUserId(), c.getStyle());
          } else if (cmd.isApplyBorderStyle()) {
            elmevio.logic.intf.types.ApplyBorderStyleCmd c = cmd.asApplyBorderStyle();
            mm.applyBorderStyle(c.getUserId(), c.getBorderStyle());
          } else if (cmd.isSetColumnWidth()) {
            elmevio.logic.intf.types.SetColumnWidthCmd c = cmd.asSetColumnWidth();
            mm.setColumnWidth(c.getUserId(), c.getPtr(), c.getPos(), c.getWidths());
          } else if (cmd.isMoveGridCol()) {
            elmevio.logic.intf.types.MoveGridColCmd c = cmd.asMoveGridCol();
            // pos, fromCol and toCol are three ints passed positionally; reordering these getters
            // would compile and silently shift the values.
            mm.moveGridCol(c.getUserId(), c.getPtr(), c.getPos(), c.getFromCol(), c.getToCol());
          } else if (cmd.isChangeDocMargin()) {
            elmevio.logic.intf.types.ChangeDocMarginCmd c = cmd.asChangeDocMargin();
            mm.changeDocMargin(c.getUserId(), c.getMod());
          } else if (cmd.isChangeHeaderFooterStyle()) {
            elmevio.logic.intf.types.ChangeHeaderFooterStyleCmd c = cmd.asChangeHeaderFooterStyle();
            mm.changeHeaderFooterStyle(c.getUserId(), c.getStyle());
          } else if (cmd.isSetSpecialHeaders()) {
            elmevio.logic.intf.types.SetSpecialHeadersCmd c = cmd.asSetSpecialHeaders();
            mm.setSpecialHeaders(c.getUserId(), c.getHeadersPresence(), c.getPagesCount());
          } else if (cmd.isStartEditHeadersMode()) {
            elmevio.logic.intf.types.StartEditHeadersModeCmd c = cmd.asStartEditHeadersMode();
            // pageNo and pagesCount are both ints; this getter order must stay in step with
            // startEditHeadersMode's parameters.
            mm.startEditHeadersMode(c.getUserId(), c.getPageNo(), c.getPagesCount(), c.getDestination(), c.getReturnCaret());
          } else if (cmd.isStopEditHeadersMode()) {
            elmevio.logic.intf.types.StopEditHeadersModeCmd c = cmd.asStopEditHeadersMode();
            mm.stopEditHeadersMode(c.getUserId());
          } else if (cmd.isCreateTable()) {
            elmevio.logic.intf.types.CreateTableCmd c = cmd.asCreateTable();
            // getCols comes before getRows, matching createTable's cols, rows order.
            mm.createTable(c.getUserId(), c.getSchema(), c.getCols(), c.getRows(), c.getStyle(), c.getBorder());
          } else if (cmd.isChangeExpr()) {
            elmevio.logic.intf.types.ChangeExprCmd c = cmd.asChangeExpr();
            // tryGetExprId fills the exprIdOrNull slot, so an absent id reaches mm.changeExpr the
            // same way it entered mkChangeExpr.
            mm.changeExpr(c.getUserId(), c.getSchema(), c.getExpr(), c.tryGetExprId(), c.getUfn());
          } else if (cmd.isChangeExprId()) {
            elmevio.logic.intf.types.ChangeExprIdCmd c = cmd.asChangeExprId();
            mm.changeExprId(c.getUserId(), c.getExprId());
          } else if (cmd.isInsertExpr()) {
            elmevio.logic.intf.types.InsertExprCmd c = cmd.asInsertExpr();
            // Same optional id handling as changeExpr, with getStyle between it and getUfn.
            mm.insertExpr(c.getUserId(), c.getSchema(), c.getExpr(), c.tryGetExprId(), c.getStyle(), c.getUfn());
          } else if (cmd.isChangeExprFormat()) {
            elmevio.logic.intf.types.ChangeExprFormatCmd c = cmd.asChangeExprFormat();
            mm.changeExprFormat(c.getUserId(), c.getFormat());
          } else if (cmd.isInsertRow()) {
            elmevio.logic.intf.types.InsertRowCmd c = cmd.asInsertRow();
            mm.insertRow(c.getUserId());
          } else if (cmd.isInsertCol()) {
            elmevio.logic.intf.types.InsertColCmd c = cmd.asInsertCol();
            mm.insertCol(c.getUserId());
          } else if (cmd.isChangeBaseRefFilterExpr()) {
            elmevio.logic.intf.types.ChangeBaseRefFilterExprCmd c = cmd.asChangeBaseRefFilterExpr();
            mm.changeBaseRefFilterExpr(c.getUserId(), c.getFilter());
          } else if (cmd.isChangeBaseRefSortOrder()) {
            elmevio.logic.intf.types.ChangeBaseRefSortOrderCmd c = cmd.asChangeBaseRefSortOrder();
            mm.changeBaseRefSortOrder(c.getUserId(), c.getSchema(), c.getOrder(), c.getUfn());
          } else if (cmd.isChangeBaseRefGroupByExpr()) {
            elmevio.logic.intf.types.ChangeBaseRefGroupByExprCmd c = cmd.asChangeBaseRefGroupByExpr();
            mm.changeBaseRefGroupByExpr(c.getUserId(), c.getGbExpr());
          } else if (cmd.isCreateCondSel()) {
            elmevio.logic.intf.types.CreateCondSelCmd c = cmd.asCreateCondSel();
            // tryGetGridCells fills the boxed gridCellsOrNull slot.
            mm.createCondSel(c.getUserId(), c.getSchema(), c.getTitle(), c.getExpr(), c.getSmod(), c.getSel(), c.getUfn(), c.tryGetGridCells());
          } else if (cmd.isChangeCondSel()) {
            elmevio.logic.intf.types.ChangeCondSelCmd c = cmd.asChangeCondSel();
            // getIx then getIxx, both ints, in the order changeCondSel declares them.
            mm.changeCondSel(c.getUserId(), c.getSchema(), c.getMod(), c.getSel(), c.getIx(), c.getIxx(), c.getUfn());
          } else if (cmd.isRemoveCondSel()) {
            elmevio.logic.intf.types.RemoveCondSelCmd c = cmd.asRemoveCondSel();
            mm.removeCondSel(c.getUserId(), c.getSel(), c.getIx(), c.getIxx());
          } else if (cmd.isMoveCondSel()) {
            elmevio.logic.intf.types.MoveCondSelCmd c = cmd.asMoveCondSel();
            // getFromIx, getToIx, getIxx, three ints whose order must match moveCondSel's
            // parameters.
            mm.moveCondSel(c.getUserId(), c.getSel(), c.getFromIx(), c.getToIx(), c.getIxx());
          } else if (cmd.isChangeGridToIter()) {
            elmevio.logic.intf.types.ChangeGridToIterCmd c = cmd.asChangeGridToIter();
            mm.changeGridToIter(c.getUserId(), c.getStyle());
          } else if (cmd.isChangeIterToGrid()) {
            elmevio.logic.intf.types.ChangeIterToGridCmd c = cmd.asChangeIterToGrid();
            mm.changeIterToGrid(c.getUserId(), c.getStyle());
          } else if (cmd.isShowHeader()) {
            elmevio.logic.intf.types.ShowHeaderCmd c = cmd.asShowHeader();
            mm.showHeader(c.getUserId());
          } else if (cmd.isShowFooter()) {
            elmevio.logic.intf.types.ShowFooterCmd c = cmd.asShowFooter();
            mm.showFooter(c.getUserId());
          } else if (cmd.isShowHideLastPageFooter()) {
            elmevio.logic.intf.types.ShowHideLastPageFooterCmd c = cmd.asShowHideLastPageFooter();
            mm.showHideLastPageFooter(c.getUserId());
          } else if (cmd.isShowHideFirstPageHeader()) {
            elmevio.logic.intf.types.ShowHideFirstPageHeaderCmd c = cmd.asShowHideFirstPageHeader();
            mm.showHideFirstPageHeader(c.getUserId());
          } else if (cmd.isRemovePageFooter()) {
            elmevio.logic.intf.types.RemovePageFooterCmd c = cmd.asRemovePageFooter();
            mm.removePageFooter(c.getUserId());
          } else if (cmd.isRemovePageHeader()) {
            elmevio.logic.intf.types.RemovePageHeaderCmd c = cmd.asRemovePageHeader();
            // The tag-47 payload holds only the user id, so that is all mm.removePageHeader
            // receives.
            mm.removePageHeader(c.getUserId());
          } else if (cmd.isRemoveFooter()) {
            elmevio.logic.intf.types.RemoveFooterCmd c = cmd.asRemoveFooter();
            mm.removeFooter(c.getUserId());
          } else if (cmd.isRemoveHeader()) {
            elmevio.logic.intf.types.RemoveHeaderCmd c = cmd.asRemoveHeader();
            mm.removeHeader(c.getUserId());
          } else if (cmd.isShowPageFooter()) {
            elmevio.logic.intf.types.ShowPageFooterCmd c = cmd.asShowPageFooter();
            mm.showPageFooter(c.getUserId());
          } else if (cmd.isShowPageHeader()) {
            elmevio.logic.intf.types.ShowPageHeaderCmd c = cmd.asShowPageHeader();
            mm.showPageHeader(c.getUserId());
          } else if (cmd.isSetGridHeadersFooters()) {
            elmevio.logic.intf.types.SetGridHeadersFootersCmd c = cmd.asSetGridHeadersFooters();
            mm.setGridHeadersFooters(c.getUserId(), c.getHf());
          } else if (cmd.isToogleBreakGridRows()) {
            elmevio.logic.intf.types.ToogleBreakGridRowsCmd c = cmd.asToogleBreakGridRows();
            // Unpacks the toogle label, whose payload holds only a user id.
            mm.toogleBreakGridRows(c.getUserId());
          } else if (cmd.isAddExpr()) {
            elmevio.logic.intf.types.AddExprCmd c = cmd.asAddExpr();
            mm.addExpr(c.getUserId(), c.getCaret(), c.getKind(), c.getStyle());
          } else if (cmd.isGroupBy()) {
            elmevio.logic.intf.types.GroupByCmd c = cmd.asGroupBy();
            // getExpr returns the GroupCmdItem given as expr to mkGroupBy, and getErSchema returns
            // its schema.
            mm.groupBy(c.getUserId(), c.getExpr(), c.getStyle(), c.getErSchema());
          } else if (cmd.isGroupByExpr()) {
            elmevio.logic.intf.types.GroupByExprCmd c = cmd.asGroupByExpr();
            mm.groupByExpr(c.getUserId(), c.getItem(), c.getStyle(), c.getErschema());
          } else if (cmd.isUngroup()) {
            elmevio.logic.intf.types.UngroupCmd c = cmd.asUngroup();
            mm.ungroup(c.getUserId());
          } else if (cmd.isAddGroupItem()) {
            elmevio.logic.intf.types.AddGroupItemCmd c = cmd.asAddGroupItem();
            mm.addGroupItem(c.getUserId(), c.getItem(), c.getStyle());
          } else if (cmd.isRemoveGroupItem()) {
            elmevio.logic.intf.types.RemoveGroupItemCmd c = cmd.asRemoveGroupItem();
            mm.removeGroupItem(c.getUserId(), c.getErschema());
          } else if (cmd.isSetQueryParams()) {
            elmevio.logic.intf.types.SetQueryParamsCmd c = cmd.asSetQueryParams();
            // getQparams then getVparams, in the order setQueryParams declares them.
            mm.setQueryParams(c.getUserId(), c.getQparams(), c.getVparams());
          } else if (cmd.isRemoveOddlParam()) {
            elmevio.logic.intf.types.RemoveOddlParamCmd c = cmd.asRemoveOddlParam();
            mm.removeOddlParam(c.getUserId(), c.getParamKey());
          } else if (cmd.isExpandInner()) {
            elmevio.logic.intf.types.ExpandInnerCmd c = cmd.asExpandInner();
            mm.expandInner(c.getUserId(), c.getSchema());
          } else if (cmd.isExpandOuter()) {
            elmevio.logic.intf.types.ExpandOuterCmd c = cmd.asExpandOuter();
            mm.expandOuter(c.getUserId(), c.getSchema());
          } else if (cmd.isChangePageSize()) {
            elmevio.logic.intf.types.ChangePageSizeCmd c = cmd.asChangePageSize();
            mm.changePageSize(c.getUserId(), c.getDim());
          } else if (cmd.isChangeTableGridMargin()) {
            elmevio.logic.intf.types.ChangeTableGridMarginCmd c = cmd.asChangeTableGridMargin();
            mm.changeTableGridMargin(c.getUserId(), c.getMargin());
          } else if (cmd.isChangePageSetup()) {
            elmevio.logic.intf.types.ChangePageSetupCmd c = cmd.asChangePageSetup();
            mm.changePageSetup(c.getUserId(), c.getSetup(), c.getPagesCount());
          } else if (cmd.isCreateRptLink()) {
            elmevio.logic.intf.types.CreateRptLinkCmd c = cmd.asCreateRptLink();
            mm.createRptLink(c.getUserId(), c.getTitle(), c.getSel(), c.getDest(), c.getSchema(), c.getUfn());
          } else if (cmd.isModifyRptLink()) {
            elmevio.logic.intf.types.ModifyRptLinkCmd c = cmd.asModifyRptLink();
            mm.modifyRptLink(c.getUserId(), c.getModifier(), c.getSchema(), c.getUfn());
          } else if (cmd.isRemoveRptLink()) {
            elmevio.logic.intf.types.RemoveRptLinkCmd c = cmd.asRemoveRptLink();
            // Both values come from the RemoveRptLinkCmd payload, which required them to be
            // non-null at creation.
            mm.removeRptLink(c.getUserId(), c.getContentSelPtr());
          } else if (cmd.isCreateChart()) {
            elmevio.logic.intf.types.CreateChartCmd c = cmd.asCreateChart();
            mm.createChart(c.getUserId(), c.getSchema(), c.getUfn(), c.getChart());
          } else if (cmd.isEditChart()) {
            elmevio.logic.intf.types.EditChartCmd c = cmd.asEditChart();
            mm.editChart(c.getUserId(), c.getSchema(), c.getUfn(), c.getChart());
          } else if (cmd.isChangeChartElemStyle()) {
            elmevio.logic.intf.types.ChangeChartElemStyleCmd c = cmd.asChangeChartElemStyle();
            mm.changeChartElemStyle(c.getUserId(), c.getChartElemPtr(), c.getChartModify());
          } else if (cmd.isChangeGridIntoChart()) {
            elmevio.logic.intf.types.ChangeGridIntoChartCmd c = cmd.asChangeGridIntoChart();
            mm.changeGridIntoChart(c.getUserId(), c.getErschema(), c.getDesc(), c.getUfn());
          } else if (cmd.isChangeChartIntoGrid()) {
            elmevio.logic.intf.types.ChangeChartIntoGridCmd c = cmd.asChangeChartIntoGrid();
            mm.changeChartIntoGrid(c.getUserId(), c.getStyle());
          } else if (cmd.isDeleteChartElem()) {
            elmevio.logic.intf.types.DeleteChartElem c = cmd.asDeleteChartElem();
            // The cast target is DeleteChartElem, matching asDeleteChartElem.
            mm.deleteChartElem(c.getUserId(), c.getChartElemPtr());
          } else if (cmd.isInsertPageNumber()) {
            elmevio.logic.intf.types.InsertPageNumberCmd c = cmd.asInsertPageNumber();
            // Seven getters in mkInsertPageNumber's order, ending with the int getPageCount.
            mm.insertPageNumber(c.getUserId(), c.getSchema(), c.getHeaderOrFooter(), c.getPageAlign(), c.getFirstLastPgNr(), c.getStyle(), c.getPageCount());
          } else if (cmd.isSetImageScale()) {
            elmevio.logic.intf.types.SetImageScaleCmd c = cmd.asSetImageScale();
            mm.setImageScale(c.getUserId(), c.getScale());
          } else if (cmd.isResizeChart()) {
            elmevio.logic.intf.types.ResizeChartCmd c = cmd.asResizeChart();
            // getSize, getPos, getContPtr mirror resizeChart's parameters; setChartIndent below
            // follows the same shape with getIndent.
            mm.resizeChart(c.getUserId(), c.getSize(), c.getPos(), c.getContPtr());
          } else if (cmd.isSetChartIndent()) {
            elmevio.logic.intf.types.SetChartIndentCmd c = cmd.asSetChartIndent();
            mm.setChartIndent(c.getUserId(), c.getIndent(), c.getPos(), c.getContPtr());
          } else if (cmd.isEditAnchor()) {
            elmevio.logic.intf.types.EditAnchorCmd c = cmd.asEditAnchor();
            mm.editAnchor(c.getUserId(), c.getAnchor(), c.getStyle(), c.getSchema());
          } else if (cmd.isInsertAnchor()) {
            elmevio.logic.intf.types.InsertAnchorCmd c = cmd.asInsertAnchor();
            mm.insertAnchor(c.getUserId(), c.getAnchor(), c.getStyle(), c.getSchema());
          } else if (cmd.isInsertConstDate()) {
            elmevio.logic.intf.types.InsertConstDateCmd c = cmd.asInsertConstDate();
            // getDate comes first and getUserId second, since both are strings and the compiler
            // cannot catch a swap.
            mm.insertConstDate(c.getDate(), c.getUserId(), c.getCaret(), c.getStyle(), c.getSchema());
          } else {
            // Reached only when no isX matched, which the factories here never produce; it throws
            // SchemaException.err(), like ToString's fallback.
            throw schema.runtime.err.SchemaException.err();
          }
        }
      }
    }
  }
}
