/*
 * Builds and inspects caret pointers for a report document. Each pointer is made by nesting
 * factory calls: a content element index, then a paragraph element index, then a character
 * position or a side. Creation methods choose the pointer's shape from the kind of the target
 * paragraph element. Text gets a character position plus a side, and each other listed kind gets
 * only a side. Most creation methods fall back to a paragraph-end or empty-content pointer when
 * the container has no elements. The predicates isBefore, isAfter and isParBeg unwrap the same
 * nesting to decide whether a pointer sits on a boundary, and any kind outside the tested ones
 * raises ManipErrors.inconsistentSchema.
 */
namespace elmevio.manip.impl.helpers
{

using com.ms.vjsharp.lang;

using System;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using RSParElemKind = elmevio.reportschema.document.RSParElemKind;
using RSContent = elmevio.reportschema.document.RSContent;
using RSContentElem = elmevio.reportschema.document.RSContentElem;
using RSTable = elmevio.reportschema.document.RSTable;
using RSParElem = elmevio.reportschema.document.RSParElem;
using RSGrid = elmevio.reportschema.document.RSGrid;
using RSIterRow = elmevio.reportschema.document.RSIterRow;
using RSIterEdge = elmevio.reportschema.selAndPtrs.RSIterEdge;
using RSParElems = elmevio.reportschema.document.RSParElems;
using RSGridEdge = elmevio.reportschema.selAndPtrs.RSGridEdge;
using RSSelParPtr = elmevio.reportschema.document.RSSelParPtr;
using RSCaretPtr = elmevio.reportschema.selAndPtrs.RSCaretPtr;
using RSCaretInsidePtr = elmevio.reportschema.selAndPtrs.RSCaretInsidePtr;
using RSCaretParPtr = elmevio.reportschema.selAndPtrs.RSCaretParPtr;
using RSCaretElemPar = elmevio.reportschema.selAndPtrs.RSCaretElemPar;
using RSParElemPtr = elmevio.reportschema.selAndPtrs.RSParElemPtr;
using Side = elmevio.reportschema.selAndPtrs.Side;
using RSCaretElemPtr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
using RSParTextPtr = elmevio.reportschema.selAndPtrs.RSParTextPtr;
using RSContentEdge = elmevio.reportschema.selAndPtrs.RSContentEdge;
using RSTableEdge = elmevio.reportschema.selAndPtrs.RSTableEdge;
using RSContentElemEdge = elmevio.reportschema.selAndPtrs.RSContentElemEdge;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;

/// <summary>
/// The class has no fields, so every result depends only on the arguments passed in.
/// </summary>
public class CaretHelper
{
	//caretPtr for adding items after another
	//caret ptr creation methods
	public static RSCaretPtr createAfterOtherPtr(int ixCont, int ixPar)
	{
	RSCaretPtr ret;
		ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createOther(Side.createRight()))))));
		return ret;
	}
	/// <summary>
	/// Same nesting as createAfterOtherPtr, but with the left side, so the caret sits just before
	/// the non-text element.
	/// </summary>
	public static RSCaretPtr createBeforeOtherPtr(int ixCont, int ixPar)
	{
	RSCaretPtr ret;
		ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createOther(Side.createLeft()))))));
		return ret;
	}
	/// <summary>
	/// Builds exactly the same nested pointer as createAfterOtherPtr.
	/// </summary>
	public static RSCaretPtr createSuffixToNonText(int ixCont, int ixPar)
	{
	RSCaretPtr ret;
		ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createOther(Side.createRight()))))));
		return ret;
	}
	/// <summary>
	/// Targets the paragraph's end marker rather than an element, so no paragraph element index is
	/// needed.
	/// </summary>
	public static RSCaretPtr createSuffixToParEnd(int ixCont)
	{
	RSCaretPtr ret;
		ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
		return ret;
	}
	/// <summary>
	/// pos is the content index of newPar. An empty paragraph gets the paragraph-end pointer.
	/// Otherwise the caret goes to the left of element 0: a text element at character 0 on the left
	/// side, and each other listed kind on its left side.
	/// </summary>
	public static RSCaretPtr createSuffixToBeginOfPar(int pos, RSPar newPar)
	{
	RSCaretPtr ret;
		if (newPar.getElems().size() == 0)
		{
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
		}
		else
		{
		RSParElemKind fstPar = newPar.getElems().get(0).getKind();
		RSParElemPtr par = null;
			if (fstPar.isText())
			{
				par = RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
			}
			else if (fstPar.isBr())
			{
				par = RSParElemPtr.createOther(Side.createLeft());
			}
			else if (fstPar.isExpr())
			{
				par = RSParElemPtr.createOther(Side.createLeft());
			}
			else if (fstPar.isImage())
			{
				par = RSParElemPtr.createOther(Side.createLeft());
			}
			else if (fstPar.isHTab())
			{
				par = RSParElemPtr.createOther(Side.createLeft());
			}
			else if (fstPar.isAnchor() || fstPar.isNbsp())
			{
				par = RSParElemPtr.createOther(Side.createLeft());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			// If the kind is none of the listed ones, the schema error is thrown before any caret
			// is made.
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(0, par)))));
		}
		return ret;
	}
	/// <summary>
	/// Maps a character index in txt to a caret. An index inside the text lands on the left side of
	/// that character. An index at or past the end is clamped to the right side of the last
	/// character. Example: with txt "abc", c=1 gives index 1 left, and c=5 gives index 2 right.
	/// </summary>
	public static RSCaretPtr createSuffixToBeforeCharInText(int pos, int ppos, int c, String txt)
	{
	RSCaretPtr ret;
		if (c >= StringImpl.length(txt))
		{
			ret = createSuffixToText(pos, ppos, StringImpl.length(txt) - 1, Side.createRight());
		}
		else
		{
			ret = createSuffixToText(pos, ppos, c, Side.createLeft());
		}
		return ret;
	}
	/// <summary>
	/// Shared builder for text-position carets, also used by createSuffixToBeforeCharInText.
	/// </summary>
	public static RSCaretPtr createSuffixToText(int ixCont, int ixPar, int ixText, Side side)
	{
	RSCaretPtr ret;
		ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createTextPos(RSParTextPtr.create(ixText, side)))))));
		return ret;
	}
	/// <summary>
	/// Places the caret just before paragraph element ppos of the paragraph at content index pos.
	/// For ppos 0 it uses the left start of element 0. For any later ppos it uses the right end of
	/// the predecessor, so ppos=3 yields element 2 on its right side. An empty element list gives
	/// the paragraph-end pointer.
	/// </summary>
	public static RSCaretPtr createNearestPtrBeforeParElem(RSParElems elems, int pos, int ppos)
	{
	RSCaretPtr ret;
		if (elems.size() == 0)
		{
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
		}
		else
		{
			if (ppos == 0)
			{
				ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ppos, createBeforeParElemPtr(elems.get(ppos)))))));
			}
			else
			{
				ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ppos - 1, createAfterParElemPtr(elems.get(ppos - 1)))))));
			}
		}
	return ret;
	}
	/// <summary>
	/// Right end of an element. Non-text kinds get the right side, and text gets the right side of
	/// its last character. For text "hello" that is index 4 right.
	/// </summary>
	private static RSParElemPtr createAfterParElemPtr(RSParElem elem)
	{
	RSParElemPtr ret;
		if (elem.getKind().isBr() || elem.getKind().isExpr() || elem.getKind().isImage() || elem.getKind().isHTab() || elem.getKind().isAnchor() || elem.getKind().isNbsp())
		{
			ret = RSParElemPtr.createOther(Side.createRight());
		}
		else if (elem.getKind().isText())
		{
			ret = RSParElemPtr.createTextPos(RSParTextPtr.create(StringImpl.length(elem.getKind().asText()) - 1, Side.createRight()));
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// Left start of an element. Non-text kinds get the left side, and text gets character 0 on the
	/// left side.
	/// </summary>
	private static RSParElemPtr createBeforeParElemPtr(RSParElem elem)
	{
	RSParElemPtr ret;
		if (elem.getKind().isBr())
		{
			ret = RSParElemPtr.createOther(Side.createLeft());
		}
		else if (elem.getKind().isExpr())
		{
			ret = RSParElemPtr.createOther(Side.createLeft());
		}
		else if (elem.getKind().isImage())
		{
			ret = RSParElemPtr.createOther(Side.createLeft());
		}
		else if (elem.getKind().isHTab() || elem.getKind().isAnchor() || elem.getKind().isNbsp())
		{
			ret = RSParElemPtr.createOther(Side.createLeft());
		}
		else if (elem.getKind().isText())
		{
			ret = RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// Caret at content level, before element pos. Empty content yields an empty-content caret, and
	/// pos 0 yields before element 0. Any other pos is expressed as after the predecessor, so pos=2
	/// becomes after element 1.
	/// </summary>
	public static RSCaretPtr createNearestPtrBeforeContent(RSContent content, int pos)
	{
	RSCaretPtr ret;
		if (content.getElems().size() == 0)
		{
			ret = RSCaretPtr.createEmptyContent(true);
		}
		else if (pos == 0)
		{
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(0, RSCaretElemPtr.createBeforeElem()));
		}
		else
		{
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos - 1, RSCaretElemPtr.createAfterElem()));
		}
	return ret;
	}
	/// <summary>
	/// Caret at the very end of one paragraph element. Text lands on the right side of its last
	/// character, and other listed kinds reuse createAfterOtherPtr.
	/// </summary>
	public static RSCaretPtr createSuffixToEndOfParElem(int ixCont, int ixPar, RSParElemKind parElem)
	{
	RSCaretPtr ret;
		if (parElem.isText())
		{
			if (StringImpl.length(parElem.asText()) <= 0)
			{
				ManipErrors.wrongData();
			}
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createTextPos(RSParTextPtr.create(StringImpl.length(parElem.asText()) - 1, Side.createRight())))))));
		}
		else if (parElem.isBr() || parElem.isExpr() || parElem.isHTab() || parElem.isNbsp() || parElem.isImage() || parElem.isAnchor())
		{
			ret = createAfterOtherPtr(ixCont, ixPar);
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// Mirror of createSuffixToEndOfParElem. Text lands on character 0 left, and other listed kinds
	/// reuse createBeforeOtherPtr.
	/// </summary>
	public static RSCaretPtr createSuffixToBeginOfParElem(int ixCont, int ixPar, RSParElemKind parElem)
	{
	RSCaretPtr ret;
		if (parElem.isText())
		{
			if (StringImpl.length(parElem.asText()) <= 0)
			{
				ManipErrors.wrongData();
			}
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(ixCont, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(ixPar, RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft())))))));
		}
		else if (parElem.isBr() || parElem.isExpr() || parElem.isHTab() || parElem.isNbsp() || parElem.isImage() || parElem.isHTab() || parElem.isAnchor())
		{
			ret = createBeforeOtherPtr(ixCont, ixPar);
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// Looks up the element so the overload below can inspect its kind. pos must be a valid index
	/// into content's elements.
	/// </summary>
	public static RSCaretPtr createSuffixAtEndOfContentElem(RSContent content, int pos)
	{
	RSContentElem e = content.getElems().get(pos);
	RSCaretPtr ret = createSuffixAtEndOfContentElem(e, pos);
	return ret;
	}
	/// <summary>
	/// A paragraph puts the caret at the start of its first element, or at paragraph end when it is
	/// empty. Any non-paragraph element, such as a table or grid, gets a content-level
	/// before-element caret.
	/// </summary>
	public static RSCaretPtr createSuffixAtBeginOfContentElem(RSContentElem elem, int pos)
	{
	RSCaretPtr ret;
		if (elem.isPar())
		{
		RSPar e = elem.asPar();
		RSParElems elems = e.getElems();
			if (elems.size() == 0)
			{
				ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
			}
			else
			{
				ret = createSuffixToBeginOfParElem(pos, 0, elems.get(0).getKind());
			}
		}
		else
		{
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createBeforeElem()));
		}
	return ret;
	}
	/// <summary>
	/// A paragraph puts the caret after its last element, or at paragraph end when it is empty. Any
	/// non-paragraph element gets a content-level after-element caret.
	/// </summary>
	public static RSCaretPtr createSuffixAtEndOfContentElem(RSContentElem elem, int pos)
	{
	RSCaretPtr ret;
		if (elem.isPar())
		{
		RSPar par = elem.asPar();
			if (par.getElems().size() == 0)
			{
				ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
			}
			else if (par.getElems().get(par.getElems().size() - 1).getKind().isBr())
			{
				ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createParEnd())));
			}
			else
			{
				ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(RSCaretElemPar.create(par.getElems().size() - 1, createAfterParElemPtr(par.getElems().get(par.getElems().size() - 1)))))));
			}
		}
		else
		{
			ret = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createAfterElem()));
		}
	return ret;
	}
	public static RSCaretPtr createSuffixAtBeginOfContentElem(RSContent content, int pos)
	{
	RSContentElem elem = content.getElems().get(pos);
	RSCaretPtr ret = createSuffixAtBeginOfContentElem(elem, pos);
	return ret;
	}
	/// <summary>
	/// Pointers to non-text elements carry the element position directly. Text pointers expose it
	/// through getParElemPos. Any other shape raises an internal error.
	/// </summary>
	public static int getPtrPos(RSSelParPtr ptr)
	{
	int ret;
		if (ptr.isOtherElem())
		{
			ret = ptr.asOtherElem();
		}
		else if (ptr.isTextElem())
		{
			ret = ptr.asTextElem().getParElemPos();
		}
		else
		{
			throw ManipErrors.internalError();
		}
	return ret;
	}
	/// <summary>
	/// True for an empty-content caret, a before-element caret, or a paragraph caret at the left
	/// start of element 0. After-element and paragraph-end carets give false.
	/// </summary>
	public static bool isBefore(RSCaretPtr ptr)
	{
	bool ret;
		if (ptr.isEmptyContent())
		{
			ret = true;
		}
		else if (ptr.isInside())
		{
		RSCaretElemPtr el = ptr.asInside().getElemPtr();
			if (el.isBeforeElem())
			{
				ret = true;
			}
			else if (el.isAfterElem())
			{
				ret = false;
			}
			else if (el.isPar())
			{
				ret = isBeforePar(el.asPar());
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
	return ret;
	}
	/// <summary>
	/// elem is read only on the paragraph branch, where it must be a paragraph. An empty-content
	/// caret also yields true here, so it counts as both before and after.
	/// </summary>
	public static bool isAfter(RSCaretPtr ptr, RSContentElem elem)
	{
	bool ret;
		if (ptr.isEmptyContent())
		{
			ret = true;
		}
		else if (ptr.isInside())
		{
		RSCaretElemPtr el = ptr.asInside().getElemPtr();
			if (el.isBeforeElem())
			{
				ret = false;
			}
			else if (el.isAfterElem())
			{
				ret = true;
			}
			else if (el.isPar())
			{
				ret = isAfterPar(el.asPar(), elem.asPar());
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
	return ret;
	}
	/// <summary>
	/// Paragraph end is always after. An inside pointer counts only when it is on the last element
	/// at its right end. For a last text "abc", that means character 2 on the right side.
	/// </summary>
	private static bool isAfterPar(RSCaretParPtr ptr, RSPar par)
	{
	bool ret;
		if (ptr.isParEnd())
		{
			ret = true;
		}
		else if (ptr.isInside())
		{
		RSCaretElemPar cePar = ptr.asInside();
			if (cePar.getParPos() != par.getElems().size() - 1)
			{
				ret = false;
			}
			else
			{
			RSParElemPtr parPtr = cePar.getParElemPtr();
				if (parPtr.isOther())
				{
					ret = parPtr.asOther().isRight();
				}
				else if (parPtr.isTextPos())
				{
					// The last element is read as text only on this branch, where the pointer is a
					// text position.
					ret = parPtr.asTextPos().getSide().isRight() && parPtr.asTextPos().getCharPos() == StringImpl.length(par.getElems().get(par.getElems().size() - 1).getKind().asText()) - 1;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// Same right-end test as isAfterPar, but applied to a given element instead of the paragraph's
	/// last one.
	/// </summary>
	private static bool isEndParElem(RSParElemPtr ptr, RSParElem elem)
	{
	bool ret;
		if (ptr.isOther())
		{
			ret = ptr.asOther().isRight();
		}
		else if (ptr.isTextPos())
		{
			ret = ptr.asTextPos().getSide().isRight() && ptr.asTextPos().getCharPos() == StringImpl.length(elem.getKind().asText()) - 1;
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// Paragraph end is never before. Only element 0 counts, and only at its left side or at
	/// character 0 left.
	/// </summary>
	private static bool isBeforePar(RSCaretParPtr ptr)
	{
	bool ret;
		if (ptr.isParEnd())
		{
			ret = false;
		}
		else if (ptr.isInside())
		{
		RSCaretElemPar cePar = ptr.asInside();
			if (cePar.getParPos() > 0)
			{
				ret = false;
			}
			else
			{
			RSParElemPtr parPtr = cePar.getParElemPtr();
				if (parPtr.isOther())
				{
					ret = parPtr.asOther().isLeft();
				}
				else if (parPtr.isTextPos())
				{
					ret = parPtr.asTextPos().getCharPos() == 0 && parPtr.asTextPos().getSide().isLeft();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// An empty content gets an empty-content caret, and otherwise the caret goes to the start of
	/// element 0 through createSuffixAtBeginOfContentElem.
	/// </summary>
	public static RSCaretPtr createSuffixAtBeginOfContent(RSContent content)
	{
	RSCaretPtr ret;
		if (content.getElems().size() == 0)
		{
			ret = RSCaretPtr.createEmptyContent(true);
		}
		else
		{
			ret = createSuffixAtBeginOfContentElem(content, 0);
		}
	return ret;
	}
	/// <summary>
	/// ixRB selects the row and ixCB the cell, and the table edge is built row first. The container
	/// path is extended by an edge into the table at content index pos. The inner pointer is placed
	/// at the start of that cell's content.
	/// </summary>
	public static RSCaret createCaretAtBeginOfTableCell(RSReportContPtr ptr, RSContent content, int pos, int ixCB, int ixRB)
	{
	RSTable table = content.getElems().get(pos).asTable();
	RSContent cont = table.getRows().get(ixRB).getCells().get(ixCB).getCell().getContent();
	RSCaret caret = RSCaret.create(ContextHelper.addEdge(ptr, RSContentEdge.create(pos, RSContentElemEdge.createTable(RSTableEdge.create(ixRB, ixCB)))), createSuffixAtBeginOfContent(cont));
		return caret;
	}
	/// <summary>
	/// Picks the cell content by row kind. Header and footer cells come from the normal header and
	/// footer rows, and detail content comes from column ixCB's detail. Page header and footer
	/// cells come from the getHeader row of those sections. The edge stores ixCB together with the
	/// given row edge.
	/// </summary>
	public static RSCaret createCaretAtBeginOfGridCell(RSReportContPtr ptr, RSGrid grid, int pos, int ixCB, RSIterEdge row)
	{
	RSContent c;
		if (row.isHeader())
		{
			c = grid.tryGetNormalHeader().getCells().get(ixCB).getContent();
		}
		else if (row.isFooter())
		{
			c = grid.tryGetNormalFooter().getCells().get(ixCB).getContent();
		}
		else if (row.isDetail())
		{
			c = grid.getColumns().get(ixCB).getDetail().getContent();
		}
		else if (row.isPageFooter())
		{
			c = grid.tryGetPageFooter().getHeader().getCells().get(ixCB).getContent();
		}
		else if (row.isPageHeader())
		{
			c = grid.tryGetPageHeader().getHeader().getCells().get(ixCB).getContent();
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	RSCaret caret = RSCaret.create(ContextHelper.addEdge(ptr, RSContentEdge.create(pos, RSContentElemEdge.createGrid(RSGridEdge.create(ixCB, row)))), createSuffixAtBeginOfContent(c));
		return caret;
	}
	/// <summary>
	/// The element at pos must be a grid. The row kind is converted to an edge before delegating to
	/// the overload above.
	/// </summary>
	public static RSCaret createCaretAtBeginOfGridCell(RSReportContPtr ptr, RSContent content, int pos, int ixCB, RSIterRow row)
	{
	RSGrid grid = content.getElems().get(pos).asGrid();
	RSCaret ret = createCaretAtBeginOfGridCell(ptr, grid, pos, ixCB, mkGridRowEdge(row));
	return ret;
	}
	/// <summary>
	/// Maps each row kind to an edge of the same kind, always with index 0.
	/// </summary>
	private static RSIterEdge mkGridRowEdge(RSIterRow row)
	{
	RSIterEdge ret;
		if (row.isHeader())
		{
			ret = RSIterEdge.createHeader(0);
		}
		else if (row.isFooter())
		{
			ret = RSIterEdge.createFooter(0);
		}
		else if (row.isDetail())
		{
			ret = RSIterEdge.createDetail(0);
		}
		else if (row.isPageFooter())
		{
			ret = RSIterEdge.createPageFooter(0);
		}
		else if (row.isPageHeader())
		{
			ret = RSIterEdge.createPageHeader(0);
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// An empty content gets an empty-content caret, and otherwise the caret goes to the end of the
	/// last element through createSuffixAtEndOfContentElem.
	/// </summary>
	public static RSCaretPtr createSuffixAtEndOfContent(RSContent content)
	{
	RSCaretPtr ret;
		if (content.getElems().size() == 0)
		{
			ret = RSCaretPtr.createEmptyContent(true);
		}
		else
		{
			ret = createSuffixAtEndOfContentElem(content, content.getElems().size() - 1);
		}
	return ret;
	}
	/// <summary>
	/// Unlike isBefore, an empty-content caret is not treated as a paragraph start and yields
	/// false.
	/// </summary>
	public static bool isParBeg(RSContent content, RSCaretPtr ptr)
	{
	bool ret;
		if (ptr.isEmptyContent())
		{
			ret = false;
		}
		else if (ptr.isInside())
		{
			ret = isParBeg(content, ptr.asInside());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// Before-element and after-element carets sit outside any paragraph, so they are never a
	/// paragraph start.
	/// </summary>
	private static bool isParBeg(RSContent content, RSCaretInsidePtr ptr)
	{
	int pos = ptr.getPos();
	RSCaretElemPtr p = ptr.getElemPtr();
	bool ret;
		if (p.isAfterElem())
		{
			ret = false;
		}
		else if (p.isBeforeElem())
		{
			ret = false;
		}
		else if (p.isPar())
		{
			ret = isParBeg(content, pos, p.asPar());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	private static bool isParBeg(RSContent content, int pos, RSCaretParPtr ptr)
	{
	bool ret;
		if (ptr.isParEnd())
		{
			ret = false;
		}
		else if (ptr.isInside())
		{
			ret = isParBeg(content, pos, ptr.asInside());
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
	/// <summary>
	/// The content element at pos must be a paragraph. A caret on the right end of the last element
	/// yields false. Otherwise the result is true only at the left start of element 0.
	/// </summary>
	private static bool isParBeg(RSContent content, int pos, RSCaretElemPar ptr)
	{
	RSPar par = content.getElems().get(pos).asPar();
	int parPos = ptr.getParPos();
	RSParElemPtr parPtr = ptr.getParElemPtr();
	bool ret;
		if (parPos == par.getElems().size() - 1 && isEndParElem(parPtr, par.getElems().get(par.getElems().size() - 1)))
		{
			ret = false;
		}
		else if (parPos == 0 && isBeginParElem(parPtr))
		{
			ret = true;
		}
		else
		{
			ret = false;
		}
	return ret;
	}
	/// <summary>
	/// Mirror of isEndParElem. Non-text kinds need the left side, and text needs character 0 on the
	/// left side.
	/// </summary>
	private static bool isBeginParElem(RSParElemPtr ptr)
	{
	bool ret;
		if (ptr.isOther())
		{
			ret = ptr.asOther().isLeft();
		}
		else if (ptr.isTextPos())
		{
			ret = ptr.asTextPos().getCharPos() == 0 && ptr.asTextPos().getSide().isLeft();
		}
		else
		{
			throw ManipErrors.inconsistentSchema();
		}
	return ret;
	}
}

}
