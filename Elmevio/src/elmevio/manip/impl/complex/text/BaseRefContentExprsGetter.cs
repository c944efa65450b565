/*
 * Walks a grid or iterator element recursively and builds a BaseRefContentExprs from its base
 * reference, the global variable references found in its headers and footers, and those found in
 * its body. Each grid or iterator gets two fresh builders, one for header/footer content and one
 * for body content. The recursion runs from content to elements, then through paragraphs and
 * tables down to paragraph elements and finally expressions. A nested grid or iterator is
 * processed on its own and attached as a child, so its references never merge into the parent's
 * lists. Each builder is passed through the calls and handed back by return value, and getExprs
 * must be its last call.
 */
namespace elmevio.manip.impl.complex.text
{
    /// <summary>
    /// Collects the global variable references used in a grid or iterator, separated into
    /// header/footer expressions and body expressions, with nested grids and iterators kept as
    /// children.
    /// </summary>
    public class BaseRefContentExprsGetter
    {
        /// <summary>
        /// Only grids and iterators have a base reference; other known kinds are an internal error,
        /// and unknown kinds are an inconsistent schema.
        /// </summary>
        public static elmevio.manip.intf.types.BaseRefContentExprs getBaseRefContentExprs(elmevio.reportschema.document.RSContentElem baseRefContent, elmevio.odl.intf.types.erschema.ERSchema er)
        {
            elmevio.manip.intf.types.BaseRefContentExprs retval;
            if (baseRefContent.isGrid())
                retval = getBaseRefContentExprs(baseRefContent.asGrid());
            else if (baseRefContent.isIter())
                retval = getBaseRefContentExprs(baseRefContent.asIter());
            else if (baseRefContent.isPageBr() || baseRefContent.isPar() || baseRefContent.isTable() || baseRefContent.isChart())
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }

        /// <summary>
        /// Iterator overload: the header/footer builder collects from the iterator's normal header
        /// and footer, and the main builder collects from the iterator content, which is one
        /// RSContent.
        /// </summary>
        private static elmevio.manip.intf.types.BaseRefContentExprs getBaseRefContentExprs(elmevio.reportschema.document.RSIter iter)
        {
            // Each builder drops duplicates only within itself, so a reference used both in the
            // body and in a header appears in both lists.
            BaseRefContentExprsGetter.BaseRefContentExprsBuilder mainWalker = new BaseRefContentExprsGetter.BaseRefContentExprsBuilder();
            BaseRefContentExprsGetter.BaseRefContentExprsBuilder headerFooterWalker = new BaseRefContentExprsGetter.BaseRefContentExprsBuilder();
            // Only the normal headers of the iterator are scanned.
            headerFooterWalker = getContentExprs(iter.getHeaders().getNormal(), headerFooterWalker);
            elmevio.reportschema.document.IterRef baseRef = iter.getBaseRef();
            // Grids or iterators nested in the content become children of mainWalker only;
            // references inside them are not added to the body list.
            mainWalker = addExprs(iter.getContent(), mainWalker);
            // getExprs closes both builders, so neither may be used after this line.
            elmevio.manip.intf.types.BaseRefContentExprs retval = elmevio.manip.intf.types.BaseRefContentExprs.create(baseRef, headerFooterWalker.getExprs(), mainWalker.getExprs());
            return retval;
        }

        /// <summary>
        /// Header and footer are optional; either may be null and is skipped if so.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder getContentExprs(elmevio.reportschema.document.RSHeaderFooter normal, BaseRefContentExprsGetter.BaseRefContentExprsBuilder headerFooterWalker)
        {
            elmevio.reportschema.document.RSContent header = normal.tryGetHeader();
            if (header != null)
                headerFooterWalker = addExprs(header, headerFooterWalker);
            // Here the footer is scanned after the header, so in an iterator header references
            // come first; the grid overload uses the opposite order.
            elmevio.reportschema.document.RSContent footer = normal.tryGetFooter();
            if (footer != null)
                headerFooterWalker = addExprs(footer, headerFooterWalker);
            return headerFooterWalker;
        }

        /// <summary>
        /// Grid overload: the normal footer and header feed the header/footer builder, and the
        /// detail content of every column feeds the main builder.
        /// </summary>
        private static elmevio.manip.intf.types.BaseRefContentExprs getBaseRefContentExprs(elmevio.reportschema.document.RSGrid grid)
        {
            BaseRefContentExprsGetter.BaseRefContentExprsBuilder mainWalker = new BaseRefContentExprsGetter.BaseRefContentExprsBuilder();
            BaseRefContentExprsGetter.BaseRefContentExprsBuilder headerFooterWalker = new BaseRefContentExprsGetter.BaseRefContentExprsBuilder();
            // Footer is added before header, so their expressions appear in that order in the
            // shared list.
            headerFooterWalker = getContentExprs(grid.tryGetNormalFooter(), headerFooterWalker);
            headerFooterWalker = getContentExprs(grid.tryGetNormalHeader(), headerFooterWalker);
            elmevio.reportschema.document.IterRef baseRef = grid.getBaseRef();
            elmevio.reportschema.document.RSGridColumns columns = grid.getColumns();
            // Only the detail content of each column feeds the main expressions.
            for (int i = 0; i < columns.size(); i++)
            {
                // Example: with 3 columns, details 0, 1 and 2 are walked in that order; a
                // reference used in columns 0 and 2 is stored once, at the place where column 0
                // first added it.
                elmevio.reportschema.document.RSContent content = columns.get(i).getDetail().getContent();
                mainWalker = addExprs(content, mainWalker);
            }
            elmevio.manip.intf.types.BaseRefContentExprs retval = elmevio.manip.intf.types.BaseRefContentExprs.create(baseRef, headerFooterWalker.getExprs(), mainWalker.getExprs());
            return retval;
        }

        /// <summary>
        /// A grid may have no normal header or footer; null leaves the builder unchanged.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder getContentExprs(elmevio.reportschema.document.RSGridHeader headerOrNull, BaseRefContentExprsGetter.BaseRefContentExprsBuilder headerFooterWalker)
        {
            BaseRefContentExprsGetter.BaseRefContentExprsBuilder retval;
            if (headerOrNull == null)
                retval = headerFooterWalker;
            else
            {
                elmevio.reportschema.document.RSCells cells = headerOrNull.getCells();
                // Cells are walked in index order, and every cell's content feeds the same
                // header/footer builder.
                for (int i = 0, n = cells.size(); i < n; i++)
                    headerFooterWalker = addExprs(cells.get(i).getContent(), headerFooterWalker);
                retval = headerFooterWalker;
            }
            return retval;
        }

        /// <summary>
        /// Walks the elements of one content in order; an empty content returns the builder
        /// unchanged.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(elmevio.reportschema.document.RSContent content, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
        {
            elmevio.reportschema.document.RSContentElems elems = content.getElems();
            for (int i = 0, n = elems.size(); i < n; i++)
                builder = addExprs(elems.get(i), builder);
            return builder;
        }

        /// <summary>
        /// Nested grids and iterators are not flattened into this level; their expressions are
        /// recorded as a separate child entry.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(elmevio.reportschema.document.RSContentElem elem, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
        {
            BaseRefContentExprsGetter.BaseRefContentExprsBuilder retval;
            if (elem.isPar())
                retval = addExprs(elem.asPar(), builder);
            else if (elem.isTable())
                retval = addExprs(elem.asTable(), builder);
            else if (elem.isGrid())
            {
                // Recursing through the public-shaped overload gives the nested grid its own fresh
                // builders, so its references stay separate from the ones collected at this level.
                elmevio.manip.intf.types.BaseRefContentExprs getted = getBaseRefContentExprs(elem.asGrid());
                // addChild skips a child that find already locates among the stored children.
                retval = builder.addChild(getted);
            }
            else if (elem.isIter())
            {
                elmevio.manip.intf.types.BaseRefContentExprs getted = getBaseRefContentExprs(elem.asIter());
                retval = builder.addChild(getted);
            }
            else if (elem.isPageBr())
                retval = builder;
            else if (elem.isChart())
                retval = builder;
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }

        /// <summary>
        /// Tables, unlike grids and iterators, are flattened: references in their cells go straight
        /// into the current builder.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(elmevio.reportschema.document.RSTable table, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
        {
            elmevio.reportschema.document.RSTableRows rows = table.getRows();
            for (int i = 0, n = rows.size(); i < n; i++)
                builder = addExprs(rows.get(i), builder);
            return builder;
        }

        /// <summary>
        /// Each cell's content is walked like any other content, so a grid inside a table cell
        /// still becomes a child of the current builder.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(elmevio.reportschema.document.RSTableRow row, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
        {
            elmevio.reportschema.document.RSTableCells cells = row.getCells();
            for (int i = 0, n = cells.size(); i < n; i++)
                builder = addExprs(cells.get(i).getCell().getContent(), builder);
            return builder;
        }

        /// <summary>
        /// Walks the paragraph's elements in order; an empty paragraph adds nothing.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(elmevio.reportschema.document.RSPar par, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
        {
            elmevio.reportschema.document.RSParElems elems = par.getElems();
            for (int i = 0, n = elems.size(); i < n; i++)
                builder = addExprs(elems.get(i), builder);
            return builder;
        }

        /// <summary>
        /// Only expression elements contribute; text, breaks, tabs, non-breaking spaces, images and
        /// anchors carry none.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(elmevio.reportschema.document.RSParElem elem, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
        {
            elmevio.reportschema.document.RSParElemKind kind = elem.getKind();
            BaseRefContentExprsGetter.BaseRefContentExprsBuilder retval;
            if (kind.isExpr())
                retval = addExprs(kind.asExpr().getExpr(), builder);
            else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
                retval = builder;
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }

        /// <summary>
        /// Only global references are collected; local and error expressions are ignored.
        /// </summary>
        private static BaseRefContentExprsGetter.BaseRefContentExprsBuilder addExprs(elmevio.reportschema.document.Expr expr, BaseRefContentExprsGetter.BaseRefContentExprsBuilder builder)
        {
            BaseRefContentExprsGetter.BaseRefContentExprsBuilder retval;
            // A plain global expression is stored directly; addContentExpr keeps only its first
            // occurrence.
            if (expr.isGlobal())
                retval = builder.addContentExpr(expr.asGlobal());
            else if (expr.isLocal())
                retval = builder;
            else if (expr.isError())
                retval = builder;
            else if (expr.isExprWithId())
            {
                elmevio.reportschema.document.ExprWithId exprWithId = expr.asExprWithId();
                // Null means the wrapped expression is local or an error, and so it is skipped.
                elmevio.reportschema.document.VarRef varRef = tryAsVarRef(exprWithId);
                // An id-carrying expression counts only when it wraps a global expression, and
                // then it is recorded with its id.
                retval = varRef != null ? builder.addContentExpr(varRef) : builder;
            }
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }

        /// <summary>
        /// Builds a VarRef from the expression's id and its global kind, returns null for local or
        /// error kinds, and throws on any other kind.
        /// </summary>
        private static elmevio.reportschema.document.VarRef tryAsVarRef(elmevio.reportschema.document.ExprWithId exprWithId)
        {
            elmevio.reportschema.document.ExprKind exprKind = exprWithId.getExpr();
            elmevio.reportschema.document.VarRef retval;
            if (exprKind.isGlobal())
                retval = elmevio.reportschema.document.VarRef.create(exprWithId.getId(), exprKind.asGlobal());
            else if (exprKind.isLocal() || exprKind.isError())
                retval = null;
            else
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            return retval;
        }

        /// <summary>
        /// Accumulates distinct variable references and child results. It can be read only once:
        /// after getExprs() every call throws.
        /// </summary>
        private class BaseRefContentExprsBuilder
        {
            /// <summary>
            /// Starts as EMPTY; each add returns the array that is stored back into this field.
            /// </summary>
            private elmevio.manip.intf.types.VarRefArray contentExprs;
            private elmevio.manip.intf.types.BaseRefContentExprsArray childs;
            /// <summary>
            /// Set by getExprs; once true, every method throws an internal error.
            /// </summary>
            private bool disposed;

            public BaseRefContentExprsBuilder()
            {
                this.contentExprs = elmevio.manip.intf.types.VarRefArray.EMPTY;
                this.childs = elmevio.manip.intf.types.BaseRefContentExprsArray.EMPTY;
                this.disposed = false;
            }

            /// <summary>
            /// Returns this, so callers that store the result back keep working with the same
            /// builder.
            /// </summary>
            public BaseRefContentExprsGetter.BaseRefContentExprsBuilder addContentExpr(elmevio.reportschema.document.VarRef expr)
            {
                if (this.disposed)
                    throw elmevio.manip.impl.err.ManipErrors.internalError();
                // Duplicates are dropped, so each reference appears once, in order of first
                // occurrence.
                if (this.contentExprs.find(expr) < 0)
                    this.contentExprs = this.contentExprs.add(expr);
                return this;
            }

            public BaseRefContentExprsGetter.BaseRefContentExprsBuilder addChild(elmevio.manip.intf.types.BaseRefContentExprs baseRef)
            {
                if (this.disposed)
                    throw elmevio.manip.impl.err.ManipErrors.internalError();
                // Children are deduplicated the same way as references, keeping the first
                // occurrence.
                if (this.childs.find(baseRef) < 0)
                    this.childs = this.childs.add(baseRef);
                return this;
            }

            public elmevio.manip.intf.types.ContentExprs getExprs()
            {
                if (this.disposed)
                    throw elmevio.manip.impl.err.ManipErrors.internalError();
                // Marked as used before building, so a second read or a later add fails instead of
                // silently changing a result already handed out.
                this.disposed = true;
                // The result is built from the arrays as they stand when the builder is closed.
                elmevio.manip.intf.types.ContentExprs retval = elmevio.manip.intf.types.ContentExprs.create(this.contentExprs, this.childs);
                return retval;
            }
        }
    }
}
