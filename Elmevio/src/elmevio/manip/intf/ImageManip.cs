/*
 * Declares a read of an image's size from the selection and an edit that applies a ManipImageScale
 * to it.
 */
using elmevio.manip.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf
{
	public interface ImageManip
	{
		ManipImageSize tryGetImageSize(ReportSchema report, RSSel sel);
		ManipResult setImageScale(ReportSchema rs, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ManipImageScale scale);
	}
}
