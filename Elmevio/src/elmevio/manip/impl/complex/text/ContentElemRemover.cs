/*
 * Removes one element from a report content block and returns the updated report with a caret next
 * to the gap. removeElem looks up the content at the pointer and gathers expression dictionaries
 * for the whole report and for the element at pos. It then deletes the element, writes the
 * shortened content back and lets CutInliner.inline reconcile the report with those dictionaries.
 */
namespace elmevio.manip.impl.complex.text
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    public class ContentElemRemover
    {
        public static elmevio.manip.impl.types.NewManipResult removeElem(elmevio.reportschema.document.ReportSchema report, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSReportContPtr context, int pos)
        {
            elmevio.reportschema.document.RSContent a = elmevio.manip.impl.structmanip.ReportManip.getContent(report, context);
            elmevio.manip.impl.structmanip.ContentManip b = new elmevio.manip.impl.structmanip.ContentManip(a, context);
            // Both dictionaries are taken before deleteElements runs, while the report and the
            // element at pos are still unchanged; d uses the data environment of the content's
            // context.
            elmevio.manip.impl.types.NewExprDict c = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
            elmevio.manip.impl.types.NewExprDict d = elmevio.manip.impl.common.ExpressionExtractor.extract(a.getElems().get(pos), schema, elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, elmevio.manip.impl.data.DataContextUtil.getDataContext(report, context)));
            elmevio.manip.impl.types.NewExprDict e = elmevio.manip.impl.common.ExpressionExtractor.extractOuter(c, d);
            b.deleteElements(pos, pos);
            a = b.getResult();
            report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, context, b.getResult());
            report = elmevio.manip.impl.common.CutInliner.inline(c, e, d, report, schema);
            // With nothing left, the caret goes into empty content. If pos now equals the size,
            // the last element was removed, so the caret goes to the end of element pos-1.
            // Otherwise it goes to the start of the element that moved into pos. Example: three
            // elements and pos 2 leave two, so the caret is at the end of element 1; pos 0 puts it
            // at the start of the former element 1.
            elmevio.manip.impl.types.NewManipResult f = (a.getElems().size() != 0) ? ((a.getElems().size() == pos) ? elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, b.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(a, pos - 1))) : elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, b.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(a, pos)))) : elmevio.manip.impl.helpers.ResultHelper.createWithCaret(report, b.getShape(), elmevio.reportschema.selAndPtrs.RSCaret.create(context, elmevio.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true)));
            return f;
        }

        /// <summary>
        /// Returns base.MemberwiseClone after invoking ObjectImpl.clone on this instance.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object a = base.MemberwiseClone();
            return a;
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            string a = ObjectImpl.jloToString(this);
            return a;
        }
    }
}
