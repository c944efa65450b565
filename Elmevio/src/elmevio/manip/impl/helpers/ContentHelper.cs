/*
 * Reads and replaces the content block of a report schema chosen by a ReportElemPtr: either the
 * main content, or the header or footer half of the normal, first-page or last-page header/footer
 * set. setContent and getContent use the same dispatch. Each first splits the pointer into main,
 * footer or header. For headers and footers it then picks the page set and the half. Writes are
 * carried forward through return values, from the HeaderFooter up to the headers and then to the
 * schema, so callers must use the schema that setContent returns. The create helpers build content
 * with no modifiers and no links.
 */
using System.Text;namespace elmevio.manip.impl.helpers
{
	public class ContentHelper
	{
		public static elmevio.reportschema.document.RSContent createEmpty()
		{
			elmevio.reportschema.document.RSContent c = (elmevio.reportschema.document.RSContent.create(elmevio.reportschema.document.RSContentModifierArray.EMPTY, elmevio.reportschema.document.RSContentLinks.EMPTY, elmevio.reportschema.document.RSContentElems.EMPTY));
			return c;
		}
		
		public static elmevio.reportschema.document.RSContent createWith(elmevio.reportschema.document.RSContentElem elem)
		{
			// Wraps the single element in a one-element list built from the empty list, then uses
			// the list overload.
			return (createWith(elmevio.reportschema.document.RSContentElems.EMPTY.add(elem)));
		}
		
		public static elmevio.reportschema.document.RSContent createWith(elmevio.reportschema.document.RSContentElems elems)
		{
			elmevio.reportschema.document.RSContent c = (elmevio.reportschema.document.RSContent.create(elmevio.reportschema.document.RSContentModifierArray.EMPTY, elmevio.reportschema.document.RSContentLinks.EMPTY, elems));
			return c;
		}
		
		public static elmevio.reportschema.document.ReportSchema setContent(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.document.RSContent content, elmevio.reportschema.selAndPtrs.ReportElemPtr kind)
		{
			if (kind.isMainContent())
			{
				return (rs.setContent(content));
			}
			else if (kind.isFooter())
			{
				// asFooter says which page set (normal, first or last) to change, and the
				// HeaderOrFooter value picks the footer half inside that set.
				return (setHF(rs, content, kind.asFooter(), elmevio.reportschema.selAndPtrs.HeaderOrFooter.createFooter()));
			}
			else if (kind.isHeader())
			{
				return (setHF(rs, content, kind.asHeader(), elmevio.reportschema.selAndPtrs.HeaderOrFooter.createHeader()));
			}
			else
			{
				
				// Reached only when the pointer reports none of the three kinds; the pointer is
				// passed into the error.
				throw ocean.common.Err.errM(kind);
			}
		}
		
		private static elmevio.reportschema.document.ReportSchema setHF(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.document.RSContent content, elmevio.reportschema.selAndPtrs.HeadersPtr hk, elmevio.reportschema.selAndPtrs.HeaderOrFooter kind)
		{
			// Starts from the current headers. Exactly one branch below replaces one page set, and
			// setHeaders writes the result back into the schema at the end.
			elmevio.reportschema.document.RSReportHeaders newHeaders = rs.getHeaders();
			if (hk.isNormal())
			{
				newHeaders = newHeaders.setNormal(setHF(newHeaders.getNormal(), kind, content));
			}
			else if (hk.isFirstPage())
			{
				// First-page and last-page sets can be missing (tryGetFirst and tryGetLast may
				// return null). Pointing at a missing one raises an internal error; the set is not
				// created.
				elmevio.reportschema.document.HeaderFooter oldHF = newHeaders.tryGetFirst();
				if (oldHF == null)
				{
					throw elmevio.manip.impl.err.ManipErrors.internalError();
				}
				newHeaders = newHeaders.setFirst(setHF(oldHF, kind, content));
			}
			else if (hk.isLastPage())
			{
				elmevio.reportschema.document.HeaderFooter oldHF = newHeaders.tryGetLast();
				if (oldHF == null)
				{
					throw elmevio.manip.impl.err.ManipErrors.internalError();
				}
				newHeaders = newHeaders.setLast(setHF(oldHF, kind, content));
			}
			else
			{
				
				// A HeadersPtr that is not normal, first page or last page ends here with an error
				// naming it.
				throw ocean.common.Err.errM(hk);
			}
			elmevio.reportschema.document.ReportSchema rss = rs.setHeaders(newHeaders);
			return rss;
		}
		
		/// <summary>
		/// The half is chosen by kind. The pair returned by setHeader or setFooter is what the
		/// caller stores back into the headers.
		/// </summary>
		private static elmevio.reportschema.document.HeaderFooter setHF(elmevio.reportschema.document.HeaderFooter oldHF, elmevio.reportschema.selAndPtrs.HeaderOrFooter kind, elmevio.reportschema.document.RSContent newContent)
		{
			elmevio.reportschema.document.HeaderFooter r;
			if (kind.isHeader())
			{
				r = (oldHF.setHeader(newContent));
			}
			else if (kind.isFooter())
			{
				r = (oldHF.setFooter(newContent));
			}
			else
			{
				
				throw ocean.common.Err.errM(kind);
			}
			return r;
		}
		
		/// <summary>
		/// Uses the same dispatch and the same error cases as setContent, including the internal
		/// error for a missing first-page or last-page set.
		/// </summary>
		public static elmevio.reportschema.document.RSContent getContent(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.ReportElemPtr kind)
		{
			if (kind.isMainContent())
			{
				return (rs.getContent());
			}
			else if (kind.isFooter())
			{
				return (getHF(rs.getHeaders(), kind.asFooter(), elmevio.reportschema.selAndPtrs.HeaderOrFooter.createFooter()));
			}
			else if (kind.isHeader())
			{
				return (getHF(rs.getHeaders(), kind.asHeader(), elmevio.reportschema.selAndPtrs.HeaderOrFooter.createHeader()));
			}
			else
			{
				
				throw ocean.common.Err.errM(kind);
			}
		}
		
		private static elmevio.reportschema.document.RSContent getHF(elmevio.reportschema.document.RSReportHeaders headers, elmevio.reportschema.selAndPtrs.HeadersPtr hk, elmevio.reportschema.selAndPtrs.HeaderOrFooter kind)
		{
			if (hk.isFirstPage())
			{
				elmevio.reportschema.document.HeaderFooter first = headers.tryGetFirst();
				if (first == null)
				{
					throw elmevio.manip.impl.err.ManipErrors.internalError();
				}
				return (getHF(first, kind));
			}
			else if (hk.isNormal())
			{
				return (getHF(headers.getNormal(), kind));
			}
			else if (hk.isLastPage())
			{
				elmevio.reportschema.document.HeaderFooter last = headers.tryGetLast();
				if (last == null)
				{
					throw elmevio.manip.impl.err.ManipErrors.internalError();
				}
				return (getHF(last, kind));
			}
			else
			{
				
				throw ocean.common.Err.errM(hk);
			}
		}
		
		/// <summary>
		/// Returns the header or footer half of one pair; a kind that is neither one throws.
		/// </summary>
		private static elmevio.reportschema.document.RSContent getHF(elmevio.reportschema.document.HeaderFooter hf, elmevio.reportschema.selAndPtrs.HeaderOrFooter kind)
		{
			elmevio.reportschema.document.RSContent r;
			if (kind.isHeader())
			{
				r = hf.getHeader();
			}
			else if (kind.isFooter())
			{
				r = hf.getFooter();
			}
			else
			{
				
				throw ocean.common.Err.errM(kind);
			}
			return r;
		}
	}
}
