/*
 * Walks query expressions and renumbers local environment references after group item itemIx is
 * removed. A reference is touched only when its stack index equals the current stack size minus
 * the owner's starting stack size, which is the index that reaches the group environment from
 * where the walk stands. Items above itemIx move down by one. The removed item becomes a
 * placeholder in attributes and value references, but is left as it is in identifiers and link
 * expressions. Each scope-opening construct (aggregation, many-comparison, entity, join, group-by,
 * iteration group) builds a pushed environment before walking its inner parts, which keeps that
 * subtraction correct.
 */
namespace elmevio.manip.impl.complex
{
	using elmevio.manip.impl.common.helpers;
	using elmevio.manip.impl.err;
	using elmevio.manip.impl.types;
	using elmevio.odl.helpers;
	using elmevio.odl.intf.types.query;
	partial class GroupItemEnvRefChanger
	{
		private sealed class MyExprWalker
		{
			/// <summary>
			/// Hierarchy state: walkHierarchy adds the local depth to stackOffset, sets insideHExpr
			/// and may lower clipH, then restores all three on the way out. clipH starts at the
			/// owner's stack size.
			/// </summary>
			private int stackOffset;
			private bool insideHExpr;
			private int clipH;
			
			public MyExprWalker(GroupItemEnvRefChanger enclosingInstance, int clipH)
			{
				if (enclosingInstance == null)
				{
					throw new System.NullReferenceException();
				}
				this.owner = enclosingInstance;
				stackOffset = 0;
				insideHExpr = false;
				this.clipH = clipH;
			}
			
			private VExpr walkValueRef(LocalEnvRef @ref, DataEnv env)
			{
				// Worked example: with a starting stack size of 3 and a current env of size 5,
				// only references with stack index 2 are candidates. With owner.itemIx 1, item 3
				// becomes 2, item 1 becomes the placeholder, and item 0 stays.
				if (@ref.getStackIx() == DataEnvHelpers.getStackSize(env) - owner.stackSize)
				{
					int itemIx = @ref.getItemIx();
					// As in tryMapRef, later items are moved down by one; a value reference to the
					// removed item itself becomes the same placeholder as in walkAttr. Index 0 is
					// never decremented, so it cannot go negative.
					if (itemIx > owner.itemIx && itemIx > 0)
					{
						return VExpr.createValueRef(@ref.setItemIx(itemIx - 1));
					}
					else if (itemIx == owner.itemIx)
					{
						return VExpr.createExprRef("removed_group_item");
					}
				}
				// References at other stack indexes, and lower items at the matching index, are
				// returned unchanged.
				return VExpr.createValueRef(@ref);
			}
			
			private VExpr walkAttr(AttrValueExpr expr, DataEnv env)
			{
				EnvRefKind @ref = expr.getEnvRef().getRef();
				@ref = this.tryMapRef(@ref, env);
				if (@ref != null)
				{
					return VExpr.createAttribute(expr.setEnvRef(expr.getEnvRef().setRef(@ref)));
				}
				else
				{
					// When tryMapRef returns null for the removed item, the whole attribute value
					// is replaced by the placeholder expression reference instead of being
					// renumbered.
					return VExpr.createExprRef("removed_group_item");
				}
			}
			
			/// <summary>
			/// Returns null only for the removed item at the matching stack index. Callers decide
			/// what null means: walkAttr uses the placeholder, while walk and walkLinkExpr keep the
			/// expression unchanged.
			/// </summary>
			private EnvRefKind tryMapRef(EnvRefKind @ref, DataEnv env)
			{
				// Parameter references pass through unchanged.
				if (@ref.isParam())
				{
				}
				else if (@ref.isLocal())
				{
					LocalEnvRef local = @ref.asLocal();
					if (local.getStackIx() == DataEnvHelpers.getStackSize(env) - owner.stackSize)
					{
						if (local.getItemIx() > owner.itemIx)
						{
							local = local.setItemIx(local.getItemIx() - 1);
							@ref = EnvRefKind.createLocal(local);
						}
						else if (local.getItemIx() == owner.itemIx)
						{
							return null;
						}
					}
				}
				else
				{
					// Any reference kind other than param or local counts as a schema
					// inconsistency.
					throw ManipErrors.inconsistentSchema();
				}
				return @ref;
			}
			
			public IdentExpr walk(IdentExpr expr, DataEnv env)
			{
				EnvRefKind @ref = expr.getEnvRef().getRef();
				@ref = this.tryMapRef(@ref, env);
				if (@ref != null)
				{
					return expr.setEnvRef(expr.getEnvRef().setRef(@ref));
				}
				else
				{
					// For the removed item the identifier keeps its old reference.
					return expr;
				}
			}
			
			public ValueExpr walk(ValueExpr expr, DataEnv env)
			{
				// The ValueExpr is converted to VExpr form for dispatch, then converted back
				// afterwards.
				ValueExpr res = VExprHelper.toValueExpr(this.walkVExpr(VExprHelper.toVExpr(expr), env));
				return res;
			}
			
			private VExpr walkVExpr(VExpr expr, DataEnv env)
			{
				VExpr res;
				// Constants, parameters, expression references, special SQL and errors are
				// returned as they are. Every other kind is rebuilt from its walked parts.
				if (expr.isConstVal())
				{
					res = expr;
				}
				else if (expr.isParentheses())
				{
					res = VExpr.createParentheses(this.walk(expr.asParentheses(), env));
				}
				else if (expr.isValueParam())
				{
					res = expr;
				}
				else if (expr.isUnary())
				{
					res = VExpr.createUnary(this.walkUnary(expr.asUnary(), env));
				}
				else if (expr.isBinaryExpr())
				{
					res = VExpr.createBinaryExpr(this.walkBinary(expr.asBinaryExpr(), env));
				}
				else if (expr.isMultiExpr())
				{
					res = VExpr.createMultiExpr(this.walkMulti(expr.asMultiExpr(), env));
				}
				else if (expr.isAttribute())
				{
					res = this.walkAttr(expr.asAttribute(), env);
				}
				else if (expr.isValueRef())
				{
					res = this.walkValueRef(expr.asValueRef(), env);
				}
				else if (expr.isExprRef())
				{
					res = expr;
				}
				else if (expr.isSpecialSql())
				{
					res = expr;
				}
				else if (expr.isAggregation())
				{
					res = VExpr.createAggregation(this.walkAggr(expr.asAggregation(), env));
				}
				else if (expr.isCmpMany())
				{
					res = VExpr.createCmpMany(this.walkCmpMany(expr.asCmpMany(), env));
				}
				else if (expr.isExists())
				{
					// Exists and count walk their iteration in env itself, since they have no
					// inner expression that would need a pushed environment.
					res = VExpr.createExists(this.walkForExprVal(expr.asExists(), env));
				}
				else if (expr.isCount())
				{
					res = VExpr.createCount(this.walkForExprVal(expr.asCount(), env));
				}
				else if (expr.isError())
				{
					res = expr;
				}
				else if (expr.isHierarchyExpr())
				{
					res = VExpr.createHierarchyExpr(this.walkHierarchy(expr.asHierarchyExpr(), env));
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return res;
			}
			
			private HierarchyExpr walkHierarchy(HierarchyExpr expr, DataEnv env)
			{
				EnvRef envRef = expr.getEnvRef();
				// The hierarchy's own env ref is mapped by wrapping it in a LinkExpr with an empty
				// path and reading it back, so the removed item keeps its original reference here
				// too.
				expr = expr.setEnvRef(this.walkLinkExpr(env, LinkExpr.create(envRef, LinkPath.EMPTY)).getEnvRef());
				HierarchyExprKind kind = expr.getKind();
				
				bool oldInsideHExpr = insideHExpr;
				int oldStackOffset = stackOffset;
				int oldClipH = clipH;
				
				// The depth and the cut below use the original envRef, read before the mapping
				// above.
				int localEnvDepth = DataEnvHelpers.asLocal(envRef);
				stackOffset = stackOffset + (localEnvDepth);
				
				insideHExpr = true;
				
				if (kind.isPath())
				{
					// The path element is walked in the environment cut at envRef, so stack sizes
					// are measured from there. clipH never rises here; it only drops to that
					// smaller size.
					env = DataEnvManip.cutEnv(env, envRef);
					int stackSize = DataEnvHelpers.getStackSize(env);
					if (stackSize < clipH)
					{
						clipH = stackSize;
					}
					PathExpr path = kind.asPath();
					kind = HierarchyExprKind.createPath(path.setPathElem(this.walk(path.getPathElem(), env)));
					expr = expr.setKind(kind);
				}
				else if (kind.isLevel())
				{
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				
				// Restoring all three fields means sibling and enclosing walks see the walker
				// state from before this hierarchy expression.
				insideHExpr = oldInsideHExpr;
				stackOffset = oldStackOffset;
				clipH = oldClipH;
				
				return expr;
			}
			
			private LinkExpr walkLinkExpr(DataEnv env, LinkExpr expr)
			{
				EnvRefKind @ref = expr.getEnvRef().getRef();
				@ref = this.tryMapRef(@ref, env);
				if (@ref != null)
				{
					return expr.setEnvRef(expr.getEnvRef().setRef(@ref));
				}
				else
				{
					return expr;
				}
			}
			
			private UnaryValueExpr walkUnary(UnaryValueExpr expr, DataEnv env)
			{
				expr = expr.setExpr(this.walk(expr.getExpr(), env));
				return expr;
			}
			
			private BinaryValueExpr walkBinary(BinaryValueExpr expr, DataEnv env)
			{
				expr = expr.setE1(this.walk(expr.getE1(), env));
				expr = expr.setE2(this.walk(expr.getE2(), env));
				return expr;
			}
			
			private MultiValueExpr walkMulti(MultiValueExpr expr, DataEnv env)
			{
				ValueExprs exprs = expr.getExprs();
				for (int i = 0; i < exprs.size(); i++)
				{
					exprs = exprs.put(i, this.walk(exprs.get(i), env));
				}
				MultiValueExpr res = expr.setExprs(exprs);
				return res;
			}
			
			private AggregationWithRefExpr walkAggr(AggregationWithRefExpr expr, DataEnv env)
			{
				ForExprVal iter = expr.getIter();
				// The inner environment is built from the iteration as it was before walking. The
				// aggregated expression is walked in it, while the iteration itself is walked in
				// the outer env.
				DataEnv innerEnv = this.push(env, iter);
				expr = expr.setIter(this.walkForExprVal(iter, env));
				expr = expr.setExpr(this.walk(expr.getExpr(), innerEnv));
				return expr;
			}
			
			private DataEnv push(DataEnv env, ForExprVal iter)
			{
				// Only ForExprVal forms that resolve through exprDict push anything. When none is
				// found, the inner expression is walked in the unchanged env, so its stack indexes
				// are compared at the outer depth.
				ForExpr forExpr = IdHelper.tryGetForExpr(iter, owner.exprDict);
				DataEnv res;
				if (forExpr != null)
				{
					res = DataEnvManip.push(owner.er, env, forExpr, EnvIdent.createUnknown());
				}
				else
				{
					res = env;
				}
				return res;
			}
			
			private CmpManyWithRefExpr walkCmpMany(CmpManyWithRefExpr expr, DataEnv env)
			{
				// The compared value is walked in the outer env; only the inner expression after
				// it gets the pushed environment.
				expr = expr.setValueExpr(this.walk(expr.getValueExpr(), env));
				ForExprVal iter = expr.getIter();
				DataEnv innerEnv = this.push(env, iter);
				expr = expr.setIter(this.walkForExprVal(iter, env));
				expr = expr.setExpr(this.walk(expr.getExpr(), innerEnv));
				return expr;
			}
			
			private ForExprVal walkForExprVal(ForExprVal val, DataEnv env)
			{
				ForExprVal res;
				if (val.isForExpr())
				{
					res = ForExprVal.createForExpr(this.walk(val.asForExpr(), env));
				}
				else if (val.isRef())
				{
					// Reference forms are kept as they are; only inline for-expressions are
					// walked.
					res = val;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return res;
			}
			
			public ForExpr walk(ForExpr forExpr, DataEnv env)
			{
				ForExpr res;
				if (forExpr.isForEntity())
				{
					res = ForExpr.createForEntity(this.walkForEntity(forExpr.asForEntity(), env));
				}
				else if (forExpr.isForJoin())
				{
					// Each joined entity is walked with the ones before it pushed, as in a lone entity.
					ForEntities entities = forExpr.asForJoin();
					for (int i = 0; i < entities.size(); i++)
					{
						entities = entities.put(i, this.walkForEntity(entities.get(i), env));
						env = this.push(env, ForExpr.createForEntity(entities.get(i)));
					}
					res = ForExpr.createForJoin(entities);
				}
				else if (forExpr.isGroupBy())
				{
					res = ForExpr.createGroupBy(this.walkGroupBy(forExpr.asGroupBy(), env));
				}
				else if (forExpr.isIterGroup())
				{
					res = ForExpr.createIterGroup(this.walkIterGroup(forExpr.asIterGroup(), env));
				}
				else if (forExpr.isError())
				{
					// Error for-expressions are returned as they are.
					res = forExpr;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return res;
			}
			
			private ForEntity walkForEntity(ForEntity expr, DataEnv env)
			{
				// The domain is walked in env, outside the entity, while the filter is walked in
				// the environment with the entity pushed.
				DataEnv innerEnv = this.push(env, ForExpr.createForEntity(expr));
				expr = expr.setDomain(this.walkDomain(expr.getDomain(), env));
				expr = expr.setFilter(this.walkValueExprWithText(expr.getFilter(), innerEnv));
				return expr;
			}
			
			private IterGroupExpr walkIterGroup(IterGroupExpr expr, DataEnv env)
			{
				DataEnv innerEnv = this.push(env, ForExpr.createIterGroup(expr));
				// An iteration group's filter is walked with the group itself pushed.
				IterGroupExpr res = expr.setFilter(this.walk(expr.getFilter(), innerEnv));
				return res;
			}
			
			private DomainExpr walkDomain(DomainExpr dExpr, DataEnv env)
			{
				DomainExpr res;
				// Link and all domains are kept as they are. Where conditions and user-function
				// arguments are walked in the env passed in, not one with the entity pushed.
				if (dExpr.isLink() || dExpr.isAll())
				{
					res = dExpr;
				}
				else if (dExpr.isWhere())
				{
					WhereDomain where = dExpr.asWhere();
					res = DomainExpr.createWhere(where.setCondition(this.walk(where.getCondition(), env)));
				}
				else if (dExpr.isUserFunct())
				{
					UserFunct uf = dExpr.asUserFunct();
					ValueExprs args = uf.getArgs();
					for (int i = 0; i < args.size(); i++)
					{
						args = args.put(i, this.walk(args.get(i), env));
					}
					res = DomainExpr.createUserFunct(uf.setArgs(args));
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return res;
			}
			
			private ValueExprWithText walkValueExprWithText(ValueExprWithText tExpr, DataEnv env)
			{
				ValueExprWithText res = tExpr.setExpr(this.walk(tExpr.getExpr(), env));
				return res;
			}
			
			private DataEnv push(DataEnv env, ForExpr expr)
			{
				DataEnv res = DataEnvManip.push(owner.er, env, expr, EnvIdent.createUnknown());
				return res;
			}
			
			private GroupByExpr walkGroupBy(GroupByExpr expr, DataEnv env)
			{
				GroupByForExpr tmp = expr.getIter();
				// tmpEnv is built from the grouped iteration before it is walked, and the group
				// items are walked in it. The filter then sees the whole group-by pushed, built
				// from the already updated expression.
				DataEnv tmpEnv = this.push(env, ForExprHelpers.toForExpr(tmp));
				expr = expr.setIter(this.walkGroupByForExpr(expr.getIter(), env));
				expr = expr.setGroupItems(this.walkGroupItems(expr.getGroupItems(), tmpEnv));
				DataEnv innerEnv = this.push(env, ForExpr.createGroupBy(expr));
				expr = expr.setFilter(this.walk(expr.getFilter(), innerEnv));
				return expr;
			}
			
			private GroupByForExpr walkGroupByForExpr(GroupByForExpr iter, DataEnv env)
			{
				GroupByForExpr res = ForExprHelpers.toGroupByForExpr(this.walk(ForExprHelpers.toForExpr(iter), env));
				return res;
			}
			
			private GroupItems walkGroupItems(GroupItems items, DataEnv env)
			{
				for (int i = 0; i < items.size(); i++)
				{
					// Group items are rewritten at their own indexes and none are added or
					// removed, so their count and order stay the same.
					items = items.put(i, this.walkGroupItem(items.get(i), env));
				}
				return items;
			}
			
			private GroupItem walkGroupItem(GroupItem item, DataEnv env)
			{
				GroupItem res;
				if (item.isExpr())
				{
					ValueExpr expr = item.asExpr();
					expr = this.walk(expr, env);
					res = GroupItem.createExpr(expr);
				}
				else if (item.isEntity())
				{
					// Entity group items are kept as they are; only expression items are walked.
					res = item;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				return res;
			}
			private GroupItemEnvRefChanger owner;
		}
	}
}
