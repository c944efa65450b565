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

    /// <summary>
    /// Walks a report definition and makes every identifier unique. The first use of an id keeps
    /// its name; each later use gets a numbered name, and references are rewritten through idMap so
    /// they follow the rename.
    /// </summary>
    public class IdenticalIdsFixVisitor : DataWalkerVisitor 
    {
	    /// <summary>
	    /// Every id seen so far, whether or not it was renamed. Reassigned on each put rather than
	    /// changed in place.
	    /// </summary>
	    private IdDict ids;
	    /// <summary>
	    /// Maps an original id to the numbered replacement chosen for its latest repeat. A later
	    /// repeat of the same id overwrites the entry.
	    /// </summary>
	    private IdDict idMap;
	    private readonly NewExprDict exprs;
	    private readonly ERSchema erOrNull;
		
	    public IdenticalIdsFixVisitor(NewExprDict exprs, ERSchema erOrNull)
	    {
		    this.exprs = exprs;
		    this.erOrNull = erOrNull;
		    this.ids = IdDict.EMPTY;
		    this.idMap = IdDict.EMPTY;
	    }

	    public virtual IdentExpr walkExpr(DataEnv env, string id, IdentExpr expr)
	    {		
		    IdenticalIdsFixVisitor _this = this;	
	        // A declaration reaching here must be the first use of its id. A repeat is treated as
	        // an internal error rather than renamed.
	        if (_this.updateIds(id)) { return expr; } else {throw ManipErrors.internalError();}
	    }

	    public virtual Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    VarRefOption optionalVarRef = IdHelper.tryGetVarRefOption(expr);
		    // Expressions that hold no variable reference need no change and are returned as they
		    // are.
		    if(optionalVarRef == null)
		    {
			    return expr;
		    }
		    if(optionalVarRef.isGlobal())
		    {
			    return _this.walkGlobalExpr(expr, optionalVarRef.asGlobal(), env);
		    }
		    else if(optionalVarRef.isFolio())
		    {
			    return _this.walkFolioEnv(expr, optionalVarRef.asFolio());
		    }
		    else if(optionalVarRef.isFolioNew())
		    {
			    return _this.walkFolioNewExpr(expr, optionalVarRef.asFolioNew(), folioEnv);
		    }
		    else if(optionalVarRef.isWordy())
		    {
			    return _this.walkWordyExpr(expr, optionalVarRef.asWordy(), env);
		    }
		    else if(optionalVarRef.isId())
		    {
			    return _this.fixExprId(optionalVarRef.asId(), expr);
		    }
		    else
		    {
			    throw ManipErrors.inconsistentSchema();
		    }
	    }

	    private Expr walkGlobalExpr(Expr expr, VarRef vRef, DataEnv env)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    // The id is fixed before the query reference. fixVarRef reads idMap, so a rename made
		    // here is already visible when the reference is rewritten.
		    expr = _this.fixExprId(vRef.getIdent(), expr);
		    VarRef fixedRef = _this.fixVarRef(vRef, env);
		    if(vRef != fixedRef)
		    {
			    expr = IdHelper.setVarRefForGlobal(expr, fixedRef.getQuery());
		    }
		    return expr;
	    }
	    private Expr walkFolioEnv(Expr expr, string id)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    Expr fixedExpr = _this.fixExprId(id, expr);
		    return fixedExpr;
	    }
	    private Expr walkFolioNewExpr(Expr expr, VarRef vRef, DataEnv folioEnv)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    expr = _this.fixExprId(vRef.getIdent(), expr);
		    VarRef fixedRef = _this.fixVarRef(vRef, folioEnv);
		    if (vRef != fixedRef)
		    {
			    // A folio-new reference always stores its query in local slot 0.
			    expr = IdHelper.setVarRefForLocal(expr, fixedRef.getQuery(), IdHelper.FOLIO_EXPR_IX);
		    }
		    return expr;
	    }

	    private Expr walkWordyExpr(Expr expr, VarRefWordyStruct wordy, DataEnv env)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    // The main id is fixed first. The value, major and minor parts then go into local
		    // slots 0, 1 and 2, in that fixed order.
		    expr = _this.fixExprId(wordy.getMainId(), expr);
		    expr = _this.updateWordyExpr(expr, wordy.getValue(), env, IdHelper.WORDY_VALUE_IX);
		    expr = _this.updateWordyExpr(expr, wordy.getMajor(), env, IdHelper.WORDY_MAJOR_TEXT_IX);
		    expr = _this.updateWordyExpr(expr, wordy.getMinor(), env, IdHelper.WORDY_MINOR_TEXT_IX);
		    return expr;
	    }

	    private Expr updateWordyExpr(Expr expr, VarRef vRef, DataEnv env, int ix)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    String id = vRef.getIdent();
		    String fixedId = _this.fixId(id);
		    // Reference comparison only. fixId returns the same instance when no rename happened,
		    // so a different instance means a new name was made.
		    if(id != fixedId)
		    {
			    expr = IdHelper.setIdForLocal(expr, fixedId, ix);
		    }
		    VarRef fixedRef = _this.fixVarRef(vRef, env);
		    if(vRef != fixedRef)
		    {
			    expr = IdHelper.setVarRefForLocal(expr, fixedRef.getQuery(), ix);
		    }
		    return expr;
	    }

	    public virtual RSGrid walkGrid(DataEnv env, RSGrid grid)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    IterRef iterRef = grid.getBaseRef();
		    IterRef fixedIter = _this.walkBaseRef(iterRef, env);
		    if(iterRef != fixedIter)
		    {
			    grid = grid.setBaseRef(fixedIter);
		    }		    
		    return grid;
	    }
		
	    public virtual RSIter walkIter(DataEnv env, RSIter iter)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    IterRef iterRef = iter.getBaseRef();
		    IterRef fixedIter = _this.walkBaseRef(iterRef, env);
		    if(iterRef != fixedIter)
		    {
			    iter = iter.setBaseRef(fixedIter);
		    }		    
		    return iter;
	    }
		
	    public virtual RSChart walkChart(DataEnv env, RSChart chart)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    IterRef iterRef = chart.getBaseRef();
		    IterRef fixedIter = _this.walkBaseRef(iterRef, env);
		    if(iterRef != fixedIter)
		    {
			    chart = chart.setBaseRef(fixedIter);
		    }		    
		    return chart;
	    }
		
	    private IterRef walkBaseRef(IterRef baseRef, DataEnv env)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    String id = baseRef.getIdent();
		    String fixedId = _this.fixId(id);
		    if(id != fixedId)
		    {
			    baseRef = baseRef.setIdent(fixedId);
		    }
		    // The iterator query is walked even when the id was unchanged. Its filters or
		    // arguments may point at ids renamed earlier.
		    ForExpr forExpr = _this.walkForExpr(baseRef.getQuery().getExpr().getIter(), env);
		    if(forExpr != baseRef.getQuery().getExpr().getIter())
		    {
			    baseRef = baseRef.setQuery(RSQueryBaseRef.create(baseRef.getQuery().getExpr().setIter(forExpr)));
		    }
		    return baseRef;
	    }
	
	    private VarRef fixVarRef(VarRef @ref, DataEnv env)
	    {
		    // A new walker is built on each call so it sees the current idMap, which changes as
		    // renames accumulate.
		    IdChangeRefVisitor rv = new IdChangeRefVisitor(idMap);
		    VarRefWalker vw = new VarRefWalker(exprs, rv, erOrNull, true, false);
		    VarRef newRef = vw.walk(@ref, env);
		    return newRef;
	    }
	
	
	    private Expr fixExprId(String id, Expr expr)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    String newId = _this.fixId(id);
		    if(id != newId)
		    {
			    expr = IdHelper.setIdForGlobal(expr, newId);
		    }
		    return expr;
	    }
	
	    private String fixId(String id)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    // Calling updateIds records the id as seen. The first occurrence keeps its name; every
		    // later one is renamed.
		    if(_this.updateIds(id))
		    {
			    return id;
		    }
		    else
		    {
                int diff = 1;
                String result;
                // Tries suffixes 1, 2, 3 and so on until the name is free. For example, with "x1"
                // already an expression key, a repeated "x" gives "x2".
                do
                {
                    result = getFixId(diff,id);
                     diff = ++diff;
                } while (exprs.hasKey(result) || idMap.hasKey(result) || ids.hasKey(result));
                // The new name is added to ids, so no later repeat is given the same name.
                ids = ids.put(result,result);
                _this.updateIdMap(id,result);
			    return result;
		    }
	    }
	
	    private static String getFixId(int diff, String id)
	    {
		    // The number is appended straight onto the id with no separator.
		    return ""+id+diff;
	    }
	
	    private bool updateIds(String id)
	    {
		    // Returns true only the first time an id is met, and records it. Every later call with
		    // that id returns false.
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

	    private ForExpr walkForExpr(ForExpr iter, DataEnv env)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    if(iter.isForEntity())
		    {
			    return ForExpr.createForEntity(_this.walkForEntity(iter.asForEntity(),env));
		    }
		    else if(iter.isForJoin())
		    {
			    // Join iterators are rejected with notYetImplemented instead of being walked.
			    throw ManipErrors.notYetImplemented();
		    }
		    else if(iter.isGroupBy())
		    {
			    return ForExpr.createGroupBy(_this.walkGroupBy(iter.asGroupBy(),env));
		    }
		    else if(iter.isIterGroup() || iter.isError())
		    {
			    // Iterator groups and error nodes hold nothing to rename here, so they pass
			    // through unchanged.
			    return iter;
		    }
		    else
		    {
			    throw ManipErrors.inconsistentSchema();
		    }		
	    }


	    private GroupByExpr walkGroupBy(GroupByExpr expr, DataEnv env)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    expr = expr.setIter(_this.walkGroupByForExpr(env, expr.getIter()));
		    expr = expr.setFilter(_this.fixValueExpr(expr.getFilter(), env));
		    return expr;
	    }

	    private GroupByForExpr walkGroupByForExpr(DataEnv env, GroupByForExpr iter)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    ForExpr iterNew = _this.walkForExpr(ForExprHelpers.toForExpr(iter), env);
		    GroupByForExpr groupByIter = ForExprHelpers.toGroupByForExpr(iterNew);
		    return groupByIter;
	    }

	    private ForEntity walkForEntity(ForEntity entity, DataEnv env)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    ValueExprWithText filter = entity.getFilter();
		    entity = entity.setDomain(_this.walkDomain(env, entity.getDomain()));
		    entity = entity.setFilter(filter.setExpr(_this.fixValueExpr(filter.getExpr(),env)));
		    return entity;
	    }

	    private DomainExpr walkDomain(DataEnv env, DomainExpr domain)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    if(domain.isLink())
		    {
			    // Link, all and where domains are returned as they are. Only user-function
			    // arguments are rewritten.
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
			    funct = funct.setArgs(_this.walkArgs(env, funct.getArgs()));
			    return DomainExpr.createUserFunct(funct);
		    }
		    else
		    {
			    throw ManipErrors.inconsistentSchema();
		    }
	    }

	    private ValueExprs walkArgs(DataEnv env, ValueExprs args)
	    {
		    IdenticalIdsFixVisitor _this = this;
		    for (int i = 0, max = args.size(); i < max; ++i)
		    {
			    // Each argument is rewritten in place by index. The count is read once before the
			    // loop, and put only replaces existing slots.
			    args = args.put(i, _this.fixValueExpr(args.get(i),env));
		    }
		    return args;
	    }
	
	    private ValueExpr fixValueExpr(ValueExpr vExpr, DataEnv env)
	    {
		    IdChangeRefVisitor rv = new IdChangeRefVisitor(idMap);	
		    VarRefWalker vw = new VarRefWalker(exprs,rv, erOrNull, true, false);
		    ValueExpr newVexpr = vw.walk(vExpr, env);
		    return newVexpr;
	    }
    }

}
