/*
 * Translates query value expressions into planner expressions (CExpr), dispatching on the kind of
 * each node and threading an Env and a CoreStack through every step. References to attributes,
 * links, identities and hierarchies are resolved through Env to a core on the stack, and that core
 * object is fetched, changed (joins, marks, extensions) and stored back with setCore.
 * Aggregations, exists, count and compare-many are lowered either as nested cores built by
 * CoreProcessing.nestCore or as flat aggregate extensions on the current core, as chosen by the
 * AggregationMode given at construction. Special SQL values come from a result table, and the
 * first SQL error met there is kept and turned into an error result by the public importExpr.
 */
using System;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

//!Custom import
using ocean.common;
using elmevio.odl_sql.engine.sqlplan;
using elmevio.odl.helpers;
using elmevio.odl_sql.engine.planner.common;
using elmevio.odl_sql.engine.planner.types;
using elmevio.odl_sql.common;

namespace elmevio.odl_sql.engine.planner
{
	
	
	///////////////////////////////////////////////////////////////////////////////
	// Class body
	///////////////////////////////////////////////////////////////////////////////
	
	public class VExprProcessor 
	{
		/// <summary>
		/// The constructor is private, so instances come only from the static importExpr, and each
		/// call gets a fresh sqlErrOrNull that starts as null.
		/// </summary>
		private VExprProcessor(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, ODDL oddl) 
		{
			
			this.args = args;
			this.sqlSpecials = sqlSpecials;
			this.aggrMode = aggrMode;
			this.oddl = oddl;
			//!Custom pre constructor code
			this.sqlErrOrNull = null;
			//!
		}

		/// <summary>
		/// Translation runs to the end even after a special SQL lookup reports an SQL error,
		/// because getSqlValue then returns "". Only afterwards is the recorded error checked, and
		/// it is returned together with the expression that was built.
		/// </summary>
		public static CExprOpt importExpr(VParamArgs args, SqlSpecialResults sqlSpecials, AggregationMode aggrMode, ODDL oddl, CoreStack cs, Env env, ValueExpr vexpr) 
		{
			VExprProcessor p = new VExprProcessor(args, sqlSpecials, aggrMode, oddl);
			
			CExpr e = p.useExpr(VExprHelper.toVExpr(vexpr), env, cs);

			//!Custom operation code
			
			SqlErrorInfo sqlError = p.sqlErrOrNull;
			if (sqlError == null) 
			{
				return CExprOpt.createExpr(e);
			}

			return CExprOpt.createError(CExprError.create(sqlError, e));
			//!
		}

		/// <summary>
		/// Joins along the identity's link path from the entity's table and returns the joined
		/// table with its core index. The core object is stored back with setCore after
		/// joinSingular, the same get, change and set sequence that useAttr and importLinkExpr use.
		/// </summary>
		public static IdentCExpr importExpr(CoreStack cs, Env env, IdentExpr expr) 
		{
			
			//!Custom operation code
			CoreTblRef e = env.translateEntity(expr.getEnvRef());
			CoreObj co = cs.getCore(e.getCore());
			String tbl = co.joinSingular(e.getTbl(), expr.getLinkPath());
			cs.setCore(e.getCore(), co);
			return IdentCExpr.create(e.getCore(), tbl);
			//!
		}
		
		///<summary>
		/// Common operations
		///</summary>
		private CExpr useExpr(ValueExpr expr, Env env, CoreStack cs) 
		{
			return useExpr(VExprHelper.toVExpr(expr), env, cs);
		}

		/// <summary>
		/// Tests each kind in a fixed order. Parentheses recurse, value parameters become constants
		/// taken from args, and special SQL becomes a string constant. Error and
		/// expression-reference nodes are rejected with ODLSqlErr, and any other unhandled kind
		/// fails with Err.errM.
		/// </summary>
		private CExpr useExpr(VExpr vexpr, Env env, CoreStack cs) 
		{
			if (vexpr.isConstVal())
			{
				return CExpr.createConst(vexpr.asConstVal());
			}

			if (vexpr.isParentheses())
			{
				return useExpr(vexpr.asParentheses(), env, cs);
			}

			if (vexpr.isValueParam())
			{
				return CExpr.createConst(args.getArg(vexpr.asValueParam()));
			}

			if (vexpr.isUnary())
			{
				return useUnary(vexpr.asUnary(), env, cs);
			}

			if (vexpr.isBinaryExpr())
			{
				return useBinary(vexpr.asBinaryExpr(), env, cs);
			}

			if (vexpr.isMultiExpr())
			{
				return useExpr(vexpr.asMultiExpr(), env, cs);
			}

			if (vexpr.isAttribute())
			{
				return useAttr(vexpr.asAttribute(), env, cs);
			}

			if (vexpr.isValueRef())
			{
				return useValRef(vexpr.asValueRef(), env, cs);
			}

			if (vexpr.isAggregation())
			{
				return useAggr(vexpr.asAggregation(), env, cs);
			}

			if (vexpr.isCmpMany())
			{
				return useCmpMany(vexpr.asCmpMany(), env, cs);
			}

			if (vexpr.isExists())
			{
				return useExists(getForExpr(vexpr.asExists()), env, cs);
			}

			if (vexpr.isCount())
			{
				return useCount(getForExpr(vexpr.asCount()), env, cs);
			}

			if (vexpr.isSpecialSql())
			{
				String sqlValue = getSqlValue(vexpr.asSpecialSql());
				return CExpr.createConst(TypedValue.create(sqlValue, DataType.createString()));
			}

			if (vexpr.isHierarchyExpr())
			{
				return useHier(vexpr.asHierarchyExpr(), env, cs);
			}

			if (vexpr.isError() || vexpr.isExprRef())
			{
				throw ODLSqlErr.err();
			}

			throw Err.errM(vexpr);
		}

		/// <summary>
		/// Returns the data of a cached special SQL result. A missing result, a connection error or
		/// an SQL error all fall through to "". Only the first SQL error is recorded, so later
		/// errors never overwrite it. Any unknown result kind throws.
		/// </summary>
		private String getSqlValue(String sql) 
		{
			
			SqlSpecialResult sqlResult = sqlSpecials.tryGet(sql);
			if (sqlResult == null) 
			{
			}
			else if (sqlResult.isConnectionError()) 
			{
				// nothing to do, already handled by auto fail fail for attached processes
			}
			else if (sqlResult.isSqlError()) 
			{
				if (this.sqlErrOrNull == null) 
				{
					this.sqlErrOrNull = sqlResult.asSqlError();
				}
			}
			else if (sqlResult.isData()) 
			{
				return sqlResult.asData();
			}
			else 
			{
				throw Err.errM(sqlResult);
			}
			
			// "" is the shared fallback for every outcome that is not data; the today() branch
			// tests for it.
			return "";
		}

		/// <summary>
		/// today() is looked up in the special SQL table. If that yields "", a fixed datetime
		/// literal is used instead, so the constant still has the Datetime type. Every other multi
		/// kind goes to useMulti.
		/// </summary>
		private CExpr useExpr(MultiValueExpr expr, Env env, CoreStack cs) 
		{
			if (expr.getKind().eq(MultiExprKind.createToday())) 
			{
				String time = getSqlValue("today()");
				if (String.CompareOrdinal(time, "") == 0) 
				{
					time = "1900-01-01 00:00:00.000";
				}
				return CExpr.createConst(TypedValue.create(time, DataType.createDatetime()));
			}
			
			return useMulti(expr, env, cs);
		}

		/// <summary>
		/// Without a hierarchy extension on the table, the path or level expression is built on its
		/// own and nothing is registered on the core. With an extension, the path element is
		/// translated against the extension's core, the updated core is stored back into the
		/// extension, and the expression is registered on the original core object, which returns
		/// the value id.
		/// </summary>
		private CExpr useHier(HierarchyExpr expr, Env env, CoreStack cs) 
		{
			HierarchyExprKind kind = expr.getKind();
			
			CoreTblRef tblRef = env.translateEntity(expr.getEnvRef());
			// A non-zero core index only produces a warning, and processing goes on with that
			// index.
			if (tblRef.getCore() != 0)
			{
				ODLSqlErr.warn("CoreRef should be 0 in hierarchy exprs");
			}

			CoreObj cobj = cs.getCore(tblRef.getCore());
			CoreHierarchyExt ext = cobj.tryGetHierarchyExt(tblRef.getTbl());

			if (ext == null)
			{
				if (kind.isPath())
				{
					PathExpr expr2 = kind.asPath();
					return CExpr.createHierarchy(HierarchyCExpr.createPath(PathCExpr.create(useExpr(expr2.getPathElem(), env, cs), expr2.getSep())));
				} 
				if (kind.isLevel()) 
				{
					return CExpr.createHierarchy(HierarchyCExpr.createLevel());
				}
				throw Err.errM(kind);
			}

			Core core = ext.getCore();
			HierarchyCExpr hexpr = null;
			if (kind.isPath()) 
			{
				PathExpr expr2 = kind.asPath();
				cs.setCore(tblRef.getCore(), CoreObj.wrap(core, oddl, cs.getAliasGen()));

				CExpr path = useExpr(expr2.getPathElem(), env.cut(expr.getEnvRef()), cs);
				core = cs.getCore(tblRef.getCore()).unwrap();
				ext = ext.setCore(core);
				hexpr = HierarchyCExpr.createPath(PathCExpr.create(path, expr2.getSep()));
			} 
			else if (kind.isLevel())
			{
				hexpr = HierarchyCExpr.createLevel();
			}
			else
			{
				throw Err.errM(kind);
			}

			
			DataType retType = ExprTypes.evalHierarchyType(hexpr);
			// The id returned here is what the resulting value reference points to.
			String retValId = cobj.addHierarchyExpr(ext, hexpr);
			cs.setCore(tblRef.getCore(), cobj);
			return CExpr.mkValue(tblRef.getCore(), retValId, retType);
		}

		private CExpr useUnary(UnaryValueExpr expr, Env env, CoreStack cs) 
		{
			CExprs exprs = CExprs.EMPTY;
			// The operand is translated before the operator is typed, because evalSimpleExprType
			// needs the translated operands.
			exprs = exprs.add(useExpr(expr.getExpr(), env, cs));
			
			
			CExprOp op = CExprOp.createUnary(expr.getKind());
			DataType retType = ExprTypes.evalSimpleExprType(op, exprs, oddl.getFunctionDefs());
			return CExpr.mkSimple(op, exprs, retType);
		}

		private CExpr useBinary(BinaryValueExpr expr, Env env, CoreStack cs) 
		{
			CExprs exprs = CExprs.EMPTY;
			// Operands are translated left then right, and that order sets the order of any joins
			// or marks they cause on the core stack.
			exprs = exprs.add(useExpr(expr.getE1(), env, cs));
			exprs = exprs.add(useExpr(expr.getE2(), env, cs));
			
			
			CExprOp op = CExprOp.createBinary(expr.getKind());
			DataType retType = ExprTypes.evalSimpleExprType(op, exprs, oddl.getFunctionDefs());
			return CExpr.mkSimple(op, exprs, retType);
			//!
		}

		private CExpr useMulti(elmevio.odl.intf.types.query.MultiValueExpr expr, Env env, CoreStack cs) 
		{
			
			//!Custom operation code
			CExprs exprs = CExprs.EMPTY;
			ValueExprs vexprs = expr.getExprs();
			int i;
			// Each argument may expand into several CExprs when it is a list parameter, and all of
			// them are concatenated in order before typing. For example, an argument list of (p,
			// 5), where parameter p has two values, gives three operands.
			for (i = 0; i < vexprs.size(); i++) 
			{
				CExprs next = useListExpr(vexprs.get(i), env, cs);
				exprs = exprs.concat(next);
			}
			
			CExprOp op = CExprOp.createMulti(expr.getKind());
			DataType retType = ExprTypes.evalSimpleExprType(op, exprs, oddl.getFunctionDefs());
			return CExpr.mkSimple(op, exprs, retType);
			//!
		}

		private CExprs useListExpr(ValueExpr expr, Env env, CoreStack cs) 
		{
			
			return useListExpr(VExprHelper.toVExpr(expr), env, cs);
		}

		/// <summary>
		/// A value parameter expands into one constant per value, so a parameter bound to three
		/// values gives three constants. Every other accepted kind yields a one-element list
		/// through useExpr.
		/// </summary>
		private CExprs useListExpr(VExpr vexpr, Env env, CoreStack cs) 
		{
			// maybe combination of [const, expr] should be normalized as expr
			if (vexpr.isValueParam()) 
			{
				CExprs r = CExprs.EMPTY;
				String name = vexpr.asValueParam();
				TypedValues args1 = args.getArgs(name);
				
				int i;
				for (i = 0; i < args1.size(); i++)
				{
					r = r.add(CExpr.createConst(args1.get(i)));
				}

				// need the const even if we don't have arguments defined otherwise the types implied will
				// be incorrect
				if (r.size() == 0)
				{
					// The null constant carries the parameter's declared type from getArgType.
					r = r.add(CExpr.createConst(TypedValue.create(null, args.getArgType(name))));
				}
				return r;
			}
			
			if (vexpr.isConstVal()
				|| vexpr.isParentheses()
				|| vexpr.isUnary()
				|| vexpr.isBinaryExpr()
				|| vexpr.isMultiExpr()
				|| vexpr.isAttribute() 
				|| vexpr.isValueRef()
				|| vexpr.isAggregation()
				|| vexpr.isCmpMany()
				|| vexpr.isExists()
				|| vexpr.isCount()
				|| vexpr.isSpecialSql()
				|| vexpr.isHierarchyExpr()
				|| vexpr.isError()
				|| vexpr.isExprRef()) 
			{
				return CExprs.EMPTY.add(useExpr(vexpr, env, cs));
			}

			throw Err.errM(vexpr);
		}

		/// <summary>
		/// The type is resolved first, then the link path is joined, the attribute is marked as
		/// used on the joined table, and the core is stored back before the attribute reference is
		/// returned.
		/// </summary>
		private CExpr useAttr(AttrValueExpr expr, Env env, CoreStack cs) 
		{
			
			DataType type = env.resolveAttrType(expr);
			CoreTblRef tblRef = env.translateEntity(expr.getEnvRef());
			CoreObj cobj = cs.getCore(tblRef.getCore());
			String exprTbl = cobj.joinSingular(tblRef.getTbl(), expr.getLinkPath());
			cobj.markAttr(exprTbl, expr.getAttrRef());
			cs.setCore(tblRef.getCore(), cobj);
			return CExpr.mkAttr(tblRef.getCore(), exprTbl, expr.getAttrRef(), type);
		}
		
		//!Custom extra method code
		public static CoreTblRef importLinkExpr(CoreStack cs, Env env, LinkExpr expr) 
		{
			CoreTblRef @ref = env.translateEntity(expr.getEnvRef());
			CoreObj co = cs.getCore(@ref.getCore());
			String tbl = co.joinSingular(@ref.getTbl(), expr.getLinkPath());
			cs.setCore(@ref.getCore(), co);
			return CoreTblRef.create(@ref.getCore(), tbl);
		}

		private CExpr useValRef(LocalEnvRef giRef, Env env, CoreStack cs) 
		{
			DataType type = env.tryResolveValType(giRef);
			// Err.ensure fails when the value reference has no resolvable type.
			Err.ensure(type != null);
			
			CoreValRef @ref = env.translateValRef(giRef);
			return useValRef(cs, type, @ref);
		}
		
		private CExpr useValRef(CoreStack cs, DataType type, CoreValRef @ref) 
		{
			// Marks the value as used on its core object and returns a value reference carrying
			// the given type.
			CoreObj cobj = cs.getCore(@ref.getCore());
			cobj.markVal(@ref.getVal());
			return CExpr.mkValue(@ref.getCore(), @ref.getVal(), type);
		}
		//!
		private CExpr useAggr(AggregationWithRefExpr expr, Env env, CoreStack cs) 
		{
			
			// In Mixed mode, nesting is tried on a copy of the core stack, so the trial leaves the
			// real stack unchanged; nested lowering is used only if the trial core turns out
			// clean.
			AggregationMode mode = aggrMode;
			if (mode.isFlat())
			{
				return useFlatAggr(expr, env, cs);
			}
			
			if (mode.isNested()) 
			{
				return useNestedAggr(expr, env, cs);
			}
			if (mode.isMixed()) 
			{
				CoreStack copy = copyCoreStack(cs);
				if (canUseNested(getForExpr(expr.getIter()), env, copy))
					return useNestedAggr(expr, env, cs);
				return useFlatAggr(expr, env, cs);
			}
			throw Err.errM(mode);
		}

		private CExpr useFlatAggr(AggregationWithRefExpr expr, Env env, CoreStack cs) 
		{
			return useFlatAggr(
				FlatAggrExpr.createAggr(AggregationExpr.create(getForExpr(expr.getIter()), expr.getExpr(), expr.getAggrFunc())), 
				env, 
				cs
			);
		}

		private bool canUseNested(ForExpr iter, Env env, CoreStack cs) 
		{
			// Nesting is refused outright when the top of the query's environment stack is a
			// group.
			if (isGroupEnv(env))
				return false;
			
			CoreEnv ncenv = nestCore(cs, env, iter);
			Core core = ncenv.core.unwrap();
			// Clean means no subcore, not grouped, and no aggregation or hierarchy extensions (see
			// isCleanCore).
			if (isCleanCore(core))
				return true;
			return false;
		}

		private bool isGroupEnv(Env env) 
		{
			EnvStack stack = env.getEnv().getQenv().getStack();
			if (stack.size() == 0)
				return false;
			// Item 0 is read as the top of the environment stack.
			EnvStackItem top = stack.get(0);
			if (top.tryGetGroup() != null)
				return true;
			return false;
		}

		private static CoreStack copyCoreStack(CoreStack cs) 
		{
			// Wraps cs.unwrap() with a copy of the alias generator, so aliases used during a trial
			// nesting are drawn from the copy and not from cs's generator.
			return CoreStack.wrap(cs.unwrap(), cs.getODDL(), cs.getAliasGen().getCopy());
		}

		private CExpr useNestedAggr(AggregationWithRefExpr expr, Env env, CoreStack cs) 
		{
			
			//!Custom operation code
			CoreEnv ncenv = nestCore(cs, env, getForExpr(expr.getIter()));
			ncenv.core.clearForAggr();
			cs.push(ncenv.core);
			CExpr v = useExpr(expr.getExpr(), ncenv.env, cs);
			CoreObj ncobj = cs.pop();
			
			DataType rt = ExprTypes.evalAggrType(expr.getAggrFunc(), v);
			return CExpr.mkAggr(expr.getAggrFunc(), ncobj.unwrap(), v, rt);
			//!
		}

		private CExpr useFlatAggr(FlatAggrExpr expr, Env env, CoreStack cs) 
		{
			
			//!Custom operation code
			ForExpr fexpr = getForExpr(expr);
			DataType retType;
			// The simple-details sentinel is routed to the subcore-walking path before anything is
			// popped.
			if (fexpr.eq(SIMPLE_DETAILS))
				return useSimpleDatailAggr(expr, env, cs);
			
			CoreObj cobj = cs.pop();
			
			// An existing aggregation extension for the same ForExpr is reused with its own core
			// and environment. Otherwise the current core is copied, its extensions are cleared,
			// and it is extended by the iteration.
			CoreAggrExt ext = cobj.tryFindAggrExt(fexpr);
			

			CoreObj ncobj;
			Env nenv;
			if (ext == null) 
			{
				ncobj = cobj.createCopy();
				//must clear state, ncobj is in new scope level of correlation
				ncobj.clearAggrExts();
				
				nenv = getCoreProcessing().extendCore(cs, ncobj, env, fexpr);
			} else 
			{
				ncobj = CoreObj.wrap(ext.getCore(), oddl, cs.getAliasGen());
				
				nenv = Env.create(oddl.getER(), ext.getAggrEnv());
			}
			
			cs.push(ncobj);
			String id;
			if (expr.isAggr()) 
			{
				AggregationExpr expr2 = expr.asAggr();
				CExpr v = useExpr(expr2.getExpr(), nenv, cs);
	
				// The top entry is popped into ncobj before clearForAggr and registration, so the
				// extension records the core as changed by the inner expression.
				cs.popInto(ncobj);
				ncobj.clearForAggr();
							
				retType = ExprTypes.evalAggrType(expr2.getAggrFunc(), v);
				id = cobj.addAggrExt(ncobj.unwrap(), v, expr2.getAggrFunc(), fexpr, nenv.getEnv());
			} 
			else if (expr.isCount()) 
			{
				cs.popInto(ncobj);
				ncobj.clearForAggr();
				retType = DataType.createInteger();
				// Count has no inner expression, so only the extended core is registered and the
				// result is typed Integer.
				id = cobj.addCountAggrExt(ncobj.unwrap(), fexpr, nenv.getEnv());
			} 
			else 
			{
				throw Err.errM(expr);
			}
			
			// The outer core is pushed back, so the stack has the same depth as on entry; the
			// result is a value reference with core index 0 and the extension's id.
			cs.push(cobj);
			return  CExpr.mkValue(0, id, retType);
			//!
		}

		/// <summary>
		/// Returns the aggregate's iteration, or for a count the ForExpr it holds.
		/// </summary>
		private static ForExpr getForExpr(FlatAggrExpr expr) 
		{
			if (expr.isAggr()) 
			{
				return expr.asAggr().getIter();
			}

			if (expr.isCount())
			{
				return expr.asCount();
			}

			throw Err.errM(expr);
		}

		/** simple frame below will not be numbered in the nested aggreggation context */
		class SimpleDetailsForExpr : ForExpr
		{
			public SimpleDetailsForExpr()
			{
			}
			
			override public String ToString() 
			{
				return "simple_details_frame";
			}
		}

		//!Custom static init code
		private static readonly ForExpr SIMPLE_DETAILS = new SimpleDetailsForExpr();

		/// <summary>
		/// Clears the aggregation state of the top core and pushes it back before walking down the
		/// subcores.
		/// </summary>
		private CExpr useSimpleDatailAggr(FlatAggrExpr expr, Env env, CoreStack cs) 
		{
			
			CoreObj ocobj = cs.pop();
			//clear for aggr state ?				
			ocobj.clearForAggr();
			//push previous state for aggrs from outers frame
			cs.push(ocobj);
			return doUseSimpleDatailAggr(expr, env, cs);
		} 
		        
		private CExpr doUseSimpleDatailAggr(FlatAggrExpr expr, Env env, CoreStack cs) 
		{
			// Recurses down the subcore chain until it reaches a grouped core. On the way back up,
			// each level writes the changed subcore and the result into its parent with
			// updateSubcore and re-pushes the parent.
			CoreObj cobj = cs.pop();
			CoreObj scobj = cobj.getSubcore();
			
			//too deep
			if (!cobj.unwrap().getIsGroupped()) 
			{
				cs.push(scobj);
				CExpr r = doUseSimpleDatailAggr(expr, env, cs);
				cs.popInto(scobj);
				cobj.updateSubcore(scobj.unwrap(), r);
				cs.push(cobj);
				return r;
			}
			
			if (expr.isAggr()) 
			{
				// The copy ncobj is used only to build the extended environment; the expression
				// itself is translated with scobj on the stack.
				CoreObj ncobj = scobj.createCopy();
				Env nenv = getCoreProcessing().extendCore(cs, ncobj, env, SIMPLE_DETAILS);
				cs.push(scobj);
				AggregationExpr expr2 = expr.asAggr();
				CExpr v = useExpr(expr2.getExpr(), nenv, cs);
				cs.popInto(scobj);
				DataType rt = ExprTypes.evalAggrType(expr2.getAggrFunc(), v);
				
				// The aggregated value is first registered on the subcore, and the grouped core
				// then gets a simple aggregate over that value, whose id is the one returned.
				String id = scobj.addAggrExpr(v, rt);
				id = cobj.addSimpleAggr(scobj.unwrap(), CExpr.mkValue(0, id, rt), expr2.getAggrFunc(), rt);
				cs.push(cobj);
				return CExpr.mkValue(0, id, rt);
			} 
			
			if (expr.isCount()) 
			{
				String id = cobj.addSimpleCount();
				cs.push(cobj);
				return CExpr.mkValue(0, id, DataType.createInteger());
			} 
			
			throw Err.errM(expr);
		} 
		
		private ForExpr getForExpr(ForExprVal iter) 
		{
			// Iteration references are rejected with ODLSqlErr; only inline ForExpr values are
			// accepted.
			if (iter.isForExpr()) 
			{
				return iter.asForExpr();
			}

			if (iter.isRef()) 
			{
				throw ODLSqlErr.err();
			}

			throw Err.errM(iter);
		}

		private CExpr useCmpMany(CmpManyWithRefExpr expr, Env env, CoreStack cs) 
		{
			AggregationMode aggrMode2 = aggrMode;
			if (aggrMode2.isFlat()) 
			{
				return useFlatCmpMany(expr, env, cs);
			} 
			
			if (aggrMode2.isNested()) 
			{
				return useNestedCmpMany(expr, env, cs);
			} 
			
			// Mixed mode goes straight to the flat form, without the nestability trial used for
			// aggregates, exists and count.
			if (aggrMode2.isMixed()) 
			{
				return useFlatCmpMany(expr, env, cs);
			}
			
			throw Err.errM(aggrMode2);
		}

		private CExpr useFlatCmpMany(CmpManyWithRefExpr expr, Env env, CoreStack cs) 
		{
			return useExpr(transformToSum(expr), env, cs);
		}

		/// <summary>
		/// ANY becomes SUM(if cmp then 1 else 0) &gt; 0, and ALL becomes NOT(SUM(if NOT cmp then 1
		/// else 0) &gt; 0). Example: ALL over three rows that all satisfy cmp gives a sum of 0, 0
		/// &gt; 0 is false, and NOT makes it true.
		/// </summary>
		private static ValueExpr transformToSum(CmpManyWithRefExpr expr) 
		{
			// The comparison puts the value expression on the left and the per-row expression on
			// the right.
			ValueExpr lh = ValueExpr.mkBinaryExpr(expr.getValueExpr(), expr.getExpr(), 
					BinaryExprKind.createCmp(expr.getCmpKind()));
			CmpManyKind kind = expr.getKind();
			if (kind.isAll()) 
			{
				return mkNot(transformExistsToSum(expr.getIter(), mkNot(lh)));
			} 

			if (kind.isAny()) 
			{
				return transformExistsToSum(expr.getIter(), lh);
			}

			throw Err.errM(kind);
		}

		private static ValueExpr transformExistsToSum(ForExprVal iter, ValueExpr cmpExpr) 
		{
			ValueExpr mi = ValueExpr.mkMultiExpr(
					ValueExprs.EMPTY.add(cmpExpr).add(VE_ONE).add(VE_ZERO), 
					MultiExprKind.createIfElse());
			ValueExpr ae = ValueExpr.mkAggregationWithRef(iter, mi, AggrFunction.createSum());
			ValueExpr be = ValueExpr.mkBinaryExpr(ae, VE_ZERO, BinaryExprKind.createCmp(CmpExprKind.createGt()));
			return be;
		}

		private static readonly ValueExpr VE_ZERO = ValueExpr.createConstVal(TypedValue.create("0", DataType.createInteger()));
		private static readonly ValueExpr VE_ONE = ValueExpr.createConstVal(TypedValue.create("1", DataType.createInteger()));

		private static ValueExpr mkNot(ValueExpr expr) 
		{
			return ValueExpr.mkUnary(expr, UnaryExprKind.createNot());
		}

		private CExpr useNestedCmpMany(CmpManyWithRefExpr expr, Env env, CoreStack cs) 
		{
			
			//!Custom operation code
			CExpr lh = useExpr(expr.getValueExpr(), env, cs);
			
			CoreEnv ncenv = nestCore(cs, env, getForExpr(expr.getIter()));
			ncenv.core.clearForAggr();
			
			cs.push(ncenv.core);
			
			CExpr rh = useExpr(expr.getExpr(), ncenv.env, cs);
			CoreObj ncobj = cs.pop();
			return CExpr.mkCmpMany(mkOp(expr), lh, ncobj.unwrap(), rh);
			//!
		}

		private static CmpManyOp mkOp(CmpManyWithRefExpr expr) 
		{
			return CmpManyOp.create(expr.getCmpKind(), expr.getKind());
		}

		private CExpr useExists(ForExpr expr, Env env, CoreStack cs) 
		{
			// Dispatched like useAggr, including the Mixed-mode trial on a copied stack.
			AggregationMode aggrMode2 = aggrMode;
			if (aggrMode2.isFlat()) 
			{
				return useFlatExists(expr, env, cs);
			}

			if (aggrMode2.isNested()) 
			{
				return useNestedExists(expr, env, cs);
			}

			//!Custom operation code
			if (aggrMode2.isMixed()) 
			{
				CoreStack copy = copyCoreStack(cs);
				if (canUseNested(expr, env, copy))
					return useNestedExists(expr, env, cs);
				return useFlatExists(expr, env, cs);
			}
			//!
			throw Err.errM(aggrMode2);
		}

		//!Custom extra method code
		private bool isCleanCore(Core core) 
		{
			// Used only on the core produced by a trial nesting.
			return core.tryGetSubcore() == null
					&& !core.getIsGroupped()
					&& core.getAggrExts().size() == 0
					&& core.getHierarchyExts().size() == 0;
		}

		private CExpr useFlatExists(ForExpr expr, Env env, CoreStack cs) 
		{
			// Rewrites EXISTS as COUNT(iter) > 0. Translation goes back through useExpr, so
			// useCount dispatches the count again under the same mode.
			ValueExpr count = ValueExpr.createCount(expr);
			ValueExpr ge0 = ValueExpr.mkBinaryExpr(
					count, 
					VE_ZERO, 
					BinaryExprKind.createCmp(CmpExprKind.createGt()));
			
			CExpr r = useExpr(ge0, env, cs);
			return r;
		}
		//!

		private CExpr useCount(ForExpr expr, Env env, CoreStack cs) 
		{
			AggregationMode aggrMode2 = aggrMode;
			if (aggrMode2.isFlat()) 
			{
				return useFlatCount(expr, env, cs);
			}

			if (aggrMode2.isNested()) 
			{
				return useNestedCount(expr, env, cs);
			}

			//!Custom operation code
			if (aggrMode2.isMixed()) 
			{
				
				CoreStack copy = copyCoreStack(cs);
				if (canUseNested(expr, env, copy))
					return useNestedCount(expr, env, cs);
				return useFlatCount(expr, env, cs);
			}
			//!
			throw Err.errM(aggrMode2);
		}

		//!Custom extra method code
		private CExpr useFlatCount(ForExpr expr, Env env, CoreStack cs) 
		{
			// A flat count reuses the flat aggregation path with a count node, so it shares
			// extension lookup and reuse by ForExpr.
			return useFlatAggr(FlatAggrExpr.createCount(expr), env, cs);
		}
		//!

		private CExpr useNestedExists(ForExpr expr, Env env, CoreStack cs) 
		{
			
			// The nested core, with its aggregation state cleared, is wrapped directly. Nothing is
			// pushed, because there is no inner expression to translate.
			CoreEnv ncenv = nestCore(cs, env, expr);
			ncenv.core.clearForAggr();
			return CExpr.mkExists(ncenv.core.unwrap());
		}

		private CExpr useNestedCount(ForExpr expr, Env env, CoreStack cs) 
		{
			
			CoreEnv ncenv = nestCore(cs, env, expr);
			ncenv.core.clearForAggr();
			return CExpr.mkCount(ncenv.core.unwrap());
		}
		
		///<summary>
		/// Helpers
		///</summary>
		private CoreProcessing getCoreProcessing() 
		{
			// A new CoreProcessing is built on each call from the same four settings this
			// processor holds.
			return new elmevio.odl_sql.engine.planner.CoreProcessing(args, sqlSpecials, aggrMode, oddl);
		}

		private CoreEnv nestCore(CoreStack cs, Env env, ForExpr iter) 
		{
			return getCoreProcessing().nestCore(cs, env, iter);
		}
		//!

		//##### managed code #####
		//!Custom members
		private readonly ODDL oddl;
		private readonly VParamArgs args;
		private readonly SqlSpecialResults sqlSpecials;
		private readonly AggregationMode aggrMode;
		/// <summary>
		/// The only mutable field: getSqlValue sets it on the first SQL error, and importExpr reads
		/// it once translation is done.
		/// </summary>
		private SqlErrorInfo sqlErrOrNull;
		//!
	} //end of class
}//end of namespace
