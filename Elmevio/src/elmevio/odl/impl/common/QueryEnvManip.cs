/*
 * Builds query environments by pushing one stack item per iteration clause of a query, after
 * working out which entity that clause ranges over from the ER schema, the query parameters or
 * items already on the stack. Each push inserts at the front of the stack and uses the stack and
 * environment that are returned, so index 0 always holds the newest clause. When an entity cannot
 * be resolved, an unknown entity is pushed instead of failing, so checking can go on and report
 * more errors. Group-by pushes attach a GroupEnv, which later iter-group clauses find by stack
 * index. Link paths are followed one relationship at a time through the schema.
 */
using com.ms.vjsharp.lang;
using ocean.common;
using elmevio;
using elmevio.odl;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.impl.common
{
	public  class QueryEnvManip
	{
		/// <summary>
		/// Shared placeholder for an entity that could not be found, used for missing groups and
		/// unresolved group-by or grouped-entity targets.
		/// </summary>
		private static readonly EntityRefOption NO_ENTITY_FOUND = EntityRefOption.createUnknown();

		/// <summary>
		/// The previous element comes from the clause's domain whether or not the entity resolves,
		/// so an unknown entity still carries its link expression.
		/// </summary>
		public static QueryEnv push(ERSchema schema, QueryEnv env, ForEntity forEntity, EnvIdent ident)
		{
			EntityType entity = tryResolveEntity(schema, forEntity, env);
			PrevElem prevElem = getPrevElem(forEntity);
			if (entity != null)
			{
				env = pushElem(env, entity, ident, prevElem);
			}
			else
			{
				// Still pushed, so the stack gains exactly one item for this clause, just as it
				// would on success.
				env = pushElem(env, EntityType.create(EntityRefOption.createUnknown(), false), ident, prevElem);
			}
			return env;
		}

		/// <summary>
		/// A join pushes each of its entities in list order with the same ident, so the last entity
		/// in the list ends up at stack index 0. An error clause throws ODLErr, and any other kind
		/// throws through Err.errM.
		/// </summary>
		public static QueryEnv push(ERSchema schema, QueryEnv env, ForExpr forExpr, EnvIdent ident)
		{
			{
				if (forExpr.isForEntity())
				{
					return push(schema, env, forExpr.asForEntity(), ident);
				}
				if (forExpr.isForJoin())
				{
					ForEntities list = forExpr.asForJoin();
					long tmpLong;
					tmpLong = list.size();
					// The list size is a long, narrowed to int for the loop.
					int lsize = (int)tmpLong;
                    for (int j = 0; j < lsize; j++)
					{
						env = push(schema, env, list.get(j), ident);
					}
					return env;
				}
				if (forExpr.isGroupBy())
				{
					return pushGroupBy(schema, env, forExpr.asGroupBy(), ident);
				}
				if (forExpr.isIterGroup())
				{
					return pushIterGroup(env, ident, forExpr.asIterGroup());
				}
				if (forExpr.isError())
				{
					throw ODLErr.err();
				}
			}
			throw Err.errM(forExpr);
		}

		/// <summary>
		/// The iter-group reference is a stack index to an earlier group-by item, whose entity and
		/// previous element are pushed again for this clause.
		/// </summary>
		private static QueryEnv pushIterGroup(QueryEnv env, EnvIdent ident, IterGroupExpr expr)
		{
			GroupEnv group = tryGetGroup(env, expr.getRef());
			if (group == null)
			{
				// here means an error. but let us continue to let to find out more errors
				env = pushElem(env, EntityType.create(NO_ENTITY_FOUND, false), ident, PrevElem.createNone());
			}
			else
			{
				env = pushElem(env, group.getEntity(), ident, group.getPrevElem());
			}
			return env;
		}

		private static GroupEnv tryGetGroup(QueryEnv env, int groupRef)
		{
			// An index past the end of the stack gives null, and so does a stack item that carries
			// no group.
			return groupRef >= env.getStack().size() ? null : env.getStack().get(groupRef).tryGetGroup();
		}

		/// <summary>
		/// The iterated entity is pushed onto a temporary env only so that the group items can be
		/// typed against it at index 0. The result is built from envIn, so that temporary item does
		/// not stay on the stack. The first group item becomes the main item and the rest become
		/// extra items, which assumes at least one group item.
		/// </summary>
		private static QueryEnv pushGroupBy(ERSchema schema, QueryEnv envIn, GroupByExpr expr, EnvIdent ident)
		{
			EntityType entity = tryResolveEntity(schema, expr.getIter(), envIn);
			if (entity == null)
			{
				entity = EntityType.create(NO_ENTITY_FOUND, false);
			}
			PrevElem prevElem = getPrevElem(expr.getIter());
			QueryEnv env = pushElem(envIn, entity, ident, prevElem);
			EnvItems items = getGroupItems(env, entity.getEntity(), expr.getGroupItems(), schema);
			// The group keeps the entity reference, its iterate flag and the previous element, so
			// a later iter-group clause can push them again.
			GroupEnv groupEnv = GroupEnv.create(EntityType.create(entity.getEntity(), entity.getIterate()), prevElem);

			env = pushStackItem(envIn, items.get(0), items.remove(0), prevElem, groupEnv, ident);
			return env;
		}

		/// <summary>
		/// An iter-group source has no previous element of its own here.
		/// </summary>
		private static PrevElem getPrevElem(GroupByForExpr iter)
		{
			if (iter.isForEntity())
			{
				return getPrevElem(iter.asForEntity());
			}
			if (iter.isIterGroup())
			{
				return PrevElem.createNone();
			}
			throw Err.errM(iter);
		}

		/// <summary>
		/// Returns null when an iter-group reference finds no group.
		/// </summary>
		private static EntityType tryResolveEntity(ERSchema schema, GroupByForExpr expr, QueryEnv env)
		{
			if (expr.isForEntity())
			{
				return tryResolveEntity(schema, expr.asForEntity(), env);
			}
			if (expr.isIterGroup())
			{
				GroupEnv groupEnv = tryGetGroup(env, expr.asIterGroup().getRef());
				return groupEnv == null ? null : groupEnv.getEntity();
			}
			throw Err.errM(expr);
		}

		/// <summary>
		/// Only a link domain records a previous element, namely its link expression; all, where
		/// and user-function domains have none.
		/// </summary>
		private static PrevElem getPrevElem(ForEntity iter)
		{
			DomainExpr domain = iter.getDomain();
			if (domain.isLink())
			{
				return PrevElem.createLinkExpr(domain.asLink());
			}
			if (domain.isAll() || domain.isWhere())
			{
				return PrevElem.createNone();
			}
			if (domain.isUserFunct())
			{
			    return PrevElem.createNone();
			}
			throw Err.errM(domain);
		}

		/// <summary>
		/// Items are added in the order of the group-by clause, so the item indexes follow that
		/// order.
		/// </summary>
		private static EnvItems getGroupItems(QueryEnv env, EntityRefOption refOption, GroupItems groupItems, ERSchema schema)
		{
			EnvItems items = EnvItems.EMPTY;
            for (int j = 0, count = groupItems.size(); j < count; j++)
			{
				items = items.add(getGroupItem(env, refOption, groupItems.get(j), schema));
			}
			return items;
		}

		/// <summary>
		/// An expression item becomes a value tagged with the group's entity. An entity item is
		/// resolved as a link from local reference (0, 0), the main item of the iterated entity
		/// that pushGroupBy has just pushed.
		/// </summary>
		private static EnvItem getGroupItem(QueryEnv env, EntityRefOption refOption, GroupItem item, ERSchema schema)
		{
			if (item.isExpr())
			{
				ValueExpr expr = item.asExpr();
				DataType type = TypeChecker.resolveType(expr, env, schema);
				bool isList = TypeChecker.checkIsList(expr, env, schema);
				return EnvItem.mkValue(type, isList, refOption);
			}
			if (item.isEntity())
			{
				LinkExpr linkExpr = LinkExpr.create(EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("")), item.asEntity());
				EntityType entityType = tryResolveTargetEntity(linkExpr, env, schema);
				return EnvItem.createEntity(entityType == null ? EntityType.create(NO_ENTITY_FOUND, false) : entityType);
			}
			throw Err.errM(item);
		}

		/// <summary>
		/// A plain entity push has no extra items and no group.
		/// </summary>
		private static QueryEnv pushElem(QueryEnv env, EntityType ent, EnvIdent ident, PrevElem prevElem)
		{
			return pushStackItem(env, EnvItem.createEntity(ent), EnvItems.EMPTY, prevElem, ident);
		}

		private static QueryEnv pushStackItem(QueryEnv env, EnvItem item, EnvItems items, PrevElem prevElem, EnvIdent ident)
		{
			return pushElem(env, EnvStackItem.create(item, items, ident, prevElem, null));
		}

		private static QueryEnv pushStackItem(QueryEnv env, EnvItem item, EnvItems items, PrevElem prevElem, GroupEnv groupEnv, EnvIdent ident)
		{
			return pushElem(env, EnvStackItem.create(item, items, ident, prevElem, groupEnv));
		}

		/// <summary>
		/// Inserting at 0 shifts every older item up by one, so local stack indexes are always
		/// counted from the newest clause.
		/// </summary>
		private static QueryEnv pushElem(QueryEnv env, EnvStackItem elem)
		{
			EnvStack stack = env.getStack();
			stack = stack.insert(0, elem);
			QueryEnv resEnv = env.setStack(stack);
			return resEnv;
		}

		/// <summary>
		/// All, where and user-function domains name their entity directly; a user function uses
		/// its function name as the entity name. Only a link domain can give null. None of these
		/// results iterate.
		/// </summary>
		private static EntityType tryResolveEntity(ERSchema schema, ForEntity entity, QueryEnv env)
		{
			DomainExpr domain = entity.getDomain();
            
			if (domain.isAll())
			{
				return EntityType.create(EntityRefOption.createEntity(domain.asAll()), false);
			}
			if (domain.isLink())
			{
				return tryResolveTargetEntity(domain.asLink(), env, schema);
			}
			if (domain.isWhere())
			{
				return EntityType.create(EntityRefOption.createEntity(domain.asWhere().getEntity()), false);
			}
			if (domain.isUserFunct())
			{
				return EntityType.create(EntityRefOption.createEntity(EntityRef.create(domain.asUserFunct().getName().getFn())), false);
			}
			else
				throw Err.errM(domain);
		}		

		/// <summary>
		/// Parameter references start from the entity bound to the parameter. Local references
		/// start from an entity item on the stack, and a value item, a missing item or an unbound
		/// parameter gives null.
		/// </summary>
		private static EntityType tryResolveTargetEntity(LinkExpr linkExpr, QueryEnv env, ERSchema schema)
		{
			EnvRefKind refKind = linkExpr.getEnvRef().getRef();
			if (refKind.isParam())
			{
				EntityRef prevEntity = env.getParams().tryGet(refKind.asParam());
				return prevEntity == null ? null : tryGetEntityFromPath(schema, prevEntity.getEntityName(), linkExpr.getLinkPath());
			}
			if (refKind.isLocal())
			{
				LocalEnvRef localRef = refKind.asLocal();
				EnvStackItem item = tryGetItem(env.getStack(), localRef.getStackIx());
				if (item == null)
				{
					return null;
				}
				EnvItem subItem = tryGetSubItem(item, localRef.getItemIx());
				if (subItem == null)
				{
					return null;
				}
				EntityType entType = tryAsEntity(subItem);
				EntityRef prevEntity = entType != null ? EntityRefHelpers.tryGetEntity(entType) : null;
				return prevEntity != null ? tryGetEntityFromPath(schema, prevEntity.getEntityName(), linkExpr.getLinkPath()) : null;
			}
			throw Err.errM(refKind); // unknown environment element
		}

		private static EnvStackItem tryGetItem(EnvStack stack, int ix)
		{
			return ix < 0 || ix >= stack.size() ? null : stack.get(ix);
		}

		private static EnvItem tryGetSubItem(EnvStackItem item, int itemIx)
		{
			// Index 0 is the main item and index i is extra item i-1. With two extra items,
			// indexes 0 to 2 are valid, and 3 or -1 gives null.
			return itemIx < 0 || itemIx >= item.getItems().size() + 1 ? null : itemIx == 0 ? item.getItem() : item.getItems().get(itemIx - 1);
		}

		private static EntityType tryAsEntity(EnvItem item)
		{
			if (item.isEntity())
			{
				return item.asEntity();
			}
			if (item.isValue())
			{
				return null;
			}
			throw Err.errM(item);
		}

		/// <summary>
		/// Returns null when the starting entity is not in the schema or any link fails. An empty
		/// path returns the starting entity, not iterating.
		/// </summary>
		public static EntityType tryGetEntityFromPath(ERSchema schema, string entity, LinkPath linkPath)
		{
			EntityType entityType = EntityType.create(EntityRefOption.createEntity(EntityRef.create(entity)), false);
			if (!schema.getEntities().hasKey(entity))
			{
				return null;
			}
			for (int i = 0; i < linkPath.size(); i++)
			{
				entityType = tryGoPath(schema.getRels(), entity, linkPath.get(i));
				if (entityType == null)
				{
					return null;
				}
				EntityRef entityRef = EntityRefHelpers.tryGetEntity(entityType);
				if (entityRef == null)
				{
					return null;
				}
              entity = entityRef.getEntityName();
			}
			return entityType;
		}

		/// <summary>
		/// Each link's direction is flipped and prepended, so [a forward, b backward] becomes [b
		/// forward, a backward].
		/// </summary>
		public static LinkPath reversePath(LinkPath linkPath)
		{
			bool reverse = true;
			LinkPath reversedPath = LinkPath.EMPTY;
			int size = linkPath.size();
			for (int i = 0; i < size; i++)
			{
				RelLink link = linkPath.get(i);
				link = link.setForward(link.getForward() ^ reverse);
				reversedPath = reversedPath.insert(0, link);
			}
			return reversedPath;
		}

		/// <summary>
		/// A forward link needs the current entity on the relationship's from side and moves to its
		/// to side. A backward link works the other way round.
		/// </summary>
		private static EntityType tryGoPath(RelationshipDefs rels, string entity, RelLink link)
		{
			string nextEntity = "";
			Relationship rel = RelLinkHelper.tryGetRelationship(link, rels);
			if (rel == null)
			{
				return null;
			}
			if (link.getForward() && StringImpl.equals(rel.getEntFrom().getEntityName(), entity))
			{
				nextEntity = rel.getEntTo().getEntityName();
			}
			else if (!link.getForward() && StringImpl.equals(rel.getEntTo().getEntityName(), entity))
			{
				nextEntity = rel.getEntFrom().getEntityName();
			}
			// An iterating link is accepted only when the relationship leads back to the same
			// entity, and the result is marked as iterating.
			if (link.getIterate())
			{
				return StringImpl.equals(nextEntity, entity) ? EntityType.create(EntityRefOption.createEntity(EntityRef.create(nextEntity)), true) : null;
			}
			return EntityType.create(EntityRefOption.createEntity(EntityRef.create(nextEntity)), false);
		}
	}
}
