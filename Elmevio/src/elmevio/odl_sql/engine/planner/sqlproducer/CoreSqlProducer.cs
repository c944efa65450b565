/*
 * Translates one planner Core, with its nested subcores, aggregate extensions, linked and
 * parameter tables, and table functions, into an SqlCore whose FROM, WHERE and GROUP BY are built
 * up step by step. The static toSql is the entry point; the private toSql walks the core's table
 * sources and folds each one into an immutable JoinCond (FROM list plus WHERE predicates). Nested
 * parts are turned into derived tables by calling toSql recursively. Each step passes along a
 * Cores stack extended with the current core, and getCore uses that stack to resolve link
 * references relative to its end.
 */
using elmevio.odl_sql.common;
using elmevio.odl_sql.engine.planner.common;
using elmevio.odl_sql.engine.planner.types;
using elmevio.odl_sql.sql.types;
using ocean.common;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl_sql.engine.planner.sqlproducer {

public class CoreSqlProducer {

	/// <summary>
	/// Schema model consulted for table, function, relation and primary-key mappings; it and
	/// isOracle are passed unchanged to every SqlProducer and CoreHelpers call.
	/// </summary>
	private readonly ODDL oddl;
	private readonly bool isOracle;

	private CoreSqlProducer(ODDL oddl, bool isOracle) {
		this.oddl = oddl;
		this.isOracle = isOracle;
	}

	/// <summary>
	/// Builds a producer for this one call and delegates; list becomes the SELECT list of the
	/// returned core unchanged.
	/// </summary>
	public static SqlCore toSql(ODDL oddl, SelectList list, Core core,
			Cores cs, bool isOracle) {
		CoreSqlProducer me = new CoreSqlProducer(oddl, isOracle);
		return me.toSql(list, core, cs);
	}

	/// <summary>
	/// Starts from an empty FROM and WHERE. The subcore derived table is added first, then each
	/// table source in declaration order, so later joins attach to the sources accumulated so far.
	/// Filters are added last.
	/// </summary>
	private SqlCore toSql(SelectList list, Core core, Cores cs) {
	JoinCond join = JoinCond.create(FromList.createEmpty(),
		PredicateList.EMPTY);

	// The subcore is handled here, before the table loop, which is why the loop skips subcore
	// sources.
	if (core.tryGetSubcore() != null) {
	    join = addSubcore(join, core.tryGetSubcore(),cs);
	}
	for (int i = 0; i < core.getTables().size(); i++) {
	    CTable table = core.getTables().get(i);
	    CTableSource src = table.getSource();
	    // Every db table and function argument is converted with cs.add(core), so expressions can
	    // refer to this core's tables.
	    if (src.isDbTable()) {
		    join = addDbTable(join, src.asDbTable(), table.getKey(), cs.add(core));
	    } else if (src.isSubcore()) {
		continue;
	    } else if (src.isFunction()) {
		    join = addDbFunction(join, src.asFunction(), cs.add(core));
	    } else if (src.isAggrExt()) {
		    // An aggregate-extension source stores an index into core.getAggrExts(); -1 means
		    // there is nothing to join.
		    int index = src.asAggrExt();
		    if (index != -1)
		    	join = addAggrExt(join, core.getAggrExts().get(index), core, cs);
	    } else
		throw Err.errM(src);
	}

	// Starts from the join's WHERE so that conditions moved there by addTSWithJoin (first source
	// with a join condition) are kept.
	PredicateList where = join.getWhere();
	for (int i = 0; i < core.getFilters().size(); i++) {
	    CExpr filter = core.getFilters().get(i);
	    SqlExpr fltr;
	    fltr = (SqlProducer.toSqlExpr(oddl,filter,cs.add(core),isOracle));
	    where = where.add(SQL.mkPredicate(fltr));
	}

	GroupByClause groupBy = null;
	// A grouped core gets GROUP BY only if some select item qualifies as a group expression; if
	// none does, the clause stays null.
	if (core.getIsGroupped()) {
	    SqlExprs groupList = getGroupByList(list);
	    if (groupList.size() > 0) {
		groupBy = GroupByClause.create(groupList, null);
	    }
	}

	// The HAVING slot is always null here; callers such as addAggrExt may still replace the GROUP
	// BY afterwards.
	return SqlCore.create(list, toFromClause(join.getFrom()),where,null, groupBy);
    }

	/// <summary>
	/// Collects, in select-list order, the expressions GroupListGetter accepts from each select
	/// item; the other items are left out.
	/// </summary>
	private SqlExprs getGroupByList(SelectList list) {
	SqlExprs grExprs = SqlExprs.EMPTY;

	int size = list.size();
	for (int i = 0; i < size; i++) {
	    SelectItem item = list.get(i);
	    SqlExpr expr = GroupListGetter.tryAsGroupExpr(item);
	    if (expr != null) {
		grExprs = grExprs.add(expr);
	    }
	}
	return grExprs;

    }

    /// <summary>
    /// Only an empty FROM or a single (possibly nested join) table source can occur, because addTS
    /// and addTSWithJoin always fold new sources into one.
    /// </summary>
    private FromClause toFromClause(FromList from) {
	if (from.isEmpty()) {
	    return FromClause.EMPTY;
	} else if (from.isTableSource()) {
	    TableSource ts = from.asTableSource();
	    return FromClause.EMPTY.add(ts);
	} else {
	    throw Err.errM(from);
	}
    }

	/// <summary>
	/// Turns an aggregate extension into a grouped derived table that is joined back on its
	/// signature. The inner SELECT holds the signature expressions aliased c0, c1, … followed by
	/// the aggregate columns. Each outer signature value must equal its cN column, or both must be
	/// null, and the join is a left outer join, so outer rows with no aggregate group are kept.
	/// </summary>
	private JoinCond addAggrExt(JoinCond join, CoreAggrExt ext, Core core, Cores cs) {

	// Signature items are evaluated inside the extension's own core, because they become the inner
	// select and group-by list.
	SelectList grExprs = CoreHelpers.getSigItems(oddl,ext.getSig(),ext.getCore(),cs,isOracle,false);
	for (int i = 0; i < grExprs.size(); i++) {
		// Renames by position, so the first signature item becomes c0, the second c1, and so on.
		// The join conditions below look these aliases up again.
		grExprs = grExprs.put(i,SelectItem.mkColAlias("c" + i,
	            getColumnItem(grExprs.get(i))));
	}

	// Built before the aggregate columns are appended, so only signature expressions are grouped
	// on.
	SqlExprs gbExprs = SqlExprs.EMPTY;
	for (int i = 0; i < grExprs.size(); i++) {
	    gbExprs = gbExprs.add(getExpr(grExprs.get(i)));
	}

	SelectList selList = getSelectList(ext,cs);
	grExprs = grExprs.concat(selList);

	string tAlias = ext.getTableAlias();
	// The recursive toSql may already have set a GROUP BY if the extension core is grouped; a
	// non-empty signature list replaces it.
	SqlCore innerCore = toSql(grExprs,ext.getCore(),cs);
	// group by
	if (gbExprs.size() > 0)
	    innerCore = innerCore.setGroupBy(GroupByClause.create(gbExprs, null));

	PredicateList conds = PredicateList.EMPTY;
	// The same signature evaluated in the outer core. It is expected to have as many items as the
	// inner list, so position i pairs with alias ci in grExprs.
	SelectList sigItems = CoreHelpers.getSigItems(oddl,ext.getSig(),core,cs,isOracle,false);

	for (int i = 0; i < sigItems.size(); i++) {
	    conds = conds.add(mkEqualsOrNulls(getExpr(sigItems.get(i)),SQL
		    .mkColumn(getColAlias(grExprs.get(i)), tAlias)));
	}

	// With an empty signature there are no conditions, and addJoin cross joins the single
	// aggregate row instead.
	return addJoin(join, conds, innerCore, tAlias, false);
    }

    /// <summary>
    /// Builds (a = b) OR (a IS NULL AND b IS NULL), so two null keys still match, which plain SQL
    /// equality would not do.
    /// </summary>
    private Predicate mkEqualsOrNulls(SqlExpr expr1, SqlExpr expr2) {
	Predicate res = SQL.mkOr(SQL.mkEquals(expr1, expr2), SQL
		.mkAnd(SQL.mkIsNullPredicate(expr1), SQL
			.mkIsNullPredicate(expr2)));
	return res;
    }

	/// <summary>
	/// One aliased column per aggregate expression, each converted within the extension's core.
	/// </summary>
	private SelectList getSelectList(CoreAggrExt ext, Cores cs) {
	SelectList sl = SelectList.EMPTY;
	CAggrExpr aggrExpr;
	ColumnItem colItem;
	
	int size2 = ext.getAggrExpr().size();
	for (int i = 0; i < size2; i++) {

	    aggrExpr = ext.getAggrExpr().get(i);
	    colItem = getSqlColumnItem(
		    aggrExpr.getBody(), cs,
		    ext.getCore());
	    sl = sl.add(SelectItem.mkColAlias(aggrExpr.getColAlias(), colItem));
	}
	return sl;

    }

    /// <summary>
    /// A normal body becomes an aggregate function over the converted expression; a count body
    /// becomes a row count. Any other body kind raises an error.
    /// </summary>
    private ColumnItem getSqlColumnItem(CAggrExprBody body, Cores cs, Core aggrCore) {
	if (body.isNormal()) {
	    NormalCAggrExpr e = body.asNormal();
	    SqlExpr expr = SqlProducer.toSqlExpr(oddl,e.getExpr(),cs.add(aggrCore),isOracle);
	    SqlAggrKind op = CoreHelpers.getSqlAggrKind(e.getAggrOp());
	    return ColumnItem.mkAggrExpr(expr, op);
	} else if (body.isCount()) {
	    return ColumnItem.createCountRows();
	} else {
	    throw Err.errM(body);
	}
    }

    /// <summary>
    /// Accepts only plain expressions. Aggregates and row counts raise errors, because callers use
    /// the result in equality and PRIOR conditions.
    /// </summary>
    private SqlExpr getExpr(SelectItem item) {
	ColumnItem col = getColumnItem(item);
	if (col.isExpr())
	    return col.asExpr();
	else if (col.isCountRows())
	    throw ODLSqlErr.err();
	else if (col.isAggrExpr())
	    throw ODLSqlErr.err();
	else
	    throw Err.errM(col);
    }

    /// <summary>
    /// Only aliased items have a name that an outer query can reference; plain columns and star
    /// items raise errors.
    /// </summary>
    private static string getColAlias(SelectItem item) {
	if (item.isColumn())
	    throw ODLSqlErr.err();
	else if (item.isColAlias())
	    return item.asColAlias().getAlias();
	else if (item.isMatchAllStar())
	    throw ODLSqlErr.err();
	else
	    throw Err.errM(item);
    }

    /// <summary>
    /// Unwraps the column from a plain or aliased item; star items raise errors.
    /// </summary>
    private static ColumnItem getColumnItem(SelectItem item) {
	if (item.isColumn())
	    return item.asColumn();
	else if (item.isColAlias())
	    return item.asColAlias().getExpr();
	else if (item.isMatchAllStar())
	    throw ODLSqlErr.err();
	else
	    throw Err.errM(item);
    }

    /// <summary>
    /// Wraps the subcore as a derived table under its table alias. Its select list is the aliased
    /// table columns first, then the value aliases.
    /// </summary>
    private JoinCond addSubcore(JoinCond join, Subcore sc, Cores cs) {
	SelectList selectList = prepareSelectList(sc, sc.getCore(),cs);
	SqlCore subCore = toSql(selectList, sc.getCore(),cs);
	join = addTS(join, mkSubqueryTS(subCore, sc.getTableAlias()));
	return join;
    }

    private SelectList prepareSelectList(Subcore sc, Core core, Cores cs) {
	SelectList items = SelectList.EMPTY;
	items = addAliasedItems(items, core, sc.getAliases());
	items = addValueItems(items, core, sc.getValAliases(),cs);
	return items;

    }

    private SelectList addAliasedItems(SelectList items, Core core, TblColAliases aas) {
	for (int i = 0; i < aas.size(); i++) {
	    {
		TblColAlias tca = aas.get(i);
		// A fresh CoreInfo is built for every alias to find the table in this core by reference.
		TableInfo tInfo = new CoreInfo(oddl,core).getTable(
			tca.getTbl());
		SqlExpr expr = getColExpr(tInfo, tca.getCol());
		items = items.add(SelectItem.mkColAlias(tca.getAlias(), ColumnItem
			.createExpr(expr)));
	    }
	}
	return items;
    }

    /// <summary>
    /// Uses the table's SQL alias and the column's alias within that table, not the raw column
    /// names.
    /// </summary>
    private SqlExpr getColExpr(TableInfo tInfo, string col) {
	SqlExpr expr = SQL.mkColumn(tInfo.getColAlias(col), tInfo.getTableAlias()); 
	return expr;
    }

    /// <summary>
    /// Each value reference is turned into a column item by CoreHelpers in the subcore's context
    /// and exposed under its column alias.
    /// </summary>
    private SelectList addValueItems(SelectList items, Core core, ValAliases vas, Cores cs) {
	for (int i = 0; i < vas.size(); i++) {
	    ValAlias va = vas.get(i);
	    ColumnItem colItem = CoreHelpers.getSubcoreColItem(oddl, core, va
		    .getValref(),isOracle,cs);
	    items = items.add(SelectItem.mkColAlias(va.getColAlias(), colItem));
	}
	return items;
    }

	/// <summary>
	/// Wraps a complete SqlCore as SELECT … used as a derived table under tableAlias.
	/// </summary>
	private static TableSource mkSubqueryTS(SqlCore sqlCore, string tableAlias) {
	return TableSource.mkTable(TableExpr.createDerivedTable(SQL
		.mkSelectStmt(sqlCore)), tableAlias);
    }

	/// <summary>
	/// Emits a table-valued user function call: the function name, arguments typed from the
	/// declared parameters, and a kind that says whether it is a function or a procedure.
	/// </summary>
	private JoinCond addDbFunction(JoinCond join, DbFunction function, Cores cores) {
	string name = oddl.getFunctionName(function.getFunc());
	FunctionParams @params = oddl.getSqlFunct(function.getFunc()).getDef()
		.getParams();
	TableSource ts = mkTableTS(TableExpr.mkUserFunction(name, getAgrs(
		function.getArgs(), @params, cores), toFuncKind(oddl.getSqlFunct(function.getFunc()).getKind(),oddl.getSqlEnt(EntityRef.create(function.getFunc().getFn())))),function.getFunctionAlias());
	return addTS(join, ts);
    }

	/// <summary>
	/// Procedures also need the order of their returned columns, which is taken from the entity's
	/// attribute mapping; any other kind raises an error.
	/// </summary>
	private SQLFunctKind toFuncKind(FunctKind kind, EntitySQLMapping mapping) {
	if (kind.isFunc())
	    return SQLFunctKind.createFunc();
	else if (kind.isProc())
	    return SQLFunctKind.createProc(getRetColOrder(mapping
		    .getAttrs()));
	else
	    throw Err.errM(kind);
    }

	/// <summary>
	/// Places each mapping's SQL column at its ordinal position, then reads the slots back in
	/// order. For example, columns A at position 1 and B at position 0 give the order B, A.
	/// Positions must be 0-based and below the mapping count, or the array index fails. A duplicate
	/// position leaves a slot empty, and the second loop passes that empty slot to Err.errN.
	/// </summary>
	private RetColOrder getRetColOrder(AttrsSQLMapping attrs) {
	AttrSQLMapping[] mappings = attrs.getAllValues();
	string[] order = new string[mappings.Length];
	for (int i = 0; i < order.Length; i++) {
	    AttrSQLMapping mapping = mappings[i];
	    Err.errN(mapping);
	    java.lang.Integer ordPos = mapping.tryGetOrdinalPos();
	    Err.errN(ordPos);
	    order[ordPos.intValue()] = mapping.getSqlColumn();
	}
	RetColOrder res = RetColOrder.EMPTY;
	for (int i = 0; i < order.Length; i++) {
	    string ordCol = order[i];
	    Err.errN(ordCol);
	    res = res.add(ordCol);
	}
	return res;
    }

	/// <summary>
	/// Arguments are matched to parameters by position, so there must be at least as many
	/// parameters as arguments.
	/// </summary>
	private TypedSqlExprs getAgrs(CExprs args, FunctionParams @params, Cores cores) {
	TypedSqlExprs res = TypedSqlExprs.EMPTY;
	int size = args.size();
	for (int i = 0; i < size; i++) {
	    CExpr expr = args.get(i);
	    SqlExpr e = SqlProducer.toSqlExpr(oddl,expr,cores,isOracle);
	    res = res.add(TypedSqlExpr.create(e, @params.get(i).getType()));
	}
	return res;
    }

	/// <summary>
	/// Adds one database table according to its kind. An "all" table is cross joined, a parameter
	/// table becomes a one-row-guaranteed subquery, a link table is joined on its relation columns,
	/// and a "where" table is a table expression with a condition. Any other kind raises an error.
	/// </summary>
	private JoinCond addDbTable(JoinCond join, DbTable dbt, string tblRef, Cores cs) {
	string tableName = oddl.getTableDef(dbt.getEnt());
	string tableAlias = dbt.getTableAlias();
	DbTableKind kind = dbt.getKind();

	if (kind.isAll()) {
	    TableSource ts = mkTableTS(
		    TableExpr.createTableName(tableName), tableAlias);
	    join = addTS(join, ts);
	} else if (kind.isParam()) {
		join = addParamDbTableJoin(join, dbt, tableName, tableAlias, kind
		    .asParam());
	} else if (kind.isLink()) {
	    DbTableLink link = kind.asLink();
	    TableSource ts = null;
	    // An iterating link needs a hierarchical subquery instead of a direct join, so it is
	    // handled separately.
	    if (link.getLink().getIterate()) {
		join = addIterateLinkJoin(
			join, 
			link,
			dbt.getSingular(),
			dbt.getTableAlias(),
			tblRef,
			cs);
	    }
	    else
	    {
	    PredicateList joinConds = getLinkCondition(link, tblRef,cs);
	    Predicate joinCond = Predicate.createConjunction(joinConds);
	    ts = mkTableTS(TableExpr.createTableName(tableName), tableAlias);
	    // A singular link to a non-domain table may find no partner, so the join is a left outer
	    // join. Every other case uses an inner join.
	    if (dbt.getSingular() && !dbt.getDomainTable()) {
		// File .doc -> joined with Left outer join
		join = addTSWithJoin(join, ts, joinCond,
			    JoinKind.createLeftOuter());
	    } else {
		// File .doc -> INNER JOIN with the tables
		join = addTSWithJoin(join, ts, joinCond,
			JoinKind.createInnerJoin());
	    }
	    }
	} else if (kind.isWhere()) {
	    // The condition is converted with cs as given, not with the current core added.
	    TableSource ts = mkTableTS(TableExpr.mkWhereTable(tableName, 
		    		SqlProducer.toSqlExpr(oddl,kind.asWhere(),cs,isOracle)),
		    		tableAlias);
	    join = addTS(join, ts);
	} else {
	    throw Err.errM(kind);
	}
	return join;
    }

    /// <summary>
    /// Joins an iterating link through a hierarchical subquery over the hierarchy extension
    /// registered for tblRef. The subquery selects the signature columns (aliases 1..M), then the
    /// root values of the link target columns (aliases M+1..M+N), then the exported columns. The
    /// hierarchy condition is the link's equality conditions plus PRIOR signature = signature. The
    /// outer query inner joins it to the source table, matching signatures and link columns by
    /// position.
    /// </summary>
    private JoinCond addIterateLinkJoin(JoinCond join, 
    		DbTableLink link, 
    		bool singular, 
    		string tableAlias,
    		string tblRef,
    		Cores cs) {
	// link.getCore() counts back from the end of cs, while index 0 is the innermost, current core,
	// which owns tblRef.
	Core srcCore = getCore(cs,link.getCore());
	Core tgtCore = getCore(cs,0);

	CoreHierarchyExt coreHLink = CoreHelpers.getHierarchyExt(tgtCore,tblRef);

	SelectList items = CoreHelpers.getSigItems(oddl,coreHLink.getSig(),coreHLink.getCore(),cs,isOracle,false);

	// Both sides of these conditions come from the target table, because the link relates rows of
	// the same table inside the hierarchy.
	PredicateList conds = getIterateLinkCondition(link,tblRef,coreHLink.getCore());
	conds = conds.concat(getSigJoinConds(items));
	Predicate cond = Predicate.createConjunction(conds);

	// For example, with 2 signature items and 1 link condition, the aliases are numbered 1, 2 and
	// then 3.
	int alias_no = 1; // t + alias (1..M) + tg (M+1 .. M+N)

	int size = items.size();
	// Relies on getAliasedList keeping one item per input, so that size also marks where the link
	// aliases start.
	SelectList selItems = getAliasedList(coreHLink,items,alias_no,false);
	alias_no += selItems.size();

	SelectList linkItems = getTgtLinkJoinList(link, coreHLink.getCore(), tblRef);
	linkItems = getAliasedList(coreHLink,linkItems,alias_no,true);

	selItems = selItems.concat(linkItems);

	selItems = addExportedColumns(selItems,coreHLink,cs);

	// The hierarchy clause is attached after toSql, with no start condition.
	SqlCore subCore = toSql(selItems,coreHLink.getCore(),cs);
	subCore = subCore.setHierarchy(
		HierarchyClause.create(null,cond));

	PredicateList linkConds = PredicateList.EMPTY;
	// The signature is evaluated again, this time in the source core, so it can be compared with
	// the subquery's first M aliases.
	SelectList srcSelItems = CoreHelpers.getSigItems(oddl, coreHLink.getSig(), srcCore, cs, isOracle, false);
	SelectList srcLinkItems = getSrcLinkJoinList(link,cs);

	for (int i = 0; i < srcSelItems.size(); ++i) {
	    linkConds = linkConds.add(SQL.mkEquals(getExpr(srcSelItems.get(i))
		    , SQL.mkColumn(getColAlias(selItems.get(i)),tableAlias)));
	}
	
	// Link items are offset by the signature size; for example, the first link column pairs with
	// selItems index M.
	for (int i = 0; i < srcLinkItems.size(); ++i) {
	    linkConds = linkConds.add(SQL.mkEquals(getExpr(srcLinkItems.get(i))
		    , SQL.mkColumn(getColAlias(selItems.get(i+size)),tableAlias)));
	}

	return addJoin(join, linkConds, subCore, tableAlias, true);
    }

    /// <summary>
    /// Builds one equality per relation condition, with both columns resolved in the target table's
    /// info.
    /// </summary>
    private PredicateList getIterateLinkCondition(DbTableLink link, string tblRef, Core core) {
	PredicateList res = PredicateList.EMPTY;
	TableInfo dstInfo = getTgtTableInfo(core,tblRef);
	RelLink relLink = link.getLink();
	EqConds eqConds = oddl.getRelSql(relLink).getConds();

	for (int i = 0; i < eqConds.size(); ++i) {
	    res = res.add
		(preapreIterateEqJoin(eqConds.get(i),relLink,dstInfo));
	}
	return res;
    }

	/// <summary>
	/// Same as preapreEqJoin, but both sides use the same table alias, as hierarchy conditions
	/// need.
	/// </summary>
	private Predicate preapreIterateEqJoin(EqCond cond, RelLink link, TableInfo tblInfo) {
    	string srcCol = tblInfo.getColAlias(getSrcColumn(link, cond));
    	string tgtCol = tblInfo.getColAlias(getTgtColumn(link, cond));
    	string tableAlias = tblInfo.getTableAlias();
    	return SQL.mkEqJoin(tableAlias,srcCol, tableAlias, tgtCol,link.getIterate());
	}

    /// <summary>
    /// With no conditions the subquery is cross joined; otherwise it is joined with an inner or
    /// left outer join, depending on inner.
    /// </summary>
    private JoinCond addJoin(JoinCond join, PredicateList conds, SqlCore sqlCore, string tableAlias, bool inner) {
	if (conds.size() > 0) {
	    join = addTSWithJoin(join, mkSubqueryTS(sqlCore, tableAlias),
		    Predicate.createConjunction(conds),inner ? JoinKind.createInnerJoin() : JoinKind.createLeftOuter() );
	} else {
	    join = addTS(join, mkSubqueryTS(sqlCore, tableAlias));
	}
	return join;
    }

    /// <summary>
    /// Produces PRIOR e = e for each signature expression, so each hierarchy step stays within rows
    /// that have the same signature values.
    /// </summary>
    private PredicateList getSigJoinConds(SelectList sigList) {
	PredicateList conds = PredicateList.EMPTY;
	for (int i = 0; i < sigList.size(); i++) {
	    	SqlExpr expr = getExpr(sigList.get(i)); 
		conds = conds.add(
				SQL.mkEquals(
					SqlExpr.createPrior(expr),
					expr));
	    
	}
	return conds;
    }

    /// <summary>
    /// Gives each item a generated alias, numbered consecutively from alias_no. With mkRoot set,
    /// each expression is first wrapped by SQL.getRootElemExpr.
    /// </summary>
    private SelectList getAliasedList(
    		CoreHierarchyExt hExt, 
    		SelectList list, 
    		int alias_no, 
    		bool mkRoot) {
	SelectList res = SelectList.EMPTY;

	int i = 0;
	while (i < list.size()) {
	    SelectItem item = list.get(i);
	    ColumnItem expr = getColumnItem(item);
	    if (mkRoot)
	    	expr = SQL.getRootElemExpr(expr);
	    res = res.add(SelectItem.mkColAlias(
		    CoreHelpers.genAlias(hExt,alias_no), expr));
	    i++;
	    alias_no++;
	}
	return res;
    }

    /// <summary>
    /// Selects the target-side column of each relation condition from the target table, typed as
    /// strings.
    /// </summary>
    private SelectList getTgtLinkJoinList(DbTableLink link, Core core, string tgtTblRef) {
	SelectList res = SelectList.EMPTY;
	TableInfo dstInfo = new CoreInfo(oddl,core).getTable(tgtTblRef);
	RelLink relLink = link.getLink();
	EqConds eqConds = oddl.getRelSql(relLink).getConds();

	for (int i = 0; i < eqConds.size(); ++i) {
	    res = res.add
		(getLinkSelectItem(eqConds.get(i),relLink,dstInfo,false));
	}
	return res;

    }

    /// <summary>
    /// Selects the source-side column of each relation condition from the link's source table, in
    /// the same order as getTgtLinkJoinList.
    /// </summary>
    private SelectList getSrcLinkJoinList(DbTableLink link, Cores cs) {
	SelectList res = SelectList.EMPTY;
	TableInfo srcInfo = getSrcTableInfo(link,cs);
	RelLink relLink = link.getLink();
	EqConds eqConds = oddl.getRelSql(relLink).getConds();

	for (int i = 0; i < eqConds.size(); ++i) {
	    res = res.add
		(getLinkSelectItem(eqConds.get(i),relLink,srcInfo,true));
	}
	return res;

    }

    private SelectItem getLinkSelectItem(EqCond cond, 
    		RelLink relLink,
    		TableInfo tableInfo, 
    		bool src) {
	// src chooses which end of the relation condition to read. The result is always created with a
	// string data type.
	string tblCol =tableInfo.getColAlias(!src ? getTgtColumn(relLink,cond) : getSrcColumn(relLink,cond)); 
	SelectItem item = SQL.mkSelectItem(
				SQL.mkColumn(tblCol,
						tableInfo.getTableAlias()),
				DataType.createString(), isOracle,false);
	return item;
    }

    /// <summary>
    /// Appends the hierarchy extension's aliased table columns, resolved to SQL column names under
    /// the table's alias, and then its exported hierarchy expressions.
    /// </summary>
    private SelectList addExportedColumns(SelectList list, 
    		CoreHierarchyExt ext, 
    		Cores cs) {

    	string tAlias = CoreHelpers.getTableAlias(ext.getCore().getTables(),ext.getTbl());
    	TblColAliases aas = ext.getAliases();
    	int size = aas.size(); 
	for (int i = 0; i < size; i++) {
	    TblColAlias a = aas.get(i);
	    string sqlCol = CoreHelpers.findColName(
	    				ext.getCore(),a.getCol(),ext.getTbl());
	    list = list.add(SelectItem.mkColAlias(a.getAlias(),
		    ColumnItem.createExpr(SQL.mkColumn(sqlCol, tAlias))));
	}
	
	// Exported values are converted as hierarchy expressions, with the extension's core added to
	// the stack.
	ExportedHExprs ehexprs = ext.getExportedValues();
	size = ehexprs.size();
	for (int i = 0; i < size; ++i) {
	    ExportedHExpr exp = ehexprs.get(i);
	    SqlExpr sqlExpr = SqlProducer.toSqlExpr(oddl,
		    				CExpr.createHierarchy(exp.getExpr()),
		    				cs.add(ext.getCore()),isOracle);
	    ColumnItem item = ColumnItem.createExpr(sqlExpr);
	    list = list.add(SelectItem.mkColAlias(
		    exp.getColAlias(),item));
	}
	return list;
    }

    /// <summary>
    /// Builds SELECT marks FROM (SELECT 1 AS x) artT LEFT OUTER JOIN table pt ON pk = parameters
    /// AND artT.x = 1, used under tableAlias. Because the left side is a single row, the subquery
    /// yields at least one row even when no table row matches the parameters; the pt columns are
    /// then null.
    /// </summary>
    private JoinCond addParamDbTableJoin(JoinCond join, DbTable dbt, string tableName,
                                     string tableAlias, ParamIdents idents) {

        PredicateList ons = PredicateList.EMPTY;
        PKColumns pkCols = oddl.getSqlEntPk(dbt.getEnt());
        for (int i = 0; i < pkCols.size(); ++i) {
            string pkColumn = pkCols.get(i).getSqlColumn();
            // Primary-key columns are paired with parameter identifiers by position, so there must
            // be at least as many identifiers as key columns.
            ons = ons.add(SQL.mkParamJoin("pt", pkColumn, idents.get(i)));
        }
        ons = ons.add(SQL.mkEquals(SqlExpr.mkColumn(
                        "x", "artT"), SqlExpr.createConstant(
                        SqlConstant.createIntValue("1"))));

        // The one-row artificial left side, whose only column is x = 1.
        TableSource srcParam = mkTableTS(getArtParamTable("x", "1"), "artT");
        TableSource tgtTable = mkTableTS(TableExpr
                                     .createTableName(tableName), "pt");
        TableSource sub = TableSource.mkJoinedTable(srcParam, tgtTable,
                                            Predicate.createConjunction(ons),
                                            JoinKind.createLeftOuter());

        SelectList list = SelectList.EMPTY;
        Columns markCols = dbt.getMarks();
        // Primary-key columns are always selected, after the marks and without duplicates.
        markCols = addPK(markCols, pkCols);

        for (int i = 0; i < markCols.size(); i++) {
            string col = markCols.get(i);
            SqlExpr expr = SQL.mkColumn(col, "pt");
            list = list.add(SelectItem.mkColAlias(col,
                                                  ColumnItem.createExpr(expr)));
        }
        // A SELECT needs at least one column, so a constant 1 is used when there are no marks or
        // keys.
        if (list.size() == 0) {
            list = list.add(SQL.mkSelectItem(SQL.ONE_EXPR,DataType.createInteger(),isOracle,false));
        }

        SqlCore subQuery = SqlCore.create(list, FromClause.EMPTY.add(sub)
                                       , PredicateList.EMPTY, null, null);

        join = addTS(join, mkSubqueryTS(subQuery, tableAlias));
        return join;
    }

    /// <summary>
    /// Derived table for SELECT colVal AS colName, with colVal typed as an integer constant and no
    /// FROM clause.
    /// </summary>
    private TableExpr getArtParamTable(string colName, string colVal) {
    SelectList selList = SelectList.EMPTY
				.add(SelectItem.createColAlias(
								ColumnAliasItem.create(colName, ColumnItem.createExpr(SqlExpr.createConstant(SqlConstant.createIntValue(colVal)))
								)));
		return TableExpr.createDerivedTable(
				SelectStmt.create(
						QueryExpr.createSelect(
							QuerySpec.create(MultiKind.createAll(),null, selList, null, null, null, null)
						),
						null));
}

    /// <summary>
    /// Keeps the existing mark order and appends only the key columns not already present.
    /// </summary>
    private Columns addPK(Columns markCols, PKColumns pkCols) {
        for (int i = 0; i < pkCols.size(); i++) {
            if (!hasColumn(markCols, pkCols.get(i).getSqlColumn())) {
                markCols = markCols.add(pkCols.get(i).getSqlColumn());
            }
        }
        return markCols;
    }

	private bool hasColumn(Columns markCols, string sqlColumn) {
        int size = markCols.size();
        for (int i = 0; i < size; ++i) {
            // Comparison is an exact, case-sensitive string equality.
            if (markCols.get(i).Equals(sqlColumn)) return true;
        }
        return false;
    }

	/// <summary>
	/// Builds one equality per relation condition between the link's source table (in its own core)
	/// and the target table in the innermost core.
	/// </summary>
	private PredicateList getLinkCondition(DbTableLink link, string tgtTblRef, Cores cs) {
	PredicateList res = PredicateList.EMPTY;
	TableInfo srcInfo = getSrcTableInfo(link,cs);
	TableInfo dstInfo = getTgtTableInfo(getCore(cs,0),tgtTblRef);
	RelLink relLink = link.getLink();
	EqConds eqConds = oddl.getRelSql(relLink).getConds();

	for (int i = 0; i < eqConds.size(); ++i) {
	    res = res.add
		(preapreEqJoin(eqConds.get(i),relLink,srcInfo,dstInfo));
	}
	return res;
    }

    private TableInfo getTgtTableInfo(Core core, string dstTblRef) {
	TableInfo dstInfo = new CoreInfo(oddl,core).getTable(dstTblRef);
	return dstInfo;
    }

    /// <summary>
    /// Reads the source and target columns from the relation condition by direction, and qualifies
    /// each with its own table's aliases.
    /// </summary>
    private Predicate preapreEqJoin(EqCond cond, RelLink link, TableInfo srcInfo, TableInfo tgtInfo) {
    	string srcCol = srcInfo.getColAlias(getSrcColumn(link, cond));
    	string srcTableAlias = srcInfo.getTableAlias();
    	string tgtCol = tgtInfo.getColAlias(getTgtColumn(link, cond));
    	string tgtTableAlias = tgtInfo.getTableAlias();
    	return SQL.mkEqJoin(srcTableAlias,srcCol, tgtTableAlias, tgtCol,link.getIterate());
	}

    private TableInfo getSrcTableInfo(DbTableLink link, Cores cs) {
	Core srcCore = getCore(cs,link.getCore());
	TableInfo srcInfo = new CoreInfo(oddl,srcCore).getTable(link.getTbl());
	return srcInfo;
    }

    /// <summary>
    /// For a forward link the target is col2 and the source is col1; a backward link swaps them.
    /// </summary>
    private static string getTgtColumn(RelLink link1, EqCond cond) {
	string tgtCol = !link1.getForward() ? cond.getCol1() : cond.getCol2();
	return tgtCol;
    }

    private static string getSrcColumn(RelLink link1, EqCond cond) {
	string srcCol = !link1.getForward() ? cond.getCol2() : cond.getCol1();
	return srcCol;
    }

    /// <summary>
    /// Indexes from the end of the stack. For example, with 3 cores, coreRef 0 gives index 2 (the
    /// innermost) and coreRef 1 gives index 1.
    /// </summary>
    private static Core getCore(Cores cs, int coreRef) {
	return cs.get(cs.size() - 1 - coreRef);
    }


    /// <summary>
    /// Appends a predicate to the WHERE part while leaving the FROM list unchanged.
    /// </summary>
    private static JoinCond addFilter(JoinCond join, Predicate expr) {
	JoinCond j = join.setWhere(join.getWhere().add(expr));
	return j;
    }

    /// <summary>
    /// The first source becomes the FROM list; each later source is cross joined onto the sources
    /// accumulated so far.
    /// </summary>
    private static JoinCond addTS(JoinCond join, TableSource ts) {
	FromList fromList = join.getFrom();
	if (fromList.isEmpty()) {
	    fromList = FromList.createTableSource(ts);
	} else if (fromList.isTableSource()) {
	    ts = TableSource.mkCrossJoin(fromList.asTableSource(), ts);
	    fromList = FromList.createTableSource(ts);
	} else {
	    throw Err.errM(fromList);
	}
	JoinCond j = join.setFrom(fromList);
	return j;
    }

    /// <summary>
    /// Joins the new source onto the accumulated ones with the given kind and condition.
    /// </summary>
    private static JoinCond addTSWithJoin(JoinCond join, TableSource ts,
	    Predicate cond, JoinKind joinKind) {
	FromList fromList = join.getFrom();
	if (fromList.isEmpty()) {
	    fromList = FromList.createTableSource(ts);
	    // With no left side to join to, the condition is moved into WHERE; the join kind is then
	    // not used.
	    join = addFilter(join,cond);
	} else if (fromList.isTableSource()) {
	    ts = TableSource.mkJoinedTable(fromList.asTableSource(), ts, cond,joinKind);
	    fromList = FromList.createTableSource(ts);
	} else {
	    throw Err.errM(fromList);
	}
	JoinCond j = join.setFrom(fromList);
	return j;
    }

	/// <summary>
	/// Pairs a table expression with its alias.
	/// </summary>
	private static TableSource mkTableTS(TableExpr tableExpr, string tableAlias) {
	TableSource res = TableSource.mkTable(tableExpr, tableAlias);
	return res;
    }
}
}
