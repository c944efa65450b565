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
        
        private readonly ManipInfo manip;
        
        public StyleLogic(ManipInfo manip) {
            this.manip = manip;
        }
        
        /// modifies the style for the current selection
        public virtual ExecuteCmd modifyStyle(ELState els, StyleModify mod) {
            StyleLogic thisV = this;
            LogicCmds noCmd = LogicCmds.EMPTY;
            ELStyle converted = StyleUtils.convertStyleMod(mod);
            ExecuteCmd returnExpr_28 = thisV.modifyStyle(els, converted, noCmd);
            return returnExpr_28;
        }
        
        /// <summary>
        /// A caret selection is never sent remotely: the merged font style becomes the caret's
        /// local style. Any other selection goes to the report as an apply-style command.
        /// </summary>
        private ExecuteCmd modifyStyle(ELState els, ELStyle mod, LogicCmds cmds) {
            StyleLogic thisV = this;
            RSSel sel = getCurSel(els);
            if (sel.isCaret()) {
                ELStyle now = els.getStyle();
                // Only the font part of the modification is merged into the caret style; other
                // parts of mod are dropped here.
                ExecuteCmd returnExpr_31 = ExecuteCmd.create(cmds.add(LogicCmd.createSetStyle(modify(now, mod))), null);
                return returnExpr_31;
            }
            else {
                ExecuteCmd returnExpr_32 = thisV.changeStyle(els, mod, cmds);
                return returnExpr_32;
            }
        }
        
        private ExecuteCmd changeStyle(ELState els, ELStyle mod, LogicCmds cmds) {
            // The local commands pass through unchanged while the style travels remotely with the
            // user id, so the report applies it to that user's selection.
            ExecuteCmd returnExpr_38 = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(ReportCmd.mkApplyStyle(els.getUserId(), mod)));
            return returnExpr_38;
        }
        
        public virtual RSSel getCurSel(ELState els) {
            // The selection is read from the report data and caret position of the state, never
            // cached on this instance.
            RSSel returnExpr_41 = manip.getSel(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els));
            return returnExpr_41;
        }
        
        public virtual ExecuteCmd modifyBorder(ELState els, BorderModify mod) {
            StyleLogic thisV = this;
            // The default line is what a side cleared with style "none" carries; a visible side
            // carries its own line instead.
            RSBorderLine line = Defaults.getDefaultLine();
            BordersStyleArray arr = thisV.getBorderStyleForModify(mod, line);
            ExecuteCmd returnExpr_45 = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkApplyBorderStyle(els.getUserId(), arr)));
            return returnExpr_45;
        }
        
        /// <summary>
        /// Sides are added in the fixed order left, right, bottom, top, vertical inner, horizontal
        /// inner; sides whose getter gives null are skipped, so an all-null modify yields an empty
        /// array.
        /// </summary>
        private BordersStyleArray getBorderStyleForModify(BorderModify mod, RSBorderLine line) {
            StyleLogic thisV = this;
            BordersStyleArray arr = BordersStyleArray.EMPTY;
            BorderModifier template = BorderModifier.create(ManipBorderKind.create(null, null, null, null, null, null), line);
            arr = thisV.addCheckBorder(arr, mod.tryGetLeft(), BorderQualifier.createLeft(), line, arr, template);
            arr = thisV.addCheckBorder(arr, mod.tryGetRight(), BorderQualifier.createRight(), line, arr, template);
            arr = thisV.addCheckBorder(arr, mod.tryGetBottom(), BorderQualifier.createBottom(), line, arr, template);
            arr = thisV.addCheckBorder(arr, mod.tryGetTop(), BorderQualifier.createTop(), line, arr, template);
            arr = thisV.addCheckBorder(arr, mod.tryGetCenter(), BorderQualifier.createVertInner(), line, arr, template);
            arr = thisV.addCheckBorder(arr, mod.tryGetMiddle(), BorderQualifier.createHorizInner(), line, arr, template);
            BordersStyleArray returnExpr_60 = arr;
            return returnExpr_60;
        }
        
        /// <summary>
        /// bStyleArray is not read; arr is both the input and the base of the result.
        /// </summary>
        private BordersStyleArray addCheckBorder(BordersStyleArray arr, RSBorderLine lineOrNull, BorderQualifier resultBorderQualifier, RSBorderLine line, BordersStyleArray bStyleArray, BorderModifier modifier) {
            if (lineOrNull == null) {
                return arr;
            }
            LineStyle lineStyle = lineOrNull.getLineStyle();
            // A "none" style turns the side off and uses the shared template with the default
            // line, not the requested line.
            if (lineStyle.isNone()) {
                return arr.add(StyleUtils.appendBorderModifer(modifier, resultBorderQualifier, false, line));
            }
            else {
                // Only solid, dashed, dotted and dot-dash styles turn a side on; any other line
                // style throws rather than being ignored.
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
            // Only the local border-line setting changes; no remote command is sent, so existing
            // borders keep their lines until a later border command.
            BorderLine bCur = els.getBdStyle().getBdLine();
            BorderLine modified = modify(bCur, line);
            ExecuteCmd returnExpr_69 = ExecuteCmd.create(LogicCmds.EMPTY.add(LogicCmd.createSetBdLine(modified)), null);
            return returnExpr_69;
        }
        
        public virtual ExecuteCmd toggleBorder(ELState els, BorderQualifier border) {
            StyleLogic thisV = this;
            BdStyle bd = els.getBdStyle();
            // The line sent is built from the state's current border line, so toggling uses
            // whatever changeBorderLine last set.
            RSBorderLine line = StyleUtils.getBorderLine(els.getBdStyle().getBdLine());
            // A border counts as enabled only when every side it covers equals the current border
            // line; a side with a different line counts as off, so the toggle then enables it with
            // the current line.
            bool enable = !StyleLogic.isEnabled(bd, border);
            ExecuteCmd returnExpr_75 = thisV.changeBorder(els, border, enable, line);
            return returnExpr_75;
        }
        
        private ExecuteCmd changeBorder(ELState els, BorderQualifier border, bool enable, RSBorderLine line) {
            BorderModifier bm = StyleUtils.createBorderModifier(border, enable, line);
            ExecuteCmd returnExpr_81 = ExecuteCmd.create(LogicCmds.EMPTY, RemoteCmd.createReportCmd(ReportCmd.mkApplyBorderStyle(els.getUserId(), BordersStyleArray.EMPTY.add(bm))));
            return returnExpr_81;
        }
        
        /// <summary>
        /// Alignment, margin, direction and similar changes always go remote, even for a caret,
        /// unlike font changes in modifyStyle.
        /// </summary>
        public virtual ExecuteCmd changeHAlign(ELState els, RSHAlign align) {
            StyleLogic thisV = this;
            LogicCmds noCmd = LogicCmds.EMPTY;
            ExecuteCmd returnExpr_83 = thisV.changeStyle(els, StyleUtils.mkHAlign(align), noCmd);
            return returnExpr_83;
        }
        
        public virtual ExecuteCmd changeMargins(ELState els, MarginModify margin) {
            StyleLogic thisV = this;
            LogicCmds noCmd = LogicCmds.EMPTY;
            ExecuteCmd returnExpr_85 = thisV.changeStyle(els, StyleUtils.mkMargin(margin), noCmd);
            return returnExpr_85;
        }
        
        public virtual ExecuteCmd changeTextAlign(ELState els, RSTextAlign align) {
            StyleLogic thisV = this;
            LogicCmds noCmd = LogicCmds.EMPTY;
            ExecuteCmd returnExpr_87 = thisV.changeStyle(els, StyleUtils.mkTextAlign(align), noCmd);
            return returnExpr_87;
        }
        
        public virtual ExecuteCmd changeParDirection(ELState els, RSDirection dir) {
            StyleLogic thisV = this;
            LogicCmds noCmd = LogicCmds.EMPTY;
            ExecuteCmd returnExpr_89 = thisV.changeStyle(els, StyleUtils.mkParDirection(dir), noCmd);
            return returnExpr_89;
        }
        
        public virtual ExecuteCmd changeVAlign(ELState els, RSVAlign align) {
            StyleLogic thisV = this;
            LogicCmds noCmd = LogicCmds.EMPTY;
            ExecuteCmd returnExpr_91 = thisV.changeStyle(els, StyleUtils.mkVAlign(align), noCmd);
            return returnExpr_91;
        }
        
        /// <summary>
        /// Each part is sent only when present; with both present they are combined into one remote
        /// command, and with neither the result holds no remote command at all.
        /// </summary>
        public virtual ExecuteCmd changeHTabSettings(ELState els, HTabSettingsModify tabSettings) {
            StyleLogic thisV = this;
            ReportCmd modHTabPos = thisV.trySetHTabPosUpdate(els, tabSettings.tryGetHTabPos());
            ReportCmd modHdefHTabSize = thisV.trySetHTabDefaultSize(els, tabSettings.tryGetDefHTabSize());
            bool addHTabPos = modHTabPos != null;
            bool addHdefHTabSize = modHdefHTabSize != null;
            ExecuteCmd eCmd = ExecuteCmd.create(LogicCmds.EMPTY, null);
            if (addHTabPos && addHdefHTabSize) {
                ReportCmd combined = ReportCmd.mkCombine(modHTabPos, modHdefHTabSize);
                ExecuteCmd returnExpr_107 = eCmd.setRemoteCmd(RemoteCmd.createReportCmd(combined));
                return returnExpr_107;
            }
            else {
                if (addHTabPos) {
                    ExecuteCmd returnExpr_110 = eCmd.setRemoteCmd(RemoteCmd.createReportCmd(modHTabPos));
                    return returnExpr_110;
                }
                else {
                    if (addHdefHTabSize) {
                        ExecuteCmd returnExpr_112 = eCmd.setRemoteCmd(RemoteCmd.createReportCmd(modHdefHTabSize));
                        return returnExpr_112;
                    }
                    else {
                        ExecuteCmd returnExpr_113 = eCmd;
                        return returnExpr_113;
                    }
                }
            }
        }
        
        private ReportCmd trySetHTabPosUpdate(ELState els, HTabPosModify tabPosModOrNull) {
            // A position modify with neither additions nor removals counts as absent.
            if (tabPosModOrNull == null || tabPosModOrNull.tryGetPosToAdd() == null && tabPosModOrNull.tryGetPosToRemove() == null) {
                return null;
            }
            else {
                ELStyle style = StyleUtils.mkHTabPos(tabPosModOrNull);
                ReportCmd returnExpr_125 = ReportCmd.mkApplyStyle(els.getUserId(), style);
                return returnExpr_125;
            }
        }
        
        private ReportCmd trySetHTabDefaultSize(ELState els, Length sizeOrNull) {
            if (sizeOrNull == null) {
                return null;
            }
            else {
                ReportCmd returnExpr_133 = ReportCmd.mkChangeDefHTabSize(els.getUserId(), sizeOrNull);
                return returnExpr_133;
            }
        }
        
        /// <summary>
        /// This gives null when no tab positions are requested, even if a default tab size is; the
        /// size alone is then dropped.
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
            ReportCmd returnExpr_139 = tabSettingsCmd;
            return returnExpr_139;
        }
        
        /// <summary>
        /// With tab settings present, borders are also included; without them, the border modify is
        /// never sent.
        /// </summary>
        public virtual ExecuteCmd changeParSettings(ELState els, ParSettingsModify parSettings) {
            StyleLogic thisV = this;
            ReportCmd resultCmdOrNull = null;
            ReportCmd HTabSettingsCmdOrNull = null;
            ReportCmd borderCmdOrNull = null;
            ReportCmd restCmdORNull = null;
            ELStyle style = null;
            bool noCmd = true;
            LogicCmds cmds = LogicCmds.EMPTY;
            HTabSettingsModify tabSettings = parSettings.getHTabSettingsModify();
            RSBorderLine defaultLine = Defaults.getDefaultLine();
            BorderModify borderModOrNull = parSettings.tryGetBorder();
            RSTextAlign alignOrNull = parSettings.tryGetAlignment();
            // The tab command decides which branch runs below, so it must be built before the
            // other parts are combined.
            HTabSettingsCmdOrNull = thisV.tryGetHTabSettingsReportCmd(els, tabSettings);
            RSLineSpacing lineSpaceOrNull = parSettings.tryGetLineSpacing();
            RSTextIndent indentOrNull = parSettings.tryGetIndent();
            MarginModify marginOrNull = parSettings.tryGetMargin();
            // The tab command seeds the result, so every later part can be combined directly
            // without a null check.
            if (HTabSettingsCmdOrNull != null) {
                resultCmdOrNull = HTabSettingsCmdOrNull;
                if (alignOrNull != null) {
                    style = StyleUtils.mkTextAlign(alignOrNull);
                    borderCmdOrNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = ReportCmd.mkCombine(resultCmdOrNull, borderCmdOrNull);
                }
                if (borderModOrNull != null) {
                    borderCmdOrNull = thisV.getBorderCmd(els, defaultLine, borderModOrNull);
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
                // Here the result starts null; getResultCmd keeps the first part as is and
                // combines later ones onto it.
                if (alignOrNull != null) {
                    style = StyleUtils.mkTextAlign(alignOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = thisV.getResultCmd(resultCmdOrNull, restCmdORNull);
                    noCmd = false;
                }
                if (marginOrNull != null) {
                    style = StyleUtils.mkMargin(marginOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = thisV.getResultCmd(resultCmdOrNull, restCmdORNull);
                    noCmd = false;
                }
                if (lineSpaceOrNull != null) {
                    style = StyleUtils.mkLineSpace(lineSpaceOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = thisV.getResultCmd(resultCmdOrNull, restCmdORNull);
                    noCmd = false;
                }
                if (indentOrNull != null) {
                    style = StyleUtils.mkTextIndentation(indentOrNull);
                    restCmdORNull = ReportCmd.mkApplyStyle(els.getUserId(), style);
                    resultCmdOrNull = thisV.getResultCmd(resultCmdOrNull, restCmdORNull);
                    noCmd = false;
                }
                // Nothing requested yields only the local commands, with no remote command.
                if (noCmd) {
                    ExecuteCmd returnExpr_165 = ExecuteCmd.create(cmds, null);
                    return returnExpr_165;
                }
            }
            ExecuteCmd returnExpr_166 = ExecuteCmd.create(cmds, RemoteCmd.createReportCmd(resultCmdOrNull));
            return returnExpr_166;
        }
        
        /// <summary>
        /// Combining with a null accumulator is avoided; for parts a, b, c the result is
        /// combine(combine(a, b), c).
        /// </summary>
        private ReportCmd getResultCmd(ReportCmd resultCmdOrNull, ReportCmd cmd) {
            if (resultCmdOrNull != null) {
                ReportCmd returnExpr_175 = ReportCmd.mkCombine(resultCmdOrNull, cmd);
                return returnExpr_175;
            }
            else {
                ReportCmd returnExpr_176 = cmd;
                return returnExpr_176;
            }
        }
        
        private ReportCmd getBorderCmd(ELState els, RSBorderLine line, BorderModify mod) {
            StyleLogic thisV = this;
            BordersStyleArray arr = thisV.getBorderStyleForModify(mod, line);
            ReportCmd cmd = ReportCmd.mkApplyBorderStyle(els.getUserId(), arr);
            ReportCmd borderCmdOrNull;
            borderCmdOrNull = cmd;
            ReportCmd returnExpr_180 = borderCmdOrNull;
            return returnExpr_180;
        }
        
        /// inserts a HTab position to the current logical position
        public virtual ExecuteCmd insertHTabPos(ELState state, RSHTabPos tabPos) {
            RSHTabPosArray arr = RSHTabPosArray.EMPTY.add(tabPos);
            HTabSettingsModify tabSettings = HTabSettingsModify.create(null, HTabPosModify.create(arr, null));
            ExecuteCmd returnExpr_184 = changeHTabSettings(state, tabSettings);
            return returnExpr_184;
        }
        
        /// removes a HTab position to the current logical position
        public virtual ExecuteCmd removeHTabPos(ELState state, long logPxValue) {
            // The value is taken as logical pixels; the position removed is the one matching that
            // length.
            LengthArray arr = LengthArray.EMPTY.add(LengthHelper.createLogPx(logPxValue));
            HTabPosToRemove toRemove = HTabPosToRemove.createElems(arr);
            HTabSettingsModify tabSettings = HTabSettingsModify.create(null, HTabPosModify.create(null, toRemove));
            ExecuteCmd returnExpr_188 = changeHTabSettings(state, tabSettings);
            return returnExpr_188;
        }
        
        /// <summary>
        /// Only font fields of mod are applied; other style parts of mod are ignored.
        /// </summary>
        private static ELStyle modify(ELStyle style, ELStyle mod) {
            style = style.setFont(modifyFontOption(style.getFont(), mod.getFont()));
            ELStyle returnExpr_194 = style;
            return returnExpr_194;
        }
        
        /// <summary>
        /// Each non-null field of mod overwrites the same field of style; null fields keep style's
        /// value, so an all-null mod returns style unchanged.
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
            FontOption returnExpr_249 = style;
            return returnExpr_249;
        }
        
        /// <summary>
        /// Null fields of mod keep the current line's color, style or thickness.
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
            BorderLine returnExpr_266 = line;
            return returnExpr_266;
        }
        
        /// <summary>
        /// A missing side never matches, so it always counts as disabled.
        /// </summary>
        private static bool correctBd(BorderLine bdOrNull, BorderLine style) {
            bool returnExpr_271;
            if (bdOrNull != null) {
                returnExpr_271 = bdOrNull.eq(style);
            }
            else {
                returnExpr_271 = false;
            }
            return returnExpr_271;
        }
        
        private static bool isEnabled(BdStyle bd, BorderQualifier kind) {
            if (kind.isAll()) {
                bool returnExpr_275 = correctBd(bd.tryGetLeft(), bd.getBdLine()) && correctBd(bd.tryGetRight(), bd.getBdLine()) && correctBd(bd.tryGetBottom(), bd.getBdLine()) && correctBd(bd.tryGetTop(), bd.getBdLine()) && correctBd(bd.tryGetVertInner(), bd.getBdLine()) && correctBd(bd.tryGetHorizInner(), bd.getBdLine());
                return returnExpr_275;
            }
            else {
                if (kind.isOuter()) {
                    bool returnExpr_281 = correctBd(bd.tryGetLeft(), bd.getBdLine()) && correctBd(bd.tryGetRight(), bd.getBdLine()) && correctBd(bd.tryGetBottom(), bd.getBdLine()) && correctBd(bd.tryGetTop(), bd.getBdLine());
                    return returnExpr_281;
                }
                else {
                    if (kind.isInner()) {
                        bool returnExpr_284 = correctBd(bd.tryGetVertInner(), bd.getBdLine()) && correctBd(bd.tryGetHorizInner(), bd.getBdLine());
                        return returnExpr_284;
                    }
                    else {
                        if (kind.isBottom()) {
                            bool returnExpr_286 = correctBd(bd.tryGetBottom(), bd.getBdLine());
                            return returnExpr_286;
                        }
                        else {
                            if (kind.isHorizInner()) {
                                bool returnExpr_288 = correctBd(bd.tryGetHorizInner(), bd.getBdLine());
                                return returnExpr_288;
                            }
                            else {
                                if (kind.isVertInner()) {
                                    bool returnExpr_290 = correctBd(bd.tryGetVertInner(), bd.getBdLine());
                                    return returnExpr_290;
                                }
                                else {
                                    if (kind.isLeft()) {
                                        bool returnExpr_292 = correctBd(bd.tryGetLeft(), bd.getBdLine());
                                        return returnExpr_292;
                                    }
                                    else {
                                        if (kind.isRight()) {
                                            bool returnExpr_294 = correctBd(bd.tryGetRight(), bd.getBdLine());
                                            return returnExpr_294;
                                        }
                                        else {
                                            if (kind.isTop()) {
                                                bool returnExpr_296 = correctBd(bd.tryGetTop(), bd.getBdLine());
                                                return returnExpr_296;
                                            }
                                            else {
                                                // "None" is enabled only when no side at all matches
                                                // the current line.
                                                if (kind.isNone()) {
                                                    bool returnExpr_298 = !(correctBd(bd.tryGetLeft(), bd.getBdLine()) || correctBd(bd.tryGetRight(), bd.getBdLine()) || correctBd(bd.tryGetBottom(), bd.getBdLine()) || correctBd(bd.tryGetTop(), bd.getBdLine()) || correctBd(bd.tryGetVertInner(), bd.getBdLine()) || correctBd(bd.tryGetHorizInner(), bd.getBdLine()));
                                                    return returnExpr_298;
                                                }
                                                else {
                                                    // Any other qualifier kind is an error.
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
        
        public virtual ExecuteCmd downFontSize(ELState els) {
            ExecuteCmd returnExpr_301 = modifyFontSize(els, -1);
            return returnExpr_301;
        }
        
        public virtual ExecuteCmd upFontSize(ELState els) {
            ExecuteCmd returnExpr_303 = modifyFontSize(els, 1);
            return returnExpr_303;
        }
        
        public virtual ExecuteCmd modifyFontSize(ELState els, double increase) {
            StyleLogic thisV = this;
            ELStyle style = els.getStyle();
            LogicCmds noCmd = LogicCmds.EMPTY;
            // With no font size in the state, the size is read from the style at the selection
            // start so steps have a base.
            if (style == null || style.getFont().tryGetFontSize() == null) {
                style = StyleUtils.convertManipParStyle(manip.getStyleFromSelBeg(ELStateHelper.getReportWithData(els), ELStateHelper.getCaretPos(els), FontStyleHelper.convert(els.getStyle())));
            }
            // Example: size 10 with increase -1 gives 9; a result of 0 or less sends nothing, so
            // the size never reaches zero.
            double newSize = style.getFont().tryGetFontSize().getValue() + increase;
            if (newSize > 0) {
                style = style.setFont(style.getFont().setFontSize(style.getFont().tryGetFontSize().setValue(newSize)));
                // The whole style, now with the stepped size, is applied; for a caret only its
                // font part is merged.
                ExecuteCmd returnExpr_333 = thisV.modifyStyle(els, style, noCmd);
                return returnExpr_333;
            }
            else {
                ExecuteCmd returnExpr_334 = ExecuteCmd.create(noCmd, null);
                return returnExpr_334;
            }
        }
        
        public virtual ExecuteCmd toggleBold(ELState els) {
            StyleLogic thisV = this;
            LogicCmds noCmd = LogicCmds.EMPTY;
            ELStyle style = els.getStyle();
            // A missing or false value turns bold on; only an explicit true turns it off. A null
            // style reaches the next line, though, which calls into it.
            bool newValue = style == null || style.getFont().tryGetBold() == null || !style.getFont().tryGetBold().booleanValue();
            style = style.setFont(style.getFont().setBold(new java.lang.Boolean(newValue)));
            ExecuteCmd returnExpr_343 = thisV.modifyStyle(els, style, noCmd);
            return returnExpr_343;
        }
        
        public virtual ExecuteCmd toggleItalic(ELState els) {
            StyleLogic thisV = this;
            ELStyle style = els.getStyle();
            LogicCmds noCmd = LogicCmds.EMPTY;
            // A missing or false value turns italic on; only an explicit true turns it off.
            bool newValue = style == null || style.getFont().tryGetItalic() == null || !style.getFont().tryGetItalic().booleanValue();
            style = style.setFont(style.getFont().setItalic(new java.lang.Boolean(newValue)));
            ExecuteCmd returnExpr_353 = thisV.modifyStyle(els, style, noCmd);
            return returnExpr_353;
        }
        
        public virtual ExecuteCmd toggleUnderline(ELState els) {
            StyleLogic thisV = this;
            ELStyle style = els.getStyle();
            LogicCmds noCmd = LogicCmds.EMPTY;
            Underline newValue;
            // A missing or "none" underline becomes single; any other kind, double included,
            // becomes none.
            if (style == null || style.getFont().tryGetUnderline() == null || style.getFont().tryGetUnderline().isNone()) {
                newValue = Underline.createSingle();
            }
            else {
                newValue = Underline.createNone();
            }
            style = style.setFont(style.getFont().setUnderline(newValue));
            ExecuteCmd returnExpr_363 = thisV.modifyStyle(els, style, noCmd);
            return returnExpr_363;
        }
    }
}
