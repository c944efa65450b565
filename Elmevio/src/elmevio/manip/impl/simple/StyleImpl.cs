using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using elmevio;

using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;


using elmevio.manip.impl.types;

using elmevio.manip.intf.types;

using elmevio.manip.impl.simple.styles;

namespace elmevio.manip.impl.simple{
/**
 * <p>Delegation to simple.styles.</p>
 */
public class StyleImpl{

	/**
	 * <p>Applies a given style modifier to a selection.</p>
	 *
	 * @param report a report schema
	 * @param sel a selection
	 * @param modifier a modifier which is to be applied to paragraphs in the selection
	 * @return a new report schema
	 */
	public static NewManipResult apply(ReportSchema report, RSSel sel, ManipParStyle modifier){

		// All work is delegated; the modifier applies to paragraphs covered by the selection.
		NewManipResult res = StyleApplier.apply(report, sel, modifier);

		return res;
	}

	/**
	 * <p>Gets a style of a selection</p>
	 *
	 * @param report a report schema
	 * @param sel a position
	 * @param styleOrNull a modifier which is applied to all other styles covered by the
	 *                    selection. <code>null</code> if no modifiers are used.
	 * @return a style fo a selection
	 */
	public static ManipStyle getSelectionStyle(ReportSchema report, RSSel sel, ManipFontStyle styleOrNull){
		
		// The optional font modifier is fixed at construction, so each call builds a new StyleInf
		// for its own modifier.
		StyleInf inf = new StyleInf(styleOrNull);
		
		ManipStyle ret = inf.getSelectionStyle(report, sel);
		
		return ret;
	}
}
}
