/*
 * Collects the remapper keys that a report element needs from outside its own data context. It
 * walks a grid, chart or iterator base query, or a cell expression, through its value expressions,
 * for-expressions, domains, groups and hierarchy nodes, and records the free references it meets.
 * Each check method passes a local DataEnv down and pushes for-expressions onto it before walking
 * the bodies they bind. The env field, stackOffset and insideHExpr hold the outer context that
 * decides whether a stack index is free and how it maps to an absolute reference. Most keys go
 * through addRef, which merges repeats by key string and cuts their link paths to a common prefix;
 * keys are never cleared, so repeated walks on one instance add to the same map read by getResult.
 */
#region Imports

using System;
using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
using BinaryValueExpr = elmevio.odl.intf.types.query.BinaryValueExpr;
using EnvRef = elmevio.odl.intf.types.query.EnvRef;
using HierarchyExpr = elmevio.odl.intf.types.query.HierarchyExpr;
using EnvRefKind = elmevio.odl.intf.types.query.EnvRefKind;
using AggregationExpr = elmevio.odl.intf.types.query.AggregationExpr;
using AggregationWithRefExpr = elmevio.odl.intf.types.query.AggregationWithRefExpr;
using CmpManyWithRefExpr = elmevio.odl.intf.types.query.CmpManyWithRefExpr;
using ForExprVal = elmevio.odl.intf.types.query.ForExprVal;
using AttrValueExpr = elmevio.odl.intf.types.query.AttrValueExpr;
using CmpManyExpr = elmevio.odl.intf.types.query.CmpManyExpr;
using RSQueryVarRef = elmevio.odl.intf.types.query.RSQueryVarRef;
using ExprKind = elmevio.reportschema.document.ExprKind;
using ForExpr = elmevio.odl.intf.types.query.ForExpr;
using ForEntity = elmevio.odl.intf.types.query.ForEntity;
using EnvIdent = elmevio.odl.intf.types.query.EnvIdent;
using GroupByExpr = elmevio.odl.intf.types.query.GroupByExpr;
using GroupItem = elmevio.odl.intf.types.query.GroupItem;
using GroupItems = elmevio.odl.intf.types.query.GroupItems;
using IdentExpr = elmevio.odl.intf.types.query.IdentExpr;
using IterGroupExpr = elmevio.odl.intf.types.query.IterGroupExpr;
using LinkExpr = elmevio.odl.intf.types.query.LinkExpr;
using LocalEnvRef = elmevio.odl.intf.types.query.LocalEnvRef;
using PathExpr = elmevio.odl.intf.types.query.PathExpr;
using DomainExpr = elmevio.odl.intf.types.query.DomainExpr;
using UserFunct = elmevio.odl.intf.types.query.UserFunct;
using RSQueryBaseRef = elmevio.odl.intf.types.query.RSQueryBaseRef;
using SortOrder = elmevio.odl.intf.types.query.SortOrder;
using MultiValueExpr = elmevio.odl.intf.types.query.MultiValueExpr;
using UnaryValueExpr = elmevio.odl.intf.types.query.UnaryValueExpr;
using ValueExpr = elmevio.odl.intf.types.query.ValueExpr;
using ValueExprs = elmevio.odl.intf.types.query.ValueExprs;
using Expr = elmevio.reportschema.document.Expr;
using ExprWithId = elmevio.reportschema.document.ExprWithId;
using RSChart = elmevio.reportschema.document.RSChart;
using NewLocalExpr = elmevio.reportschema.document.NewLocalExpr;
using NewLocalExprKind = elmevio.reportschema.document.NewLocalExprKind;
using RSGrid = elmevio.reportschema.document.RSGrid;
using RSIter = elmevio.reportschema.document.RSIter;
using Wordy = elmevio.reportschema.document.Wordy;
using EnvRefKey = elmevio.reportschema.EnvRefKey;
using RemapperKey = elmevio.reportschema.RemapperKey;
using Qty = elmevio.reportschema.clipboard.Qty;
using DataEnv = elmevio.manip.impl.types.DataEnv;
using NewExprDict = elmevio.manip.impl.types.NewExprDict;
using ReqRemapperKey = elmevio.manip.impl.types.ReqRemapperKey;
using RemapperKeys = elmevio.manip.impl.types.RemapperKeys;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using DataEnvHelpers = elmevio.manip.impl.common.helpers.DataEnvHelpers;
using DataEnvManip = elmevio.manip.impl.common.helpers.DataEnvManip;
using ForExprHelpers = elmevio.odl.helpers.ForExprHelpers;
using IdHelper = elmevio.manip.impl.common.helpers.IdHelper;
using DataWalkerVisitor = elmevio.manip.impl.common.visitors.DataWalkerVisitor;

#endregion

namespace elmevio.manip.impl.data.helpers
{
	
    /// <summary>
    /// Visitor whose walk methods return their input unchanged; its only output is the key map read
    /// through getResult.
    /// </summary>
    public class ContextCutVisitor : DataWalkerVisitor
	{
		/// <summary>
		/// Shared unknown identifier for the environments pushed when walking the
		/// aggregation-with-ref and compare-many-with-ref bodies; the other pushes create a fresh
		/// unknown identifier instead.
		/// </summary>
		private static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();

		/// <summary>
		/// Accumulated requirements, indexed by the ToString form of each RemapperKey; reassigned
		/// by every put and returned by getResult.
		/// </summary>
		private RemapperKeys keys;

		private readonly ERSchema schema;

		/// <summary>
		/// Outer environment whose stack size sets the boundary used by isFree and getAbsoluteRef;
		/// replaced for a while inside a free hierarchy path.
		/// </summary>
		private DataEnv env;

		/// <summary>
		/// Daca true, atunci cautarea variabilelor libere se face diffrent
		/// </summary>
		private bool insideHExpr;
		
		/// <summary> numarul unor env diferite pentru diferite foreachuri de pe aceeasi
		/// coloana/formula nu respecta semanticul asumat in restul visitorului:
		/// pentru env-urile diferite ajungem la acelasi cod pt ca avem acelasi identificator
		///  Ca sa eliminam aceasta problema memoreaza  cu cat e marit stackul
		/// pentru fiecare HierachyExpr.
		/// </summary>
		private int stackOffset;

		/// <summary>
		/// Lookup used by IdHelper.tryGetForExpr to resolve iterators given by reference in the
		/// with-ref aggregation and compare forms.
		/// </summary>
		private readonly NewExprDict exprs;

		/// <summary>
		/// Starts with no keys, outside any hierarchy expression and with zero stack offset; the
		/// walk methods reset the last two again but keep the keys.
		/// </summary>
		public ContextCutVisitor(ERSchema schema, DataEnv env, NewExprDict exprs)
		{
			this.env = env;
			this.schema = schema;
			keys = RemapperKeys.EMPTY;
			this.exprs = exprs;
			insideHExpr = false;
			stackOffset = 0;
		}

		/// <summary>
		/// Top-level dispatch for a cell expression: only an ExprWithId is walked; a bare global,
		/// local or error kind is reported as wrong data, anything else as an inconsistent schema.
		/// </summary>
		private void  checkExpr(DataEnv localEnv, DataEnv folioEnv, Expr expr)
		{
			if (expr.isExprWithId())
			{
				this.checkExprWithId(localEnv, folioEnv, expr.asExprWithId());
			}
			else
			{
				if (expr.isGlobal() || expr.isLocal() || expr.isError())
				{
					throw ManipErrors.wrongData();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		/// <summary>
		/// Global expressions are resolved in localEnv, locals may also need folioEnv, and an error
		/// kind is accepted with no keys added.
		/// </summary>
		private void  checkExprWithId(DataEnv localEnv, DataEnv folioEnv, ExprWithId exprWithId)
		{
			ExprKind exprKind = exprWithId.getExpr();

			if (exprKind.isGlobal())
			{
				this.checkVar(localEnv, exprKind.asGlobal());
			}
			else if (exprKind.isLocal())
			{
				this.checkLocal(localEnv, folioEnv, exprKind.asLocal());
			}
			else
			{
				if (exprKind.isError())
				{
					return ;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		/// <summary>
		/// Folio sums are the only kind checked against folioEnv; a wordy checks its value, major
		/// text and minor text queries in localEnv, and page and row counters carry no references.
		/// </summary>
		private void  checkLocal(DataEnv localEnv, DataEnv folioEnv, NewLocalExpr expr)
		{
			NewLocalExprKind kind = expr.getKind();
			if (kind.isFolioSum())
			{
				RSQueryVarRef varRef = kind.asFolioSum().getExpr();
				this.checkVar(folioEnv, varRef);
			}
			else if (kind.isWordy())
			{
				Wordy wordy = kind.asWordy();

				RSQueryVarRef varRef = wordy.getValue().getQuery();
				this.checkVar(localEnv, varRef);

				varRef = wordy.getMajorText().getQuery();
				this.checkVar(localEnv, varRef);

				varRef = wordy.getMinorText().getQuery();
				this.checkVar(localEnv, varRef);
			}
			else
			{
				if (kind.isPageNr() || kind.isPagesCount() || kind.isRowNr() || kind.isRowsCount() || kind.isEvenRow() || kind.isOddRow())
				{
					return ;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		private void  checkVar(DataEnv localEnv, RSQueryVarRef @ref)
		{
			this.checkValueExpr(localEnv, @ref.getExpr().getExpr());
		}

		/// <summary>
		/// Central dispatch over every value expression kind, recursing into children with the same
		/// localEnv unless a construct binds a new iterator. Constant, special SQL, plain
		/// for-expression and expression-reference kinds add nothing; an error kind is wrong data
		/// and an unknown kind an inconsistent schema.
		/// </summary>
		private void  checkValueExpr(DataEnv localEnv, ValueExpr expr)
		{
			if (expr.isAggregation())
			{
				this.checkAggregation(localEnv, expr.asAggregation());
			}
			else if (expr.isAttribute())
			{
				this.checkAttribute(localEnv, expr.asAttribute());
			}
			else if (expr.isBinaryExpr())
			{
				this.checkBinaryExpr(localEnv, expr.asBinaryExpr());
			}
			else if (expr.isCmpMany())
			{
				this.checkCmpMany(localEnv, expr.asCmpMany());
			}
			else if (expr.isConstVal())
			{
			}
			else if (expr.isCount())
			{
				this.checkForExpr(localEnv, expr.asCount());
			}
			else if (expr.isExists())
			{
				this.checkForExpr(localEnv, expr.asExists());
			}
			else if (expr.isSpecialSql())
			{
			}
			else if (expr.isMultiExpr())
			{
				this.checkMultiExpr(localEnv, expr.asMultiExpr());
			}
			else if (expr.isValueParam())
			{
				// A value parameter yields a key only if the outer env declares it; the key has an
				// empty link path and quantity one.
				bool hasVparam = env.getEnv().getVParams().hasKey(expr.asValueParam());
				if (hasVparam)
				{
					ReqRemapperKey key = ReqRemapperKey.create(RemapperKey.createVParam(expr.asValueParam()), elmevio.odl.intf.types.query.LinkPath.EMPTY, Qty.createOne(), false);
					// Stored with a direct put rather than through addRef, so an entry with the
					// same key string is replaced instead of merged.
					keys = keys.put(key.getKey().ToString(), key);
				}
			}
			else if (expr.isForExpr())
			{
			}
			else if (expr.isUnary())
			{
				this.checkUnary(localEnv, expr.asUnary());
			}
			else if (expr.isValueRef())
			{
				LocalEnvRef localEnvRef = expr.asValueRef();
				// Only a free stack index that DataEnvHelpers reports as a value becomes a key,
				// built from the absolute form of the local reference with iterate set to false.
				if (this.isFree(localEnv, localEnvRef.getStackIx()))
				{
					bool isValue = DataEnvHelpers.isValue(localEnv, localEnvRef);
					if (isValue)
					{
						ReqRemapperKey key = ReqRemapperKey.create(RemapperKey.createEnvRef(EnvRefKey.create(this.getAbsoluteRef(localEnv, EnvRefKind.createLocal(localEnvRef)), false)), elmevio.odl.intf.types.query.LinkPath.EMPTY, Qty.createOne(), false);
						keys = keys.put(key.getKey().ToString(), key);
					}
				}
			}
			else if (expr.isParentheses())
			{
				this.checkValueExpr(localEnv, expr.asParentheses());
			}
			else if (expr.isExprRef())
			{
			}
			else if (expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else if (expr.isAggregationWithRef())
			{
				this.checkAggregationWithRef(localEnv, expr.asAggregationWithRef());
			}
			else if (expr.isCmpManyWithRef())
			{
				this.checkCmpManyWithRef(localEnv, expr.asCmpManyWithRef());
			}
			else if (expr.isExistsWithRef())
			{
				this.checkForExprVal(localEnv, expr.asExistsWithRef());
			}
			else if (expr.isCountWithRef())
			{
				this.checkForExprVal(localEnv, expr.asCountWithRef());
			}
			else if (expr.isHierarchyExpr())
			{
				this.checkHierarchyExpr(localEnv, expr.asHierarchyExpr());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Checks the hierarchy's own env ref as an iterating link, then walks the path element in
		/// the environment cut at that ref. insideHExpr, env and stackOffset are saved first and
		/// restored at the end, so a nested hierarchy expression changes them only while its own
		/// body is walked.
		/// </summary>
		private void  checkHierarchyExpr(DataEnv localEnv, HierarchyExpr expr)
		{
			EnvRef @ref = expr.getEnvRef();
			this.checkLinkExpr(localEnv, LinkExpr.create(@ref, elmevio.odl.intf.types.query.LinkPath.EMPTY), true);

			var exprKind = expr.getKind();

			bool last_insideHExpr = insideHExpr;
			var lastEnv = env;
			int lastStackOffset = stackOffset;
			int offset = DataEnvHelpers.asLocal(@ref);
			// getAbsoluteRef hands this offset to DataEnvHelpers; for example an outer offset 0
			// and ref index 2 give 2 while the path is walked, then 0 again after the restore.
			stackOffset += offset;
			bool isEnvFree;
			// Freeness is decided before insideHExpr is set to true, because isFree passes that
			// flag to DataEnvHelpers and would otherwise answer under the hierarchy rule.
			if (this.isFree(@ref, localEnv))
			{
				isEnvFree = true;
			}
			else
			{
				isEnvFree = false;
			}
			insideHExpr = true;

			if (exprKind.isPath())
			{
				PathExpr pathExpr = exprKind.asPath();
				localEnv = DataEnvManip.cutEnv(localEnv, @ref);
				if (isEnvFree)
				{
					// Only a free ref swaps the outer env for the cut one, which changes the stack
					// size that isFree and getAbsoluteRef measure against inside the path.
					env = localEnv;
				}
				this.checkValueExpr(localEnv, pathExpr.getPathElem());
			}
			else if (exprKind.isLevel())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			insideHExpr = last_insideHExpr;
			env = lastEnv;
			stackOffset = lastStackOffset;
		}

		/// <summary>
		/// The iterator is checked in the current env; if it resolves to a for-expression through
		/// exprs it is pushed before the body is checked, otherwise the body is walked in the
		/// unchanged env.
		/// </summary>
		private void  checkAggregationWithRef(DataEnv localEnv, AggregationWithRefExpr expr)
		{
			this.checkForExprVal(localEnv, expr.getIter());
			ForExpr forExpr = IdHelper.tryGetForExpr(expr.getIter(), exprs);
			if (forExpr != null)
			{
				localEnv = DataEnvManip.push(this.schema, localEnv, forExpr, UNKNOWN);
			}
			this.checkValueExpr(localEnv, expr.getExpr());
		}

		/// <summary>
		/// Same shape as the aggregation-with-ref form, with the compared value checked first in
		/// the outer env, where the iterator is not bound.
		/// </summary>
		private void  checkCmpManyWithRef(DataEnv localEnv, CmpManyWithRefExpr expr)
		{
			this.checkValueExpr(localEnv, expr.getValueExpr());
			this.checkForExprVal(localEnv, expr.getIter());
			
			ForExpr forExpr = IdHelper.tryGetForExpr(expr.getIter(), exprs);
			if (forExpr != null)
			{
				localEnv = DataEnvManip.push(this.schema, localEnv, forExpr, UNKNOWN);
			}
			this.checkValueExpr(localEnv, expr.getExpr());
		}

		/// <summary>
		/// An iterator given by reference is not followed here; only an inline for-expression is
		/// walked.
		/// </summary>
		private void  checkForExprVal(DataEnv localEnv, ForExprVal val)
		{
			if (val.isForExpr())
			{
				this.checkForExpr(localEnv, val.asForExpr());
			}
			else if (val.isRef())
			{
				return ;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private void  checkMultiExpr(DataEnv localEnv, MultiValueExpr expr)
		{
			this.checkExprs(localEnv, expr.getExprs());
		}

		private void  checkExprs(DataEnv localEnv, ValueExprs vExprs)
		{
			for (int i = 0; i < vExprs.size(); i++)
			{
				this.checkValueExpr(localEnv, vExprs.get(i));
			}
		}

		private void  checkUnary(DataEnv localEnv, UnaryValueExpr expr)
		{
			this.checkValueExpr(localEnv, expr.getExpr());
		}

		/// <summary>
		/// The compared value and the iterator are checked in the outer env; only the body sees the
		/// pushed iterator.
		/// </summary>
		private void  checkCmpMany(DataEnv localEnv, CmpManyExpr expr)
		{
			this.checkValueExpr(localEnv, expr.getValueExpr());
			this.checkForExpr(localEnv, expr.getIter());

			localEnv = DataEnvManip.push(this.schema, localEnv, expr.getIter(), UNKNOWN);
			this.checkValueExpr(localEnv, expr.getExpr());
		}

		private void  checkBinaryExpr(DataEnv localEnv, BinaryValueExpr expr)
		{
			this.checkValueExpr(localEnv, expr.getE1());
			this.checkValueExpr(localEnv, expr.getE2());
		}

		/// <summary>
		/// An attribute adds a key only when its env ref is free and names an entity; the key has
		/// quantity one and keeps the attribute's link path as its cut link.
		/// </summary>
		private void  checkAttribute(DataEnv localEnv, AttrValueExpr expr)
		{
			var varLocalN = expr.getEnvRef();
			if (this.isFree(varLocalN, localEnv))
			{
				bool isEntity = DataEnvHelpers.isEntity(localEnv, varLocalN.getRef());
				if (isEntity)
				{
					this.addVarRef(RemapperKey.createEnvRef(EnvRefKey.create(this.getAbsoluteRef(localEnv, varLocalN.getRef()), false)), expr.getLinkPath());
				}
			}
		}

		/// <summary>
		/// Converts a reference relative to localEnv into one relative to the outer env, using the
		/// outer stack size and the current stackOffset.
		/// </summary>
		private EnvRefKind getAbsoluteRef(DataEnv localEnv, EnvRefKind @ref)
		{
			EnvRefKind result = DataEnvHelpers.getAbsoluteRef(localEnv, @ref, DataEnvHelpers.getStackSize(env), stackOffset);
			return result;
		}

		/// <summary>
		/// Integer form of the same conversion: the index is wrapped as a local ref, converted, and
		/// unwrapped by asLocal, which rejects any non-local result.
		/// </summary>
		private int getAbsoluteRef(DataEnv localEnv, int @ref)
		{
			int result = asLocal(DataEnvHelpers.getAbsoluteRef(localEnv, EnvRefKind.mkLocal(@ref, 0), DataEnvHelpers.getStackSize(env), stackOffset));
			return result;
		}

		/// <returns> 
		///*
		/// If <code>ref</code> has<br> type LOCAL then<br>
		/// &nbsp  return the local stack index of <code>ref</code>
		/// <br>If <code>ref</code> has<br> type PARAM then<br>
		/// &nbsp  raise internal error
		/// <br>else <br> raise inconsistent schema error 
		/// <br>
		/// Short for "as a local env ref" 
		/// *
		/// </returns>
		private static int asLocal(EnvRefKind @ref)
		{
			if (@ref.isLocal())
			{
				return @ref.asLocal().getStackIx();
			}
			else
			{
				if (@ref.isParam())
				{
					throw ManipErrors.internalError();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		/// <summary> Adauga in <code>keys</code> o noua cheie, corespunzatoare
		/// unei variabile ajunse in aparenta pe o cale goala.
		/// *
		/// </summary>
		private void  addVarRef(RemapperKey key, elmevio.odl.intf.types.query.LinkPath linkPath)
		{
			// Variable references ask for quantity one and never allow iter groups.
			this.addRef(ReqRemapperKey.create(key, linkPath, Qty.createOne(), false));
		}

		private void  addBaseRef(RemapperKey key, elmevio.odl.intf.types.query.LinkPath linkPath, bool allowIterGroup)
		{
			// Base references ask for quantity many; allowIterGroup is passed through from the
			// caller.
			this.addRef(ReqRemapperKey.create(key, linkPath, Qty.createMany(), allowIterGroup));
		}	
		
		private void checkAggregation(DataEnv localEnv, AggregationExpr expr)
		{
			// The iterator is checked in the outer env, and only the aggregated expression is
			// checked with it pushed.
			this.checkForExpr(localEnv, expr.getIter());
			localEnv = DataEnvManip.push(this.schema, localEnv, expr.getIter(), EnvIdent.createUnknown());
			this.checkValueExpr(localEnv, expr.getExpr());
		}
		
		#region  Walk

		/// <summary> setup the env</summary>
		///<returns> <code>grid</code> </returns>
		public virtual RSGrid walkGrid(DataEnv localEnv, RSGrid grid)
		{
			// Only the hierarchy flag and offset are reset; keys found by earlier walks stay in
			// the result.
			insideHExpr = false;
			stackOffset = 0;
			this.checkBaseRef(localEnv, grid.getBaseRef().getQuery());		
			return grid;
		}
		
		/// <summary> setup the env <p></p> </summary>
		///<returns> <code>chart</code> </returns>
		public virtual RSChart walkChart(DataEnv env, RSChart chart)
		{
			insideHExpr = false;
			stackOffset = 0;
			// Charts follow the same route as grids: the base query's iterator, then its sort
			// order.
			this.checkBaseRef(env, chart.getBaseRef().getQuery());
			return chart;
		}								

		///<summary> Parcurgerea for-ului este facuta in ordine, deci calculul
		///stackului nu se face cum in mod usual in alte parcurgeri.
		///Aici:
		///* se curata env-urile dubioase
		///* se face push pe operatia cu env-ul "dubios"
		///</summary>
		private void checkForExpr(DataEnv localEnv, ForExpr expr)
		{
			// Entity, group-by and iter-group iterators are walked; join iterators are reported as
			// not implemented and error iterators as wrong data.
			if (expr.isForEntity())
			{
				this.checkForEntity(localEnv, expr.asForEntity());
			}
			else if (expr.isForJoin())
			{
				throw ManipErrors.notYetImplemented();
			}
			else if (expr.isGroupBy())
			{
				this.checkGroupBy(localEnv, expr.asGroupBy());
			}
			else if (expr.isIterGroup())
			{
				this.checkIterGroup(localEnv, expr.asIterGroup());
			}
			else if (expr.isError())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private void checkGroupBy(DataEnv localEnv, GroupByExpr expr)
		{
			// The group-by's source is converted to a for-expression, checked in the outer env,
			// and pushed so the group items see its bindings.
			ForExpr iter = ForExprHelpers.toForExpr(expr.getIter());
			this.checkForExpr(localEnv, iter);
			DataEnv groupEnv = DataEnvManip.push(this.schema, localEnv, iter, elmevio.odl.intf.types.query.EnvIdent.createUnknown());
			this.checkGroupItems(groupEnv, expr.getGroupItems());

			// The filter is checked with the group-by itself pushed on the outer env rather than
			// on the source's env, so it sees the group-by binding and not the source iterator's.
			DataEnv folioEnv = DataEnvManip.push(this.schema, localEnv, elmevio.odl.intf.types.query.ForExpr.createGroupBy(expr), elmevio.odl.intf.types.query.EnvIdent.createUnknown());
			this.checkValueExpr(folioEnv, expr.getFilter());
		}

		private void checkGroupItems(DataEnv localEnv, GroupItems items)
		{
			for (int i = 0; i < items.size(); i++)
			{
				this.checkGroupItem(localEnv, items.get(i));
			}
		}

		private void checkGroupItem(DataEnv localEnv, GroupItem item)
		{
			// Entity group items carry no expression and add nothing.
			if (item.isExpr())
			{
				this.checkValueExpr(localEnv, item.asExpr());
			}
			else if (item.isEntity())
			{
				return ;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private void checkIterGroup(DataEnv localEnv, IterGroupExpr expr)
		{
			// A free ref that DataEnvHelpers reports as a group yields an iter-group base key with
			// an empty link path, quantity many and iter groups allowed.
			if (this.isFree(localEnv, expr.getRef()))
			{
				bool isGroup = elmevio.manip.impl.common.helpers.DataEnvHelpers.isGroup(localEnv, expr.getRef());
				if (isGroup)
				{
					this.addBaseRef(RemapperKey.createIterGroup(this.getAbsoluteRef(localEnv, expr.getRef())), elmevio.odl.intf.types.query.LinkPath.EMPTY, true);
				}
			}
			// The filter is checked with the iter group pushed, whether or not a key was added.
			DataEnv groupEnv = DataEnvManip.push(this.schema, localEnv, ForExpr.createIterGroup(expr), EnvIdent.createUnknown());
			this.checkValueExpr(groupEnv, expr.getFilter());
		}

		/// <returns> true daca <code>ref</code> este tip LOCAL indexeaza in 
		/// porţiunea de stack cu variabile libere(deci este VAR si nu HIDDEN)
		/// </returns>
		private bool isFree(EnvRef @ref, DataEnv localEnv)
		{
			// Parameter refs always count as free; local refs are tested by stack index.
			bool result;
			EnvRefKind refKind = @ref.getRef();
			if (refKind.isParam())
			{
				result = true;
			}
			else if (refKind.isLocal())
			{
				result = this.isFree(localEnv, refKind.asLocal().getStackIx());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary> sze(env)-offset
		/// *
		/// </summary>
		private bool isFree(DataEnv localEnv, int stackIx)
		{
			// Measured against the outer env's stack size, with insideHExpr telling DataEnvHelpers
			// which rule to apply.
			bool result = DataEnvHelpers.isFree(localEnv, stackIx, DataEnvHelpers.getStackSize(env), insideHExpr);
			return result;
		}

		private int getSize(DataEnv localEnv)
		{
			int result = DataEnvHelpers.getStackSize(localEnv);
			return result;
		}

		/// <summary> caller must ensure(the  "This" and the connection)<br> rsquery: all from this 
		///              HAS 1 AND ONLY ONE <p></p>        
		///*</p>
		/// </summary>
		private void checkBaseRef(DataEnv localEnv, RSQueryBaseRef query)
		{
			// The iterator is checked in the given env and the sort keys in the env with the
			// iterator pushed.
			ForExpr iter = query.getExpr().getIter();
			this.checkForExpr(localEnv, iter);

			DataEnv orderEnv = DataEnvManip.push(this.schema, localEnv, iter, EnvIdent.createUnknown());
			this.checkSortOrder(orderEnv, query.getExpr().getSortOrder());
		}

		private void checkSortOrder(DataEnv localEnv, SortOrder order)
		{
			for (int i = 0; i < order.size(); i++)
			{
				this.checkValueExpr(localEnv, order.get(i).getExpr().getExpr());
			}
		}

		private void checkForEntity(DataEnv localEnv, ForEntity entity)
		{
			DomainExpr domainExpr = entity.getDomain();

			// A domain over all entities of a type becomes a domain-all base key. allowIterGroup
			// is true only when localEnv and the outer env have the same stack size: a grid walked
			// with localEnv equal to env gives true at its top iterator, while the same domain
			// inside an aggregation body, one push deeper, gives false.
			if (domainExpr.isAll())
			{
				bool allowIterGroup = this.getSize(localEnv) == this.getEnvSize();
				this.addBaseRef(RemapperKey.createDomainAll((domainExpr.asAll()).getEntityName()), elmevio.odl.intf.types.query.LinkPath.EMPTY, allowIterGroup);
			}
			else if (domainExpr.isWhere())
			{
				// A where condition is checked in the env before the entity is pushed.
				this.checkValueExpr(localEnv, (domainExpr.asWhere()).getCondition());
			}
			else if (domainExpr.isUserFunct())
			{
				UserFunct uf = domainExpr.asUserFunct();
				this.checkExprs(localEnv, uf.getArgs());
			}
			else if (domainExpr.isLink())
			{
				// Link domains are checked with iterate false, unlike the env ref of a hierarchy
				// expression.
				this.checkLinkExpr(localEnv, entity.getDomain().asLink(), false);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			// The filter is checked with the entity pushed, after the domain in the outer env.
			localEnv = DataEnvManip.push(this.schema, localEnv, entity, EnvIdent.createUnknown());
			this.checkValueExpr(localEnv, entity.getFilter().getExpr());
		}

		private void checkLinkExpr(DataEnv localEnv, LinkExpr link, bool iterate)
		{
			// A link yields a base key only when its env ref is free and names an entity; the link
			// path becomes the cut link, and allowIterGroup holds when localEnv has the outer
			// env's stack size.
			var o = link.getEnvRef();
			var refKind = o.getRef();

			elmevio.odl.intf.types.query.LinkPath path = link.getLinkPath();
			bool free = true;
			// Parameter refs keep free as true; local refs are tested against the outer env.
			if (refKind.isParam())
			{
			}
			else if (refKind.isLocal())
			{
				free = this.isFree(localEnv, refKind.asLocal().getStackIx());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

			bool isEntity = DataEnvHelpers.isEntity(localEnv, refKind);
			if (isEntity)
			{
				if (free)
				{
					this.addBaseRef(RemapperKey.createEnvRef(EnvRefKey.create(this.getAbsoluteRef(localEnv, refKind), iterate)), path, this.getSize(localEnv) == this.getEnvSize());
				}
			}
		}

		/// <summary> sze(env)</summary>
		private int getEnvSize()
		{
			int result = DataEnvHelpers.getStackSize(env);
			return result;
		}

		/// <summary> the expression has a unique root(entity)<p></p>
		/// in(queryViewSolve) "this" is hypothesized to be 
		/// connected the query root</summary>
		///<returns>iter</returns>
		public virtual RSIter walkIter(DataEnv localEnv, RSIter iter)
		{
			insideHExpr = false;
			stackOffset = 0;
			// Iterators use the same base-query route as grids and charts.
			this.checkBaseRef(localEnv, iter.getBaseRef().getQuery());
			return iter;
		}		
		
		/// <summary> "this" is hypotesized to be connected to the query root
		/// *
		/// </summary>
		///<returns> the expression<br> NOTE: the result of "This.walkExpr(localEnv,expr) 
		/// is globalized</returns>
		public virtual Expr walkExpr(DataEnv localEnv, DataEnv folioEnv, Expr expr)
		{
			// A cell expression walk resets the same state as the other walks and returns the
			// expression unchanged.
			insideHExpr = false;
			stackOffset = 0;
			this.checkExpr(localEnv, folioEnv, expr);
			return expr;
		}
		#endregion
		/// <summary>
		/// Merges a new requirement with any stored under the same key string. A stored quantity of
		/// one forces the new one to one, so once a key holds quantity one it keeps it; a stored
		/// many keeps the new request's own quantity. With nothing stored, old is the new request
		/// itself, so its cut link comes out unchanged.
		/// </summary>
		private void addRef(ReqRemapperKey newReq) 
		{
			ReqRemapperKey old = keys.tryGet(newReq.getKey().ToString());

			if (old == null)
			{
				old = newReq;
			}
			else if (old.getMaxQty().isOne())
			{
				newReq = newReq.setMaxQty(Qty.createOne());
			}
			else if (old.getMaxQty().isMany())
			{
				// NOP
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			
			elmevio.odl.intf.types.query.LinkPath newPath = this.findSmallestAncessor(old, newReq);
			newReq = newReq.setCutLink(newPath);
			keys = keys.put(newReq.getKey().ToString(), newReq);
		}

		/// <summary>
		/// Returns the longest common leading part of the two cut links, compared element by
		/// element with eq. For example [a, b, c] and [a, b, d] give [a, b]; [a] and [a, b] give
		/// [a]; paths differing at the first element give the empty path.
		/// </summary>
		private elmevio.odl.intf.types.query.LinkPath findSmallestAncessor(ReqRemapperKey req, ReqRemapperKey newReq)
		{
			elmevio.odl.intf.types.query.LinkPath oldLP = req.getCutLink();
			elmevio.odl.intf.types.query.LinkPath newLP = newReq.getCutLink();
			elmevio.odl.intf.types.query.LinkPath result = elmevio.odl.intf.types.query.LinkPath.EMPTY;
			int minSize = oldLP.size() <= newLP.size() ? oldLP.size() : newLP.size();

			int ix;
			for (ix = 0; ix < minSize && oldLP.get(ix).eq(newLP.get(ix)); ix++)
			{
				result = result.add(oldLP.get(ix));
			}

			return result;
		}

		/// <summary>
		/// Returns everything collected since construction, across all walks made on this instance.
		/// </summary>
		public virtual RemapperKeys getResult()
		{
			return keys;
		}

		/// <summary>
		/// Identifier expressions are returned as is and add no keys.
		/// </summary>
		public virtual IdentExpr walkExpr(DataEnv env, string id, IdentExpr expr)
		{
			return expr;
		}
		/// <summary>
		/// Shallow copy: the clone shares the schema, exprs, current keys and env references and
		/// copies the flags and offset.
		/// </summary>
		public Object clone()
		{
			return MemberwiseClone();
		}
	}
}
