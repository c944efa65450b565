/*
 * Computes and changes query environments, which pair parameter tables with a stack of entries.
 * Each entry holds a main item, optional group items, an identifier, a scoping element and an
 * optional group env. Static resolvers find the entity or value type behind an env reference,
 * which is either a named parameter or a local (stack index, item index) pair. Instance methods
 * use the ER schema to follow relationship links and type-check group-by items, build a new entry
 * for a for-expression, and insert it at stack index 0, so index 0 is the most recently pushed
 * scope. Methods prefixed try return null when something cannot be resolved; the others raise
 * ODLException through ODLErr.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using ocean.common;

namespace elmevio.odl.impl.common
{
	public class EnvUtils
	{
		public EnvUtils (ERSchema er)
		{
			this.er = er;
		}

		private readonly ERSchema er;

		public static QueryEnv mkRootEnv(RSQuery query) {
			QueryEnv env = mkEmptyEnv(query.getParams(), query.getValueParams());
			return env;
		}

		public static QueryEnv mkEmptyEnv(RSQueryParams @params, RSQueryValueParams valueParams) {
			QueryEnv env = QueryEnv.create(EnvStack.EMPTY, @params, valueParams);
			return env;
		}

		/// <summary>
		/// Strict resolver: a missing parameter, a missing item or a value item raises
		/// ODLException, while an unknown ref kind raises the general Err. A local ref picks the
		/// stack entry first, then the item within it.
		/// </summary>
		public static EntityType resolveEntityRef(EnvRef @ref, QueryEnv env) {
			EnvRefKind gref = @ref.getRef();
			
			// Parameter
			if (gref.isParam()) {
				EntityRef er = env.getParams().tryGet(gref.asParam());
				ODLErr.ensure(er != null);
				// Parameters name entities directly, so they resolve as non-iterated entity types.
				return EntityType.create(EntityRefOption.createEntity(er), false);
			}

			// Local var
			else if (gref.isLocal()) {
				LocalEnvRef lref = gref.asLocal();
				EnvStackItem item = env.getStack().get(lref.getStackIx());
				EnvItem subItem = tryGetSubItem(item, lref.getItemIx());
				ODLErr.ensure(subItem != null);
				return asEntity(subItem);
			}

			// Uh-oh
			else {
				throw Err.err();
			}
		}

		/// <summary>
		/// Item index 0 is the entry's main item and index k &gt; 0 is group item k-1; with two
		/// group items, index 2 gives group item 1 and index 3 gives null, as does any negative
		/// index.
		/// </summary>
		private static EnvItem tryGetSubItem(EnvStackItem item, int itemIx) {
			
			// Main item
			if (itemIx == 0) {
				return item.getItem();
			}

			// Group item
			else if (itemIx > 0 && (itemIx - 1) < item.getItems().size()) {
				return item.getItems().get(itemIx - 1);
			}

			// Bad index
			else {
				return null;
			}
		}

		/// <summary>
		/// Same lookup as resolveEntityRef, but a missing parameter, an out-of-range stack or item
		/// index, or an item holding a value gives null instead of an error; only an unknown ref
		/// kind or item kind still throws.
		/// </summary>
		public static EntityType tryResolveEntityRef(EnvRef envRef, 
							     QueryEnv env) {
			EnvRefKind gref = envRef.getRef();
			
			// Parameter
			if (gref.isParam()) {
				EntityRef er = env.getParams().tryGet(gref.asParam());
				return (er == null) ? null : EntityType.create(EntityRefOption.createEntity(er), false);
			}
			
			// Local var
			else if (gref.isLocal()) {
				LocalEnvRef lref = gref.asLocal();
				EnvStackItem item = tryGetEnvStackItem(env.getStack(), lref.getStackIx());
				if (item == null) return null;
				EnvItem subItem = tryGetSubItem(item, lref.getItemIx());
				if (subItem == null) return null;
				return tryAsEntity(subItem);
			}

			// Uh-oh
			else {
				throw Err.err();
			}
		}

		/// <summary>
		/// Both bounds are checked, so any int is accepted.
		/// </summary>
		private static EnvStackItem tryGetEnvStackItem(EnvStack stack, int ix) {
			if (ix < 0 || ix >= stack.size()) return null;
			else return stack.get(ix);
		}

		private static EntityType tryAsEntity(EnvStackItem item) {
			return tryAsEntity(item.getItem());
		}

		/// <summary>
		/// Value items give null; an item that is neither entity nor value throws.
		/// </summary>
		private static EntityType tryAsEntity(EnvItem item) {
			if (item.isEntity()) {
				return item.asEntity();
			}			
			else if (item.isValue()) {
				return null;
			}
			else 
			{
				throw Err.errM(item);
			}
		}

		/// <summary>
		/// Resolves the data type of a local value ref; a stack index at or past the stack size, a
		/// bad item index, or an entity item gives null.
		/// </summary>
		public static DataType tryResolveValueRef(LocalEnvRef giRef,
							  QueryEnv env) {
			int stackIx = giRef.getStackIx();
			if (stackIx >= env.getStack().size()) return null;
			EnvItem item = tryGetSubItem(env.getStack().get(stackIx), 
						     giRef.getItemIx()); 
			if (item == null) return null;
			return tryAsValue(item);
		}
		
		private static DataType tryAsValue(EnvItem item) {
			if (item.isEntity()) {
				return null;
			}
			else if (item.isValue()) {
				return item.asValue().getType();
			}
			else 
			{
				throw Err.errM(item);
			}			
		}

		/// <summary>
		/// Unlike tryAsEntity, a value item here is an ODL error rather than null.
		/// </summary>
		private static EntityType asEntity(EnvItem item) {
			if (item.isEntity()) {
				return item.asEntity();
			}
			else if (item.isValue())
			{
				throw ODLErr.err();
			}
			else
			{
				throw Err.errM(item);
			}
		}

		/*
		 * Extending env with next step
		 */

		public virtual QueryEnv extendEnv(QueryEnv env, ForExpr forExpr, 
						  EnvIdent ident) {
			// Delegates to QueryEnvManip.push with this instance's schema.
			return QueryEnvManip.push(er, env, forExpr, ident);
		}
		
		public virtual QueryEnv tryExtendEnv(QueryEnv env, 
					     ForEntity axis,
					     EnvIdent ident) {
			return tryExtendEnv(env, ForExpr.createForEntity(axis), ident);
		}

		/// <summary>
		/// Builds the new entry from env without changing it, then prepends it; null from any
		/// resolution step comes back as null.
		/// </summary>
		public virtual QueryEnv tryExtendEnv(QueryEnv env, ForExpr iter, 
						     EnvIdent ident) {
			EnvStackItem appendix = tryGetAppendix(env, iter, ident);
			return (appendix == null) ? null : this.append(env, appendix);
		}

		/// <summary>
		/// Inserting at 0 shifts every existing entry up by one, so a local ref with stack index n
		/// in env names index n+1 in the result.
		/// </summary>
		private QueryEnv append(QueryEnv env, EnvStackItem appendix) {
			return env.setStack(env.getStack().insert(0, appendix));
		}


		/*
		 * Extending env with iter
		 */
		
		public virtual EnvStackItem tryGetAppendix(QueryEnv env, 
							   ForExpr iter, 
							   EnvIdent ident) {
			// Joins and error expressions are ODL errors; only ForEntity, GroupBy and IterGroup
			// produce an entry.
			if (iter.isForEntity()) {
				return tryGetAppendix(env, iter.asForEntity(), ident);
			}
			else if (iter.isForJoin()) {
				throw ODLErr.err();
			}
			else if (iter.isGroupBy()) {
				return this.tryGetAppendix(env, iter.asGroupBy(), ident);
			}
			else if (iter.isIterGroup()) {
				return this.tryGetAppendixForIterGroup(env, ident, iter.asIterGroup());
			}
			else if (iter.isError()) {
				throw ODLErr.err();
			}
			else {
				throw Err.err();
			}
		}

		/// <summary>
		/// Iterating a group reuses the GroupEnv stored on the stack entry named by the ref: the
		/// new entry's main item is the grouped entity, with that group's scoping and no group
		/// items or group env of its own.
		/// </summary>
		private EnvStackItem tryGetAppendixForIterGroup(QueryEnv env, EnvIdent ident, IterGroupExpr expr) {
			GroupEnv groupEnv = this.tryGetGroup(env, expr.getRef());
			if (groupEnv == null) return null;
			return EnvStackItem.create(EnvItem.createEntity(groupEnv.getEntity()), EnvItems.EMPTY, ident, groupEnv.getPrevElem(), null);
		}

		/// <summary>
		/// Null when the ref is past the end of the stack or that entry carries no group env.
		/// </summary>
		private GroupEnv tryGetGroup(QueryEnv env, int @ref) {
			if (@ref >= env.getStack().size()) return null;
			return env.getStack().get(@ref).tryGetGroup();
		}

		/// <summary>
		/// Resolves the grouped entity first, then pushes the iteration's own entry onto a
		/// temporary env so each group item is type-checked with local ref (0, 0) naming the
		/// element being grouped. The entity must reduce to a plain EntityRef, which becomes the
		/// detail type recorded on value items. The result keeps the GroupEnv, so a later IterGroup
		/// pointing at this stack slot can iterate the group's members; the temporary env is not
		/// returned.
		/// </summary>
		private EnvStackItem tryGetAppendix(QueryEnv env, GroupByExpr expr, EnvIdent ident) {
			GroupByForExpr iter = expr.getIter();
			
			// Iter entity
			EntityType ent = this.tryGetEntityRef(env, iter);
			if (ent == null) return null;

			// Iter env
			EnvStackItem iterAppendix = tryGetAppendix(env, ForExprHelpers.toForExpr(iter), ident);
			if (iterAppendix == null) return null;
			QueryEnv iterEnv = this.append(env, iterAppendix);
			if (iterEnv == null) return null;

			// Scoping
			PrevElem prevElem = this.getPrevElem(iter);
			EntityRef detailType = EntityRefHelpers.tryGetEntity(ent);
			if (detailType == null) return null;

			// Compose group env
			GroupEnv groupEnv = GroupEnv.create(ent, prevElem);
			return this.tryGetGroupItemsAppendix(iterEnv, expr.getGroupItems(), ident, prevElem, detailType, groupEnv);
		}

		/// <summary>
		/// Iterating an existing group has no link scoping, so it gets a none element.
		/// </summary>
		private PrevElem getPrevElem(GroupByForExpr iter) {
			if (iter.isForEntity()) {
				return getPrevElem(iter.asForEntity());
			}
			else if (iter.isIterGroup()) {
				return PrevElem.createNone();
			}
			else {
				throw Err.errM(iter);
			}
		}

		/// <summary>
		/// For an IterGroup source the grouped entity comes from the GroupEnv stored at the
		/// referenced stack slot.
		/// </summary>
		private EntityType tryGetEntityRef(QueryEnv env, GroupByForExpr iter) {
			if (iter.isForEntity()) {
				return this.tryGetEntityRef(env, iter.asForEntity());
			}
			else if (iter.isIterGroup()) {
				GroupEnv groupEnv = this.tryGetGroup(env, iter.asIterGroup().getRef());
				return (groupEnv == null) ? null : groupEnv.getEntity();
			}
			else {
				throw Err.errM(iter);
			}
		}
		
		/// <summary>
		/// Only link domains record scoping, keeping the link expression in the entry; All, Where
		/// and user-function domains get none, and any other domain kind throws.
		/// </summary>
		private static PrevElem getPrevElem(ForEntity iter) {
			DomainExpr expr = iter.getDomain();
			if (expr.isLink()) {
				return PrevElem.createLinkExpr(expr.asLink());
			}
			else if (expr.isAll() || expr.isWhere() || expr.isUserFunct()) {
				return PrevElem.createNone();
			}
			else
			{
				throw Err.errM(expr);
			}
		}

		/// <summary>
		/// The first resolved item becomes the entry's main item and the rest its group items; for
		/// items [k, sum(x)] the main item is k and the group items are [sum(x)].
		/// </summary>
		private EnvStackItem tryGetGroupItemsAppendix(QueryEnv iterEnv, GroupItems items, EnvIdent ident, PrevElem prevElem, EntityRef detailType, GroupEnv groupEnv) {
			EnvItems itemTypes = this.tryResolveItems(items, iterEnv, detailType);
			if (itemTypes == null) return null;
			return EnvStackItem.create(itemTypes.get(0), itemTypes.remove(0), ident, prevElem, groupEnv);
		}
	
		/// <summary>
		/// Stops at the first unresolved item and returns null for the whole list, so one bad item
		/// voids the entry.
		/// </summary>
		private EnvItems tryResolveItems(GroupItems items, 
						 QueryEnv iterEnv, 
						 EntityRef detailType) {
			EnvItems itemTypes = EnvItems.EMPTY;
			for (int i = 0; i < items.size(); ++i) {
				EnvItem itemType = this.tryResolveItem(items.get(i), 
									iterEnv, 
									detailType);
				if (itemType == null) return null;
				itemTypes = itemTypes.add(itemType);
			}
			return itemTypes;
		}

		/// <summary>
		/// Expression items become value items carrying their type, whether the expression yields a
		/// list, and the detail entity; entity items are link paths rooted at local ref (0, 0), the
		/// element pushed into iterEnv.
		/// </summary>
		private EnvItem tryResolveItem(GroupItem item, 
					       QueryEnv env, 
					       EntityRef detailType) {
			// Expression
			if (item.isExpr()) {
				ValueExpr expr = item.asExpr();
				DataType type = TypeChecker.resolveType(expr, env, er);
				bool isList = TypeChecker.checkIsList(expr, env, er);
				return EnvItem.mkValue(type, isList, EntityRefOption.createEntity(detailType));
			}
			
			// Reference
			else if (item.isEntity()) {
				// When the link path is non-empty only its last link decides the type; when it is
				// empty, ref (0, 0) resolves to the iterated entity itself.
				LinkExpr expr = LinkExpr.create(EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("")), item.asEntity());
				return this.tryResolveGroupItem(expr, env);
			}

			// Uh-oh
			else {
				throw Err.errM(item);
			}
		}

		private EnvItem tryResolveGroupItem(LinkExpr expr,
						    QueryEnv env) {
			EntityType ent = this.tryResolveLinkExpr(env, expr);
			return (ent == null) ? null : EnvItem.createEntity(ent);
		}

		/// <summary>
		/// Resolves the domain's entity type and makes it the main item of a new entry with no
		/// group items and no group env; an unresolved domain gives null.
		/// </summary>
		public virtual EnvStackItem tryGetAppendix(QueryEnv env, 
						   ForEntity axis, 
						   EnvIdent ident) 
		{
			// Step entity
			EntityType ent = this.tryGetEntityRef(env, axis);
			if (ent == null) {
				return null;
			}

			// Scoping
			PrevElem prevElem = getPrevElem(axis);
			
			return EnvStackItem.create(EnvItem.createEntity(ent),
						   EnvItems.EMPTY,
						   ident,
						   prevElem,
						   null);
		}

		private EntityType tryGetEntityRef(QueryEnv env, ForEntity axis) {
			return tryResolveDomain(axis.getDomain(), env);
		}

		/*
		 * Extending env with filter
		 */

		public virtual QueryEnv tryExtendFilterEnv(QueryEnv env,
							   DomainExpr expr,
							   EnvIdent ident) {
			// A constant true condition lets filters reuse the iteration path unchanged.
			return tryExtendEnv(env,
					    ForEntity.create(expr, ValueExprWithText.create("", ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())))), //Ugly hack
					    ident);
		}

		/*
		 * Resolving
		 */
		
		public virtual EntityType tryResolveDomain(DomainExpr expr, 
							   QueryEnv env)
		{
			// All
			if (expr.isAll()) {
				// Only link domains consult the env or can give null; All and Where yield their
				// named entity, a user function's name is used as an entity name, and none of
				// these is iterated.
				return EntityType.create(EntityRefOption.createEntity(expr.asAll()), false);
			}

			// Link
			else if (expr.isLink()) {
				return this.tryResolveLinkExpr(env, expr.asLink());
			}

			// Filter
			else if (expr.isWhere()) {
				return EntityType.create(EntityRefOption.createEntity(expr.asWhere().getEntity()), false);
			}

			// User function
			else if (expr.isUserFunct()) {
				return EntityType.create(EntityRefOption.createEntity(EntityRef.create(expr.asUserFunct().getName().getFn())), false);
			}
			
			// Uh-oh
			else {
				throw Err.err();
			}			
		}

		/// <summary>
		/// A non-empty link path is typed by its last link alone; an empty path falls back to the
		/// env ref.
		/// </summary>
		private EntityType tryResolveLinkExpr(QueryEnv env, 
						      LinkExpr le)
		{
			// Path
			LinkPath path = le.getLinkPath();
			if (path.size() > 0) {
				return this.tryGetLinkTarget(path.get(path.size() - 1)); 
			}

			// Ref
			else {
				return tryResolveEntityRef(le.getEnvRef(), env);
			}
		}

		/// <summary>
		/// Forward links go to the relationship's target entity, backward links to its source.
		/// Iterating is allowed only when source and target are the same entity: a relationship
		/// from A to A may be iterated, while A to B with iterate set gives null. The result is
		/// marked iterated exactly when the link is.
		/// </summary>
		private EntityType tryGetLinkTarget(RelLink link) {
			
			// Find rel
			Relationship rel = RelLinkHelper.tryGetRelationship(link, er.getRels());
			if (rel == null) return null;

			// Find dest
			EntityRef ent = link.getForward() ? rel.getEntTo() : rel.getEntFrom();

			// Check that this type of iteration is legal from this direction
			if (link.getIterate() && !rel.getEntFrom().eq(rel.getEntTo())) {
				return null;
			}

			// Return type
			return EntityType.create(EntityRefOption.createEntity(ent), link.getIterate());
		}
		
		/*
		 * Resolving attrs
		 */

		public virtual EntityType tryResolveAttrEntity(AttrValueExpr expr, 
							       QueryEnv env) {
			// The attribute's host is found like a link expression: the last link of the path, or
			// the env ref when the path is empty.
			LinkPath path = expr.getLinkPath();
			if (path.size() == 0) {
				return tryResolveEntityRef(expr.getEnvRef(), env);
			}
			else {
				return this.tryGetLinkTarget(path.get(path.size() - 1));
			}
		}

		/// <summary>
		/// Gives null at each step: an unresolved entity, a type that does not reduce to a plain
		/// EntityRef, an entity name absent from the schema, or an unknown attribute key.
		/// </summary>
		public virtual FieldAttrType tryResolveAttrType(AttrValueExpr expr, QueryEnv env) {
			// Try to figure out which entity we need to look in
			EntityType type = this.tryResolveAttrEntity(expr, env);
			if (type == null) return null;

			// Normalize to not have a ref
			EntityRef ent = EntityRefHelpers.tryGetEntity(type);
			if (ent == null) return null;

			// Get attr
			elmevio.odl.intf.types.erschema.Entity eEnt = er.getEntities().tryGet(ent.getEntityName());
			if (eEnt == null) return null;
			return eEnt.getAttr().tryGet(expr.getAttrRef().getKey());
		}

		/// <summary>
		/// Standalone env whose only entry is the given entity at stack index 0, with empty
		/// parameter tables.
		/// </summary>
		public static QueryEnv mkEntityEnv(EnvIdent ident, EntityRef ent, bool iterate) {
			return QueryEnv.create(EnvStack.EMPTY.add(EnvStackItem.create(EnvItem.createEntity(EntityType.create(EntityRefOption.createEntity(ent), iterate)), EnvItems.EMPTY, ident, PrevElem.createNone(), null)), RSQueryParams.EMPTY, RSQueryValueParams.EMPTY);
		}

		/// <summary>
		/// Static counterpart of append: pushes a plain entity entry with no scoping and no group
		/// env.
		/// </summary>
		public static QueryEnv pushEntity(QueryEnv env, EntityType ent, EnvIdent ident) {
			EnvStackItem item = EnvStackItem.create(EnvItem.createEntity(ent), EnvItems.EMPTY, ident, PrevElem.createNone(), null);
			return env.setStack(env.getStack().insert(0, item));
		}

		/// <summary>
		/// Parameter refs have no stack position to cut at, so they give null.
		/// </summary>
		public virtual QueryEnv tryCutEnv(QueryEnv env, EnvRef @ref) {
			EnvRefKind gRef = @ref.getRef();

			// Params
			if (gRef.isParam()) {
				return null;
			}

			// Locals
			else if (gRef.isLocal()) {
				return env.setStack(this.cut(env.getStack(), 
							      gRef.asLocal().getStackIx()));
			}

			// Uh-oh
			else
			{
				throw Err.errM(gRef);
			}
		}
		
		/// <summary>
		/// Keeps the entries from pos to the end in order, dropping the pos newest ones so the
		/// referenced entry becomes index 0; for [a, b, c] and pos 1 the result is [b, c], and a
		/// pos at or past the size gives an empty stack.
		/// </summary>
		private EnvStack cut(EnvStack stack, int pos) {
			EnvStack res = EnvStack.EMPTY;
			for (int i = stack.size(), j = pos; j < i; ++j) {
				res = res.add(stack.get(j));
			}
			return res;
		}
	}
}
