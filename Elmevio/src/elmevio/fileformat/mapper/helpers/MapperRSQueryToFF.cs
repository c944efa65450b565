/*
 * Converts query trees from the elmevio.odl.intf.types.query model into the same-named file-format
 * types in elmevio.fileformat.types.query, with one recursive map overload for each node type. A
 * variant node is handled by testing its isX predicates in a fixed order and rebuilding it with
 * the matching createX factory; a kind that matches none of them throws Err.errM with the node. A
 * list node is rebuilt from the target's EMPTY value, and each item's add or put result is
 * assigned back to the accumulator. Schema references, data values, operators and aggregations are
 * handed to MapperErschemaToFF, MapperOdlToFF and MapperRSQueryToFFHelper. Apart from the
 * read-only DUMB_FORENTITY, no state is shared, so calls can come in any order.
 */
using ocean.common;
using elmevio.fileformat.types.query;




namespace elmevio.fileformat.mapper.helpers
{
public class MapperRSQueryToFF
{

	
	public static EnvRef map(elmevio.odl.intf.types.query.EnvRef e)
	{
		// The reference kind goes through the private EnvRefKind overload below, and the type goes
		// through MapperErschemaToFF.
		EnvRef Result = EnvRef.create(map(e.getRef()), MapperErschemaToFF.map(e.getType()));
		
		return Result;
	} //map
	
	
	/// <summary>
	/// A parameter reference keeps its asParam payload unchanged. A local reference is rebuilt from
	/// its stack and item indices by the LocalEnvRef overload. Any other kind throws.
	/// </summary>
	private static EnvRefKind map(elmevio.odl.intf.types.query.EnvRefKind e)
	{
		EnvRefKind Result;
		
		if (e.isParam()) {
			Result = EnvRefKind.createParam(e.asParam());
		} else if (e.isLocal()) {
			Result = EnvRefKind.createLocalExt(map(e.asLocal()));
		} else {
			throw Err.errM(e);
		}
		
		return Result;
	} //map
	
	
	/// <summary>
	/// The aggregate form is tested before the simple form. Both forms recurse into this class: the
	/// aggregate into the AggrLinkPath overload, the simple one into the matching overload for its
	/// payload.
	/// </summary>
	public static ScalarLinkPath map(elmevio.odl.intf.types.query.ScalarLinkPath s)
	{
		ScalarLinkPath Result;
		
		if (s.isAggr()) {
			Result = ScalarLinkPath.createAggr(map(s.asAggr()));
		} else if (s.isSimple()) {
			Result = ScalarLinkPath.createSimple(map(s.asSimple()));
		} else {
			throw Err.errM(s);
		}
		
		return Result;
	} //map
	
	
	private static AggrLinkPath map(elmevio.odl.intf.types.query.AggrLinkPath a)
	{
		// The link path goes through the public LinkPath overload. Only the aggregation kind is
		// delegated to MapperRSQueryToFFHelper.
		AggrLinkPath Result = AggrLinkPath.create(map(a.getLinkPath()), MapperRSQueryToFFHelper.map(a.getAggrKind()));
		
		return Result;
	} //map
	
	
	public static RSQueryVarRef map(elmevio.odl.intf.types.query.RSQueryVarRef r)
	{
		// Wraps the one mapped expression and nothing else; RSQueryBaseRef below is built the same
		// way.
		RSQueryVarRef Result = RSQueryVarRef.create(map(r.getExpr()));
		
		return Result;
	} //map
	
	
	public static RSQueryBaseRef map(elmevio.odl.intf.types.query.RSQueryBaseRef r)
	{
		RSQueryBaseRef Result = RSQueryBaseRef.create(map(r.getExpr()));
		
		return Result;
	} //map


	public static RSQueryValueParams map(elmevio.odl.intf.types.query.RSQueryValueParams r)
	{
		RSQueryValueParams Result = RSQueryValueParams.EMPTY;
		
		// Null entries are skipped rather than mapped. Keys are copied as they are, and values go
		// through MapperOdlToFF. For example, entries (a, x), null, (b, y) give EMPTY.put(a,
		// x').put(b, y').
		foreach (elmevio.odl.intf.types.query.RSQueryValueParams.Entry entry in r.getAll()) {
			if (entry != null) {
				Result = Result.put(entry.key, MapperOdlToFF.map(entry.value));
			}
		}
		
		return Result;
	} //map


	public static RSQueryArgs map(elmevio.odl.intf.types.query.RSQueryArgs a)
	{
		RSQueryArgs Result = RSQueryArgs.EMPTY;
		// The indexed loop keeps argument order. A source with size 0 yields RSQueryArgs.EMPTY.
		for (int ix = 0; ix < a.size(); ix++) {
			Result = Result.add(map(a.get(ix)));
		}
		
		return Result;
	} //map
	
	
	private static RSQueryArg map(elmevio.odl.intf.types.query.RSQueryArg r)
	{
		// The argument name is copied unchanged; only the value is converted.
		RSQueryArg Result = RSQueryArg.create(r.getName(), map(r.getValue()));
		
		return Result;
	} //map
	
	
	private static RSQueryArgValue map(elmevio.odl.intf.types.query.RSQueryArgValue a)
	{
		RSQueryArgValue Result;
		
		// A none argument maps to RSQueryArgValue.EMPTY. A value argument whose array has size 0
		// produces that same EMPTY value, so the two cases look alike after mapping.
		if (a.isNone()) {
			Result = RSQueryArgValue.EMPTY;
		} else if (a.isValue()) {
			RSQueryArgValue v = RSQueryArgValue.EMPTY;
			elmevio.odl.intf.types.datatypes.DataValueArray vs = a.asValue();
			for (int ix = 0; ix < vs.size(); ix++) {
				// Each data value is passed to add as it is, without a MapperOdlToFF call.
				v = v.add(vs.get(ix));
			}
			Result = v;
		} else {
			throw Err.errM(a);
		}
		
		return Result;
	} //map
	
	
	public static DataLimit tryMap(elmevio.odl.intf.types.query.DataLimit sOrNull)
	{
		DataLimit Result;
		
		// Null stands for an absent limit and stays null. Any other value goes through the private
		// overload, which throws on an unknown kind.
		if (sOrNull == null) {
			Result = null;
		} else {
			Result = map(sOrNull);
		}
		
		return Result;
	} //tryMap
	
	
	private static DataLimit map(elmevio.odl.intf.types.query.DataLimit d)
	{
		DataLimit Result;
		
		// Fetch-all is tested before row limit. The row limit value is passed on unchanged.
		if (d.isFetchAll()) {
			Result = DataLimit.createFetchAll();
		} else if (d.isRowLimit()) {
			Result = DataLimit.createRowLimit(d.asRowLimit());
		} else {
			throw Err.errM(d);
		}
		
		return Result;
	} //map
	
	
	private static OrderedForExpr map(elmevio.odl.intf.types.query.OrderedForExpr o)
	{
		OrderedForExpr Result = OrderedForExpr.create(map(o.getIter()), map(o.getSortOrder()));
		
		return Result;
	} //map
	
	
	private static SortOrder map(elmevio.odl.intf.types.query.SortOrder a)
	{
		SortOrder Result = SortOrder.EMPTY;
		for (int ix = 0; ix < a.size(); ix++) {
			Result = Result.add(map(a.get(ix)));
		}
		
		return Result;
	} //map
	
	
	private static OrderExpr map(elmevio.odl.intf.types.query.OrderExpr o)
	{
		OrderExpr Result = OrderExpr.create(map(o.getExpr()), o.getAscending());
		
		return Result;
	} //map

	
	public static ForExpr tryMap(elmevio.odl.intf.types.query.ForExpr sOrNull)
	{
		ForExpr Result;
		
		if (sOrNull == null) {
			Result = null;
		} else {
			Result = map(sOrNull);
		}
		
		return Result;
	} //tryMap
	
	
	public static ForExpr map(elmevio.odl.intf.types.query.ForExpr f)
	{
		ForExpr Result;
		
		// Five kinds are recognised here. The error kind becomes a payload-free error node instead
		// of throwing; only a kind outside all five throws.
		if (f.isForEntity()) {
			Result = ForExpr.createForEntity(map(f.asForEntity()));
		} else if (f.isForJoin()) {
			Result = ForExpr.createForJoin(map(f.asForJoin()));
		} else if (f.isGroupBy()) {
			Result = ForExpr.createGroupBy(map(f.asGroupBy()));
		} else if (f.isIterGroup()) {
			Result = ForExpr.createIterGroupExt(map(f.asIterGroup()));
		} else if (f.isError()) {
			Result = ForExpr.createError();
		} else {
			throw Err.errM(f);
		}
		
		return Result;
	} //map
	
	
	private static ForEntities map(elmevio.odl.intf.types.query.ForEntities a)
	{
		ForEntities Result = ForEntities.EMPTY;
		for (int ix = 0; ix < a.size(); ix++) {
			Result = Result.add(map(a.get(ix)));
		}
		
		return Result;
	} //map
	
	
	private static GroupByExpr map(elmevio.odl.intf.types.query.GroupByExpr g)
	{
		// The items are mapped first because the first item and the remainder are passed as
		// separate arguments. C# evaluates arguments left to right, so for items [k1, k2, k3],
		// get(0) yields k1 before remove(0) is called, and the remainder then holds k2 and k3. At
		// least one group item is expected for get(0).
		GroupItems    items = map(g.getGroupItems());
		
		// DUMB_FORENTITY is mapped afresh on every call, through the same ForEntity overload as
		// real entities.
		GroupByExpr Result = GroupByExpr.create(map(DUMB_FORENTITY), map(g.getIter()), items.get(0), items.remove(0), map(g.getFilter()));
		
		return Result;
	} //map

	
	private static GroupByForExpr tryMap(elmevio.odl.intf.types.query.GroupByForExpr exprOrNull)
	{
		GroupByForExpr Result = exprOrNull == null ? null : map(exprOrNull);
		
		return Result;
	} //tryMap
	
	
	private static GroupByForExpr map(elmevio.odl.intf.types.query.GroupByForExpr expr)
	{
		GroupByForExpr Result;
		
		// Only the for-entity and iter-group kinds are accepted here. Any other kind, including a
		// join, throws.
		if (expr.isForEntity()) {
			Result = GroupByForExpr.createForEntity(map(expr.asForEntity()));
		} else if (expr.isIterGroup()) {
			Result = GroupByForExpr.createIterGroupExt(map(expr.asIterGroup()));
		} else {
			throw Err.errM(expr);
		}
		
		return Result;
	} //map
	
	
	private static IterGroupExpr map(elmevio.odl.intf.types.query.IterGroupExpr expr)
	{
		// The group reference is copied unchanged; only the filter is mapped.
		IterGroupExpr Result = IterGroupExpr.create(expr.getRef(), map(expr.getFilter()));
		
		return Result;
	} //map
	
	
	private static GroupItems map(elmevio.odl.intf.types.query.GroupItems items)
	{
		GroupItems Result = GroupItems.EMPTY;
		for (int ix = 0; ix < items.size(); ix++) {
			Result = Result.add(map(items.get(ix)));
		}
		
		return Result;
	} //map
	
	
	private static GroupItem map(elmevio.odl.intf.types.query.GroupItem g)
	{
		GroupItem Result;
		
		// An expression item and an entity item each recurse into the overload for their payload.
		// Any other kind throws.
		if (g.isExpr()) {
			Result = GroupItem.createExpr(map(g.asExpr()));
		} else if (g.isEntity()) {
			Result = GroupItem.createEntity(map(g.asEntity()));
		} else {
			throw Err.errM(g);
		}
		
		return Result;
	} //map
	
	
	/// <summary>
	/// Shared by the aggregate path, link expression and ident expression mappings. Step order is
	/// preserved, and an empty path stays LinkPath.EMPTY.
	/// </summary>
	public static LinkPath map(elmevio.odl.intf.types.query.LinkPath a)
	{
		LinkPath Result = LinkPath.EMPTY;
		for (int ix = 0; ix < a.size(); ix++) {
			Result = Result.add(map(a.get(ix)));
		}
		
		return Result;
	} //map
	
	
	public static RelLink map(elmevio.odl.intf.types.query.RelLink r)
	{
		// The forward and iterate flags are copied unchanged. The relation reference goes through
		// MapperErschemaToFF.map, while the user-defined relation goes through
		// MapperErschemaToFF.tryMap.
		RelLink Result = RelLink.create(MapperErschemaToFF.map(r.getRelRef()), r.getForward(), MapperErschemaToFF.tryMap(r.tryGetUserDefRel()), r.getIterate());
		
		return Result;
	} //map
	
	
	private static ForEntity map(elmevio.odl.intf.types.query.ForEntity f)
	{
		// The domain is rebuilt with the DomainExpr dispatcher, and the filter with the
		// text-carrying expression overload.
		ForEntity Result = ForEntity.create(map(f.getDomain()), map(f.getFilter()));
		
		return Result;
	} //map
	
	
	private static DomainExpr map(elmevio.odl.intf.types.query.DomainExpr d)
	{
		DomainExpr Result;
		
		// The four domain kinds are tested in this order: link, all, where, user function. The all
		// kind only needs a schema mapping; the others recurse.
		if (d.isLink()) {
			Result = DomainExpr.createLink(map(d.asLink()));
		} else if (d.isAll()) {
			Result = DomainExpr.createAll(MapperErschemaToFF.map(d.asAll()));
		} else if (d.isWhere()) {
			Result = DomainExpr.createWhere(map(d.asWhere()));
		} else if (d.isUserFunct()) {
			Result = DomainExpr.createUserFunct(map(d.asUserFunct()));
		} else {
			throw Err.errM(d);
		}
		
		return Result;
	} //map
	
	
	private static LinkExpr map(elmevio.odl.intf.types.query.LinkExpr l)
	{
		LinkExpr Result = LinkExpr.create(map(l.getEnvRef()), map(l.getLinkPath()));
		
		return Result;
	} //map
	
	
	private static WhereDomain map(elmevio.odl.intf.types.query.WhereDomain w)
	{
		WhereDomain Result = WhereDomain.create(MapperErschemaToFF.map(w.getEntity()), map(w.getCondition()));
		
		return Result;
	} //map
	
	
	private static UserFunct map(elmevio.odl.intf.types.query.UserFunct u)
	{
		UserFunct Result = UserFunct.create(MapperErschemaToFF.map(u.getName()), map(u.getArgs()));
		
		return Result;
	} //map
	
	
	private static ValueExprWithText map(elmevio.odl.intf.types.query.ValueExprWithText v)
	{
		// The source text is copied verbatim next to the mapped expression tree, so both stay
		// available in the file format.
		ValueExprWithText Result = ValueExprWithText.create(v.getText(), map(v.getExpr()));
		
		return Result;
	} //map
	
	
	/// <summary>
	/// Order is preserved, and a source with size 0 yields ValueExprs.EMPTY.
	/// </summary>
	public static ValueExprs map(elmevio.odl.intf.types.query.ValueExprs a)
	{
		ValueExprs Result = ValueExprs.EMPTY;
		for (int ix = 0; ix < a.size(); ix++) {
			Result = Result.add(map(a.get(ix)));
		}
		
		return Result;
	} //map
	
	
	public static IdentExpr map(elmevio.odl.intf.types.query.IdentExpr expr)
	{
		// Built from the same two parts as LinkExpr: an environment reference and a link path.
		IdentExpr Result = IdentExpr.create(map(expr.getEnvRef()), map(expr.getLinkPath()));
		
		return Result;
	} //map
	
	
	/// <summary>
	/// Central dispatcher that most other overloads reach through their expressions. Constants go
	/// through MapperOdlToFF, while operators, aggregations, comparisons and hierarchy nodes go
	/// through MapperRSQueryToFFHelper. Value parameters, expression references and special SQL
	/// keep their payload unchanged. Parentheses, exists, count and for expressions recurse into
	/// this class. Each WithRef variant is tested after its plain counterpart.
	/// </summary>
	public static ValueExpr map(elmevio.odl.intf.types.query.ValueExpr v)
	{
		ValueExpr Result;
		
		if (v.isConstVal()) {
			Result = ValueExpr.createConstVal(MapperOdlToFF.map(v.asConstVal()));
		} else if (v.isParentheses()) {
			Result = ValueExpr.createParentheses(map(v.asParentheses()));
		} else if (v.isValueParam()) {
			Result = ValueExpr.createValueParam(v.asValueParam());
		} else if (v.isUnary()) {
			Result = ValueExpr.createUnary(MapperRSQueryToFFHelper.map(v.asUnary()));
		} else if (v.isBinaryExpr()) {
			Result = ValueExpr.createBinaryExpr(MapperRSQueryToFFHelper.map(v.asBinaryExpr()));
		} else if (v.isMultiExpr()) {
			Result = ValueExpr.createMultiExpr(MapperRSQueryToFFHelper.map(v.asMultiExpr()));
		} else if (v.isAttribute()) {
			Result = ValueExpr.createAttribute(MapperRSQueryToFFHelper.map(v.asAttribute()));
		} else if (v.isValueRef()) {
			Result = ValueExpr.createValueRefExt(map(v.asValueRef()));
		} else if (v.isAggregation()) {
			Result = ValueExpr.createAggregation(MapperRSQueryToFFHelper.map(v.asAggregation()));
		} else if (v.isCmpMany()) {
			Result = ValueExpr.createCmpMany(MapperRSQueryToFFHelper.map(v.asCmpMany()));
		} else if (v.isExists()) {
			Result = ValueExpr.createExists(map(v.asExists()));
		} else if (v.isCount()) {
			Result = ValueExpr.createCount(map(v.asCount()));
		} else if (v.isExprRef()) {
			Result = ValueExpr.createExprRef(v.asExprRef());
		} else if (v.isError()) {
			// As in ForExpr, an error node is carried over as an error node rather than raising.
			Result = ValueExpr.createError();
		} else if (v.isSpecialSql()) {
			Result = ValueExpr.createSpecialSql(v.asSpecialSql());
		} else if (v.isForExpr()) {
			Result = ValueExpr.createForExpr(map(v.asForExpr()));
		} else if (v.isAggregationWithRef()) {
			Result = ValueExpr.createAggregationWithRef(MapperRSQueryToFFHelper.map(v.asAggregationWithRef()));
		} else if (v.isCmpManyWithRef()) {
			Result = ValueExpr.createCmpManyWithRef(MapperRSQueryToFFHelper.map(v.asCmpManyWithRef()));
		} else if (v.isExistsWithRef()) {
			Result = ValueExpr.createExistsWithRef(MapperRSQueryToFFHelper.map(v.asExistsWithRef()));
		} else if (v.isCountWithRef()) {
			Result = ValueExpr.createCountWithRef(MapperRSQueryToFFHelper.map(v.asCountWithRef()));
		} else if (v.isHierarchyExpr()) {
			Result = ValueExpr.createHierarchyExpr(MapperRSQueryToFFHelper.map(v.asHierarchyExpr()));
		} else {
			throw Err.errM(v);
		}
		
		return Result;
	} //map

	
	private static LocalEnvRef map(elmevio.odl.intf.types.query.LocalEnvRef r)
	{
		// The two indices are copied as they are, with no range check.
		LocalEnvRef Result = LocalEnvRef.create(r.getStackIx(), r.getItemIx());
		
		return Result;
	} //map
	
	/// <summary>
	/// Every mapping member is static, so an instance holds no state.
	/// </summary>
	public MapperRSQueryToFF()
	{
	} //MapperRSQueryToFF
	
	/// <summary>
	/// Passed through map(ForEntity) by every GroupByExpr mapping: a placeholder iteration over
	/// every row of no entity, since the real one is written as the group's iterExt.
	/// </summary>
	public static readonly elmevio.odl.intf.types.query.ForEntity DUMB_FORENTITY = elmevio.odl.intf.types.query.ForEntity.create(
		elmevio.odl.intf.types.query.DomainExpr.createAll(elmevio.odl.intf.types.erschema.EntityRef.create("")),
		elmevio.odl.intf.types.query.ValueExprWithText.create("true", elmevio.odl.intf.types.query.ValueExpr.createConstVal(
			elmevio.odl.intf.types.datatypes.TypedValue.create("true", elmevio.odl.intf.types.datatypes.DataType.createBoolean()))));
} //MapperRSQueryToFF


} //elmevio.fileformat.mapper.helpers
