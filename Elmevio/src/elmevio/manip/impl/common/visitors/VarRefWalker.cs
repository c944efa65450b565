/*
 * Rewrites a query expression tree node by node and returns new nodes. Environment references are
 * re-resolved through the supplied visitor, and when inlining is on, named expressions from the
 * dictionary are replaced by their bodies. The public walk overloads enter the recursion, which
 * dispatches on node kind and rebuilds each node from its checked children. When a schema is
 * given, each iteration or entity is pushed onto the data environment so that nested filters are
 * checked in its scope. Name expansion marks the name as on-path in nodes while its body is
 * walked; reaching that name again sets badRef and leaves the reference unexpanded.
 */
using System;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.manip.impl.common.visitors
{
	public class VarRefWalker
	{
		/// <summary>
		/// Named expressions looked up by id, both for inlining and for finding the environment
		/// stack where a name was defined.
		/// </summary>
		private NewExprDict exprs;
		/// <summary>
		/// Maps a name to its expansion state. Each put returns a new map, which replaces this
		/// field. Only on-path and not-visited states are ever stored. A name is on-path only while
		/// its own body is being walked, so the same name may be expanded again at another site.
		/// </summary>
		private BFSDict nodes;
		private readonly ExprRefVisitor visitor;
		/// <summary>
		/// Holds the last name met while it was already on-path. It stays "" until that happens and
		/// is overwritten, never cleared, by later cases.
		/// </summary>
		private string badRef;

		/// <summary>
		/// When null, nothing is pushed onto the environment, so nested filters and expressions are
		/// checked in the outer environment unchanged.
		/// </summary>
		private readonly ERSchema schemaOrNull;

		/// <summary>
		/// Shared ident passed for iterations that have no name of their own.
		/// </summary>
		private static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();

		/// <summary>
		/// When false, hierarchy path elements are left unwalked, but their environment reference
		/// is still re-visited.
		/// </summary>
		readonly bool walkHierarchy;
		/// <summary>
		/// When false, named references are never expanded; only their names are passed through the
		/// visitor.
		/// </summary>
		readonly bool inline;

		/// <summary>
		/// Both walkHierarchy and inline default to true. The expansion map starts empty, so every
		/// name counts as not visited.
		/// </summary>
		public VarRefWalker(NewExprDict exprs, ExprRefVisitor visitor, ERSchema schemaOrNull)
		{
			this.exprs = exprs;
			this.visitor = visitor;
			this.schemaOrNull = schemaOrNull;
			this.walkHierarchy = true;
			this.inline = true;
			this.nodes = BFSDict.EMPTY;
			this.badRef = "";
		}

		public VarRefWalker(NewExprDict exprs, ExprRefVisitor visitor, ERSchema schemaOrNull, bool walkHierarchy)
		{
			this.exprs = exprs;
			this.visitor = visitor;
			this.schemaOrNull = schemaOrNull;
			this.walkHierarchy = walkHierarchy;
			this.inline = true;
			this.nodes = BFSDict.EMPTY;
			this.badRef = "";
		}

		public VarRefWalker(NewExprDict exprs, ExprRefVisitor visitor, ERSchema schemaOrNull, bool walkHierarchy, bool inline)
		{
			this.exprs = exprs;
			this.visitor = visitor;
			this.schemaOrNull = schemaOrNull;
			this.walkHierarchy = walkHierarchy;
			this.inline = inline;
			this.nodes = BFSDict.EMPTY;
			this.badRef = "";
		}

		/// <summary>
		/// Falls back to the original reference when expansion yields nothing, for example when the
		/// name was already on-path.
		/// </summary>
		public virtual VarRef walk(VarRef @ref, DataEnv env)
		{
			VarRef varRefNew = this.tryCheck(@ref, env);
			VarRef r;
			if (varRefNew == null)
			{
				r = @ref;
			}
			else
			{
				r = varRefNew;
			}
			return r;
		}

		/// <summary>
		/// Returns only the rewritten ForExprVal and discards the inlined for-expression that
		/// checkForExprVal also computes.
		/// </summary>
		public virtual ForExprVal walk(ForExprVal fVal, DataEnv env)
		{
			ForExprVal result = this.checkForExprVal(fVal, env).getNewForExpr();
			return result;
		}

		public virtual ValueExpr walk(ValueExpr vExpr, DataEnv env)
		{
			ValueExpr result = this.checkValueExpr(vExpr, env);
			return result;
		}

		public virtual ForExpr walk(ForExpr expr, DataEnv env, EnvIdent ident)
		{
			ForExpr result = this.checkForExpr(expr, env, ident);
			return result;
		}

		public virtual string getBadRef()
		{
			string result = this.badRef;
			return result;
		}

		public virtual NewExprDict getExprs()
		{
			NewExprDict result = this.exprs;
			return result;
		}

		/// <summary>
		/// A name missing from nodes is treated as not visited. Before its query body is checked,
		/// the name is marked on-path, which is how self-reference through other names is caught.
		/// Afterwards it is reset to not-visited rather than left marked. Returns null when the
		/// name was on-path or the check produced nothing.
		/// </summary>
		private VarRef tryCheck(VarRef @ref, DataEnv env)
		{
			BFSEntry node = this.nodes.tryGet(@ref.getIdent());
			VarRef res = null;
			if (node == null)
			{
				node = BFSEntry.createNotVisited();
			}
			if (node.isOnPath())
			{
				this.badRef = @ref.getIdent();
				res = null;
			}
			else if (node.isNotVisited())
			{
				this.nodes = this.nodes.put(@ref.getIdent(), BFSEntry.createOnPath());
				ValueExpr vExprOption = this.checkValueExpr(@ref.getQuery().getExpr().getExpr(), env);
				if (vExprOption != null)
				{
					res = this.getVarRef(vExprOption, @ref.getIdent());
				}
				this.nodes = this.nodes.put(@ref.getIdent(), BFSEntry.createNotVisited());
			}
			else
			{
				// Any other stored state breaks the two-state rule of nodes.
				throw ManipErrors.inconsistentSchema();
			}
			return res;
		}

		/// <summary>
		/// Wraps a checked expression as a named reference with empty query text.
		/// </summary>
		private VarRef getVarRef(ValueExpr vExpr, string id)
		{
			VarRef result = VarRef.create(id, RSQueryVarRef.create(ValueExprWithText.create("", vExpr)));
			return result;
		}

		/// <summary>
		/// Follows the same on-path scheme as tryCheck, but for iteration expressions. The name is
		/// passed as the ident, so entities pushed while checking carry that name.
		/// </summary>
		private ForExpr tryCheckForExprRef(ForExpr expr, string id, DataEnv env)
		{
			BFSEntry node = this.nodes.tryGet(id);
			ForExpr checkedExpr = null;
			if (node == null)
			{
				node = BFSEntry.createNotVisited();
			}
			if (node.isOnPath())
			{
				this.badRef = id;
				checkedExpr = null;
			}
			else if (node.isNotVisited())
			{
				this.nodes = this.nodes.put(id, BFSEntry.createOnPath());
				checkedExpr = this.checkForExpr(expr, env, EnvIdent.createIdent(id));
				this.nodes = this.nodes.put(id, BFSEntry.createNotVisited());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return checkedExpr;
		}

		/// <summary>
		/// Constants, parameters, special SQL and embedded for-expressions are returned as they
		/// are. Every other kind is rebuilt from its checked parts, and unknown kinds throw.
		/// </summary>
		private ValueExpr checkValueExpr(ValueExpr expr, DataEnv env)
		{
			ValueExpr result;
			if (expr.isConstVal() || expr.isValueParam() || expr.isSpecialSql() || expr.isForExpr())
			{
				result = expr;
			}
			else if (expr.isValueRef())
			{
				LocalEnvRef varRef = expr.asValueRef();
				// Only the stack index changes; checkStackIdx keeps it for parameters and takes
				// the visitor's index for locals.
				varRef = varRef.setStackIx(this.checkStackIdx(varRef.getStackIx(), env));
				result = ValueExpr.createValueRef(varRef);
			}
			else if (expr.isAttribute())
			{
				result = this.visitor.visit(expr.asAttribute(), env);
			}
			else if (expr.isParentheses())
			{
				result = ValueExpr.createParentheses(this.checkValueExpr(expr.asParentheses(), env));
			}
			else if (expr.isUnary())
			{
				result = ValueExpr.createUnary(this.checkUnary(expr.asUnary(), env));
			}
			else if (expr.isBinaryExpr())
			{
				result = ValueExpr.createBinaryExpr(this.checkBinary(expr.asBinaryExpr(), env));
			}
			else if (expr.isMultiExpr())
			{
				result = ValueExpr.createMultiExpr(this.checkMulti(expr.asMultiExpr(), env));
			}
			else if (expr.isAggregation())
			{
				result = ValueExpr.createAggregation(this.checkAggregation(expr.asAggregation(), env));
			}
			else if (expr.isCmpMany())
			{
				result = ValueExpr.createCmpMany(this.checkCmdMany(expr.asCmpMany(), env));
			}
			else if (expr.isExists())
			{
				// Exists and count iterations are anonymous, so entities pushed inside them get
				// the UNKNOWN ident.
				result = ValueExpr.createExists(this.checkForExpr(expr.asExists(), env, UNKNOWN));
			}
			else if (expr.isCount())
			{
				ForExpr countExpr = this.checkForExpr(expr.asCount(), env, UNKNOWN);
				result = ValueExpr.createCount(countExpr);
			}
			else if (expr.isExprRef())
			{
				string idOption = expr.asExprRef();
				result = this.checkExprRef(idOption, env);
			}
			else
			{
				// Error nodes fail with wrongData before any of the reference-carrying kinds are
				// tried.
				if (expr.isError())
				{
					throw ManipErrors.wrongData();
				}
				if (expr.isAggregationWithRef())
				{
					result = ValueExpr.createAggregationWithRef(this.checkAggregationWithRef(expr.asAggregationWithRef(), env));
				}
				else if (expr.isCmpManyWithRef())
				{
					result = ValueExpr.createCmpManyWithRef(this.checkCmdMany(expr.asCmpManyWithRef(), env));
				}
				else if (expr.isExistsWithRef())
				{
					result = ValueExpr.createExistsWithRef(this.checkForExprVal(expr.asExistsWithRef(), env).getNewForExpr());
				}
				else if (expr.isCountWithRef())
				{
					result = ValueExpr.createCountWithRef(this.checkForExprVal(expr.asCountWithRef(), env).getNewForExpr());
				}
				else if (expr.isHierarchyExpr())
				{
					result = ValueExpr.createHierarchyExpr(this.checkHierarchyExpr(expr.asHierarchyExpr(), env));
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return result;
		}

		/// <summary>
		/// Produces a plain renamed reference in every case except one: the name is a known
		/// variable reference, inlining is on, it expands without reaching an on-path name, its
		/// defining stack is a valid prefix of the current one, and EnvRefFixer succeeds. Only then
		/// is the body inlined.
		/// </summary>
		private ValueExpr checkExprRef(string id, DataEnv env)
		{
			ValueExpr inlinedExpr = null;
			NamedExpr namedExprOption = this.exprs.tryGet(id);
			ValueExpr result;
			if (namedExprOption == null || !this.inline)
			{
				result = ValueExpr.createExprRef(this.visitor.visitSimpleExprRef(id));
			}
			else
			{
				NamedExprKind kind = namedExprOption.getKind();
				if (kind.isVarRef())
				{
					// The body is checked with the stack the named expression was defined in, not
					// the current one.
					VarRef res = this.tryCheck(VarRef.create(id, kind.asVarRef()), this.setStack(env, namedExprOption.getEnv()));
					if (res == null)
					{
						result = ValueExpr.createExprRef(this.visitor.visitSimpleExprRef(id));
					}
					else
					{
						inlinedExpr = res.getQuery().getExpr().getExpr();
						id = res.getIdent();
						EnvStack varStack = namedExprOption.getEnv();
						EnvStack localStack = env.getEnv().getStack();
						int localSize = DataEnvHelpers.getAgrEnvSize(varStack, localStack);
						if (DataEnvHelpers.isValidPrefix(varStack, localStack))
						{
							// Example: a defining stack of size 2 and a current stack of size 5
							// give an offset of 3. This is the shift EnvRefFixer applies to the
							// body's local references.
							int localOffset = localStack.size() - varStack.size();
							EnvRefFixer fixer = new EnvRefFixer(this.exprs, this.schemaOrNull, localOffset, localSize);
							inlinedExpr = fixer.tryFix(inlinedExpr, env);
							if (inlinedExpr == null)
							{
								result = ValueExpr.createExprRef(this.visitor.visitSimpleExprRef(id));
							}
							else
							{
								// The visitor receives the rebuilt reference along with both the
								// current environment and the defining stack.
								result = this.visitor.visit(this.getVarRef(inlinedExpr, id), env, namedExprOption.getEnv());
							}
						}
						else
						{
							result = ValueExpr.createExprRef(this.visitor.visitSimpleExprRef(id));
						}
					}
				}
				else if (kind.isUnsupported() || kind.isBaseRef())
				{
					// Unsupported and base-reference names are never expanded.
					result = ValueExpr.createExprRef(this.visitor.visitSimpleExprRef(id));
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return result;
		}

		/// <summary>
		/// The environment reference is always re-visited first. A path element is checked in the
		/// environment cut at that reference. A level kind is kept unchanged, and any other kind
		/// fails. No kind check happens when walkHierarchy is false.
		/// </summary>
		private HierarchyExpr checkHierarchyExpr(HierarchyExpr expr, DataEnv env)
		{
			expr = expr.setEnvRef(this.visitor.visit(expr.getEnvRef(), env));
			if (this.walkHierarchy)
			{
				EnvRef envRef = expr.getEnvRef();
				HierarchyExprKind kind = expr.getKind();
				if (kind.isPath())
				{
					env = DataEnvManip.cutEnv(env, envRef);
					PathExpr path = kind.asPath();
					kind = HierarchyExprKind.createPath(path.setPathElem(this.checkValueExpr(path.getPathElem(), env)));
					expr = expr.setKind(kind);
				}
				else
				{
					if (!kind.isLevel())
					{
						throw Err.errM(kind);
					}
				}
			}
			return expr;
		}

		/// <summary>
		/// Returns a copy of env whose environment uses the given stack.
		/// </summary>
		private DataEnv setStack(DataEnv env, EnvStack stack)
		{
			DataEnv result = env.setEnv(env.getEnv().setStack(stack));
			return result;
		}

		/// <summary>
		/// The ident is read from the iteration before it is rewritten. The value expression is
		/// checked in the outer environment. The inner expression sees the iteration only when a
		/// schema exists and the iteration was inlined; otherwise it is checked in the outer
		/// environment.
		/// </summary>
		private CmpManyWithRefExpr checkCmdMany(CmpManyWithRefExpr expr, DataEnv env)
		{
			EnvIdent envId = this.getID(expr.getIter());
			ValueExpr vExpr = this.checkValueExpr(expr.getValueExpr(), env);
			expr = expr.setValueExpr(vExpr);
			ForExprRes iter = this.checkForExprVal(expr.getIter(), env);
			expr = expr.setIter(iter.getNewForExpr());
			ForExpr inlined = iter.tryGetInlinedForExpr();
			if (this.schemaOrNull != null && inlined != null)
			{
				env = DataEnvManip.push(this.schemaOrNull, env, inlined, envId);
			}
			vExpr = this.checkValueExpr(expr.getExpr(), env);
			expr = expr.setExpr(vExpr);
			return expr;
		}

		/// <summary>
		/// Follows the same order as the reference form of checkCmdMany, but without a separate
		/// value expression.
		/// </summary>
		private AggregationWithRefExpr checkAggregationWithRef(AggregationWithRefExpr expr, DataEnv env)
		{
			EnvIdent envId = this.getID(expr.getIter());
			ForExprRes iter = this.checkForExprVal(expr.getIter(), env);
			expr = expr.setIter(iter.getNewForExpr());
			ForExpr inlined = iter.tryGetInlinedForExpr();
			if (this.schemaOrNull != null && inlined != null)
			{
				env = DataEnvManip.push(this.schemaOrNull, env, inlined, envId);
			}
			ValueExpr vExpr = this.checkValueExpr(expr.getExpr(), env);
			expr = expr.setExpr(vExpr);
			return expr;
		}

		/// <summary>
		/// Anonymous iterations get UNKNOWN, and named ones get an ident built from their name.
		/// </summary>
		private EnvIdent getID(ForExprVal iter)
		{
			EnvIdent result;
			if (iter.isForExpr())
			{
				result = UNKNOWN;
			}
			else if (iter.isRef())
			{
				result = EnvIdent.createIdent(iter.asRef());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// Returns the checked for-expression (null when none was produced) paired with the new
		/// ForExprVal. With inlining on, a named iteration is expanded in its defining stack and
		/// shifted by EnvRefFixer. An anonymous iteration is checked in place. A name that cannot
		/// be resolved or expanded falls back to the visitor's renamed reference. With inlining
		/// off, names are only renamed, and anonymous iterations are still checked.
		/// </summary>
		private ForExprRes checkForExprVal(ForExprVal forExpr, DataEnv env)
		{
			ForExpr expr = IdHelper.tryGetForExpr(forExpr, this.exprs);
			string id = IdHelper.tryGetId(forExpr);
			ForExprRes result;
			if (this.inline)
			{
				if (expr == null)
				{
					if (id != null)
					{
						forExpr = ForExprVal.createRef(this.visitor.visitSimpleBaseRef(id));
					}
					// No resolvable for-expression was found, so the result carries a null
					// expression and at most a renamed reference.
					result = ForExprRes.create(expr, forExpr);
				}
				else
				{
					if (id == null)
					{
						expr = this.checkForExpr(expr, env, UNKNOWN);
						forExpr = ForExprVal.createForExpr(expr);
					}
					else
					{
						EnvStack varStack = this.getStack(forExpr);
						EnvStack localStack = env.getEnv().getStack();
						// Null here means the name was on-path or the check produced nothing.
						expr = this.tryCheckForExprRef(expr, id, this.setStack(env, varStack));
						if (expr != null)
						{
							int localSize = DataEnvHelpers.getAgrEnvSize(varStack, localStack);
							if (DataEnvHelpers.isValidPrefix(varStack, localStack))
							{
								int localOffset = localStack.size() - varStack.size();
								EnvRefFixer fixer = new EnvRefFixer(this.exprs, this.schemaOrNull, localOffset, localSize);
								expr = fixer.tryFixForExpr(expr, env, EnvIdent.createIdent(id));
							}
							else
							{
								// A defining stack that is not a prefix of the current stack
								// cannot be shifted, so the reference is left unexpanded.
								expr = null;
							}
						}
						if (expr != null)
						{
							forExpr = this.visitor.visit(id, expr, env, localStack);
						}
						else
						{
							id = this.visitor.visitSimpleBaseRef(id);
							forExpr = IdHelper.setId(forExpr, id);
						}
					}
				}
			}
			else if (id != null)
			{
				id = this.visitor.visitSimpleBaseRef(id);
				forExpr = IdHelper.setId(forExpr, id);
			}
			else if (expr != null)
			{
				expr = this.checkForExpr(expr, env, UNKNOWN);
				forExpr = ForExprVal.createForExpr(expr);
			}
			result = ForExprRes.create(expr, forExpr);
			return result;
		}

		/// <summary>
		/// Called only for named references. Throws if the value is an anonymous iteration or the
		/// name has no entry in exprs.
		/// </summary>
		private EnvStack getStack(ForExprVal forExpr)
		{
			if (forExpr.isForExpr())
			{
				throw ManipErrors.internalError();
			}
			EnvStack result;
			if (forExpr.isRef())
			{
				NamedExpr namedExprOption = exprs.tryGet(forExpr.asRef());
				if (namedExprOption == null)
				{
					throw ManipErrors.internalError();
				}
				EnvStack stack = namedExprOption.getEnv();
				result = stack;
			}
			else
			{
				throw Err.errM(forExpr);
			}
			return result;
		}

		/// <summary>
		/// Handles the anonymous form: the iteration is always checked and, with a schema, pushed
		/// under UNKNOWN before the inner expression.
		/// </summary>
		private CmpManyExpr checkCmdMany(CmpManyExpr expr, DataEnv env)
		{
			ValueExpr vExpr = this.checkValueExpr(expr.getValueExpr(), env);
			expr = expr.setValueExpr(vExpr);
			ForExpr forExpr = this.checkForExpr(expr.getIter(), env, UNKNOWN);
			expr = expr.setIter(forExpr);
			if (this.schemaOrNull != null)
			{
				env = DataEnvManip.push(this.schemaOrNull, env, forExpr, UNKNOWN);
			}
			vExpr = this.checkValueExpr(expr.getExpr(), env);
			expr = expr.setExpr(vExpr);
			return expr;
		}

		/// <summary>
		/// The aggregated expression is checked in the environment that includes the checked
		/// iteration.
		/// </summary>
		private AggregationExpr checkAggregation(AggregationExpr expr, DataEnv env)
		{
			ForExpr forExpr = this.checkForExpr(expr.getIter(), env, UNKNOWN);
			expr = expr.setIter(forExpr);
			if (this.schemaOrNull != null)
			{
				env = DataEnvManip.push(this.schemaOrNull, env, forExpr, UNKNOWN);
			}
			ValueExpr vExpr = this.checkValueExpr(expr.getExpr(), env);
			expr = expr.setExpr(vExpr);
			return expr;
		}

		/// <summary>
		/// Dispatches on the iteration kind, forwarding the ident so entities pushed below are
		/// labelled with it.
		/// </summary>
		private ForExpr checkForExpr(ForExpr expr, DataEnv env, EnvIdent ident)
		{
			ForExpr result;
			if (expr.isForEntity())
			{
				ForEntity entity = expr.asForEntity();
				result = ForExpr.createForEntity(this.checkForEntity(entity, env, ident));
			}
			else if (expr.isForJoin())
			{
				ForEntities entities = expr.asForJoin();
				result = ForExpr.createForJoin(this.checkForEntities(entities, env, ident));
			}
			else if (expr.isGroupBy())
			{
				GroupByExpr group = expr.asGroupBy();
				result = ForExpr.createGroupBy(this.checkGroup(group, env, ident));
			}
			else if (expr.isIterGroup())
			{
				result = ForExpr.createIterGroup(this.checkIterGroup(expr.asIterGroup(), env, ident));
			}
			else
			{
				if (expr.isError())
				{
					throw ManipErrors.wrongData();
				}
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// The reference index is re-resolved first, so the expression pushed for the filter
		/// already carries the new index.
		/// </summary>
		private IterGroupExpr checkIterGroup(IterGroupExpr expr, DataEnv env, EnvIdent ident)
		{
			int stackIx = this.checkStackIdx(expr.getRef(), env);
			expr = expr.setRef(stackIx);
			ERSchema schema = this.schemaOrNull;
			if (schema != null)
			{
				env = DataEnvManip.push(schema, env, ForExpr.createIterGroup(expr), ident);
			}
			ValueExpr filter = this.checkValueExpr(expr.getFilter(), env);
			IterGroupExpr result = expr.setFilter(filter);
			return result;
		}

		/// <summary>
		/// Builds a throwaway local reference at the index with an empty entity and lets the
		/// visitor resolve it. Example: if the visitor maps local index 2 to local index 4, the
		/// result is 4; if it turns it into a parameter, 2 is kept. Other kinds throw.
		/// </summary>
		private int checkStackIdx(int stackIdx, DataEnv env)
		{
			EnvRef envRef = EnvRef.create(EnvRefKind.mkLocal(stackIdx, 0), EntityRef.create(""));
			envRef = visitor.visit(envRef, env);
			EnvRefKind refKind = envRef.getRef();
			int result;
			if (refKind.isParam())
			{
				result = stackIdx;
			}
			else if (refKind.isLocal())
			{
				result = refKind.asLocal().getStackIx();
			}
			else
			{
				throw Err.errM(refKind);
			}
			return result;
		}

		/// <summary>
		/// The iteration is rewritten first, so both pushes use the checked version. Group items
		/// see only the iteration. The filter sees the whole group.
		/// </summary>
		private GroupByExpr checkGroup(GroupByExpr group, DataEnv env, EnvIdent ident)
		{
			GroupByForExpr iter = this.checkGroupByForExpr(group.getIter(), env, ident);
			group = group.setIter(iter);
			DataEnv envFilter = env;
			DataEnv envItems = env;
			ERSchema schema = this.schemaOrNull;
			if (schema != null)
			{
				envItems = DataEnvManip.push(schema, env, ForExprHelpers.toForExpr(group.getIter()), ident);
				envFilter = DataEnvManip.push(schema, env, ForExpr.createGroupBy(group), ident);
			}
			group = group.setGroupItems(this.checkGroupItems(group.getGroupItems(), envItems));
			GroupByExpr result = group.setFilter(this.checkValueExpr(group.getFilter(), envFilter));
			return result;
		}

		private GroupByForExpr checkGroupByForExpr(GroupByForExpr iter, DataEnv env, EnvIdent ident)
		{
			GroupByForExpr result = ForExprHelpers.toGroupByForExpr(this.checkForExpr(ForExprHelpers.toForExpr(iter), env, ident));
			return result;
		}

		/// <summary>
		/// The put in the update clause runs before i++, so each index is replaced once. The
		/// reassignment is needed because put returns a new collection.
		/// </summary>
		private GroupItems checkGroupItems(GroupItems items, DataEnv env)
		{
			int i;
			for (i = 0; i < items.size(); items = items.put(i, this.checkGroupItem(items.get(i), env)), i++)
			{
			}
			return items;
		}

		/// <summary>
		/// Entity items pass through unchanged; only expression items are checked.
		/// </summary>
		private GroupItem checkGroupItem(GroupItem item, DataEnv env)
		{
			GroupItem result;
			if (item.isExpr())
			{
				result = GroupItem.createExpr(this.checkValueExpr(item.asExpr(), env));
			}
			else if (item.isEntity())
			{
				result = item;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// Entities are pushed in order, so each entity's domain and filter see the entities before
		/// it. Example: with three entities, the third is checked with the first two pushed.
		/// </summary>
		private ForEntities checkForEntities(ForEntities entities, DataEnv env, EnvIdent ident)
		{
			int numEntities = entities.size();
			for (int i = 0; i < numEntities; i++)
			{
				ForEntity entity = this.checkForEntity(entities.get(i), env, ident);
				entities = entities.put(i, entity);
				if (this.schemaOrNull != null)
				{
					env = DataEnvManip.push(this.schemaOrNull, env, entity, ident);
				}
			}
			return entities;
		}

		/// <summary>
		/// The domain is checked in the outer environment. The filter is checked with the entity
		/// itself pushed, and its text is reset to "".
		/// </summary>
		private ForEntity checkForEntity(ForEntity entity, DataEnv env, EnvIdent ident)
		{
			entity = entity.setDomain(this.checkDomain(entity.getDomain(), env));
			if (this.schemaOrNull != null)
			{
				env = DataEnvManip.push(this.schemaOrNull, env, entity, ident);
			}
			ValueExpr filter = this.checkValueExpr(entity.getFilter().getExpr(), env);
			ForEntity result = entity.setFilter(ValueExprWithText.create("", filter));
			return result;
		}

		/// <summary>
		/// Only link references, where-conditions and function arguments are checked; the
		/// all-domain is kept, and unknown kinds throw.
		/// </summary>
		private DomainExpr checkDomain(DomainExpr domain, DataEnv env)
		{
			DomainExpr result;
			if (domain.isLink())
			{
				LinkExpr link = domain.asLink();
				link = link.setEnvRef(this.visitor.visit(link.getEnvRef(), env));
				result = DomainExpr.createLink(link);
			}
			else if (domain.isAll())
			{
				result = domain;
			}
			else if (domain.isWhere())
			{
				WhereDomain whereDomain = domain.asWhere();
				result = DomainExpr.createWhere(whereDomain.setCondition(this.checkValueExpr(whereDomain.getCondition(), env)));
			}
			else if (domain.isUserFunct())
			{
				UserFunct funct = domain.asUserFunct();
				funct = funct.setArgs(this.checkExprs(funct.getArgs(), env));
				result = DomainExpr.createUserFunct(funct);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		private MultiValueExpr checkMulti(MultiValueExpr expr, DataEnv env)
		{
			MultiValueExpr result = expr.setExprs(this.checkExprs(expr.getExprs(), env));
			return result;
		}

		/// <summary>
		/// Checks each element in the same environment and writes it back by index. The size is
		/// read once before the loop.
		/// </summary>
		private ValueExprs checkExprs(ValueExprs vExprs, DataEnv env)
		{
			ValueExpr v;
			for (int numVals = vExprs.size(), j = 0; j < numVals; j++)
			{
				v = this.checkValueExpr(vExprs.get(j), env);
				vExprs = vExprs.put(j, v);
			}
			return vExprs;
		}

		/// <summary>
		/// The left operand is checked before the right, and both use the same environment.
		/// </summary>
		private BinaryValueExpr checkBinary(BinaryValueExpr expr, DataEnv env)
		{
			ValueExpr v = this.checkValueExpr(expr.getE1(), env);
			expr = expr.setE1(v);
			v = this.checkValueExpr(expr.getE2(), env);
			expr = expr.setE2(v);
			return expr;
		}

		private UnaryValueExpr checkUnary(UnaryValueExpr expr, DataEnv env)
		{
			UnaryValueExpr result = expr.setExpr(this.checkValueExpr(expr.getExpr(), env));
			return result;
		}


		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			// The text form comes from a runtime helper and does not include the walker's fields.
			System.String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
