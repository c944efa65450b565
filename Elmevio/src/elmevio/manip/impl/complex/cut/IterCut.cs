using System;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.clipboard;
using elmevio.manip.impl.complex.common;
using elmevio.manip.impl.common;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.data;
namespace elmevio.manip.impl.complex.cut
{
	/// <summary>Cut a report element inside an iteration content.</summary>
	public class IterCut
	{
		/// <summary>Cut a report element inside an iteration content.</summary>
		/// <param name="schema">The schema description.</param>
		/// <param name="report">The report.</param>
		/// <param name="sel">The selection denoting the content to be cut.</param>
		/// <param name="place">Place to be updated.</param>
		/// <returns>A <c>CutResult</c>, containing the updated <c>report</c>, the new caret,
		///     the clipboard with the cut content, the updated <c>place</c> and the expressions
		///     of the clipboard and of the report.</returns>
		public static CutResult cut(ERSchema schema, ReportSchema report, RSIterSel sel, RSPlace place)
		{
			// The selection is given as a pair of iteration rows, begin and end, that mark the
			// first and last selected part of the iteration: page header, header, detail, footer
			// or page footer.
			RSIterRow begin = sel.getBegin();
			RSIterRow end = sel.getEnd();
			CutResult res = ccInIterContent(schema, report, sel.getIterPtr(), begin, end, place);
			return res;
		}

		private static CutResult ccInIterContent(ERSchema schema, ReportSchema report, RSContentElemPtr iterPtr, RSIterRow begin, RSIterRow end, RSPlace place)
		{
			RSContent cont = ReportManip.getContent(report, iterPtr.getContent());
			RSIter iter = cont.getElems().get(iterPtr.getPos()).asIter();
			/* IF begin = header.begin AND end = footer.end
			 THEN cut out iterContentElem with normalCut
			 ELSE cut out  part of iterContentElem*/
			CutResult res;
			// When the selection reaches from the first existing part to the last existing part,
			// the iteration is removed as one content element. Otherwise only the selected parts
			// are moved into a new iteration on the clipboard.
			if (selectedAllIter(iter, begin, end))
			{
				res = ccContentElem(schema, report, iterPtr, cont, place);
			}
			else
			{
				res = ccPartOfIter(schema, report, cont, iterPtr.getContent(), iterPtr.getPos(), begin, end, place);
			}


			return res;
		}

		/// <summary>
		/// The clipboard iteration starts as a copy of the original with all four header slots
		/// cleared, and each selected header or footer is then moved into it. The same part is
		/// removed from the iteration that stays in the report, so each part ends up in exactly one
		/// of the two.
		/// </summary>
		private static CutResult ccPartOfIter(ERSchema schema, ReportSchema report, RSContent content, RSReportContPtr context, int pos, RSIterRow begin, RSIterRow end, RSPlace place)
		{
			ContentManip cm = new ContentManip(content, context);
			IterManip im = cm.getIterManip(pos);
			RSIter org = im.getResult();
			// initialize RSIter with empty headers
			RSIter res = im.getResult().setHeaders(RSIterHeaders.create(RSHeaderFooter.create(null, null), RSPageHeaderFooter.create(null, null)));
			/*
			 * IF begin = header.begin THEN addHeaderAtBeginOfIteration
			 * */
			if (isInsideHeader(begin, end))
			{
				// org is read before any removeHeader or removeFooter call, so each tryGet still
				// sees the original part even after earlier branches have removed theirs.
				res = addHeader(res, org.getHeaders().getNormal().tryGetHeader());
				im.removeHeader();
			}
			/*
			 * IF end = footer.end THEN addFooterAtEndOfIteration
			 * */
			if (isInsideFooter(begin, end))
			{
				res = addFooter(res, org.getHeaders().getNormal().tryGetFooter());
				im.removeFooter();
			}
			/*
			 * IF end = pageFooter.end THEN addPageFooter
			 * */
			if (isInsidePageFooter(begin, end))
			{
				// The page footer counts as selected when the selection ends at the footer or the
				// page footer, unless the selection also begins at the footer.
				res = addPageFooter(res, org.getHeaders().getPage().tryGetFooter());
				im.removePageFooter();
			}
			/*
			 * IF begin = pageHader.begin THEN addPageHeader
			 * */
			if (isInsidePageHeader(begin, end))
			{
				// The page header counts as selected when the selection begins at the header or
				// the page header, unless the selection also ends at the header.
				res = addPageHeader(res, org.getHeaders().getPage().tryGetHeader());
				im.removePageHeader();
			}
			/*
			 PartOfIterContentElem
			 IF begin != header.end AND end != pageFooter.begin
			 THEN delete iterContent between begin and end
			 ELSE update IterContentElem (begin, end, cut, place)*/
			if (isInsideContent(begin, end))
			{
				// A selection that spans the detail row takes the detail's content with it. The
				// iteration stays at pos, with the headers and footers not selected and an empty
				// detail.
				cm.updateIter(im);
				cm.replaceContentElem(RSContentElem.createIter(im.getResult().setContent(ContentHelper.createEmpty())), pos);
			}
			else
			{
				// When the detail stays, the reduced iteration, with its selected headers and
				// footers removed, is written back at pos.
				cm.updateIter(im);
			}
			RSContent clipCont = ContentHelper.createWith(RSContentElem.createIter(res));
			// The report must be updated before the data context is taken, so the clipboard and
			// the expressions are built against the content after the cut.
			report = ReportManip.changeRSContent(report, context, cm.getResult());
			DataContext dc = DataContextUtil.getDataContext(report, context);
			ContentClipboardExt clip = ClipboardMaker.createContentClipboard(schema, dc, clipCont, report, context);
			RSClipboard rc = RSClipboard.createContent(clip);
			NewExprDict copiedExprs = ExpressionExtractor.extract(clipCont, schema, DataContextUtil.createInitialEnv(schema, dc));
			NewExprDict oldExprs = ExpressionExtractor.extract(report, schema);
			// The caret goes to the start of the detail row of the iteration at pos, or to the
			// detail's empty content when nothing is left in it.
			RSContent detail = cm.getResult().getElems().get(pos).asIter().getContent();
			RSCaret newCaret = RSCaret.create(ContextHelper.addEdge(context, RSContentEdge.create(pos, RSContentElemEdge.createIter(RSIterEdge.createDetail(0)))), detail.getElems().size() == 0 ? RSCaretPtr.createEmptyContent(true) : CaretHelper.createSuffixAtBeginOfContentElem(detail, 0));
			return ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), newCaret, rc, place, copiedExprs, oldExprs);
		}

		private static bool isInsideContent(RSIterRow begin, RSIterRow end)
		{
			// This is true when the detail row falls between begin and end in iteration order.
			return PosHelper.getIterPos(begin) <= PosHelper.getIterPos(RSIterRow.createDetail()) && PosHelper.getIterPos(RSIterRow.createDetail()) <= PosHelper.getIterPos(end);
		}

		private static bool isInsidePageHeader(RSIterRow begin, RSIterRow end)
		{
			return !end.isHeader() && (begin.isHeader() || begin.isPageHeader());
		}

		private static bool isInsidePageFooter(RSIterRow begin, RSIterRow end)
		{
			return !begin.isFooter() && (end.isFooter() || end.isPageFooter());
		}

		private static bool isInsideFooter(RSIterRow begin, RSIterRow end)
		{
			return end.isFooter();
		}

		private static bool isInsideHeader(RSIterRow begin, RSIterRow end)
		{
			return begin.isHeader();
		}

		private static RSIter addPageHeader(RSIter iter, RSPageHeader header)
		{
			RSIterHeaders headers = iter.getHeaders();
			headers = headers.setPage(headers.getPage().setHeader(header));
			RSIter res = iter.setHeaders(headers);
			return res;
		}

		private static RSIter addPageFooter(RSIter iter, RSPageHeader footer)
		{
			RSIterHeaders headers = iter.getHeaders();
			headers = headers.setPage(headers.getPage().setFooter(footer));
			RSIter res = iter.setHeaders(headers);
			return res;
		}

		private static RSIter addFooter(RSIter iter, RSContent footer)
		{
			RSIterHeaders headers = iter.getHeaders();
			headers = headers.setNormal(headers.getNormal().setFooter(footer));
			RSIter res = iter.setHeaders(headers);
			return res;
		}

		private static RSIter addHeader(RSIter iter, RSContent header)
		{
			RSIterHeaders headers = iter.getHeaders();
			headers = headers.setNormal(headers.getNormal().setHeader(header));
			RSIter res = iter.setHeaders(headers);
			return res;
		}

		/// <summary>
		/// The element is read from the original content rather than from cm, because
		/// deleteElements has already removed it from cm's result.
		/// </summary>
		private static CutResult ccContentElem(ERSchema schema, ReportSchema report, RSContentElemPtr iterPtr, RSContent content, RSPlace place)
		{
			ContentManip cm = new ContentManip(content, iterPtr.getContent());
			cm.deleteElements(iterPtr.getPos(), iterPtr.getPos());
			RSContent cutCont = ContentHelper.createWith(content.getElems().get(iterPtr.getPos()));
			content = cm.getResult();
			report = ReportManip.changeRSContent(report, iterPtr.getContent(), content);
			DataContext dc = DataContextUtil.getDataContext(report, iterPtr.getContent());
			ContentClipboardExt clip = ClipboardMaker.createContentClipboard(schema, dc, cutCont, report, iterPtr.getContent());
			RSClipboard rc = RSClipboard.createContent(clip);
			NewExprDict copiedExprs = ExpressionExtractor.extract(cutCont, schema, DataContextUtil.createInitialEnv(schema, dc));
			NewExprDict oldExprs = ExpressionExtractor.extract(report, schema);
			if (place != null)
			{
				place = PlaceMapper.tryCutPtrElem(iterPtr, place);
			}
			CutResult result;
			// With nothing left, the caret goes to the empty content. When the removed element was
			// the last one, the caret goes to the end of the new last element at pos - 1.
			// Otherwise it goes to the start of the element that moved up into pos.
			if ((content.getElems().size() == 0))
			{
				result = ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), RSCaret.create(iterPtr.getContent(), RSCaretPtr.createEmptyContent(true)), rc, place, copiedExprs, oldExprs);
			}
			else if (iterPtr.getPos() == content.getElems().size())
			{
				result = ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), RSCaret.create(iterPtr.getContent(), CaretHelper.createSuffixAtEndOfContentElem(content, iterPtr.getPos() - 1)), rc, place, copiedExprs, oldExprs);
			}
			else
			{
				result = ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), RSCaret.create(iterPtr.getContent(), CaretHelper.createSuffixAtBeginOfContentElem(content, iterPtr.getPos())), rc, place, copiedExprs, oldExprs);
			}
			return result;
		}

		/// <summary>
		/// Checks if it has been selected an entire iteration: header, detail and footer.
		/// </summary>
		private static bool selectedAllIter(RSIter iter, RSIterRow begin, RSIterRow end)
		{
			// An iteration's first part is its header if one exists, else its page header, else
			// its detail. Its last part is found the same way from the footer, then the page
			// footer, then the detail. Only a selection from the first part to the last part
			// counts as the whole iteration.
			RSIterRow iterBegin = RSIterRow.createDetail();
			if (iter.getHeaders().getNormal().tryGetHeader() != null)
			{
				iterBegin = RSIterRow.createHeader();
			}
			else if (iter.getHeaders().getPage().tryGetHeader() != null)
			{
				iterBegin = RSIterRow.createPageHeader();
			}

			RSIterRow iterEnd = RSIterRow.createDetail();
			if (iter.getHeaders().getNormal().tryGetFooter() != null)
			{
				iterEnd = RSIterRow.createFooter();
			}
			else if (iter.getHeaders().getPage().tryGetFooter() != null)
			{
				iterEnd = RSIterRow.createPageFooter();
			}

			return begin.Equals(iterBegin) && end.Equals(iterEnd);
		}
	}
}
