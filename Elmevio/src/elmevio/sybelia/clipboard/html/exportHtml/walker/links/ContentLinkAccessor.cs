/*
 * Turns one content's list of links into views keyed by element position. These views are
 * whole-element index ranges, paragraph links, table links and grid links. Each builder scans
 * every link, keeps those that apply to the element at elemPos, and wraps the result in the
 * matching accessor. Every LinkData produced carries the same contentPtr.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.common;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links
{
	public class ContentLinkAccessor
	{
		private readonly RSContentLinks links;
		private readonly RSReportContPtr contentPtr;

        public static ContentLinkAccessor create(RSContentLinks links, RSReportContPtr contentPtr)
		{
			links = getValidLinks(links);
			return new ContentLinkAccessor(links, contentPtr);
		}

		private static RSContentLinks getValidLinks(RSContentLinks links) 
		{
			return links;
		}

		private ContentLinkAccessor(RSContentLinks links, RSReportContPtr contentPtr) {
			this.links = links;
			this.contentPtr = contentPtr;
		}
		
		/// <summary>
		/// Builds index ranges of elements that a normal selection covers completely; non-normal
		/// selections contribute nothing.
		/// </summary>
		public virtual ElemsLinks wholeLinkRanges() {
			ElemsLinks result = ElemsLinks.EMPTY;
			for (int i = 0; i < links.size(); i++) {
				RSContentLink link = links.get(i);
				RSNormalCondSel normalSel = CondSelHelper.tryAsNormal(link.getSelection());
				if (normalSel != null) 
				{
					// Begin and end pointers sit inside their elements, so those two elements are
					// only partly covered and are excluded. A chart pointer selects its element
					// whole, so it is included. Example: begin 2 and end 6 give 3..5; with a chart
					// begin they give 2..5.
					int firstElemIx = normalSel.getBegin().getPos() + 1;
					int lastElemIx = normalSel.getEnd().getPos() - 1;
					if (isChartSel(normalSel.getBegin())) 
					{
						firstElemIx -= 1;
					}
					if (isChartSel(normalSel.getEnd())) 
					{
						lastElemIx += 1;
					}
					// Adjacent or equal boundaries produce an empty range, which is dropped. For
					// example, begin 3 and end 4 give first 4 and last 3.
					if (firstElemIx <= lastElemIx) 
					{
						result = result.add(ElemsLink.create(firstElemIx, lastElemIx,
							createLinkData(link)));
					}
				}
			}
			return result;
		}
		
		private static bool isChartSel(RSSelPtr ptr) 
		{
			return ptr.getElemPtr().eq(RSSelElemPtr.createChart());
		}
		
		private LinkData createLinkData(RSContentLink link) 
		{
			return LinkData.create(link.getLinkDest(), contentPtr);
		}
		
		/// <summary>
		/// Collects the links whose boundaries fall inside the paragraph at elemPos, cut down to
		/// pointers within that paragraph.
		/// </summary>
		public virtual ParLinkAccessor currentParAccesor(RSPar par, int elemPos) 
		{
			ParLinks parLinks = ParLinks.EMPTY;
			for (int i = 0; i < links.size(); i++) 
			{
				RSContentLink link = links.get(i);
				ParLink parLink = tryGetCurrentParLink(par, link, elemPos);
				if (parLink != null) 
				{
					parLinks = parLinks.add(parLink);					
				}
			}
			return ParLinkAccessor.create(parLinks);
		}
		
		private ParLink tryGetCurrentParLink(RSPar par, RSContentLink link, int elem) 
		{
			RSNormalCondSel normalSel = CondSelHelper.tryAsNormal(link.getSelection());
			if (normalSel == null)
				return null;
			RSSelPtr sbegin = normalSel.getBegin();
			RSSelPtr send = normalSel.getEnd();

			// An element strictly inside the selection lies within the ranges from
			// wholeLinkRanges, so it is not returned as a paragraph link.
			if (sbegin.getPos() < elem && send.getPos() > elem)
			{
				return null;
			}

			RSSelParPtr begin = SelCutter.tryGetBegin(par, elem, sbegin);
			RSSelParPtr end = SelCutter.tryGetEnd(par, elem, send);
			// If either end cannot be cut to this paragraph, the link does not apply here.
			if (begin == null || end == null)
				return null;
			return ParLink.create(begin, end, 
				createLinkData(link));
		}
		
		public virtual TableLinkAccessor currentTableAccesor(RSTable par, int elemPos)
		{
			TableLinks parLinks = TableLinks.EMPTY;
			for (int i = 0; i < links.size(); i++) 
			{
				RSContentLink link = links.get(i);
				TableLink parLink = this.tryGetCurrentTableLink(par, link, elemPos);
				if (parLink != null) 
				{
					parLinks = parLinks.add(parLink);					
				}
			}
			return TableLinkAccessor.create(parLinks);
		}
		
		/// <summary>
		/// A normal selection applies only when one of its boundaries lies in this table; it is
		/// then cut to table pointers. A table selection applies only when it targets this
		/// position. Grid, iter and grid-cells selections never apply.
		/// </summary>
		private TableLink tryGetCurrentTableLink(RSTable table, RSContentLink link, int elemPos)
		{
			RSCondSel sel = link.getSelection();
			LinkData linkData = createLinkData(link);
			if (sel.isNormal()) 
			{
				RSNormalCondSel normalSel = sel.asNormal();
				if (CondSelHelper.containsPart(normalSel, elemPos)) 
				{
					return tryCutLink(table, normalSel, elemPos, linkData);
				} 
				else 
				{
					return null;
				}
			} 
			else if (sel.isTable())
			{
				RSTableCondSel tableSel = sel.asTable();
				if (tableSel.getPos() == elemPos) 
				{
					return TableLink.create(tableSel.getBegin(), 
						tableSel.getEnd(), linkData);
				} 
				else 
				{
					return null;
				}
			} 
			else if (sel.isGrid() || sel.isIter() || sel.isGridCells()) 
			{
				return null;
			} 
			else 
			{
				throw SybeliaErr.err();
			}
		}
		
		private static TableLink tryCutLink(RSTable table, RSNormalCondSel normalSel,
			int elemPos, LinkData link) 
		{
			RSSelPtr sbegin = normalSel.getBegin();
			RSSelPtr send = normalSel.getEnd();
			RSTableSelPtr begin = SelCutter.tryGetBegin(table, elemPos, sbegin);
			RSTableSelPtr end = SelCutter.tryGetEnd(table, elemPos, send);
			if (begin == null || end == null)
				return null;
			return TableLink.create(begin, end, link);
		}
		
		public virtual GridLinkAccessor currentGridAccesor(RSGrid grid, int elemPos) 
		{
			GridLinks gridLinks = GridLinks.EMPTY;
			for (int i = 0; i < links.size(); i++) {
				RSContentLink link = links.get(i);
				GridLink gridLink = this.tryGetCurrentGridLink(grid, link, elemPos);
				if (gridLink != null) {
					gridLinks = gridLinks.add(gridLink);					
				}
			}
			return GridLinkAccessor.create(gridLinks);
		}
		
		/// <summary>
		/// Same scheme as for tables. Grid and grid-cells selections are handled alike, using their
		/// begin and end directly when the position matches.
		/// </summary>
		private GridLink tryGetCurrentGridLink(RSGrid grid, RSContentLink link, int elemPos) {
			RSCondSel sel = link.getSelection();
			LinkData linkData = this.createLinkData(link);
			if (sel.isNormal()) {
				RSNormalCondSel normalSel = sel.asNormal();
				if (CondSelHelper.containsPart(normalSel, elemPos)) {
					return this.tryCutLink(grid, normalSel, elemPos, linkData);
				} else {
					return null;
				}
			} else if (sel.isGrid()) {
				RSGridCondSel gridSel = sel.asGrid();
				if (gridSel.getPos() == elemPos) {
					return GridLink.create(gridSel.getBegin(), gridSel.getEnd(), linkData);
				} else {
					return null;
				}
			} else if (sel.isGridCells()) {
				RSGridCondSel gridSel = sel.asGridCells();
				if (gridSel.getPos() == elemPos) {
					return GridLink.create(gridSel.getBegin(), gridSel.getEnd(), linkData);
				} else {
					return null;
				}
			} else if (sel.isTable() || sel.isIter()) {
				return null;
			} else {
				throw SybeliaErr.err();
			}
		}
		
		private GridLink tryCutLink(RSGrid grid, RSNormalCondSel normalSel, int elemPos, LinkData link) {
			RSSelPtr sbegin = normalSel.getBegin();
			RSSelPtr send = normalSel.getEnd();
			RSGridSelPtr begin = SelCutter.tryGetBegin(grid, elemPos, sbegin);
			RSGridSelPtr end = SelCutter.tryGetEnd(grid, elemPos, send);
			if (begin == null || end == null)
				return null;
			return GridLink.create(begin, end, link);
		}
		
		/// <summary>
		/// A linear scan that assumes the ranges are sorted by first index. It stops as soon as a
		/// range starts after pos. Example: with ranges 1..2 and 5..7, pos 3 reaches 5 &gt; 3 and
		/// returns null.
		/// </summary>
		public static LinkData tryFindLink(ElemsLinks sortedLinks, int pos) 
		{
			for (int i = 0; i < sortedLinks.size(); i++) 
			{
				ElemsLink sortedLink = sortedLinks.get(i);
				if (sortedLink.getFirstElemIx() <= pos && sortedLink.getLastElemIx() >= pos) 
				{
					return sortedLink.getData();
				} 
				else if (sortedLink.getFirstElemIx() > pos) 
				{
					return null;
				}
			}
			return null;
		}
	}
}
