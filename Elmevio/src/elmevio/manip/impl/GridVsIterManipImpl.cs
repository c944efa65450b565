/*
 * Offers grid-to-iteration and iteration-to-grid changes on a report schema selection by handing
 * both the feasibility checks and the conversions to GridIterConverter, with each conversion
 * surrounded by Validator.validate calls before and after.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using elmevio.manip.impl.validator;
using elmevio.manip.impl.shape;
using elmevio.manip.impl.simple;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema;
using elmevio.manip.intf.types;
using elmevio.manip.intf;

namespace elmevio.manip.impl
{    
	[JavaInterfaces("1;elmevio/manip/intf/GridVsIterManip;")]
	public class GridVsIterManipImpl : GridVsIterManip
	{
		/// <summary>
		/// The answer comes only from GridIterConverter, with no extra checks here.
		/// </summary>
		public virtual bool canChangeGridToIter(RSSel sel)
		{
			bool result = GridIterConverter.canChangeGridToIter(sel);
			{
				return result;
			}
		}
		
		public virtual bool canChangeIterToGrid(RSSel sel)
		{
			bool result = GridIterConverter.canChangeIterToGrid(sel);
			{
				return result;
			}
		}
		
		public virtual ManipResult changeGridToIter(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style)
		{
			// The report, breaks and selection go through Validator.validate before any conversion
			// starts.
			Validator.validate(report, breaks, sel);
			// The converter's output is turned into a ManipResult using the caller's breaks and
			// carets, and that result is validated before it is returned.
			ManipResult result = Validator.validate(ResultConverter.convert(GridIterConverter.changeGridToIter(report, sel, style), breaks, carets));
			{
				return result;
			}
		}
		
		public virtual ManipResult changeIterToGrid(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style)
		{
			// The steps match changeGridToIter; only the converter call runs the other way.
			Validator.validate(report, breaks, sel);
			ManipResult result = Validator.validate(ResultConverter.convert(GridIterConverter.changeIterToGrid(report, sel, style), breaks, carets));
			{
				return result;
			}
		}
	}
}
