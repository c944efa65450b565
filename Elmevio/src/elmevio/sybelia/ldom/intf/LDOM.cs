/*
 * Declares the view of a laid-out page as a tree of regions, and every region can reach its
 * LPageObj. The page gives body, header and footer ContentRegions, and a ContentRegion holds
 * indexed ContentElemRegions of six kinds, reached through paired isX/asX calls. Table cells, grid
 * cells and iteration elements lead back into nested ContentRegions, so the tree recurses.
 * Paragraphs and charts are TextRegions holding TextLineRegions and then LTokenObj tokens. Most
 * regions expose their layout record through getRgn and their RDOM node through getNode, and typed
 * getParent calls walk back up.
 */
using com.ms.vjsharp.cor;
using VChartRgn = elmevio.sybelia.chart.intf.types.doc.VChartRgn;
using Color = elmevio.reportschema.@base.Color;
using Rect = elmevio.sybelia.sybelia_doc.Rect;
using DelimitingSign = elmevio.sybelia.sybelia_doc.DelimitingSign;
using ContentElemRgn = elmevio.sybelia.sybelia_doc.RCElemRgn;
using ContentRgn = elmevio.sybelia.sybelia_doc.ContentRgn;
using GridRgn = elmevio.sybelia.sybelia_doc.GridRgn;
using IterElemRgn = elmevio.sybelia.sybelia_doc.IterElemRgn;
using IterRgn = elmevio.sybelia.sybelia_doc.IterRgn;
using PageBrRgn = elmevio.sybelia.sybelia_doc.PageBrRgn;
using ParRgn = elmevio.sybelia.sybelia_doc.ParRgn;
using RCElemRgn = elmevio.sybelia.sybelia_doc.RCElemRgn;
using TCellRgn = elmevio.sybelia.sybelia_doc.TCellRgn;
using TableRgn = elmevio.sybelia.sybelia_doc.TableRgn;
using GCellRgn = elmevio.sybelia.sybelia_doc.GCellRgn;
using TextLine = elmevio.sybelia.sybelia_doc.TextLine;
using LToken = elmevio.sybelia.sybelia_doc.LToken;
using ParSelAccessor = elmevio.sybelia.data.formating.ParSelAccessor;
using TextMetrics = elmevio.sybelia.common.TextMetrics;
using ChartNode = elmevio.sybelia.rdom.intf.RDOM.ChartNode;
using ContentElemNode = elmevio.sybelia.rdom.intf.RDOM.ContentElemNode;
using ContentNode = elmevio.sybelia.rdom.intf.RDOM.ContentNode;
using GridNode = elmevio.sybelia.rdom.intf.RDOM.GridNode;
using IterNode = elmevio.sybelia.rdom.intf.RDOM.IterNode;
using PageBrNode = elmevio.sybelia.rdom.intf.RDOM.PageBrNode;
using ParElemNode = elmevio.sybelia.rdom.intf.RDOM.ParElemNode;
using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;
using TableNode = elmevio.sybelia.rdom.intf.RDOM.TableNode;
using RSCaretElemPtr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
using RSGridEdge = elmevio.reportschema.selAndPtrs.RSGridEdge;
using ReportElemPtr = elmevio.reportschema.selAndPtrs.ReportElemPtr;
using Report = elmevio.sybelia.rdom.@base.Report;
using LPage = elmevio.sybelia.intf.types.LPage;
using RSMargin = elmevio.reportschema.document.RSMargin;
using RSPageOrient = elmevio.reportschema.document.RSPageOrient;
using Vector = java.util.Vector;

namespace elmevio.sybelia.ldom.intf
{
	
	[JavaInterface]
	public interface LDOM
	{
		/// <summary>
		/// ChartRegion derives from TextRegion, so it inherits getLine and the par/chart casts just
		/// as ParRegion does.
		/// </summary>
		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/TextRegion;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface ChartRegion:TextRegion
		{
			DelimitingSign getBeforeElemSign();
			DelimitingSign getAfterElemSign();
			/// <summary>
			/// The before/after DelimitingSign, the hidden flag and the VChartRgn are chart-only;
			/// ParRegion has no such members.
			/// </summary>
			int getContentPos();
			bool getIsHidden();
			VChartRgn getVChartRgn();
			ChartNode getNode();
		}

		/// <summary>
		/// Each isX here pairs with an asX that returns the typed region for one of six kinds:
		/// paragraph, table, grid, iteration, page break or chart.
		/// </summary>
		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface ContentElemRegion:Region
		{
			RCElemRgn getRgn();
			ContentElemNode getNode();
			ParRegion asPar();
			TableRegion asTable();
			GridRegion asGrid();
			IterRegion asIter();
			PageBrRegion asPageBr();
			ChartRegion asChart();
			
			bool isPar();
			bool isTable();
			bool isGrid();
			bool isIter();
			bool isPageBr();
			bool isChart();

			ContentRegion getParent();
			int getContentPos();
			/// <summary>
			/// Turns an RSCaretElemPtr, such as the one LTokenObj.locateCaret returns, into a full
			/// RSCaret.
			/// </summary>
			RSCaret mkCaret(RSCaretElemPtr ptr);
		}
			

		[JavaInterface]
		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		public interface ContentRegion:Region
		{
			ContentRgn getRgn();
			ContentNode getNode();
			/// <summary>
			/// Typed indexed access, alongside the untyped Region.tryGetChild(ix).
			/// </summary>
			ContentElemRegion getRegion(int ix);
		}

		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface GCellRegion:Region
		{
			GCellRgn getRgn();
			ContentRegion tryGetContent();
			GridRegion getParent();
			/// <summary>
			/// getEdge is the one member GCellRegion has that TCellRegion lacks.
			/// </summary>
			RSGridEdge getEdge();
			Color getBgColor();
		}
			
		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface GridRegion:Region
		{
			GridRgn getRgn();
			GridNode getNode();
			/// <summary>
			/// getCell(ix) on grids and tables is the typed route to cells, and both cell kinds
			/// then lead to a nested ContentRegion via tryGetContent.
			/// </summary>
			GCellRegion getCell(int ix);
			ContentElemRegion getParent();
		}

		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface IterElemRegion:Region
		{
			IterElemRgn getRgn();
			ContentRegion getContent();
			IterRegion getParent();
		}

		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface IterRegion:Region
		{
			IterRgn getRgn();
			IterNode getNode();
			IterElemRegion getRegion(int ix);
			ContentElemRegion getParent();
		}
		
		/// <summary>
		/// Pairs a page with a single ContentRegion, unlike LPageObj, which exposes body, header
		/// and footer separately.
		/// </summary>
		[JavaInterface]
		[JavaFlags(1545)]
		public interface LPageContent
		{
			LPageObj getPage();
			ContentRegion tryGetContent();
		}

		[JavaInterface]
		[JavaFlags(1545)]
		public interface LPageObj
		{
			LPage getLPage();
			ContentRegion getContent();
			/// <summary>
			/// Header and footer use try-prefixed getters while the body uses getContent.
			/// getContentNode picks a ContentNode by its ReportElemPtr kind.
			/// </summary>
			ContentRegion tryGetHeader();
			ContentRegion tryGetFooter();
			ContentNode getContentNode(ReportElemPtr kind);
			/// <returns> page height in pixels</returns>
			long getPageHeight();
			/// <returns> page width in pixels</returns>
			long getPageWidth();
			int getNumPages();
			int getPageNumber();
			Report getRdom();
			RSMargin getMargin();
			RSPageOrient getPageOrient();
		}

		/// <summary>
		/// The leaf of the tree: a token inside a TextLineRegion, with conversions between text
		/// offsets and x positions.
		/// </summary>
		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface LTokenObj:Region
		{
			LToken getToken();
			/// <summary> calculate x position within line according to the given offset within token</summary>
			/// <param name="textOffset">- (UTF-16) offset from the token start</param>
			/// <param name="tm">     - text metrics used for token rendering</param>
			/// <returns> x position relative to the left edge of text region (left margin of text block)
			/// </returns>
			long getTextX(int textOffset, TextMetrics tm);
			/// <summary>
			/// Goes the other way from getTextX: it takes an x and the same kind of TextMetrics and
			/// returns an RSCaretElemPtr.
			/// </summary>
			RSCaretElemPtr locateCaret(long x, TextMetrics tm);
			TextLineRegion getParent();
			ParElemNode tryGetParElemNode();
		}

		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface PageBrRegion:Region
		{
			PageBrRgn getRgn();
			PageBrNode getNode();
			ContentElemRegion getParent();
		}
		
		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/TextRegion;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface ParRegion:TextRegion
		{
			ParRgn getRgn();
			ParNode getNode();
		}
		
		/// <summary>
		/// Obtained from Region.asVariant, it covers thirteen kinds through paired isX/asX members,
		/// plus getRegion for the untyped view.
		/// </summary>
		[JavaInterface]
		[JavaFlags(1545)]
		public interface RegionVariant
		{
			Region getRegion();

			bool isContent();
			ContentRegion asContent();

			bool isContentElem();
			ContentElemRegion asContentElem();

			bool isPar();
			ParRegion asPar();

			bool isTable();
			TableRegion asTable();

			bool isTCell();
			TCellRegion asTCell();

			bool isGrid();
			GridRegion asGrid();

			bool isGCell();
			GCellRegion asGCell();

			bool isIter();
			IterRegion asIter();

			bool isIterElem();
			IterElemRegion asIterElem();

			bool isTextLine();
			TextLineRegion asTextLine();

			bool isLToken();
			LTokenObj asLToken();

			bool isPageBr();
			PageBrRegion asPageBr();

			bool isChart();
			ChartRegion asChart();
		}
		
		/// <summary>
		/// Has the same shape as GCellRegion, except that it has no getEdge and its parent is a
		/// TableRegion.
		/// </summary>
		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface TCellRegion:Region
		{
			TCellRgn getRgn();
			ContentRegion tryGetContent();
			TableRegion getParent();
			Color getBgColor();
		}
		
		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface TableRegion:Region
		{
			TableRgn getRgn();
			TableNode getNode();
			TCellRegion getCell(int ix);
			ContentElemRegion getParent();
		}

		[JavaInterfaces("1;elmevio/sybelia/ldom/intf/Region;")]
		[JavaFlags(1545)]
		[JavaInterface]
		public interface TextLineRegion:Region
		{
			TextLine getRgn();
			/// <summary>
			/// Rects are relative to the parent. A token rect at x 5 in a line at x 0 inside a
			/// paragraph at x 40 therefore lies at x 45 relative to the paragraph's own parent.
			/// </summary>
			LTokenObj getToken(int ix);
			TextRegion getParent();
		}
	}
}
