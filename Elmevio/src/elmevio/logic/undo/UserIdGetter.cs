/*
 * Reads the user id carried by a report command by testing the command against a chain of kind
 * checks and reading the id from the matching typed view. Combined commands recurse into their
 * first part until a plain command is reached. The class keeps no state, and its one static method
 * is what the undo code in this namespace calls to match commands to users. In caret folding it
 * compares two consecutive caret moves, and in undo and redo it searches a command list for the
 * user's newest entry.
 */
namespace elmevio.logic.undo {
    using System;
    /// <summary>
    /// Finds which user issued a report command; undo and redo use this to pick out a user's own
    /// history.
    /// </summary>
    public class UserIdGetter {
        /// <summary>
        /// The class has no fields and its only method is static, so an instance carries nothing;
        /// callers use UserIdGetter.getUserId directly.
        /// </summary>
        public UserIdGetter() {
        }
        /// <summary>
        /// Every command kind needs its own branch here. A kind that is not listed raises an error,
        /// and since undo, redo and caret folding all call this method, that error would also reach
        /// them.
        /// </summary>
        public static string getUserId
            (elmevio.logic.intf.types.ReportCmd cmd) {
            // The kind tests run in order, and the first one that matches decides the result. A
            // combine's second part is never looked at, so a combine whose parts came from two
            // users is attributed only to the first part's user. For that combine, an undo by the
            // second user's id will not find it in getLastUserCmd and will go on to an older
            // command. Nested combines resolve step by step. For example, Combine(Combine(SetCaret
            // by u1, X), Y) yields u1 after two recursive calls. When no test matches, the command
            // itself is passed to the error, so nothing is returned for an unknown kind.
            string userId;
            // A combined command belongs to the user of its first part.
            if (cmd.isCombine())
                userId = getUserId(cmd.asCombine().getFirst());
            else if (cmd.isSetCaretPos())
                userId = cmd.asSetCaretPos().getUserId();
            else if (cmd.isSetCaret())
                userId = cmd.asSetCaret().getUserId();
            else if (cmd.isInsertChar())
                userId = cmd.asInsertChar().getUserId();
            else if (cmd.isInsertBr())
                userId = cmd.asInsertBr().getUserId();
            else if (cmd.isInsertNbsp())
                userId = cmd.asInsertNbsp().getUserId();
            else if (cmd.isInsertPageBr())
                userId = cmd.asInsertPageBr().getUserId();
            else if (cmd.isInsertNewLine())
                userId = cmd.asInsertNewLine().getUserId();
            else if (cmd.isInsertHTab())
                userId = cmd.asInsertHTab().getUserId();
            else if (cmd.isChangeDefHTabSize())
                userId = cmd.asChangeDefHTabSize().getUserId();
            else if (cmd.isInsertImage())
                userId = cmd.asInsertImage().getUserId();
            else if (cmd.isBackspace())
                userId = cmd.asBackspace().getUserId();
            else if (cmd.isDelete())
                userId = cmd.asDelete().getUserId();
            else if (cmd.isCut())
                userId = cmd.asCut().getUserId();
            else if (cmd.isPaste())
                userId = cmd.asPaste().getUserId();
            else if (cmd.isPasteAtPlace())
                userId = cmd.asPasteAtPlace().getUserId();
            else if (cmd.isCutAndPaste())
                userId = cmd.asCutAndPaste().getUserId();
            else if (cmd.isApplyStyle())
                userId = cmd.asApplyStyle().getUserId();
            else if (cmd.isApplyBorderStyle())
                userId = cmd.asApplyBorderStyle().getUserId();
            else if (cmd.isSetColumnWidth())
                userId = cmd.asSetColumnWidth().getUserId();
            else if (cmd.isMoveGridCol())
                userId = cmd.asMoveGridCol().getUserId();
            else if (cmd.isChangeDocMargin())
                userId = cmd.asChangeDocMargin().getUserId();
            else if (cmd.isChangeHeaderFooterStyle())
                userId = cmd.asChangeHeaderFooterStyle().getUserId();
            else if (cmd.isSetSpecialHeaders())
                userId = cmd.asSetSpecialHeaders().getUserId();
            else if (cmd.isStartEditHeadersMode())
                userId = cmd.asStartEditHeadersMode().getUserId();
            else if (cmd.isStopEditHeadersMode())
                userId = cmd.asStopEditHeadersMode().getUserId();
            else if (cmd.isCreateTable())
                userId = cmd.asCreateTable().getUserId();
            else if (cmd.isChangeExpr())
                userId = cmd.asChangeExpr().getUserId();
            else if (cmd.isChangeExprId())
                userId = cmd.asChangeExprId().getUserId();
            else if (cmd.isInsertExpr())
                userId = cmd.asInsertExpr().getUserId();
            else if (cmd.isChangeExprFormat())
                userId = cmd.asChangeExprFormat().getUserId();
            else if (cmd.isInsertRow())
                userId = cmd.asInsertRow().getUserId();
            else if (cmd.isInsertCol())
                userId = cmd.asInsertCol().getUserId();
            else if (cmd.isChangeBaseRefFilterExpr())
                userId = cmd.asChangeBaseRefFilterExpr().getUserId();
            else if (cmd.isChangeBaseRefSortOrder())
                userId = cmd.asChangeBaseRefSortOrder().getUserId();
            else if (cmd.isChangeBaseRefGroupByExpr())
                userId = cmd.asChangeBaseRefGroupByExpr().getUserId();
            else if (cmd.isCreateCondSel())
                userId = cmd.asCreateCondSel().getUserId();
            else if (cmd.isChangeCondSel())
                userId = cmd.asChangeCondSel().getUserId();
            else if (cmd.isRemoveCondSel())
                userId = cmd.asRemoveCondSel().getUserId();
            else if (cmd.isMoveCondSel())
                userId = cmd.asMoveCondSel().getUserId();
            else if (cmd.isChangeGridToIter())
                userId = cmd.asChangeGridToIter().getUserId();
            else if (cmd.isChangeIterToGrid())
                userId = cmd.asChangeIterToGrid().getUserId();
            else if (cmd.isShowHeader())
                userId = cmd.asShowHeader().getUserId();
            else if (cmd.isShowFooter())
                userId = cmd.asShowFooter().getUserId();
            else if (cmd.isShowHideLastPageFooter())
                userId = cmd.asShowHideLastPageFooter().getUserId();
            else if (cmd.isShowHideFirstPageHeader())
                userId = cmd.asShowHideFirstPageHeader().getUserId();
            else if (cmd.isRemovePageFooter())
                userId = cmd.asRemovePageFooter().getUserId();
            else if (cmd.isRemovePageHeader())
                userId = cmd.asRemovePageHeader().getUserId();
            else if (cmd.isRemoveFooter())
                userId = cmd.asRemoveFooter().getUserId();
            else if (cmd.isRemoveHeader())
                userId = cmd.asRemoveHeader().getUserId();
            else if (cmd.isShowPageFooter())
                userId = cmd.asShowPageFooter().getUserId();
            else if (cmd.isShowPageHeader())
                userId = cmd.asShowPageHeader().getUserId();
            else if (cmd.isSetGridHeadersFooters())
                userId = cmd.asSetGridHeadersFooters().getUserId();
            else if (cmd.isToogleBreakGridRows())
                userId = cmd.asToogleBreakGridRows().getUserId();
            else if (cmd.isAddExpr())
                userId = cmd.asAddExpr().getUserId();
            else if (cmd.isGroupBy())
                userId = cmd.asGroupBy().getUserId();
            else if (cmd.isGroupByExpr())
                userId = cmd.asGroupByExpr().getUserId();
            else if (cmd.isUngroup())
                userId = cmd.asUngroup().getUserId();
            else if (cmd.isAddGroupItem())
                userId = cmd.asAddGroupItem().getUserId();
            else if (cmd.isRemoveGroupItem())
                userId = cmd.asRemoveGroupItem().getUserId();
            else if (cmd.isSetQueryParams())
                userId = cmd.asSetQueryParams().getUserId();
            else if (cmd.isRemoveOddlParam())
                userId = cmd.asRemoveOddlParam().getUserId();
            else if (cmd.isExpandInner())
                userId = cmd.asExpandInner().getUserId();
            else if (cmd.isExpandOuter())
                userId = cmd.asExpandOuter().getUserId();
            else if (cmd.isChangePageSize())
                userId = cmd.asChangePageSize().getUserId();
            else if (cmd.isChangeTableGridMargin())
                userId = cmd.asChangeTableGridMargin().getUserId();
            else if (cmd.isChangePageSetup())
                userId = cmd.asChangePageSetup().getUserId();
            else if (cmd.isCreateRptLink())
                userId = cmd.asCreateRptLink().getUserId();
            else if (cmd.isModifyRptLink())
                userId = cmd.asModifyRptLink().getUserId();
            else if (cmd.isRemoveRptLink())
                userId = cmd.asRemoveRptLink().getUserId();
            else if (cmd.isCreateChart())
                userId = cmd.asCreateChart().getUserId();
            else if (cmd.isEditChart())
                userId = cmd.asEditChart().getUserId();
            else if (cmd.isChangeChartElemStyle())
                userId = cmd.asChangeChartElemStyle().getUserId();
            else if (cmd.isChangeGridIntoChart())
                userId = cmd.asChangeGridIntoChart().getUserId();
            else if (cmd.isChangeChartIntoGrid())
                userId = cmd.asChangeChartIntoGrid().getUserId();
            else if (cmd.isDeleteChartElem())
                userId = cmd.asDeleteChartElem().getUserId();
            else if (cmd.isInsertPageNumber())
                userId = cmd.asInsertPageNumber().getUserId();
            else if (cmd.isSetImageScale())
                userId = cmd.asSetImageScale().getUserId();
            else if (cmd.isResizeChart())
                userId = cmd.asResizeChart().getUserId();
            else if (cmd.isSetChartIndent())
                userId = cmd.asSetChartIndent().getUserId();
            else if (cmd.isEditAnchor())
                userId = cmd.asEditAnchor().getUserId();
            else if (cmd.isInsertAnchor())
                userId = cmd.asInsertAnchor().getUserId();
            else if (cmd.isInsertConstDate())
                userId = cmd.asInsertConstDate().getUserId();
            else
                throw ocean.common.Err.errM(cmd);
            // The result can be null when the command carries no user id; comparisons with it then
            // go through the null-aware string equality used by the callers.
            return userId;
        }
    }
}
