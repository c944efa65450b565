/*
 * Substitutes one grouping item into a query tree or a group item. Every reference to the local
 * environment slot at stack index stackRef and item index itemRef is rewritten in terms of
 * grpItem. The two public entry points build an instance that holds the slot and the item, then
 * walk the tree through the overloaded map methods starting at depth 0. Each map call receives d,
 * the number of iteration scopes entered since the start, so the target slot is matched at stack
 * index stackRef + d. Nodes are rebuilt through set, put and create calls whose results are
 * reassigned, and the rebuilt tree is returned.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.impl.common;
using elmevio.odl.impl.utils;
using ocean.common;

namespace elmevio.odl.impl.utils {
    public class GroupItemInliner {
        /// <summary>
        /// Stack index of the slot to replace, as seen from the starting node; scopes entered
        /// deeper match it at stackRef + d.
        /// </summary>
        private readonly int stackRef;
        private readonly int itemRef;
        /// <summary>
        /// Replacement for the slot: a value expression, used for value references, or an entity
        /// link path, used to rebase link expressions.
        /// </summary>
        private readonly GroupItem grpItem;

        private GroupItemInliner(int stackRef, int itemRef, GroupItem grpItem) {
            this.stackRef = stackRef;
            this.itemRef = itemRef;
            this.grpItem = grpItem;
        }

        /// <summary>
        /// Both entry points start at depth 0, so stackRef must be relative to the node passed in.
        /// </summary>
        public static RSQueryNode inlineGroupItem(RSQueryNode node, int stackRef, int itemRef, GroupItem grpItem) {
            GroupItemInliner gii = new GroupItemInliner(stackRef, itemRef, grpItem);
            return gii.map(node, 0);
        }

        public static GroupItem inlineGroupItem(GroupItem expr, int stackRef, int itemRef, GroupItem grpItem) {
            GroupItemInliner gii = new GroupItemInliner(stackRef, itemRef, grpItem);
            return gii.map(expr, 0);
        }

        /// <summary>
        /// An entity group item becomes a link rooted at local slot (0, 0) carrying the item's
        /// path. Expression group items yield null, which map(LinkExpr) treats as nothing to
        /// rebase.
        /// </summary>
        private LinkExpr tryGetGrpLinkExpr() {
            GroupItem grpItem = this.grpItem;
            LinkExpr e;
            if (grpItem.isExpr()) {
                e = null;
            } else if (grpItem.isEntity()) {
                e = LinkExpr.create(EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("")), grpItem.asEntity());
            } else throw Err.errM(grpItem);
            return e;
        }

        /// <summary>
        /// A value reference to the target slot is replaced by the group expression, with its stack
        /// references passed through changeStackRefs with the current depth d. Other references
        /// give null, and the caller then keeps the original.
        /// </summary>
        private VExpr tryMapValueRef(LocalEnvRef giRef, int d) {
            VExpr e;
            if (giRef.getStackIx() == this.stackRef + d && giRef.getItemIx() == this.itemRef) {
                ValueExpr expr = this.asExpr(this.grpItem);
                expr = EnvStackRefChanger.changeStackRefs(expr, null, d, 0);
                e = VExprHelper.toVExpr(expr);
            } else {
                e = null;
            }
            return e;
        }

        /// <summary>
        /// Value references cannot stand for an entity group item: that case throws ODLErr, and any
        /// other kind throws through Err.
        /// </summary>
        private ValueExpr asExpr(GroupItem grpItem) {
            ValueExpr e;
            if (grpItem.isExpr()) {
                e = grpItem.asExpr();
            } else if (grpItem.isEntity()) {
                throw ODLErr.err();
            } else throw Err.errM(grpItem);
            return e;
        }

        /// <summary>
        /// Rebases a link that points at the target slot onto the group's link. The root reference
        /// is shifted by depth d, and the paths are joined group path first, so group path A with
        /// reference path B gives A followed by B.
        /// </summary>
        private LinkExpr map(LinkExpr expr, int d) {
            LinkExpr e;
            if (this.isToBeInlined(expr.getEnvRef(), d)) {
                LinkExpr grpLink = this.tryGetGrpLinkExpr();
                // For expression group items, links are left unchanged; only value references get
                // replaced.
                if (grpLink == null) {
                    e = expr;
                } else {
                    EnvRef envRef = grpLink.getEnvRef();
                    envRef = EnvStackRefChanger.changeStackRef(envRef, d, 0);
                    LinkPath linkPath = grpLink.getLinkPath();
                    linkPath = linkPath.concat(expr.getLinkPath());
                    e = grpLink.setEnvRef(envRef).setLinkPath(linkPath);
                }
            } else {
                e = expr;
            }
            return e;
        }

        /// <summary>
        /// Parameter references never match. A local reference matches when its stack index is
        /// stackRef + d and its item index is itemRef. For example, with stackRef 2 and itemRef 1,
        /// local (2, 1) matches at depth 0 and local (3, 1) matches inside one nested iteration.
        /// </summary>
        private bool isToBeInlined(EnvRef envRef, int d) {
            EnvRefKind refKind = envRef.getRef();
            bool b;
            if (refKind.isParam()) {
                b = false;
            } else if (refKind.isLocal()) {
                LocalEnvRef local = refKind.asLocal();
                b = local.getStackIx() == this.stackRef + d && (local.getItemIx() == this.itemRef);
            } else throw Err.errM(refKind);
            return b;
        }

        /// <summary>
        /// Attribute expressions reuse the link logic: they are wrapped in a LinkExpr, and its env
        /// ref and path are copied back.
        /// </summary>
        private AttrValueExpr map(AttrValueExpr expr, int d) {
            LinkExpr linkExpr = LinkExpr.create(expr.getEnvRef(), expr.getLinkPath());
            linkExpr = this.map(linkExpr, d);
            return expr.setEnvRef(linkExpr.getEnvRef()).setLinkPath(linkExpr.getLinkPath());
        }

        /// <summary>
        /// Query variables are evaluated in the node's own scope at d. Each iteration's expression
        /// is also at d, but its child node sits deeper, at d plus getDepth.
        /// </summary>
        private RSQueryNode map(RSQueryNode node, int d) {
            QueryVars vars = node.getVars();
            for (int i = 0; i < vars.size(); i++) {
                QueryVar qVar = vars.get(i);
                QueryVarExpr expr = this.map(qVar.getExpr(), d);
                qVar = qVar.setExpr(expr);
                vars = vars.put(i, qVar);
            }
            QueryIters iters = node.getIters();
            for (int i = 0; i < iters.size(); i++) {
                QueryIter iter = iters.get(i);
                // The depth is read from the iteration before it is replaced.
                int j = this.getDepth(iter.getExpr().getIter());
                iter = iter.setExpr(this.map(iter.getExpr(), d));
                iter = iter.setNode(this.map(iter.getNode(), d + j));
                iters = iters.put(i, iter);
            }
            return node.setVars(vars).setIters(iters);
        }

        private QueryVarExpr map(QueryVarExpr expr, int d) {
            QueryVarExpr expr1;
            if (expr.isValueExpr()) {
                expr1 = QueryVarExpr.createValueExpr(this.map(expr.asValueExpr(), d));
            } else if(expr.isIdentExpr()) {
                expr1 = QueryVarExpr.createIdentExpr(this.map(expr.asIdentExpr(), d));
            } else throw Err.errM(expr);
            return expr1;
        }

        /// <summary>
        /// Identifier expressions go through the same wrap-and-copy-back path as attribute
        /// expressions.
        /// </summary>
        private IdentExpr map(IdentExpr expr, int d) {
            LinkExpr linkExpr = LinkExpr.create(expr.getEnvRef(), expr.getLinkPath());
            linkExpr = this.map(linkExpr, d);
            return expr.setEnvRef(linkExpr.getEnvRef()).setLinkPath(linkExpr.getLinkPath());
        }

        /// <summary>
        /// Sort keys see the iteration's variable, so they are mapped one scope deeper than the
        /// iteration itself.
        /// </summary>
        private OrderedForExpr map(OrderedForExpr expr, int d) {
            int subD = this.getDepth(expr.getIter());
            expr = expr.setIter(this.map(expr.getIter(), d));
            expr = expr.setSortOrder(this.map(expr.getSortOrder(), d + subD));
            return expr;
        }

        private SortOrder map(SortOrder order, int d) {
            for(int i=0; i<order.size(); i++) {
                OrderExpr expr = order.get(i);
                expr = expr.setExpr(this.map(expr.getExpr(), d));
                order = order.put(i, expr);
            }
            return order;
        }

        private ForExpr map(ForExpr expr, int d) {
            ForExpr expr1;
            if (expr.isForEntity()) {
                expr1 = ForExpr.createForEntity(this.map(expr.asForEntity(), d));
            } else if (expr.isForJoin()) {
                expr1 = ForExpr.createForJoin(this.map(expr.asForJoin(), d));
            } else if (expr.isGroupBy()) {
                expr1 = ForExpr.createGroupBy(this.map(expr.asGroupBy(), d));
            } else if (expr.isIterGroup()) {
                expr1 = ForExpr.createIterGroup(this.map(expr.asIterGroup(), d));
            } else throw Err.errM(expr);
            return expr1;
        }

        /// <summary>
        /// The filter of an iteration group is mapped at d with no added scope, unlike ForEntity,
        /// whose filter sees its own entity at d + 1.
        /// </summary>
        private IterGroupExpr map(IterGroupExpr iter, int d) {
            IterGroupExpr expr = iter.setFilter(this.map(iter.getFilter(),d));
            return expr;
        }

        /// <summary>
        /// The domain is evaluated outside the entity's scope and the filter inside it.
        /// </summary>
        private ForEntity map(ForEntity iter, int d) {
            iter = iter.setDomain(this.map(iter.getDomain(), d));
            iter = iter.setFilter(this.map(iter.getFilter(), d + 1));
            return iter;
        }

        private DomainExpr map(DomainExpr expr, int d) {
            DomainExpr expr1;
            if (expr.isLink()) {
                expr1 = DomainExpr.createLink(this.map(expr.asLink(), d));
            } else if (expr.isAll()) {
                // An all domain holds no expression to rewrite.
                expr1 = expr;
            } else if (expr.isWhere()) {
                WhereDomain where = expr.asWhere();
                expr1 = DomainExpr.createWhere(where.setCondition(this.map(where.getCondition(), d)));
            } else if (expr.isUserFunct()) {
                UserFunct call = expr.asUserFunct();
                call = call.setArgs(this.map(call.getArgs(), d));
                expr1 = DomainExpr.createUserFunct(call);
            } else throw Err.errM(expr);
            return expr1;
        }

        private ValueExprWithText map(ValueExprWithText expr, int d) {
            return expr.setExpr(this.map(expr.getExpr(), d));
        }

        /// <summary>
        /// Joined entities open nested scopes in order, so entity i is mapped at d + i; with three
        /// entities these are d, d + 1 and d + 2.
        /// </summary>
        private ForEntities map(ForEntities iters, int d) {
            for (int i = 0; i < iters.size(); i++) {
                iters = iters.put(i, this.map(iters.get(i), d + i));
            }
            return iters;
        }

        /// <summary>
        /// Group items and the filter are evaluated inside the grouping scope, one level below the
        /// grouped iteration.
        /// </summary>
        private GroupByExpr map(GroupByExpr expr, int d) {
            expr = expr.setIter(this.map(expr.getIter(), d));
            expr = expr.setGroupItems(this.map(expr.getGroupItems(), d + 1));
            expr = expr.setFilter(this.map(expr.getFilter(), d + 1));
            return expr;
        }

        /// <summary>
        /// The expression is wrapped as a ForExpr so the general dispatch handles it, then
        /// converted back.
        /// </summary>
        private GroupByForExpr map(GroupByForExpr expr, int d) {
            return ForExprHelpers.toGroupByForExpr(this.map(ForExprHelpers.toForExpr(expr), d));
        }

        private GroupItems map(GroupItems items, int d) {
            for (int i = 0; i < items.size(); i++) {
                items = items.put(i, this.map(items.get(i), d));
            }
            return items;
        }

        /// <summary>
        /// An entity item is mapped as a link from local (0, 0). If the result is rooted at stack
        /// index 0, its path becomes the new entity item; otherwise the original item is kept. When
        /// nothing is inlined the link stays at (0, 0), so the same path is rebuilt.
        /// </summary>
        private GroupItem map(GroupItem item, int d) {
            GroupItem item1;
            if (item.isExpr()) {
                item1 = GroupItem.createExpr(this.map(item.asExpr(), d));
            } else if (item.isEntity()) {
                EnvRef rootEnvRef = EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create(""));
                LinkExpr linkExpr = this.map(LinkExpr.create(rootEnvRef, item.asEntity()), d);
                if (isTopRef(linkExpr.getEnvRef())) {
                    item1 = GroupItem.createEntity(linkExpr.getLinkPath());
                } else {
                    item1 = item;
                }
            } else throw Err.errM(item);
            return item1;
        }

        /// <summary>
        /// Parameter references are never top references; local ones are when their stack index is
        /// 0.
        /// </summary>
        private static bool isTopRef(EnvRef envRef) {
            EnvRefKind refKind = envRef.getRef();
            bool b;
            if (refKind.isParam()) {
                b = false;
            } else if (refKind.isLocal()) {
                b = refKind.asLocal().getStackIx() == 0;
            } else
                throw Err.errM(refKind);
            return b;
        }

        /// <summary>
        /// Returns 1 for every ForExpr kind, so each iteration adds exactly one scope.
        /// </summary>
        private int getDepth(ForExpr expr) {
            int depth = 1;
            return depth;
        }

        /// <summary>
        /// The ValueExpr is converted to VExpr for the dispatch and converted back afterwards.
        /// </summary>
        private ValueExpr map(ValueExpr expr, int d) {
            ValueExpr e = VExprHelper.toValueExpr(this.map(VExprHelper.toVExpr(expr), d));
            return e;
        }

        /// <summary>
        /// Constants, value parameters, special SQL, expression references and errors are returned
        /// as they are. Value references are the only kind replaced outright; every other kind
        /// recurses into its parts.
        /// </summary>
        private VExpr map(VExpr expr, int d) {
            VExpr expr1;
            if (expr.isConstVal()) {
                expr1 = expr;
            }else if (expr.isParentheses()) {
                expr1 = VExpr.createParentheses(this.map(expr.asParentheses(), d));
            }else if (expr.isValueParam()) {
                expr1 = expr;
            } else if (expr.isUnary()) {
                expr1 = VExpr.createUnary(this.map(expr.asUnary(), d));
            }else if (expr.isBinaryExpr()){
                expr1 = VExpr.createBinaryExpr(this.map(expr.asBinaryExpr(), d));
            } else if (expr.isMultiExpr()) {
                expr1 = VExpr.createMultiExpr(this.map(expr.asMultiExpr(), d));
            } else if (expr.isAttribute()) {
                expr1 = VExpr.createAttribute(this.map(expr.asAttribute(), d));
            } else if (expr.isValueRef()) {
                VExpr expr2 = this.tryMapValueRef(expr.asValueRef(), d);
                // A null result means the reference did not target the slot.
                expr1 = expr2 == null ? expr : expr2;
            } else if (expr.isAggregation()) {
                expr1 = VExpr.createAggregation(this.map(expr.asAggregation(), d));
            } else if (expr.isCmpMany()) {
                expr1 = VExpr.createCmpMany(this.map(expr.asCmpMany(), d));
            } else if (expr.isExists()) {
                expr1 = VExpr.createExists(this.map(expr.asExists(), d));
            } else if (expr.isCount()) {
                expr1 = VExpr.createCount(this.map(expr.asCount(), d));
            } else if (expr.isSpecialSql()) {
                expr1 = expr;
            } else if (expr.isExprRef()) {
                expr1 = expr;
            } else if (expr.isError()) {
                expr1 = expr;
            } else if (expr.isHierarchyExpr()) {
                expr1 = VExpr.createHierarchyExpr(this.map(expr.asHierarchyExpr(), d));
            } else throw Err.errM(expr);
            return expr1;
        }

        /// <summary>
        /// The hierarchy's env ref is rebased like a link with an empty path. The path element is
        /// mapped at d plus the stack index of the reference before rebasing, which is 0 for a
        /// parameter; a reference at local stack index 2 maps its path element at d + 2. A level
        /// kind is kept unchanged.
        /// </summary>
        private HierarchyExpr map(HierarchyExpr expr, int d) {
            EnvRef envRef = expr.getEnvRef();
            LinkExpr linkExpr = this.map(LinkExpr.create(envRef, LinkPath.EMPTY), d);
            EnvRef envRef1 = linkExpr.getEnvRef();
            int offset = this.getOffset(envRef);
            HierarchyExprKind kind = expr.getKind();
            PathExpr pExpr;
            if (kind.isPath()) {
                pExpr = kind.asPath();
                pExpr = pExpr.setPathElem(this.map(pExpr.getPathElem(), d + offset));
                kind = HierarchyExprKind.createPath(pExpr);
                expr = expr.setKind(kind);
            } else if (kind.isLevel()) {
                
            } else throw Err.errM(kind);
            expr = expr.setEnvRef(envRef1);
            return expr;
        }

        private int getOffset(EnvRef envRef) {
            EnvRefKind refKind = envRef.getRef();
            int offset;
            if (refKind.isParam()) {
                offset = 0;
            } else if (refKind.isLocal()) {
                offset = refKind.asLocal().getStackIx();
            } else throw Err.errM(refKind);
            return offset;
        }

        private UnaryValueExpr map(UnaryValueExpr expr, int d) {
            return expr.setExpr(this.map(expr.getExpr(), d));
        }

        private BinaryValueExpr map(BinaryValueExpr expr, int d) {
            expr = expr.setE1(this.map(expr.getE1(), d));
            expr = expr.setE2(this.map(expr.getE2(), d));
            return expr;
        }

        private MultiValueExpr map(MultiValueExpr expr, int d) {
            return expr.setExprs(this.map(expr.getExprs(), d));
        }

        private ValueExprs map(ValueExprs exprs, int d) {
            for (int i = 0; i < exprs.size(); i++) {
                exprs = exprs.put(i, this.map(exprs.get(i), d));
            }
            return exprs;
        }

        /// <summary>
        /// The aggregated expression sees the iteration variable, hence d + 1; the iteration itself
        /// stays at d.
        /// </summary>
        private AggregationWithRefExpr map(AggregationWithRefExpr expr, int d) {
            expr = expr.setIter(this.map(expr.getIter(), d));
            expr = expr.setExpr(this.map(expr.getExpr(), d + 1));
            return expr;
        }

        private ForExprVal map(ForExprVal iter, int d) {
            ForExprVal val;
            if (iter.isForExpr()) {
                val = ForExprVal.createForExpr(this.map(iter.asForExpr(), d));
            } else if (iter.isRef()) {
                val = iter;
            } else throw Err.errM(iter);
            return val;
        }

        /// <summary>
        /// The compared value and the iteration lie outside the iteration scope, and the inner
        /// expression lies inside it.
        /// </summary>
        private CmpManyWithRefExpr map(CmpManyWithRefExpr expr, int d) {
            expr = expr.setValueExpr(this.map(expr.getValueExpr(), d));
            expr = expr.setIter(this.map(expr.getIter(), d));
            expr = expr.setExpr(this.map(expr.getExpr(), d + 1));
            return expr;
        }
    }
}
