/*
 * Narrows a conditional selection to its normal variant, returns null for iter, table, grid and
 * grid-cells variants, and throws on anything else.
 */
using elmevio.reportschema.document;
using ocean.common;
using elmevio.sybelia.common;

namespace elmevio.sybelia.data.formating
{
public class CondSelHelper {

	public static RSNormalCondSel tryGetNormalSelection(RSCondSel sel) {
		if (sel.isNormal()) {
			return sel.asNormal();
		} else if (sel.isIter() || sel.isTable()
				|| sel.isGrid() || sel.isGridCells())
		{
			return null;
		}
		
		throw Err.errM(sel);
	}
}
}
