using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using elmevio;

using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;


using elmevio.manip.impl.types;

using elmevio.manip.impl.simple.headers;

namespace elmevio.manip.impl.simple{
/**
 * <p>Delegation to simple.headers.</p>
 */
public class HeaderImpl{
	/**
	 * <p>Assigns a given grid a header.</p>
	 *
	 * @param report a report schema
	 * @param sel selection identifying a grid
	 * @param row identifies the grid label which shall be added to grid's header
	 * @return a new report schema
 	 */
	public static NewManipResult showGridHeader(ReportSchema report, RSSel sel, RSIterEdge row){
       // Grid headers and iter headers go to separate manipulators; passing an iter selection here
       // is handled by GridHeadersManip, not by this class.
       NewManipResult ret = GridHeadersManip.showHeader(report, sel, row);
		return ret;
	}
	/**
	 * <p>Removes a header of a given grid.</p>
	 *
	 * @param report a report schema
	 * @param sel pointers to an element which is to be removed
	 * @param row identifies the grid label which shall be removed from grid's header
	 * @return a new report schema
	 */
	public static NewManipResult removeGridHeader(ReportSchema report, RSSel sel, RSIterEdge row){
        // The row tells which header label to remove, so one grid header can be removed while
        // others stay.
        NewManipResult ret = GridHeadersManip.removeHeader(report, sel, row);
		return ret;
	}
	/**
	 * <p>Switches a first page header for a grid on/off</p>
	 *
	 * @param report a report schema
	 * @param sel identifies the grid
	 * @return a new report schema
	 */
	public static NewManipResult showHideGridFirstPageHeader(ReportSchema report, RSSel sel){
		// This is a toggle, so calling it twice leaves the first page header as it was.
		NewManipResult ret = GridHeadersManip.showHideFirstPageHeader(report, sel);
		return ret;
	}
	/**
	 * <p>Switches a last page footer for a grid on/off</p>
	 *
	 * @param report a report schema
	 * @param sel identifies the grid
	 * @return a new report schema
	 */
	public static NewManipResult showHideGridLastPageFooter(ReportSchema report, RSSel sel){
        // This is a toggle, so calling it twice leaves the last page footer as it was.
        NewManipResult ret = GridHeadersManip.showHideLastPageFooter(report, sel);
		return ret;
	}
	
	/**
	 * <p>Assigns a given iter a header.</p>
	 *
	 * @param report a report schema
	 * @param sel selection identifying an iter
	 * @param row identifies the grid label which shall be added to grid's header
	 * @return a new report schema
 	 */
	public static NewManipResult showIterHeader(ReportSchema report, RSSel sel, RSIterEdge row){
		// Same shape as showGridHeader but routed to IterHeadersManip, so grid and iter headers
		// never share the logic here.
		NewManipResult ret = IterHeadersManip.showHeader(report, sel, row);
		return ret;
	}
	/**
	 * <p>Removes a given iter a header.</p>
	 *
	 * @param report a report schema
	 * @param sel pointers to an element which is to be removed
	 * @param row Always identifies the first row on the header. Will be removed though. It is
	 *            necessary as it distinguishes header item from footer item.
	 * @return a new report schema
	 */
	public static NewManipResult removeIterHeader(ReportSchema report, RSSel sel, RSIterEdge row){
        // The row is needed even though the header is removed, because it tells a header item from
        // a footer item.
        NewManipResult ret = IterHeadersManip.removeHeader(report, sel, row);
		return ret;
	}
	/**
	 * <p>Switches a first page header for an iter on/off.</p>
	 *
	 * @param report a report schema
	 * @param sel pointigs to an iter
	 * @return a new report schema
	 */
	public static NewManipResult showHideIterFirstPageHeader(ReportSchema report, RSSel sel){
		// Toggle; a repeated call restores the previous state.
		NewManipResult ret = IterHeadersManip.showHideFirstPageHeader(report, sel);
		return ret;
	}
	
	/**
	 * <p>Switches a last page footer for an iter on/off.</p>
	 *
	 * @param report a report schema
	 * @param sel pointigs to an iter
	 * @return a new report schema
	 */
	public static NewManipResult showHideIterLastPageFooter(ReportSchema report, RSSel sel){
		// Toggle; a repeated call restores the previous state.
		NewManipResult ret = IterHeadersManip.showHideLastPageFooter(report, sel);
		return ret;
	}
}
}
