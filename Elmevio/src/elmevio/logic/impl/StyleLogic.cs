/*
 * Turns user style edits (font, borders, alignment, margins, tab stops and paragraph settings)
 * into an ExecuteCmd that pairs local LogicCmds with an optional RemoteCmd wrapping a ReportCmd.
 * For font changes made through modifyStyle or the font toggles, a caret only updates the pending
 * style in the state through a SetStyle logic command, while a real selection is sent as an
 * apply-style report command tagged with the user id. Border edits build a BordersStyleArray with
 * one entry per requested side, and toggles compare the state's BdStyle with its current border
 * line to decide whether to switch sides on or off. Tab and paragraph settings collect several
 * optional report commands and join them with mkCombine, returning no remote command when nothing
 * was requested. The only instance state is the ManipInfo, which is queried for the selection and
 * for the style at the selection start.
 */
using System.Runtime.CompilerServices;
using elmevio.logic.common;
using elmevio.logic.intf;
using elmevio.logic.intf.types;
using elmevio.logic.reportinfo;
using elmevio.logic.types;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
using Object=System.Object;
using HTabPosToRemove = elmevio.logic.intf.types.HTabPosToRemove;
namespace elmevio.logic.impl {
    
    
    ///<summary>A logic for styles.</summary>
    public class StyleLogic {
        
        /// <summary>
        /// Set once by the constructor; used by getCurSel and modifyFontSize to read the report
        /// through the caret position held in the state.
        /// </summary>
        private readonly ManipInfo manip;
        
        public StyleLogic(ManipInfo manip) {
            this.manip = manip;
        }
        
        /// modifies the style for the current selection
        public virtual ExecuteCmd modifyStyle(ELState els, StyleModify mod) {
            LogicCmds noCmd = LogicCmds.EMPTY;
            ELStyle converted = StyleUtils.convertStyleMod(mod);
            return this.modifyStyle(els, converted, noCmd);
        }
        
        /// <summary>
        /// With a caret there is no range in the report to restyle, so the change is merged into
        /// the state's current style and returned as a local SetStyle command with no remote
        /// command; with a real selection the given style is sent to the report unchanged, and the
        /// cmds passed in are kept in both cases.
        /// </summary>
        private ExecuteCmd modifyStyle(ELState els, ELStyle mod, LogicCmds cmds) {
            RSSel sel = getCurSel(els);
            if (sel.isCaret()) {
                ELStyle now = els.getStyle();
                // modify merges only the font part of mod into now, so the other parts of mod do
                // not reach the local style on this path.
                return ExecuteCmd.create(cmds.add(LogicCmd.createSetStyle(modify(now, mod))), null);
            }
            else {
                return this.changeStyle(els, mod, cmds);
            }
        }
        
        /// <summary>
        /// Keeps the given local commands and adds one remote apply-style command for the user's
        /// selection.
        /// </summary>
        private ExecuteCmd changeStyle(ELState els, ELStyle mod, LogicCmds cmds) {
            return ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkApplyStyle(els.getUserId(), mod)));
        }
        
        /// <summary>
        /// The selection is derived from the report with its data plus the caret position stored in
        /// the state.
        /// </summary>
        public virtual RSSel getCurSel(ELState els) {
            return manip.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
        }
        
        /// <summary>
        /// The default line is used as the fallback line for sides being switched off; every
        /// requested side goes into one apply-border-style command, and no local command is
        /// produced.
        /// </summary>
        public virtual ExecuteCmd modifyBorder(ELState els, BorderModify mod) {
            RSBorderLine line = Defaults.getDefaultLine();
            BordersStyleArray arr = this.getBorderStyleForModify(mod, line);
            return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkApplyBorderStyle(els.getUserId(), arr)));
        }
        
        /// <summary>
        /// Checks the six sides in a fixed order (left, right, bottom, top, then the vertical inner
        /// line from the center value and the horizontal inner line from the middle value), so the
        /// array order follows that order. A side whose value is null is left out, so a mod with
        /// all six sides null yields the empty array. The template has all kinds null and is the
        /// base modifier for sides being switched off.
        /// </summary>
        private BordersStyleArray getBorderStyleForModify(BorderModify mod, RSBorderLine line) {
            BordersStyleArray arr = BordersStyleArray.EMPTY;
            BorderModifier template = BorderModifier.create(ManipBorderKind.create(null, null, null, null, null, null), line);
            arr = this.addCheckBorder(arr, mod.tryGetLeft(), BorderQualifier.createLeft(), line, arr, template);
            arr = this.addCheckBorder(arr, mod.tryGetRight(), BorderQualifier.createRight(), line, arr, template);
            arr = this.addCheckBorder(arr, mod.tryGetBottom(), BorderQualifier.createBottom(), line, arr, template);
            arr = this.addCheckBorder(arr, mod.tryGetTop(), BorderQualifier.createTop(), line, arr, template);
            arr = this.addCheckBorder(arr, mod.tryGetCenter(), BorderQualifier.createVertInner(), line, arr, template);
            arr = this.addCheckBorder(arr, mod.tryGetMiddle(), BorderQualifier.createHorizInner(), line, arr, template);
            return arr;
        }
        
        /// <summary>
        /// A null line means the side is not touched and arr comes back as is. A line whose style
        /// is None switches the side off, built from the template and the fallback line; a solid,
        /// dashed, dotted or dot-dash line switches it on with that line itself. Any other line
        /// style throws the error from Err.errM, so a new line style must be added to this check
        /// before it can be used here.
        /// </summary>
        private BordersStyleArray addCheckBorder(BordersStyleArray arr, RSBorderLine lineOrNull, BorderQualifier resultBorderQualifier, RSBorderLine line, BordersStyleArray bStyleArray, BorderModifier modifier) {
            if (lineOrNull == null) {
                return arr;
            }
            LineStyle lineStyle = lineOrNull.getLineStyle();
            if (lineStyle.isNone()) {
                return arr.add(StyleUtils.appendBorderModifer(modifier, resultBorderQualifier, false, line));
            }
            else {
                if (lineStyle.isSolid() || lineStyle.isDashed() || lineStyle.isDotted() || lineStyle.isDotdash()) {
                    return arr.add(StyleUtils.appendBorderModifer(null, resultBorderQualifier, true, lineOrNull));
                }
                else {
                    throw Err.errM(lineStyle);
                }
            }
        }
        
        /// change border line, sets the style for the current selection
        public virtual ExecuteCmd changeBorderLine(ELState els, BorderLineModify line) {
            BorderLine bCur = els.getBdStyle().getBdLine();
            BorderLine modified = modify(bCur, line);
            return ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetBdLine(modified)), null);
        }
        
        /// <summary>
        /// A border counts as enabled when each side covered by the qualifier equals the state's
        /// current border line, and the toggle sends the opposite. Example: qualifier outer, with
        /// left, right and top equal to the line but bottom null; isEnabled is false, so enable is
        /// true and the outer sides are sent with the line.
        /// </summary>
        public virtual ExecuteCmd toggleBorder(ELState els, BorderQualifier border) {
            BdStyle bd = els.getBdStyle();
            RSBorderLine line = StyleUtils.getBorderLine(els.getBdStyle().getBdLine());
            bool enable = !StyleLogic.isEnabled(bd, border);
            return this.changeBorder(els, border, enable, line);
        }
        
        /// <summary>
        /// Sends a one-entry border array built from the qualifier, the enable flag and the line.
        /// </summary>
        private ExecuteCmd changeBorder(ELState els, BorderQualifier border, bool enable, RSBorderLine line) {
            BorderModifier bm = StyleUtils.createBorderModifier(border, enable, line);
            return ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkApplyBorderStyle(els.getUserId(), BordersStyleArray.EMPTY.add(bm))));
        }
        
        /// <summary>
        /// This and the following align, margin, text-align, direction and vertical-align methods
        /// skip the caret check in modifyStyle and always send an apply-style command to the
        /// report.
        /// </summary>
        public virtual ExecuteCmd changeHAlign(ELState els, RSHAlign align) {
            LogicCmds noCmd = LogicCmds.EMPTY;
            return this.changeStyle(els, StyleUtils.mkHAlign(align), noCmd);
        }
        
        public virtual ExecuteCmd changeMargins(ELState els, MarginModify margin) {
            LogicCmds noCmd = LogicCmds.EMPTY;
            return this.changeStyle(els, StyleUtils.mkMargin(margin), noCmd);
        }
        
        public virtual ExecuteCmd changeTextAlign(ELState els, RSTextAlign align) {
            LogicCmds noCmd = LogicCmds.EMPTY;
            return this.changeStyle(els, StyleUtils.mkTextAlign(align), noCmd);
        }
        
        public virtual ExecuteCmd changeParDirection(ELState els, RSDirection dir) {
            LogicCmds noCmd = LogicCmds.EMPTY;
            return this.changeStyle(els, StyleUtils.mkParDirection(dir), noCmd);
        }
        
        public virtual ExecuteCmd changeVAlign(ELState els, RSVAlign align) {
            LogicCmds noCmd = LogicCmds.EMPTY;
            return this.changeStyle(els, StyleUtils.mkVAlign(align), noCmd);
        }
        
        /// <summary>
        /// Each helper returns null when its part is absent or empty, and the four null cases
        /// choose the remote command. Example: only a default size given gives just the
        /// change-default-size command; neither given gives an ExecuteCmd with no remote command.
        /// </summary>
        public virtual ExecuteCmd changeHTabSettings(ELState els, HTabSettingsModify tabSettings) {
            ReportCmd modHTabPos = this.trySetHTabPosUpdate(els, tabSettings.tryGetHTabPos());
            ReportCmd modHdefHTabSize = this.trySetHTabDefaultSize(els, tabSettings.tryGetDefHTabSize());
            bool addHTabPos = modHTabPos != null;
            bool addHdefHTabSize = modHdefHTabSize != null;
            ExecuteCmd eCmd = ExecuteCmd.create(LogicCmds.EMPTY, null);
            if (addHTabPos && addHdefHTabSize) {
                // The tab-position command comes first and the default-size command second in the
                // combination.
                ReportCmd combined = ReportCmd.mkCombine(modHTabPos, modHdefHTabSize);
                return eCmd.setRemoteCmd(RemoteCmd.createReportCmd(combined));
            }
            else {
                if (addHTabPos) {
                    return eCmd.setRemoteCmd(RemoteCmd.createReportCmd(modHTabPos));
                }
                else {
                    if (addHdefHTabSize) {
                        return eCmd.setRemoteCmd(RemoteCmd.createReportCmd(modHdefHTabSize));
                    }
                    else {
                        return eCmd;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns null when there is no modify object, or when it has neither positions to add nor
        /// positions to remove, so no apply-style command is built for an empty tab change.
        /// </summary>
        private ReportCmd trySetHTabPosUpdate(ELState els, HTabPosModify tabPosModOrNull) {
            if (tabPosModOrNull == null || tabPosModOrNull.tryGetPosToAdd() == null && tabPosModOrNull.tryGetPosToRemove() == null) {
                return null;
            }
            else {
                ELStyle style = StyleUtils.mkHTabPos(tabPosModOrNull);
                return ReportCmd.mkApplyStyle(els.getUserId(), style);
            }
        }
        
        /// <summary>
        /// A null size means the default tab size stays as it is.
        /// </summary>
        private ReportCmd trySetHTabDefaultSize(ELState els, Length sizeOrNull) {
            if (sizeOrNull == null) {
                return null;
            }
            else {
                return ReportCmd.mkChangeDefHTabSize(els.getUserId(), sizeOrNull);
            }
        }
        
        /// <summary>
        /// Unlike changeHTabSettings, this returns null whenever there is no tab-position modify,
        /// even if a default size is given, so the default size is only sent together with tab
        /// positions. It also does not test for empty add and remove lists.
        /// </summary>
        private ReportCmd tryGetHTabSettingsReportCmd(ELState els, HTabSettingsModify tabSettings) {
            Length hdefHTabSize = tabSettings.tryGetDefHTabSize();
            HTabPosModify tabPosMod = tabSettings.tryGetHTabPos();
            ReportCmd applyHTabPos = null;
            ReportCmd changeHdefHTabSizeCmd = null;
            ReportCmd tabSettingsCmd = null;
            if (tabPosMod != null) {
                ELStyle style = StyleUtils.mkHTabPos(tabPosMod);
                applyHTabPos = ReportCmd.mkApplyStyle(els.getUserId(), style);
                if (hdefHTabSize != null) {
                    changeHdefHTabSizeCmd = ReportCmd.mkChangeDefHTabSize(els.getUserId(), hdefHTabSize);
                    tabSettingsCmd = ReportCmd.mkCombine(applyHTabPos, changeHdefHTabSizeCmd);
                }
                else {
                    tabSettingsCmd = applyHTabPos;
                }
            }
            return tabSettingsCmd;
        }
        
        /// <summary>
        /// Two branches depend on whether a tab command exists. With one, alignment, border,
        /// margin, line spacing and indent are each combined onto it in that order. Without one,
        /// borders are not included, and alignment, margin, line spacing and indent are chained
        /// through getResultCmd; if none is present there is no remote command. Example: no tab
        /// command, with margin and indent given, gives the margin apply-style command combined
        /// with the indent one.
        /// </summary>
        public virtual ExecuteCmd changeParSettings(ELState els, ParSettingsModify parSettings) {
            ReportCmd resultCmdOrNull = null;
            ReportCmd HTabSettingsCmdOrNull = null;
            ReportCmd borderCmdOrNull = null;
            ReportCmd restCmdORNull = null;
            ELStyle style = null;
            bool noCmd = true;
            LogicCmds cmds = LogicCmds.EMPTY;
            // tryGetHTabSettingsReportCmd reads from this object without a null check, so
            // getHTabSettingsModify must return a non-null value here.
            HTabSettingsModify tabSettings = parSettings.getHTabSettingsModify();
            // Fallback line for border sides being switched off, as in modifyBorder.
            RSBorderLine defaultLine = Defaults.getDefaultLine();
            BorderModify borderModOrNull = parSettings.tryGetBorder();
            RSTextAlign alignOrNull = parSettings.tryGetAlignment();
            HTabSettingsCmdOrNull = this.tryGetHTabSettingsReportCmd(els, tabSettings);
            RSLineSpacing lineSpaceOrNull = parSettings.tryGetLineSpacing();
            RSTextIndent indentOrNull = parSettings.tryGetIndent();
            MarginModify marginOrNull = parSettings.tryGetMargin();
            // resultCmdOrNull starts as the tab command, so every combine in this branch has a
            // non-null left side.
            if (HTabSettingsCmdOrNull != null) {
                resultCmdOrNull = HTabSettingsCmdOrNull;
                if (alignOrNull != null) {
                    style = StyleUtils.mkTextAlign(alignOrNull);
                    borderCmdOrNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = ReportCmd.mkCombine(resultCmdOrNull, borderCmdOrNull);
                }
                if (borderModOrNull != null) {
                    borderCmdOrNull = this.getBorderCmd(els, defaultLine, borderModOrNull);
                    resultCmdOrNull = ReportCmd.mkCombine(resultCmdOrNull, borderCmdOrNull);
                }
                if (marginOrNull != null) {
                    style = StyleUtils.mkMargin(marginOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = ReportCmd.mkCombine(resultCmdOrNull, restCmdORNull);
                }
                if (lineSpaceOrNull != null) {
                    style = StyleUtils.mkLineSpace(lineSpaceOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = ReportCmd.mkCombine(resultCmdOrNull, restCmdORNull);
                }
                if (indentOrNull != null) {
                    style = StyleUtils.mkTextIndentation(indentOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = ReportCmd.mkCombine(resultCmdOrNull, restCmdORNull);
                }
            }
            else {
                // resultCmdOrNull starts null here, so getResultCmd makes the first present
                // setting the start of the chain.
                if (alignOrNull != null) {
                    style = StyleUtils.mkTextAlign(alignOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = this.getResultCmd(resultCmdOrNull, restCmdORNull);
                    noCmd = false;
                }
                if (marginOrNull != null) {
                    style = StyleUtils.mkMargin(marginOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = this.getResultCmd(resultCmdOrNull, restCmdORNull);
                    noCmd = false;
                }
                if (lineSpaceOrNull != null) {
                    style = StyleUtils.mkLineSpace(lineSpaceOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = this.getResultCmd(resultCmdOrNull, restCmdORNull);
                    noCmd = false;
                }
                if (indentOrNull != null) {
                    style = StyleUtils.mkTextIndentation(indentOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = this.getResultCmd(resultCmdOrNull, restCmdORNull);
                    noCmd = false;
                }
                // noCmd is still true only when alignment, margin, line spacing and indent were
                // all null.
                if (noCmd) {
                    return ExecuteCmd.create(cmds, null);
                }
            }
            // Reached with a non-null command, either from the tab branch or after at least one
            // setting in the other branch.
            return ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(resultCmdOrNull));
        }
        
        /// <summary>
        /// The first command starts the chain and later ones are combined onto it, so the combined
        /// order follows the call order.
        /// </summary>
        private ReportCmd getResultCmd(ReportCmd resultCmdOrNull, ReportCmd cmd) {
            if (resultCmdOrNull != null) {
                return ReportCmd.mkCombine(resultCmdOrNull, cmd);
            }
            else {
                return cmd;
            }
        }
        
        /// <summary>
        /// Wraps the border array built from mod, with line as the fallback line, in an
        /// apply-border-style command for the user.
        /// </summary>
        private ReportCmd getBorderCmd(ELState els, RSBorderLine line, BorderModify mod) {
            BordersStyleArray arr = this.getBorderStyleForModify(mod, line);
            ReportCmd cmd = ReportCmd.mkApplyBorderStyle(els.getUserId(), arr);
            ReportCmd borderCmdOrNull;
            borderCmdOrNull = cmd;
            return borderCmdOrNull;
        }
        
        /// inserts a HTab position to the current logical position
        public virtual ExecuteCmd insertHTabPos(ELState state, RSHTabPos tabPos) {
            RSHTabPosArray arr = RSHTabPosArray.EMPTY.add(tabPos);
            HTabSettingsModify tabSettings = HTabSettingsModify.create(null, HTabPosModify.create(arr, null));
            return changeHTabSettings(state, tabSettings);
        }
        
        /// removes a HTab position to the current logical position
        public virtual ExecuteCmd removeHTabPos(ELState state, long logPxValue) {
            LengthArray arr = LengthArray.EMPTY.add(LengthHelper.createLogPx(logPxValue));
            HTabPosToRemove toRemove = HTabPosToRemove.createElems(arr);
            HTabSettingsModify tabSettings = HTabSettingsModify.create(null, HTabPosModify.create(null, toRemove));
            return changeHTabSettings(state, tabSettings);
        }
        
        /// <summary>
        /// Only the font is merged; the other parts of style are kept and the other parts of mod
        /// are ignored.
        /// </summary>
        private static ELStyle modify(ELStyle style, ELStyle mod) {
            style = style.setFont(modifyFontOption(style.getFont(), mod.getFont()));
            return style;
        }
        
        /// <summary>
        /// A null field in mod means leave unchanged, and each non-null field replaces the one in
        /// style. Example: mod with bold true and font size set, all else null, keeps the color,
        /// font name and other fields of style and replaces bold and size.
        /// </summary>
        private static FontOption modifyFontOption(FontOption style, FontOption mod) {
            if (mod.tryGetBold() != null) {
                style = style.setBold(mod.tryGetBold());
            }
            if (mod.tryGetColor() != null) {
                style = style.setColor(mod.tryGetColor());
            }
            if (mod.tryGetBgColor() != null) {
                style = style.setBgColor(mod.tryGetBgColor());
            }
            if (mod.tryGetFontName() != null) {
                style = style.setFontName(mod.tryGetFontName());
            }
            if (mod.tryGetFontSize() != null) {
                style = style.setFontSize(mod.tryGetFontSize());
            }
            if (mod.tryGetDensity() != null) {
                style = style.setDensity(mod.tryGetDensity());
            }
            if (mod.tryGetItalic() != null) {
                style = style.setItalic(mod.tryGetItalic());
            }
            if (mod.tryGetStrike() != null) {
                style = style.setStrike(mod.tryGetStrike());
            }
            if (mod.tryGetSubSup() != null) {
                style = style.setSubSup(mod.tryGetSubSup());
            }
            if (mod.tryGetUnderline() != null) {
                style = style.setUnderline(mod.tryGetUnderline());
            }
            if (mod.tryGetShade() != null) {
                style = style.setShade(mod.tryGetShade());
            }
            return style;
        }
        
        /// <summary>
        /// Same rule as for fonts: color, line style and thickness are replaced only when mod gives
        /// them.
        /// </summary>
        private static BorderLine modify(BorderLine line, BorderLineModify mod) {
            if (mod.tryGetColor() != null) {
                line = line.setColor(mod.tryGetColor());
            }
            if (mod.tryGetLineStyle() != null) {
                line = line.setLineStyle(mod.tryGetLineStyle());
            }
            if (mod.tryGetThickness() != null) {
                line = line.setThickness(mod.tryGetThickness());
            }
            return line;
        }
        
        /// <summary>
        /// A side counts as set only when it exists and eq finds it equal to the reference line, so
        /// a side with another color or thickness counts as not set.
        /// </summary>
        private static bool correctBd(BorderLine bdOrNull, BorderLine style) {
            bool result;
            if (bdOrNull != null) {
                result = bdOrNull.eq(style);
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// all checks six sides, outer the four edges, inner the two inner lines, and a single
        /// qualifier its one side; none is true only when no side matches the line. Any other
        /// qualifier throws the error from LogicErr.err.
        /// </summary>
        private static bool isEnabled(BdStyle bd, BorderQualifier kind) {
            if (kind.isAll()) {
                return correctBd(bd.tryGetLeft(), bd.getBdLine()) && correctBd(bd.tryGetRight(), bd.getBdLine()) && correctBd(bd.tryGetBottom(), bd.getBdLine()) && correctBd(bd.tryGetTop(), bd.getBdLine()) && correctBd(bd.tryGetVertInner(), bd.getBdLine()) && correctBd(bd.tryGetHorizInner(), bd.getBdLine());
            }
            else {
                if (kind.isOuter()) {
                    return correctBd(bd.tryGetLeft(), bd.getBdLine()) && correctBd(bd.tryGetRight(), bd.getBdLine()) && correctBd(bd.tryGetBottom(), bd.getBdLine()) && correctBd(bd.tryGetTop(), bd.getBdLine());
                }
                else {
                    if (kind.isInner()) {
                        return correctBd(bd.tryGetVertInner(), bd.getBdLine()) && correctBd(bd.tryGetHorizInner(), bd.getBdLine());
                    }
                    else {
                        if (kind.isBottom()) {
                            return correctBd(bd.tryGetBottom(), bd.getBdLine());
                        }
                        else {
                            if (kind.isHorizInner()) {
                                return correctBd(bd.tryGetHorizInner(), bd.getBdLine());
                            }
                            else {
                                if (kind.isVertInner()) {
                                    return correctBd(bd.tryGetVertInner(), bd.getBdLine());
                                }
                                else {
                                    if (kind.isLeft()) {
                                        return correctBd(bd.tryGetLeft(), bd.getBdLine());
                                    }
                                    else {
                                        if (kind.isRight()) {
                                            return correctBd(bd.tryGetRight(), bd.getBdLine());
                                        }
                                        else {
                                            if (kind.isTop()) {
                                                return correctBd(bd.tryGetTop(), bd.getBdLine());
                                            }
                                            else {
                                                if (kind.isNone()) {
                                                    return !(correctBd(bd.tryGetLeft(), bd.getBdLine()) || correctBd(bd.tryGetRight(), bd.getBdLine()) || correctBd(bd.tryGetBottom(), bd.getBdLine()) || correctBd(bd.tryGetTop(), bd.getBdLine()) || correctBd(bd.tryGetVertInner(), bd.getBdLine()) || correctBd(bd.tryGetHorizInner(), bd.getBdLine()));
                                                }
                                                else {
                                                    throw LogicErr.err();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Lowers the font size by one unit through modifyFontSize.
        /// </summary>
        public virtual ExecuteCmd downFontSize(ELState els) {
            return modifyFontSize(els, -1);
        }
        
        /// <summary>
        /// Raises the font size by one unit through modifyFontSize.
        /// </summary>
        public virtual ExecuteCmd upFontSize(ELState els) {
            return modifyFontSize(els, 1);
        }
        
        /// <summary>
        /// When the state has no style or no font size, the style is read from the start of the
        /// selection through manip. The new size is the old value plus increase and is applied
        /// through modifyStyle, so a caret changes the local style and a selection is sent to the
        /// report. Example: size 1 with increase -1 gives 0, which is not above zero, so an empty
        /// command comes back and nothing changes.
        /// </summary>
        public virtual ExecuteCmd modifyFontSize(ELState els, double increase) {
            ELStyle style = els.getStyle();
            LogicCmds noCmd = LogicCmds.EMPTY;
            if (style == null || style.getFont().tryGetFontSize() == null) {
                style = StyleUtils.convertManipParStyle(manip.getStyleFromSelBeg(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els), FontStyleHelper.convert(els.getStyle())));
            }
            // The style must carry a font size at this point, since getValue is called on it.
            double newSize = style.getFont().tryGetFontSize().getValue() + increase;
            if (newSize > 0) {
                // The whole style with the new size is passed as the modification, not just the
                // size.
                style = style.setFont(style.getFont().setFontSize(style.getFont().tryGetFontSize().setValue(newSize)));
                return this.modifyStyle(els, style, noCmd);
            }
            else {
                return ExecuteCmd.create(noCmd, null);
            }
        }
        
        /// <summary>
        /// The new bold value is true unless the state's style has bold set to true; the style with
        /// that value is then applied through modifyStyle, so caret and selection are handled as
        /// for other font changes.
        /// </summary>
        public virtual ExecuteCmd toggleBold(ELState els) {
            LogicCmds noCmd = LogicCmds.EMPTY;
            ELStyle style = els.getStyle();
            bool newValue = style == null || style.getFont().tryGetBold() == null || !style.getFont().tryGetBold().booleanValue();
            style = style.setFont(style.getFont().setBold(new java.lang.Boolean(newValue)));
            return this.modifyStyle(els, style, noCmd);
        }
        
        /// <summary>
        /// Same rule as toggleBold, applied to italic.
        /// </summary>
        public virtual ExecuteCmd toggleItalic(ELState els) {
            ELStyle style = els.getStyle();
            LogicCmds noCmd = LogicCmds.EMPTY;
            bool newValue = style == null || style.getFont().tryGetItalic() == null || !style.getFont().tryGetItalic().booleanValue();
            style = style.setFont(style.getFont().setItalic(new java.lang.Boolean(newValue)));
            return this.modifyStyle(els, style, noCmd);
        }
        
        /// <summary>
        /// An unset or none underline becomes single, and any other underline becomes none, so
        /// repeated toggles alternate between single and none.
        /// </summary>
        public virtual ExecuteCmd toggleUnderline(ELState els) {
            ELStyle style = els.getStyle();
            LogicCmds noCmd = LogicCmds.EMPTY;
            Underline newValue;
            if (style == null || style.getFont().tryGetUnderline() == null || style.getFont().tryGetUnderline().isNone()) {
                newValue = Underline.createSingle();
            }
            else {
                newValue = Underline.createNone();
            }
            style = style.setFont(style.getFont().setUnderline(newValue));
            return this.modifyStyle(els, style, noCmd);
        }
    }
}
