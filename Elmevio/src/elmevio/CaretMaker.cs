/*
 * Builds start-of-document and end-of-document carets from the report schema objects rather than
 * from the node tree. Both public entry points address the top-level content of the requested kind
 * with an empty content path and read its element list through ContentHelper. When that list is
 * empty, they return an empty-content caret. The start caret descends into a first paragraph down
 * to its first inline element, while the end caret is always placed after the last element.
 */
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using ocean.common;
using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
using RSCaretPtr = elmevio.reportschema.selAndPtrs.RSCaretPtr;
using RSCaretInsidePtr = elmevio.reportschema.selAndPtrs.RSCaretInsidePtr;
using RSContentPtr = elmevio.reportschema.selAndPtrs.RSContentPtr;
using ReportElemPtr = elmevio.reportschema.selAndPtrs.ReportElemPtr;
using RSCaretElemPtr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr;
using RSCaretParPtr = elmevio.reportschema.selAndPtrs.RSCaretParPtr;
using RSCaretElemPar = elmevio.reportschema.selAndPtrs.RSCaretElemPar;
using RSParElemPtr = elmevio.reportschema.selAndPtrs.RSParElemPtr;
using Side = elmevio.reportschema.selAndPtrs.Side;
using RSParTextPtr = elmevio.reportschema.selAndPtrs.RSParTextPtr;


namespace elmevio
{
    namespace sybelia
    {
        namespace caret
        {
            namespace helper
            {
                public class CaretMaker
                {
                    /// <summary>
                    /// For a content whose first element is a paragraph starting with text, the
                    /// result is inside position 0, paragraph element 0, text offset 0 on the left
                    /// side.
                    /// </summary>
                    public static  RSCaret createAtBeginOfDoc(ReportSchema rs,ReportElemPtr kind)
                    {
                        RSReportContPtr ptrR =getCaretPrefix(kind);

                        RSContent contentR =ContentHelper.getContent(rs, kind);
                        if (contentR.getElems().size() == 0)
                        {
                            return RSCaret.create(ptrR, RSCaretPtr.createEmptyContent(true));
                        }
                        else
                        {
                            return createAtBeginOfContentElem(ptrR, 0, contentR.getElems().get(0));
                        }
                    }

                    /// <summary>
                    /// Wraps the element pointer into an inside pointer at the given content
                    /// position, anchored at the document prefix.
                    /// </summary>
                    private static  RSCaret createAtBeginOfContentElem(RSReportContPtr ptr, int pos, RSContentElem elem)
                    {

                        return RSCaret.create(ptr,
                            RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, createAtBeginOfContentElem(elem))));
                    }

                    /// <summary>
                    /// Only paragraphs are entered. Tables, grids, iterations, page breaks and
                    /// charts get a before-element pointer, and any other kind raises an error.
                    /// </summary>
                    public static  RSCaretElemPtr createAtBeginOfContentElem(RSContentElem elem)
                    {
                        if (elem.isPar())
                        {
                            return RSCaretElemPtr.createPar(createAtBeginOfRSParElems(elem.asPar().getElems()));
                        }
                        if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
                        {
                            return RSCaretElemPtr.createBeforeElem();
                        }
                        throw Err.errM(elem);
                    }

                    /// <summary>
                    /// An empty paragraph has no inline element to point into, so its caret is the
                    /// paragraph end.
                    /// </summary>
                    private static  RSCaretParPtr createAtBeginOfRSParElems(RSParElems elems)
                    {
                        if (elems.size() == 0)
                        {
                            return RSCaretParPtr.createParEnd();
                        }
                        else
                        {
                            return RSCaretParPtr.createInside(
                                RSCaretElemPar.create(0, createAtBeginOfParElemKind(elems.get(0).getKind())));
                        }
                    }

                    /// <summary>
                    /// Text starts at character 0 on the left side, and the other listed inline
                    /// kinds get an element pointer on the left side; unknown kinds raise an error
                    /// naming the kind.
                    /// </summary>
                    private static  RSParElemPtr createAtBeginOfParElemKind(RSParElemKind r)
                    {
                        if (r.isText())
                        {
                            return RSParElemPtr.createTextPos(
                                RSParTextPtr.create(0, Side.createLeft()));
                        }
                        if (r.isExpr() || r.isImage() || r.isBr() || r.isHTab() || r.isNbsp() || r.isAnchor())
                        {
                            return RSParElemPtr.createOther(Side.createLeft());
                        }
                        throw Err.errM(r);
                    }

                    /// <summary>
                    /// The EMPTY content pointer addresses the top-level content of kind itself,
                    /// not a nested one.
                    /// </summary>
                    private static  RSReportContPtr getCaretPrefix(ReportElemPtr kind)
                    {
                        return RSReportContPtr.create(kind, RSContentPtr.EMPTY);
                    }

                    /// <summary>
                    /// An empty content gives the same empty-content caret as the start, also
                    /// created with true.
                    /// </summary>
                    public static  RSCaret createEndOfDoc(ReportSchema rs,ReportElemPtr kind)
                    {
                        RSReportContPtr ptrR =getCaretPrefix(kind);

                        RSContent contentR =ContentHelper.getContent(rs, kind);
                        if (contentR.getElems().size() == 0)
                        {
                            return RSCaret.create(ptrR, RSCaretPtr.createEmptyContent(true));
                        }
                        else
                        {
                            return createAtEndOfContentElem(ptrR, contentR.getElems().size() - 1,
                                contentR.getElems().get(contentR.getElems().size() - 1));
                        }
                    }

                    /// <summary>
                    /// The caret lands after the element at pos whatever the element's kind, so a
                    /// trailing paragraph is not entered.
                    /// </summary>
                    private static  RSCaret createAtEndOfContentElem(RSReportContPtr ptr, int pos, RSContentElem elem)
                    {

                        return RSCaret.create(ptr, RSCaretPtr.createInside(
                            RSCaretInsidePtr.create(pos, RSCaretElemPtr.createAfterElem())));
                    }
                }
            }
        }
    }
}
