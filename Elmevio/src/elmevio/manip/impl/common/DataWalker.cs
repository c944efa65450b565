/*
 * Rebuilds an immutable report schema tree by walking its content, headers, links and nested
 * grids, iterators, charts, tables and paragraphs, handing each expression to a DataWalkerVisitor
 * and keeping whatever the visitor returns. Each step reads a child, walks it, and calls the
 * matching set method only when the result differs, so an untouched subtree comes back as the same
 * instance and callers further up skip their own rebuilds. Two environments travel down: env for
 * an expression's data scope and folioEnv for header and page-level context. When an ERSchema is
 * present, grids, iterators and charts push their base reference onto env before their inner parts
 * are walked. The visitor's grid, iterator and chart hooks then run last, on the already rebuilt
 * node, with the outer env.
 */
using com.ms.vjsharp.cor;
using ocean.common;
using elmevio.reportschema.document;
using elmevio.odl.intf.types.erschema;
using elmevio.manip.impl.types;
using elmevio.manip.impl.err;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.common.helpers;


namespace elmevio.manip.impl.common
{
    /// <summary>
    /// The only state is the schema, set once in the constructor, so one instance can serve any
    /// number of walks.
    /// </summary>
    public class DataWalker
    {
        /// <summary>
        /// May be null. In that case no environment is pushed for grids, iterators, charts or
        /// grid-cell modifiers, and their inner parts are walked in the caller's env.
        /// </summary>
        private readonly ERSchema schemaOrNull;

        public DataWalker(ERSchema schemaOrNull)
        {
            this.schemaOrNull = schemaOrNull;
        }

        /// <summary>
        /// Walks the body content first and then the page headers, writing each part back only when
        /// its walk returned a different instance. With no changes the same rs is returned. Each
        /// set method's result is reassigned to rs, so the header update builds on the content
        /// update.
        /// </summary>
        public virtual ReportSchema walk(DataEnv env, ReportSchema rs, DataWalkerVisitor visitor)
        {
            RSContent content = rs.getContent();
            RSContent newContent = walk(env,content,visitor);
            if (content != newContent)
            {
                rs = rs.setContent(newContent);
            }
            RSReportHeaders headers = rs.getHeaders();
            RSReportHeaders newHeaders = walk(env, headers, visitor);
            ReportSchema res = headers != newHeaders ? rs.setHeaders(newHeaders) : rs;
            return res;
        }

        /// <summary>
        /// Entry point for a top-level content block. The same env serves as both data and folio
        /// environment, because no enclosing grid or iterator scope exists at this level. Report
        /// headers and footers also come through here.
        /// </summary>
        public virtual RSContent walk(DataEnv env, RSContent content, DataWalkerVisitor visitor)
        {
            RSContent res = walkContent(env, env, content, visitor);
            return res;
        }

        /// <summary>
        /// The normal header/footer is always walked. First and last are optional and are skipped
        /// when tryGetFirst or tryGetLast returns null. Each setter's result replaces headers, so
        /// later updates stack on earlier ones.
        /// </summary>
        private RSReportHeaders walk(DataEnv env, RSReportHeaders headers, DataWalkerVisitor visitor)
        {
            HeaderFooter norm = headers.getNormal();
            HeaderFooter newNorm = walk(env, norm, visitor);
            if (norm != newNorm)
            {
                headers = headers.setNormal(newNorm);
            }
            HeaderFooter first = headers.tryGetFirst();
            if (first != null)
            {
                HeaderFooter newFirst = walk(env, first, visitor);
                if (first != newFirst)
                {
                    headers = headers.setFirst(newFirst);
                }
            }
            HeaderFooter last = headers.tryGetLast();
            if (last != null)
            {
                HeaderFooter newLast = walk(env, last, visitor);
                if (last != newLast)
                {
                    headers = headers.setLast(newLast);
                }
            }
            return headers;
        }

        /// <summary>
        /// Header and footer both go through the public content walk, so each sees env as its folio
        /// environment. Unlike the iterator headers, neither is null-checked here.
        /// </summary>
        private HeaderFooter walk(DataEnv env, HeaderFooter hf, DataWalkerVisitor visitor)
        {
            RSContent content = hf.getHeader();
            RSContent newContent = walk(env,content,visitor);
            if (content != newContent) 
            {
                hf = hf.setHeader(newContent);
            }
            content = hf.getFooter();
            newContent=walk(env,content,visitor);
            HeaderFooter res = content != newContent ? hf.setFooter(newContent) : hf;
            return res;
        }

        /// <summary>
        /// Walks elements, then content modifiers, then links, in that order. The modifiers receive
        /// the possibly updated element list, because grid-cell modifiers find their grid by
        /// position in it. Example: with three elements where only index 1 changes, put is called
        /// once and setElems once, and the modifier walk sees the new element at index 1.
        /// </summary>
        private RSContent walkContent(DataEnv env, DataEnv folioEnv, RSContent content, DataWalkerVisitor visitor)
        {
            RSContentElems elems = content.getElems();
            RSContentElems oldElems = elems;
            // put returns an updated collection that replaces elems. oldElems keeps the original
            // so the change check after the loop works.
            for (int i = 0; i < elems.size(); i++)
            {
                RSContentElem elem = elems.get(i);
                RSContentElem newElem = walkContentElem(env, folioEnv, elem, visitor);
                if (elem != newElem)
                {
                    elems = elems.put(i, newElem);
                }
            }
            if (oldElems != elems)
            {
                content = content.setElems(elems);
            }
            RSContentModifierArray mods = content.getContentModifiers();
            RSContentModifierArray newMods = walkContentModifiers(env, folioEnv, mods, visitor, elems);
            if (mods != newMods)
            {
                content = content.setContentModifiers(newMods);
            }
            RSContentLinks links = content.getLinks();
            RSContentLinks newLinks = walkContentLinks(env, folioEnv, links, visitor);
            if (links != newLinks)
            {
                content = content.setLinks(newLinks);
            }
            return content;
        }


        /// <summary>
        /// Destinations are compared with eq rather than !=. A visitor that returns an equal but
        /// new destination therefore leaves the link as it was.
        /// </summary>
        private RSContentLinks walkContentLinks(DataEnv env, DataEnv folioEnv, RSContentLinks links, DataWalkerVisitor visitor)
        {
            RSContentLinks res = links;
            for (int i = 0; i < links.size(); i++)
            {
                RSContentLink l = links.get(i);
                RSContentLinkDest dest = l.getLinkDest();
                RSContentLinkDest dest2 = walkLinkDest(env, folioEnv, dest, visitor);
                if (!dest.eq(dest2))
                {
                    // Only the changed link is replaced. res starts as links and becomes a new
                    // collection at the first put.
                    res = res.put(i, l.setLinkDest(dest2));
                }
            }
            return res;
        }

        /// <summary>
        /// A repository link is rebuilt only when its parameter list compares unequal by eq. An
        /// external link wraps an id-bearing expression that goes through the generic expression
        /// walk. Any other destination kind raises Err.errM.
        /// </summary>
        private RSContentLinkDest walkLinkDest(DataEnv env, DataEnv folioEnv, RSContentLinkDest linkDest, DataWalkerVisitor visitor)
{
    RSContentLinkDest res;
    if (linkDest.isRepository()) 
    {
        RepositoryLink repLink = linkDest.asRepository();
        RSLinkParams parameters = repLink.getParams();
        RSLinkParams newParams = walkLinkParams(env, folioEnv, parameters, visitor);
        if (!parameters.eq(newParams))
        {
            res = RSContentLinkDest.createRepository(repLink.setParams(newParams));
        }
        else
        {
            res = linkDest;
        }
    }
    else if (linkDest.isExternal()) 
    {
        ExprWithId e = linkDest.asExternal();

        ExprWithId e2 = walkExprWithId(env, folioEnv, e, visitor);
        if (!e.eq(e2)) 
        {                       
            res = RSContentLinkDest.createExternal(e2);
        } 
        else 
        {
            res = linkDest;
        }
    }
    else
    {
        throw Err.errM(linkDest); // Unexpected kind
    }

    return res;
}

        /// <summary>
        /// Wraps the id-bearing expression in a general Expr so the visitor's single expression
        /// hook can handle it, then unwraps the result. If the result is eq to the input, the
        /// original object is kept.
        /// </summary>
        private ExprWithId walkExprWithId(DataEnv env, DataEnv folioEnv, ExprWithId exprWithId, DataWalkerVisitor visitor)
        {
            Expr expr = Expr.createExprWithId(exprWithId);
            Expr expr2 = visitor.walkExpr(env, folioEnv, expr);
            ExprWithId res;
            if (!expr.eq(expr2))
            {
                res = getExprWithId(expr2);
            }
            else
            {
                res = exprWithId;
            }
            return res;
        }

        /// <summary>
        /// Each parameter is compared with != here. The caller then decides with eq whether the
        /// list as a whole changed.
        /// </summary>
        private RSLinkParams walkLinkParams(DataEnv env, DataEnv folioEnv, RSLinkParams paramss, DataWalkerVisitor visitor)
        {
            RSLinkParams res = paramss;
            for (int i = 0; i < paramss.size(); i++)
            {
                RSLinkParam param = paramss.get(i);
                RSLinkParam param2 = walkLinkParam(env, folioEnv, param, visitor);
                if (param != param2)
                {
                    res = res.put(i, param2);
                }
            }
            return res;
        }

        /// <summary>
        /// Identifier parameters go to the visitor overload that takes the parameter id instead of
        /// a folio environment. Value parameters are paired with their id as an ExprWithId, so the
        /// visitor can rewrite both at once. Other kinds raise Err.errM.
        /// </summary>
        private RSLinkParam walkLinkParam(DataEnv env, DataEnv folioEnv, RSLinkParam param, DataWalkerVisitor visitor)
{
    RSLinkParamExpr expr = param.getExpr();
    if (expr.isIdentExpr()) 
    {
        elmevio.odl.intf.types.query.IdentExpr e = expr.asIdentExpr();

        elmevio.odl.intf.types.query.IdentExpr e2 = visitor.walkExpr(env, param.getId(), e);                
        if (e != e2) 
        {
            param = param.setExpr(RSLinkParamExpr.createIdentExpr(e2));
        }
    }
    else if (expr.isValueExpr()) 
    {
        ExprKind e = expr.asValueExpr();

        ExprWithId paramAndVal = ExprWithId.create(param.getId(), e);
        ExprWithId paramAndVal2 = walkExprWithId(env, folioEnv, paramAndVal, visitor);  
        if (!paramAndVal.eq(paramAndVal2)) 
        {
            param = param.setExpr(RSLinkParamExpr.createValueExpr(paramAndVal2.getExpr()));
            // The id is taken from the visitor's result, so a visitor may rename the parameter as
            // well as change its value.
            param = param.setId(paramAndVal2.getId());
        }
    }
    else
    {
        throw Err.errM(expr); //Unexpected kind
    }

    return param;
}

        /// <summary>
        /// The visitor must return an id-bearing expression when it is given one. Global, local and
        /// error expressions raise an internal error, and any other kind without an id raises
        /// Err.errM.
        /// </summary>
        private ExprWithId getExprWithId(Expr expr)
        {
            if ((expr.isGlobal() || expr.isLocal()) || expr.isError())
            {
                throw ManipErrors.internalError();
            }
            ExprWithId res;
            if (expr.isExprWithId())
            {
                res = expr.asExprWithId();
            }
            else
            {
                throw Err.errM(expr); // Unexpected kind
            }
            return res;
        }

        /// <summary>
        /// elems is used only by grid-cell modifiers. Each changed modifier is written back with
        /// put.
        /// </summary>
        private RSContentModifierArray walkContentModifiers(DataEnv env, DataEnv folioEnv, RSContentModifierArray mods, DataWalkerVisitor visitor, RSContentElems elems)
        {
            for (int i = 0; i < mods.size(); i++)
            {
                RSContentModifier mod = mods.get(i);
                RSContentModifier newMod = walkContentModifier(env,folioEnv,mod,visitor,elems);
                if (mod != newMod) 
                {
                    mods = mods.put(i, newMod);
                }
            }
            return mods;
        }

        /// <summary>
        /// A grid-cell selection is evaluated against the grid it points at: its position indexes
        /// elems, that element must be a grid, and the grid's base reference is pushed onto env.
        /// Grid, iterator, normal and table selections use the caller's env and folioEnv unchanged.
        /// Any other selection raises inconsistentSchema. Example: a grid-cell selection with
        /// position 2 reads elems.get(2); if that element is a paragraph, getElemAsGrid throws
        /// wrongData.
        /// </summary>
        private RSContentModifier walkContentModifier(DataEnv env, DataEnv folioEnv, RSContentModifier modifier, DataWalkerVisitor visitor, RSContentElems elems)
{
    Expr expr = modifier.getExpr();
    RSCondSel sel = modifier.getSelection();
    Expr newExpr;
    if (sel.isGridCells())
    {
        ERSchema schema = schemaOrNull;
        DataEnv modifiedEnv;
        // Without a schema the element is never looked up, so its position and kind are not
        // checked in that case.
        if (schema != null)
        {
            RSContentElem elem = elems.get(sel.asGridCells().getPos());
            RSGrid grid = getElemAsGrid(elem);
            modifiedEnv = DataEnvManip.push(schema,env,grid.getBaseRef());
        }
        else
        {
            modifiedEnv = env;
        }
        // Both arguments are the pushed env, matching how grid columns are walked.
        newExpr = visitor.walkExpr(modifiedEnv, modifiedEnv, expr);
    }
    else if (sel.isGrid() || sel.isIter() || sel.isNormal() || sel.isTable())
    {
        newExpr = visitor.walkExpr(env, folioEnv, expr);
    }
    else 
    {
        throw ManipErrors.inconsistentSchema();
    }

    // The modifier is rebuilt only when the visitor returned a different expression.
    RSContentModifier res = expr != newExpr ? modifier.setExpr(newExpr) : modifier;
    return res;
}

        


        /// <summary>
        /// Separates a known but wrong element kind (chart, iterator, page break, paragraph,
        /// table), reported as wrongData, from an unknown kind, reported as inconsistentSchema.
        /// </summary>
        private RSGrid getElemAsGrid(RSContentElem elem)
        {
            RSGrid res;
            if (elem.isGrid())
            {
                res = elem.asGrid();
            }
            else
            {
                if (elem.isChart() || elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isTable())
                {
                    throw ManipErrors.wrongData();
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return res;
        }

        

        /// <summary>
        /// Dispatches on the element kind and rebuilds the wrapper only when the inner node
        /// changed. Grids and iterators receive only env, because they derive their own folio
        /// environment from their pushed scope. Paragraphs, tables and charts also get folioEnv.
        /// Page breaks carry no expressions and are returned as they are. Unknown kinds raise
        /// inconsistentSchema.
        /// </summary>
        private RSContentElem walkContentElem(DataEnv env, DataEnv folioEnv, RSContentElem elem, DataWalkerVisitor visitor)
{

    RSContentElem res;

    if (elem.isGrid()) 
    {
        // input
        RSGrid g1 = elem.asGrid();
    
        RSGrid g2 = walkGrid(env,g1,visitor);
        res = (g1 != g2) ? RSContentElem.createGrid(g2) : elem;
    }
    else if (elem.isIter()) 
    {
        RSIter iter;
        iter = elem.asIter();
        RSIter newIter = walkIter(env, iter, visitor);
        res = iter != newIter ? RSContentElem.createIter(newIter) : elem;
    }
    else if (elem.isPar()) 
    {
        RSPar par;
        par = elem.asPar();
        RSPar newPar = walkPar(env, folioEnv, par, visitor);
        res = par != newPar ? RSContentElem.createPar(newPar) : elem;
    }
    else if (elem.isTable()) 
    {
        // input
        RSTable t1 = elem.asTable();
    
        // process
        RSTable t2 = walkTable(env,folioEnv,t1,visitor);
        res = (t1 != t2) ? RSContentElem.createTable(t2) : elem;
    }
    else if (elem.isPageBr()) {
        res = elem;
    }
    else if (elem.isChart()) 
    {
        RSChart ch1;
        ch1 = elem.asChart();
        RSChart ch2 = walkChart(env, folioEnv, ch1, visitor);
        res = ch1 != ch2 ? RSContentElem.createChart(ch2) : elem;
    }
    else
    {
        throw ManipErrors.inconsistentSchema();
    }

    return res;
}

        /// <summary>
        /// Series and the x-label expression are walked in the chart's pushed env but keep the
        /// caller's folioEnv. The loop reads chart.getSeries() while chart is still unchanged, so
        /// it iterates the original list s1 and collects edits in s2. Afterwards visitor.walkChart
        /// sees the rebuilt chart with the outer env, and its result is returned directly.
        /// </summary>
        private RSChart walkChart(DataEnv env, DataEnv folioEnv, RSChart chart, DataWalkerVisitor visitor)
        {
            RSChartSerieArray s1 = chart.getSeries();
            RSChartSerieArray s2 = s1;
            ERSchema schema = schemaOrNull;
            DataEnv modifiedEnv;
            if (schema != null)
            {
                modifiedEnv = DataEnvManip.push(schema,env,chart.getBaseRef());
            }
            else
            {
                modifiedEnv = env;
            }
            for (int i = 0; i < chart.getSeries().size(); i++)
            {
                RSChartSerie serie = chart.getSeries().get(i);
                Expr e1 = serie.getExpr();
                Expr e2 = visitor.walkExpr(modifiedEnv, folioEnv, e1);
                if (e1 != e2)
                {
                    serie = serie.setExpr(e2);
                    s2 = s2.put(i, serie);
                }
            }
            if (s1 != s2)
            {
                chart = chart.setSeries(s2);
            }
            RSChartLabels xLabels = chart.getXLabels();
            // The label expression sits inside a FormatExpr. A change is therefore written back
            // through three setters: format expression, labels, then chart.
            Expr e3 = xLabels.getExpr().getExpr();
            Expr e4  = visitor.walkExpr(modifiedEnv, folioEnv, e3);
            if (e3 != e4)
            {
                FormatExpr fe = xLabels.getExpr();
                fe = fe.setExpr(e4);
                xLabels = xLabels.setExpr(fe);
                chart = chart.setXLabels(xLabels);
            }
            RSChart res = visitor.walkChart(env, chart);
            return res;
        }

        /// <summary>
        /// Iterator headers and footers are walked in the outer env, with the pushed env as folio
        /// environment. The iterator body uses the pushed env for both. All four header steps are
        /// threaded through headers, so their changes accumulate before a single setHeaders.
        /// visitor.walkIter runs last, on the rebuilt iterator, with the outer env.
        /// </summary>
        private RSIter walkIter(DataEnv env, RSIter iter, DataWalkerVisitor visitor)
        {
            RSIterHeaders headers = iter.getHeaders();
            RSIterHeaders oldHeaders = headers;
            ERSchema schema = schemaOrNull;
            DataEnv modifiedEnv;
            if (schema != null)
            {
                modifiedEnv = DataEnvManip.push(schema,env,iter.getBaseRef());
            }
            else 
            {
                modifiedEnv = env;
            }
            headers = walkNormalHeader(env, visitor, headers, modifiedEnv);
            headers = walkNormalFooter(env, visitor, headers, modifiedEnv);
            headers = walkPageHeader(env, visitor, headers, modifiedEnv);
            headers = walkPageFooter(env, visitor, headers, modifiedEnv);
            if (oldHeaders != headers)
            {
                iter = iter.setHeaders(headers);
            }
            RSContent content = iter.getContent();
            RSContent newContent = walkContent(modifiedEnv,modifiedEnv,content,visitor);
            if (newContent != content)
            {
                iter = iter.setContent(newContent);
            }
            RSIter res = visitor.walkIter(env, iter);
            return res;
        }

        
        /// <summary>
        /// The normal header is optional. A null from tryGetHeader leaves headers as given.
        /// </summary>
        private RSIterHeaders walkNormalHeader(DataEnv env, DataWalkerVisitor visitor, RSIterHeaders headers, DataEnv modifiedEnv)
        {
            RSContent normHeaderContent = headers.getNormal().tryGetHeader();
            if (normHeaderContent != null)
            {
                RSContent normHeaderNewContent = walkContent(env, modifiedEnv, normHeaderContent, visitor);
                if (normHeaderNewContent != normHeaderContent)
                {
                    headers = headers.setNormal(headers.getNormal().setHeader(normHeaderNewContent));
                }
            }
            return headers;
        }

        /// <summary>
        /// Rereads getNormal() from the already updated headers, so a header change made in the
        /// previous step is kept when the footer is set.
        /// </summary>
        private RSIterHeaders walkNormalFooter(DataEnv env, DataWalkerVisitor visitor, RSIterHeaders headers, DataEnv modifiedEnv)
        {
            RSContent normFooterContent = headers.getNormal().tryGetFooter();
            if (normFooterContent != null)
            {
                RSContent normFooterNewContent = walkContent(env,modifiedEnv, normFooterContent, visitor);
                if (normFooterContent != normFooterNewContent)
                {
                    headers = headers.setNormal(headers.getNormal().setFooter(normFooterNewContent));
                }
            }
            return headers;
        }

        /// <summary>
        /// Calls the four-argument walkPageHeader overload on an RSPageHeader, chosen by argument
        /// types, not this method again. The pushed env is passed as the folio environment.
        /// </summary>
        private RSIterHeaders walkPageHeader(DataEnv env, DataWalkerVisitor visitor, RSIterHeaders headers, DataEnv modifiedEnv)
        {
            RSPageHeader pageHeaderContent = headers.getPage().tryGetHeader();
            if (pageHeaderContent != null)
            {
                RSPageHeader pageHeaderNewContent = walkPageHeader(env, modifiedEnv, pageHeaderContent, visitor);
                if (pageHeaderContent != pageHeaderNewContent)
                {
                    headers = headers.setPage((headers.getPage().setHeader(pageHeaderNewContent)));
                }
            }
            return headers;
        }

        /// <summary>
        /// Page footers share the RSPageHeader type, so the same per-section walk serves both.
        /// </summary>
        private RSIterHeaders walkPageFooter(DataEnv env, DataWalkerVisitor visitor, RSIterHeaders headers, DataEnv modifiedEnv)
        {
            RSPageHeader pageFooterContent = headers.getPage().tryGetFooter();
            if (pageFooterContent != null)
            {
                RSPageHeader pageFooterNewContent = walkPageHeader(env, modifiedEnv, pageFooterContent, visitor);
                if (pageFooterContent != pageFooterNewContent)
                {
                    headers = headers.setPage((headers.getPage().setFooter(pageFooterNewContent)));
                }
            }
            return headers;
        }

        /// <summary>
        /// Walks only the content held in the page section, and rebuilds the section only when that
        /// content changed.
        /// </summary>
        private RSPageHeader walkPageHeader(DataEnv env, DataEnv folioEnv, RSPageHeader header, DataWalkerVisitor visitor)
        {
            RSContent content = header.getHeader();
            RSContent newContent = walkContent(env,folioEnv,content,visitor);
            RSPageHeader res = content != newContent ? header.setHeader(newContent) : header;
            return res;
        }

        /// <summary>
        /// Follows the same pattern as the iterator walk. Headers and footers use the outer env
        /// with the pushed env as folio, columns use the pushed env for both, and visitor.walkGrid
        /// runs last with the outer env. Each header helper returns the grid, updated or not, so
        /// the four calls chain in sequence.
        /// </summary>
        private RSGrid walkGrid(DataEnv env, RSGrid grid, DataWalkerVisitor visitor)
        {
            ERSchema schema = schemaOrNull;
            DataEnv modifiedEnv;
            if (schema != null)
            {
                modifiedEnv = DataEnvManip.push(schema,env,grid.getBaseRef());
            }
            else
            {
                modifiedEnv = env;
            }
            grid = walkGridNormalHeader(env, grid, visitor, modifiedEnv);
            grid = walkGridNormalFooter(env, grid, visitor, modifiedEnv);
            grid = walkGridPageHeader(env, grid, visitor, modifiedEnv);
            grid = walkGridPageFooter(env, grid, visitor, modifiedEnv);
            RSGridColumns cs = grid.getColumns();
            RSGridColumns oldCs = cs;
            for (int i = 0; i < cs.size(); i++)
            {
                RSGridColumn c = cs.get(i);
                // Column detail cells use the pushed env as both data and folio environment.
                RSGridColumn c2 = walkGridColumn(modifiedEnv,modifiedEnv,c,visitor);
                if (c != c2)
                {
                    cs = cs.put(i, c2);
                }
            }
            if (cs != oldCs)
            {
                grid = grid.setColumns(cs);
            }
            RSGrid res = visitor.walkGrid(env,grid);
            return res;
        }

        /// <summary>
        /// Grid page headers and footers are optional and wrap an RSGridHeader. Only the inner
        /// header is walked and then rewrapped with setHeader.
        /// </summary>
        private RSGrid walkGridPageFooter(DataEnv env, RSGrid grid, DataWalkerVisitor visitor, DataEnv modifiedEnv)
        {
            RSGridPageHeader ghf = grid.tryGetPageFooter();
            if (ghf != null)
            {
                RSGridHeader content = ghf.getHeader();
                RSGridHeader newContent = content;
                newContent = walkGridHeader(env,modifiedEnv,newContent,visitor);
                if (content != newContent)
                {
                    grid = grid.setPageFooter(ghf.setHeader(newContent));
                }
            }
            return grid;
        }

        private RSGrid walkGridPageHeader(DataEnv env, RSGrid grid, DataWalkerVisitor visitor, DataEnv modifiedEnv)
        {
            RSGridPageHeader ghf = grid.tryGetPageHeader();
            if (ghf != null)
            {
                RSGridHeader content = ghf.getHeader();
                RSGridHeader newContent = content;
                newContent = walkGridHeader(env,modifiedEnv,newContent,visitor);
                if (content != newContent)
                {
                    grid = grid.setPageHeader(ghf.setHeader(newContent));
                }
            }
            return grid;
        }

        private RSGrid walkGridNormalFooter(DataEnv env, RSGrid grid, DataWalkerVisitor visitor, DataEnv modifiedEnv)
        {
            // The normal footer and header are optional. Null means the grid is returned
            // unchanged.
            RSGridHeader ghc = grid.tryGetNormalFooter();
            if (ghc != null)
            {
                RSGridHeader gh = walkGridHeader(env, modifiedEnv, ghc, visitor);
                if (gh != ghc)
                {
                    grid = grid.setNormalFooter(gh);
                }
            }
            return grid;
        }

        private RSGrid walkGridNormalHeader(DataEnv env, RSGrid grid, DataWalkerVisitor visitor, DataEnv modifiedEnv)
        {
            RSGridHeader ghc = grid.tryGetNormalHeader();
            if (ghc != null)
            {
                RSGridHeader gh = walkGridHeader(env, modifiedEnv, ghc, visitor);
                if (gh != ghc)
                {
                    grid = grid.setNormalHeader(gh);
                }
            }
            return grid;
        }

        /// <summary>
        /// Only the column's detail cell holds walkable content.
        /// </summary>
        private RSGridColumn walkGridColumn(DataEnv env, DataEnv folioEnv, RSGridColumn column, DataWalkerVisitor visitor)
        {
            RSCell content = column.getDetail();
            RSCell newContent = walkCell(env,folioEnv,content,visitor);
            RSGridColumn res = content != newContent ? column.setDetail(newContent) : column;
            return res;
        }

        private RSGridHeader walkGridHeader(DataEnv env, DataEnv folioEnv, RSGridHeader header, DataWalkerVisitor visitor)
        {
            RSCells cells = header.getCells();
            RSCells newCells = walkCells(env,folioEnv,cells,visitor);
            RSGridHeader res = newCells != cells ? header.setCells(newCells) : header;
            return res;
        }

        /// <summary>
        /// put reassigns cells, so the caller detects a change by comparing against its own
        /// reference.
        /// </summary>
        private RSCells walkCells(DataEnv env, DataEnv folioEnv, RSCells cells, DataWalkerVisitor visitor)
        {
            for (int i = 0; i < cells.size(); i++)
            {
                RSCell cell = cells.get(i);
                RSCell newCell = walkCell(env,folioEnv,cell,visitor);
                if (cell != newCell)
                {
                    cells = cells.put(i, newCell);
                }
            }
            return cells;
        }

        private RSPar walkPar(DataEnv env, DataEnv folioEnv, RSPar par, DataWalkerVisitor visitor)
        {
            RSParElems elems = par.getElems();
            RSParElems oldElems = elems;
            for (int i = 0; i < elems.size(); i++)
            {
                RSParElem elem = elems.get(i);
                RSParElem newElem = walkParElem(env,folioEnv,elem,visitor);
                if (elem != newElem)
                {
                    elems = elems.put(i, newElem);
                }
            }
            RSPar res = oldElems != elems ? par.setElems(elems) : par;
            return res;
        }

        /// <summary>
        /// Expression elements are walked and rewrapped. Text, break, tab, non-breaking space,
        /// image and anchor elements pass through unchanged. ok records whether any known kind
        /// matched; if none did, inconsistentSchema is raised.
        /// </summary>
        private RSParElem walkParElem(DataEnv env, DataEnv folioEnv, RSParElem elem, DataWalkerVisitor visitor)
        {
            RSParElemKind kind = elem.getKind();
            bool ok = false;
            if (kind.isExpr())
            {
                ok = true;
                Expr e1 = kind.asExpr().getExpr();
                Expr e2 = visitor.walkExpr(env,folioEnv,e1);
                if (e1 != e2)
                {
                    // Rebuilds through asExpr().setExpr, so the expression element's other fields
                    // are kept.
                    elem = elem.setKind(RSParElemKind.createExpr(kind.asExpr().setExpr(e2)));
                }
            }
            if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
            {
                ok = true;
            }
            if (!ok)
            {
                throw ManipErrors.inconsistentSchema();
            }
            return elem;
        }

        /// <summary>
        /// Tables add no scope: rows, cells and cell content all use the caller's env and folioEnv.
        /// </summary>
        private RSTable walkTable(DataEnv env, DataEnv folioEnv, RSTable table, DataWalkerVisitor visitor)
        {
            RSTableRows rows = table.getRows();
            RSTableRows oldRows = rows;
            for (int i = 0; i < rows.size(); i++)
            {
                RSTableRow row = rows.get(i);
                RSTableRow newRow = walkTableRow(env, folioEnv, visitor, row);
                if (row != newRow)
                {
                    rows = rows.put(i, newRow);
                }
            }
            RSTable res = rows != oldRows ? table.setRows(rows) : table;
            return res;
        }

        private RSTableRow walkTableRow(DataEnv env, DataEnv folioEnv, DataWalkerVisitor visitor, RSTableRow row)
        {
            RSTableCells cells = row.getCells();
            RSTableCells oldCells = cells;
            for (int i = 0; i < cells.size(); i++)
            {
                RSTableCell cell = cells.get(i);
                RSTableCell newCell = walkTableCell(env,folioEnv,cell,visitor);
                if (cell != newCell)
                {
                    cells = cells.put(i, newCell);
                }
            }
            RSTableRow res = oldCells != cells ? row.setCells(cells) : row;
            return res;
        }

        private RSTableCell walkTableCell(DataEnv env, DataEnv folioEnv, RSTableCell cell, DataWalkerVisitor visitor)
        {
            RSCell content = cell.getCell();
            RSCell newContent = walkCell(env,folioEnv,content,visitor);
            RSTableCell res = content != newContent ? cell.setCell(newContent) : cell;
            return res;
        }

        /// <summary>
        /// Grid cells and table cells both end here and recurse into walkContent, so a cell can
        /// nest any content, including further grids or iterators.
        /// </summary>
        private RSCell walkCell(DataEnv env, DataEnv folioEnv, RSCell cell, DataWalkerVisitor visitor)
        {
            RSContent content = cell.getContent();
            RSContent newContent = walkContent(env,folioEnv,content,visitor);
            RSCell res = content != newContent ? cell.setContent(newContent) : cell;
            return res;
        }
    }
}
