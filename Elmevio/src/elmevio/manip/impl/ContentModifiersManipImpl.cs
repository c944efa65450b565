/*
 * Manages the conditional content modifiers attached to content under a selection. The add,
 * remove, move and change methods each validate the inputs, delegate to ContentModifiers, convert
 * the result against breaks and carets, and validate that result. getModifierSelection works the
 * other way: it turns a stored modifier back into a selection in the report.
 */
using elmevio.manip.impl.validator;
using elmevio.manip.impl.complex;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.helpers;
using elmevio.manip.intf;
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;

namespace elmevio.manip.impl
{
    public class ContentModifiersManipImpl : ContentModifiersManip
    {
        /// <summary>
        /// gridCells is passed on unchanged to ContentModifiers.add.
        /// </summary>
        public virtual ManipResult add(ReportSchema report, string title, string expr, elmevio.reportschema.document.RSStyleModifier smod, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, java.lang.Boolean gridCells)
        {
            Validator.validate(report, breaks, sel);
            ManipResult res = Validator.validate(ResultConverter.convert(ContentModifiers.add(schema, report, title, expr, smod, sel, ufn, gridCells), breaks, carets));
            return res;
        }

        public virtual ManipResult remove(ReportSchema report, RSSel sel, int ix, int ixx, RSLinePtrs breaks, RSDualCaretArray carets)
        {
            Validator.validate(report, breaks, sel);
            ManipResult res = Validator.validate(ResultConverter.convert(ContentModifiers.remove(report, sel, ix, ixx), breaks, carets));
            return res;
        }

        public virtual ManipResult move(ReportSchema report, RSSel sel, int from, int to, int ixx, RSLinePtrs breaks, RSDualCaretArray carets)
        {
            Validator.validate(report, breaks, sel);
            ManipResult res = Validator.validate(ResultConverter.convert(ContentModifiers.move(report, sel, from, to, ixx), breaks, carets));
            return res;
        }

        public virtual ManipResult change(ReportSchema report, CondSelModifierInfo mod, RSSel sel, int ix, int ixx, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn)
        {
            Validator.validate(report, breaks, sel);
            ManipResult res = Validator.validate(ResultConverter.convert(ContentModifiers.change(schema, report, sel, ix, ixx, mod, ufn), breaks, carets));
            return res;
        }

        /// <summary>
        /// The lookup works in two steps. The content index picks one content string among those
        /// the selection covers, and the selection index picks a modifier within that content. For
        /// example, content index 1 and selection index 0 give the first modifier of the second
        /// content string.
        /// </summary>
        public virtual RSSel getModifierSelection(ReportSchema report, ContentSelPtr csPtr)
        {
            RSSel sel = csPtr.getSel();
            // Only the report and selection are validated, because nothing is changed here and no
            // breaks or carets are given.
            Validator.validate(report, sel);
            RSContentStrArray contentArray = ContentSel.getContentArray(report, sel);
            RSContentStr ctStr = contentArray.get(csPtr.getContentIndex());
            RSContent cont = ctStr.getContent();
            RSReportContPtr contPtr = ctStr.getPtr();
            RSContentModifier contMod = cont.getContentModifiers().get(csPtr.getSelIndex());
            // The modifier's stored selection is turned into a report selection together with the
            // container pointer of the content it belongs to.
            RSSel res = SelHelper.convertCondSelToSel(contPtr, contMod.getSelection());
            return res;
        }
    }
}
