/*
 * Rewrites a query tree, value expression, iteration, link or single reference so that each local
 * stack index at or above a threshold is moved by dx, while parameter references and lower indices
 * keep their values. Each static entry point builds one instance holding dx, the lower bound and
 * an optional outer ForExpr, then starts the recursive map overloads at depth 0. When the walk
 * descends into a filter, sort order, child node, group item or aggregate body that lies under an
 * iteration, depth grows by one, and the threshold grows with it. Nodes are rebuilt through their
 * setters or create methods and returned, and an unknown node kind throws the error built by
 * Err.errM.
 */
using elmevio.odl.intf.types.query;
using ocean.common;
using elmevio.odl.impl.common;

namespace elmevio.odl.impl.utils
{
	/**
	 * For changing stack indexes of local references (see {@code LocalEnvRef}) in order to be correct when moving
	 * them to other nodes in the query tree structure
	 * for queries and updaterules.
	 */
    public class EnvStackRefChanger
    {
        /// <summary>
        /// Signed shift added to each local stack index that reaches the threshold; a negative
        /// value can push an index below zero, which the iteration-group mapping handles
        /// separately.
        /// </summary>
        private readonly int dx;
        /// <summary>
        /// Threshold at depth 0; at depth d the effective threshold is lowerBound + d.
        /// </summary>
        private readonly int lowerBound;
        /// <summary>
        /// ForExpr that replaces an iteration group whose shifted index falls below zero; the link
        /// and single-reference entry points pass null, so no replacement happens from them.
        /// </summary>
        private readonly ForExpr outerForExprOrNull;

        private EnvStackRefChanger(ForExpr outerForExprOrNull, int dx, int lb)
        {
            this.dx = dx;
            lowerBound = lb;
            this.outerForExprOrNull = outerForExprOrNull;
        }

        public static RSQueryNode changeStackRefs(RSQueryNode node, ForExpr outerForExprOrNull, int dx, int lb)
        {
            EnvStackRefChanger m = new EnvStackRefChanger(outerForExprOrNull, dx, lb);
            RSQueryNode res = m.map(node, 0);
            return res;
        }


        public static ValueExpr changeStackRefs(ValueExpr expr, ForExpr outerForExprOrNull, int dx, int lb)
        {
            EnvStackRefChanger m = new EnvStackRefChanger(outerForExprOrNull, dx, lb);
            ValueExpr res = m.map(expr, 0);
            return res;
        }


        public static ForExpr changeStackRefs(ForExpr expr, ForExpr outerForExprOrNull, int dx, int lb)
        {
            EnvStackRefChanger m = new EnvStackRefChanger(outerForExprOrNull, dx, lb);
            ForExpr res = m.map(expr, 0);
            return res;
        }


        public static LinkExpr changeStackRefs(LinkExpr expr, int dx, int lb)
        {
            EnvStackRefChanger m = new EnvStackRefChanger(null, dx, lb);
            LinkExpr res = m.map(expr, 0);
            return res;
        }


        public static EnvRef changeStackRef(EnvRef envRef, int dx, int lb)
        {
            EnvStackRefChanger m = new EnvStackRefChanger(null, dx, lb);
            EnvRef res = m.map(envRef, 0);
            return res;
        }

        /// <summary>
        /// Example: lowerBound 1, dx 2, d 1 gives threshold 2, so index 3 becomes 5 while index 1
        /// stays 1; with lowerBound 0 and dx -1 at depth 0, index 0 becomes -1.
        /// </summary>
        private int map(int ix, int d)
        {
            int res;
            if (ix >= lowerBound + d)
            {
                res = ix + dx;
            }
            else
            {
                res = ix;
            }
            return res;
        }

        private EnvRef map(EnvRef @ref, int d)
        {
            EnvRefKind kind = @ref.getRef();
            EnvRef res;
            // Parameter references carry no stack index and come back unchanged; a local reference
            // gets a new local kind holding its shifted index.
            if (kind.isParam())
            {
                res = @ref;
            }
            else if (kind.isLocal())
            {
                res = @ref.setRef(EnvRefKind.createLocal(this.map(kind.asLocal(), d)));
            }
            else
            {
                throw Err.errM(kind);
            }
            return res;
        }

        private LocalEnvRef map(LocalEnvRef giRef, int d)
        {
            LocalEnvRef res = giRef.setStackIx(this.map(giRef.getStackIx(), d));
            return res;
        }

        private RSQueryNode map(RSQueryNode node, int d)
        {
            // Query variables are mapped at the node's own depth, while each iteration's child
            // node is mapped one level deeper, because it lies under that iteration.
            QueryVars qvs = node.getVars();
            for (int i = 0; i < qvs.size(); i++)
            {
                QueryVar qv = qvs.get(i);
                QueryVarExpr expr = this.map(qv.getExpr(), d);
                qv = qv.setExpr(expr);
                // The result of put is assigned back and the node is rebuilt with setVars and
                // setIters, so callers must use the returned node.
                qvs = qvs.put(i, qv);
            }
            QueryIters iters = node.getIters();
            for (int i = 0; i < iters.size(); i++)
            {
                QueryIter iter = iters.get(i);
                // getDepth returns 1 for every kind, so the child node is always mapped at d + 1.
                int depth = this.getDepth(iter.getExpr().getIter());
                iter = iter.setExpr(this.map(iter.getExpr(), d));
                iter = iter.setNode(this.map(iter.getNode(), d + depth));
                iters = iters.put(i, iter);
            }
            RSQueryNode res = node.setVars(qvs).setIters(iters);
            return res;
        }

        private QueryVarExpr map(QueryVarExpr expr, int d)
        {
            QueryVarExpr res;
            if (expr.isValueExpr())
            {
                res = QueryVarExpr.createValueExpr(this.map(expr.asValueExpr(), d));
            }
            else if (expr.isIdentExpr())
            {
                res = QueryVarExpr.createIdentExpr(this.map(expr.asIdentExpr(), d));
            }
            else
            {
                throw Err.errM(expr);
            }
            return res;
        }

        private IdentExpr map(IdentExpr expr, int d)
        {
            expr = expr.setEnvRef(this.map(expr.getEnvRef(), d));
            return expr;
        }

        private OrderedForExpr map(OrderedForExpr expr, int d)
        {
            int depth = this.getDepth(expr.getIter());
            expr = expr.setIter(this.map(expr.getIter(), d));
            // The sort keys are mapped one level below the iteration they order, which itself
            // stays at d.
            expr = expr.setSortOrder(this.map(expr.getSortOrder(), d + depth));
            return expr;
        }

        private SortOrder map(SortOrder order, int d)
        {
            for (int i = 0; i < order.size(); i++)
            {
                OrderExpr oe = order.get(i);
                oe = oe.setExpr(this.map(oe.getExpr(), d));
                order = order.put(i, oe);
            }
            return order;
        }

        private ForExpr map(ForExpr expr, int d)
        {
            ForExpr res;
            if (expr.isForEntity())
            {
                res = ForExpr.createForEntity(this.map(expr.asForEntity(), d));
            }
            else if (expr.isForJoin())
            {
                res = ForExpr.createForJoin(this.map(expr.asForJoin(), d));
            }
            else if (expr.isGroupBy())
            {
                res = ForExpr.createGroupBy(this.map(expr.asGroupBy(), d));
            }
            else if (expr.isIterGroup())
            {
                // Outside a group-by, insideGroupBy is false, so an iteration group here may be
                // replaced by the outer ForExpr.
                res = this.map(expr.asIterGroup(), false, d);
            }
            else
            {
                throw Err.errM(expr);
            }
            return res;
        }

        private ForExpr map(IterGroupExpr expr, bool insideGroupBy, int d)
        {
            // The group's index is shifted like any local reference. A non-negative result
            // rebuilds the group with its filter mapped at the same depth; a negative one swaps in
            // the outer ForExpr outside a group-by, and otherwise the group is returned untouched,
            // filter included.
            int ix = this.map(expr.getRef(), d);
            ForExpr ofe = this.outerForExprOrNull;
            ForExpr res;
            if (ix >= 0)
            {
                res = ForExpr.createIterGroup(IterGroupExpr.create(ix, this.map(expr.getFilter(), d)));
            }
            else if (ofe != null && !insideGroupBy)
            {
                res = ofe;
            }
            else
            {
                res = ForExpr.createIterGroup(expr);
            }
            return res;
        }

        private ForEntity map(ForEntity iter, int d)
        {
            iter = iter.setDomain(this.map(iter.getDomain(), d));
            // The domain stays at depth d while the filter is mapped one level deeper, under the
            // entity's iteration.
            iter = iter.setFilter(this.map(iter.getFilter(), d + 1));
            return iter;
        }

        private DomainExpr map(DomainExpr expr, int d)
        {
            DomainExpr res;
            if (expr.isLink())
            {
                res = DomainExpr.createLink(this.map(expr.asLink(), d));
            }
            else if (expr.isAll())
            {
                res = expr;
            }
            else if (expr.isWhere())
            {
                WhereDomain wd = expr.asWhere();
                // A where-domain's condition and a user function's arguments stay at depth d,
                // unlike a ForEntity filter.
                res = DomainExpr.createWhere(wd.setCondition(this.map(expr.asWhere().getCondition(), d)));
            }
            else if (expr.isUserFunct())
            {
                UserFunct uf = expr.asUserFunct();
                uf = uf.setArgs(this.map(uf.getArgs(), d));
                res = DomainExpr.createUserFunct(uf);
            }
            else
            {
                throw Err.errM(expr);
            }
            return res;
        }

        private LinkExpr map(LinkExpr expr, int d)
        {
            LinkExpr res = expr.setEnvRef(this.map(expr.getEnvRef(), d));
            return res;
        }

        private ValueExprWithText map(ValueExprWithText expr, int d)
        {
            ValueExprWithText res = expr.setExpr(this.map(expr.getExpr(), d));
            return res;
        }

        private ForEntities map(ForEntities iters, int d)
        {
            // The mapping runs in the loop's update clause before i grows, so entity i of a join
            // is mapped at d + i: the first at d, the second at d + 1, and so on.
            for (int i = 0; i < iters.size(); iters = iters.put(i, this.map(iters.get(i), d + i)), i++)
            {
                // nothing
            }
            return iters;
        }

        private GroupByExpr map(GroupByExpr expr, int d)
        {
            // The grouped iteration is mapped at d, and both the group items and the group filter
            // at d + 1, under that iteration.
            expr = expr.setIter(this.map(expr.getIter(), d));
            expr = expr.setGroupItems(this.map(expr.getGroupItems(), d + 1));
            expr = expr.setFilter(this.map(expr.getFilter(), d + 1));
            return expr;
        }

        private GroupByForExpr map(GroupByForExpr expr, int d)
        {
            GroupByForExpr res;
            if (expr.isForEntity())
            {
                res = GroupByForExpr.createForEntity(this.map(expr.asForEntity(), d));
            }
            else if (expr.isIterGroup())
            {
                // insideGroupBy is true here, so a group whose index turns negative stays as it
                // was instead of becoming the outer ForExpr; the result is converted back to the
                // group-by form.
                res = ForExprHelpers.toGroupByForExpr(this.map(expr.asIterGroup(), true, d));
            }
            else
            {
                throw Err.errM(expr);
            }
            return res;
        }

        private GroupItems map(GroupItems items, int d)
        {
            for (int i = 0; i < items.size(); items = items.put(i, this.map(items.get(i), d)), i++)
            {
                // nothing
            }
            return items;
        }

        private GroupItem map(GroupItem item, int d)
        {
            GroupItem res;
            if (item.isExpr())
            {
                res = GroupItem.createExpr(this.map(item.asExpr(), d));
            }
            else if (item.isEntity())
            {
                // Entity group items hold no expression to shift and pass through unchanged.
                res = item;
            }
            else
            {
                throw Err.errM(item);
            }
            return res;
        }

        private int getDepth(ForExpr expr)
        {
            // Every iteration kind counts as one stack level; the argument is not inspected.
            return 1;
        }

        private ValueExpr map(ValueExpr expr, int d)
        {
            // Value expressions are handled in their VExpr form and converted back after mapping.
            ValueExpr res = VExprHelper.toValueExpr(this.map(VExprHelper.toVExpr(expr), d));
            return res;
        }

        private VExpr map(VExpr expr, int d)
        {
            VExpr res;
            // Constants, value parameters, special SQL, expression references and error nodes are
            // returned as they are; the other listed kinds are rebuilt from their mapped parts.
            if (expr.isConstVal())
            {
                res = expr;
            }
            else if (expr.isParentheses())
            {
                res = VExpr.createParentheses(this.map(expr.asParentheses(), d));
            }
            else if (expr.isValueParam())
            {
                res = expr;
            }
            else if (expr.isUnary())
            {
                res = VExpr.createUnary(this.map(expr.asUnary(), d));
            }
            else if (expr.isBinaryExpr())
            {
                res = VExpr.createBinaryExpr(this.map(expr.asBinaryExpr(), d));
            }
            else if (expr.isMultiExpr())
            {
                res = VExpr.createMultiExpr(this.map(expr.asMultiExpr(), d));
            }
            else if (expr.isAttribute())
            {
                res = VExpr.createAttribute(this.map(expr.asAttribute(), d));
            }
            else if (expr.isValueRef())
            {
                res = VExpr.createValueRef(this.map(expr.asValueRef(), d));
            }
            else if (expr.isAggregation())
            {
                res = VExpr.createAggregation(this.map(expr.asAggregation(), d));
            }
            else if (expr.isCmpMany())
            {
                res = VExpr.createCmpMany(this.map(expr.asCmpMany(), d));
            }
            else if (expr.isExists())
            {
                res = VExpr.createExists(this.map(expr.asExists(), d));
            }
            else if (expr.isCount())
            {
                res = VExpr.createCount(this.map(expr.asCount(), d));
            }
            else if (expr.isSpecialSql())
            {
                res = expr;
            }
            else if (expr.isExprRef())
            {
                res = expr;
            }
            else if (expr.isError())
            {
                res = expr;
            }
            else if (expr.isHierarchyExpr())
            {
                res = VExpr.createHierarchyExpr(this.map(expr.asHierarchyExpr(), d));
            }
            else
            {
                throw Err.errM(expr);
            }
            return res;
        }

        private HierarchyExpr map(HierarchyExpr expr, int d)
        {
            EnvRef envRef = expr.getEnvRef();
            EnvRef mEnvRef = this.map(envRef, d);
            // The offset is read from the reference before shifting: a local at stack index 2 with
            // d 1 has its path element mapped at depth 3, while a parameter adds 0.
            int offset = this.getOffset(envRef);
            HierarchyExprKind hek = expr.getKind();
            PathExpr pe;
            if (hek.isPath())
            {
                pe = hek.asPath();
                pe = pe.setPathElem(this.map(pe.getPathElem(), d + offset));
                hek = HierarchyExprKind.createPath(pe);
                expr = expr.setKind(hek);
            }
            else if (hek.isLevel())
            {
                // nothing
            }
            else
            {
                throw Err.errM(hek);
            }
            // A level hierarchy only has its reference shifted; the path case has already remapped
            // its path element above.
            expr = expr.setEnvRef(mEnvRef);
            return expr;
        }

        private int getOffset(EnvRef envRef)
        {
            EnvRefKind erk = envRef.getRef();
            int res;
            if (erk.isParam())
            {
                res = 0;
            }
            else if (erk.isLocal())
            {
                res = erk.asLocal().getStackIx();
            }
            else
            {
                throw Err.errM(erk);
            }
            return res;
        }

        private UnaryValueExpr map(UnaryValueExpr expr, int d)
        {
            UnaryValueExpr res = expr.setExpr(this.map(expr.getExpr(), d));
            return res;
        }

        private BinaryValueExpr map(BinaryValueExpr expr, int d)
        {
            expr = expr.setE1(this.map(expr.getE1(), d));
            expr = expr.setE2(this.map(expr.getE2(), d));
            return expr;
        }

        private MultiValueExpr map(MultiValueExpr expr, int d)
        {
            MultiValueExpr res = expr.setExprs(this.map(expr.getExprs(), d));
            return res;
        }

        private ValueExprs map(ValueExprs exprs, int d)
        {
            for (int i = 0; i < exprs.size(); exprs = exprs.put(i, this.map(exprs.get(i), d)), i++)
            {
                // nothing
            }
            return exprs;
        }

        private AttrValueExpr map(AttrValueExpr expr, int d)
        {
            expr = expr.setEnvRef(this.map(expr.getEnvRef(), d));
            return expr;
        }

        private AggregationWithRefExpr map(AggregationWithRefExpr expr, int d)
        {
            expr = expr.setIter(this.map(expr.getIter(), d));
            // The aggregated expression lies under the aggregation's iteration and is mapped at d
            // + 1, while the iteration itself stays at d.
            expr = expr.setExpr(this.map(expr.getExpr(), d + this.getDepth(expr.getIter())));
            return expr;
        }

        private int getDepth(ForExprVal iter)
        {
            return 1;
        }

        private ForExprVal map(ForExprVal iter, int d)
        {
            ForExprVal res;
            if (iter.isForExpr())
            {
                res = ForExprVal.createForExpr(this.map(iter.asForExpr(), d));
            }
            else if (iter.isRef())
            {
                // A ForExprVal that is a reference is returned unchanged, so nothing inside it is
                // shifted here.
                res = iter;
            }
            else
            {
                throw Err.errM(iter);
            }
            return res;
        }

        private CmpManyWithRefExpr map(CmpManyWithRefExpr expr, int d)
        {
            // The compared value and the iteration stay at d; only the inner expression is mapped
            // one level deeper.
            expr = expr.setValueExpr(this.map(expr.getValueExpr(), d));
            expr = expr.setIter(this.map(expr.getIter(), d));
            expr = expr.setExpr(this.map(expr.getExpr(), d + this.getDepth(expr.getIter())));
            return expr;
        }
    }
}
