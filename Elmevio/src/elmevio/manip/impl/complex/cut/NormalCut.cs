/*
 * Cuts the material between a normal selection's two pointers out of one report content and puts
 * it on a clipboard. cut splits the content at both ends, then copies and deletes the element
 * range between the split points, and may put back an emptied paragraph. It then picks a caret,
 * maps the place, may join the paragraphs that meet at the cut, and lets a content optimizer
 * adjust caret and place before the content is written back into the report. The private
 * predicates decide the edge cases from the pointer kinds and the unsplit content, and throw
 * ManipErrors for kinds they do not expect.
 */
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
	/// <summary>Cut a report element inside a normal selection.</summary>
	public class NormalCut
	{
		/// <summary>Cut a report element inside a normal selection.</summary>
		/// <param name="schema">The schema.</param>
		/// <param name="report">The report.</param>
		/// <param name="sel">The selection describing what to cut.</param>
		/// <param name="place">Place to be updated.</param>
		/// <returns>A <c>CutResult</c>, containing the updated <c>report</c>, the new caret,
		///     the clipboard with the cut content, the updated <c>place</c> and the expressions
		///     of the clipboard and of the report.</returns>
		public static CutResult cut(ERSchema schema, ReportSchema report, RSNormalSel sel, RSPlace place)
		{
			RSReportContPtr context = sel.getContext();
			DataContext dc = DataContextUtil.getDataContext(report, context);
			RSContent cont = ReportManip.getContent(report, context);
			ContentManip cm = new ContentManip(cont, context);
			RSSelPtr left = sel.getBegin();
			RSSelPtr right = sel.getEnd();
			RSSelElemPtr rightPtr = right.getElemPtr();
			// leftElem is read from the unsplit content, before either split, and is later passed
			// to getCutCondSel.
			RSContentElem leftElem = cont.getElems().get(left.getPos());
			SplitInfo rsplit = cm.splitRight(right);
			SplitInfo lsplit = cm.splitLeft(left);
			RSContentElems copiedElems = RSContentElems.EMPTY;
			// These four flags are computed against cont, the content before splitting, so the
			// positions in left and right still refer to the original elements.
			bool deleteFirst = NormalCut.deleteFirst(left, cont);
			bool insertEmpty = NormalCut.insertEmpty(right, cont);
			bool doJoin = NormalCut.doJoin(left, right, cont);
			bool isLeftAtBeginPar = NormalCutHelper.isLeftAtBeginPar(left, cont);
			// here begins the actual cut
			// select start and end position of the yet to be cut material
			int toIx = (lsplit.getCut()) ? rsplit.getIx() : (rsplit.getIx() - 1);
			// With lsplit.getIx() 2 and rsplit.getIx() 4, a left split that cut gives fromIx 2 and
			// toIx 4. When the left side did not cut, toIx drops to 3, and deleteFirst moves
			// fromIx back to 1, so the element before the split point is taken too.
			int fromIx = (deleteFirst) ? (lsplit.getIx() - 1) : lsplit.getIx();
			// lastInside is read before deleteElements removes it, because the insertEmpty branch
			// rebuilds an empty paragraph from it.
			RSContentElem lastInside = cm.getResult().getElems().get(toIx);
			// select and copy the content inside the selection
			// this is just the content which will later be cut out
			// account for the fact lsplit may not have split really
			for (int i = fromIx; i <= toIx; i++)
			{
				// The range is inclusive at both ends, so fromIx equal to toIx copies one element;
				// exactly this range is deleted below.
				copiedElems = copiedElems.add(cm.getResult().getElems().get(i));
			}
			// select copied content modifiers
			RSContentLinks CL = RSContentLinks.EMPTY;
			// lsplit does not cut if entire bigSel has been selected: nothing encapsulates then the set bigSel
			// thus build up copied cms directly;
			// otherwise, copied cm contents span complete pars may insert copies partly wrong places
			bool reallyDoCutCMs = false;
			// Cut modifiers are built directly only when the left split did not cut, the left
			// pointer is not at a paragraph start and the first element is not deleted.
			if (!lsplit.getCut() && !isLeftAtBeginPar && !deleteFirst)
			{
				reallyDoCutCMs = true;
			}
			RSContentModifierArray CMA = cm.getCutCondSel(cont.getContentModifiers(), left, right, leftElem, reallyDoCutCMs);
			// build the copied report content
			RSContent resContent = RSContent.create(CMA, CL, copiedElems);
			// delete content
			cm.deleteElements(fromIx, toIx);
			// When insertEmpty holds, a copy of lastInside with its elements cleared is inserted
			// at fromIx, where the removed range began; a lastInside of any other kind throws
			// instead.
			if (insertEmpty)
			{
				if (lastInside.isPar())
				{
					RSParElems nil = RSParElems.EMPTY;
					RSContentElem e = RSContentElem.createPar(lastInside.asPar().setElems(nil));
					cm.insertContentElem(e, fromIx);
				}
				else if (lastInside.isGrid() || lastInside.isIter() || lastInside.isPageBr() || lastInside.isTable() || lastInside.isChart())
				{
					throw ManipErrors.wrongData();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			RSCaretPtr afterCaret;
			// After a cut that began at a paragraph start, the caret goes to the start of the
			// element now at fromIx; otherwise it goes to the end of the element before it.
			// createCaretAfterCut handles empty content and out-of-range indexes.
			if (isLeftAtBeginPar)
			{
				afterCaret = NormalCut.createCaretAfterCut(cm.getResult(), fromIx, true);
			}
			else
			{
				afterCaret = NormalCut.createCaretAfterCut(cm.getResult(), fromIx - 1, false);
			}
			// map the place
			if (place != null)
			{
				// The place is mapped from the original selection and the unsplit content, not
				// from the cut result.
				place = NormalPlaceMapper.tryMapPlaceAfterNormalCut(place, sel, cont);
			}
			// The guards keep fromIx-1 and fromIx inside the content and require a paragraph at
			// fromIx before joinPar is called on element fromIx-1; isPar throws on an unknown
			// element kind.
			if (doJoin && fromIx > 0 && !isLeftAtBeginPar && !deleteFirst && fromIx < cm.getResult().getElems().size() && isPar(cm.getResult().getElems().get(fromIx)))
			{
				cm.joinPar(fromIx - 1, false);
			}
			// optimizeCaret sees the content after any join, in the window fromIx-1 to fromIx. It
			// works on its own ContentManip, so only the caret it returns is kept.
			RSCaret newCaret = RSCaret.create(context, afterCaret);
			// use content manipulations as performed by cut
			newCaret = NormalCut.optimizeCaret(newCaret, cm.getResult(), fromIx - 1, fromIx, context);
			// Unlike optimizeCaret, optimize calls cm.updateOptimizer, so the optimizer's changes
			// reach cm and are part of the content written back on the next line.
			place = NormalCut.optimize(place, cm, fromIx - 1, fromIx, context);
			// produce the update report schema
			report = ReportManip.changeRSContent(report, context, cm.getResult());
			// oldExprs comes from the updated report, while copiedExprs uses an initial
			// environment built from dc, the data context read before the cut.
			NewExprDict oldExprs = ExpressionExtractor.extract(report, schema);
			NewExprDict copiedExprs = ExpressionExtractor.extract(resContent, schema, DataContextUtil.createInitialEnv(schema, dc));
			CutResult res;
			// produce the clipboard
			if (NormalCutHelper.isCutPar(rightPtr))
			{
				// A right pointer for which NormalCutHelper.isCutPar holds gets a cut-paragraph
				// clipboard; every other cut gets a plain content clipboard.
				res = ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), newCaret, RSClipboard.createContent(ClipboardMaker.createCutParClipboard(schema, dc, resContent, report, context)), place, copiedExprs, oldExprs);
			}
			else
			{
				res = ResultHelper.createWithClipbordAndPlace(report, cm.getShape(), newCaret, RSClipboard.createContent(ClipboardMaker.createContentClipboard(schema, dc, resContent, report, context)), place, copiedExprs, oldExprs);
			}
			return res;
		}

		/// <summary>
		/// Returns the caret unchanged for empty content. Otherwise it clamps from and to into the
		/// element range (from -1 and to 5 on three elements become 0 and 2), selects from the
		/// start of from to the end of to, and returns the caret a FullContentOptimizer produces
		/// for that selection.
		/// </summary>
		private static RSCaret optimizeCaret(RSCaret caret, RSContent content, int from, int to, RSReportContPtr context)
		{
			RSCaret res;
			if ((content.getElems().size() == 0))
			{
				res = caret;
			}
			else
			{
				ContentManip cm = new ContentManip(content, context);
				if (from < 0)
				{
					from = 0;
				}
				if (to > content.getElems().size() - 1)
				{
					to = content.getElems().size() - 1;
				}
				RSSelPtr fromPtr = SelHelper.createPtrToBeginOfContentElem(content.getElems().get(from), from);
				RSSelPtr toPtr = SelHelper.createPtrToEndOfContentElem(content.getElems().get(to), to);
				RSSel sel = RSSel.createNormal(RSNormalSel.create(context, fromPtr, toPtr));
				FullContentOptimizer op = cm.getFullContentOptimizer(sel, caret);
				op.improve();
				res = op.getCaret();
			}
			return res;
		}

		/// <summary>
		/// Paragraphs give true; grids, iterations, page breaks, tables and charts give false; any
		/// other element kind throws inconsistentSchema.
		/// </summary>
		private static bool isPar(RSContentElem elem)
		{
			bool res;
			if (elem.isPar())
			{
				res = true;
			}
			else if (elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isTable() || elem.isChart())
			{
				res = false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}

		/// <summary>
		/// Applies the same clamping and selection as optimizeCaret to the caret held in place and
		/// writes the improved caret back into place. cm.updateOptimizer carries the optimizer's
		/// work into the shared ContentManip. An empty content returns place as given.
		/// </summary>
		private static RSPlace optimize(RSPlace place, ContentManip cm, int from, int to, RSReportContPtr context)
		{
			RSContent content = cm.getResult();
			RSPlace res;
			if ((content.getElems().size() == 0))
			{
				res = place;
			}
			else
			{
				if (from < 0)
				{
					from = 0;
				}
				if (to > content.getElems().size() - 1)
				{
					to = content.getElems().size() - 1;
				}
				RSSelPtr fromPtr = SelHelper.createPtrToBeginOfContentElem(content.getElems().get(from), from);
				RSSelPtr toPtr = SelHelper.createPtrToEndOfContentElem(content.getElems().get(to), to);
				RSSel sel = RSSel.createNormal(RSNormalSel.create(context, fromPtr, toPtr));
				RSCaret caret = PlaceHelper.tryGetCaret(place);
				FullContentOptimizer op = cm.getFullContentOptimizer(sel, caret);
				op.improve();
				place = PlaceHelper.setCaret(op.getCaret(), place);
				cm.updateOptimizer(op);
				res = place;
			}
			return res;
		}

		/// <summary>
		/// Joining needs paragraph pointers at both ends; a grid row, iteration, page break, table
		/// row or chart at either end gives false.
		/// </summary>
		private static bool doJoin(RSSelPtr begin, RSSelPtr end, RSContent content)
		{
			RSSelElemPtr leftPtr = begin.getElemPtr();
			RSSelElemPtr rightPtr = end.getElemPtr();
			bool res;
			if (rightPtr.isGridRow() || rightPtr.isIter() || rightPtr.isPageBr() || rightPtr.isTableRow() || rightPtr.isChart())
			{
				res = false;
			}
			else if (rightPtr.isPar())
			{
				RSSelParPtr rptr = rightPtr.asPar();
				if (leftPtr.isGridRow() || leftPtr.isIter() || leftPtr.isPageBr() || leftPtr.isTableRow() || leftPtr.isChart())
				{
					res = false;
				}
				else if (leftPtr.isPar())
				{
					// An end pointer before the last element always allows the join; in the last
					// element, only a text or other-element pointer does, and a pointer at the
					// paragraph end does not.
					if (end.getPos() < (content.getElems().size() - 1))
					{
						res = true;
					}
					else if (rptr.isParEnd())
					{
						res = false;
					}
					else if (rptr.isOtherElem() || rptr.isTextElem())
					{
						res = true;
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
				else
				{
					res = false;
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}

		private static bool deleteFirst(RSSelPtr begin, RSContent content)
		{
			RSSelElemPtr leftPtr = begin.getElemPtr();
			// For grid row pointers, page header, header and detail rows delete the element before
			// the split and footer rows do not.
			if (leftPtr.isGridRow())
			{
				RSIterRow gridPtr = leftPtr.asGridRow();
				if (gridPtr.isPageHeader() || gridPtr.isHeader() || gridPtr.isDetail())
				{
					return true;
				}
				else if (gridPtr.isPageFooter() || gridPtr.isFooter())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if (leftPtr.isIter() || leftPtr.isPageBr() || leftPtr.isChart() || leftPtr.isTableRow())
			{
			}
			else if (leftPtr.isPar())
			{
				RSSelParPtr parPtr = leftPtr.asPar();
				// For a paragraph pointer the original element decides. A non-empty paragraph
				// gives false, and an empty one gives true only for a pointer at its end. A text
				// or other-element pointer into an empty paragraph throws wrongData.
				RSContentElem elem = content.getElems().get(begin.getPos());
				if (elem.isPar())
				{
					RSPar par = elem.asPar();
					if (par.getElems().size() != 0)
					{
						return false;
					}
					else if (parPtr.isParEnd())
					{
						return true;
					}
					else if (parPtr.isOtherElem())
					{
						throw ManipErrors.wrongData();
					}
					else if (parPtr.isTextElem())
					{
						throw ManipErrors.wrongData();
					}
				}
				else if (elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isTable() || elem.isChart())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			// Iteration, page break, chart and table row pointers reach this false, as does a
			// pointer into an empty paragraph that is of none of the listed kinds.
			return false;
		}

		/// <summary>
		/// An ix of -1 means there is no element before the cut, so the caret goes to the start of
		/// element 0. An ix past the end is clamped, so ix 5 on two elements gives the end of
		/// element 1. Within range, begin chooses the start of element ix and otherwise its end.
		/// </summary>
		private static RSCaretPtr createCaretAfterCut(RSContent content, int ix, bool begin)
		{
			RSCaretPtr res;
			if (content.getElems().size() == 0)
			{
				/* A content without elements have no text, also no text in
				 model[-1], so we can set the shape to empty content
				 */
				res = RSCaretPtr.createEmptyContent(true);
			}
			else if (ix == -1)
			{
				res = CaretHelper.createSuffixAtBeginOfContentElem(content, 0);
			}
			else if (ix < content.getElems().size())
			{
				if (begin)
				{
					res = CaretHelper.createSuffixAtBeginOfContentElem(content, ix);
				}
				else
				{
					res = CaretHelper.createSuffixAtEndOfContentElem(content, ix);
				}
			}
			else
			{
				ix = content.getElems().size() - 1;
				res = CaretHelper.createSuffixAtEndOfContentElem(content, ix);
			}
			return res;
		}

		/// <summary>
		/// Reports whether the right pointer sits at the very end of its paragraph's content.
		/// Non-paragraph pointers and non-paragraph elements give false, and a pointer at the
		/// paragraph end gives false too.
		/// </summary>
		private static bool insertEmpty(RSSelPtr end, RSContent content)
		{
			RSSelElemPtr rightPtr = end.getElemPtr();
			if (rightPtr.isGridRow() || rightPtr.isIter() || rightPtr.isPageBr() || rightPtr.isPageBr() || rightPtr.isTableRow() || rightPtr.isChart())
			{
			}
			else if (rightPtr.isPar())
			{
				RSSelParPtr rptr = rightPtr.asPar();
				RSContentElem elem = content.getElems().get(end.getPos());
				if (elem.isPar())
				{
					RSPar par = elem.asPar();
					if (rptr.isParEnd())
					{
						return false;
					}
					else if (rptr.isOtherElem())
					{
						// An other-element pointer counts only on the last element; in a paragraph
						// of four elements that is index 3.
						return rptr.asOtherElem() == (par.getElems().size() - 1);
					}
					else if (rptr.isTextElem())
					{
						return NormalCut.isAtAndOfPar(par, rptr.asTextElem());
					}
				}
				else if (elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isTable() || elem.isChart())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return false;
		}

		/// <summary>
		/// True when the pointer's element position is at or past the last paragraph element and,
		/// for a text last element, the char position is at or past its last character. For the
		/// text "abc", char position 2 gives true and 1 gives false. A last element that is a
		/// break, expression, tab, image or nbsp throws wrongData.
		/// </summary>
		private static bool isAtAndOfPar(RSPar par, RSSelTextPtr ptr)
		{
			bool res;
			if (ptr.getParElemPos() < par.getElems().size() - 1)
			{
				res = false;
			}
			else
			{
				RSParElem lastElem = par.getElems().get(par.getElems().size() - 1);
				if (lastElem.getKind().isText())
				{
					string s = lastElem.getKind().asText();
					if (ptr.getCharPos() < s.Length - 1)
					{
						res = false;
					}
					else
					{
						res = true;
					}
				}
				else if (lastElem.getKind().isBr() || lastElem.getKind().isExpr() || lastElem.getKind().isHTab() || lastElem.getKind().isImage() || lastElem.getKind().isNbsp())
				{
					throw ManipErrors.wrongData();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return res;
		}
	}
}
