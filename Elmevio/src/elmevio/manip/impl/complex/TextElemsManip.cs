/*
 * Edits a report schema at a caret: it inserts paragraphs, paragraph elements (text, non-breaking
 * spaces, breaks, tabs, images, anchors, expressions), page breaks and page-number paragraphs,
 * edits anchors and changes the default tab size. Every public edit takes the current report and
 * caret and returns a NewManipResult holding the new report, a ManipShape from the ContentManip
 * that did the change, and a caret result. Most insertions end in insertParElem, which splits the
 * paragraph under the caret and runs a ParOptimizer. insertParElem falls back to
 * insertContentElem, which wraps the element in a new paragraph, when the caret is not inside a
 * paragraph. Anchor lookup and editing share getSpecialIx, which finds an anchor at or next to the
 * caret.
 */
using System;
namespace elmevio.manip.impl.complex { 
/// <summary>
/// Holds only static methods and no fields, so calls share no state beyond the report and caret
/// objects passed in.
/// </summary>
public class TextElemsManip {
	/// <summary>
	/// Splits the content at the caret and, if the split did not already cut it into two parts,
	/// inserts an empty paragraph styled from style at the split index. The returned caret sits at
	/// the beginning of the content element chosen below.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertNewLine(elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.selAndPtrs.RSReportContPtr ptr = caret.getPrefix();
		elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, ptr);
		elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, ptr);
		// splitContent returns the index where the new element goes. getCut tells whether the
		// split itself already produced a new element, in which case no extra paragraph is
		// inserted.
		elmevio.manip.impl.types.SplitInfo splitInfo = contentManip.splitContent(caret.getSufix(), true);
		int ix = splitInfo.getIx();
		if (!splitInfo.getCut()) {
			contentManip.insertContentElem(createNewLine(style), splitInfo.getIx());
		}
		content = contentManip.getResult();
		// When a paragraph was inserted and the caret was at a paragraph's beginning, the caret
		// moves to the element after the insert point if it exists. Example: ix = 2 and content
		// now has 4 elements, so 4 > 3 and the caret goes to element 3. With only 3 elements it
		// stays on element 2.
		if (!splitInfo.getCut() && elmevio.manip.impl.helpers.CaretHelper.isParBeg(content, caret.getSufix()) && content.getElems().size() > (ix + 1)) {
			ix += 1;
		}
		// The caret prefix is kept and only its suffix is replaced. The report is rebuilt with the
		// changed content at that same prefix.
		elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content), contentManip.getShape(), caret.setSufix(elmevio.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(content, ix)));
		return result;
	}
	/// <summary>
	/// Builds a paragraph whose attributes all come from style and which starts with no elements.
	/// It is then wrapped as a content element.
	/// </summary>
	private static elmevio.reportschema.document.RSContentElem createNewLine(elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSPar par = elmevio.reportschema.document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), new elmevio.reportschema.document.RSParElems(), style.getAddBorderThickness());
		elmevio.reportschema.document.RSContentElem result = elmevio.reportschema.document.RSContentElem.createPar(par);
		return result;
	}
	/// <summary>
	/// Wraps txt in a text element using the style's font and inserts it like any other paragraph
	/// element.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertText(System.String txt, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSParElem elem = createTextElem(txt, style);
		elmevio.manip.impl.types.NewManipResult result = insertParElem(elem, style, report, caret);
		return result;
	}
	private static elmevio.reportschema.document.RSParElem createTextElem(System.String txt, elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSParElem res = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createText(txt));
		return res;
	}
	/// <summary>
	/// Inserts one non-breaking-space element carrying the style's font.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertNbsp(elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSParElem elem = createNbsp(style);
		elmevio.manip.impl.types.NewManipResult result = insertParElem(elem, style, report, caret);
		return result;
	}
	private static elmevio.reportschema.document.RSParElem createNbsp(elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSParElem res = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createNbsp());
		return res;
	}
	/// <summary>
	/// Inserts a line-break element inside a paragraph. getSuffixToEndOfParElem gives it special
	/// caret placement.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertBr(elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSParElem elem = createBr(style);
		elmevio.manip.impl.types.NewManipResult result = insertParElem(elem, style, report, caret);
		return result;
	}
	private static elmevio.reportschema.document.RSParElem createBr(elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSParElem res = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createBr());
		return res;
	}
	/// <summary>
	/// Changes only the report-wide default tab size. ResultHelper.createEmpty builds the result
	/// from the updated report, with no caret passed in.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult changeDefHTabSize(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.@base.Length defTabSize) {
		report = report.setDefHTabSize(defTabSize);
		elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
		return result;
	}
	/// <summary>
	/// A tab becomes its own paragraph when the caret is not inside a paragraph's elements: in
	/// empty content, or before or after a whole content element. Otherwise it is inserted into the
	/// paragraph at the caret.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertHTab(elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = caret.getSufix();
		elmevio.manip.impl.types.NewManipResult result;
		if (ptr.isEmptyContent()) {
			result = insertContentElem(createHTabInPar(style), report, caret);
		}
		else {
			// Any caret suffix that is neither empty content nor inside an element breaks the
			// schema invariant and throws.
			if (ptr.isInside()) {
				elmevio.reportschema.selAndPtrs.RSCaretInsidePtr insidePtr = ptr.asInside();
				if (insidePtr.getElemPtr().isAfterElem() || insidePtr.getElemPtr().isBeforeElem()) {
					result = insertContentElem(createHTabInPar(style), report, caret);
				}
				else {
					result = insertParElem(createHTab(style), style, report, caret);
				}
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	private static elmevio.reportschema.document.RSParElem createHTab(elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSParElem res = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createHTab());
		return res;
	}
	/// <summary>
	/// Same paragraph construction as createNewLine, but with one tab element added.
	/// </summary>
	private static elmevio.reportschema.document.RSContentElem createHTabInPar(elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSPar par = elmevio.reportschema.document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), new elmevio.reportschema.document.RSParElems(), style.getAddBorderThickness());
		elmevio.reportschema.document.RSParElems elems = par.getElems();
		// RSParElems.add returns the collection to use, so the result is reassigned and stored
		// with setElems.
		elems = elems.add(createHTab(style));
		elmevio.reportschema.document.RSContentElem result = elmevio.reportschema.document.RSContentElem.createPar(par.setElems(elems));
		return result;
	}
	/// <summary>
	/// Inserts a whole content element at the caret position and moves the caret to the end of the
	/// inserted element. Several public methods use it for anything that cannot go inside a
	/// paragraph.
	/// </summary>
	private static elmevio.manip.impl.types.NewManipResult insertContentElem(elmevio.reportschema.document.RSContentElem elem, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, caret.getPrefix());
		elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = caret.getSufix();
		elmevio.reportschema.selAndPtrs.RSReportContPtr ptr2 = caret.getPrefix();
		elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, ptr2);
		// A false flag is passed here, unlike insertNewLine. Only the index is used; the cut flag
		// is ignored.
		int pos = contentManip.splitContent(ptr, false).getIx();
		contentManip.insertContentElem(elem, pos);
		content = contentManip.getResult();
		report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content);
		// The caret suffix is built against the new content, so pos refers to the inserted
		// element.
		elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, contentManip.getShape(), caret.setSufix(elmevio.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(content, pos)));
		return result;
	}
	private static elmevio.reportschema.document.RSParElem createImageElem(elmevio.reportschema.@base.RSImage image, elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSParElem elem = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createImage(image));
		return elem;
	}
	public static elmevio.manip.impl.types.NewManipResult insertAnchor(elmevio.reportschema.document.RSAnchorData anchor, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSParElem elem = createAnchor(anchor, style);
		elmevio.manip.impl.types.NewManipResult result = insertParElem(elem, style, report, caret);
		return result;
	}
	/// <summary>
	/// Replaces the anchor found at the caret with new anchor data. No caret is returned and the
	/// shape is ManipShape.EMPTY. If no anchor is found, updateSpecialElem returns the report
	/// unchanged.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult editAnchor(elmevio.reportschema.document.RSAnchorData anchor, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSParElem elem = createAnchor(anchor, style);
		elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.types.NewManipResult.create(updateSpecialElem(report, caret, elem), elmevio.manip.intf.types.CaretResult.createNone(), elmevio.manip.impl.types.ManipShape.EMPTY, null);
		return result;
	}
	/// <summary>
	/// Replaces the anchor element next to the caret with elem. The report is returned unchanged
	/// when the caret is in empty content, before or after a content element, on a non-paragraph
	/// element, or when getSpecialIx finds no anchor (-1). A caret that is not inside, or an
	/// element pointer of an unknown kind, throws inconsistentSchema.
	/// </summary>
	private static elmevio.reportschema.document.ReportSchema updateSpecialElem(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSCaret caret, elmevio.reportschema.document.RSParElem elem) {
		elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, caret.getPrefix());
		elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = caret.getSufix();
		elmevio.reportschema.document.ReportSchema result;
		if (ptr.isEmptyContent()) {
			result = rs;
		}
		else {
			if (ptr.isInside()) {
				elmevio.reportschema.selAndPtrs.RSCaretInsidePtr insidePtr = ptr.asInside();
				int pos = insidePtr.getPos();
				elmevio.reportschema.selAndPtrs.RSCaretElemPtr elemPtr = insidePtr.getElemPtr();
				if (elemPtr.isBeforeElem()) {
					result = rs;
				}
				else {
					if (elemPtr.isAfterElem()) {
						result = rs;
					}
					else {
						if (elemPtr.isPar()) {
							elmevio.reportschema.document.RSPar par = tryGetPar(content.getElems().get(pos));
							if (par == null) {
								result = rs;
							}
							else {
								elmevio.reportschema.selAndPtrs.RSCaretParPtr parPtr = elemPtr.asPar();
								int specialIx = getSpecialIx(par, parPtr);
								if (specialIx == -1) {
									result = rs;
								}
								else {
									// The paragraph is rebuilt with elem at specialIx, and the
									// content with that paragraph at pos. ContentManip then
									// replaces the element at pos, and the report takes
									// cm.getResult().
									par = par.setElems(par.getElems().put(specialIx, elem));
									content = content.setElems(content.getElems().put(pos, elmevio.reportschema.document.RSContentElem.createPar((par))));
									elmevio.manip.impl.structmanip.ContentManip cm = new elmevio.manip.impl.structmanip.ContentManip(content, caret.getPrefix());
									cm.replaceContentElem(elmevio.reportschema.document.RSContentElem.createPar(par), pos);
									result = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(rs, caret.getPrefix(), cm.getResult());
								}
							}
						}
						else {
							throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	/// <summary>
	/// Returns the paragraph, or null for the known non-paragraph kinds (table, grid, iter, page
	/// break, chart). Any other kind throws, so new content element kinds must be added here.
	/// </summary>
	private static elmevio.reportschema.document.RSPar tryGetPar(elmevio.reportschema.document.RSContentElem ce) {
		elmevio.reportschema.document.RSPar result;
		if (ce.isPar()) {
			result = ce.asPar();
		}
		else if (ce.isTable() || ce.isGrid() || ce.isIter() || ce.isPageBr() || ce.isChart()) {
			result = null;
		}
		else {
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		return result;
	}
	/// <summary>
	/// Mirrors the navigation of updateSpecialElem, but only reads. It returns the anchor data when
	/// getSpecialIx lands on an anchor element, and null in every case where updateSpecialElem
	/// leaves the report unchanged.
	/// </summary>
	public static elmevio.reportschema.document.RSAnchorData tryGetCurrentAnchor(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, caret.getPrefix());
		elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = caret.getSufix();
		elmevio.reportschema.document.RSAnchorData result;
		if (ptr.isEmptyContent()) {
			result = null;
		}
		else {
			if (ptr.isInside()) {
				elmevio.reportschema.selAndPtrs.RSCaretInsidePtr insidePtr = ptr.asInside();
				int pos = insidePtr.getPos();
				elmevio.reportschema.selAndPtrs.RSCaretElemPtr elemPtr = insidePtr.getElemPtr();
				if (elemPtr.isBeforeElem()) {
					result = null;
				}
				else {
					if (elemPtr.isAfterElem()) {
						result = null;
					}
					else {
						if (elemPtr.isPar()) {
							elmevio.reportschema.document.RSPar par = tryGetPar(content.getElems().get(pos));
							if (par == null) {
								result = null;
							}
							else {
								elmevio.reportschema.selAndPtrs.RSCaretParPtr parPtr = elemPtr.asPar();
								int ix = getSpecialIx(par, parPtr);
								if (ix == -1) {
									result = null;
								}
								else {
									// The element at ix is an anchor whenever getSpecialIx returns
									// an index. The full kind check keeps the lookup exhaustive
									// and throws on unknown kinds.
									elmevio.reportschema.document.RSParElemKind kind = par.getElems().get(ix).getKind();
									if (kind.isAnchor()) {
										result = kind.asAnchor();
									}
									else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isExpr()) {
										result = null;
									}
									else {
										throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
									}
								}
							}
						}
						else {
							throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
						}
					}
				}
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	/// <summary>
	/// isAnchor, isText and getText list every known paragraph element kind explicitly and throw on
	/// any other. A new kind therefore fails loudly here rather than being misclassified.
	/// </summary>
	private static bool isAnchor(elmevio.reportschema.document.RSParElemKind k) {
		bool result;
		if (k.isText() || k.isExpr() || k.isBr() || k.isHTab() || k.isNbsp() || k.isImage()) {
			result = false;
		}
		else {
			if (k.isAnchor()) {
				result = true;
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	private static bool isText(elmevio.reportschema.document.RSParElemKind k) {
		bool result;
		if (k.isText()) {
			result = true;
		}
		else if (k.isExpr() || k.isBr() || k.isHTab() || k.isNbsp() || k.isImage() || k.isAnchor()) {
			result = false;
		}
		else {
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		return result;
	}
	/// <summary>
	/// Non-text kinds give an empty string, so Length is 0 for them.
	/// </summary>
	private static System.String getText(elmevio.reportschema.document.RSParElemKind k) {
		System.String result;
		if (k.isText()) {
			result = k.asText();
		}
		else if (k.isExpr() || k.isBr() || k.isHTab() || k.isNbsp() || k.isImage() || k.isAnchor()) {
			result = "";
		}
		else {
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		return result;
	}
	/// <summary>
	/// Used only after the element is known to be text. A pointer of the "other" kind means caret
	/// and element disagree and raises wrongData; anything else is a schema error.
	/// </summary>
	private static elmevio.reportschema.selAndPtrs.RSParTextPtr getTextPos(elmevio.reportschema.selAndPtrs.RSParElemPtr p) {
		elmevio.reportschema.selAndPtrs.RSParTextPtr result;
		if (p.isTextPos()) {
			result = p.asTextPos();
		}
		else {
			if (p.isOther()) {
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		return result;
	}
	/// <summary>
	/// The inverse of getTextPos: a text position on a non-text element raises wrongData.
	/// </summary>
	private static elmevio.reportschema.selAndPtrs.Side getOther(elmevio.reportschema.selAndPtrs.RSParElemPtr p) {
		if (p.isTextPos()) {
			throw elmevio.manip.impl.err.ManipErrors.wrongData();
		}
		elmevio.reportschema.selAndPtrs.Side result;
		if (p.isOther()) {
			result = p.asOther();
		}
		else {
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		return result;
	}
	/// <summary>
	/// These overloads turn a side into a boolean. The RSParElemPtr versions go through getOther
	/// and so throw on text positions. The RSParTextPtr versions read the side of a text position.
	/// </summary>
	private static bool isLeft(elmevio.reportschema.selAndPtrs.RSParElemPtr p) {
		elmevio.reportschema.selAndPtrs.Side side = getOther(p);
		bool result;
		if (side.isLeft()) {
			result = true;
		}
		else {
			if (side.isRight()) {
				result = false;
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	private static bool isRight(elmevio.reportschema.selAndPtrs.RSParElemPtr p) {
		elmevio.reportschema.selAndPtrs.Side side = getOther(p);
		bool result;
		if (side.isLeft()) {
			result = false;
		}
		else {
			if (side.isRight()) {
				result = true;
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	private static bool isLeft(elmevio.reportschema.selAndPtrs.RSParTextPtr p) {
		elmevio.reportschema.selAndPtrs.Side side = p.getSide();
		bool result;
		if (side.isLeft()) {
			result = true;
		}
		else {
			if (side.isRight()) {
				result = false;
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	private static bool isRight(elmevio.reportschema.selAndPtrs.RSParTextPtr p) {
		elmevio.reportschema.selAndPtrs.Side side = p.getSide();
		bool result;
		if (side.isLeft()) {
			result = false;
		}
		else {
			if (side.isRight()) {
				result = true;
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	/// <summary>
	/// Finds the index of an anchor the caret is on or directly touching; -1 means none. At
	/// paragraph end only the last element counts. Inside a paragraph, the element under the caret
	/// counts if it is an anchor. Otherwise the caret must sit on that element's outer edge, and
	/// the neighbour on that side is tested.
	/// </summary>
	private static int getSpecialIx(elmevio.reportschema.document.RSPar par, elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr) {
		elmevio.reportschema.document.RSParElems elems = par.getElems();
		int result;
		if (ptr.isParEnd()) {
			// The size check keeps an empty paragraph from reading index -1.
			if (elems.size() > 0 && isAnchor(elems.get(elems.size() - 1).getKind())) {
				result = elems.size() - 1;
			}
			else {
				result = -1;
			}
		}
		else {
			if (ptr.isInside()) {
				elmevio.reportschema.selAndPtrs.RSCaretElemPar insidePtr = ptr.asInside();
				int pos = insidePtr.getParPos();
				elmevio.reportschema.document.RSParElem elem = elems.get(pos);
				if (isAnchor(elem.getKind())) {
					result = pos;
				}
				else {
					bool moved = true;
					// Left edge: first character of a text element with side Left, or side Left of
					// a non-text element. Example: elements [anchor, "ab"], caret at char 0 Left
					// in "ab" gives pos 1-1 = 0, which is an anchor, so the result is 0.
					if ((isText(elem.getKind()) && getTextPos(insidePtr.getParElemPtr()).getCharPos() == 0 && isLeft(getTextPos(insidePtr.getParElemPtr()))) || (!isText(elem.getKind()) && isLeft(insidePtr.getParElemPtr()))) {
						pos -= 1;
					}
					else {
						// Right edge: last character (Length - 1) with side Right, or side Right
						// of a non-text element. Example: "ab" at index 1, caret at char 1 Right
						// gives pos 2.
						if ((isText(elem.getKind()) && getTextPos(insidePtr.getParElemPtr()).getCharPos() == (getText(elem.getKind()).Length - 1) && isRight(getTextPos(insidePtr.getParElemPtr()))) || (!isText(elem.getKind()) && isRight(insidePtr.getParElemPtr()))) {
							pos++;
						}
						else {
							moved = false;
						}
					}
					// Continuing the example, pos 2 > size - 1 = 1, so the result is -1. A caret
					// in the middle of an element also gives -1, because moved is false.
					if (!moved || pos < 0 || pos > elems.size() - 1) {
						result = -1;
					}
					else {
						elem = elems.get(pos);
						if (isAnchor(elem.getKind())) {
							result = pos;
						}
						else {
							result = -1;
						}
					}
				}
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	private static elmevio.reportschema.document.RSParElem createAnchor(elmevio.reportschema.document.RSAnchorData anchor, elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSParElem elem = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createAnchor(anchor));
		return elem;
	}
	public static elmevio.manip.impl.types.NewManipResult insertImage(elmevio.reportschema.@base.RSImage image, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSParElem elem = createImageElem(image, style);
		elmevio.manip.impl.types.NewManipResult result = insertParElem(elem, style, report, caret);
		return result;
	}
	/// <summary>
	/// Computes the caret after a newly inserted element at parPos. After a line break the caret
	/// goes to the start of the next element, or to the paragraph end when the break is last. For
	/// any other element it goes to that element's end.
	/// </summary>
	private static elmevio.reportschema.selAndPtrs.RSCaretPtr getSuffixToEndOfParElem(elmevio.reportschema.document.RSParElems elems, int pos, int parPos) {
		elmevio.reportschema.selAndPtrs.RSCaretPtr result;
		if (elems.get(parPos).getKind().isBr()) {
			if (parPos + 1 < elems.size()) {
				result = elmevio.manip.impl.helpers.CaretHelper.createSuffixToBeginOfParElem(pos, parPos + 1, elems.get(parPos + 1).getKind());
			}
			else {
				result = getSuffixToParEnd(pos);
			}
		}
		else {
			result = elmevio.manip.impl.helpers.CaretHelper.createSuffixToEndOfParElem(pos, parPos, elems.get(parPos).getKind());
		}
		return result;
	}
	/// <summary>
	/// Puts one paragraph element at the caret. In empty content, or when the content element at
	/// the caret is not a paragraph, a new styled paragraph holding only elem is inserted through
	/// insertContentElem. Otherwise the paragraph is split at the caret and elem goes in at the
	/// split index.
	/// </summary>
	private static elmevio.manip.impl.types.NewManipResult insertParElem(elmevio.reportschema.document.RSParElem elem, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = caret.getSufix();
		elmevio.reportschema.selAndPtrs.RSReportContPtr ptr2 = caret.getPrefix();
		elmevio.manip.impl.types.NewManipResult result;
		if (ptr.isEmptyContent()) {
			elmevio.reportschema.document.RSPar par = elmevio.reportschema.document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), new elmevio.reportschema.document.RSParElems().add(elem), style.getAddBorderThickness());
			result = insertContentElem(elmevio.reportschema.document.RSContentElem.createPar(par), report, caret);
		}
		else {
			if (ptr.isInside()) {
				elmevio.reportschema.document.RSContent content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, ptr2);
				elmevio.reportschema.selAndPtrs.RSCaretInsidePtr insidePtr = ptr.asInside();
				int pos = insidePtr.getPos();
				if (content.getElems().get(pos).isPar()) {
					elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, ptr2);
					elmevio.manip.impl.structmanip.ParManip parManip = contentManip.getParManip(pos);
					// split returns the index in the paragraph where the caret now falls between
					// elements; elem is inserted there.
					int parPos = parManip.split(insidePtr.getElemPtr().asPar()).getIx();
					parManip.insertElem(parPos, elem);
					elmevio.reportschema.document.RSParElems newElems = parManip.getResult().getElems();
					elmevio.reportschema.selAndPtrs.RSCaretPtr newPtr = getSuffixToEndOfParElem(newElems, pos, parPos);
					// The optimizer receives the caret right after elem and improves around
					// parPos. The caret is then read back from the optimizer, so it matches the
					// paragraph the optimizer produces.
					elmevio.manip.impl.structmanip.ParOptimizer optimizer = parManip.getOptimizer(elmevio.reportschema.selAndPtrs.RSCaret.create(caret.getPrefix(), newPtr), null);
					optimizer.improve(parPos);
					newPtr = optimizer.getCaret().getSufix();
					// The order matters: the optimizer's result goes back into parManip before
					// contentManip takes the paragraph. Otherwise the content would get the
					// unoptimized paragraph.
					parManip.updateOptimizer(optimizer);
					contentManip.updatePar(parManip);
					content = contentManip.getResult();
					report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, caret.getPrefix(), content);
					result = elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, contentManip.getShape(), caret.setSufix(newPtr));
				}
				else {
					elmevio.reportschema.document.RSPar par2 = elmevio.reportschema.document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), new elmevio.reportschema.document.RSParElems().add(elem), style.getAddBorderThickness());
					result = insertContentElem(elmevio.reportschema.document.RSContentElem.createPar(par2), report, caret);
				}
			}
			else {
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		return result;
	}
	/// <summary>
	/// A page break is always a content element, so it goes in through insertContentElem and never
	/// into a paragraph.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertPageBr(elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSContentElem elem = createPageBr(style);
		elmevio.manip.impl.types.NewManipResult result = insertContentElem(elem, report, caret);
		return result;
	}
	private static elmevio.reportschema.document.RSContentElem createPageBr(elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSContentElem res = elmevio.reportschema.document.RSContentElem.createPageBr();
		return res;
	}
	/// <summary>
	/// Parses text into a formatted expression and inserts it. The parser gets the data environment
	/// at the caret's container, the grid environment for that position, the user function names,
	/// and the expressions already in the report. exprIdOrNull is applied through
	/// ExprHelper.changeExprId against those existing expressions.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertExpr(elmevio.odl.intf.types.erschema.ERSchema schema, System.String text, System.String exprIdOrNull, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret, elmevio.ufn.intf.types.UFNames ufn) {
		elmevio.manip.impl.types.DataEnv origEnv = elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, elmevio.manip.impl.data.DataContextUtil.getDataContext(report, caret.getPrefix()));
		// The dictionary is taken from the report before the insert, so the new expression is
		// matched against the existing ones only.
		elmevio.manip.impl.types.NewExprDict exprDict = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
		elmevio.manip.impl.types.DataEnv dataEnv = elmevio.manip.impl.data.GridEnvExtractor.getGridEnv(schema, origEnv, report, caret.getPrefix());
		elmevio.manip.impl.expr.ExprParser exprParser = new elmevio.manip.impl.expr.ExprParser(schema, origEnv, dataEnv, ufn, "", exprDict);
		elmevio.reportschema.document.FormatExpr formatExpr = exprParser.parse(text);
		formatExpr = elmevio.manip.impl.expr.ExprHelper.changeExprId(formatExpr, exprDict, exprIdOrNull);
		elmevio.reportschema.document.RSParElem elem = createExprElem(formatExpr, style);
		elmevio.manip.impl.types.NewManipResult result = insertParElem(elem, style, report, caret);
		return result;
	}
	private static elmevio.reportschema.document.RSParElem createExprElem(elmevio.reportschema.document.FormatExpr expr, elmevio.manip.intf.types.NewElemStyle style) {
		elmevio.reportschema.document.RSParElem res = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createExpr(expr));
		return res;
	}
	/// <summary>
	/// Delegates entirely to ExprManip.
	/// </summary>
	public static elmevio.reportschema.clipboard.RSClipboard tryGetUFExprContent(elmevio.ufn.intf.types.UFExpr expr, elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.manip.intf.types.NewElemStyle elemStyle) {
		elmevio.reportschema.clipboard.RSClipboard result = elmevio.manip.impl.complex.text.ExprManip.tryGetUFExprContent(expr, tail, report, schema, elemStyle);
		return result;
	}
	/// <summary>
	/// Inserts an already parsed expression unchanged, with no id handling, unlike the text
	/// overload.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertExpr(elmevio.reportschema.document.FormatExpr expr, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret) {
		elmevio.reportschema.document.RSParElem elem = createExprElem(expr, style);
		elmevio.manip.impl.types.NewManipResult result = insertParElem(elem, style, report, caret);
		return result;
	}
	/// <summary>
	/// A caret at the end of the paragraph that is content element pos.
	/// </summary>
	private static elmevio.reportschema.selAndPtrs.RSCaretPtr getSuffixToParEnd(int pos) {
		elmevio.reportschema.selAndPtrs.RSCaretPtr result = elmevio.reportschema.selAndPtrs.RSCaretPtr.createInside(elmevio.reportschema.selAndPtrs.RSCaretInsidePtr.create(pos, elmevio.reportschema.selAndPtrs.RSCaretElemPtr.createPar(elmevio.reportschema.selAndPtrs.RSCaretParPtr.createParEnd())));
		return result;
	}
	/// <summary>
	/// Adds a page-number paragraph to the normal header or footer. When requested and present, it
	/// also adds one to the first-page and last-page headers or footers. Report and shape are
	/// threaded through each step, and the shapes are concatenated. No caret is returned. A place
	/// that is neither header nor footer throws.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertPageNumberParagraph(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.manip.intf.types.PageNumberPlace headerOrFooter, elmevio.manip.intf.types.FirstLastInsertPgNr firstLastPgNr, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report) {
		elmevio.reportschema.document.HeaderFooter headerFooter = null;
		elmevio.reportschema.document.RSPar paragraph = null;
		elmevio.manip.impl.types.ReportAndShape reportAndShape = elmevio.manip.impl.types.ReportAndShape.create(report, new elmevio.manip.impl.types.ManipShape());
		if (headerOrFooter.isHeader()) {
			// Each paragraph is built from the report as updated by the previous insert, so its
			// expression ids are set against expressions added just before.
			paragraph = makeParagraphWithPageNumber(schema, style, reportAndShape.getReport());
			reportAndShape = insertParagraphElem(paragraph, headerOrFooter, reportAndShape, reportAndShape.getReport().getHeaders().getNormal().getHeader(), elmevio.reportschema.selAndPtrs.HeadersPtr.createNormal(0));
			// The first-page and last-page variants are optional: tryGetFirst and tryGetLast
			// return null when absent, and the flags must also be set.
			if ((headerFooter = reportAndShape.getReport().getHeaders().tryGetFirst()) != null && firstLastPgNr.getFirst()) {
				paragraph = makeParagraphWithPageNumber(schema, style, reportAndShape.getReport());
				reportAndShape = insertParagraphElem(paragraph, headerOrFooter, reportAndShape, headerFooter.getHeader(), elmevio.reportschema.selAndPtrs.HeadersPtr.createFirstPage());
			}
			if ((headerFooter = reportAndShape.getReport().getHeaders().tryGetLast()) != null && firstLastPgNr.getLast()) {
				paragraph = makeParagraphWithPageNumber(schema, style, reportAndShape.getReport());
				reportAndShape = insertParagraphElem(paragraph, headerOrFooter, reportAndShape, headerFooter.getHeader(), elmevio.reportschema.selAndPtrs.HeadersPtr.createLastPage());
			}
		}
		else if (headerOrFooter.isFooter()) {
			paragraph = makeParagraphWithPageNumber(schema, style, reportAndShape.getReport());
			reportAndShape = insertParagraphElem(paragraph, headerOrFooter, reportAndShape, reportAndShape.getReport().getHeaders().getNormal().getFooter(), elmevio.reportschema.selAndPtrs.HeadersPtr.createNormal(0));
			if ((headerFooter = reportAndShape.getReport().getHeaders().tryGetFirst()) != null && firstLastPgNr.getFirst()) {
				paragraph = makeParagraphWithPageNumber(schema, style, reportAndShape.getReport());
				reportAndShape = insertParagraphElem(paragraph, headerOrFooter, reportAndShape, headerFooter.getFooter(), elmevio.reportschema.selAndPtrs.HeadersPtr.createFirstPage());
			}
			if ((headerFooter = reportAndShape.getReport().getHeaders().tryGetLast()) != null && firstLastPgNr.getLast()) {
				paragraph = makeParagraphWithPageNumber(schema, style, reportAndShape.getReport());
				reportAndShape = insertParagraphElem(paragraph, headerOrFooter, reportAndShape, headerFooter.getFooter(), elmevio.reportschema.selAndPtrs.HeadersPtr.createLastPage());
			}
		}
		else {
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		elmevio.manip.impl.types.NewManipResult result = elmevio.manip.impl.types.NewManipResult.create(reportAndShape.getReport(), elmevio.manip.intf.types.CaretResult.createNone(), reportAndShape.getShape(), null);
		return result;
	}
	/// <summary>
	/// Builds a container pointer to the chosen header or footer with an empty inner content path.
	/// It inserts the paragraph and merges this edit's shape into the accumulated one.
	/// </summary>
	private static elmevio.manip.impl.types.ReportAndShape insertParagraphElem(elmevio.reportschema.document.RSPar par, elmevio.manip.intf.types.PageNumberPlace headerOrFooter, elmevio.manip.impl.types.ReportAndShape reportAndShape, elmevio.reportschema.document.RSContent content, elmevio.reportschema.selAndPtrs.HeadersPtr headerPtr) {
		int pos = 0;
		elmevio.reportschema.selAndPtrs.RSReportContPtr ptr;
		if (headerOrFooter.isHeader()) {
			ptr = elmevio.reportschema.selAndPtrs.RSReportContPtr.create(elmevio.reportschema.selAndPtrs.ReportElemPtr.createHeader(headerPtr), elmevio.reportschema.selAndPtrs.RSContentPtr.EMPTY);
		}
		else if (headerOrFooter.isFooter()) {
			ptr = elmevio.reportschema.selAndPtrs.RSReportContPtr.create(elmevio.reportschema.selAndPtrs.ReportElemPtr.createFooter(headerPtr), elmevio.reportschema.selAndPtrs.RSContentPtr.EMPTY);
		}
		else {
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		elmevio.manip.impl.structmanip.ContentManip contentManip = new elmevio.manip.impl.structmanip.ContentManip(content, ptr);
		if (headerOrFooter.isHeader()) {
			// Headers get the paragraph at the top (index 0); footers get it appended after the
			// last element (index = size).
			pos = 0;
		}
		else if (headerOrFooter.isFooter()) {
			pos = contentManip.getResult().getElems().size();
		}
		else {
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		contentManip.insertContentElem(elmevio.reportschema.document.RSContentElem.createPar(par), pos);
		reportAndShape = reportAndShape.setReport(elmevio.manip.impl.structmanip.ReportManip.changeRSContent(reportAndShape.getReport(), ptr, contentManip.getResult()));
		elmevio.manip.impl.types.ReportAndShape result = reportAndShape.setShape(reportAndShape.getShape().concat(contentManip.getShape()));
		return result;
	}
	/// <summary>
	/// Builds a paragraph of three elements, all in the style's font: the page-number expression, a
	/// "/" text element, and the page-count expression. Each expression id is set against the
	/// report's existing expressions. A missing page-number expression throws inconsistentSchema.
	/// </summary>
	private static elmevio.reportschema.document.RSPar makeParagraphWithPageNumber(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report) {
		elmevio.reportschema.document.RSParElems elems = new elmevio.reportschema.document.RSParElems();
		elmevio.manip.impl.types.NewExprDict exprDict = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
		elmevio.reportschema.document.FormatExpr expr = elmevio.manip.impl.expr.ExprParser.tryMakePageNumberExpr();
		if (expr != null) {
			expr = elmevio.manip.impl.expr.ExprHelper.changeExprId(expr, exprDict, null);
			elems = elems.add(elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createExpr(expr)));
		}
		else {
			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		// The concatenation yields the one-character string "/".
		elems = elems.add(elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createText("" + '/' + "")));
		expr = elmevio.manip.impl.expr.ExprParser.tryMakePageCountExpr();
		if (expr != null) {
			expr = elmevio.manip.impl.expr.ExprHelper.changeExprId(expr, exprDict, null);
			elems = elems.add(elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createExpr(expr)));
		}
		else {
			elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		elmevio.reportschema.document.RSPar paragraph = elmevio.reportschema.document.RSPar.create(style.getFont(), style.getHTabPos(), style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), elems, style.getAddBorderThickness());
		return paragraph;
	}
	/// <summary>
	/// Inserts date as a constant datetime value wrapped in a global expression, with plain
	/// formatting and the default break symbol format. Like insertExpr, the expression goes through
	/// ExprHelper.changeExprId against the report's existing expressions before insertion.
	/// </summary>
	public static elmevio.manip.impl.types.NewManipResult insertConstDate(System.String date, elmevio.manip.intf.types.NewElemStyle style, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret, elmevio.odl.intf.types.erschema.ERSchema schema) {
		elmevio.manip.impl.types.NewExprDict exprDict = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
		// The date string is passed to TypedValue.create as given and is not parsed or validated
		// here.
		elmevio.reportschema.document.FormatExpr formatExpr = elmevio.reportschema.document.FormatExpr.create(elmevio.reportschema.document.Expr.mkExprWithId("", elmevio.reportschema.document.ExprKind.createGlobal(elmevio.odl.intf.types.query.RSQueryVarRef.create(elmevio.odl.intf.types.query.ValueExprWithText.create("", elmevio.odl.intf.types.query.ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create(date, elmevio.odl.intf.types.datatypes.DataType.createDatetime())))))), elmevio.reportschema.document.Formatting.create(elmevio.reportschema.document.ExprFormat.create(elmevio.reportschema.document.ExprFormatKind.createPlain(), elmevio.reportschema.document.BreakSymbolFormat.createDefault())));
		formatExpr = elmevio.manip.impl.expr.ExprHelper.changeExprId(formatExpr, exprDict, null);
		elmevio.reportschema.document.RSParElem elem = elmevio.reportschema.document.RSParElem.create(style.getFont(), elmevio.reportschema.document.RSParElemKind.createExpr(formatExpr));
		elmevio.manip.impl.types.NewManipResult result = insertParElem(elem, style, report, caret);
		return result;
	}
}
}
