/*
 * Exposes base-reference operations on a report schema at the current selection: changing and
 * reading sort order and filter expression, checking whether filtering is possible, resolving the
 * current expression, grid, filter and drop environments, the entity stack, sortable fields and
 * the base-ref element pointer. Each public static method forwards its arguments unchanged, in the
 * same order, to the matching method of BaseRefFunctions and returns that result as is. The class
 * holds no state, so calls need no particular order.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.manip.impl.types;
using elmevio.manip.intf.types;
using elmevio.manip.impl.complex.text;
using elmevio.manip.impl.helpers;


namespace elmevio.manip.impl.complex
{
/// <summary>
/// Parameter order is not uniform across these methods: some take ERSchema first and others take it
/// last, and each forwards in the order it receives.
/// </summary>
public class BaseRefManip {
    /// <summary>
    /// Sorting is the only mutation here that needs the ERSchema and UFNames;
    /// changeBaseRefFilterExpr below works from the report and selection alone.
    /// </summary>
    public static NewManipResult changeBaseRefSortOrder(ERSchema schema, ReportSchema report, RSSel sel, SortOrder order, UFNames ufn){
        return BaseRefFunctions.changeBaseRefSortOrder(schema, report, sel, order, ufn);
    }

    public static NewManipResult changeBaseRefFilterExpr(ReportSchema report, RSSel sel, ValueExpr filter){
        return BaseRefFunctions.changeBaseRefFilterExpr(report, sel, filter);
    }

    public static SortOrderOption getBaseRefOrderExpr(ReportSchema report, RSSel sel, UFNames ufn, ERSchema er){
        return BaseRefFunctions.getBaseRefOrderExpr(report, sel, ufn, er);
    }

    public static bool canFilter(ReportSchema rs, RSSel sel){
        return BaseRefFunctions.canFilter(rs, sel);
    }

    public static FilterExprOption getBaseRefFilterExpr(ReportSchema report, RSSel sel, ERSchema er) {
        return BaseRefFunctions.getBaseRefFilterExpr(report, sel, er);
    }

    public static BaseRefContentExprs tryGetBaseRefContextExprs(ReportSchema report, RSSel sel, ERSchema er) {
        return BaseRefFunctions.tryGetBaseRefContextExprs(report, sel, er);
    }

    public static VarRef tryGetCurrentExpr(ReportSchema report, RSSel sel, ERSchema er) {
        return BaseRefFunctions.tryGetCurrentExpr(report, sel, er);
    }

    /// <summary>
    /// This overload yields a QueryEnv; the overload below adds detailInsert and yields an
    /// ExtendedEnv instead.
    /// </summary>
    public static QueryEnv getCurrentExprEnv(ERSchema er, ReportSchema report, RSSel sel, bool isFolio) {
        return BaseRefFunctions.getCurrentExprEnv(er, report, sel, isFolio);
    }

    public static ExtendedEnv getCurrentExprEnv(ERSchema er, ReportSchema report, RSSel sel, bool isFolio, bool detailInsert) {
        return BaseRefFunctions.getCurrentExprEnv(er, report, sel, isFolio, detailInsert);
    }
    
    public static ExtendedEnv tryGetCurrentGridEnv(ERSchema schema, ReportSchema report, RSSel sel, bool inside) {
        return BaseRefFunctions.tryGetCurrentGridEnv(schema, report, sel, inside);
    }

    public static ExtendedEnv tryGetCurrentFilterExprEnv(ERSchema er, ReportSchema report, RSSel sel) {
        return BaseRefFunctions.tryGetCurrentFilterExprEnv(er, report, sel);
    }

    public static EntityStack getCurrentEntityStack(ERSchema er, ReportSchema report, RSSel sel) {
        return BaseRefFunctions.getCurrentEntityStack(er, report, sel);
    }

    /// <summary>
    /// The public name differs from the target's: it calls BaseRefFunctions.getSortAvailableFields.
    /// </summary>
    public static SortAvailableFields getAvailableSortFields(ReportSchema report, RSSel sel, ERSchema er) {
        return BaseRefFunctions.getSortAvailableFields(report, sel, er);
    }

    public static RSContentElemPtr tryGetBaseRefElemPtr(ReportSchema report, RSSel sel) {
        return BaseRefFunctions.tryGetBaseRefElemPtr(report, sel);
    }
    
    public static ExtendedEnv getDropExprEnv(ERSchema schema, ReportSchema report, RSPlace place) {
        return BaseRefFunctions.getDropExprEnv(schema, report, place);
    }
    
}

}
