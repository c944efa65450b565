/*
 * Adds, modifies, removes and locates hyperlinks attached to report content, where each link pairs
 * a conditional selection with a repository or external destination. A destination spec is turned
 * into stored form by parsing value expressions and mapping entity parameters against the data and
 * grid environments at the content's position. Ids for new expressions come from one IdGenerator,
 * seeded with every expression already in the report, so a link's parameters are numbered without
 * clashing. The report is treated as an immutable value: each edit rebuilds the content, writes it
 * back through ReportManip.changeRSContent and returns the new report in an empty result.
 */
using System;

using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.manip.impl.types;
using elmevio.manip.intf.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.complex.common;
using elmevio.manip.impl.complex.cutandpaste;
using elmevio.manip.impl.expr;
using elmevio.manip.impl.data;
using elmevio.manip.impl.structmanip;


namespace elmevio.manip.impl.complex
{
public class ContentLinks {
	public static NewManipResult add(ReportSchema report, String title, RSSel curSel, RptLinkDest linkDestSpec, ERSchema erSchema, UFNames ufn){
        // A selection that cannot be expressed as a conditional selection cannot carry a link, so
        // the report comes back unchanged.
        RSCondSel csel = SelHelper.tryConvertSelToCondSel(curSel, null);
        if (csel == null) {
            return ResultHelper.createEmpty(report);
        }
        RSReportContPtr ptr = ContentSel.getContentPtr(curSel);
        // The report parameters must be updated before the destination is built, because
        // prepareParams reads the expressions from the report it receives.
        report = updateReportParams(linkDestSpec, report);
        RSContentLinkDest linkDest = createLinkDest(linkDestSpec, report, ptr, erSchema, ufn);
        RSContentLink contentLink = RSContentLink.create(title, csel, linkDest);
        RSContent content = ReportManip.getContent(report, ptr);
        RSContentLinks contentLinks = content.getLinks();
        content = content.setLinks(contentLinks.add(contentLink));
        report = ReportManip.changeRSContent(report, ptr, content);
        return ResultHelper.createEmpty(report);
	}

    /// <summary>
    /// A repository destination keeps its path and a list of prepared parameters, while an external
    /// destination keeps a single parsed expression; any other kind of spec throws.
    /// </summary>
    private static RSContentLinkDest createLinkDest(RptLinkDest linkDestSpec, ReportSchema report, RSReportContPtr ptr, ERSchema erSchema, UFNames ufn) {
        if (linkDestSpec.isRepository()) {
            elmevio.reportschema.RepositoryLink repositoryLink = linkDestSpec.asRepository();
            RSLinkParams linkParams = prepareParams(repositoryLink.getParamMappings(), erSchema, ufn, report, ptr);
            return RSContentLinkDest.mkRepository(repositoryLink.getPath(), linkParams);            
        } else if (linkDestSpec.isExternal()) {
            ExprWithId exprWithId = prepareExpr(linkDestSpec.asExternal(), erSchema, ufn, report, ptr);
            return RSContentLinkDest.createExternal(exprWithId);
        } else {
            throw ManipErrors.inconsistentSchema();
        } 
    }
    
    private static ReportSchema updateReportParams(RptLinkDest linkDestSpec, ReportSchema report) {
        if (linkDestSpec.isRepository()) {
            // Only the entity parameter mappings are passed on; value parameters are not written
            // to the report here.
            return ContentRefUpdater.updateReportParams(report, linkDestSpec.asRepository().getParamMappings().getEntityParams());
        } else if (linkDestSpec.isExternal()) {
            return report;
        } else {
            throw ManipErrors.inconsistentSchema();
        }
    }
    
	public static NewManipResult modify(ReportSchema report, ManipLinkModifier modifier, ERSchema erSchema, UFNames ufn){
		ContentSelPtr ptr = modifier.getPtr();
        RSContentStr contentStr = extractContextStr(report, ptr);
        RSContentLink contentLink = extractLink(contentStr, ptr);
        // A null title or destination means that part stays as it is, so modify can change one
        // part without touching the other.
        String title = modifier.tryGetTitle();
        if (title != null) {
            contentLink = contentLink.setTitle(title);
        }
        // The pointer is taken before the report changes, and updateLink re-reads the content
        // through it, so parameter updates made by updateReportParams are kept.
        RSReportContPtr contentPtr = contentStr.getPtr();
        RptLinkDest linkDestSpec = modifier.tryGetDest();
        if (linkDestSpec != null) {
            report = updateReportParams(linkDestSpec, report);
            RSContentLinkDest linkDest = createLinkDest(linkDestSpec, report, contentPtr, erSchema, ufn);
            contentLink = contentLink.setLinkDest(linkDest);
        }
        report = updateLink(contentLink, ptr, report, contentPtr);
        return ResultHelper.createEmpty(report);
	}

    private static RSLinkParams prepareParams(ReportParamsSpec @params, ERSchema erSchema, UFNames ufn, ReportSchema report, RSReportContPtr ptr) {
        // A single generator serves both value and entity parameters, so their ids stay distinct
        // from each other and from every existing expression.
        NewExprDict allExprs = ExpressionExtractor.extract(report, erSchema);
        IdGenerator idGen = new IdGenerator(allExprs);
        RSLinkParams valueParams = prepareValueParams(@params.getValueParams(), erSchema, ufn, report, ptr, allExprs, idGen);
        RSLinkParams entityParams = prepareEntityParams(@params.getEntityParams(), idGen);
        // Value parameters come first in the combined list, followed by the entity parameters.
        return valueParams.concat(entityParams);
    }

    private static ExprWithId prepareExpr(String exprString, ERSchema erSchema, UFNames ufn, ReportSchema report, RSReportContPtr ptr) {
            // Each external expression re-extracts all expressions from the report, so its id is
            // chosen against the report's current contents.
            NewExprDict allExprs = ExpressionExtractor.extract(report, erSchema);
            IdGenerator idGen = new IdGenerator(allExprs);
            ExprParser parser = createParser(erSchema, ufn, report, ptr, allExprs);
            return parseExpr(exprString, parser, idGen);
    }
    
    
    private static RSLinkParams prepareEntityParams(SelectedRemapperArray entityParams, IdGenerator idGen) {
        RSLinkParams res = RSLinkParams.EMPTY;
        for (int i = 0; i < entityParams.size(); i++) {
            SelectedRemapper mapper = entityParams.get(i);
            RSLinkParam param = tryPrepareEntityParam(mapper, idGen);
            // Entity mappings of the kinds tryPrepareEntityParam does not turn into parameters are
            // skipped rather than stored.
            if (param != null) {
                res = res.add(param);
            } 
        }
        return res;
    }
    
    private static RSLinkParam tryPrepareEntityParam(SelectedRemapper remapper, IdGenerator idGen) {
        // The parameter name is derived from the remapper key and passed to ManipErrors.errN
        // before use.
        String paramName = ParamsHelper.tryGetParamName(remapper.getKey());
        ManipErrors.errN(paramName);
        RemapperAction action = remapper.getAction();
        IdentExpr identExpr;
        if (action.isAddParam()) {
            AddParamAction addParam = action.asAddParam();
            // An added parameter becomes an identifier over a param environment reference built
            // from the action's entity and ref, followed by its path.
            identExpr = IdentExpr.create(EnvRef.create(EnvRefKind.createParam(addParam.getEntity()), addParam.getRef()), addParam.getPath());
        } else if (action.isLinkTo()) {
            LinkToAction linkTo = action.asLinkTo();
            identExpr = IdentExpr.create(linkTo.getEnvRef(), linkTo.getLinkPath());
        } else if (action.isAddOptParam() || action.isDomainAll() || action.isIterGroup()
                || action.isAddVParam() || action.isLinkToValue() || action.isFunction()) {
            return null;
        } else {
            throw ManipErrors.inconsistentSchema();
        }
        return RSLinkParam.create(paramName, idGen.getNewId(), RSLinkParamExpr.createIdentExpr(identExpr));
    }
    
    
        
    private static RSLinkParams prepareValueParams(ValueParamMappings valueParams, ERSchema erSchema, UFNames ufn, ReportSchema report, RSReportContPtr ptr, NewExprDict allExprs, IdGenerator idGen) {
        // One parser is built per call and reused for every value parameter of this link.
        ExprParser parser = createParser(erSchema, ufn, report, ptr, allExprs);
        RSLinkParams res = RSLinkParams.EMPTY;
        for (int i = 0; i < valueParams.size(); i++) {
            ValueParamMapping param = valueParams.get(i);
            // Each mapping's value is read through asValid and parsed; its name, the fresh id and
            // the parsed value expression form the parameter.
            ExprWithId expr = parseExpr(param.getValue().asValid(), parser, idGen);
            res = res.add(RSLinkParam.create(param.getName(), expr.getId(), RSLinkParamExpr.createValueExpr(expr.getExpr())));
        }
        return res;
    }
    
    private static ExprWithId parseExpr(String value, ExprParser parser, IdGenerator idGen) {
        FormatExpr parsedExpr = parser.parse(value);
        ExprKind kind = extractExprKind(parsedExpr);
        // The id comes from the generator, not from the parsed result, so the pair holds a fresh
        // id with the inner expression kind.
        String id = idGen.getNewId();
        return ExprWithId.create(id, kind);
    }
    
    private static ExprKind extractExprKind(FormatExpr parsedExpr) {
        Expr expr = parsedExpr.getExpr();
        // Global, local and error expressions are treated as an internal error, while any other
        // kind that is not an ExprWithId is reported as an inconsistent schema.
        if (expr.isGlobal() || expr.isLocal() || expr.isError()) {
            throw ManipErrors.internalError();
        } else if (expr.isExprWithId()) {
            return expr.asExprWithId().getExpr();
        } else {
            throw ManipErrors.inconsistentSchema();
        }
    }
    
    private static ExprParser createParser(ERSchema erSchema, UFNames ufn, ReportSchema report, RSReportContPtr ptr, NewExprDict allExprs) {
        // The data environment is derived from the report's data context at the content pointer,
        // and the grid environment is derived from that data environment.
        DataEnv dataEnv = DataContextUtil.createInitialEnv(erSchema, DataContextUtil.getDataContext(report, ptr));
        DataEnv gridEnv = GridEnvExtractor.getGridEnv(erSchema, dataEnv, report, ptr);
        return new ExprParser(erSchema, dataEnv, gridEnv, ufn, "", allExprs);  
    }
        
                
        
	public static NewManipResult remove(ReportSchema report, ContentSelPtr csPtr){
	    RSContentStr contStr = extractContextStr(report, csPtr);
	    RSContent content = contStr.getContent();
	    // The link is removed by its index inside the content string that the pointer's content
	    // index selects.
	    content = content.setLinks(content.getLinks().remove(csPtr.getSelIndex()));
	    report = ReportManip.changeRSContent(report, contStr.getPtr(), content); 
        return ResultHelper.createEmpty(report);
	}

    private static ReportSchema updateLink(RSContentLink link, ContentSelPtr csPtr, ReportSchema report, RSReportContPtr contentPtr) {
        RSContent content = ReportManip.getContent(report, contentPtr);
	    // put replaces the link at the same index, so the link keeps its position in the list.
	    content = content.setLinks(content.getLinks().put(csPtr.getSelIndex(), link));
	    ReportSchema res = ReportManip.changeRSContent(report, contentPtr, content);
	    return res;
    }

    private static RSContentLink extractLink(RSContentStr contentStr, ContentSelPtr csPtr) {
        RSContent content = contentStr.getContent();
        RSContentLink contentLink = content.getLinks().get(csPtr.getSelIndex());
        return contentLink;
    }

    private static RSContentStr extractContextStr(ReportSchema report, ContentSelPtr csPtr) {
        RSContentStrArray contentArray = ReportManip.getContentArray(report, csPtr.getSel());
        RSContentStr curContent = contentArray.get(csPtr.getContentIndex());
        return curContent;
    }
	
	/// <summary>
	/// Resolves the content-links path for the given selection through ReportManip.
	/// </summary>
	public static RSContentLinksPath getSelections(ReportSchema report, RSSel sel){
		return ReportManip.getContentLinksPath(report, sel);
	}

    public static ContentLinkWithPtr tryFindContentLink(RSCaret caret, ReportSchema report) {
        RSContentStrArray array = ContentSel.getContentArray(report, RSSel.createCaret(caret));
        // The content strings are scanned from last to first, so when several contain a matching
        // link, the one latest in the array wins.
        for (int i = array.size() - 1; i >= 0 ; i--) {
            RSContentStr contStr = array.get(i);
            ContentLinkWithPtr link = tryFindContentLink(caret, contStr);
            if (link != null) {
                return link;
            }
        }
        return null;
    }

    private static ContentLinkWithPtr tryFindContentLink(RSCaret caret, RSContentStr contStr) {
        RSContentLinks links = contStr.getContent().getLinks();
        // Within one content string the first link whose selection holds the caret is returned,
        // together with its index for later modify or remove calls.
        for (int i = 0; i < links.size(); i++) {
            RSContentLink link = links.get(i);
            RSReportContPtr ptr = contStr.getPtr();
            if (isCaretInside(caret, link.getSelection(), ptr)) {
                return ContentLinkWithPtr.create(link, ptr, i);
            }
        }
        return null;
    }
    
    private static bool isCaretInside(RSCaret caret, RSCondSel selection, RSReportContPtr ptr) {
        // The stored selection is relative to its content, so it is first turned into a full
        // selection at that content's pointer before the caret check.
        RSSel sel = SelHelper.convertCondSelToSel(ptr, selection);
        return InsideChecker.isInside(caret, sel);
    }

    /// <summary>
    /// Hands out ids that are not yet used as expression names. Each issued id is put into the
    /// generator's own dictionary, which the next call to IdentGenerator.getIdent receives.
    /// </summary>
    public class IdGenerator {
        private NewExprDict allExprs;

        public IdGenerator(NewExprDict allExprs) {
            this.allExprs = allExprs;
        }

        public virtual String getNewId() {
            String id = IdentGenerator.getIdent(allExprs);
            // The dictionary returned by put replaces the held one; without this step the next
            // call would see the same dictionary as before.
            allExprs = putId(id, allExprs);
            return id;
        }

        private static NewExprDict putId(String id, NewExprDict exprs) {
            // The entry only marks the name as used; its kind is unsupported and its environment
            // stack is empty.
            return exprs.put(id, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
        }
    }
}

}
