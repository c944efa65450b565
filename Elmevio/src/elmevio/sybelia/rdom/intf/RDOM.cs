/*
 * Defines the node types of a render tree built over report schema objects, where most nodes
 * expose the schema element they wrap through getRS. Content nodes hold indexed content elements,
 * and each element is a paragraph, table, grid, iter, page break or chart, tested with is… and
 * reached with as…. Tables, grids and iters hand out their cells or iterations as further content
 * nodes, so the tree alternates content and element levels down to paragraph elements. Visibility
 * and formatting are decided per call from an RSContentModifierArray and ExprValues that the
 * caller passes in.
 */
namespace elmevio.sybelia.rdom.intf
{
	/// <summary>
	/// Root type
	/// </summary>
	public interface RDOM
	{
		/// <summary>
		/// Content node holding a sequence of content elements
		/// </summary>
		public interface ContentNode : RNode
		{
			/// <summary>
			/// getRS returns the wrapped RSContent; size and getElem give indexed access to its
			/// content elements.
			/// </summary>
			elmevio.reportschema.document.RSContent getRS();
			int size();
			RDOM.ContentElemNode getElem(int ix);
			RDOM.ContentElemNode getEmptyContentNode();
			elmevio.reportschema.selAndPtrs.RSReportContPtr getPtr();
			elmevio.reportschema.selAndPtrs.RSContentEdge tryGetEdge();
			/// <summary>
			/// Background colour lookup takes a ContentSelAccessor from the caller.
			/// </summary>
			elmevio.reportschema.@base.Color tryGetBgColor(elmevio.sybelia.data.formating.ContentSelAccessor contentSelAccessor);
			/// <summary>
			/// Evaluates a report Expr in this content's context to a string condition value.
			/// </summary>
			string getConditionValue(elmevio.reportschema.document.Expr expr);
		}

		/// <summary>
		/// Common interface for content element nodes - paragraphs, tables, grids, iters, page breaks and charts
		/// </summary>
		public interface ContentElemNode : RNode
		{
			elmevio.reportschema.document.RSContentElem getRS();
			/// <summary>
			/// The six is… tests match the six as… accessors one for one, covering paragraph,
			/// table, grid, iter, page break and chart.
			/// </summary>
			bool isPar();
			bool isTable();
			bool isGrid();
			bool isIter();
			bool isPageBr();
			bool isChart();
			RDOM.ParNode asPar();
			RDOM.TableNode asTable();
			RDOM.GridNode asGrid();
			RDOM.IterNode asIter();
			RDOM.PageBrNode asPageBr();
			RDOM.ChartNode asChart();
			RNode getChildNode();
			/// <summary>
			/// getParent gives the owning ContentNode and getContentPos an int position within it.
			/// </summary>
			RDOM.ContentNode getParent();
			int getContentPos();
			elmevio.reportschema.selAndPtrs.RSContentElemPtr getPtr();
		}

		/// <summary>
		/// Closed predicate hierarchy over the node kinds
		/// </summary>
		public interface RNodeVariant
		{
			/// <summary>
			/// getNode returns the wrapped RNode, and is…/as… pairs cover root, content, content
			/// element, paragraph, paragraph element, table, grid and iter; page breaks and charts
			/// have no pair here, so they are reached through ContentElemNode.
			/// </summary>
			RNode getNode();
			bool isRoot();
			RDOM.ReportRoot asRoot();
			bool isContent();
			RDOM.ContentNode asContent();
			bool isContentElem();
			RDOM.ContentElemNode asContentElem();
			bool isPar();
			RDOM.ParNode asPar();
			bool isParElem();
			RDOM.ParElemNode asParElem();
			bool isTable();
			RDOM.TableNode asTable();
			bool isGrid();
			RDOM.GridNode asGrid();
			bool isIter();
			RDOM.IterNode asIter();
		}

		/// <summary>
		/// Implemented by report root node and template root node
		/// </summary>
		public interface ReportRoot : RNode
		{
			elmevio.reportschema.document.ReportSchema getRS();
			RDOM.ContentNode getContent();
			/// <summary>
			/// Header and footer lookups are keyed by a HeadersPtr kind, and hasHeaders answers for
			/// one kind.
			/// </summary>
			RDOM.ContentNode tryGetHeader(elmevio.reportschema.selAndPtrs.HeadersPtr headersKind);
			RDOM.ContentNode tryGetFooter(elmevio.reportschema.selAndPtrs.HeadersPtr headersKind);
			bool hasHeaders(elmevio.reportschema.selAndPtrs.HeadersPtr headersKind);
		}

		/// <summary>
		/// Paragraph specific interface
		/// </summary>
		public interface ParNode : RNode
		{
			elmevio.reportschema.document.RSPar getRS();
			RDOM.ContentElemNode getParent();
			bool isEmptyContentPar();
			/// <summary>
			/// size and getElem index the paragraph elements.
			/// </summary>
			int size();
			RDOM.ParElemNode getElem(int ix);
			/** Returns true when this node is equivalent (mixing special and normal) with node */
			bool eq(RDOM.ParNode node);
			int getHash();
			/// <summary>
			/// Visibility comes from the modifiers and their ExprValues, the same pair that
			/// TableNode, GridNode, IterNode, PageBrNode and ChartNode take.
			/// </summary>
			bool isHidden(elmevio.reportschema.document.RSContentModifierArray sel, elmevio.sybelia.data.types.ExprValues selValues);
			/// <summary>
			/// Applies modifiers to a base RSFont, using TextMetrics and ExprValues, and returns
			/// the resulting RSFont.
			/// </summary>
			elmevio.reportschema.document.RSFont modifyFont(elmevio.sybelia.common.TextMetrics tm, elmevio.reportschema.document.RSFont @base, elmevio.reportschema.document.RSContentModifierArray modifiers, elmevio.sybelia.data.types.ExprValues selValues);
		}

		/// <summary>
		/// Common interface for var and text par elems
		/// </summary>
		public interface ParElemNode : RNode
		{
			elmevio.reportschema.document.RSParElem getRS();
			/** Returns text of text parelem or value of expression for simple expression */
			/** null if none is avail */
			string tryGetText();
			/** Returns a text value for simple expressions for example - used in tests */
			string tryGetVarText();
			/// <summary>
			/// getParent and getParPos give the owning paragraph and this element's int position in
			/// it.
			/// </summary>
			RDOM.ParNode getParent();
			int getParPos();
			/// <summary>
			/// Text formatting returns FormattedParElems and takes a ParSelAccessor and a charPos,
			/// while getFormatedOther returns a single FormattedParElem computed from modifiers and
			/// ExprValues.
			/// </summary>
			elmevio.sybelia.data.types.FormattedParElems getFormatedText(elmevio.sybelia.common.TextMetrics tm, elmevio.sybelia.data.formating.ParSelAccessor sel, int charPos);
			elmevio.sybelia.data.types.FormattedParElem getFormatedOther(elmevio.sybelia.common.TextMetrics tm, elmevio.reportschema.document.RSContentModifierArray sel, elmevio.sybelia.data.types.ExprValues selValues);
		}

		/// <summary>
		/// Table specific interface
		/// </summary>
		public interface TableNode : RNode
		{
			elmevio.reportschema.document.RSTable getRS();
			int getNumCols();
			int getNumRows();
			/// <summary>
			/// getCell takes the column first, then the row; the bounds come from getNumCols and
			/// getNumRows.
			/// </summary>
			RDOM.ContentNode getCell(int col, int row);
			RDOM.ContentElemNode getParent();
			bool isHidden(elmevio.reportschema.document.RSContentModifierArray sel, elmevio.sybelia.data.types.ExprValues selValues);
		}

		/// <summary>
		/// Grid specific interface
		/// </summary>
		public interface GridNode : RNode
		{
			elmevio.reportschema.document.RSGrid getRS();
			int getNumCols();
			int getNumRows();
			bool hasHeader();
			/// <summary>
			/// Page header and footer tests take flags about the positions before the first row and
			/// after the last row.
			/// </summary>
			bool hasPageHeader(bool checkBeforeFirstRow);
			bool hasFooter();
			bool hasPageFooter(bool checkAfterLastRow);
			/// <summary>
			/// Detail cells are addressed by column and row, header and page-header cells by the
			/// row they precede, and footer and page-footer cells by the row they follow; the page
			/// variants also take lastFooterBeforeRow or lastFooterAfterRow.
			/// </summary>
			RDOM.ContentNode getDetailCell(int col, int row);
			RDOM.ContentNode getHeaderCell(int col, int beforeRow);
			RDOM.ContentNode getPageHeaderCell(int col, int beforeRow, int lastFooterBeforeRow);
			RDOM.ContentNode getFooterCell(int col, int afterRow);
			RDOM.ContentNode getPageFooterCell(int col, int afterRow, int lastFooterAfterRow);
			RDOM.ContentElemNode getParent();
			/// <summary>
			/// Two more getCell overloads address a cell by RSIterEdge, or by RSIterRow kind with a
			/// row index.
			/// </summary>
			RDOM.ContentNode getCell(int col, elmevio.reportschema.selAndPtrs.RSIterEdge row);
			RDOM.ContentNode getCell(int col, elmevio.reportschema.document.RSIterRow rowKind, int rowIx);
			/// <summary>
			/// Row getters return a whole row as a GridCellNode array and use the same row
			/// arguments as the cell getters.
			/// </summary>
			RDOM.GridCellNode[] getHeaderRow(int rowIx);
			RDOM.GridCellNode[] getPageHeaderRow(int rowIx, int lastFooterBeforeRow);
			RDOM.GridCellNode[] getDetailRow(int rowIx);
			RDOM.GridCellNode[] getFooterRow(int rowIx);
			RDOM.GridCellNode[] getPageFooterRow(int afterRow, int lastFooterAfterRow);
			/// <summary>
			/// Horizontal border lines for header, footer, page header and page footer, each
			/// returned as RSBorderLines.
			/// </summary>
			elmevio.reportschema.document.RSBorderLines getHeaderHBorders();
			elmevio.reportschema.document.RSBorderLines getFooterHBorders();
			elmevio.reportschema.document.RSBorderLines getPageHeaderHBorders();
			elmevio.reportschema.document.RSBorderLines getPageFooterHBorders();
			bool isHidden(elmevio.reportschema.document.RSContentModifierArray sel, elmevio.sybelia.data.types.ExprValues selValues);
			/// <summary>
			/// Produces ExprValues from modifiers, the type isHidden takes as selValues.
			/// </summary>
			elmevio.sybelia.data.types.ExprValues getExprValues(elmevio.reportschema.document.RSContentModifierArray modifiers);
		}

		/// <summary>
		/// Grid cell specific interface
		/// </summary>
		public interface GridCellNode
		{
			/// <summary>
			/// GridCellNode does not extend RNode; it gives a cell's edge, margin, vertical
			/// alignment, content, border and header and footer horizontal borders.
			/// </summary>
			elmevio.reportschema.selAndPtrs.RSGridEdge getEdge();
			elmevio.reportschema.document.RSMargin getMargin();
			elmevio.reportschema.document.RSVAlign getVAlign();
			RDOM.ContentNode getContent();
			elmevio.reportschema.document.RSGridBorder getBorder();
			elmevio.reportschema.document.RSBorderLines getHeaderHBorders();
			elmevio.reportschema.document.RSBorderLines getFooterHBorders();
			/// <summary>
			/// Cell background colour lookup needs a GridSelAccessor from the caller.
			/// </summary>
			elmevio.reportschema.@base.Color getCellBgColor(elmevio.sybelia.data.formating.GridSelAccessor sel);
		}

		/// <summary>
		/// Iter specific interface
		/// </summary>
		public interface IterNode : RNode
		{
			elmevio.reportschema.document.RSIter getRS();
			/// <summary>
			/// getIter picks one iteration's content by RSIterEdge rather than by an int index
			/// within getNumIters.
			/// </summary>
			int getNumIters();
			RDOM.ContentNode getIter(elmevio.reportschema.selAndPtrs.RSIterEdge edge);
			RDOM.ContentElemNode getParent();
			bool hasHeader();
			bool hasPageHeader();
			bool hasFooter();
			bool hasPageFooter();
			/// <summary>
			/// Always-flags for page header and footer, queried separately from hasPageHeader and
			/// hasPageFooter.
			/// </summary>
			bool isPageHeaderAlways();
			bool isPageFooterAlways();
			bool isHidden(elmevio.reportschema.document.RSContentModifierArray sel, elmevio.sybelia.data.types.ExprValues selValues);
			/// <summary>
			/// Produces ExprValues from modifiers, the type isHidden takes as selValues.
			/// </summary>
			elmevio.sybelia.data.types.ExprValues getExprValues(elmevio.reportschema.document.RSContentModifierArray modifiers);
		}

		/// <summary>
		/// Page break specific interface
		/// </summary>
		public interface PageBrNode : RNode
		{
			/// <summary>
			/// Page breaks expose only a parent and a visibility test, with no getRS.
			/// </summary>
			RDOM.ContentElemNode getParent();
			bool isHidden(elmevio.reportschema.document.RSContentModifierArray sel, elmevio.sybelia.data.types.ExprValues selValues);
		}

		/// <summary>
		/// Chart specific interface
		/// </summary>
		public interface ChartNode : RNode
		{
			elmevio.reportschema.document.RSChart getRS();
			/// <summary>
			/// getData returns the chart's ChartDataOpt; isHidden names its modifier argument
			/// currentChartModifiers.
			/// </summary>
			elmevio.sybelia.chart.intf.types.desc.ChartDataOpt getData();
			RDOM.ContentElemNode getParent();
			bool isHidden(elmevio.reportschema.document.RSContentModifierArray currentChartModifiers, elmevio.sybelia.data.types.ExprValues selValues);
		}
	}
}
