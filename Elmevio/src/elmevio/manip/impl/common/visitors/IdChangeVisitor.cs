/*
 * Renames identifiers throughout a report schema during a data walk. It uses an IdDict that maps
 * old ids to new ones and a NewExprDict of known named expressions. Grids, charts and iterators
 * get their base reference renamed and then their query walked, first the for-expression part by
 * kind and then each sort-order entry. Every value expression met on the way, and every variable
 * reference stored in an id-tagged report expression, is rewritten by a fresh VarRefWalker driven
 * by IdChangeRefVisitor, so nested queries follow the same lookup rule. Ids missing from the dict
 * keep their old name, and every rewrite uses the value that the setters return.
 */
namespace elmevio.manip.impl.common.visitors
{
    public class IdChangeVisitor : DataWalkerVisitor
    {
        /// <summary>
        /// Value that getResult reports; it starts true and no method here changes it.
        /// </summary>
        private bool res;
        /// <summary>
        /// Passed to each VarRefWalker built here; this class never replaces it.
        /// </summary>
        private readonly elmevio.manip.impl.types.NewExprDict exprs;
        private readonly elmevio.odl.intf.types.query.IdDict ids;

        public IdChangeVisitor(elmevio.odl.intf.types.query.IdDict ids, elmevio.manip.impl.types.NewExprDict exprs)
        {
            this.ids = ids;
            this.exprs = exprs;
            res = true;
        }

        /// <summary>
        /// The base reference id is renamed first, then its query is walked, and the grid is
        /// rebuilt from the result. walkChart and walkIter repeat the same steps for their own
        /// types.
        /// </summary>
        public virtual elmevio.reportschema.document.RSGrid walkGrid(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSGrid grid)
        {
            elmevio.reportschema.document.IterRef baseRef = grid.getBaseRef();
            string ident = baseRef.getIdent();
            string newIdent = ids.tryGet(ident);
            if (newIdent != null)
            {
                // setIdent returns the changed reference, which is why the result is reassigned
                // rather than dropped.
                baseRef = baseRef.setIdent(newIdent);
            }
            baseRef = walkIterRef(env, baseRef);
            grid = grid.setBaseRef(baseRef);
            return grid;
        }

        public virtual elmevio.reportschema.document.RSChart walkChart(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSChart chart)
        {
            elmevio.reportschema.document.IterRef baseRef = chart.getBaseRef();
            string ident = baseRef.getIdent();
            string newIdent = ids.tryGet(ident);
            if (newIdent != null)
            {
                baseRef = baseRef.setIdent(newIdent);
            }
            baseRef = walkIterRef(env, baseRef);
            chart = chart.setBaseRef(baseRef);
            return chart;
        }

        public virtual elmevio.reportschema.document.RSIter walkIter(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSIter iter)
        {
            elmevio.reportschema.document.IterRef baseRef = iter.getBaseRef();
            string ident = baseRef.getIdent();
            string newIdent = ids.tryGet(ident);
            if (newIdent != null)
            {
                baseRef = baseRef.setIdent(newIdent);
            }
            baseRef = walkIterRef(env, baseRef);
            iter = iter.setBaseRef(baseRef);
            return iter;
        }

        /// <summary>
        /// Example: with "a" mapped to "b", getNewId("a") gives "b" and getNewId("c") gives "c".
        /// </summary>
        private string getNewId(string id)
        {
            string result = id;
            string newId = ids.tryGet(id);
            if (newId != null)
            {
                result = newId;
            }
            return result;
        }

        private elmevio.reportschema.document.VarRef getNewVarRef(elmevio.reportschema.document.VarRef vRef, elmevio.manip.impl.types.DataEnv env)
        {
            // A new visitor and walker are made on each call; they share only the ids and exprs
            // held by this instance.
            IdChangeRefVisitor refVisitor = new IdChangeRefVisitor(ids);
            // The ERSchema argument is passed as null.
            VarRefWalker walker = new VarRefWalker(exprs, (ExprRefVisitor)refVisitor, (elmevio.odl.intf.types.erschema.ERSchema)null);
            // Walks a reference rebuilt from only the ident and query of the given one; callers
            // take just the query from the result.
            return walker.walk(elmevio.reportschema.document.VarRef.create(vRef.getIdent(), vRef.getQuery()), env);
        }

        /// <summary>
        /// Renames one local slot, at index ix, of an id-tagged expression: the walked query is
        /// stored first, then the new id.
        /// </summary>
        private elmevio.reportschema.document.Expr changeExprLocal(elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.VarRef vRef, elmevio.manip.impl.types.DataEnv env, int ix)
        {
            // The new id comes from the original ident, worked out before the query is walked.
            string newId = getNewId(vRef.getIdent());
            elmevio.reportschema.document.VarRef newRef = getNewVarRef(vRef, env);
            expr = elmevio.manip.impl.common.helpers.IdHelper.setVarRefForLocal(expr, newRef.getQuery(), ix);
            expr = elmevio.manip.impl.common.helpers.IdHelper.setIdForLocal(expr, newId, ix);
            return expr;
        }

        public virtual elmevio.odl.intf.types.query.IdentExpr walkExpr(elmevio.manip.impl.types.DataEnv env, string id, elmevio.odl.intf.types.query.IdentExpr expr)
        {
            // An identifier expression whose id is among those being renamed raises an internal
            // error instead of being renamed.
            if (ids.tryGet(id) != null)
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            return expr;
        }

        public virtual elmevio.reportschema.document.Expr walkExpr(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.Expr expr)
        {
            // A null option means the expression holds no variable reference, and it is then
            // returned unchanged.
            elmevio.manip.impl.types.VarRefOption option = elmevio.manip.impl.common.helpers.IdHelper.tryGetVarRefOption(expr);
            if (option == null)
            {
                return expr;
            }
            if (option.isGlobal())
            {
                // For a global reference, both the stored id and the stored query change.
                elmevio.reportschema.document.VarRef globalRef = option.asGlobal();
                string newId = getNewId(globalRef.getIdent());
                elmevio.reportschema.document.VarRef newRef = getNewVarRef(globalRef, env);
                expr = elmevio.manip.impl.common.helpers.IdHelper.setVarRefForGlobal(expr, newRef.getQuery());
                expr = elmevio.manip.impl.common.helpers.IdHelper.setIdForGlobal(expr, newId);
            }
            else if (option.isFolio())
            {
                // A folio option holds only an id, so only the id is renamed.
                string newId = getNewId(option.asFolio());
                expr = elmevio.manip.impl.common.helpers.IdHelper.setIdForGlobal(expr, newId);
            }
            else if (option.isFolioNew())
            {
                elmevio.reportschema.document.VarRef folioRef = option.asFolioNew();
                string newId = getNewId(folioRef.getIdent());
                // A folio-new reference is walked in folioEnv rather than env. Its query goes into
                // the local slot at FOLIO_EXPR_IX, while its id is set on the global part.
                elmevio.reportschema.document.VarRef newRef = getNewVarRef(folioRef, folioEnv);
                expr = elmevio.manip.impl.common.helpers.IdHelper.setVarRefForLocal(expr, newRef.getQuery(), elmevio.manip.impl.common.helpers.IdHelper.FOLIO_EXPR_IX);
                expr = elmevio.manip.impl.common.helpers.IdHelper.setIdForGlobal(expr, newId);
            }
            else if (option.isWordy())
            {
                // For a wordy reference, the main id is renamed, then the value, major-text and
                // minor-text references are each renamed in their own local slot.
                elmevio.manip.impl.types.VarRefWordyStruct wordy = option.asWordy();
                string newId = getNewId(wordy.getMainId());
                expr = elmevio.manip.impl.common.helpers.IdHelper.setIdForGlobal(expr, newId);
                expr = changeExprLocal(expr, wordy.getValue(), env, elmevio.manip.impl.common.helpers.IdHelper.WORDY_VALUE_IX);
                expr = changeExprLocal(expr, wordy.getMajor(), env, elmevio.manip.impl.common.helpers.IdHelper.WORDY_MAJOR_TEXT_IX);
                expr = changeExprLocal(expr, wordy.getMinor(), env, elmevio.manip.impl.common.helpers.IdHelper.WORDY_MINOR_TEXT_IX);
            }
            else if (option.isId())
            {
                expr = elmevio.manip.impl.common.helpers.IdHelper.setIdForGlobal(expr, getNewId(option.asId()));
            }
            else
            {
                // Any other option kind raises an error built from the option.
                throw ocean.common.Err.errM(option);
            }
            return expr;
        }

        private elmevio.reportschema.document.IterRef walkIterRef(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.IterRef baseRef)
        {
            // The iteration is walked before the sort order. Both are read from the same ordered
            // for-expression and written back into it before a new query base reference is
            // created.
            elmevio.odl.intf.types.query.OrderedForExpr query = baseRef.getQuery().getExpr();
            query = query.setIter(walkForExpr(env, query.getIter()));
            query = query.setSortOrder(walkSortOrder(env, query.getSortOrder()));
            return baseRef.setQuery(elmevio.odl.intf.types.query.RSQueryBaseRef.create(query));
        }

        private elmevio.odl.intf.types.query.SortOrder walkSortOrder(elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.SortOrder sortOrder)
        {
            // Built up from the empty sort order with one rewritten entry per index, so the
            // entries keep their order.
            elmevio.odl.intf.types.query.SortOrder result = elmevio.odl.intf.types.query.SortOrder.EMPTY;
            for (int i = 0; i < sortOrder.size(); i++)
            {
                elmevio.odl.intf.types.query.OrderExpr order = sortOrder.get(i);
                elmevio.odl.intf.types.query.ValueExprWithText orderExpr = order.getExpr();
                // Only the value expression of each entry is rewritten; its text part is kept.
                orderExpr = orderExpr.setExpr(walkExpr(env, orderExpr.getExpr()));
                order = order.setExpr(orderExpr);
                result = result.add(order);
            }
            return result;
        }

        private elmevio.odl.intf.types.query.ForExpr walkForExpr(elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.ForExpr iter)
        {
            elmevio.odl.intf.types.query.ForExpr result;
            if (iter.isForEntity())
            {
                // For an entity, both its domain and its filter are walked.
                result = elmevio.odl.intf.types.query.ForExpr.createForEntity(walkForEntity(env, iter.asForEntity()));
            }
            else
            {
                if (iter.isForJoin())
                {
                    // Joins are not handled and raise a not-yet-implemented error.
                    throw elmevio.manip.impl.err.ManipErrors.notYetImplemented();
                }
                if (iter.isGroupBy())
                {
                    // For a group-by, its iteration is walked again through walkForExpr, and then
                    // its filter.
                    result = elmevio.odl.intf.types.query.ForExpr.createGroupBy(walkGroupBy(env, iter.asGroupBy()));
                }
                else if (iter.isIterGroup() || iter.isError())
                {
                    // Iteration groups and error kinds are returned as they are.
                    result = iter;
                }
                else
                {
                    throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        private elmevio.odl.intf.types.query.GroupByExpr walkGroupBy(elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.GroupByExpr expr)
        {
            expr = expr.setIter(walkGroupByForExpr(env, expr.getIter()));
            expr = expr.setFilter(walkExpr(env, expr.getFilter()));
            return expr;
        }

        private elmevio.odl.intf.types.query.GroupByForExpr walkGroupByForExpr(elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.GroupByForExpr iter)
        {
            // The group-by iteration is turned into a plain for-expression so walkForExpr can
            // handle it, and is then turned back.
            elmevio.odl.intf.types.query.ForExpr forExpr = walkForExpr(env, elmevio.odl.helpers.ForExprHelpers.toForExpr(iter));
            return elmevio.odl.helpers.ForExprHelpers.toGroupByForExpr(forExpr);
        }

        private elmevio.odl.intf.types.query.ForEntity walkForEntity(elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.ForEntity entity)
        {
            elmevio.odl.intf.types.query.ValueExprWithText filter = entity.getFilter();
            // The filter was read before the domain was replaced, and its expression is walked and
            // put back into the same text wrapper.
            entity = entity.setDomain(walkDomain(env, entity.getDomain()));
            entity = entity.setFilter(filter.setExpr(walkExpr(env, filter.getExpr())));
            return entity;
        }

        private elmevio.odl.intf.types.query.DomainExpr walkDomain(elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.DomainExpr domain)
        {
            elmevio.odl.intf.types.query.DomainExpr result;
            // Link, all and where domains are returned unchanged; only the arguments of a user
            // function are walked.
            if (domain.isLink() || domain.isAll())
            {
                result = domain;
            }
            else if (domain.isWhere())
            {
                result = domain;
            }
            else if (domain.isUserFunct())
            {
                elmevio.odl.intf.types.query.UserFunct funct = domain.asUserFunct();
                funct = funct.setArgs(walkArgs(env, funct.getArgs()));
                result = elmevio.odl.intf.types.query.DomainExpr.createUserFunct(funct);
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return result;
        }

        private elmevio.odl.intf.types.query.ValueExprs walkArgs(elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.ValueExprs args)
        {
            // count is read once, and put replaces the item at each index, so the list keeps its
            // size and order.
            int count = args.size();
            for (int i = 0; i < count; i++)
            {
                args = args.put(i, walkExpr(env, args.get(i)));
            }
            return args;
        }

        private elmevio.odl.intf.types.query.ValueExpr walkExpr(elmevio.manip.impl.types.DataEnv env, elmevio.odl.intf.types.query.ValueExpr vExpr)
        {
            // Each value expression gets a new walker, as in getNewVarRef, so no walker state
            // carries from one expression to the next.
            IdChangeRefVisitor refVisitor = new IdChangeRefVisitor(ids);
            VarRefWalker walker = new VarRefWalker(exprs, (ExprRefVisitor)refVisitor, (elmevio.odl.intf.types.erschema.ERSchema)null);
            return walker.walk(vExpr, env);
        }

        public virtual bool getResult()
        {
            return res;
        }
    }
}
