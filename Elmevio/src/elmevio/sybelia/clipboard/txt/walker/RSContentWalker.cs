/*
 * Walks report content element by element and appends its text to a shared StringBuffer. The
 * static walk enters the selection accessor for the content and builds one walker. Each element
 * gets the accessor trimmed to its index and is dispatched by kind to paragraph, table, grid,
 * iteration, page-break or chart handling. These create RSParWalker, RSTableWalker, RSGridWalker
 * or RSIterWalker over the same buffer and data. Elements whose modifiers have a hidden effect in
 * the current data write no text. Every element is followed by a newline, or by a tab when it is
 * the last element of content walked inside a table.
 */
using com.ms.vjsharp.lang;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.data.types;
using elmevio.reportschema.document;
using java.lang;

namespace elmevio.sybelia.clipboard.txt.walker {
public class RSContentWalker {

    /// <summary>
    /// inTable is false when RSReportWalker walks top-level content and true when cells and
    /// iteration bodies are walked.
    /// </summary>
    public static void walk(StringBuffer res, RSContent content, DataContext data, TextMetrics tm, ContentSelAccessor contSelAccess, bool inTable) {
        ContentSelAccessor selAcc;
        selAcc = contSelAccess.enterContent(content);
        RSContentWalker walker;
	    walker = new RSContentWalker(res, data, tm, selAcc, inTable);
	    walker.walk(content);
    }
    
	private readonly DataContext data;
	private readonly TextMetrics tm;
	private readonly StringBuffer txt;
	/// <summary>
	/// Not readonly because it is replaced at each element index, and the per-kind handlers take
	/// their sub-accessor from its current value.
	/// </summary>
	private ContentSelAccessor selAcc;
    private readonly bool inTable;
    
    private RSContentWalker(StringBuffer res, DataContext data, TextMetrics tm, ContentSelAccessor contSelAccess, bool inTable) {
		this.data = data;
		this.tm = tm;
	    this.selAcc = contSelAccess;
	    this.txt = res;
    	this.inTable = inTable;
	}
    
	private void walk(RSContent content) {
		this.walk(content.getElems());
	}
	
	private void walk(RSContentElems elems) {
		    for (int i = 0; i < elems.size(); ++i) {
		        selAcc = selAcc.trimToElem(i);
                bool tabEnd;
                // Example: content with three elements walked with inTable true ends elements 0
                // and 1 with "\n" and element 2 with "\t"; at top level all three end with "\n".
                tabEnd = (i == elems.size() - 1 && inTable);
				this.walk(elems.get(i), tabEnd);
		    }
		}
		
		private void walk(RSContentElem elem, bool tabEnd) {
			if (elem.isPar()) {
				this.walk(elem.asPar());
			} else if (elem.isTable()) {
				this.walk(elem.asTable());
			} else if (elem.isGrid()) {
				this.walk(elem.asGrid());
			} else if (elem.isIter()) {
				this.walk(elem.asIter());
			} else if (elem.isPageBr()) {
			    this.walkPageBr();
			} else if (elem.isChart()) {
				this.walk(elem.asChart());
			} else {
				throw SybeliaErr.err("inconsistent schema");
			}
			// The separator is written even when the element was hidden or produced no text, as
			// for charts.
			txt.append(tabEnd ? "\t" : "\n");
		}
		
		private void walkPageBr() {
		    if (!data.haveHiddenEfect(selAcc.getCurrentPageBrModifiers(), selAcc.getSelValues())) {
			    // A visible page break writes this newline and then the separator, so at top level
			    // it yields two newlines.
			    txt.append("\n");
			}
		}
		
		private void walk(RSPar par) {
		    ParSelAccessor parSelAccessor;
		    parSelAccessor = selAcc.getCurrentParSelAccessor();
			// The hidden check covers the whole paragraph; individual hidden elements are dealt
			// with inside RSParWalker.
			if (!data.haveHiddenEfect(parSelAccessor.getWholeElemModifiers(par), parSelAccessor.getSelValues())) {
		        RSParWalker parWalker;
			    parWalker = new RSParWalker(txt, data, tm, parSelAccessor);
				parWalker.walk(par);
			}
		}
		
		private void walk(RSTable table) {
		    TableSelAccessor tableSelAccessor;
		    tableSelAccessor = selAcc.getCurrentTableSelAccessor(table);
			if (!data.haveHiddenEfect(tableSelAccessor.getWholeElemModifiers(table), tableSelAccessor.getSelValues())) {
		        RSTableWalker tableWalker;
			    tableWalker = new RSTableWalker(txt, data, tm, tableSelAccessor);
                tableWalker.walk(table);
			}
		}
		
		private void walk(RSGrid grid) {
		    GridSelAccessor accessor;
		    // For grids and iterations the accessor's selection values are refreshed from the
		    // current data before the hidden check is made.
		    accessor = this.prepareSelector(grid, selAcc);
			if (!data.haveHiddenEfect(accessor.getWholeElemModifiers(grid), accessor.getSelValues())) {
		        RSGridWalker gridWalker;
			    gridWalker = new RSGridWalker(txt, data, tm, accessor);
                gridWalker.walk(grid);
			}
		}
		
		private GridSelAccessor prepareSelector(RSGrid grid, ContentSelAccessor sel) {
		    GridSelAccessor gridSelAccessor;
		    gridSelAccessor = sel.getCurrentGridSelAccessor(grid);
		    // All modifiers of the grid are evaluated in the current data context, and the results
		    // are stored as the accessor's selection values.
		    gridSelAccessor = gridSelAccessor.updateSelValues(data.getExprValues(gridSelAccessor.getAllModifiers()));
		    return gridSelAccessor;
		}
		
		private void walk(RSChart chart) {
		    if (!data.haveHiddenEfect(selAcc.getCurrentChartModifiers(), selAcc.getSelValues())) {
			    // Charts are not supported
			}
		}
		
		private void walk(RSIter iter) {
		    IterSelAccessor accessor;
		    accessor = this.prepareSelector(iter, selAcc);
			// An iteration is hidden by the modifiers of its parent, read through its own
			// accessor.
			if (!data.haveHiddenEfect(accessor.getParentModifiers(), accessor.getSelValues())) {
			    RSIterWalker iterWalker;
			    iterWalker = new RSIterWalker(txt, data, tm, accessor);
			    iterWalker.walk(iter);
			}
		}
		
		private IterSelAccessor prepareSelector(RSIter iter, ContentSelAccessor sel) {
		    IterSelAccessor iterSelAccessor;
		    iterSelAccessor = sel.getCurrentIterSelAccessor(iter);
		    iterSelAccessor = iterSelAccessor.updateSelValues(data.getExprValues(iterSelAccessor.getAllModifiers()));
		    return iterSelAccessor;
		}
		
} // class RSContentWalker

} // namespace
