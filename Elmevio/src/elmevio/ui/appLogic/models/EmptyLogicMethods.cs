/*
 * Provides a LogicMethodsIntf for when there is no document: almost every query returns null,
 * false or a none or empty value, and checkExprCorrect reports every expression as an internal
 * error. Only tryImportHtml and inline do real work. Each of them builds a fresh LogicFunc through
 * LogicFactory and forwards the call to it. That LogicFunc is built from the stored ERSchema,
 * merged with the user-defined relations read from the UFSchema and with the entities without
 * primary key. Nothing changes after construction, so the methods can be called in any order.
 */
namespace elmevio.ui.appLogic.models
{ 
using elmevio.convertschema;
using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema;
using elmevio.renderschema;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.lang;
using elmevio.ufn.intf.types;
using ocean.common;

public class EmptyLogicMethods : LogicMethodsIntf
{
    /// <summary>
    /// These fields are read only when createLogicFunc builds a LogicFunc; the methods that return
    /// fixed values never use them.
    /// </summary>
    private readonly FontMS fontMS;
    private readonly ERSchema schema;
    private readonly SybeliaDocCache cache;
    private readonly UFSchema ufSchema;

    private readonly EntsWithoutPK entsWPK;


    public EmptyLogicMethods(UFSchema ufSchema, FontMS fontMS, ERSchema schema, SybeliaDocCache cache, EntsWithoutPK entsWPK)
    {
        this.ufSchema = ufSchema;
        // Only fontMS and schema go through Err.errN; ufSchema, cache and entsWPK are stored as
        // given. A null ufSchema would only surface as a NullReferenceException when
        // createLogicFunc calls getUserDefRels.
        Err.errN(fontMS, schema);
        this.fontMS = fontMS;
        this.schema = schema;
        this.cache = cache;
        this.entsWPK = entsWPK;
    }
    
    
    private static LogicFunc createLogicFunc(FontMS fontMS, UserdefERSchema schema, SybeliaDocCache cache)
    {
        LogicFunc r = LogicFactory.createFunc(fontMS, schema, cache);
        return r;
    }
    
    /// <summary>
    /// The merged schema and the LogicFunc are built anew on each call, so the user-defined
    /// relations are read from ufSchema at call time and nothing is kept between calls to
    /// tryImportHtml and inline.
    /// </summary>
    private LogicFunc createLogicFunc()
    {
        UserdefERSchema newSchema = UserdefERSchema.create(schema, toUserDefRels(ufSchema.getUserDefRels()), entsWPK);
        LogicFunc r = createLogicFunc(fontMS, newSchema, cache);
        return r;

    }

    /// <summary>
    /// Folds the array into a UserDefRels starting from EMPTY, keeping the value returned by each
    /// add, in index order. For example, with two relations r ends as EMPTY.add(rel0).add(rel1); an
    /// empty array yields EMPTY.
    /// </summary>
    private static UserDefRels toUserDefRels(UFUserDefRelArray userDefRels)
    {
        UserDefRels r = UserDefRels.EMPTY;

        for (int i = 0; i < userDefRels.size(); i++)
        {
            r = r.add(userDefRels.get(i).getRel());
        }
        return r;
    }

    /// <summary>
    /// No ProgressivePrintDoc is ever created here, so tryPrintStep, tryIsPrintFinished and the
    /// extract methods below also return null whatever doc they are given.
    /// </summary>
    public virtual ProgressivePrintDoc tryCreatePrinting(Dictionary dict)
    {
        ProgressivePrintDoc r = null;
        return r;
    }

    public virtual ProgressivePrintDoc tryCreatePrinting(TreeData data, Dictionary dict)
    {
        ProgressivePrintDoc r = null;
        return r;
    }

    public virtual ProgressivePrintDoc tryPrintStep(ProgressivePrintDoc doc)
    {
        ProgressivePrintDoc r = null;
        return r;
    }

    /// <summary>
    /// Returns a null java.lang.Boolean rather than false, so the answer is "unknown", not "not
    /// finished"; every java.lang.Boolean query in this class does the same.
    /// </summary>
    public virtual java.lang.Boolean tryIsPrintFinished(ProgressivePrintDoc doc)
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual PrintDoc tryExtractPrintDoc(ProgressivePrintDoc doc)
    {
        PrintDoc r = null;
        return r;
    }

    public virtual PrintProgressState tryExtractPrintState(ProgressivePrintDoc doc)
    {
        PrintProgressState r = null;
        return r;
    }

    public virtual RenderDocDim tryGetPrintDim()
    {
        RenderDocDim r = null;
        return r;
    }

    public virtual BorderModify tryGetBorderStyle()
    {
        BorderModify r = null;
        return r;
    }
    
    public virtual ExprWithEnvs tryGetExprWithEnvs()
    {
        ExprWithEnvs r = null;
        return r;
    }

    public virtual PrintDoc tryGetPrinting()
    {
        PrintDoc r = null;
        return r;
    }

    public virtual PrintDoc tryGetPrinting(TreeData data)
    {
        PrintDoc r = null;
        return r;
    }

    public virtual SortOrderOption tryGetSortOrder()
    {
        SortOrderOption r = null;
        return r;
    }

    public virtual FilterAvailableFields tryGetAvailableFilterFields()
    {
        FilterAvailableFields r = null;
        return r;
    }

    public virtual FilterExprsOption tryGetFilterExpr()
    {
        FilterExprsOption r = null;
        return r;
    }

    public virtual RSClipboard tryGetSelectedContent()
    {
        RSClipboard r = null;
        return r;
    }

    public virtual java.lang.Boolean tryIsInsideSelection(Loc loc)
    {
        java.lang.Boolean r = null;
        return r;
    }

    /// <summary>
    /// The remapping queries (this one, tryGetRemapperDataForLoc and tryGetMappings) ignore all
    /// their arguments, special included, and return null.
    /// </summary>
    public virtual DataRemapperArray tryGetRemapperData(ClipboardDataToPaste data, bool special)
    {
        DataRemapperArray r = null;
        return r;
    }

    public virtual EntityStack tryGetCurrentEntityStackArray()
    {
        EntityStack r = null;
        return r;
    }


    /// <summary>
    /// Never reports success: any string, the empty one included, gives an error descriptor at
    /// offset 0 with ExprErrorHelper.INTERNAL_ERROR, and the overload taking environments forwards
    /// here.
    /// </summary>
    public virtual ExprCorrectOption checkExprCorrect(string expr)
    {

        ExprErrorDescr edescr = ExprErrorDescr.create(expr, 0, ExprErrorHelper.INTERNAL_ERROR);
        ExprCorrectOption r = ExprCorrectOption.createError(edescr);
        return r;
    }

    public virtual java.lang.Boolean tryCanChangeGridToIter()
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual java.lang.Boolean tryIsInsideGrid()
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual java.lang.Boolean tryIsInsideTable()
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual java.lang.Boolean tryCanChangeIterToGrid()
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual java.lang.Boolean tryIsGridSelected()
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual java.lang.Boolean tryIsInsideGridOrIter()
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual java.lang.Boolean tryCanRemoveEntityParam(string paramName)
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual RSClipboardData tryGetClipboardData()
    {
        RSClipboardData r = null;
        return r;
    }

    /// <summary>
    /// Unlike the clipboard queries around it, this returns a ClipContextOption from createNone
    /// instead of null, so callers get a value to test rather than a null reference.
    /// </summary>
    public virtual ClipContextOption tryGetClipboardDataContext()
    {
        ClipContextOption r = ClipContextOption.createNone();
        return r;
    }

    public virtual DataRemapperArray tryGetRemapperDataForLoc(Loc loc, RSClipboard clip, bool special)
    {
        DataRemapperArray r = null;
        return r;
    }

    /// <summary>
    /// Returns a usable environment instead of null: a new ExtendedEnv over an empty EnvStack,
    /// empty query and value parameters and an empty ExprDict, whatever isFolio is. The grid and
    /// filter environment queries below still return null.
    /// </summary>
    public virtual ExtendedEnv tryGetCurrentExprEnv(bool isFolio)
    {
        ExtendedEnv r = ExtendedEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY), ExprDict.EMPTY);
        return r;
    }

    public virtual ExtendedEnv tryGetCurrentGridEnv(bool inside)
    {
        ExtendedEnv r = null;
        return r;
    }

    public virtual ExtendedEnv tryGetCurrentFilterExprEnv()
    {
        ExtendedEnv r = null;
        return r;
    }

    public virtual RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail)
    {
        RSClipboard r = null;
        return r;
    }


    public virtual string tryNicePrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env)
    {
        string r = null;
        return r;
    }

    public virtual ValueRefExpr tryGetCurrentExprForFilter()
    {
        ValueRefExpr r = null;
        return r;
    }

    public virtual SortAvailableFields tryGetAvailableSortFields()
    {
        SortAvailableFields r = null;
        return r;
    }

    public virtual ConvertCell tryConvertReportToConvertCell(Dictionary dict)
    {
        ConvertCell r = null;
        return r;
    }

    public virtual java.lang.Boolean tryIsFound(string text, bool dirFwd, bool caseSens, bool searchInData)
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual GroupByExpr tryGetGroupByExpr()
    {
        GroupByExpr r = null;
        return r;
    }

    public virtual LinkPath tryParseLinkPath(string text, UFNames ufn, ExtendedEnv env)
    {
        LinkPath r = null;
        return r;
    }

    public virtual string tryPrettyPrintLinkExpr(LinkExpr expr, UFNames ufn, ExtendedEnv env)
    {
        string r = null;
        return r;
    }

    public virtual java.lang.Boolean tryCanChangeBaseRefGroupByExpr(GroupByExpr expr)
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual GroupByExpr tryGetGroupItemsFromSelection()
    {
        GroupByExpr r = null;
        return r;
    }

    public virtual RSMargin tryGetTableGridMargin()
    {
        RSMargin r = null;
        return r;
    }

    public virtual ChartDesc tryGetCurrentChartDesc()
    {
        ChartDesc r = null;
        return r;
    }

    public virtual ChartDesc tryCreateChartDescFromGrid()
    {
        ChartDesc r = null;
 
        return r;
    }

    public virtual DataRemapperArray tryGetMappings(RSEntityParams @params)
    {
        DataRemapperArray r = null;
        return r;
    }

    public virtual LinkedReposedReport tryGetActiveLinkedReport()
    {
        LinkedReposedReport r = null;
        return r;
    }

    /// <summary>
    /// Declared as a primitive bool, so the empty answer here is false rather than null.
    /// </summary>
    public virtual bool isAnyLinkActive()
    {
        bool r = false;
        return r;
    }
    public virtual HTMLPage tryConvertReportToHtml(string imgsDir, Dictionary dict)
    {
        HTMLPage r = null;
        return r;
    }

    public virtual ReportSchema tryImportHtml(HtmlData htmlData)
    {
        // Forwards to a LogicFunc built for this call, so HTML can be imported with no document
        // open; its result is returned unchanged.
        ReportSchema r = createLogicFunc().tryImportHtml(htmlData);
        return r;
    }

    public virtual ExtendedEnv tryGetExprEnvForBaseRef(string baseRef)
    {
        ExtendedEnv r = null;
        return r;
    }


    public virtual ExtendedEnv tryGetExprEnvForCondSel(int ix, int ixx)
    {
        ExtendedEnv r = null;
        return r;
    }


    public virtual ExtendedEnv tryGetDropExprEnv(Loc loc)
    {
        ExtendedEnv r = null;
        return r;
    }


    public virtual RSAnchorData tryGetAnchor()
    {
        RSAnchorData r = null;
        return r;
    }


    public virtual ImageSize tryGetImageSize()
    {
        ImageSize r = null;
        return r;
    }



    public virtual java.lang.Boolean tryGetIsFontAvailable()
    {
        java.lang.Boolean r = null;
        return r;
    }

    public virtual ValueExpr inline(ValueExpr vExpr, ExtendedEnv env, ERSchema schema)
    {
        // The schema parameter hides the field of the same name. The LogicFunc is built from the
        // stored field, while the ERSchema argument is passed on to inline as given.
        ValueExpr r = createLogicFunc().inline(vExpr, env, schema);
        return r;
    }
    /// <summary>
    /// Like the overload without environments: with no document every expression is reported as
    /// an internal error at position 0.
    /// </summary>
    public virtual ExprCorrectOption checkExprCorrect(string expr, ExtendedEnv env, ExtendedEnv folioEnv)
    {
        ExprCorrectOption r = checkExprCorrect(expr);
        return r;
    }

    /// <summary>
    /// Parsing and pretty-printing all return null here: text is never turned into a ValueExpr or
    /// ForExpr, and no expression is turned back into text.
    /// </summary>
    public virtual ValueExpr tryParseValueExpr(string text, ExtendedEnv env, UFNames ufn)
    {
        ValueExpr r = null;
        return r;
    }

    public virtual ForExpr tryParseForExpr(string text, ExtendedEnv env, UFNames ufn)
    {
        ForExpr r = null;
        return r;
    }

    public virtual string tryPrettyPrintValueExpr(ValueExpr expr, UFNames ufn, ExtendedEnv env)
    {
        string r = null;
        return r;
    }

    public virtual string tryPrettyPrintExpr(ExprKind expr, ExtendedEnv env, ExtendedEnv folioEnv, UFNames ufn)
    {
        string r = null;
        return r;
    }

    public virtual string tryPrettyPrintForExpr(ForExpr expr, ExtendedEnv env, UFNames ufn)
    {
        string r = null;
        return r;
    }

    public virtual DataType tryGetDataType(ValueExpr expr, ExtendedEnv env)
    {
        DataType r = null;
        return r;
    }

    public virtual ValueExpr tryRemapExpr(ValueExpr expr, EntityRef entityRef, EnvRef envRef, LinkPath path, ExtendedEnv env)
    {
        ValueExpr r = null;
        return r;
    }

    /// <summary>
    /// Returns null for any env and folioEnv, like the type and remap queries above it.
    /// </summary>
    public virtual GridAccessibleExprs tryGetGridAccessibleExprs(ExtendedEnv env, ExtendedEnv folioEnv)
    {
        GridAccessibleExprs r = null;
        return r;
    }
}
}
