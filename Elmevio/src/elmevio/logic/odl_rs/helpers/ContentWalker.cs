/*
 * Rewrites a report schema without mutating it. It walks the body, the report headers and footers,
 * the content elements, the modifiers and the links, and hands each expression it finds to a
 * WalkerVisitor. Every walk method returns the very same instance when nothing beneath it changed.
 * Callers compare references, or eq for link values, before calling a setter, so unchanged
 * subtrees stay shared and a fully unchanged schema comes back as the same object. Two
 * environments are passed down: env is the scope of the enclosing element, and folioEnv is the
 * environment handed to the visitor as its second argument. Grids, charts and iterations try to
 * extend env with their base iteration through eu; the visitor then gets a final hook on each
 * rebuilt grid, chart and iteration, and unknown variants throw through Err.
 */
using System;
using elmevio.odl;
using elmevio.reportschema.document;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.logic.odl_rs.helpers
{
    public class ContentWalker
    {
        /// <summary>
        /// Environment helper built from the schema. Its only use here is extending a query
        /// environment with the base iteration of a grid, chart or iteration, via tryExtendEnv.
        /// </summary>
        private readonly EnvUtilsIntf eu;

        public ContentWalker(ERSchema schema)
        {
            eu = ODLFactory.createEnvUtils(schema);
        }

        /// <summary>
        /// Walks a top-level content block. The same environment is passed as both scope and folio
        /// environment because no iteration encloses this block.
        /// </summary>
        private RSContent walk(QueryEnv env, RSContent content, WalkerVisitor visitor)
        {
            return walkContent(env, env, content, visitor);
        }

        /// <summary>
        /// Public entry point and overridable. It walks the body content first and the report
        /// headers second. Each part is written back only when its walk returned a different
        /// reference, so a schema whose expressions the visitor leaves alone is returned as the
        /// same instance.
        /// </summary>
        public virtual ReportSchema walk(QueryEnv env, ReportSchema rs, WalkerVisitor visitor)
        {
            {
                RSContent content = rs.getContent();
                RSContent updated = this.walk(env, content, visitor);
                // A reference test is enough here because every walker below returns its input
                // object itself when nothing inside it changed.
                if (!object.ReferenceEquals(content, updated))
                {
                    rs = rs.setContent(updated);
                }
            }
            {
                RSReportHeaders headers = rs.getHeaders();
                RSReportHeaders updated = this.walk(env, headers, visitor);
                if (!object.ReferenceEquals(headers, updated))
                {
                    rs = rs.setHeaders(updated);
                }
            }
            return rs;
        }
        /// <summary>
        /// The normal header/footer pair is always walked. The first-page and last-page pairs come
        /// from tryGet accessors and are skipped when they return null. Each setter result feeds
        /// the next block, so all three changes accumulate on one headers value.
        /// </summary>
        private RSReportHeaders walk(QueryEnv env, RSReportHeaders headers, WalkerVisitor visitor)
        {
            {
                HeaderFooter normal = headers.getNormal();
                HeaderFooter updated = this.walk(env, normal, visitor);
                if (!object.ReferenceEquals(normal, updated))
                {
                    headers = headers.setNormal(updated);
                }
            }
            {
                HeaderFooter first = headers.tryGetFirst();
                if (first != null)
                {
                    HeaderFooter updated = this.walk(env, first, visitor);
                    if (!object.ReferenceEquals(first, updated))
                    {
                        headers = headers.setFirst(updated);
                    }
                }
            }
            {
                HeaderFooter last = headers.tryGetLast();
                if (last != null)
                {
                    HeaderFooter updated = this.walk(env, last, visitor);
                    if (!object.ReferenceEquals(last, updated))
                    {
                        headers = headers.setLast(updated);
                    }
                }
            }
            return headers;
        }
        /// <summary>
        /// Walks the header content and then the footer content of one pair, both with the
        /// top-level environment; each is written back only on a reference change.
        /// </summary>
        private HeaderFooter walk(QueryEnv env, HeaderFooter hf, WalkerVisitor visitor)
        {
            {
                RSContent header = hf.getHeader();
                RSContent updated = this.walk(env, header, visitor);
                if (!object.ReferenceEquals(header, updated))
                {
                    hf = hf.setHeader(updated);
                }
            }
            {
                RSContent footer = hf.getFooter();
                RSContent updated = this.walk(env, footer, visitor);
                if (!object.ReferenceEquals(footer, updated))
                {
                    hf = hf.setFooter(updated);
                }
            }
            return hf;
        }

        /// <summary>
        /// Walks the elements first, then the content modifiers, then the links of one block. The
        /// order matters: the modifier step reads content.getElems() after the new elements were
        /// set, so a grid-cell modifier finds the rewritten grid at its position rather than the
        /// old one.
        /// </summary>
        private RSContent walkContent(QueryEnv env, QueryEnv folioEnv, RSContent content, WalkerVisitor visitor)
        {
            {
                RSContentElems elems = content.getElems();
                // put returns a new collection, so elems stops being the same reference as initial
                // at the first replacement. For example, with three elements where only index 1
                // changes, there is one put and a single setElems call.
                RSContentElems initial = elems;
                for (int i = 0; i < elems.size(); ++i)
                {
                    RSContentElem oldElem = elems.get(i);
                    RSContentElem newElem = this.walkContentElem(env, folioEnv, oldElem, visitor);
                    if (!object.ReferenceEquals(oldElem, newElem))
                    {
                        elems = elems.put(i, newElem);
                    }
                }
                if (!object.ReferenceEquals(elems, initial))
                {
                    content = content.setElems(elems);
                }
            }
            {
                RSContentModifierArray mods = content.getContentModifiers();
                RSContentModifierArray updated = this.walkContentModifiers(env, folioEnv, mods, visitor, content.getElems());
                if (!object.ReferenceEquals(mods, updated))
                {
                    content = content.setContentModifiers(updated);
                }
            }
            {
                RSContentLinks links = content.getLinks();
                RSContentLinks updated = this.walkContentLinks(env, folioEnv, links, visitor);
                if (!object.ReferenceEquals(links, updated))
                {
                    content = content.setLinks(updated);
                }
            }
            return content;
        }
        /// <summary>
        /// Destinations are compared by value with eq, not by reference. A link is rebuilt with
        /// setLinkDest only when its destination's value differs, and updated accumulates those
        /// puts over the original collection.
        /// </summary>
        private RSContentLinks walkContentLinks(QueryEnv env, QueryEnv folioEnv, RSContentLinks links, WalkerVisitor visitor)
        {
            RSContentLinks updated = links;
            for (int i = 0; i < links.size(); ++i)
            {
                RSContentLink oldLink = links.get(i);
                RSContentLinkDest oldDest = oldLink.getLinkDest();
                RSContentLinkDest newDest = this.walkLinkDest(env, folioEnv, oldDest, visitor);
                if (!oldDest.eq(newDest))
                {
                    updated = updated.put(i, oldLink.setLinkDest(newDest));
                }
            }
            return updated;
        }
        /// <summary>
        /// A repository link walks its parameter list, and an external link walks its single
        /// expression with id. Any other destination kind throws. The original linkDest is returned
        /// whenever the walked value is eq to the old one.
        /// </summary>
        private RSContentLinkDest walkLinkDest(QueryEnv env, QueryEnv folioEnv, RSContentLinkDest linkDest, WalkerVisitor visitor)
        {
            if (linkDest.isRepository())
            {
                RepositoryLink linkDest_ = linkDest.asRepository();
                {
                    RSLinkParams @params = linkDest_.getParams();
                    RSLinkParams updated = this.walkLinkParams(env, folioEnv, @params, visitor);
                    if (!@params.eq(updated))
                    {
                        return RSContentLinkDest.createRepository(linkDest_.setParams(updated));
                    }
                }
            }
            else if (linkDest.isExternal())
            {
                ExprWithId externalId = linkDest.asExternal();
                {
                    ExprWithId updated = this.walkExprWithId(env, folioEnv, externalId, visitor);
                    if (!externalId.eq(updated))
                    {
                        // For an external link the visitor may rewrite the expression but not its
                        // identifier. A changed id throws instead of producing a new destination.
                        if (!externalId.getId().Equals(updated.getId()))
                        {
                            throw Err.err();
                        }
                        return RSContentLinkDest.createExternal(updated);
                    }
                }
            }
            else
            {
                throw Err.errM(linkDest);
            }
            return linkDest;
        }
        /// <summary>
        /// Wraps the value as a general Expr so the visitor's walkExpr can handle it. The result is
        /// converted back with getExprWithId, so the visitor must return another ExprWithId
        /// whenever it changes anything.
        /// </summary>
        private ExprWithId walkExprWithId(QueryEnv env, QueryEnv folioEnv, ExprWithId exprWithId, WalkerVisitor visitor)
        {
            Expr expr = Expr.createExprWithId(exprWithId);
            Expr updated = visitor.walkExpr(env, folioEnv, expr);
            if (!expr.eq(updated))
            {
                return getExprWithId(updated);
            }
            return exprWithId;
        }
        /// <summary>
        /// Same accumulate-by-put pattern as the link list. Here the change test is a reference
        /// comparison on each parameter.
        /// </summary>
        private RSLinkParams walkLinkParams(QueryEnv env, QueryEnv folioEnv, RSLinkParams @params, WalkerVisitor visitor)
        {
            RSLinkParams updated = @params;
            for (int i = 0; i < @params.size(); ++i)
            {
                RSLinkParam old = @params.get(i);
                RSLinkParam newParam = this.walkLinkParam(env, folioEnv, old, visitor);
                if (!object.ReferenceEquals(old, newParam))
                {
                    updated = updated.put(i, newParam);
                }
            }
            return updated;
        }
        /// <summary>
        /// An identifier expression goes to the visitor overload that takes the parameter id in
        /// place of a folio environment. A value expression is wrapped as an ExprWithId carrying
        /// the parameter id. The visitor can then rewrite both the expression and the id. Any other
        /// kind throws.
        /// </summary>
        private RSLinkParam walkLinkParam(QueryEnv env, QueryEnv folioEnv, RSLinkParam param, WalkerVisitor visitor)
        {
            {
                RSLinkParamExpr expr = param.getExpr();
                if (expr.isIdentExpr())
                {
                    IdentExpr identExpr = expr.asIdentExpr();
                    {
                        IdentExpr updated = visitor.walkExpr(env, param.getId(), identExpr);
                        if (!object.ReferenceEquals(identExpr, updated))
                        {
                            param = param.setExpr(RSLinkParamExpr.createIdentExpr(updated));
                        }
                    }
                }
                else if (expr.isValueExpr())
                {
                    ExprKind valueExpr = expr.asValueExpr();
                    {
                        ExprWithId old = ExprWithId.create(param.getId(), valueExpr);
                        ExprWithId updated = this.walkExprWithId(env, folioEnv, old, visitor);
                        if (!old.eq(updated))
                        {
                            param = param.setExpr(RSLinkParamExpr.createValueExpr(updated.getExpr()));
                            // Unlike an external link, a changed identifier is accepted here and
                            // copied onto the parameter after the expression.
                            param = param.setId(updated.getId());
                        }
                    }
                }
                else
                {
                    throw Err.errM(expr);
                }
            }
            return param;
        }

        /// <summary>
        /// Accepts only the ExprWithId variant. The global, local and error variants throw a plain
        /// Err.err(), and any other variant throws errM with the expression itself.
        /// </summary>
        private ExprWithId getExprWithId(Expr expr)
        {
            if (expr.isGlobal() || expr.isLocal() || expr.isError())
            {
                throw Err.err();
            }
            else if (expr.isExprWithId())
            {
                return expr.asExprWithId();
            }
            else
            {
                throw Err.errM(expr);
            }
        }

        /// <summary>
        /// The block's elements are passed through so that grid-cell selections can look up the
        /// grid they refer to. mods is replaced on each change and returned as the same reference
        /// when nothing changed.
        /// </summary>
        private RSContentModifierArray walkContentModifiers(QueryEnv env, QueryEnv folioEnv, RSContentModifierArray mods, WalkerVisitor visitor, RSContentElems elems)
        {
            for (int i = 0; i < mods.size(); ++i)
            {
                RSContentModifier mod = mods.get(i);
                RSContentModifier updated = this.walkContentModifier(env, folioEnv, mod, visitor, elems);
                if (!object.ReferenceEquals(mod, updated))
                {
                    mods = mods.put(i, updated);
                }
            }
            return mods;
        }
        /// <summary>
        /// The selection kind decides the scope. Grid-cell modifiers are evaluated in the
        /// referenced grid's extended environment, which is passed as both visitor arguments. Grid,
        /// iteration, normal and table selections use the caller's env and folioEnv. Any other
        /// selection throws.
        /// </summary>
        private RSContentModifier walkContentModifier(QueryEnv env, QueryEnv folioEnv, RSContentModifier modifier, WalkerVisitor visitor, RSContentElems elems)
        {
            {
                Expr expr = modifier.getExpr();
                RSCondSel selection = modifier.getSelection();
                if (selection.isGridCells())
                {
                    // pos indexes the content block's element list. The element at that index must
                    // be a grid, otherwise getElemAsGrid throws.
                    int pos = selection.asGridCells().getPos();
                    RSContentElem elem = elems.get(pos);
                    RSGrid grid = getElemAsGrid(elem);
                    IterRef baseRef = grid.getBaseRef();
                    // The base iteration's query iterator and identifier define the extension.
                    // When tryExtendEnv returns null, the unextended env is used instead.
                    QueryEnv cellsEnv = eu.tryExtendEnv(env, baseRef.getQuery().getExpr().getIter(), EnvIdent.createIdent(baseRef.getIdent()));
                    if (cellsEnv == null)
                    {
                        cellsEnv = env;
                    }
                    Expr updated = visitor.walkExpr(cellsEnv, cellsEnv, expr);
                    modifier = !object.ReferenceEquals(expr, updated) ? modifier.setExpr(updated) : modifier;
                }
                else if (selection.isGrid() || selection.isIter() || selection.isNormal() ||
                         selection.isTable())
                {
                    Expr updated = visitor.walkExpr(env, folioEnv, expr);
                    modifier = !object.ReferenceEquals(expr, updated) ? modifier.setExpr(updated) : modifier;
                }
                else
                {
                    throw Err.errM(selection);
                }
            }

            return modifier;
        }
        /// <summary>
        /// Used only to resolve grid-cell modifier targets. A chart, iteration, page break,
        /// paragraph or table at that position throws Err.err(), and an unrecognised element throws
        /// errM.
        /// </summary>
        private RSGrid getElemAsGrid(RSContentElem elem)
        {
            if (elem.isGrid())
            {
                return elem.asGrid();
            }
            else if (elem.isChart() || elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isTable())
            {
                throw Err.err();
            }
            throw Err.errM(elem);
        }
        /// <summary>
        /// Dispatches on the element kind and rewraps the walked value only when it changed. Grids,
        /// charts and iterations receive just env because they compute their own extended scope.
        /// Paragraphs and tables also receive folioEnv. Page breaks and any unlisted kind are
        /// returned unchanged.
        /// </summary>
        private RSContentElem walkContentElem(QueryEnv env, QueryEnv folioEnv, RSContentElem elem, WalkerVisitor visitor)
        {
            if (elem.isGrid())
            {
                RSGrid old = elem.asGrid();
                RSGrid updated = this.walkGrid(env, old, visitor);
                return !object.ReferenceEquals(old, updated) ? RSContentElem.createGrid(updated) : elem;
            }
            else if (elem.isChart())
            {
                RSChart old = elem.asChart();
                RSChart updated = this.walkChart(env, old, visitor);
                return !object.ReferenceEquals(old, updated) ? RSContentElem.createChart(updated) : elem;
            }
            else if (elem.isIter())
            {
                RSIter old = elem.asIter();
                RSIter updated = this.walkIter(env, old, visitor);
                return !object.ReferenceEquals(old, updated) ? RSContentElem.createIter(updated) : elem;
            }
            else if (elem.isPar())
            {
                RSPar old = elem.asPar();
                RSPar updated = this.walkPar(env, folioEnv, old, visitor);
                return !object.ReferenceEquals(old, updated) ? RSContentElem.createPar(updated) : elem;
            }
            else if (elem.isTable())
            {
                RSTable old = elem.asTable();
                RSTable updated = this.walkTable(env, folioEnv, old, visitor);
                return !object.ReferenceEquals(old, updated) ? RSContentElem.createTable(updated) : elem;
            }

            return elem;
        }
        /// <summary>
        /// The series expressions and the x-label expression are all walked in the chart's extended
        /// environment, passed as both arguments. The rebuilt chart is finally handed to
        /// visitor.walkChart with the original env, and its return value becomes the result.
        /// </summary>
        private RSChart walkChart(QueryEnv env, RSChart chart, WalkerVisitor visitor)
        {
            IterRef baseRef = chart.getBaseRef();
            RSChartSerieArray series = chart.getSeries();
            RSChartSerieArray updatedSeries = series;
            QueryEnv modifiedEnv = eu.tryExtendEnv(env, baseRef.getQuery().getExpr().getIter(), EnvIdent.createIdent(baseRef.getIdent()));
            if (modifiedEnv == null)
            {
                modifiedEnv = env;
            }
            QueryEnv modifiedEnvKind = modifiedEnv;
            // chart is only reassigned after the loop, so chart.getSeries() keeps returning the
            // original series and each index i matches updatedSeries.
            for (int i = 0; i < chart.getSeries().size(); ++i)
            {
                RSChartSerie serie = chart.getSeries().get(i);
                Expr expr = serie.getExpr();
                Expr updated = visitor.walkExpr(modifiedEnv, modifiedEnvKind, expr);
                if (!object.ReferenceEquals(expr, updated))
                {
                    serie = serie.setExpr(updated);
                    updatedSeries = updatedSeries.put(i, serie);
                }
            }
            if (!object.ReferenceEquals(updatedSeries, series))
            {
                chart = chart.setSeries(updatedSeries);
            }
            RSChartLabels labels = chart.getXLabels();
            // The x labels hold a FormatExpr that wraps the Expr. A change is therefore written
            // back from the inside out: FormatExpr, then labels, then chart.
            Expr labelsExpr = labels.getExpr().getExpr();
            Expr labelsExprTest = visitor.walkExpr(modifiedEnv, modifiedEnvKind, labelsExpr);
            if (!object.ReferenceEquals(labelsExprTest, labelsExpr))
            {
                FormatExpr labelsExprKind = labels.getExpr();
                labelsExprKind = labelsExprKind.setExpr(labelsExprTest);
                labels = labels.setExpr(labelsExprKind);
                chart = chart.setXLabels(labels);
            }
            return visitor.walkChart(env, chart);
        }

        /// <summary>
        /// The iteration's headers and footers are walked with env as scope and the extended
        /// environment as folio environment, while its body content uses the extended environment
        /// for both. The four header helpers are chained, each starting from the previous result,
        /// so all their changes end up in one setHeaders. visitor.walkIter gets the last word.
        /// </summary>
        private RSIter walkIter(QueryEnv env, RSIter iter, WalkerVisitor visitor)
        {
            RSIterHeaders initialHeaders = iter.getHeaders();
            RSIterHeaders newHeaders = initialHeaders;
            IterRef baseRef = iter.getBaseRef();
            QueryEnv modifiedEnv = eu.tryExtendEnv(env, baseRef.getQuery().getExpr().getIter(), EnvIdent.createIdent(baseRef.getIdent()));
            if (modifiedEnv == null)
            {
                modifiedEnv = env;
            }
            // The unextended env goes first and modifiedEnv last; inside the helpers these become
            // the scope and the folio environment respectively.
            newHeaders = walkIterNormalHeader(env, visitor, newHeaders, modifiedEnv);
            newHeaders = walkIterNormalFooter(env, visitor, newHeaders, modifiedEnv);
            newHeaders = walkIterPageHeader(env, visitor, newHeaders, modifiedEnv);
            newHeaders = walkIterPageFooter(env, visitor, newHeaders, modifiedEnv);
            if (!object.ReferenceEquals(newHeaders, initialHeaders))
            {
                iter = iter.setHeaders(newHeaders);
            }
            RSContent content = iter.getContent();
            RSContent updatedContent = this.walkContent(modifiedEnv, modifiedEnv, content, visitor);
            if (!object.ReferenceEquals(content, updatedContent))
            {
                iter = iter.setContent(updatedContent);
            }
            return visitor.walkIter(env, iter);
        }
        /// <summary>
        /// The page footer is optional and skipped when null. It is rebuilt from headers.getPage()
        /// of the current headers value, so any page-header change made earlier in the chain is
        /// kept.
        /// </summary>
        private RSIterHeaders walkIterPageFooter(QueryEnv env, WalkerVisitor visitor,
            RSIterHeaders headers, QueryEnv modifiedEnv)
        {
            RSPageHeader pgFooter = headers.getPage().tryGetFooter();
            if (pgFooter != null)
            {
                RSPageHeader pgFooterUpdated = this.walkPageHeader(env, modifiedEnv, pgFooter, visitor);
                if (!object.ReferenceEquals(pgFooter, pgFooterUpdated))
                {
                    headers = headers.setPage(headers.getPage().setFooter(pgFooterUpdated));
                }
            }
            return headers;
        }
        private RSIterHeaders walkIterPageHeader(QueryEnv env, WalkerVisitor visitor,
            RSIterHeaders headers, QueryEnv modifiedEnv)
        {
            RSPageHeader pgHeader = headers.getPage().tryGetHeader();
            if (pgHeader != null)
            {
                RSPageHeader pgHeaderUpdated = this.walkPageHeader(env, modifiedEnv, pgHeader, visitor);
                if (!object.ReferenceEquals(pgHeader, pgHeaderUpdated))
                {
                    headers = headers.setPage(headers.getPage().setHeader(pgHeaderUpdated));
                }
            }
            return headers;
        }
        /// <summary>
        /// The normal footer content is walked as a full content block with env as scope and the
        /// extended environment as folio environment.
        /// </summary>
        private RSIterHeaders walkIterNormalFooter(QueryEnv env, WalkerVisitor visitor,
            RSIterHeaders headers, QueryEnv modifiedEnv)
        {
            RSContent footer = headers.getNormal().tryGetFooter();
            if (footer != null)
            {
                RSContent content = this.walkContent(env, modifiedEnv, footer, visitor);
                if (!object.ReferenceEquals(footer, content))
                {
                    headers = headers.setNormal(headers.getNormal().setFooter(content));
                }
            }
            return headers;
        }
        private RSIterHeaders walkIterNormalHeader(QueryEnv env, WalkerVisitor visitor,
            RSIterHeaders headers, QueryEnv modifiedEnv)
        {
            RSContent header = headers.getNormal().tryGetHeader();
            if (header != null)
            {
                RSContent content = this.walkContent(env, modifiedEnv, header, visitor);
                if (!object.ReferenceEquals(header, content))
                {
                    headers = headers.setNormal(headers.getNormal().setHeader(content));
                }
            }
            return headers;
        }

        /// <summary>
        /// Only the header content inside the page header is walked. The wrapper is rebuilt through
        /// setHeader when that content changed.
        /// </summary>
        private RSPageHeader walkPageHeader(QueryEnv env, QueryEnv modifiedEnv, RSPageHeader header, WalkerVisitor visitor)
        {
            {
                RSContent content = header.getHeader();
                RSContent updated = this.walkContent(env, modifiedEnv, content, visitor);
                return !object.ReferenceEquals(content, updated) ? header.setHeader(updated) : header;
            }
        }
        /// <summary>
        /// Applies the same scope split as an iteration: headers and footers get env plus the
        /// extended environment, while column detail cells get the extended environment for both.
        /// The grid after all rewrites is passed to visitor.walkGrid with the original env, and
        /// whatever the visitor returns becomes the result.
        /// </summary>
        private RSGrid walkGrid(QueryEnv env, RSGrid grid, WalkerVisitor visitor)
        {
            IterRef iterRef = grid.getBaseRef();
            QueryEnv modifiedEnv = eu.tryExtendEnv(env, iterRef.getQuery().getExpr().getIter(), EnvIdent.createIdent(iterRef.getIdent()));
            if (modifiedEnv == null)
            {
                modifiedEnv = env;
            }
            // Each helper returns either the same grid or a rebuilt one, and the next helper works
            // on that result, so changes to all four sections accumulate.
            grid = walkGridNormalHeader(env, grid, visitor, modifiedEnv);
            grid = walkGridNormalFooter(env, grid, visitor, modifiedEnv);
            grid = walkGridPgHeader(env, grid, visitor, modifiedEnv);
            grid = walkGridPgFooter(env, grid, visitor, modifiedEnv);
            RSGridColumns columns = grid.getColumns();
            RSGridColumns updatedColumns = columns;
            RSGridColumn column;
            for (int i = 0; i < columns.size(); ++i)
            {
                column = columns.get(i);
                RSGridColumn updated = this.walkGridColumn(modifiedEnv, modifiedEnv, column, visitor);
                if (!object.ReferenceEquals(column, updated))
                {
                    updatedColumns = updatedColumns.put(i, updated);
                }
            }
            if (!object.ReferenceEquals(updatedColumns, columns))
            {
                grid = grid.setColumns(updatedColumns);
            }
            return visitor.walkGrid(env, grid);
        }
        /// <summary>
        /// The page footer wrapper contains an RSGridHeader. Only that header's cells are walked,
        /// and the wrapper is rebuilt around them only when they changed.
        /// </summary>
        private RSGrid walkGridPgFooter(QueryEnv env, RSGrid grid, WalkerVisitor visitor, QueryEnv modifiedEnv)
        {
            if (grid.tryGetPageFooter() != null)
            {
                RSGridHeader header = grid.tryGetPageFooter().getHeader();
                RSGridHeader updated = this.walkGridHeader(env, modifiedEnv, header, visitor);
                if (!object.ReferenceEquals(updated, header))
                {
                    grid = grid.setPageFooter(grid.tryGetPageFooter().setHeader(updated));
                }
            }
            return grid;
        }
        private RSGrid walkGridPgHeader(QueryEnv env, RSGrid grid, WalkerVisitor visitor, QueryEnv modifiedEnv)
        {
            if (grid.tryGetPageHeader() != null)
            {
                RSGridHeader header = grid.tryGetPageHeader().getHeader();
                RSGridHeader updated = this.walkGridHeader(env, modifiedEnv, header, visitor);
                if (!object.ReferenceEquals(header, updated))
                {
                    grid = grid.setPageHeader(grid.tryGetPageHeader().setHeader(updated));
                }
            }
            return grid;
        }
        private RSGrid walkGridNormalFooter(QueryEnv env, RSGrid grid, WalkerVisitor visitor, QueryEnv modifiedEnv)
        {
            RSGridHeader header = grid.tryGetNormalFooter();
            if (header != null)
            {
                RSGridHeader updated = this.walkGridHeader(env, modifiedEnv, header, visitor);
                if (!object.ReferenceEquals(header, updated))
                {
                    grid = grid.setNormalFooter(updated);
                }
            }
            return grid;
        }
        private RSGrid walkGridNormalHeader(QueryEnv env, RSGrid grid, WalkerVisitor visitor, QueryEnv modifiedEnv)
        {
            RSGridHeader header = grid.tryGetNormalHeader();
            if (header != null)
            {
                RSGridHeader updated = this.walkGridHeader(env, modifiedEnv, header, visitor);
                if (!object.ReferenceEquals(updated, header))
                {
                    grid = grid.setNormalHeader(updated);
                }
            }
            return grid;
        }
        /// <summary>
        /// Only the column's detail cell is walked; it is treated like any other cell whose content
        /// is a full content block.
        /// </summary>
        private RSGridColumn walkGridColumn(QueryEnv env, QueryEnv folioEnv, RSGridColumn column, WalkerVisitor visitor)
        {
            {
                RSCell cell = column.getDetail();
                RSCell updated = this.walkCell(env, folioEnv, cell, visitor);
                return !object.ReferenceEquals(updated, cell) ? column.setDetail(updated) : column;
            }
        }
        /// <summary>
        /// Walks every cell of a grid header row and replaces the header's cells only when at least
        /// one cell changed.
        /// </summary>
        private RSGridHeader walkGridHeader(QueryEnv env, QueryEnv folioEnv, RSGridHeader header, WalkerVisitor visitor)
        {
            {
                RSCells cells = header.getCells();
                RSCells updated = this.walkCells(env, folioEnv, cells, visitor);
                return !object.ReferenceEquals(cells, updated) ? header.setCells(updated) : header;
            }
        }
        /// <summary>
        /// cells becomes a new collection at the first changed cell and gathers later changes
        /// through put. When no cell changed, the input reference is returned, which is what
        /// walkGridHeader checks.
        /// </summary>
        private RSCells walkCells(QueryEnv env, QueryEnv folioEnv, RSCells cells, WalkerVisitor visitor)
        {
            for (int i = 0; i < cells.size(); ++i)
            {
                RSCell old = cells.get(i);
                RSCell newCell = this.walkCell(env, folioEnv, old, visitor);
                if (!object.ReferenceEquals(old, newCell))
                {
                    cells = cells.put(i, newCell);
                }
            }
            return cells;
        }
        /// <summary>
        /// Walks each paragraph element and rebuilds the paragraph with setElems only when at least
        /// one element changed.
        /// </summary>
        private RSPar walkPar(QueryEnv env, QueryEnv folioEnv, RSPar par, WalkerVisitor visitor)
        {
            {
                RSParElems elems = par.getElems();
                RSParElems elemsInitial = elems;
                for (int i = 0; i < elems.size(); ++i)
                {
                    RSParElem old = elems.get(i);
                    RSParElem newElem = this.walkParElem(env, folioEnv, old, visitor);
                    if (!object.ReferenceEquals(old, newElem))
                    {
                        elems = elems.put(i, newElem);
                    }
                }
                return !object.ReferenceEquals(elemsInitial, elems) ? par.setElems(elems) : par;
            }
        }
        /// <summary>
        /// Only elements of the expression kind reach the visitor. The new expression is wrapped
        /// back through the same inner value with setExpr, so other data held beside the expression
        /// is carried over. All other element kinds are returned as they are.
        /// </summary>
        private RSParElem walkParElem(QueryEnv env, QueryEnv folioEnv, RSParElem elem, WalkerVisitor visitor)
        {
            {
                RSParElemKind kind = elem.getKind();
                if (kind.isExpr())
                {
                    Expr expr = kind.asExpr().getExpr();
                    {
                        Expr updated = visitor.walkExpr(env, folioEnv, expr);
                        if (!object.ReferenceEquals(expr, updated))
                        {
                            return elem.setKind(RSParElemKind.createExpr(kind.asExpr().setExpr(updated)));
                        }
                    }
                }
                return elem;
            }
        }
        /// <summary>
        /// Tables have no base iteration, so their rows are walked with the caller's env and
        /// folioEnv unchanged.
        /// </summary>
        private RSTable walkTable(QueryEnv env, QueryEnv folioEnv, RSTable table, WalkerVisitor visitor)
        {
            RSTableRows rows = table.getRows();
            RSTableRows initial = rows;
            for (int i = 0; i < rows.size(); ++i)
            {
                RSTableRow oldRow = rows.get(i);
                RSTableRow newRow = this.walkTableRow(env, folioEnv, visitor, oldRow);
                if (!object.ReferenceEquals(oldRow, newRow))
                {
                    rows = rows.put(i, newRow);
                }
            }
            {
                return !object.ReferenceEquals(rows, initial) ? table.setRows(rows) : table;
            }
        }
        /// <summary>
        /// Cells are replaced one by one with put, and the row is rebuilt with setCells only when
        /// the cells collection reference changed.
        /// </summary>
        private RSTableRow walkTableRow(QueryEnv env, QueryEnv folioEnv, WalkerVisitor visitor, RSTableRow row)
        {
            RSTableRow rowReturn = row;
            {
                RSTableCells cells = row.getCells();
                RSTableCells initial = cells;
                for (int i = 0; i < cells.size(); ++i)
                {
                    RSTableCell oldCell = cells.get(i);
                    RSTableCell newCell = this.walkTableCell(env, folioEnv, oldCell, visitor);
                    if (!object.ReferenceEquals(oldCell, newCell))
                    {
                        cells = cells.put(i, newCell);
                    }
                }
                rowReturn = !object.ReferenceEquals(initial, cells) ? rowReturn.setCells(cells) : rowReturn;
            }
            return rowReturn;
        }
        private RSTableCell walkTableCell(QueryEnv env, QueryEnv folioEnv, RSTableCell cell, WalkerVisitor visitor)
        {
            {
                RSCell old = cell.getCell();
                RSCell updated = this.walkCell(env, folioEnv, old, visitor);
                return !object.ReferenceEquals(old, updated) ? cell.setCell(updated) : cell;
            }
        }
        /// <summary>
        /// A cell's content is a full content block, so the walk recurses through walkContent.
        /// Grids, charts or iterations nested inside a cell therefore extend the scope from the
        /// environment in effect at that cell.
        /// </summary>
        private RSCell walkCell(QueryEnv env, QueryEnv folioEnv, RSCell cell, WalkerVisitor visitor)
        {
            {
                RSContent content = cell.getContent();
                RSContent updated = this.walkContent(env, folioEnv, content, visitor);
                return !object.ReferenceEquals(content, updated) ? cell.setContent(updated) : cell;
            }
        }
    }
}
