/*
 * RemapperVisitor rewrites the data references inside report grids, charts, iterators and
 * expressions using the actions in a SelectedRemapperArray. It returns new immutable objects and
 * never edits the inputs in place. The walk goes down from a base IterRef or Expr through
 * for-expressions, domains, group-bys and value expressions. Along the way it pushes each iterated
 * entity onto a DataEnv, so that nested references resolve against the right stack depth. A stack
 * reference is turned into an absolute key and looked up only when DataEnvHelpers.isFree reports
 * it free for the current clipH. A match can redirect an entity domain or replace a value
 * reference.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

using elmevio.manip;
using elmevio.manip.impl;
using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.data;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.data
{
	[JavaInterfaces("1;elmevio/manip/impl/common/visitors/DataWalkerVisitor;")]
	public class RemapperVisitor : DataWalkerVisitor
	{
		/// <summary>
		/// Schema handed to every DataEnvManip.push, so each pushed iterator is typed against the
		/// same ER schema.
		/// </summary>
		private readonly ERSchema schema;

		/// <summary>
		/// Stack height passed to isFree, getAbsoluteRef and every index rebase (index + stack size
		/// - clipH). It is not readonly because mapHierarchyExpr lowers it for the duration of a
		/// path expression and then restores it.
		/// </summary>
		private int clipH;

		/// <summary>
		/// Searched linearly by tryGetRemapper. When two entries have equal keys, the one with the
		/// lower index wins.
		/// </summary>
		private readonly SelectedRemapperArray remapper;

		/// <summary>
		/// Lets IdHelper.tryGetForExpr resolve the for-expression behind a reference-based
		/// aggregation or comparison, so that its body can be mapped in an environment containing
		/// that iterator.
		/// </summary>
		private readonly NewExprDict exprs;

		/// <summary>
		/// Extra depth added when computing absolute references. It starts at 0 for each grid,
		/// iterator or expression walk, and grows only while inside a hierarchy expression.
		/// </summary>
		private int stackOffset = 0;

		/// <summary>
		/// Identifier given to environment frames pushed for nested iterators that have no name of
		/// their own.
		/// </summary>
		private const string UNKNOWN = "#UNKNOWN#";

		/// <summary>
		/// Passed to isFree and isLocalRef checks. It is true only while mapHierarchyExpr is
		/// mapping the body of a hierarchy expression.
		/// </summary>
		private bool insideHExpr = false;

		private static readonly ValueExpr TRUE_EXPR = ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("true", elmevio.odl.intf.types.datatypes.DataType.createBoolean()));

		/// <summary>
		/// No state is derived here. clipH starts at the caller's clip stack size and is only
		/// changed temporarily during hierarchy mapping.
		/// </summary>
		public RemapperVisitor(ERSchema schema, int clipStackSize, SelectedRemapperArray remapper, NewExprDict exprs)
		{
			this.schema = schema;
			this.exprs = exprs;
			this.clipH = clipStackSize;
			this.remapper = remapper;
		}

		public virtual RSGrid walkGrid(DataEnv env, RSGrid grid)
		{
			// Resetting the hierarchy flag and offset makes every grid walk start with absolute
			// references computed from the plain clip height.
			insideHExpr = false;
			stackOffset = 0;
			IterRef @ref = grid.getBaseRef();
			@ref = this.mapIterRef(env, @ref);
			RSGrid _grid = grid.setBaseRef(@ref);
			return _grid;
		}

		public virtual RSChart walkChart(DataEnv env, RSChart chart)
		{
			IterRef @ref = chart.getBaseRef();
			@ref = this.mapIterRef(env, @ref);
			chart = chart.setBaseRef(@ref);
			RSChart _chart = chart;
			return _chart;
		}

		/// <summary>
		/// The iterator itself is mapped in the outer env. The sort keys are mapped in env e, which
		/// has the (unmapped) iterator pushed under the ref's identifier, so sort expressions can
		/// refer to the iterated item at the top of the stack.
		/// </summary>
		private IterRef mapIterRef(DataEnv env, IterRef @ref)
		{
			RSQueryBaseRef query = @ref.getQuery();
			OrderedForExpr oExpr = query.getExpr();
			DataEnv e = DataEnvManip.push(this.schema, env, oExpr.getIter(), @ref.getIdent());
			oExpr = oExpr.setIter(this.mapForExpr(env, oExpr.getIter()));
			oExpr = oExpr.setSortOrder(this.mapSortOrder(e, oExpr.getSortOrder()));
			query = query.setExpr(oExpr);
			@ref = @ref.setQuery(query);
			IterRef _ref = @ref;
			return _ref;
		}

		/// <summary>
		/// Each sort entry's expression is replaced in place by index. The text wrapper and the
		/// sort direction data kept by OrderExpr are carried over unchanged. An empty order is
		/// returned as is.
		/// </summary>
		private SortOrder mapSortOrder(DataEnv env, SortOrder order)
		{

			for (int i = 0; i < order.size(); ++i)
			{
				OrderExpr expr = order.get(i);
				ValueExprWithText vExpr = expr.getExpr();
				vExpr = vExpr.setExpr(this.mapExpr(env, vExpr.getExpr()));
				expr = expr.setExpr(vExpr);
				order = order.put(i, expr);
			}

			SortOrder _order = order;
			return _order;
		}

		/// <summary>
		/// Dispatches on the for-expression variant. Entity and iterator-group forms go through the
		/// GroupByForExpr mappers and are converted back. An error variant raises wrongData, and an
		/// unrecognised variant raises inconsistentSchema.
		/// </summary>
		private ForExpr mapForExpr(DataEnv env, ForExpr forExpr)
		{
			ForExpr v;

			if (forExpr.isForEntity())
			{
				v = this.toForExpr(this.mapForEntityForExpr(env, forExpr.asForEntity()));
			}
			else if (forExpr.isForJoin())
			{
				forExpr = ForExpr.createForJoin(this.mapForJoin(env, forExpr.asForJoin()));
				v = forExpr;
			}
			else if (forExpr.isGroupBy())
			{
				forExpr = ForExpr.createGroupBy(this.mapGroupBy(env, forExpr.asGroupBy()));
				v = forExpr;
			}
			else if (forExpr.isIterGroup())
			{
				v = this.toForExpr(this.mapIterGroup(env, forExpr.asIterGroup()));
			}
			else if (forExpr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		private ForExpr toForExpr(GroupByForExpr expr)
		{
			ForExpr _ForExpr = ForExprHelpers.toForExpr(expr);
			return _ForExpr;
		}

		/// <summary>
		/// The order of environments matters here. The inner iterator is mapped in the caller's
		/// env. The filter sees the whole group-by, built from the already remapped iterator. The
		/// group items see only the original, unmapped iterator, because they are evaluated per
		/// source row.
		/// </summary>
		private GroupByExpr mapGroupBy(DataEnv env, GroupByExpr expr)
		{
			GroupByForExpr iter = expr.getIter();
			expr = expr.setIter(this.mapGroupByForExpr(env, iter));
			DataEnv env2 = DataEnvManip.push(this.schema, env, ForExpr.createGroupBy(expr), UNKNOWN);
			expr = expr.setFilter(this.mapExpr(env2, expr.getFilter()));
			DataEnv env3 = DataEnvManip.push(this.schema, env, ForExprHelpers.toForExpr(iter), UNKNOWN);
			expr = expr.setGroupItems(this.mapGroupItems(env3, expr.getGroupItems()));
			GroupByExpr _expr = expr;
			return _expr;
		}

		/// <summary>
		/// Only the entity and iterator-group variants are valid inside a group-by. Anything else
		/// is treated as a schema inconsistency.
		/// </summary>
		private GroupByForExpr mapGroupByForExpr(DataEnv env, GroupByForExpr expr)
		{
			GroupByForExpr v;

			if (expr.isForEntity())
			{
				v = this.mapForEntityForExpr(env, expr.asForEntity());
			}
			else if (expr.isIterGroup())
			{
				v = this.mapIterGroup(env, expr.asIterGroup());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		private GroupItems mapGroupItems(DataEnv env2, GroupItems items)
		{

			for (int i = 0; i < items.size(); ++i)
			{
				items = items.put(i, this.mapGroupItem(env2, items.get(i)));
			}

			GroupItems _items = items;
			return _items;
		}

		/// <summary>
		/// Expression items are remapped. Entity items are kept as they are, since they carry no
		/// value expression to rewrite.
		/// </summary>
		private GroupItem mapGroupItem(DataEnv env, GroupItem item)
		{
			GroupItem v;

			if (item.isExpr())
			{
				ValueExpr vExpr = item.asExpr();
				vExpr = this.mapExpr(env, vExpr);
				v = GroupItem.createExpr(vExpr);
			}
			else if (item.isEntity())
			{
				v = item;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// Entity i is mapped in an env that holds entities 0..i-1 of the same join, so later
		/// entities can refer to earlier ones. The original entity is pushed after mapping, and it
		/// is pushed whether or not it was remapped.
		/// </summary>
		private ForEntities mapForJoin(DataEnv env, ForEntities entities)
		{
			int n = entities.size();

			for (int i = 0; i < n; ++i)
			{
				ForEntity entity = entities.get(i);
				entities = entities.put(i, this.mapForEntity(env, entity, i));
				env = DataEnvManip.push(this.schema, env, entity, EnvIdent.createUnknown());
			}

			ForEntities _entities = entities;
			return _entities;
		}

		/// <summary>
		/// A bound iterator group, or one with no matching remapper, is returned unchanged.
		/// tryGetLastChanceRemapper yields null for iterator-group keys, so there is no fallback
		/// here. Only AddParam and AddOptParam actions are accepted. They replace the group by an
		/// entity iteration over a parameter link with an empty path, and the group's filter is
		/// mapped with the group pushed. Every other known action raises wrongData.
		/// </summary>
		private GroupByForExpr mapIterGroup(DataEnv env, IterGroupExpr expr)
		{
			GroupByForExpr v;

			if (!DataEnvHelpers.isFree(env, expr.getRef(), this.clipH, this.insideHExpr))
			{
				v = GroupByForExpr.createIterGroup(expr);
			}
			else
			{
				RemapperKey key = RemapperKey.createIterGroup(this.getAbsoluteRef(env, expr.getRef()));
				SelectedRemapper remap = this.tryGetRemapperForEntity(key);

				if (remap == null)
				{
					v = GroupByForExpr.createIterGroup(expr);
				}
				else
				{
					RemapperAction act = remap.getAction();
					env = DataEnvManip.push(this.schema, env, ForExpr.createIterGroup(expr), EnvIdent.createUnknown());

					if (act.isAddParam())
					{
						AddParamAction apAct = act.asAddParam();
						string entityName = apAct.getEntity();
						EntityRef absRef = apAct.getRef();
						GroupByForExpr forEntityExpr = GroupByForExpr.mkForEntity(DomainExpr.mkLink(EnvRef.create(EnvRefKind.createParam(entityName), absRef), LinkPath.EMPTY), ValueExprWithText.create("\"true\"", this.mapExpr(env, expr.getFilter())));
						v = forEntityExpr;
					}
					else if (act.isAddOptParam())
					{
						AddOptParamAction ap = act.asAddOptParam();
						string entityName = ap.getEntity();
						EntityRef absRef = ap.getRef();
						GroupByForExpr forEntityExpr = GroupByForExpr.mkForEntity(DomainExpr.mkLink(EnvRef.create(EnvRefKind.createParam(entityName), absRef), LinkPath.EMPTY), ValueExprWithText.create("\"true\"", this.mapExpr(env, expr.getFilter())));
						v = forEntityExpr;
					}
					else if (act.isAddVParam() || act.isDomainAll() || act.isIterGroup() || act.isLinkTo() || act.isLinkToValue() || act.isFunction())
					{
						throw ManipErrors.wrongData();
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}

			return v;
		}

		private GroupByForExpr mapForEntityForExpr(DataEnv env, ForEntity iter)
		{
			// The filter is mapped with this iterator pushed, because it is evaluated per item.
			// The domain is mapped in the outer env, because it is evaluated before the iterator
			// exists. The remapper lookup then uses the iterator with its domain already mapped.
			DataEnv forExprEnv = DataEnvManip.push(this.schema, env, iter, EnvIdent.createUnknown());
			iter = iter.setFilter(this.marExprWithText(forExprEnv, iter.getFilter()));
			iter = iter.setDomain(this.mapDomain(env, iter.getDomain()));
			RemapperAction remap = this.tryGetRemapper(env, iter);
			GroupByForExpr v;

			if (remap == null)
			{
				v = GroupByForExpr.createForEntity(iter);
			}
			else if (remap.isAddParam())
			{
				GroupByForExpr forEntityExpr = GroupByForExpr.createForEntity(this.mapForEntity(env, iter, remap));
				v = forEntityExpr;
			}
			else if (remap.isAddOptParam())
			{
				GroupByForExpr forEntityExpr = GroupByForExpr.createForEntity(this.mapForEntity(env, iter, remap));
				v = forEntityExpr;
			}
			else if (remap.isLinkTo())
			{
				GroupByForExpr forEntityExpr = GroupByForExpr.createForEntity(this.mapForEntity(env, iter, remap));
				v = forEntityExpr;
			}
			else if (remap.isDomainAll())
			{
				GroupByForExpr forEntityExpr = GroupByForExpr.createForEntity(this.mapForEntity(env, iter, remap));
				v = forEntityExpr;
			}
			else if (remap.isIterGroup())
			{
				// The remapped group index is counted from clipH, and here it is shifted by how
				// far the current stack has grown past clipH. For example, group ref 1 with stack
				// size 4 and clipH 2 gives 1 + 4 - 2 = 3.
				int @ref = remap.asIterGroup().getRef() + DataEnvHelpers.getStackSize(env) - this.clipH;
				GroupByForExpr forEntityExpr = GroupByForExpr.mkIterGroup(@ref, iter.getFilter().getExpr());
				v = forEntityExpr;
			}
			else if (remap.isAddVParam() || remap.isLinkToValue() || remap.isFunction())
			{
				GroupByForExpr forEntityExpr = GroupByForExpr.createForEntity(this.mapForEntity(env, iter, remap));
				v = forEntityExpr;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// Link and whole-domain domains hold no expressions and are returned as is. A
		/// where-condition and user-function arguments are mapped in the env given, which does not
		/// include the iterator itself.
		/// </summary>
		private DomainExpr mapDomain(DataEnv env, DomainExpr domain)
		{
			DomainExpr v;

			if (domain.isLink() || domain.isAll())
			{
				v = domain;
			}
			else if (domain.isWhere())
			{
				WhereDomain where = domain.asWhere();
				ValueExpr condition = where.getCondition();
				condition = this.mapExpr(env, condition);
				v = DomainExpr.createWhere(where.setCondition(condition));
			}
			else if (domain.isUserFunct())
			{
				UserFunct f = domain.asUserFunct();
				ValueExprs args = f.getArgs();
				args = this.mapExprs(env, args);
				v = DomainExpr.createUserFunct(f.setArgs(args));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// Rewrites only the domain, leaving the filter and other parts of the iterator intact.
		/// AddParam appends the action path to the existing domain link path. AddOptParam instead
		/// strips the action's substitution prefix from that path. LinkTo delegates to
		/// doLinkAction. DomainAll switches the domain to a full scan of the action's entity.
		/// </summary>
		private ForEntity mapForEntity(DataEnv env, ForEntity iter, RemapperAction act, LinkPath domainLink)
		{
			ForEntity v;

			if (act.isAddParam())
			{
				AddParamAction action = act.asAddParam();
				EntityRef hiddenRef = EntityRef.create("???");
				ForEntity forEntity = iter.setDomain(DomainExpr.createLink(LinkExpr.create(EnvRef.create(EnvRefKind.createParam(action.getEntity()), hiddenRef), domainLink.concat(action.getPath()))));
				v = forEntity;
			}
			else if (act.isLinkTo())
			{
				LinkToAction action = act.asLinkTo();
				ForEntity forEntity = iter.setDomain(DomainExpr.createLink(this.doLinkAction(env, domainLink, action)));
				v = forEntity;
			}
			else if (act.isAddOptParam())
			{
				AddOptParamAction action = act.asAddOptParam();
				EntityRef hiddenRef = EntityRef.create("???");
				domainLink = this.subst(domainLink, action.getSubstPath());
				ForEntity forEntity = iter.setDomain(DomainExpr.createLink(LinkExpr.create(EnvRef.create(EnvRefKind.createParam(action.getEntity()), hiddenRef), domainLink)));
				v = forEntity;
			}
			else if (act.isDomainAll())
			{
				iter = iter.setDomain(DomainExpr.createAll(act.asDomainAll()));
				v = iter;
			}
			else if (act.isFunction())
			{
				throw ManipErrors.internalError();
			}
			else if (act.isIterGroup() || act.isAddVParam() || act.isLinkToValue())
			{
				throw ManipErrors.internalError();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// For env-ref and value-parameter keys a fallback action is always produced, so the result
		/// is non-null for those kinds. For whole-domain and iterator-group keys the result can be
		/// null.
		/// </summary>
		private SelectedRemapper tryGetRemapperForEntity(RemapperKey key)
		{
			SelectedRemapper r = this.tryGetRemapper(key);

			if (r == null)
			{
				r = this.tryGetLastChanceRemapper(key);
			}

			SelectedRemapper _r = r;
			return _r;
		}

		/// <summary>
		/// The fallback actions point at the local reference with stack 0 and item 0. A LinkTo is
		/// used for entity references and a LinkToValue for value parameters.
		/// </summary>
		private SelectedRemapper tryGetLastChanceRemapper(RemapperKey key)
		{
			SelectedRemapper v;

			if (key.isEnvRef())
			{
				v = SelectedRemapper.create(key, RemapperAction.mkLinkTo(EntityRef.create("#not used#"), EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("#not used#")), LinkPath.EMPTY, EnvIdent.createUnknown()));
			}
			else if (key.isVParam())
			{
				v = SelectedRemapper.create(key, RemapperAction.mkLinkToValue(EnvRefKind.mkLocal(0, 0), EnvIdent.createUnknown()));
			}
			else if (key.isDomainAll() || key.isIterGroup())
			{
				v = null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		private SelectedRemapper tryGetRemapper(RemapperKey key)
		{
			for (int i = 0; i < this.remapper.size(); ++i)
			{
				if (this.remapper.get(i).getKey().eq(key))
				{
					return this.remapper.get(i);
				}
			}

			return null;
		}

		/// <summary>
		/// Returns null, meaning no remapping, for domains that are bound locally, for
		/// where-domains and for user-function domains. Link domains are keyed by their absolute
		/// reference with the iterate flag false. Whole-domain scans are keyed by entity name.
		/// </summary>
		private RemapperAction tryGetRemapper(DataEnv env, ForEntity iter)
		{
			DomainExpr domain = iter.getDomain();
			LinkExpr linkDomain;
			RemapperAction v;
			RemapperKey key;

			if (domain.isLink())
			{
				linkDomain = domain.asLink();

				if (this.isLocalRef(env, linkDomain.getEnvRef().getRef()))
				{
					return null;
				}

				key = RemapperKey.createEnvRef(EnvRefKey.create(this.getAbsoluteRef(env, linkDomain.getEnvRef().getRef()), false));
			}
			else if (domain.isAll())
			{
				key = RemapperKey.createDomainAll(domain.asAll().getEntityName());
			}
			else if (domain.isWhere() || domain.isUserFunct())
			{
				return null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			SelectedRemapper remap = this.tryGetRemapperForEntity(key);

			if (remap == null)
			{
				v = null;
			}
			else
			{
				v = remap.getAction();
			}

			return v;
		}

		/// <summary>
		/// Domains that are not links contribute an empty path, so for them an AddParam keeps just
		/// the action path. For example, a whole-domain iterator under AddParam with path [p] gets
		/// a link path of [] + [p] = [p].
		/// </summary>
		private ForEntity mapForEntity(DataEnv env, ForEntity iter, RemapperAction act)
		{
			DomainExpr domain = iter.getDomain();
			LinkPath domainLink;

			if (domain.isLink())
			{
				domainLink = domain.asLink().getLinkPath();
			}
			else if (domain.isAll() || domain.isWhere() || domain.isUserFunct())
			{
				domainLink = LinkPath.EMPTY;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			ForEntity forEntity = this.mapForEntity(env, iter, act, domainLink);
			return forEntity;
		}

		/// <summary>
		/// Used for join members. It repeats the key lookup and rewriting of the other overloads,
		/// and returns the entity unchanged when its link is bound locally, when its domain is a
		/// where or user function, or when no remapper matches.
		/// </summary>
		private ForEntity mapForEntity(DataEnv env, ForEntity entity, int no)
		{
			DomainExpr domain = entity.getDomain();
			LinkPath domainLink;
			RemapperKey key;
			ForEntity v;

			if (domain.isAll())
			{
				domainLink = LinkPath.EMPTY;
				key = RemapperKey.createDomainAll(domain.asAll().getEntityName());
			}
			else if (domain.isLink())
			{
				LinkExpr link = domain.asLink();
				domainLink = link.getLinkPath();

				if (this.isLocalRef(env, link.getEnvRef().getRef(), no))
				{
					return entity;
				}

				key = RemapperKey.createEnvRef(EnvRefKey.create(this.getAbsoluteRef(env, link.getEnvRef().getRef()), false));
			}
			else if (domain.isWhere() || domain.isUserFunct())
			{
				return entity;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			SelectedRemapper remap = this.tryGetRemapperForEntity(key);

			if (remap == null)
			{
				v = entity;
			}
			else
			{
				RemapperAction act = remap.getAction();

				if (act.isAddParam())
				{
					AddParamAction action = act.asAddParam();
					EntityRef hiddenRef = EntityRef.create("???");
					entity = entity.setDomain(DomainExpr.createLink(LinkExpr.create(EnvRef.create(EnvRefKind.createParam(action.getEntity()), hiddenRef), domainLink.concat(action.getPath()))));
				}
				else if (act.isLinkTo())
				{
					LinkToAction action = act.asLinkTo();
					entity = entity.setDomain(DomainExpr.createLink(this.doLinkAction(env, domainLink, action)));
				}
				else if (act.isAddOptParam())
				{
					AddOptParamAction action = act.asAddOptParam();
					EntityRef hiddenRef = EntityRef.create("???");
					domainLink = this.subst(domainLink, action.getSubstPath());
					entity = entity.setDomain(DomainExpr.createLink(LinkExpr.create(EnvRef.create(EnvRefKind.createParam(action.getEntity()), hiddenRef), domainLink)));
				}
				else if (act.isDomainAll())
				{
					entity = entity.setDomain(DomainExpr.createAll(act.asDomainAll()));
				}
				else if (act.isFunction())
				{
					throw ManipErrors.internalError();
				}
				else if (act.isIterGroup() || act.isAddVParam() || act.isLinkToValue())
				{
					throw ManipErrors.internalError();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}

				v = entity;
			}

			return v;
		}

		/// <summary>
		/// Resolves the entity name behind a domain. A parameter link is resolved through the
		/// environment's parameter table. A local link is resolved through the stack entry it
		/// indexes. Either path yields null when the name cannot be found.
		/// </summary>
		private string tryGetEntityName(DataEnv env, ForEntity entity)
		{
			DomainExpr domain = entity.getDomain();
			string v;

			if (domain.isAll())
			{
				v = domain.asAll().getEntityName();
			}
			else if (domain.isWhere())
			{
				v = domain.asWhere().getEntity().getEntityName();
			}
			else if (domain.isUserFunct())
			{
				v = domain.asUserFunct().getName().getFn();
			}
			else if (domain.isLink())
			{
				LinkExpr link = domain.asLink();
				EnvRefKind kind = link.getEnvRef().getRef();

				if (kind.isParam())
				{
					EntityRef entityParamExpr = env.getEnv().getParams().tryGet(kind.asParam());

					if (entityParamExpr != null)
					{
						v = entityParamExpr.getEntityName();
					}
					else
					{
						v = null;
					}
				}
				else if (kind.isLocal())
				{
					LocalEnvRef @ref = kind.asLocal();
					int stackSize = DataEnvHelpers.getStackSize(env);

					// A stack index at or beyond the current stack size cannot be looked up, so
					// null is returned rather than indexing past the stack.
					if (@ref.getStackIx() >= stackSize)
					{
						v = null;
					}
					else
					{
						EnvStack stack = env.getEnv().getStack();
						v = RemapperVisitor.tryGetEntityName(RemapperVisitor.getSubItem(stack, @ref));
					}
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// Only entity items can have a name. Value items, and entities for which EntityRefHelpers
		/// finds no EntityRef, give null.
		/// </summary>
		private static string tryGetEntityName(EnvItem item)
		{
			string v;

			if (item.isEntity())
			{
				EntityRef er = EntityRefHelpers.tryGetEntity(item.asEntity());

				if (er == null)
				{
					v = null;
				}
				else
				{
					v = er.getEntityName();
				}
			}
			else if (item.isValue())
			{
				v = null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// Item index 0 selects the stack entry's main item, and index i selects getItems().get(i -
		/// 1). For example, item index 2 reads the second element of getItems().
		/// </summary>
		private static EnvItem getSubItem(EnvStack stack, LocalEnvRef giRef)
		{
			EnvStackItem stackItem = stack.get(giRef.getStackIx());
			int i = giRef.getItemIx();

			EnvItem item = i != 0 ? stackItem.getItems().get(i - 1) : stackItem.getItem();

			return item;
		}

		private bool isLocalRef(DataEnv env, EnvRefKind envRef)
		{
			bool r = this.isLocalRef(env, envRef, 0);
			return r;
		}

		/// <summary>
		/// Parameter references are never local. A stack reference counts as local exactly when
		/// isFree reports it not free, so local references are left out of remapping.
		/// </summary>
		private bool isLocalRef(DataEnv env, EnvRefKind envRef, int no)
		{
			bool _r;

			if (envRef.isParam())
			{
				_r = false;
			}
			else if (envRef.isLocal())
			{
				int stackIx = envRef.asLocal().getStackIx();

				if (DataEnvHelpers.isFree(env, stackIx, this.clipH, this.insideHExpr))
				{
					_r = false;
				}
				else
				{
					_r = true;
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return _r;
		}

		public virtual RSIter walkIter(DataEnv env, RSIter iter)
		{
			insideHExpr = false;
			stackOffset = 0;
			IterRef @ref = iter.getBaseRef();
			@ref = this.mapIterRef(env, @ref);
			RSIter _iter = iter.setBaseRef(@ref);
			return _iter;
		}

		/// <summary>
		/// Resets hierarchy state before mapping. folioEnv is carried separately because folio sums
		/// resolve in it, not in env.
		/// </summary>
		public virtual Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
		{
			insideHExpr = false;
			stackOffset = 0;
			Expr _expr = this.walkExprType(env, folioEnv, expr);
			return _expr;
		}

		/// <summary>
		/// Only the id-carrying variant can be rewritten. The error, local and global top-level
		/// variants are rejected as wrong data.
		/// </summary>
		private Expr walkExprType(DataEnv env, DataEnv folioEnv, Expr expr)
		{
			Expr v;

			if (expr.isExprWithId())
			{
				v = Expr.createExprWithId(this.mapExprWithId(env, folioEnv, expr.asExprWithId()));
			}
			else if (expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else if (expr.isLocal())
			{
				throw ManipErrors.wrongData();
			}
			else if (expr.isGlobal())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// The id is preserved in every branch, so callers can still match the rewritten expression
		/// to the original one. Error expressions pass through unchanged.
		/// </summary>
		private ExprWithId mapExprWithId(DataEnv env, DataEnv folioEnv, ExprWithId exprWithId)
		{
			ExprKind kind = exprWithId.getExpr();
			string id = exprWithId.getId();
			ExprWithId v;

			if (kind.isError())
			{
				v = exprWithId;
			}
			else if (kind.isLocal())
			{
				v = ExprWithId.create(id, ExprKind.createLocal(NewLocalExpr.create(kind.asLocal().getText(), this.mapLocalExprKind(env, folioEnv, kind.asLocal().getKind()))));
			}
			else if (kind.isGlobal())
			{
				v = ExprWithId.create(id, ExprKind.createGlobal(this.mapVar(env, kind.asGlobal())));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// Page and row counters hold no data references and pass through unchanged. A folio sum is
		/// mapped in folioEnv. The three query parts of a wordy expression are mapped in env, and
		/// its format text and language are kept.
		/// </summary>
		private NewLocalExprKind mapLocalExprKind(DataEnv env, DataEnv folioEnv, NewLocalExprKind kind)
		{
			NewLocalExprKind v;

			if (kind.isPageNr())
			{
				v = kind;
			}
			else if (kind.isPagesCount())
			{
				v = kind;
			}
			else if (kind.isRowNr())
			{
				v = kind;
			}
			else if (kind.isRowsCount())
			{
				v = kind;
			}
			else if (kind.isEvenRow())
			{
				v = kind;
			}
			else if (kind.isOddRow())
			{
				v = kind;
			}
			else if (kind.isFolioSum())
			{
				RSQueryVarRef query = kind.asFolioSum().getExpr();
				query = this.mapVar(folioEnv, query);
				NewFolioSum fs = NewFolioSum.create(query, kind.asFolioSum().getKind());
				v = NewLocalExprKind.createFolioSum(fs);
			}
			else if (kind.isWordy())
			{
				Wordy wordy = kind.asWordy();
				VarRef value = VarRef.create(wordy.getValue().getIdent(), this.mapVar(env, wordy.getValue().getQuery()));
				VarRef majorText = VarRef.create(wordy.getMajorText().getIdent(), this.mapVar(env, wordy.getMajorText().getQuery()));
				VarRef minorText = VarRef.create(wordy.getMinorText().getIdent(), this.mapVar(env, wordy.getMinorText().getQuery()));
				NewLocalExprKind lKind = NewLocalExprKind.createWordy(Wordy.create(value, majorText, minorText, wordy.getFormatText(), wordy.getTextLang()));
				v = lKind;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		private RSQueryVarRef mapVar(DataEnv env, RSQueryVarRef vRef)
		{
			RSQueryVarRef _vRef = vRef.setExpr(this.marExprWithText(env, vRef.getExpr()));
			return _vRef;
		}

		/// <summary>
		/// The expression is rewritten, but the result still shares the original's text unless the
		/// mapping changed it. A change is detected by comparing the two with eq.
		/// </summary>
		private ValueExprWithText marExprWithText(DataEnv env, ValueExprWithText tExpr)
		{
			ValueExpr vExpr = tExpr.getExpr();
			ValueExpr nExpr = this.mapExpr(env, vExpr);
			tExpr = tExpr.setExpr(nExpr);

			if (!nExpr.eq(vExpr))
			{
				tExpr = tExpr.setText("!ERROR:TODO");
			}

			ValueExprWithText _tExpr = tExpr;
			return _tExpr;
		}

		/// <summary>
		/// The central recursive mapper. Composite expressions are rebuilt from mapped children in
		/// the same env. Count and Exists map their for-expression. Constants, special SQL,
		/// expression refs and plain for-expression values are leaves kept as is. An unrecognised
		/// variant raises notYetImplemented.
		/// </summary>
		private ValueExpr mapExpr(DataEnv env, ValueExpr expr)
		{
			ValueExpr v;

			if (expr.isAggregation())
			{
				v = ValueExpr.createAggregation(this.mapAggregation(env, expr.asAggregation()));
			}
			else if (expr.isCmpMany())
			{
				v = ValueExpr.createCmpMany(this.mapCmpMany(env, expr.asCmpMany()));
			}
			else if (expr.isCount())
			{
				v = ValueExpr.createCount(this.mapForExpr(env, expr.asCount()));
			}
			else if (expr.isExists())
			{
				v = ValueExpr.createExists(this.mapForExpr(env, expr.asExists()));
			}
			else if (expr.isMultiExpr())
			{
				v = ValueExpr.createMultiExpr(this.mapMultiExpr(env, expr.asMultiExpr()));
			}
			else if (expr.isValueParam())
			{
				v = this.mapValueParam(expr.asValueParam(), env);
			}
			else if (expr.isAttribute())
			{
				expr = ValueExpr.createAttribute(this.mapAttribute(env, expr.asAttribute()));
				v = expr;
			}
			else if (expr.isBinaryExpr())
			{
				BinaryValueExpr bExpr = expr.asBinaryExpr();
				expr = ValueExpr.createBinaryExpr(BinaryValueExpr.create(this.mapExpr(env, bExpr.getE1()), this.mapExpr(env, bExpr.getE2()), bExpr.getKind()));
				v = expr;
			}
			else if (expr.isConstVal())
			{
				v = expr;
			}
			else if (expr.isUnary())
			{
				v = ValueExpr.createUnary(UnaryValueExpr.create(this.mapExpr(env, expr.asUnary().getExpr()), expr.asUnary().getKind()));
			}
			else if (expr.isSpecialSql())
			{
				v = expr;
			}
			else if (expr.isValueRef())
			{
				v = this.mapValueRef(expr.asValueRef(), env);
			}
			else if (expr.isParentheses())
			{
				v = ValueExpr.createParentheses(this.mapExpr(env, expr.asParentheses()));
			}
			else if (expr.isExprRef())
			{
				v = expr;
			}
			else if (expr.isForExpr())
			{
				v = expr;
			}
			else if (expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else if (expr.isAggregationWithRef())
			{
				v = ValueExpr.createAggregationWithRef(this.mapAggregationWithRef(env, expr.asAggregationWithRef()));
			}
			else if (expr.isCmpManyWithRef())
			{
				v = ValueExpr.createCmpManyWithRef(this.mapCmpManyWithRef(env, expr.asCmpManyWithRef()));
			}
			else if (expr.isExistsWithRef())
			{
				v = ValueExpr.createExistsWithRef(this.mapForExprVal(env, expr.asExistsWithRef()));
			}
			else if (expr.isCountWithRef())
			{
				v = ValueExpr.createCountWithRef(this.mapForExprVal(env, expr.asCountWithRef()));
			}
			else if (expr.isHierarchyExpr())
			{
				v = ValueExpr.createHierarchyExpr(this.mapHierarchyExpr(env, expr.asHierarchyExpr()));
			}
			else
			{
				throw ManipErrors.notYetImplemented();
			}

			return v;
		}

		/// <summary>
		/// The hierarchy's own reference is remapped first, with the iterate flag set. Then, for a
		/// path expression, the env is cut at that reference. clipH is lowered to the cut stack
		/// size if that size is smaller, stackOffset grows by the reference's local index, and the
		/// path element is mapped. For example, with clipH 5, a cut size of 3 and a local ref of 2,
		/// the element is mapped with clipH 3 and stackOffset increased by 2.
		/// </summary>
		private HierarchyExpr mapHierarchyExpr(DataEnv env, HierarchyExpr expr)
		{
			EnvRef @ref = expr.getEnvRef();
			expr = expr.setEnvRef(this.mapLinkExpr(env, LinkExpr.create(@ref, LinkPath.EMPTY), true).getEnvRef());
			HierarchyExprKind kind = expr.getKind();
			bool oldInsideHeExpr = this.insideHExpr;
			int oldStackOffset = this.stackOffset;
			int oldClipH = this.clipH;
			int localRef = DataEnvHelpers.asLocal(@ref);
			this.stackOffset += localRef;
			this.insideHExpr = true;

			if (kind.isPath())
			{
				env = DataEnvManip.cutEnv(env, @ref);
				int newSize = DataEnvHelpers.getStackSize(env);

				if (newSize < this.clipH)
				{
					this.clipH = newSize;
				}

				PathExpr pExpr = kind.asPath();
				kind = HierarchyExprKind.createPath(pExpr.setPathElem(this.mapExpr(env, pExpr.getPathElem())));
				expr = expr.setKind(kind);
			}
			else if (!kind.isLevel())
			{
				throw ManipErrors.inconsistentSchema();
			}

			// Restoring all three fields returns later siblings to the state of the enclosing
			// level.
			this.insideHExpr = oldInsideHeExpr;
			this.stackOffset = oldStackOffset;
			this.clipH = oldClipH;
			HierarchyExpr _expr = expr;
			return _expr;
		}

		/// <summary>
		/// Inline for-expressions are remapped. Reference forms point to an expression held
		/// elsewhere, so they pass unchanged.
		/// </summary>
		private ForExprVal mapForExprVal(DataEnv env, ForExprVal val)
		{
			ForExprVal v;

			if (val.isForExpr())
			{
				v = ForExprVal.createForExpr(this.mapForExpr(env, val.asForExpr()));
			}
			else if (val.isRef())
			{
				v = val;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		private CmpManyWithRefExpr mapCmpManyWithRef(DataEnv env, CmpManyWithRefExpr expr)
		{
			expr = expr.setValueExpr(this.mapExpr(env, expr.getValueExpr()));
			ForExprVal iter = expr.getIter();
			expr = expr.setIter(this.mapForExprVal(env, iter));
			// When the iterator resolves to a for-expression, the comparison body is mapped with
			// that iterator pushed. Otherwise it is mapped in the caller's env.
			ForExpr forExpr = IdHelper.tryGetForExpr(expr.getIter(), this.exprs);

			if (forExpr != null)
			{
				env = DataEnvManip.push(this.schema, env, forExpr, UNKNOWN);
			}

			expr = expr.setExpr(this.mapExpr(env, expr.getExpr()));
			CmpManyWithRefExpr _expr = expr;
			return _expr;
		}

		private AggregationWithRefExpr mapAggregationWithRef(DataEnv env, AggregationWithRefExpr expr)
		{
			ForExprVal iter = expr.getIter();
			expr = expr.setIter(this.mapForExprVal(env, expr.getIter()));
			// The for-expression is resolved from the iterator as it was before mapping, and the
			// body is mapped in an env with it pushed when resolution succeeds.
			ForExpr forExpr = IdHelper.tryGetForExpr(iter, this.exprs);

			if (forExpr != null)
			{
				env = DataEnvManip.push(this.schema, env, forExpr, UNKNOWN);
			}

			expr = expr.setExpr(this.mapExpr(env, expr.getExpr()));
			AggregationWithRefExpr _expr = expr;
			return _expr;
		}

		private CmpManyExpr mapCmpMany(DataEnv env, CmpManyExpr expr)
		{
			expr = expr.setValueExpr(this.mapExpr(env, expr.getValueExpr()));
			ForExpr iter = expr.getIter();
			// The body is mapped with the original iterator pushed, and the iterator itself is
			// mapped afterwards in the outer env. The compared value expression sees only the
			// outer env.
			expr = expr.setExpr(this.mapExpr(DataEnvManip.push(this.schema, env, iter, UNKNOWN), expr.getExpr()));
			expr = expr.setIter(this.mapForExpr(env, iter));
			CmpManyExpr _expr = expr;
			return _expr;
		}

		private AggregationExpr mapAggregation(DataEnv env, AggregationExpr expr)
		{
			// The environment for the aggregated expression is built from the unmapped iterator.
			// The iterator is then mapped separately in the caller's env.
			DataEnv env2 = DataEnvManip.push(this.schema, env, expr.getIter(), UNKNOWN);
			expr = expr.setExpr(this.mapExpr(env2, expr.getExpr()));
			ForExpr iter = expr.getIter();
			expr = expr.setIter(this.mapForExpr(env, iter));
			AggregationExpr _expr = expr;
			return _expr;
		}

		/// <summary>
		/// Only value-producing actions are valid here. Entity and link actions raise wrongData.
		/// LinkToValue yields either a value parameter or a value reference rebased to the current
		/// depth. For example, stack index 0 with stack size 3 and clipH 1 gives position 2,
		/// keeping the item index. AddVParam yields a parameter with the action's name.
		/// </summary>
		private ValueExpr mapValue(SelectedRemapper remapper, DataEnv env)
		{
			RemapperAction act = remapper.getAction();

			if (act.isAddParam() || act.isDomainAll() || act.isIterGroup() || act.isLinkTo() || act.isFunction() || act.isAddOptParam())
			{
				throw ManipErrors.wrongData();
			}

			ValueExpr v;

			if (act.isLinkToValue())
			{
				LinkToValueAction action = act.asLinkToValue();
				EnvRefKind kind = action.getRef();

				if (kind.isParam())
				{
					v = ValueExpr.createValueParam(kind.asParam());
				}
				else if (kind.isLocal())
				{
					LocalEnvRef @ref = kind.asLocal();
					int pos = @ref.getStackIx() + DataEnvHelpers.getStackSize(env) - this.clipH;
					v = ValueExpr.mkValueRef(pos, @ref.getItemIx());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if (act.isAddVParam())
			{
				string name = act.asAddVParam().getName();
				v = ValueExpr.createValueParam(name);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return v;
		}

		/// <summary>
		/// Uses the plain lookup without a fallback, so a parameter with no matching remapper stays
		/// as the same named parameter.
		/// </summary>
		private ValueExpr mapValueParam(string name, DataEnv env)
		{
			SelectedRemapper remapper = this.tryGetRemapper(RemapperKey.createVParam(name));
			ValueExpr v;

			if (remapper == null)
			{
				v = ValueExpr.createValueParam(name);
			}
			else
			{
				v = this.mapValue(remapper, env);
			}

			return v;
		}

		/// <summary>
		/// Only free stack references are keyed and looked up, with the iterate flag false. Bound
		/// references, and free ones without a match, are rebuilt from the same LocalEnvRef.
		/// </summary>
		private ValueExpr mapValueRef(LocalEnvRef _ref, DataEnv env)
		{
			SelectedRemapper remapper;
			ValueExpr v;

			if (DataEnvHelpers.isFree(env, _ref.getStackIx(), this.clipH, this.insideHExpr))
			{
				RemapperKey key = RemapperKey.createEnvRef(EnvRefKey.create(this.getAbsoluteRef(env, EnvRefKind.createLocal(_ref)), false));
				remapper = this.tryGetRemapper(key);

				if (remapper != null)
				{
					return this.mapValue(remapper, env);
				}
			}

			v = ValueExpr.createValueRef(_ref);

			return v;
		}

		private MultiValueExpr mapMultiExpr(DataEnv env, MultiValueExpr expr)
		{
			MultiValueExpr _expr = expr.setExprs(this.mapExprs(env, expr.getExprs()));
			return _expr;
		}

		/// <summary>
		/// Maps each element in the same env and replaces it by index. An empty list comes back as
		/// it was.
		/// </summary>
		private ValueExprs mapExprs(DataEnv env, ValueExprs vExprs)
		{

			for (int i = 0; i < vExprs.size(); ++i)
			{
				vExprs = vExprs.put(i, this.mapExpr(env, vExprs.get(i)));
			}

			ValueExprs _vExprs = vExprs;
			return _vExprs;
		}

		/// <summary>
		/// Packs the attribute's reference and path into a LinkExpr so that it shares the link
		/// remapping with hierarchy references. The iterate flag is false here.
		/// </summary>
		private AttrValueExpr mapAttribute(DataEnv env, AttrValueExpr expr)
		{
			LinkExpr link = LinkExpr.create(expr.getEnvRef(), expr.getLinkPath());
			link = this.mapLinkExpr(env, link, false);
			AttrValueExpr _expr = expr.setEnvRef(link.getEnvRef()).setLinkPath(link.getLinkPath());
			return _expr;
		}

		/// <summary>
		/// Locally bound references pass unchanged. For other references the matching action, if
		/// any, is applied by doAction.
		/// </summary>
		private LinkExpr mapLinkExpr(DataEnv env, LinkExpr expr, bool iterate)
		{
			LinkExpr v;

			if (this.isLocalRef(env, expr.getEnvRef().getRef()))
			{
				v = expr;
			}
			else
			{
				EnvRef @ref = expr.getEnvRef();
				SelectedRemapper remapper = null;
				remapper = this.tryGetRemapperForEntity(env, iterate, @ref);

				if (remapper != null)
				{
					v = this.doAction(env, expr, remapper.getAction());
				}
				else
				{
					v = expr;
				}
			}

			return v;
		}

		/// <summary>
		/// When iterate is set, the key with its iterate flag true is looked up first. The second
		/// lookup, with the flag false, runs only if the first one returned null.
		/// </summary>
		private SelectedRemapper tryGetRemapperForEntity(DataEnv env, bool iterate, EnvRef envRef)
		{
			SelectedRemapper remapper = null;

			if (iterate)
			{
				remapper = this.tryGetRemapperForEntity(RemapperKey.createEnvRef(EnvRefKey.create(this.getAbsoluteRef(env, envRef.getRef()), true)));
			}

			if (remapper == null)
			{
				remapper = this.tryGetRemapperForEntity(RemapperKey.createEnvRef(EnvRefKey.create(this.getAbsoluteRef(env, envRef.getRef()), false)));
			}

			SelectedRemapper _remapper = remapper;
			return _remapper;
		}

		/// <summary>
		/// AddParam redirects the link to the action's parameter and puts the action path in front
		/// of the existing path. AddOptParam strips the substitution prefix instead. LinkTo
		/// delegates to doLinkAction. The value, group, whole-domain and function actions leave the
		/// link as it was.
		/// </summary>
		private LinkExpr doAction(DataEnv env, LinkExpr expr, RemapperAction action)
		{

			if (action.isAddParam())
			{
				AddParamAction act = action.asAddParam();
				expr = expr.setEnvRef(EnvRef.create(EnvRefKind.createParam(action.asAddParam().getEntity()), action.asAddParam().getRef())).setLinkPath(act.getPath().concat(expr.getLinkPath()));
			}
			else if (action.isAddOptParam())
			{
				AddOptParamAction act = action.asAddOptParam();
				var linkPath = this.subst(expr.getLinkPath(), act.getSubstPath());
				expr = expr.setEnvRef(EnvRef.create(EnvRefKind.createParam(action.asAddOptParam().getEntity()), action.asAddOptParam().getRef())).setLinkPath(linkPath);
			}
			else if (action.isLinkTo())
			{
				LinkToAction act = action.asLinkTo();
				expr = this.doLinkAction(env, expr.getLinkPath(), act);
			}
			else if (action.isDomainAll())
			{
			}
			else if (action.isIterGroup())
			{
			}
			else if (action.isAddVParam())
			{
			}
			else if (action.isLinkToValue())
			{
			}
			else if (action.isFunction())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			LinkExpr _expr = expr;
			return _expr;
		}

		/// <summary>
		/// Parameter targets are used as given. A local target is rebased by stack size minus clipH
		/// and gets an EntityRef made from an empty string. For example, stack index 1 with size 5
		/// and clipH 3 becomes 3. The action path is then put in front of the caller's path.
		/// </summary>
		private LinkExpr doLinkAction(DataEnv env, LinkPath linkPath, LinkToAction act)
		{
			EnvRefKind kind = act.getEnvRef().getRef();
			EnvRef er;

			if (kind.isParam())
			{
				er = act.getEnvRef();
			}
			else if (kind.isLocal())
			{
				LocalEnvRef lRef = kind.asLocal();
				kind = EnvRefKind.createLocal(lRef.setStackIx(lRef.getStackIx() + DataEnvHelpers.getStackSize(env) - this.clipH));
				er = EnvRef.create(kind, EntityRef.create(""));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			LinkPath path = act.getLinkPath();
			var _linkPath = path.concat(linkPath);
			var _expr = LinkExpr.create(er, _linkPath);
			return _expr;
		}

		/// <summary>
		/// Removes substPath as a prefix of linkPath, comparing the head elements one at a time.
		/// For example, [a,b,c] with [a,b] gives [c]. A shorter link path raises internalError, a
		/// mismatched element raises wrongData, and an empty substPath returns linkPath unchanged.
		/// </summary>
		private LinkPath subst(LinkPath linkPath, LinkPath substPath)
		{
			int n = substPath.size();

			if (linkPath.size() < n)
			{
				throw ManipErrors.internalError();
			}

			for (int i = 0; i < n; ++i)
			{
				RelLink link = substPath.get(0);

				if (!linkPath.get(0).eq(link))
				{
					throw ManipErrors.wrongData();
				}

				linkPath = linkPath.remove(0);
				substPath = substPath.remove(0);
			}

			var _linkPath = linkPath;
			return _linkPath;
		}

		/// <summary>
		/// Converts a reference relative to localEnv into the absolute form used in remapper keys,
		/// taking clipH and the current hierarchy stackOffset into account.
		/// </summary>
		private EnvRefKind getAbsoluteRef(DataEnv localEnv, EnvRefKind _ref)
		{
			EnvRefKind r = DataEnvHelpers.getAbsoluteRef(localEnv, _ref, this.clipH, this.stackOffset);
			return r;
		}

		private int getAbsoluteRef(DataEnv localEnv, int _ref)
		{
			var r = RemapperVisitor.asLocal(this.getAbsoluteRef(localEnv, EnvRefKind.mkLocal(_ref, 0)));
			return r;
		}

		/// <summary>
		/// Only local references have a stack index. A parameter reaching this point raises
		/// internalError.
		/// </summary>
		private static int asLocal(EnvRefKind _ref)
		{
			int stackIx;

			if (_ref.isLocal())
			{
				stackIx = _ref.asLocal().getStackIx();
			}
			else if (_ref.isParam())
			{
				throw ManipErrors.internalError();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			return stackIx;
		}

		/// <summary>
		/// Identifier expressions are returned unchanged, since they hold no data references to
		/// remap.
		/// </summary>
		public virtual IdentExpr walkExpr(DataEnv env, string id, IdentExpr expr)
		{
			IdentExpr _expr = expr;
			return _expr;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// base.MemberwiseClone gives a shallow copy, so the clone shares schema, remapper and
			// exprs with this instance while keeping its own copies of the mutable int and bool
			// fields.
			ObjectImpl.clone(this);
			object __this = base.MemberwiseClone();
			return __this;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			// Text is produced by ObjectImpl.jloToString rather than by anything specific to this
			// class.
			var r = ObjectImpl.jloToString(this);
			return r;
		}
	}
}
