/*
 * Builds planner cores from query iteration expressions. Each for-entity, group-by or
 * iterate-group expression adds joins, filters or grouping to a CoreObj and returns an Env
 * extended with the entities it bound. Value and link expressions are imported through
 * VExprProcessor with the current core pushed on the CoreStack, and popped back in a finally
 * block. A group-by records its details core, details entity and item references in the Env. A
 * later iterate-group reads them back and either switches to the details core or replays the
 * detail iteration, tying it to the group by null-aware equalities. initCore creates the starting
 * core and Env from the query's entity parameters.
 */
using com.ms.vjsharp.cor;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl_sql.common;
using elmevio.odl_sql.engine.planner.common;
using elmevio.odl_sql.engine.planner.types;
using elmevio.odl_sql.engine.sqlplan;
using ocean.common;

namespace elmevio.odl_sql.engine.planner
{
	public class CoreProcessing
	{
		/// <summary>
		/// A filter equal to this constant is skipped rather than added to the core, so iterations
		/// without a condition add no filter.
		/// </summary>
		private static readonly ValueExpr TRUE_VEXPR = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));

		/// <summary>
		/// The operators below are combined by mkValCmp into a null-aware equality.
		/// </summary>
		private static readonly CExprOp OR_OP = CExprOp.createBinary(BinaryExprKind.createOr());

		private static readonly CExprOp IS_NULL_OP = CExprOp.createUnary(UnaryExprKind.createIsNull());

		private static readonly CExprOp AND_OP = CExprOp.createBinary(BinaryExprKind.createAnd());

		private static readonly CExprOp CMP_OP = CExprOp.createBinary(BinaryExprKind.createCmp(CmpExprKind.createEq()));

		/// <summary>
		/// The four fields are only passed through to VExprProcessor.importExpr on each value
		/// import.
		/// </summary>
		private readonly VParamArgs args;

		private readonly SqlSpecialResults sqlSpecials;

		private readonly AggregationMode aggrMode;

		private readonly ODDL oddl;

		public CoreProcessing(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, ODDL oddl)
		{
			this.args = args;
			this.sqlSpecials = sqlSpecials;
			this.aggrMode = aggrMode;
			this.oddl = oddl;
		}

		/// <summary>
		/// An error result still yields the expression it carries rather than throwing. A result
		/// that is neither an error nor an expression fails through Err.errM.
		/// </summary>
		private CExpr importExpr(CoreStack cs, CoreObj core, Env env, ValueExpr vexpr)
		{
			cs.push(core);
			CExpr expr;
			try
			{
				CExprOpt optRes = VExprProcessor.importExpr(args, sqlSpecials, aggrMode, oddl, cs, env, vexpr);
				if (optRes.isError())
				{
					expr = optRes.asError().getExpr();
				}
				else
				{
					if (!optRes.isExpr())
					{
						throw Err.errM(optRes);
					}
					expr = optRes.asExpr();
				}
			}
			finally
			{
				// Runs even when the import throws, so the push above is always matched.
				cs.popInto(core);
			}
			return expr;
		}

		/// <summary>
		/// Same push/popInto bracketing as the value import, for link expressions resolved to a
		/// core table reference.
		/// </summary>
		private CoreTblRef importExpr(CoreStack cs, CoreObj core, Env env, LinkExpr expr)
		{
			cs.push(core);
			CoreTblRef result;
			try
			{
				result = VExprProcessor.importLinkExpr(cs, env, expr);
			}
			finally
			{
				cs.popInto(core);
			}
			return result;
		}

		/// <summary>
		/// Starts a fresh core that shares the stack's ODDL and alias generator, with core
		/// references in the Env increased. It is extended with nested set to true, so an
		/// iterate-group over the nearest group replays its details instead of replacing this core.
		/// </summary>
		public virtual CoreEnv nestCore(CoreStack cs, Env env, ForExpr iter)
		{
			CoreObj core = CoreObj.createEmpty(cs.getODDL(), cs.getAliasGen());
			Env extendedEnv = env.increaseCoreRefs();
			return new CoreEnv(core, extendCore(cs, core, extendedEnv, iter, true));
		}

		public virtual Env extendCore(CoreStack cs, CoreObj core, Env env, ForExpr iter)
		{
			return this.extendCore(cs, core, env, iter, false);
		}

		/// <summary>
		/// ForJoin and error nodes throw ODLSqlErr. Any other unhandled kind throws through
		/// Err.errM.
		/// </summary>
		private Env extendCore(CoreStack cs, CoreObj core, Env env, ForExpr iter, bool nested)
		{
			Env result;
			if (iter.isForEntity())
			{
				result = extendByForEntity(iter.asForEntity(), cs, core, env);
			}
			else
			{
				if (iter.isForJoin())
				{
					throw ODLSqlErr.err();
				}
				if (iter.isGroupBy())
				{
					result = this.extendByGroupBy(iter.asGroupBy(), cs, core, env);
				}
				else if (iter.isIterGroup())
				{
					result = extendByIterGroup(cs, core, env, nested, iter.asIterGroup());
				}
				else
				{
					if (!iter.isError())
					{
						throw Err.errM(iter);
					}
					throw ODLSqlErr.err();
				}
			}
			return result;
		}

		private Env extendByForEntity(ForEntity iter, CoreStack cs, CoreObj core, Env env)
		{
			// The domain is bound first so the filter can refer to the entity it pushes.
			Env newEnv = extendByDomain(iter.getDomain(), cs, core, env);
			ValueExpr vexpr = iter.getFilter().getExpr();
			if (!vexpr.eq(TRUE_VEXPR))
			{
				CExpr filterExpr = this.importExpr(cs, core, newEnv, vexpr);
				core.addFilter(filterExpr);
			}
			return newEnv;
		}

		/// <summary>
		/// Each branch joins one table or function into the core and pushes the entity at core
		/// reference 0 under the alias the join returned.
		/// </summary>
		private Env extendByDomain(DomainExpr de, CoreStack cs, CoreObj core, Env env)
		{
			Env result;
			if (de.isLink())
			{
				result = extendByLink(de.asLink(), cs, core, env);
			}
			else if (de.isAll())
			{
				EntityRef entityRef = de.asAll();
				string tbl = core.joinAll(entityRef);
				result = env.pushEntity(EntityType.create(EntityRefOption.createEntity(entityRef), false), 0, tbl);
			}
			else if (de.isWhere())
			{
				WhereDomain wdomain = de.asWhere();
				// The condition is imported in the incoming Env, before the filtered entity itself
				// is pushed.
				CExpr filter = this.importExpr(cs, core, env, wdomain.getCondition());
				string tbl = core.joinWhere(wdomain.getEntity(), filter);
				result = env.pushEntity(EntityType.create(EntityRefOption.createEntity(wdomain.getEntity()), false), 0, tbl);
			}
			else
			{
				if (!de.isUserFunct())
				{
					throw Err.errM(de);
				}
				UserFunct f = de.asUserFunct();
				ValueExprs vexprs = f.getArgs();
				CExprs cfArgs = CExprs.EMPTY;
				int size = vexprs.size();
				// Arguments are imported in order, so cfArgs keeps the call's argument positions.
				for (int i = 0; i < size; i++)
				{
					cfArgs = cfArgs.add(this.importExpr(cs, core, env, vexprs.get(i)));
				}
				CUserFunc cf = CUserFunc.create(f.getName(), cfArgs);
				string tbl = core.joinFunc(cf);
				// The entity is named after the function name's getFn part.
				result = env.pushEntity(EntityType.create(EntityRefOption.createEntity(EntityRef.create(f.getName().getFn())), false), 0, tbl);
			}
			return result;
		}

		private Env extendByLink(LinkExpr linkExpr, CoreStack cs, CoreObj core, Env env)
		{
			CoreTblRef parent = env.translateEntity(linkExpr.getEnvRef());
			LinkPath linkPath = linkExpr.getLinkPath();
			// An empty path joins nothing and rebinds the parent's own core and table.
			if (linkPath.size() == 0)
			{
				return env.pushEntity(env.resolveTarget(linkExpr), parent.getCore(), parent.getTbl());
			}
			// Links are chained, each joined from the previous alias. For example, a three-link
			// path makes three joins, and the entity is bound to the third alias at core 0.
			string join = core.joinLink(linkPath.get(0), parent.getCore(), parent.getTbl(), true);
			int i = 1;
			while (i < linkPath.size())
			{
				join = core.joinLink(linkPath.get(i), join, true);
				i++;
			}
			return env.pushEntity(env.resolveTarget(linkExpr), 0, join);
		}

		private Env extendByGroupBy(GroupByExpr iter, CoreStack cs, CoreObj core, Env env)
		{
			// The signature is read before the inner iteration changes the core; it is later
			// handed to groupCore.
			CoreSig aggrSig = core.getInfo().getSig();
			Env newEnv = extendCore(cs, core, env, ForExprHelpers.toForExpr(iter.getIter()));
			// Local reference (0, 0) with an empty path names the entity the inner iteration just
			// pushed.
			EnvRefKind refKind = EnvRefKind.mkLocal(0, 0);
			EntityRef path = EntityRef.create("");
			EnvRef envRef = EnvRef.create(refKind, path);
			EntityType entType = newEnv.resolveEntity(envRef);
			CoreTblRef core_tbl = newEnv.translateEntity(envRef);
			GroupItems items = iter.getGroupItems();
			CGroupByItems citems = this.importGBExpr(cs, core, newEnv, items);
			GBItemRefs refs = core.generateGroupItemRefs(citems);
			core.addGroupItemRefs(refs, citems);
			// Taken before groupCore, so the recorded details core is the one holding the
			// ungrouped rows.
			Core detailsCore = core.unwrap();
			core.groupCore(refs, citems, aggrSig);
			// The depth of the Env from before the inner iteration is stored, so an iterate-group
			// can later compute how far its stack references must shift.
			CEnvFullGroupInfo fullInfo = CEnvFullGroupInfo.create(env.getStackDepth(), ForExprHelpers.toForExpr(iter.getIter()), mkCEnvGBItems(iter, refs));
			CEnvGroupInfo grpInfo = CEnvGroupInfo.create(detailsCore, entType, core_tbl, fullInfo);
			// The filter is imported against the outer Env plus the group items, not against the
			// detail entity.
			env = env.pushGBItems(iter, refs, grpInfo);
			ValueExpr filterExpr = iter.getFilter();
			if (!filterExpr.eq(TRUE_VEXPR))
			{
				CExpr filter = this.importExpr(cs, core, env, filterExpr);
				core.addFilter(filter);
			}
			return env;
		}

		/// <summary>
		/// Pairs the i-th group item with the i-th generated reference. This relies on refs having
		/// one entry per item in the same order. Entity items become links from local reference (0,
		/// 0).
		/// </summary>
		private CEnvGBItems mkCEnvGBItems(GroupByExpr iter, GBItemRefs refs)
		{
			CEnvGBItems result = CEnvGBItems.EMPTY;
			GroupItems items = iter.getGroupItems();
			for (int i = 0; i < items.size(); i++)
			{
				string itemRef = refs.get(i);
				GroupItem item = items.get(i);
				if (item.isExpr())
				{
					result = result.add(CEnvGBItem.mkExpr(0, itemRef, item.asExpr()));
				}
				else
				{
					if (!item.isEntity())
					{
						throw Err.errM(item);
					}
					LinkExpr linkExpr = LinkExpr.create(EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("")), item.asEntity());
					result = result.add(CEnvGBItem.mkLink(0, itemRef, linkExpr));
				}
			}
			return result;
		}

		/// <summary>
		/// Keeps the group items' order, which generateGroupItemRefs and mkCEnvGBItems depend on.
		/// </summary>
		private CGroupByItems importGBExpr(CoreStack cs, CoreObj core, Env env, GroupItems items)
		{
			CGroupByItems result = CGroupByItems.EMPTY;
			for (int i = 0; i < items.size(); i++)
			{
				GroupItem item = items.get(i);
				if (item.isExpr())
				{
					CExpr expr = this.importExpr(cs, core, env, item.asExpr());
					result = result.add(CGroupByItem.createExpr(expr));
				}
				else
				{
					if (!item.isEntity())
					{
						throw Err.errM(item);
					}
					LinkExpr linkExpr = LinkExpr.create(EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("")), item.asEntity());
					CoreTblRef expr = this.importExpr(cs, core, env, linkExpr);
					result = result.add(CGroupByItem.createLink(expr));
				}
			}
			return result;
		}

		private Env extendByIterGroup(CoreStack cs, CoreObj core, Env env, bool nested, IterGroupExpr expr)
		{
			CEnvGroupInfo groupInfo = tryGetGroup(env.getEnv(), expr.getRef());
			// Fails when the reference is past the stack or its entry holds no group.
			ODLSqlErr.ensure(groupInfo != null);
			Env newEnv = env;
			// At top level over the nearest group, the core is replaced by the details core and
			// the details entity is rebound at its recorded table.
			if (!nested && expr.getRef() == 0)
			{
				Core detailsCore = groupInfo.getDetailsCore();
				core.changeCore(detailsCore);
				CoreTblRef detailsTblRef = groupInfo.getDetailsEntityTblRef();
				newEnv = env.pushEntity(groupInfo.getDetailsEntity(), detailsTblRef.getCore(), detailsTblRef.getTbl());
			}
			else
			{
				CEnvFullGroupInfo fullInfo = groupInfo.getFullInfo();
				// For example, a group recorded at depth 2 and iterated at depth 5 gives dx 3,
				// which shifts the stored detail iteration's stack references.
				int dx = env.getStackDepth() - fullInfo.getOrigStackDepth();
				ForExpr detailIterOrig = fullInfo.getDetailIter();
				ForExpr detailIter = ODLFactory.createEnvStackRefChanger().changeForExprStackRefs(detailIterOrig, null, dx, 0);
				newEnv = extendCore(cs, core, env, detailIter);
				// lb is the number of stack entries the replayed iteration added. It is passed
				// with dx when shifting the group item expressions.
				int lb = newEnv.getStackDepth() - env.getStackDepth();
				CExpr preparedFilter = this.prepareGroupFilter(fullInfo, cs, core, dx, lb, newEnv);
				core.addFilter(preparedFilter);
			}
			ValueExpr filterExpr = expr.getFilter();
			if (!filterExpr.eq(TRUE_VEXPR))
			{
				CExpr filter = this.importExpr(cs, core, newEnv, filterExpr);
				core.addFilter(filter);
			}
			return newEnv;
		}

		/// <summary>
		/// Returns null when the reference is not below the stack size or the entry carries no
		/// group.
		/// </summary>
		private CEnvGroupInfo tryGetGroup(CEnv env, int @ref)
		{
			CEnvGroupInfo result = null;
			if (@ref < env.getStack().size())
			{
				result = env.getStack().get(@ref).tryGetGroup();
			}
			return result;
		}

		/// <summary>
		/// Builds one equality per group item between the value or table stored in the grouped core
		/// (left) and the same item re-imported over the replayed details (right). The equalities
		/// are joined with a multi-AND.
		/// </summary>
		private CExpr prepareGroupFilter(CEnvFullGroupInfo gbInfo, CoreStack cs, CoreObj core, int dx, int lb, Env env2)
		{
			CEnvGBItems gbItems = gbInfo.getGbItems();
			CExprs eqs = CExprs.EMPTY;
			for (int i = 0; i < gbItems.size(); i++)
			{
				CEnvGBItem gbItem = gbItems.get(i);
				if (gbItem.isExpr())
				{
					CEnvExprGBItem item = gbItem.asExpr();
					ValueExpr vexpr = ODLFactory.createEnvStackRefChanger().changeValueExprStackRefs(item.getExpr(), null, dx, lb);
					CExpr rightExpr = this.importExpr(cs, core, env2, vexpr);
					// mkValCExpr resolves the item's core index through the stack, so the current
					// core is pushed while it runs.
					cs.push(core);
					CExpr leftExpr;
					try
					{
						leftExpr = this.mkValCExpr(cs, item);
					}
					finally
					{
						cs.popInto(core);
					}
					eqs = eqs.add(this.mkValCmp(leftExpr, rightExpr));
				}
				else
				{
					if (!gbItem.isLink())
					{
						throw Err.errM(gbItem);
					}
					else
					{
						CEnvLinkGBItem item = gbItem.asLink();
						LinkExpr linkExpr = ODLFactory.createEnvStackRefChanger().changeLinkExprStackRefs(item.getLink(), dx, lb);
						CoreTblRef rightTblRef = this.importExpr(cs, core, env2, linkExpr);
						CoreTblRef leftTblRef = CoreTblRef.create(item.getCore(), item.getTbl());
						eqs = eqs.add(CExpr.mkEntityEq(leftTblRef, rightTblRef));
					}
				}
			}
			CExpr filter = CExpr.mkSimple(CExprOp.createMultiAnd(), eqs, DataType.createBoolean());
			return filter;
		}

		private CExpr mkValCExpr(CoreStack cs, CEnvExprGBItem item)
		{
			CoreObj core = cs.getCore(item.getCore());
			// The value type comes from the info of the core that owns the stored value.
			CExpr result = CExpr.createValue(ValCExpr.create(item.getCore(), item.getVal(), core.getInfo().getValType(item.getVal())));
			return result;
		}

		/// <summary>
		/// Requires matching types and yields (left = right) OR (left IS NULL AND right IS NULL).
		/// With left and right both null, the second part is true, so null keys still match their
		/// own group.
		/// </summary>
		private CExpr mkValCmp(CExpr left, CExpr right)
		{
			ODLSqlErr.ensure(DatatypeComparator.isMatchingType(ExprTypes.getType(left), ExprTypes.getType(right)));
			CExpr isLeftNull = CExpr.mkSimple(CoreProcessing.IS_NULL_OP, CExprs.EMPTY.add(left), DataType.createBoolean());
			CExpr isRightNull = CExpr.mkSimple(CoreProcessing.IS_NULL_OP, CExprs.EMPTY.add(right), DataType.createBoolean());
			CExpr bothNull = CExpr.mkSimple(CoreProcessing.AND_OP, CExprs.EMPTY.add(isLeftNull).add(isRightNull), DataType.createBoolean());
			CExpr undefinedAndDefined = CExpr.mkSimple(CoreProcessing.CMP_OP, CExprs.EMPTY.add(left).add(right), DataType.createBoolean());
			CExpr result = CExpr.mkSimple(CoreProcessing.OR_OP, CExprs.EMPTY.add(undefinedAndDefined).add(bothNull), DataType.createBoolean());
			return result;
		}

		public static CoreEnv initCore(QParams @params, ODDL oddl, ParamNamesMap paramMap)
		{
			// Each query gets its own alias generator.
			CoreObj core = CoreObj.createEmpty(oddl, new AliasGen());
			CEnvParams col = CEnvParams.EMPTY;
			RSQueryParams.Entry[] ents = @params.getEnts().getAll();
			// Each entity parameter gets identifiers for its primary key columns and is mapped by
			// its key to the table alias at core 0.
			for (int i = 0; i < ents.Length; i++)
			{
				RSQueryParams.Entry entry = ents[i];
				string key = entry.key;
				EntityRef ent = entry.value;
				ParamIdents paramKeys = getParamIdents(oddl, ent, key, paramMap);
				string eName = core.addEntityParam(ent, paramKeys);
				col = col.put(key, CoreTblRef.create(0, eName));
			}
			CEnv env = CEnv.create(mkQueryEnv(@params), CEnvStack.EMPTY, col);
			return new CoreEnv(core, Env.create(oddl.getER(), env));
		}

		/// <summary>
		/// Makes one identifier per primary key column. A single column uses the mapped name as it
		/// is; otherwise an index suffix is added. For example, name "p" with two columns gives
		/// "p_0" and "p_1".
		/// </summary>
		private static ParamIdents getParamIdents(ODDL oddl, EntityRef ent, string paramKey, ParamNamesMap paramMap)
		{
			PKColumns pk = oddl.getSqlEntPk(ent);
			ParamIdents result = ParamIdents.EMPTY;
			for (int i = 0; i < pk.size(); i++)
			{
				string use = paramMap.tryGet(paramKey);
				string ident = pk.size() != 1 ? new java.lang.StringBuffer().append(use).append("_").append(i).ToString() : use;
				result = result.add(ident);
			}
			return result;
		}

		private static QueryEnv mkQueryEnv(QParams @params)
		{
			return QueryEnv.create(EnvStack.EMPTY, @params.getEnts(), @params.getVals());
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// ObjectImpl.clone runs on this first. The copy from base MemberwiseClone is shallow
			// and shares the four fields.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			// Delegates to ObjectImpl.jloToString instead of the default C# type name.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
