/*
 * Applies show, hide and remove edits to the grid and iteration headers and footers of a report
 * schema. Every operation runs the same pipeline. It checks the report, line breaks and selection
 * with Validator, then lets HeaderImpl produce the raw edit. ResultConverter shapes that edit
 * against the given breaks and carets, and Validator checks the outcome again before it is
 * returned. The class holds no state of its own, so one instance can serve any number of calls,
 * and each call depends only on its arguments.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

namespace elmevio.manip.impl
{
	[JavaInterfaces("1;elmevio/manip/intf/HeaderManip;")]
	public class HeaderManipImpl : elmevio.manip.intf.HeaderManip
	{
		/// <summary>
		/// Shows the grid header for the given row edge. The work is delegated to HeaderImpl, and
		/// the returned ManipResult is the converted and validated form of its result.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult showGridHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.selAndPtrs.RSIterEdge row, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets)
		{
			// Validates the inputs before any edit is attempted, so HeaderImpl never sees a
			// report, break set or selection that has not passed the check; this call's return
			// value is not kept.
			elmevio.manip.impl.validator.Validator.validate(report, breaks, sel);
			// Evaluated innermost first: HeaderImpl edits the report, ResultConverter maps that
			// edit onto breaks and carets, and the outer Validator call checks the converted
			// result.
			elmevio.manip.intf.types.ManipResult result = elmevio.manip.impl.validator.Validator.validate(elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.simple.HeaderImpl.showGridHeader(report, sel, row), breaks, carets));
			return result;
		}
		
		/// <summary>
		/// Same pipeline as the grid variant, but HeaderImpl.showIterHeader acts on an iteration
		/// rather than a grid.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult showIterHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.selAndPtrs.RSIterEdge row, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets)
		{
			elmevio.manip.impl.validator.Validator.validate(report, breaks, sel);
			elmevio.manip.intf.types.ManipResult result = elmevio.manip.impl.validator.Validator.validate(elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.simple.HeaderImpl.showIterHeader(report, sel, row), breaks, carets));
			return result;
		}
		
		/// <summary>
		/// Removal uses the same row edge argument and the same validate, convert, validate order
		/// as the show operations.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult removeGridHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.selAndPtrs.RSIterEdge row, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets)
		{
			elmevio.manip.impl.validator.Validator.validate(report, breaks, sel);
			elmevio.manip.intf.types.ManipResult result = elmevio.manip.impl.validator.Validator.validate(elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.simple.HeaderImpl.removeGridHeader(report, sel, row), breaks, carets));
			return result;
		}
		
		/// <summary>
		/// Takes no row edge, so HeaderImpl receives only the report and the selection.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult showHideGridFirstPageHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets)
		{
			elmevio.manip.impl.validator.Validator.validate(report, breaks, sel);
			elmevio.manip.intf.types.ManipResult result = elmevio.manip.impl.validator.Validator.validate(elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.simple.HeaderImpl.showHideGridFirstPageHeader(report, sel), breaks, carets));
			return result;
		}
		
		/// <summary>
		/// Like the first-page variant, this acts on the selection alone and takes no row edge.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult showHideGridLastPageFooter(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets)
		{
			elmevio.manip.impl.validator.Validator.validate(report, breaks, sel);
			elmevio.manip.intf.types.ManipResult result = elmevio.manip.impl.validator.Validator.validate(elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.simple.HeaderImpl.showHideGridLastPageFooter(report, sel), breaks, carets));
			return result;
		}
		
		/// <summary>
		/// Iteration counterpart of removeGridHeader, using the same pipeline.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult removeIterHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.selAndPtrs.RSIterEdge row, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets)
		{
			elmevio.manip.impl.validator.Validator.validate(report, breaks, sel);
			elmevio.manip.intf.types.ManipResult result = elmevio.manip.impl.validator.Validator.validate(elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.simple.HeaderImpl.removeIterHeader(report, sel, row), breaks, carets));
			return result;
		}
		
		/// <summary>
		/// Iteration counterpart of showHideGridFirstPageHeader; it also takes no row edge.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult showHideIterFirstPageHeader(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets)
		{
			elmevio.manip.impl.validator.Validator.validate(report, breaks, sel);
			elmevio.manip.intf.types.ManipResult result = elmevio.manip.impl.validator.Validator.validate(elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.simple.HeaderImpl.showHideIterFirstPageHeader(report, sel), breaks, carets));
			return result;
		}
		
		/// <summary>
		/// Iteration counterpart of showHideGridLastPageFooter; it also takes no row edge.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult showHideIterLastPageFooter(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets)
		{
			elmevio.manip.impl.validator.Validator.validate(report, breaks, sel);
			elmevio.manip.intf.types.ManipResult result = elmevio.manip.impl.validator.Validator.validate(elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.simple.HeaderImpl.showHideIterLastPageFooter(report, sel), breaks, carets));
			return result;
		}

		public HeaderManipImpl()
		{
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// The value from ObjectImpl.clone is discarded, and the copy returned comes from
			// base.MemberwiseClone, which is a shallow copy.
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			// The text comes entirely from ObjectImpl.jloToString; nothing specific to this class
			// is added.
			string result = ObjectImpl.jloToString(this);
			return result;
		}
	}
}
