/*
 * Renames repeated identifiers in report data so that each defining id is unique, and rewrites
 * references to use the new names. A data walker calls the public walk methods, and every defining
 * id passes through fixId. The first occurrence of an id is kept; each repeat gets the id plus the
 * smallest counter suffix not already used in exprs, idMap or ids. The seen ids and the old-to-new
 * renames live in two dictionaries shared across all calls. References are rewritten through
 * idMap, so they only pick up renames made earlier in the walk, which makes walk order matter.
 */
using System;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.manip.impl.err;
using elmevio.manip.impl.common.helpers;

namespace elmevio.manip.impl.fixer.visitors
{

    public class IdenticalIdsFixVisitor : DataWalkerVisitor 
    {
	    /// <summary>
	    /// Every name claimed so far, both original ids kept on first sight and generated
	    /// replacements; it is reassigned with the result of put.
	    /// </summary>
	    private IdDict ids;
	    /// <summary>
	    /// Maps a repeated id to the replacement name fixId gave it; IdChangeRefVisitor uses it to
	    /// make references follow the renames.
	    /// </summary>
	    private IdDict idMap;
	    /// <summary>
	    /// A generated name is rejected if it is a key here; it is also handed to every
	    /// VarRefWalker.
	    /// </summary>
	    private readonly NewExprDict exprs;
	    private readonly ERSchema erOrNull;
		
	    /// <summary>
	    /// Both dictionaries start empty, so the first occurrence of any id is kept as is.
	    /// </summary>
	    public IdenticalIdsFixVisitor(NewExprDict exprs, ERSchema erOrNull)
	    {
		    this.exprs = exprs;
		    this.erOrNull = erOrNull;
		    this.ids = IdDict.EMPTY;
		    this.idMap = IdDict.EMPTY;
	    }

	    /// <summary>
	    /// An identifier expression's id is only claimed, never renamed; if the id was already
	    /// seen, this throws an internal error instead.
	    /// </summary>
	    public virtual IdentExpr walkExpr(DataEnv env, string id, IdentExpr expr)
	    {		
	        if (this.updateIds(id)) { return expr; } else {throw ManipErrors.internalError();}
	    }

	    /// <summary>
	    /// Expressions with no variable reference come back unchanged, and a reference kind not
	    /// matched below throws inconsistentSchema.
	    /// </summary>
	    public virtual Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
	    {
		    VarRefOption optionalVarRef = IdHelper.tryGetVarRefOption(expr);
		    if(optionalVarRef == null)
		    {
			    return expr;
		    }
		    if(optionalVarRef.isGlobal())
		    {
			    return this.walkGlobalExpr(expr, optionalVarRef.asGlobal(), env);
		    }
		    else if(optionalVarRef.isFolio())
		    {
			    return this.walkFolioEnv(expr, optionalVarRef.asFolio());
		    }
		    else if(optionalVarRef.isFolioNew())
		    {
			    return this.walkFolioNewExpr(expr, optionalVarRef.asFolioNew(), folioEnv);
		    }
		    else if(optionalVarRef.isWordy())
		    {
			    return this.walkWordyExpr(expr, optionalVarRef.asWordy(), env);
		    }
		    else if(optionalVarRef.isId())
		    {
			    return this.fixExprId(optionalVarRef.asId(), expr);
		    }
		    else
		    {
			    throw ManipErrors.inconsistentSchema();
		    }
	    }

	    /// <summary>
	    /// The expression's own id is fixed first, then its query reference is rewritten against
	    /// env; the expression is rebuilt only when fixVarRef returned a different reference.
	    /// </summary>
	    private Expr walkGlobalExpr(Expr expr, VarRef vRef, DataEnv env)
	    {
		    expr = this.fixExprId(vRef.getIdent(), expr);
		    VarRef fixedRef = this.fixVarRef(vRef, env);
		    if(vRef != fixedRef)
		    {
			    expr = IdHelper.setVarRefForGlobal(expr, fixedRef.getQuery());
		    }
		    return expr;
	    }
	    /// <summary>
	    /// A folio reference carries only an id, so there is no query to rewrite.
	    /// </summary>
	    private Expr walkFolioEnv(Expr expr, string id)
	    {
		    Expr fixedExpr = this.fixExprId(id, expr);
		    return fixedExpr;
	    }
	    /// <summary>
	    /// Works like walkGlobalExpr, but the query is resolved against folioEnv and stored in the
	    /// local slot FOLIO_EXPR_IX.
	    /// </summary>
	    private Expr walkFolioNewExpr(Expr expr, VarRef vRef, DataEnv folioEnv)
	    {
		    expr = this.fixExprId(vRef.getIdent(), expr);
		    VarRef fixedRef = this.fixVarRef(vRef, folioEnv);
		    if (vRef != fixedRef)
		    {
			    expr = IdHelper.setVarRefForLocal(expr, fixedRef.getQuery(), IdHelper.FOLIO_EXPR_IX);
		    }
		    return expr;
	    }

	    /// <summary>
	    /// The main id is fixed as a global id, then the value, major and minor parts, in that
	    /// order, each have their id and query fixed in their own local slot. Each part can claim
	    /// an id: a main id "x" followed by a value id "x" makes the value "x1" if that name is
	    /// free.
	    /// </summary>
	    private Expr walkWordyExpr(Expr expr, VarRefWordyStruct wordy, DataEnv env)
	    {
		    expr = this.fixExprId(wordy.getMainId(), expr);
		    expr = this.updateWordyExpr(expr, wordy.getValue(), env, IdHelper.WORDY_VALUE_IX);
		    expr = this.updateWordyExpr(expr, wordy.getMajor(), env, IdHelper.WORDY_MAJOR_TEXT_IX);
		    expr = this.updateWordyExpr(expr, wordy.getMinor(), env, IdHelper.WORDY_MINOR_TEXT_IX);
		    return expr;
	    }

	    private Expr updateWordyExpr(Expr expr, VarRef vRef, DataEnv env, int ix)
	    {
		    String id = vRef.getIdent();
		    String fixedId = this.fixId(id);
		    if(id != fixedId)
		    {
			    expr = IdHelper.setIdForLocal(expr, fixedId, ix);
		    }
		    VarRef fixedRef = this.fixVarRef(vRef, env);
		    if(vRef != fixedRef)
		    {
			    expr = IdHelper.setVarRefForLocal(expr, fixedRef.getQuery(), ix);
		    }
		    return expr;
	    }

	    /// <summary>
	    /// Grids, iterators and charts share walkBaseRef, and each is rebuilt only if its base
	    /// reference changed.
	    /// </summary>
	    public virtual RSGrid walkGrid(DataEnv env, RSGrid grid)
	    {
		    IterRef iterRef = grid.getBaseRef();
		    IterRef fixedIter = this.walkBaseRef(iterRef, env);
		    if(iterRef != fixedIter)
		    {
			    grid = grid.setBaseRef(fixedIter);
		    }		    
		    return grid;
	    }
		
	    public virtual RSIter walkIter(DataEnv env, RSIter iter)
	    {
		    IterRef iterRef = iter.getBaseRef();
		    IterRef fixedIter = this.walkBaseRef(iterRef, env);
		    if(iterRef != fixedIter)
		    {
			    iter = iter.setBaseRef(fixedIter);
		    }		    
		    return iter;
	    }
		
	    public virtual RSChart walkChart(DataEnv env, RSChart chart)
	    {
		    IterRef iterRef = chart.getBaseRef();
		    IterRef fixedIter = this.walkBaseRef(iterRef, env);
		    if(iterRef != fixedIter)
		    {
			    chart = chart.setBaseRef(fixedIter);
		    }		    
		    return chart;
	    }
		
	    /// <summary>
	    /// Renames the base reference's id if it repeats, then walks the iteration inside its
	    /// query; the query is recreated only if walkForExpr returned a different ForExpr.
	    /// </summary>
	    private IterRef walkBaseRef(IterRef baseRef, DataEnv env)
	    {
		    String id = baseRef.getIdent();
		    String fixedId = this.fixId(id);
		    if(id != fixedId)
		    {
			    baseRef = baseRef.setIdent(fixedId);
		    }
		    ForExpr forExpr = this.walkForExpr(baseRef.getQuery().getExpr().getIter(), env);
		    if(forExpr != baseRef.getQuery().getExpr().getIter())
		    {
			    baseRef = baseRef.setQuery(RSQueryBaseRef.create(baseRef.getQuery().getExpr().setIter(forExpr)));
		    }
		    return baseRef;
	    }
	
	    /// <summary>
	    /// A new walker is built on each call so that it sees the current idMap.
	    /// </summary>
	    private VarRef fixVarRef(VarRef @ref, DataEnv env)
	    {
		    IdChangeRefVisitor rv = new IdChangeRefVisitor(idMap);
		    VarRefWalker vw = new VarRefWalker(exprs, rv, erOrNull, true, false);
		    VarRef newRef = vw.walk(@ref, env);
		    return newRef;
	    }
	
	
	    /// <summary>
	    /// String comparison is by value, so the expression is rebuilt only when fixId actually
	    /// renamed the id.
	    /// </summary>
	    private Expr fixExprId(String id, Expr expr)
	    {
		    String newId = this.fixId(id);
		    if(id != newId)
		    {
			    expr = IdHelper.setIdForGlobal(expr, newId);
		    }
		    return expr;
	    }
	
	    /// <summary>
	    /// A first sighting returns the id unchanged. For an id "a" already seen, "a1" is tried
	    /// first; if "a1" is a key of exprs, idMap or ids, "a2" is tried next, and so on.
	    /// </summary>
	    private String fixId(String id)
	    {
		    if(this.updateIds(id))
		    {
			    return id;
		    }
		    else
		    {
                int diff = 1;
                String result;
                do
                {
                    result = getFixId(diff,id);
                     diff = ++diff;
                } while (exprs.hasKey(result) || idMap.hasKey(result) || ids.hasKey(result));
                // The new name is added to ids, so no later repeat is given the same name.
                ids = ids.put(result,result);
                // Records the rename so that later references to the old id are rewritten to the
                // new name.
                this.updateIdMap(id,result);
			    return result;
		    }
	    }
	
	    /// <summary>
	    /// Appends the counter in decimal: id "a" with diff 2 gives "a2".
	    /// </summary>
	    private static String getFixId(int diff, String id)
	    {
		    return ""+id+diff;
	    }
	
	    /// <summary>
	    /// Claims the id and returns true only if ids did not already hold it; a false result
	    /// leaves ids unchanged.
	    /// </summary>
	    private bool updateIds(String id)
	    {
		    if(ids.hasKey(id)){
			    return false;
		    } else {
			    ids = ids.put(id,id);
			    return true;
		    }
	    }
	
	    private void updateIdMap(String id, String newId)
	    {
		    idMap = idMap.put(id,newId);
	    }

	    /// <summary>
	    /// Entity and group-by iterations are walked, while iteration groups and error entries come
	    /// back unchanged.
	    /// </summary>
	    private ForExpr walkForExpr(ForExpr iter, DataEnv env)
	    {
		    if(iter.isForEntity())
		    {
			    return ForExpr.createForEntity(this.walkForEntity(iter.asForEntity(),env));
		    }
		    else if(iter.isForJoin())
		    {
			    throw ManipErrors.notYetImplemented();
		    }
		    else if(iter.isGroupBy())
		    {
			    return ForExpr.createGroupBy(this.walkGroupBy(iter.asGroupBy(),env));
		    }
		    else if(iter.isIterGroup() || iter.isError())
		    {
			    return iter;
		    }
		    else
		    {
			    throw ManipErrors.inconsistentSchema();
		    }		
	    }


	    /// <summary>
	    /// The inner iteration is walked before the filter, so the filter's references see any
	    /// renames made there.
	    /// </summary>
	    private GroupByExpr walkGroupBy(GroupByExpr expr, DataEnv env)
	    {
		    expr = expr.setIter(this.walkGroupByForExpr(env, expr.getIter()));
		    expr = expr.setFilter(this.fixValueExpr(expr.getFilter(), env));
		    return expr;
	    }

	    /// <summary>
	    /// Converts to a ForExpr so that walkForExpr can be reused, then converts the result back.
	    /// </summary>
	    private GroupByForExpr walkGroupByForExpr(DataEnv env, GroupByForExpr iter)
	    {
		    ForExpr iterNew = this.walkForExpr(ForExprHelpers.toForExpr(iter), env);
		    GroupByForExpr groupByIter = ForExprHelpers.toGroupByForExpr(iterNew);
		    return groupByIter;
	    }

	    /// <summary>
	    /// The filter is read from the original entity before setDomain, and only its wrapped
	    /// expression is replaced.
	    /// </summary>
	    private ForEntity walkForEntity(ForEntity entity, DataEnv env)
	    {
		    ValueExprWithText filter = entity.getFilter();
		    entity = entity.setDomain(this.walkDomain(env, entity.getDomain()));
		    entity = entity.setFilter(filter.setExpr(this.fixValueExpr(filter.getExpr(),env)));
		    return entity;
	    }

	    /// <summary>
	    /// Only user-function domains hold argument expressions to rewrite here; link, all and
	    /// where domains are returned unchanged.
	    /// </summary>
	    private DomainExpr walkDomain(DataEnv env, DomainExpr domain)
	    {
		    if(domain.isLink())
		    {
			    return domain;
		    }
		    else if(domain.isAll())
		    {
			    return domain;
		    }
		    else if(domain.isWhere())
		    {
			    return domain;
		    }
		    else if(domain.isUserFunct())
		    {
			    UserFunct funct = domain.asUserFunct();
			    funct = funct.setArgs(this.walkArgs(env, funct.getArgs()));
			    return DomainExpr.createUserFunct(funct);
		    }
		    else
		    {
			    throw ManipErrors.inconsistentSchema();
		    }
	    }

	    /// <summary>
	    /// Replaces each argument by its index; an empty list is returned as it came.
	    /// </summary>
	    private ValueExprs walkArgs(DataEnv env, ValueExprs args)
	    {
		    for (int i = 0, max = args.size(); i < max; ++i)
		    {
			    args = args.put(i, this.fixValueExpr(args.get(i),env));
		    }
		    return args;
	    }
	
	    /// <summary>
	    /// Value expressions hold only references, not defining ids, so they are rewritten through
	    /// idMap and never add names to ids.
	    /// </summary>
	    private ValueExpr fixValueExpr(ValueExpr vExpr, DataEnv env)
	    {
		    IdChangeRefVisitor rv = new IdChangeRefVisitor(idMap);	
		    VarRefWalker vw = new VarRefWalker(exprs,rv, erOrNull, true, false);
		    ValueExpr newVexpr = vw.walk(vExpr, env);
		    return newVexpr;
	    }
    }

}
