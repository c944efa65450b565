/*
 * Turns a report content block into a flat list of HTML tags by visiting its elements in order.
 * Each element goes to a walker for its kind: paragraphs, tables, grids, iterations and charts
 * have their own walkers, while page breaks are built here. Before each element, the selection
 * accessor is narrowed to that element. An element whose modifiers evaluate as hidden for the
 * current selection values yields no tags. Links come either from an enclosing link, which then
 * takes precedence, or from the content's own link ranges, which are read only when no enclosing
 * link exists.
 */
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.data.formating;
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker
{
	public class RSContentWalker
	{
		private readonly Length contextWidth;
		/// <summary>
		/// Not readonly: it is replaced for every element in the element loop, and the per-kind
		/// walk methods read their element-specific accessors from it.
		/// </summary>
		private ContentSelAccessor selAcc;
		private readonly StyleFormatter formatter;
		private readonly DataContext data;
		private readonly TextMetrics tm;

		private readonly ContentLinkAccessor linkAccOrNull;
		
		private readonly LinkData parentLinkOrNull;
		
		private readonly URIGenerator uriGen;
		private readonly RSReportContPtr contentPtr;

		/// <summary>
		/// Entry point. It enters the content in the selection accessor and builds a link accessor
		/// from the content's own links only when there is no parent link. Otherwise the accessor
		/// stays null and the parent link is used for nested elements.
		/// </summary>
		public static HTMLTagArray walk(RSContent content,
			Length contextWidth, 
			DataContext data, 
			TextMetrics tm, 
			StyleFormatter formatter, 
			ContentSelAccessor contSelAccess, 
			RSReportContPtr contentPtr,
			URIGenerator uriGen,
			LinkData parentLinkOrNull)
		{
			ContentSelAccessor newContSelAcc = contSelAccess.enterContent(content);
			
			ContentLinkAccessor linkAccOrNull = null;
			if (parentLinkOrNull == null)
			{
				linkAccOrNull = ContentLinkAccessor.create(content.getLinks(), contentPtr);
			}
			RSContentWalker walker = new RSContentWalker(contextWidth, data, tm, formatter, newContSelAcc, contentPtr, uriGen, linkAccOrNull, parentLinkOrNull);
			HTMLTagArray ret = walker.walk(content);
			return ret;
		}
        
		private RSContentWalker(
			Length contextWitdh, 
			DataContext data, 
			TextMetrics tm,
			StyleFormatter formatter, 
			ContentSelAccessor contSelAccess, 
			RSReportContPtr contentPtr,
			URIGenerator uriGen,
			ContentLinkAccessor linkAccOrNull,
			LinkData parentLinkOrNull)
		{
			this.contextWidth = contextWitdh;
			this.formatter = formatter;
			this.data = data;
			this.tm = tm;
			this.selAcc = contSelAccess;
			this.uriGen = uriGen;
			this.contentPtr = contentPtr;
			this.linkAccOrNull = linkAccOrNull;
			this.parentLinkOrNull = parentLinkOrNull;
		}

		private HTMLTagArray walk(RSContent content)
		{
            
			RSContentElems elems = content.getElems();
            
			HTMLTagArray res;
			// Empty content still produces a paragraph holding one non-breaking space, styled by
			// the formatter, rather than no tags at all.
			if (elems.size() == 0) res = HTMLTagArray.EMPTY.add(this.createNBSP());
			else
			{
				ElemsLinks wholeLinkRanges = this.getWholeLinkRanges();
				res = this.walk(elems, wholeLinkRanges);
			}
            
			return res;
		}

		private ElemsLinks getWholeLinkRanges()
		{
			// Without a link accessor, meaning a parent link is in force, there are no
			// whole-element link ranges.
			return linkAccOrNull==null?(ElemsLinks)ElemsLinks.EMPTY:linkAccOrNull.wholeLinkRanges();
		}

		private HTMLTagArray walk(RSContentElems elems, ElemsLinks wholeLinkRanges)
		{

			ElemsLinks sortedLinks = LinkTaggerUtil.sort(this.getWholeLinkRanges());
            
			HTMLTagArray tags = HTMLTagArray.EMPTY;
			for (int i=0; i < elems.size(); i++)
			{
				// Must run before the element is walked, because the per-kind methods take their
				// accessors from selAcc, which is trimmed here to position i.
				selAcc = selAcc.trimToElem(i);

				LinkData oneLink = this.tryFindLink(sortedLinks, i);
            
				HTMLTagArray elemTags = this.walk(elems.get(i), i, oneLink);
            
				tags = tags.concat(elemTags);
			}
            
			return tags;
		}
        
		private LinkData tryFindLink(ElemsLinks sortedLinks, int i)
		{
			LinkData ret = parentLinkOrNull;
			// A parent link, if any, is used for every element; otherwise the sorted ranges are
			// searched for index i, which may give null.
			return ret != null?ret:ContentLinkAccessor.tryFindLink(sortedLinks, i);
		}
        
		private HTMLTag createNBSP()
		{
			HTMLTag tag = HTMLTagHelper.createTextHTMLTag("p", ""+'\u00A0');
			tag = HTMLTagHelper.addPNbspStyle(tag, formatter);

			return tag;
		}
        
		private HTMLTagArray walk(RSContentElem elem, int elemPos, LinkData linkOrNull)
		{

			// The pointer combines the content pointer with the element's position; for example,
			// the chart walker registers its image under it.
			RSContentElemPtr elemPtr = RSContentElemPtr.create(contentPtr, elemPos);
        
			HTMLTagArray ret;
			if (elem.isPar()) ret = this.walk(elem.asPar(), elemPtr, linkOrNull);
			else if (elem.isTable()) ret = this.walk(elem.asTable(), elemPtr, linkOrNull);
			else if (elem.isGrid()) ret = this.walk(elem.asGrid(), elemPtr, linkOrNull);
			else if (elem.isIter()) ret = this.walk(elem.asIter(), elemPtr);
			else if (elem.isPageBr()) ret = this.walkPageBr(elemPtr);
			else if (elem.isChart()) ret = this.walk(elem.asChart(), elemPtr, linkOrNull);
			else throw SybeliaErr.err("inconsistent schema");
			return ret;
		}
        
		private HTMLTagArray walkPageBr(RSContentElemPtr elemPtr)
		{
			HTMLTagArray res = HTMLTagArray.EMPTY;
			// The break is emitted only if its modifiers do not hide it for the current selection
			// values. It becomes a br tag whose style forces a page break before it.
			if(!data.haveHiddenEfect(selAcc.getCurrentPageBrModifiers(), selAcc.getSelValues()))
			{                
				HTMLTag tag = HTMLTagHelper.createBeginHTMLTag("br");
                CSSParams cssProps = HTMLTagHelper.addCSSParam(CSSParams.EMPTY, "page-break-before", "always");
				res = res.add(formatter.addCSSParams(tag, "style", cssProps));
			}
			return res;
		}
        
		private HTMLTagArray walk(RSPar par, RSContentElemPtr elemPtr, LinkData linkOrNull)
		{

			ParSelAccessor currParSel = selAcc.getCurrentParSelAccessor();
            
			HTMLTagArray res = HTMLTagArray.EMPTY;
			if(!data.haveHiddenEfect(currParSel.getWholeElemModifiers(par), currParSel.getSelValues()))
			{
				// A per-paragraph link accessor exists only when the content's own links are used;
				// otherwise null is passed alongside the parent link.
				ParLinkAccessor parLinkAccOrNull = tryGetLinkAcc(par, elemPtr.getPos());
            
				HTMLTag tag = new RSParWalker(contextWidth, data, tm, formatter, currParSel, parLinkAccOrNull, linkOrNull, elemPtr, uriGen).walk(par);
				res = res.add(tag);
			}
			return res;
		}
        
		private ParLinkAccessor tryGetLinkAcc(RSPar par, int elemPos)
		{
			return linkAccOrNull==null?null:linkAccOrNull.currentParAccesor(par, elemPos);
		}
        
		private HTMLTagArray walk(RSTable table, RSContentElemPtr elemPtr, LinkData linkOrNull)
		{

			TableSelAccessor currTableSel = selAcc.getCurrentTableSelAccessor(table);

			HTMLTagArray res = HTMLTagArray.EMPTY;
			if(!data.haveHiddenEfect(currTableSel.getWholeElemModifiers(table), currTableSel.getSelValues()))
			{
				TableLinkAccessor tableLinkAccOrNull = tryGetLinkAcc(table, elemPtr.getPos());            
				HTMLTag tag = new RSTableWalker(contextWidth, data, tm, formatter, currTableSel, tableLinkAccOrNull, linkOrNull, elemPtr, uriGen).walk(table);
				res = res.add(tag);
			}
			return res;
		}
        
		private TableLinkAccessor tryGetLinkAcc(RSTable table, int elemPos)
		{
			return linkAccOrNull==null?null:linkAccOrNull.currentTableAccesor(table, elemPos);
		}

		private HTMLTagArray walk(RSGrid grid, RSContentElemPtr elemPtr, LinkData linkOrNull)
		{

			// Unlike paragraphs and tables, grids get their selector prepared first, so the hidden
			// check and the grid walker see evaluated modifier values.
			GridSelAccessor currGridSel = prepareSelector(grid, selAcc);

			HTMLTagArray res = HTMLTagArray.EMPTY;
			if(!data.haveHiddenEfect(currGridSel.getWholeElemModifiers(grid), currGridSel.getSelValues()))
			{
				GridLinkAccessor gridLinkAccOrNull = tryGetLinkAcc(grid, elemPtr.getPos());            
				HTMLTag tag = new RSGridWalker(contextWidth, data, tm, formatter, currGridSel, gridLinkAccOrNull, linkOrNull, elemPtr, uriGen).walk(grid);

				res = res.add(tag);
			}
			return res;
		}
        
		private GridLinkAccessor tryGetLinkAcc(RSGrid grid, int elemPos)
		{
			return linkAccOrNull==null?null:linkAccOrNull.currentGridAccesor(grid, elemPos);
		}

		private GridSelAccessor prepareSelector(RSGrid grid, ContentSelAccessor sel)
		{
			GridSelAccessor newSel = sel.getCurrentGridSelAccessor(grid);
			
			// Evaluates the expression values of all the grid's modifiers and stores them in a new
			// accessor.
			newSel = newSel.updateSelValues(data.getExprValues(newSel.getAllModifiers()));
			
			return newSel;
		}

		private HTMLTagArray walk(RSChart chart, RSContentElemPtr elemPtr, LinkData linkOrNull)
		{
			HTMLTagArray res;
			if(!data.haveHiddenEfect(selAcc.getCurrentChartModifiers(), selAcc.getSelValues()))
			{
				// The chart walker gets the font data from the text metrics for printing.
				res = new RSChartWalker(contextWidth, data, elemPtr, linkOrNull, uriGen).walk(chart, tm.getFontMS());
			}
			else res = HTMLTagArray.EMPTY;
			return res;
		}
        
		private HTMLTagArray walk(RSIter iter, RSContentElemPtr elemPtr)
		{

			IterSelAccessor currIterSel = this.prepareSelector(iter, selAcc);

			HTMLTagArray res;
			// Iterations are checked against their parent modifiers rather than whole-element
			// modifiers.
			if(!data.haveHiddenEfect(currIterSel.getParentModifiers(), currIterSel.getSelValues()))
			{
				res = new RSIterWalker(contextWidth, data, tm, formatter, currIterSel, elemPtr, uriGen).walk(iter);
			}
			else res = HTMLTagArray.EMPTY;
			return res;
		}
        
		private IterSelAccessor prepareSelector(RSIter iter, ContentSelAccessor sel)
		{
			IterSelAccessor newSel = sel.getCurrentIterSelAccessor(iter);
			
			// Same preparation as for grids: modifier expressions are evaluated before the hidden
			// check and the iteration walker run.
			newSel = newSel.updateSelValues(data.getExprValues(newSel.getAllModifiers()));
			return newSel;
		}
	}
}
