/*
 * Builds the right-click context menu for the current editor state and selection.
 * updateContextAction reads the report schema, the expression under the selection and several
 * ManipInfo capability checks. It then appends sections in a fixed order: edit, insert, format,
 * expand, grid expression and group-by, chart, grid-to-chart and anchor. Each private helper takes
 * the growing ActionArray and returns the array to keep, so every result is reassigned. Selections
 * are split into caret versus non-caret, and unexpected selection, expression or chart-element
 * kinds raise Err errors instead of producing a menu.
 */
using ocean.common;

using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using elmevio.odl.intf.types.query;
using elmevio.ufn;
using elmevio.ufn.intf.types;
using elmevio.logic.intf.types;
using elmevio.logic.common;
using elmevio.logic.reportinfo;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.sybelia.intf.types;
using elmevio.manip.intf.types;

namespace elmevio.logic.impl
{
    public class ContextMenuUpdater
    {
        // P O L I C Y   F I E L D S 
        private readonly ERSchema erSchema;
        /// <summary>
        /// ManipInfo answers the capability questions about the selection (inside grid, table or
        /// chart, grouping, conversion) and supplies expression info; the ERSchema is passed to it
        /// and to UFN extraction.
        /// </summary>
        private readonly ManipInfo manip;
    
        public ContextMenuUpdater(ERSchema erSchema, ManipInfo manip) 
        { // P O L   C T O R   S T A R T
            this.erSchema = erSchema; this.manip = manip;
        } // P O L   C T O R   E N D   U G

// context action = actions for right mouse button click
// edit :
//      cut 
//      copy
//      paste
// insert :
//      row table or grid
//      column table or grid
// format :
//      font (style)
//      tables borders (edges)


        public virtual ContextAction updateContextAction(ELState els, RSSel sel,ReportWithData rd)
        {
            // actions independent of selection and context:
            ActionArray actions = ActionArray.EMPTY;

            ReportSchema rs = ELStateHelper.getReport(els);
            // The expression option is computed once and reused by the edit, format and expression
            // sections; isFormatExpr and isValid throw for option kinds other than None or Expr.
            ExprOption exprOpt = this.manip.getExprInfo(erSchema, rs,sel);
            
            EntityStack entityStack = els.getReportLState().getEntityStack();
            // A caret counts as no selection; normal, grid, table and iter selections count as a
            // selection, and any other kind throws from isCaret.
            bool selection = !isCaret(sel);
            bool formatExpr = isFormatExpr(exprOpt);
            // Adding a group item by expression and removing one both unlock the extended group-by
            // entries, so the two results are ORed when passed to addExprMenu below.
            bool extendedAddGroup = manip.canAddGroupItemByExpr(rs, sel);

            bool removeGroup = manip.canRemoveGroupItem(rs, sel);
            bool canUnGroup = manip.canUngroup(rs, sel);

            // The order of these calls is the order the menu shows; the edit section opens the
            // menu with no separator, and later sections add their own separator when they
            // contribute.
            actions = addEditMenu(els, sel, actions, exprOpt);
            
            actions = addInsertMenu(els, actions, manip.isInsideGrid(sel), manip.isInsideTable(sel));
            
            actions = addFormatMenu(actions,manip.isInsideGrid(sel), manip.isInsideTable(sel), selection, formatExpr, els.getActionsEnabled().getIsImage());

            // Expand and Expand Inner appear only for a real selection, not a caret.
            if(selection) {
				actions = actions.add(MouseContextAction.create(true,MouseContextActionType.createSeparator()));
				actions = actions.add(MouseContextAction.create(true,MouseContextActionType.createExpand()));
				actions = actions.add(MouseContextAction.create(true,MouseContextActionType.createExpandInner()));
			}

            actions = this.addExprMenu(actions
                , selection
                , manip.isGridSelected(sel)
                , manip.isInsideSomeGrid(sel)
                , isValid(exprOpt, entityStack)
                , isNormal(sel)
                , els.getActionsEnabled()
                , extendedAddGroup || removeGroup, canUnGroup);
            
            // The chart, grid-to-chart and anchor checks use the report from rd, not the schema rs
            // fetched above; each adds its items after a separator.
            if(manip.isInsideChart(sel ,rd.getReport())) {
                actions = addChartMenu(els, sel, actions);
            }
            
            if(manip.canChangeIntoChart(sel, rd.getReport())) {
                actions = actions.add(MouseContextAction.create(true,MouseContextActionType.createSeparator()));
                actions = actions.add(MouseContextAction.create(true,MouseContextActionType.createChangeGridIntoChart()));
            }

            if(manip.canEditAnchor(sel, rd.getReport())) {
                actions = actions.add(MouseContextAction.create(true,MouseContextActionType.createSeparator()));
                actions = actions.add(MouseContextAction.create(true,MouseContextActionType.createEditAnchor()));
            }

            // The returned flag is true for any non-caret selection.
            return ContextAction.create(!isCaret(sel) , actions);
        }
        
        /// <summary>
        /// Contributes nothing unless a grid is selected or the selection lies in some grid.
        /// Example: a caret in a selected grid that also counts as inside some grid gives a
        /// separator; Sort Order, Filter and Filter For Expression flagged true, since a caret is
        /// not normal; the Group By submenu; then a separator, Add UFN Expression flagged by
        /// isValidExpr, and Functions flagged by normal.
        /// </summary>
        private ActionArray addExprMenu (ActionArray actionArray
                , bool selection, bool isGridSelected
                , bool isInsideSumeGrid, bool isValidExpr, bool normal, ActionsEnabled actionsEnabled
                , bool extendedAddGroup
                , bool canUnGroup 
            ) {
            if(isGridSelected || isInsideSumeGrid) {
                actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createSeparator()));
                if(isGridSelected) {
                    // The three sort and filter entries get a false flag only for a normal
                    // selection.
                    actionArray = actionArray.add(MouseContextAction.create(!normal, MouseContextActionType.createSortOrder()));
                    actionArray = actionArray.add(MouseContextAction.create(!normal, MouseContextActionType.createFilter()));
                    actionArray = actionArray.add(MouseContextAction.create(!normal, MouseContextActionType.createFilterForExp()));
                }
                if(isInsideSumeGrid) {
                    actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createGroupBy(createGroupByContextAction(selection, extendedAddGroup, canUnGroup))));
                }
                
                // The UFN expression and Functions entries appear only for a caret inside a
                // selected grid.
                if(!selection) {
                    if(isGridSelected) {
                        actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createSeparator()));
                        actionArray = actionArray.add(MouseContextAction.create(isValidExpr, MouseContextActionType.createAddUFNExpr()));
                        actionArray = actionArray.add(MouseContextAction.create(normal, MouseContextActionType.createFunctions()));
                    }
                }
            }            
            return actionArray;
        }
        
        /// <summary>
        /// Example: a caret with extendedAddGroup and canUnGroup gives Expr, Rel and Dialog, a
        /// separator, Add Item, Add Rel Item and Remove, then a separator and UnGroup. A selection
        /// with neither flag gives only Add Multi Groups and Dialog.
        /// </summary>
        private GroupByContextAction createGroupByContextAction(bool selection, bool extendedAddGroup, bool canUnGroup)
        {
             GroupByContextAction actions = GroupByContextAction.EMPTY;            
             if (selection) {
                 actions = actions.add(GroupByContextActionType.createAddMultiGroups());
                 actions = actions.add(GroupByContextActionType.createGroupByDialog());                 
             } else {
                 actions = actions.add(GroupByContextActionType.createGroupByExpr());
                 actions = actions.add(GroupByContextActionType.createGroupByRel());
                 actions = actions.add(GroupByContextActionType.createGroupByDialog());
                              
                 // extendedAddGroup is the OR of the add-by-expression and remove checks, so all
                 // three item entries are listed when either check holds.
                 if(extendedAddGroup) {
                     actions = actions.add(GroupByContextActionType.createSeparator());
                     actions = actions.add(GroupByContextActionType.createAddGroupItem());
                     actions = actions.add(GroupByContextActionType.createAddGroupByRelItem());
                     actions = actions.add(GroupByContextActionType.createRemoveGroupBy());
                 }
             }
             
             // UnGroup depends only on canUnGroup, not on caret versus selection.
             if(canUnGroup) {
                 actions = actions.add(GroupByContextActionType.createSeparator());
                 actions = actions.add(GroupByContextActionType.createUnGroup());
             }
             
            return actions;
        }
        
        /// <summary>
        /// imageResize comes from the image flag in the state's ActionsEnabled.
        /// </summary>
        private ActionArray addFormatMenu(ActionArray actionArray, bool insideGrid, bool insideTable, bool isSelection, bool formatExpr, bool imageResize) {
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createSeparator()));
            
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createFontStyle()));
            // Borders and margins apply only within a grid or table.
            if(insideGrid || insideTable) {
                actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createChangeBorders()));
                actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createChangeTableGridMargin()));
            }
            if(imageResize) {
                actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createImageResize()));
            }
            // Format Expression is listed only for a caret; its flag is true when the expression
            // under the caret is a plain Expr, and false for a base reference or no expression.
            if(!isSelection) {
                actionArray = actionArray.add(MouseContextAction.create(formatExpr, MouseContextActionType.createFormatExpr()));
            }
            
            return actionArray;
        }
        
        /// <summary>
        /// Returns the array unchanged outside grids and tables; a table gets Insert Row and Insert
        /// Column, while a grid gets Insert Column only.
        /// </summary>
        private ActionArray addInsertMenu(ELState els, ActionArray actionArray, bool insideGrid, bool insideTable) {
            if(!insideGrid && !insideTable) {
                return actionArray;
            } else {
                actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createSeparator()));
                if(insideTable) {
                    actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createInsertRow()));
                }
                actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createInsertCol()));
                
                return actionArray;
            }
        }

        private bool isCaret(RSSel sel)
        {
            // True only for a caret; normal, grid, table and iter give false, and any other
            // selection kind throws Err.errM, so callers rely on these five kinds.
            return sel.isCaret() ? true : (sel.isNormal() || sel.isGrid() || sel.isTable() || sel.isIter()) ? false : throw Err.errM(sel);
        }

        private ActionArray addEditMenu(ELState els, RSSel sel, ActionArray actionArray, ExprOption exprOpt) 
        {
            bool selection = isCaret(sel); // caret = not selection; !caret = selection!
            
            actionArray = actionArray.add(MouseContextAction.create(!selection, MouseContextActionType.createCut()));
            actionArray = actionArray.add(MouseContextAction.create(!selection, MouseContextActionType.createCopy()));
            // Paste is offered whatever the selection kind.
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createPaste()));
            
            return actionArray;
        }
        
        /// <summary>
        /// Unless it throws, lists the chart type, data and formatting editors first and Change
        /// Chart Into Grid last.
        /// </summary>
        private ActionArray addChartMenu(ELState els, RSSel sel, ActionArray actionArray) {
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createSeparator()));
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createEditChartType()));
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createEditChartData()));
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createEditChartFormatting()));

            // The chart element selection comes from the editor state and may refer to another
            // chart; it must be a chart element place or None, and any other kind throws.
            RSChartElemPtr el = ELStateHelper.getChartSelection(els);
            if (el.isChartElemPlace()) {
                // Element-specific entries apply only when the selected element belongs to the
                // chart under sel.
                if (manip.isPointingSameChart(sel, el.asChartElemPlace())) {
                    ChartElemPtr ptr = el.asChartElemPlace().getChartElemPtr();
                    // Borders and value ranges get no element entries; the listed element kinds
                    // get Chart Selection and Delete Element, and any other kind throws.
                    if (!ptr.isBorder() && !ptr.isValueRange()) {
                        if (ptr.isAxeX()||ptr.isAxeXLabel()||ptr.isAxeY()||ptr.isAxeYLabel()
                            ||ptr.isBackground()||ptr.isDataArea()||ptr.isHGridStyle()
                            ||ptr.isHGridWall()||ptr.isLegend()||ptr.isSerie()||ptr.isTitle()
                            ||ptr.isVGridStyle()||ptr.isVGridWall()
                            ||ptr.isXValueLabels()||ptr.isYValueLabels()) {
                            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createSeparator()));
                            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createChartSelection()));
                            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createDelChartElem()));
                        } else {
                            throw Err.errM(el);// switch incomplete
                        }
                    }
                }
            } else {
                if (!el.isNone()) {
                    throw Err.errM(el);
                }
            }
            
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createSeparator()));
            actionArray = actionArray.add(MouseContextAction.create(true, MouseContextActionType.createChangeChartIntoGrid()));
            
            return actionArray;
        }
    
        private bool isNormal(RSSel sel)
        {
            // Counterpart of isCaret: true only for a normal selection, false for caret, grid,
            // table and iter, and throws for any other kind.
            return sel.isNormal()?true:(sel.isCaret() || sel.isGrid() || sel.isTable() || sel.isIter())?false:throw Err.errM(sel);
        }
        
        private bool isFormatExpr(ExprOption expr) {
            // True for an Expr holder containing an Expr, false for a base reference or for no
            // expression; any other holder or option kind throws.
            return expr.isExpr() ? (expr.asExpr().getExpr().isExpr() ? true : expr.asExpr().getExpr().isBaseRef() ? false : throw Err.errM(expr.asExpr().getExpr())) : expr.isNone() ? false : throw Err.errM(expr);
        }
        
        private bool isValid(ExprOption exprOpt, EntityStack entityStack) {
            // Valid means the expression is a global expression with an id and UFNFactory can
            // extract a UFN from it in the option's environment and entity stack. None, base
            // references and local or error expressions are not valid.
            return exprOpt.isNone() 
                ? false
                : exprOpt.isExpr() ? (tryGetExpr(exprOpt.asExpr().getExpr()) == null 
                ? false
                : UFNFactory.create().tryExtract(erSchema, tryGetExpr(exprOpt.asExpr().getExpr()), exprOpt.asExpr().getEnv(), entityStack) != null)
                : throw Err.errM(exprOpt);
        }

        /// <summary>
        /// Returns the underlying ValueExpr only for a global expression carried with an id. Local
        /// and error kinds and base references yield null. An expression without an id throws, with
        /// Err.err for global, local or error forms and Err.errM otherwise.
        /// </summary>
        private ValueExpr tryGetExpr(ExprHolder holder) {
            if (holder.isExpr()) {
                Expr expr = holder.asExpr().getExpr();
                if (expr.isExprWithId()) {
                    ExprKind kind = expr.asExprWithId().getExpr();
                    if (kind.isGlobal()) {
                        return kind.asGlobal().getExpr().getExpr();
                    } else if (kind.isLocal() || kind.isError()) {
                        return null;
                    } else {
                        throw Err.errM(kind);
                    }
                } else {
                    if (expr.isGlobal() || expr.isLocal() || expr.isError()) {
                        throw Err.err();
                    }
                    throw Err.errM(expr);
                }
            } else if (holder.isBaseRef()) {
                return null;
            } else {
                throw Err.errM(holder);
            }
        }
    } // __CLASS__ ContextMenuUpdater
} // ns
