using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using elmevio;

using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;


using elmevio.manip.impl.types;
using elmevio.manip.intf.types;

using elmevio.manip.impl.structmanip;

using elmevio.manip.impl.simple.converter;

namespace elmevio.manip.impl.simple{









/**
 * <p>Delegate conversion between grid and iter to simple.converter</p>
 */
public class GridIterConverter{

	/**
	 * <p>Decides whether given selection is either grid column or an iter</p>
	 *
	 * @param sel a selection
	 * @return <code>true</code> if grid column or an iter is in the selection, <code>false</code>
	 *         otherwise.
	 */
	public static bool canChangeGridToIter(RSSel sel){
		// Only a yes/no check; the selection is not changed.
		bool ret = GridToIterConverter.canChangeGridToIter(sel);
		return ret;
	}
	/**
	 * <p>Decides whether given selection is an iter</p>
	 *
	 * @param sel a selection
	 * @return whether given selection is an iter
	 */	
	public static bool canChangeIterToGrid(RSSel sel){
		// Mirrors canChangeGridToIter for the opposite direction, with the check done in
		// IterToGridConverter.
		bool ret = IterToGridConverter.canChangeIterToGrid(sel);
		return ret;
	}
	/**
	 * <p>Changes grid to an iter</p>
	 *
	 * @param report a report schema
	 * @param sel pointers to an edited subtree
	 * @param style a style of newly added cells in column=1, detail=0.
	 * @return a new document and a new selection
	 */
	public static NewManipResult changeGridToIter(ReportSchema report, RSSel sel, NewElemStyle style){
		// All work, including validation of the selection, happens in GridToIterConverter; the
		// style is passed through unchanged.
		NewManipResult ret = GridToIterConverter.changeGridToIter(report, sel, style);
		return ret;				
	}
	/**
	 * <p>Changes iter to a grid</p>
	 *
	 * @param report a report schema
	 * @param sel pointers to an edited subtree
	 * @param style a style of newly added cells in columns=1, detail=0.
	 * @return a new document and a new selection
	 */
	public static NewManipResult changeIterToGrid(ReportSchema report, RSSel sel, NewElemStyle style){
		// The reverse of changeGridToIter, delegated to IterToGridConverter with the same style
		// argument.
		NewManipResult ret = IterToGridConverter.changeIterToGrid(report, sel, style);
		return ret;						
	}
}
}
