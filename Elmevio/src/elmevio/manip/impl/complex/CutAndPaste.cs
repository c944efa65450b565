/*
 * Moves a selection to a new place by cutting it and then pasting the resulting clipboard there.
 * The original report comes back unchanged when the place lies inside the selection, the place is
 * a chart, or the cut yields no place. Unsupported place kinds, and a cut without a clipboard,
 * throw. The paste works on the report left by the cut, at the place the cut reports, and the
 * final shape is the cut's shape followed by the paste's.
 */
using NewManipResult = elmevio.manip.impl.types.NewManipResult;

namespace elmevio.manip.impl.complex
{
	public class CutAndPaste
	{
		//-----Public methods for module : CutAndPaste
		//-----public method : CutAndPaste.cutAndPaste
		/// <summary>
		/// Generated from method : cutAndPaste in file : CutAndPaste.til 
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="schema">IN</param>
		/// <param name="sel">IN</param>
		/// <param name="remapper">IN</param>
		/// <param name="report">IN</param>
		/// <param name="place">IN</param>
		/// <param name="style">IN</param>
		public static NewManipResult cutAndPaste(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.SelectedRemapperArray remapper, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSPlace place, elmevio.manip.intf.types.NewElemStyle style)
		{
			do
			{
				// Pasting into the selection being cut is refused, and the report comes back
				// untouched.
				if (elmevio.manip.impl.complex.cutandpaste.InsideChecker.isInside(place, sel))
				{
					return elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
				}
				if (place.isChart())
				{
					return elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
				}
				// Only caret, grid vertical line, table cross and table vertical line places go
				// on; any other kind throws inconsistentSchema.
				if (place.isCaret() || place.isGridVLine() || place.isTableCross() || place.isTableVLine())
				{
				}
				else
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
				// The four-argument overload cuts with beforePaste set to false.
				var cutResult = Cut.copyAndCutSelWithPlace(schema, report, sel, place);
				var shape = cutResult.getShape();
				// The paste uses the place returned by the cut, not the caller's place. A null
				// place returns the report from before the cut, so the cut is discarded.
				place = cutResult.tryGetPlace();
				if ((null) == place)
				{
					return elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
				}
				report = cutResult.getReport();
				var clipboardOrNull = cutResult.tryGetClipboard();
				if ((null) == clipboardOrNull)
				{
					// Once the cut has produced a place, a missing clipboard is reported as wrong
					// data.
					throw elmevio.manip.impl.err.ManipErrors.wrongData();
				}
				var result = Paste.paste(schema, clipboardOrNull, remapper, report, place, style);
				// The cut's shape comes first, followed by the paste's, and the combined shape
				// replaces the one on the paste result.
				shape = shape.concat(result.getShape());
				result = result.setShape(shape);
				return result;
			}
			while (false);
		}
	} // CLASS : CutAndPaste 
} // PACKAGE : elmevio.manip.impl.complex
