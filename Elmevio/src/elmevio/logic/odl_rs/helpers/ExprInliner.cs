/*
 * Rewrites query expression trees so that references to named expressions are replaced by their
 * definitions. It walks value expressions, iterators, domains, group-bys and sort orders, and
 * passes a QueryEnv down the tree. The env utilities extend that environment wherever an iterator
 * opens a new scope, so each inner part is rewritten in the scope it sees. A named definition is
 * inlined in the environment it was defined in, and EnfRefFixer then adapts it to the place of use
 * when the two stacks line up. The nodes dictionary marks names that are being expanded, which
 * catches cycles, and CreateDate/CreateTime calls are turned into chains of date-add nodes.
 */
using System;
using ocean.common;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.fixer;
using elmevio.odl.intf.types.query;
using elmevio.odl.helpers;
using elmevio.logic.types;

namespace elmevio.logic.odl_rs.helpers {
	public class ExprInliner {
		
		/// <summary>
		/// Built from the schema in the constructor; supplies tryExtendEnv and tryCutEnv, and is
		/// handed to every EnfRefFixer.
		/// </summary>
		private readonly elmevio.odl.intf.EnvUtilsIntf eu;
		/// <summary>
		/// Shared identifier for iterators that have no name; isSameIdent never treats it as equal
		/// to anything.
		/// </summary>
		private static readonly elmevio.odl.intf.types.query.EnvIdent UNKNOWN = elmevio.odl.intf.types.query.EnvIdent.createUnknown();
		/// <summary>
		/// Named expressions looked up by reference id, both in value positions and in iterator
		/// positions.
		/// </summary>
		private readonly elmevio.odl.intf.types.query.ExprDict exprs;
		/// <summary>
		/// Per-name expansion marker, reassigned from each put result. A name is OnPath while its
		/// definition is being expanded and goes back to NotVisited afterwards, so the same name
		/// can be expanded again at another use site.
		/// </summary>
		private elmevio.logic.types.LogicBFSDict nodes;
		/// <summary>
		/// Private, so every inlining run gets a fresh instance with an empty marker dictionary
		/// through one of the static entry points.
		/// </summary>
		private ExprInliner(elmevio.odl.intf.types.erschema.ERSchema schema,elmevio.odl.intf.types.query.ExprDict exprs) {
			this.exprs = exprs;
			this.eu = elmevio.odl.ODLFactory.createEnvUtils(schema);
			this.nodes = elmevio.logic.types.LogicBFSDict.EMPTY;
			
		}
		
		/// <summary>
		/// Entry point for a single value expression; a new inliner is built per call, so no marker
		/// state carries over between calls.
		/// </summary>
		public static elmevio.odl.intf.types.query.ValueExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ValueExpr expr,elmevio.odl.intf.types.query.ExprDict exprs,elmevio.odl.intf.types.erschema.ERSchema schema) {
			elmevio.logic.odl_rs.helpers.ExprInliner inliner = (new elmevio.logic.odl_rs.helpers.ExprInliner(schema,exprs));
			elmevio.odl.intf.types.query.ValueExpr ret = inliner.doInline(env,expr);
			return ret;
		}
		
		/// <summary>
		/// Expands a value definition with cycle detection. If id is already on the current
		/// expansion path it returns null, and the caller reports a cyclic reference. Otherwise it
		/// marks id OnPath, inlines the body and then resets the marker to NotVisited. Any marker
		/// state other than NotVisited or OnPath raises an error.
		/// </summary>
		private elmevio.odl.intf.types.query.ValueExpr tryInline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ValueExpr expr,string id) {
			elmevio.logic.types.LogicBFSEntry e = nodes.tryGet(id);
			elmevio.odl.intf.types.query.ValueExpr ret = null;
			if ((e == null))
			{
				e = elmevio.logic.types.LogicBFSEntry.createNotVisited();
			}
			
			if (e.isOnPath()) {
				ret = null;
			}
			 else {
				if (e.isNotVisited()) {
					nodes = nodes.put(id,elmevio.logic.types.LogicBFSEntry.createOnPath());
					elmevio.odl.intf.types.query.ValueExpr final = this.doInline(env,expr);
					if ((final != null))
					{
						ret = final;
					}
					
					nodes = nodes.put(id,elmevio.logic.types.LogicBFSEntry.createNotVisited());
				}
				 else {
					throw Err.err();
				}
				
			}
			
			return ret;
		}
		
		/// <summary>
		/// Same cycle guard as the value overload, for iterator definitions; the ident is passed
		/// through so the expanded iterator keeps the name it was referenced by.
		/// </summary>
		private elmevio.odl.intf.types.query.ForExpr tryInline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ForExpr expr,string id,elmevio.odl.intf.types.query.EnvIdent ident) {
			elmevio.logic.types.LogicBFSEntry e = nodes.tryGet(id);
			elmevio.odl.intf.types.query.ForExpr ret = null;
			if ((e == null))
			{
				e = elmevio.logic.types.LogicBFSEntry.createNotVisited();
			}
			
			if (e.isOnPath()) {
				ret = null;
			}
			 else {
				if (e.isNotVisited()) {
					nodes = nodes.put(id,elmevio.logic.types.LogicBFSEntry.createOnPath());
					elmevio.odl.intf.types.query.ForExpr final = this.inline(env,expr,ident);
					if ((final != null))
					{
						ret = final;
					}
					
					nodes = nodes.put(id,elmevio.logic.types.LogicBFSEntry.createNotVisited());
				}
				 else {
					throw Err.err();
				}
				
			}
			
			return ret;
		}
		
		/// <summary>
		/// Central dispatch on the value expression variant. Leaves (constants, parameters,
		/// attributes, value refs, special SQL) come back unchanged, and composites are rebuilt
		/// with inlined children. Any variant not handled here, and any Error node, raises an
		/// error.
		/// </summary>
		private elmevio.odl.intf.types.query.ValueExpr doInline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ValueExpr expr) {
			
			if (expr.isConstVal()) {
				return expr;
			}
			
			if (expr.isParentheses()) {
				return elmevio.odl.intf.types.query.ValueExpr.createParentheses(this.doInline(env,expr.asParentheses()));
			}
			
			if (expr.isValueParam()) {
				return expr;
			}
			
			if (expr.isUnary()) {
				return elmevio.odl.intf.types.query.ValueExpr.createUnary(this.inline(env,expr.asUnary()));
			}
			
			if (expr.isBinaryExpr()) {
				return elmevio.odl.intf.types.query.ValueExpr.createBinaryExpr(this.inline(env,expr.asBinaryExpr()));
			}
			
			if (expr.isMultiExpr()) {
				return this.inline(env,expr.asMultiExpr());
			}
			
			if (expr.isAttribute()) {
				return expr;
			}
			
			if (expr.isValueRef()) {
				return expr;
			}
			
			if (expr.isAggregation()) {
				return elmevio.odl.intf.types.query.ValueExpr.createAggregation(this.inline(env,expr.asAggregation()));
			}
			
			if (expr.isCmpMany()) {
				return elmevio.odl.intf.types.query.ValueExpr.createCmpMany(this.inline(env,expr.asCmpMany()));
			}
			
			// Exists and Count iterators have no name of their own, so they are inlined under the
			// unnamed identifier.
			if (expr.isExists()) {
				return elmevio.odl.intf.types.query.ValueExpr.createExists(this.inline(env,expr.asExists(),UNKNOWN));
			}
			
			if (expr.isCount()) {
				return elmevio.odl.intf.types.query.ValueExpr.createCount(this.inline(env,expr.asCount(),UNKNOWN));
			}
			
			// A reference whose id is not in the dictionary falls through and is returned
			// unchanged. Only variable references are expanded; unsupported and base references
			// become illegal-reference errors. Base references are expanded only in iterator
			// positions.
			if (expr.isExprRef()) {
				string id = expr.asExprRef();
				elmevio.odl.intf.types.query.NamedExpr nexpr = exprs.tryGet(id);
				if ((nexpr != null))
				{
					elmevio.odl.intf.types.query.NamedExprKind kind = nexpr.getKind();
					// Built once ahead of the branches, because the same illegal-reference message
					// covers unsupported kinds, base refs, a stack mismatch and a failed fix.
					elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType t = elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createIllegalReference(id);
					if (kind.isVarRef()) {
						// The body is inlined in the definition's own stack, not the current one,
						// so the scopes it names resolve as they did where it was defined.
						elmevio.odl.intf.types.query.ValueExpr filled = this.tryInline(env.setStack(nexpr.getEnv()),kind.asVarRef().getExpr().getExpr(),id);
						if ((filled == null))
						{
							elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType msg = elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType.createCyclicReference(id);
							return this.getError(msg);
						}
						
						expr = filled;
						elmevio.odl.intf.types.query.EnvStack from = nexpr.getEnv();
						elmevio.odl.intf.types.query.EnvStack to = env.getStack();
						// Worked example: definition stack [a] and current stack [b, a]. Position
						// 0 holds a against b, so no leading match and agr = 2 - 0 = 2.
						// isValidPrefix matches [a] against the last entry of the current stack,
						// so it passes, and diff = 2 - 1 = 1. EnfRefFixer is then built with (1,
						// 2).
						int agr = this.getAgrEnvSize(from,to);
						if (this.isValidPrefix(from,to)) {
							int diff = (to.size() - from.size());
							elmevio.logic.odl_rs.helpers.EnfRefFixer fixer = (new elmevio.logic.odl_rs.helpers.EnfRefFixer(diff,agr,this.eu));
							// A null result from the fixer means the definition cannot be adapted
							// to this place; it becomes an illegal-reference error instead of a
							// partly fixed tree.
							expr = fixer.tryFix(expr,env);
							if ((expr == null))
							{
								return this.getError(t);
							}
							
						}
						 else {
							return this.getError(t);
						}
						
					}
					 else {
						if (kind.isUnsupported()) {
							return this.getError(t);
						}
						 else {
							if (kind.isBaseRef()) {
								return this.getError(t);
							}
							 else {
								// Only VarRef, Unsupported and BaseRef are handled; any other
								// named-expression kind raises an error.
								throw Err.err();
							}
							
						}
						
					}
					
				}
				
				return expr;
			}
			
			if (expr.isSpecialSql()) {
				return expr;
			}
			
			// An iterator in value position is returned as it is, without descending into it.
			if (expr.isForExpr()) {
				return expr;
			}
			
			if (expr.isError()) {
				throw Err.err();
			}
			
			if (expr.isAggregationWithRef()) {
				return elmevio.odl.intf.types.query.ValueExpr.createAggregationWithRef(this.inline(env,expr.asAggregationWithRef()));
			}
			
			if (expr.isCmpManyWithRef()) {
				return elmevio.odl.intf.types.query.ValueExpr.createCmpManyWithRef(this.inline(env,expr.asCmpManyWithRef()));
			}
			
			if (expr.isExistsWithRef()) {
				return elmevio.odl.intf.types.query.ValueExpr.createExistsWithRef(this.inline(env,expr.asExistsWithRef()));
			}
			
			if (expr.isCountWithRef()) {
				return elmevio.odl.intf.types.query.ValueExpr.createCountWithRef(this.inline(env,expr.asCountWithRef()));
			}
			
			if (expr.isHierarchyExpr()) {
				return elmevio.odl.intf.types.query.ValueExpr.createHierarchyExpr(this.inline(env,expr.asHierarchyExpr()));
			}
			
			throw Err.errM(expr);
		}
		
		/// <summary>
		/// Wraps an expressions-fixer message as an Error value expression placed at the expression
		/// location, so a failure stays in the tree and does not throw.
		/// </summary>
		private elmevio.odl.intf.types.query.ValueExpr getError(elmevio.odl.intf.types.fixer.ExpressionsFixerMsgType msg) {
			return elmevio.odl.intf.types.query.ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createFixer(elmevio.odl.intf.types.fixer.FixerErrorInfo.create(elmevio.odl.intf.types.fixer.QueryFixerMsg.createExpressions(msg),elmevio.odl.intf.types.fixer.FixerErrorLocation.createExpression())));
		}
		
		/// <summary>
		/// Counts matching idents from index 0 of both stacks and stops at the first mismatch or at
		/// the end of the shorter one. It returns how many entries of the current stack lie beyond
		/// that common run. Example: expression stack [x, y] and current stack [x, z, w] give one
		/// match and return 3 - 1 = 2.
		/// </summary>
		private int getAgrEnvSize(elmevio.odl.intf.types.query.EnvStack exprStack,elmevio.odl.intf.types.query.EnvStack envStack) {
			bool found = false;
			int agr = 0;
			while ((!found && ((envStack.size() > agr) && (exprStack.size() > agr))))
			{
				if (this.isSameIdent(exprStack.get(agr).getIdent(),envStack.get(agr).getIdent())) {
					agr++;
				}
				 else {
					found = true;
				}
				
			}
			
			int r = (envStack.size() - agr);
			return r;
		}
		
		/// <summary>
		/// Only two named identifiers with ordinally equal strings match. Unknown on either side is
		/// never a match, and any other identifier variant raises an error.
		/// </summary>
		private bool isSameIdent(elmevio.odl.intf.types.query.EnvIdent exprIdent,elmevio.odl.intf.types.query.EnvIdent envIdent) {
			bool ret;
			if (exprIdent.isIdent()) {
				if (envIdent.isIdent()) {
					ret = String.Equals(exprIdent.asIdent(),envIdent.asIdent());
				}
				 else {
					if (envIdent.isUnknown()) {
						ret = false;
					}
					 else {
						throw Err.errM(envIdent);
					}
					
				}
				
			}
			 else {
				if (exprIdent.isUnknown()) {
					ret = false;
				}
				 else {
					throw Err.errM(exprIdent);
				}
				
			}
			
			return ret;
		}
		
		/// <summary>
		/// For a path, the environment is first cut back to the scope the hierarchy refers to. If
		/// tryCutEnv returns null, the expression is returned without its path element being
		/// inlined. Level expressions are returned unchanged, and any other kind raises an error.
		/// </summary>
		private elmevio.odl.intf.types.query.HierarchyExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.HierarchyExpr expr) {
			elmevio.odl.intf.types.query.EnvRef eref = expr.getEnvRef();
			elmevio.odl.intf.types.query.HierarchyExprKind kind = expr.getKind();
			if (kind.isPath()) {
				env = this.eu.tryCutEnv(env,eref);
				if ((env != null))
				{
					elmevio.odl.intf.types.query.PathExpr path = kind.asPath();
					kind = elmevio.odl.intf.types.query.HierarchyExprKind.createPath(path.setPathElem(this.doInline(env,path.getPathElem())));
					expr = expr.setKind(kind);
				}
				
			}
			 else {
				if (!(kind.isLevel())) {
					throw Err.errM(kind);
				}
				
			}
			
			return expr;
		}
		
		/// <summary>
		/// Matches prefix against the last prefixSize entries of full, with prefix[i] paired with
		/// full[i + fp]. Example: prefix [a, b] and full [x, a, b] give fp = 1 and two matches, so
		/// the result is true. An empty prefix always passes, and a prefix longer than full always
		/// fails.
		/// </summary>
		private bool isValidPrefix(elmevio.odl.intf.types.query.EnvStack prefix,elmevio.odl.intf.types.query.EnvStack full) {
			int prefixSize = prefix.size();
			int fullSize = full.size();
			if ((prefixSize > fullSize))
			{
				return false;
			}
			
			int fp = (fullSize - prefixSize);
			int i0 = 0;
			while (true)
			{
				if (!((i0 < prefixSize)))
					break;
				
				int i = i0++;
				if (!(this.isSameIdent(prefix.get(i).getIdent(),full.get((i + fp)).getIdent()))) {
					return false;
				}
				
			}
			
			return true;
		}
		
		private elmevio.odl.intf.types.query.CmpManyWithRefExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.CmpManyWithRefExpr expr) {
			// The identifier is read before the iterator is rewritten, because inlining can turn a
			// named reference into a ForExpr, and getIdent would then give the unnamed identifier.
			elmevio.odl.intf.types.query.EnvIdent id = this.getIdent(expr.getIter());
			// The compared value is inlined in the outer scope; only the body below sees the
			// iterator.
			expr = expr.setValueExpr(this.doInline(env,expr.getValueExpr()));
			expr = expr.setIter(this.inline(env,expr.getIter()));
			// When the iterator stayed a reference there is no ForExpr, and the body is inlined in
			// the unextended environment.
			elmevio.odl.intf.types.query.ForExpr iter = this.tryGetIter(expr.getIter());
			if ((iter != null))
			{
				elmevio.odl.intf.types.query.QueryEnv newEnv = this.eu.tryExtendEnv(env,iter,id);
				if ((newEnv != null))
				{
					env = newEnv;
				}
				
			}
			
			expr = expr.setExpr(this.doInline(env,expr.getExpr()));
			return expr;
		}
		
		/// <summary>
		/// Returns the concrete iterator, or null for a reference; any other variant raises an
		/// error.
		/// </summary>
		private elmevio.odl.intf.types.query.ForExpr tryGetIter(elmevio.odl.intf.types.query.ForExprVal iter) {
			if (iter.isForExpr()) {
				return iter.asForExpr();
			}
			
			if (iter.isRef()) {
				return null;
			}
			
			throw Err.errM(iter);
		}
		
		/// <summary>
		/// Inline iterators are unnamed; a reference supplies its own string as the identifier.
		/// </summary>
		private elmevio.odl.intf.types.query.EnvIdent getIdent(elmevio.odl.intf.types.query.ForExprVal val) {
			if (val.isForExpr()) {
				return UNKNOWN;
			}
			
			if (val.isRef()) {
				return elmevio.odl.intf.types.query.EnvIdent.createIdent(val.asRef());
			}
			
			throw Err.errM(val);
		}
		
		/// <summary>
		/// Follows the same order as the CmpManyWithRef overload: capture the identifier, rewrite
		/// the iterator, extend the scope only for a concrete iterator, then inline the body.
		/// </summary>
		private elmevio.odl.intf.types.query.AggregationWithRefExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.AggregationWithRefExpr expr) {
			elmevio.odl.intf.types.query.EnvIdent id = this.getIdent(expr.getIter());
			expr = expr.setIter(this.inline(env,expr.getIter()));
			elmevio.odl.intf.types.query.ForExpr iter = this.tryGetIter(expr.getIter());
			if ((iter != null))
			{
				elmevio.odl.intf.types.query.QueryEnv newEnv = this.eu.tryExtendEnv(env,iter,id);
				if ((newEnv != null))
				{
					env = newEnv;
				}
				
			}
			
			expr = expr.setExpr(this.doInline(env,expr.getExpr()));
			return expr;
		}
		
		/// <summary>
		/// Expands iterator references. Unknown ids, unsupported kinds and variable references stay
		/// references. Only base references are replaced by their definition, and only when the
		/// cycle guard, the stack check and the fixer all succeed. In every other case the same
		/// reference by id is returned.
		/// </summary>
		private elmevio.odl.intf.types.query.ForExprVal inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ForExprVal iter) {
			elmevio.odl.intf.types.query.EnvIdent ident = this.getIdent(iter);
			
			if (iter.isForExpr()) {
				elmevio.odl.intf.types.query.ForExpr expr = this.inline(env,iter.asForExpr(),ident);
				return elmevio.odl.intf.types.query.ForExprVal.createForExpr(expr);
			}
			
			if (iter.isRef()) {
				string id = iter.asRef();
				elmevio.odl.intf.types.query.NamedExpr nexpr = this.exprs.tryGet(id);
				if ((nexpr == null))
				{
					return iter;
				}
				
				elmevio.odl.intf.types.query.NamedExprKind kind = nexpr.getKind();
				if ((kind.isUnsupported() || kind.isVarRef()))
				{
					return iter;
				}
				
				if (kind.isBaseRef()) {
					// The expanded definition keeps the reference name as its identifier, so
					// scopes opened by it can still be found under that name.
					elmevio.odl.intf.types.query.ForExpr filled = this.tryInline(env.setStack(nexpr.getEnv()),kind.asBaseRef(),id,ident);
					if ((filled == null))
					{
						return elmevio.odl.intf.types.query.ForExprVal.createRef(id);
					}
					
					elmevio.odl.intf.types.query.ForExpr expr = filled;
					elmevio.odl.intf.types.query.EnvStack from = nexpr.getEnv();
					elmevio.odl.intf.types.query.EnvStack to = env.getStack();
					int t = this.getAgrEnvSize(from,to);
					if (this.isValidPrefix(from,to)) {
						int diff = (to.size() - from.size());
						elmevio.logic.odl_rs.helpers.EnfRefFixer fixer = (new elmevio.logic.odl_rs.helpers.EnfRefFixer(diff,t,this.eu));
						expr = fixer.tryFixForExpr(expr,env,ident);
						if ((expr == null))
						{
							return elmevio.odl.intf.types.query.ForExprVal.createRef(id);
						}
						
					}
					 else {
						return elmevio.odl.intf.types.query.ForExprVal.createRef(id);
					}
					
					return elmevio.odl.intf.types.query.ForExprVal.createForExpr(expr);
				}
				
				throw Err.errM(nexpr);
			}
			
			throw Err.errM(iter);
		}
		
		/// <summary>
		/// Dispatch over iterator variants; each scope-opening variant inlines its own parts under
		/// the same ident it was given, and Error iterators are returned as they are.
		/// </summary>
		private elmevio.odl.intf.types.query.ForExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ForExpr expr,elmevio.odl.intf.types.query.EnvIdent ident) {
			
			if (expr.isForEntity()) {
				elmevio.odl.intf.types.query.ForEntity fe = expr.asForEntity();
				return elmevio.odl.intf.types.query.ForExpr.createForEntity(this.inline(env,fe,ident));
			}
			
			if (expr.isForJoin()) {
				elmevio.odl.intf.types.query.ForEntities join = expr.asForJoin();
				return elmevio.odl.intf.types.query.ForExpr.createForJoin(this.inline(env,join,ident));
			}
			
			if (expr.isGroupBy()) {
				elmevio.odl.intf.types.query.GroupByExpr group = expr.asGroupBy();
				// The inner iterator is rewritten first, because both extended environments below
				// are built from the rewritten form.
				group = group.setIter(this.inline(env,group.getIter(),ident));
				// Both environments are computed from the outer env before either is assigned.
				// Group items then see the inner iterator under the unnamed identifier, and the
				// filter sees the grouped result under ident. If groupEnv is null, the filter
				// keeps whatever env the items used.
				elmevio.odl.intf.types.query.QueryEnv tmpEnv = this.eu.tryExtendEnv(env,elmevio.odl.helpers.ForExprHelpers.toForExpr(group.getIter()),UNKNOWN);
				elmevio.odl.intf.types.query.QueryEnv groupEnv = this.eu.tryExtendEnv(env,elmevio.odl.intf.types.query.ForExpr.createGroupBy(group),ident);
				if ((tmpEnv != null))
				{
					env = tmpEnv;
				}
				
				group = group.setGroupItems(this.inline(env,group.getGroupItems()));
				if ((groupEnv != null))
				{
					env = groupEnv;
				}
				
				group = group.setFilter(this.doInline(env,group.getFilter()));
				return elmevio.odl.intf.types.query.ForExpr.createGroupBy(group);
			}
			
			if (expr.isIterGroup()) {
				elmevio.odl.intf.types.query.IterGroupExpr iter = expr.asIterGroup();
				// The environment is extended with the whole iter-group before its filter is
				// inlined; the group reference itself is not rewritten.
				elmevio.odl.intf.types.query.QueryEnv newEnv = this.eu.tryExtendEnv(env,expr,ident);
				if ((newEnv != null))
				{
					env = newEnv;
				}
				
				return elmevio.odl.intf.types.query.ForExpr.createIterGroup(elmevio.odl.intf.types.query.IterGroupExpr.create(iter.getRef(),this.doInline(env,iter.getFilter())));
			}
			
			if (expr.isError()) {
				return expr;
			}
			
			throw Err.errM(expr);
		}
		
		/// <summary>
		/// Converts to a general ForExpr for the shared dispatch and converts the result back.
		/// </summary>
		private elmevio.odl.intf.types.query.GroupByForExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.GroupByForExpr iter,elmevio.odl.intf.types.query.EnvIdent ident) {
			elmevio.odl.intf.types.query.ForExpr f = elmevio.odl.helpers.ForExprHelpers.toForExpr(iter);
			elmevio.odl.intf.types.query.GroupByForExpr expr = elmevio.odl.helpers.ForExprHelpers.toGroupByForExpr(this.inline(env,f,ident));
			return expr;
		}
		
		private elmevio.odl.intf.types.query.GroupItems inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.GroupItems items) {
			int i = 0;
			while ((i < items.size()))
			{
				// put returns the updated collection, which is stored back before the next index.
				items = items.put(i,this.inline(env,items.get(i)));
				i++;
			}
			
			return items;
		}
		
		/// <summary>
		/// Each join member is inlined in an environment that already holds the earlier members,
		/// and is then added itself. This way later members and their filters can refer to earlier
		/// ones, but not the other way round.
		/// </summary>
		private elmevio.odl.intf.types.query.ForEntities inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ForEntities iter,elmevio.odl.intf.types.query.EnvIdent ident) {
			int size = iter.size();
			int i = 0;
			while ((i < size))
			{
				iter = iter.put(i,this.inline(env,iter.get(i),ident));
				elmevio.odl.intf.types.query.QueryEnv newEnv = this.eu.tryExtendEnv(env,iter.get(i),ident);
				if ((newEnv != null))
				{
					env = newEnv;
				}
				
				i++;
			}
			
			return iter;
		}
		
		/// <summary>
		/// Expression items are inlined; entity items are returned unchanged; any other variant
		/// raises an error.
		/// </summary>
		private elmevio.odl.intf.types.query.GroupItem inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.GroupItem item) {
			if (item.isExpr()) {
				return elmevio.odl.intf.types.query.GroupItem.createExpr(this.doInline(env,item.asExpr()));
			}
			
			if (item.isEntity()) {
				return item;
			}
			
			throw Err.errM(item);
		}
		
		private elmevio.odl.intf.types.query.ForEntity inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ForEntity entity,elmevio.odl.intf.types.query.EnvIdent ident) {
			// The domain is inlined in the outer scope, so it cannot see the entity it defines;
			// only the filter, inlined after the extension, can.
			entity = entity.setDomain(this.inline(env,entity.getDomain()));
			elmevio.odl.intf.types.query.QueryEnv newEnv = this.eu.tryExtendEnv(env,entity,ident);
			if ((newEnv != null))
			{
				env = newEnv;
			}
			
			entity = entity.setFilter(this.inline(env,entity.getFilter()));
			return entity;
		}
		
		/// <summary>
		/// Link and All domains hold nothing to inline; Where conditions and user-function
		/// arguments are rewritten in the given scope. Any other domain raises an error.
		/// </summary>
		private elmevio.odl.intf.types.query.DomainExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.DomainExpr domain) {
			
			if (domain.isLink()) {
				return domain;
			}
			
			if (domain.isAll()) {
				return domain;
			}
			
			if (domain.isWhere()) {
				elmevio.odl.intf.types.query.WhereDomain where = domain.asWhere();
				return elmevio.odl.intf.types.query.DomainExpr.createWhere(where.setCondition(this.doInline(env,where.getCondition())));
			}
			
			if (domain.isUserFunct()) {
				elmevio.odl.intf.types.query.UserFunct uf = domain.asUserFunct();
				uf = uf.setArgs(this.inline(env,uf.getArgs()));
				return elmevio.odl.intf.types.query.DomainExpr.createUserFunct(uf);
			}
			
			throw Err.errM(domain);
		}
		
		private elmevio.odl.intf.types.query.CmpManyExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.CmpManyExpr expr) {
			expr = expr.setValueExpr(this.doInline(env,expr.getValueExpr()));
			// The iterator gets the unnamed identifier, and the body is inlined after the
			// environment is extended with the rewritten iterator.
			expr = expr.setIter(this.inline(env,expr.getIter(),UNKNOWN));
			elmevio.odl.intf.types.query.ForExpr iter = expr.getIter();
			if ((iter != null))
			{
				elmevio.odl.intf.types.query.QueryEnv newEnv = this.eu.tryExtendEnv(env,iter,UNKNOWN);
				if ((newEnv != null))
				{
					env = newEnv;
				}
				
			}
			
			expr = expr.setExpr(this.doInline(env,expr.getExpr()));
			return expr;
		}
		
		private elmevio.odl.intf.types.query.AggregationExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.AggregationExpr expr) {
			// Same scope order as comparisons: rewrite the iterator, extend the environment with
			// it if possible, then inline the aggregated body.
			expr = expr.setIter(this.inline(env,expr.getIter(),UNKNOWN));
			elmevio.odl.intf.types.query.ForExpr iter = expr.getIter();
			if ((iter != null))
			{
				elmevio.odl.intf.types.query.QueryEnv newEnv = this.eu.tryExtendEnv(env,iter,UNKNOWN);
				if ((newEnv != null))
				{
					env = newEnv;
				}
				
			}
			
			expr = expr.setExpr(this.doInline(env,expr.getExpr()));
			return expr;
		}
		
		/// <summary>
		/// Arguments are inlined before the kind is examined, so the CreateDate/CreateTime rewrites
		/// below are built from already inlined parts. Every other listed kind is rebuilt unchanged
		/// around the new arguments, and an unlisted kind raises an error.
		/// </summary>
		private elmevio.odl.intf.types.query.ValueExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.MultiValueExpr expr) {
			expr = expr.setExprs(this.inline(env,expr.getExprs()));
			elmevio.odl.intf.types.query.MultiExprKind kind = expr.getKind();
			
			if (kind.isSubstring()) {
				return elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(expr);
			}
			
			if (kind.isInList()) {
				return elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(expr);
			}
			
			if (kind.isIfElse()) {
				return elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(expr);
			}
			
			if (kind.isUserFunc()) {
				return elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(expr);
			}
			
			if (kind.isToday()) {
				return elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(expr);
			}
			
			if (kind.isStrCat()) {
				return elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(expr);
			}
			
			if (kind.isInfixStrCat()) {
				return elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(expr);
			}
			
			if (kind.isCreateDate()) {
				return inlineCreateDate(expr.getExprs());
			}
			
			if (kind.isCreateTime()) {
				return inlineCreateTime(expr.getExprs());
			}
			
			throw Err.errM(kind);
		}
		
		/// <summary>
		/// Exactly four arguments are needed, otherwise a parser error value is returned. Hours,
		/// minutes, seconds and milliseconds are added in that order onto the default datetime
		/// constant. Example: arguments (13, 5, 0, 250) give DateAdd(ms, DateAdd(s, DateAdd(min,
		/// DateAdd(h, base, 13), 5), 0), 250).
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr inlineCreateTime(elmevio.odl.intf.types.query.ValueExprs texprs) {
			if ((texprs.size() != 4))
			{
				return elmevio.odl.intf.types.query.ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createParser());
			}
			
			elmevio.odl.intf.types.query.ValueExpr date = elmevio.logic.odl_rs.helpers.ExprInliner.mkDefaultDate();
			date = elmevio.logic.odl_rs.helpers.ExprInliner.dateAdd(date,elmevio.odl.intf.types.query.DatePart.createHour(),texprs.get(0));
			date = elmevio.logic.odl_rs.helpers.ExprInliner.dateAdd(date,elmevio.odl.intf.types.query.DatePart.createMinute(),texprs.get(1));
			date = elmevio.logic.odl_rs.helpers.ExprInliner.dateAdd(date,elmevio.odl.intf.types.query.DatePart.createSecond(),texprs.get(2));
			date = elmevio.logic.odl_rs.helpers.ExprInliner.dateAdd(date,elmevio.odl.intf.types.query.DatePart.createMilis(),texprs.get(3));
			return date;
		}
		
		/// <summary>
		/// Exactly three arguments are needed, otherwise a parser error value is returned. Year,
		/// month and day are turned into offsets from the default datetime by subtracting 1900, 1
		/// and 1, then added as years, months and days. Example: year argument 1950, month 3 and
		/// day 15 add 50 years, 2 months and 14 days.
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr inlineCreateDate(elmevio.odl.intf.types.query.ValueExprs dexprs) {
			if ((dexprs.size() != 3))
			{
				return elmevio.odl.intf.types.query.ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createParser());
			}
			
			elmevio.odl.intf.types.query.ValueExpr year = elmevio.logic.odl_rs.helpers.ExprInliner.minus(dexprs.get(0),1900);
			elmevio.odl.intf.types.query.ValueExpr month = elmevio.logic.odl_rs.helpers.ExprInliner.minus(dexprs.get(1),1);
			elmevio.odl.intf.types.query.ValueExpr day = elmevio.logic.odl_rs.helpers.ExprInliner.minus(dexprs.get(2),1);
			elmevio.odl.intf.types.query.ValueExpr date = elmevio.logic.odl_rs.helpers.ExprInliner.mkDefaultDate();
			date = elmevio.logic.odl_rs.helpers.ExprInliner.dateAdd(date,elmevio.odl.intf.types.query.DatePart.createYear(),year);
			date = elmevio.logic.odl_rs.helpers.ExprInliner.dateAdd(date,elmevio.odl.intf.types.query.DatePart.createMonth(),month);
			date = elmevio.logic.odl_rs.helpers.ExprInliner.dateAdd(date,elmevio.odl.intf.types.query.DatePart.createDay(),day);
			return date;
		}
		
		/// <summary>
		/// Builds a DateAdd binary node with the date on the left and the amount on the right;
		/// nothing is evaluated here.
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr dateAdd(elmevio.odl.intf.types.query.ValueExpr date,elmevio.odl.intf.types.query.DatePart part,elmevio.odl.intf.types.query.ValueExpr number) {
			elmevio.odl.intf.types.query.BinaryValueExpr sum = elmevio.odl.intf.types.query.BinaryValueExpr.create(date,number,elmevio.odl.intf.types.query.BinaryExprKind.createDateAdd(part));
			elmevio.odl.intf.types.query.ValueExpr e = elmevio.odl.intf.types.query.ValueExpr.createBinaryExpr(sum);
			return e;
		}
		
		/// <summary>
		/// Builds the node expr - number, with number as an integer constant formatted in the
		/// invariant culture so the literal text does not depend on the current locale.
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr minus(elmevio.odl.intf.types.query.ValueExpr expr,int number) {
			elmevio.odl.intf.types.query.ValueExpr nv = elmevio.odl.intf.types.query.ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create(number.ToString(System.Globalization.CultureInfo.InvariantCulture),elmevio.odl.intf.types.datatypes.DataType.createInteger()));
			elmevio.odl.intf.types.query.BinaryValueExpr bexpr = elmevio.odl.intf.types.query.BinaryValueExpr.create(expr,nv,elmevio.odl.intf.types.query.BinaryExprKind.createSub());
			elmevio.odl.intf.types.query.ValueExpr rexpr = elmevio.odl.intf.types.query.ValueExpr.createBinaryExpr(bexpr);
			return rexpr;
		}
		
		/// <summary>
		/// Base datetime constant that both date rewrites add their offsets to; the subtractions in
		/// inlineCreateDate match this base.
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr mkDefaultDate() {
			elmevio.odl.intf.types.query.ValueExpr date = elmevio.odl.intf.types.query.ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("1900-01-01 00:00:00.000",elmevio.odl.intf.types.datatypes.DataType.createDatetime()));
			return date;
		}
		
		/// <summary>
		/// The size is read once; put returns the updated list, which is reassigned at each index.
		/// </summary>
		private elmevio.odl.intf.types.query.ValueExprs inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ValueExprs valueExprs) {
			int size = valueExprs.size();
			int i = 0;
			while ((i < size))
			{
				valueExprs = valueExprs.put(i,this.doInline(env,valueExprs.get(i)));
				i++;
			}
			
			return valueExprs;
		}
		
		/// <summary>
		/// Both operands are inlined in the same scope, first E1 then E2.
		/// </summary>
		private elmevio.odl.intf.types.query.BinaryValueExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.BinaryValueExpr expr) {
			expr = expr.setE1(this.doInline(env,expr.getE1()));
			expr = expr.setE2(this.doInline(env,expr.getE2()));
			return expr;
		}
		
		private elmevio.odl.intf.types.query.UnaryValueExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.UnaryValueExpr expr) {
			expr = expr.setExpr(this.doInline(env,expr.getExpr()));
			return expr;
		}
		
		/**
		* *****************************************************************************************************************
		* top-level
		* *****************************************************************************************************************
		*/
		public static elmevio.odl.intf.types.query.OrderedForExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.OrderedForExpr expr,elmevio.odl.intf.types.query.ExprDict exprs,elmevio.odl.intf.types.erschema.ERSchema schema,string ident) {
			// Top-level entry for an ordered iterator; id becomes the named identifier under which
			// sort expressions can see the iterator.
			elmevio.logic.odl_rs.helpers.ExprInliner inliner = (new elmevio.logic.odl_rs.helpers.ExprInliner(schema,exprs));
			elmevio.odl.intf.types.query.OrderedForExpr ret = inliner.doInline(env,expr,ident);
			return ret;
		}
		
		/// <summary>
		/// The iterator is rewritten first. The environment is then extended with it, so sort keys
		/// are inlined in the iterator's scope; if extension fails, they use the outer environment.
		/// </summary>
		private elmevio.odl.intf.types.query.OrderedForExpr doInline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.OrderedForExpr expr,string id) {
			elmevio.odl.intf.types.query.EnvIdent ident = elmevio.odl.intf.types.query.EnvIdent.createIdent(id);
			expr = expr.setIter(this.inline(env,expr.getIter(),ident));
			elmevio.odl.intf.types.query.QueryEnv newEnv = this.eu.tryExtendEnv(env,expr.getIter(),ident);
			if ((newEnv != null))
			{
				env = newEnv;
			}
			
			expr = expr.setSortOrder(this.inline(env,expr.getSortOrder()));
			return expr;
		}
		
		/// <summary>
		/// Each sort entry is rewritten in place by index in the same scope.
		/// </summary>
		private elmevio.odl.intf.types.query.SortOrder inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.SortOrder sortOrder) {
			int size = sortOrder.size();
			int i = 0;
			while ((i < size))
			{
				sortOrder = sortOrder.put(i,this.inline(env,sortOrder.get(i)));
				i++;
			}
			
			return sortOrder;
		}
		
		private elmevio.odl.intf.types.query.OrderExpr inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.OrderExpr expr) {
			expr = expr.setExpr(this.inline(env,expr.getExpr()));
			return expr;
		}
		
		/// <summary>
		/// Only the wrapped expression is inlined; the rest of the wrapper is kept as it was by
		/// setExpr.
		/// </summary>
		private elmevio.odl.intf.types.query.ValueExprWithText inline(elmevio.odl.intf.types.query.QueryEnv env,elmevio.odl.intf.types.query.ValueExprWithText expr) {
			expr = expr.setExpr(this.doInline(env,expr.getExpr()));
			return expr;
		}
		
		
	}
}
