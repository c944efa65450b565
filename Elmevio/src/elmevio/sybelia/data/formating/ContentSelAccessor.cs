/*
 * Works out which conditional selections apply at the element currently reached while walking
 * through report content. An accessor holds the modifiers inherited from the parent, the modifier
 * list of the current content, the element position reached and the selection values. enterContent
 * and trimToElem do not change the accessor; they build a new one, and trimToElem only moves
 * forward. The getCurrent methods filter the current selections for the element at that position.
 * They hand the result to a table, grid, iter or paragraph accessor, or return a combined modifier
 * array for page breaks and charts.
 */
using elmevio.sybelia.common;
using elmevio.reportschema.document;
using ocean.common;
using java.util;
using elmevio.sybelia.data.types;

namespace elmevio.sybelia.data.formating
{
public class ContentSelAccessor {

    /// <summary>
    /// Modifiers inherited from the enclosing content; each getCurrent method passes them on,
    /// either as a separate argument or as the start of the returned list.
    /// </summary>
    private readonly RSContentModifierArray parentModif;
    /// <summary>
    /// Modifiers of the current content, possibly already reduced by trimToElem.
    /// </summary>
    private readonly RSContentModifierArray selections;
    /// <summary>
    /// Index of the element reached within the current content; the getCurrent filters compare
    /// selection positions against it.
    /// </summary>
    private readonly int elem;
    private readonly ExprValues selValues;
    
    public ContentSelAccessor(RSContentModifierArray parentModif, RSContentModifierArray selections, int elem, ExprValues selValues) {
        this.parentModif = parentModif;
        this.selections = selections;
        this.elem = elem;
        this.selValues = selValues;
    }

    /// <summary>
    /// Starts with no own selections at element 0; the given modifiers become the parent list.
    /// </summary>
    public static ContentSelAccessor create(RSContentModifierArray parent, ExprValues selValues) {
        return new ContentSelAccessor(parent, RSContentModifierArray.EMPTY, 0, selValues);
    }

    public static ContentSelAccessor createEmpty() {
        return new ContentSelAccessor(RSContentModifierArray.EMPTY, RSContentModifierArray.EMPTY, 0, ExprValues.EMPTY);
    }

    /// <summary>
    /// Swaps in the entered content's own modifiers and resets the position to 0, while the parent
    /// list and values stay as they were.
    /// </summary>
    public virtual ContentSelAccessor enterContent(RSContent content) {
        return new ContentSelAccessor(parentModif, content.getContentModifiers(), 0, selValues);
    }

    /**
     * forgets past
     */
    public virtual ContentSelAccessor trimToElem(int nr) {
        // Positions may only stay the same or grow; trimming to the current elem is allowed and
        // just reapplies the filter.
        if (nr < elem) {
            throw Err.err("Cannot trim to "+nr+", already further.");
        }
        // Keeps only selections that reach nr or beyond. For example, a normal selection ending at
        // position 2 survives a trim to 2 but is dropped by a trim to 3.
        RSContentModifierArray trimmedSelections = RSContentModifierArray.EMPTY;
        for (int i=0; i<selections.size(); i++) {
            if (isLater(selections.get(i).getSelection(), nr)) {
                trimmedSelections = trimmedSelections.add(selections.get(i));
            }
        }
        return new ContentSelAccessor(parentModif, trimmedSelections, nr, selValues);
    }

    /// <summary>
    /// True when the selection's position is at least i; for a normal selection its end position is
    /// compared, for the other kinds their single position.
    /// </summary>
    private static bool isLater(RSCondSel sel, int i) {
        if (sel.isGrid()) {
            return (sel.asGrid().getPos() < i) ? false : true;
        } else if (sel.isGridCells()) {
            return (sel.asGridCells().getPos() < i) ? false : true; 
        } else if (sel.isTable()) {
            return (sel.asTable().getPos() < i) ? false : true; 
        } else if (sel.isIter()) {
            return (sel.asIter().getPos() < i) ? false : true;
        } else if (sel.isNormal()) {
            return (sel.asNormal().getEnd().getPos() < i) ? false : true;
        } else {
            throw Err.err("Unknown variant");
        }
    }
    
    public virtual TableSelAccessor getCurrentTableSelAccessor(RSTable table) {
        RSContentModifierArray tableSelectionsList = RSContentModifierArray.EMPTY;
        
        // The loop index is passed along so the whole modifier at that index is added, not just
        // its selection.
        for (int i=0; i<selections.size(); i++) {
            RSCondSel sel = selections.get(i).getSelection();
            tableSelectionsList = 
                addTableSelection(tableSelectionsList, sel, i);
        }
        
        return TableSelAccessor.create(parentModif, tableSelectionsList, elem, selValues);
    }

    /**
     * The table accepts only table, normal sels
     */
    private RSContentModifierArray addTableSelection(RSContentModifierArray result, RSCondSel sel, int pos) {
        // A table selection counts only if it sits on exactly the current element. A normal
        // selection counts if it began at or before it; its end is not checked here, since
        // selections ending earlier are removed only by trimToElem.
        if (sel.isTable()) {
            RSTableCondSel t = sel.asTable();
            if (t.getPos() == elem) {
                result = result.add(selections.get(pos));
            }
        } else if (sel.isNormal()) {
            RSNormalCondSel normal = sel.asNormal();
            if (normal.getBegin().getPos() <= elem) {
                result = result.add(selections.get(pos));
            }
        } else if (sel.isGrid() || sel.isGridCells() || sel.isIter()) {
            /// ignore selection
        } else {
            // Any variant outside the five known kinds throws, carrying the selection.
            throw Err.errM(sel);
        }
        return result;
    }
    
    public virtual GridSelAccessor getCurrentGridSelAccessor(RSGrid grid) {
        RSContentModifierArray gridSelectionsList = RSContentModifierArray.EMPTY;
        // The parent modifiers go to the grid accessor as a separate first argument rather than
        // being merged into the grid list.
        RSContentModifierArray gridCellsSelectionsList = parentModif;
        
        for (int i=0; i<selections.size(); i++) {
            RSCondSel sel = selections.get(i).getSelection();
            gridSelectionsList = 
                addGridSelection(gridSelectionsList, sel, i);
        }
        
        return GridSelAccessor.create(gridCellsSelectionsList, gridSelectionsList, elem, selValues);
    }
    
    /// <summary>
    /// Grid and grid-cells selections both qualify when positioned on the current element, and both
    /// land in the same list together with normal selections that have begun.
    /// </summary>
    private RSContentModifierArray addGridSelection(RSContentModifierArray result, RSCondSel sel, int gridPos) {
        if (sel.isGrid()) {
            RSGridCondSel grid = sel.asGrid();
            if (grid.getPos() == elem) {
                result = result.add(selections.get(gridPos));
            }
        } else if (sel.isGridCells()) {
            RSGridCondSel grid = sel.asGridCells();
            if (grid.getPos() == elem) {
                result = result.add(selections.get(gridPos));
            }
        } else if (sel.isNormal()) {
            RSNormalCondSel normalGrid = sel.asNormal();
            if (normalGrid.getBegin().getPos() <= elem) {
                result = result.add(selections.get(gridPos));
            }
        } else if (sel.isIter() || sel.isTable()) {
            // ignore selection
        } else {
            throw Err.errM(sel);
        }
        return result;
    }
    
    public virtual IterSelAccessor getCurrentIterSelAccessor(RSIter iter) {
        RSContentModifierArray iterSelectionsList = RSContentModifierArray.EMPTY;
        // As with grids, the parent modifiers are passed separately from the filtered iter list.
        RSContentModifierArray gridCellsSelectionsList = parentModif;
        
        for (int i=0; i<selections.size(); i++) {
            RSCondSel sel = selections.get(i).getSelection();
            iterSelectionsList = 
                addIterSelection(iterSelectionsList, sel, i);
        }
        
        return IterSelAccessor.create(gridCellsSelectionsList, iterSelectionsList, elem, selValues);
    }

    /**
     * The iter accepts only: iter, normal
     */
    private RSContentModifierArray addIterSelection(RSContentModifierArray result, RSCondSel sel, int pos) {
        // Only iter selections on this exact element and normal selections begun by it are kept;
        // the grid, grid-cells and table kinds are skipped.
        if (sel.isIter()) {
            RSIterCondSel iter = sel.asIter();
            if (iter.getPos() == elem) {
                result = result.add(selections.get(pos));
            }
        } else if (sel.isNormal()) {
            RSNormalCondSel normalIter = sel.asNormal();
            if (normalIter.getBegin().getPos() <= elem) {
                result = result.add(selections.get(pos));
            }
        } else if (sel.isGrid() || sel.isGridCells() || sel.isTable()) {
            // ignore selection
        } else {
            throw Err.errM(sel);
        }
        return result;
    }
    
    public virtual ParSelAccessor getCurrentParSelAccessor() {
        RSContentModifierArray gridCellsSelectionsList = RSContentModifierArray.EMPTY;
        
        for (int i=0; i<selections.size(); i++) {
            RSCondSel sel = selections.get(i).getSelection();
            // Non-normal kinds come back as null and are skipped. Unknown kinds throw inside the
            // helper.
            RSNormalCondSel normal = CondSelHelper.tryGetNormalSelection(sel);
            if (normal != null) {
                if(normal.getBegin().getPos() <= elem) {
                    gridCellsSelectionsList = gridCellsSelectionsList.add(selections.get(i));
                }
            }
        }
        
        // Paragraphs get the parent modifiers as a separate argument, unlike page breaks and
        // charts.
        return ParSelAccessor.create(parentModif, gridCellsSelectionsList, elem, selValues);
    }    
    
    public virtual RSContentModifierArray getCurrentPageBrModifiers() {
        // Starts from the parent modifiers, so the result lists inherited modifiers first and then
        // the normal selections that began at or before elem.
        RSContentModifierArray brSelectionsList = parentModif;
        
        for (int i=0; i<selections.size(); i++) {
            RSCondSel sel = selections.get(i).getSelection();
            RSNormalCondSel normal = CondSelHelper.tryGetNormalSelection(sel);
            if (normal != null) {
                if(normal.getBegin().getPos() <= elem) {
                    brSelectionsList = brSelectionsList.add(selections.get(i));
                }
            }
        }
        
        return brSelectionsList;
    }

    public virtual ExprValues getSelValues() {
        return selValues;
    }

    public virtual RSContentModifierArray getCurrentChartModifiers() {
        // Same filtering as for page breaks: parent modifiers followed by the normal selections
        // already begun.
        RSContentModifierArray chartModifiers = parentModif;
        
        for (int i=0; i<selections.size(); i++) {
            RSCondSel sel = selections.get(i).getSelection();
            RSNormalCondSel normal = CondSelHelper.tryGetNormalSelection(sel);
            if (normal != null) {
                if (normal.getBegin().getPos() <= elem) {
                    chartModifiers = chartModifiers.add(selections.get(i));
                }
            }
        }
        
        return chartModifiers;
    }

    public virtual RSContentModifierArray getParentModifiers() {
        return parentModif;
    }

}
}
