/*
 * Checks whether report expressions refer to a global value, and rewrites an expression tree so
 * that each identifier it holds gets a fresh name not already in a NewExprDict. The public
 * changeExprId overloads accept only the ExprWithId form. They take a base name, either given by
 * the caller or printed from the inner kind, and reserve a unique id from it. They then descend
 * through local and wordy kinds, reserving more ids from the same base. Each step uses the
 * dictionary returned by put, and the updated dictionary is not handed back to the caller.
 */
namespace elmevio.manip.impl.expr
{
	using System;
	using com.ms.vjsharp.cor;
	using elmevio.manip.impl.common.helpers;
	using elmevio.manip.impl.err;
	using elmevio.manip.impl.types;
	using elmevio.reportschema.document;
	using ocean.common;
	using NamedExpr = elmevio.odl.intf.types.query.NamedExpr;
	using NamedExprKind = elmevio.odl.intf.types.query.NamedExprKind;
	using EnvStack = elmevio.odl.intf.types.query.EnvStack;
	
	public class ExprHelper
	{
		/// <summary>
		/// Global forms yield a VarRef, and a global inner kind is paired with the expression's own
		/// id. Local and error forms give null, and any other shape throws an inconsistent-schema
		/// error.
		/// </summary>
		public static VarRef tryGetVarRef(Expr expr )
		{
			VarRef returnValue;
			if (expr.isGlobal())
				returnValue = expr.asGlobal();
			else if (expr.isLocal() || expr.isError())
				returnValue = null;
			else if (expr.isExprWithId())
			{
				ExprWithId ewi = expr.asExprWithId();
				ExprKind ek = ewi.getExpr();
				if (ek.isGlobal())
					returnValue = VarRef.create(ewi.getId(), ek.asGlobal());
				else if (ek.isError() || ek.isLocal())
					returnValue = null;
				else
					throw ManipErrors.inconsistentSchema();
			}
			else
				throw ManipErrors.inconsistentSchema();
			return returnValue;
		}
		
		public ExprHelper()
		{
		}
		
		/// <summary>
		/// Passes null, so the base name is printed from the expression itself.
		/// </summary>
		public static FormatExpr changeExprId( FormatExpr fExpr, NewExprDict exprs)
		{
			return changeExprId(fExpr, exprs, null);
		}
		
		/// <summary>
		/// Bare error, global or local forms throw an internal error. Only the id-carrying form is
		/// rewritten, and its result goes back into the format through setExpr.
		/// </summary>
		public static FormatExpr changeExprId( FormatExpr fExpr, NewExprDict exprs, String exprIdOrNull)
		{
			Expr oldExpr = fExpr.getExpr();
			if (oldExpr.isError() || oldExpr.isGlobal() || oldExpr.isLocal())
				throw ManipErrors.internalError();
			
			FormatExpr fe;
			if (oldExpr.isExprWithId())
			{
				Expr newExpr = changeExprId(oldExpr, exprs, exprIdOrNull);
				fe = fExpr.setExpr(newExpr);
			}
			else
				throw ManipErrors.inconsistentSchema();
			
			return fe;
		}
		
		/// <summary>
		/// Metoda transformuje vyraz tak, aby mel vsechny z nich unikatni id.
		/// </summary>
		public static Expr changeExprId( Expr expr, NewExprDict exprs)
		{
			return changeExprId(expr, exprs, null);
		}
		
		/// <summary>
		/// Metoda transformuje vyraz tak, aby mel vsechny z nich unikatni id.
		/// </summary>
		public static Expr changeExprId( Expr expr, NewExprDict exprs, String exprIdOrNull)
		{
			if (expr.isError() || expr.isGlobal() || expr.isLocal())
				throw ManipErrors.internalError();
			
			NewExprDict _exprs = exprs;
			String mainId;
			Expr newExprResult;
			if (expr.isExprWithId())
			{
				// With no override, the printed name of the inner kind becomes the base.
				// IdentGenerator then derives from it an id that is not yet in the dictionary.
				mainId = exprIdOrNull == null? ExprNameCreator.print(expr.asExprWithId().getExpr()) : exprIdOrNull;
				String id = IdentGenerator.getIdent(mainId, _exprs);
				// The id is reserved under a placeholder unsupported entry before descending. This
				// stops ids made later from the same base inside the nested expression from
				// colliding with it.
				_exprs = _exprs.put(id, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
				newExprResult = Expr.createExprWithId(changeExprId(expr.asExprWithId(), _exprs, id));
			}
			else
				throw ManipErrors.inconsistentSchema();
			
			return newExprResult;
		}
		
		/// <summary>
		/// Metoda zmeni id v jednom vyraze.
		/// </summary>
		/// <returns> Prvek s uprvenym id.
		/// </returns>
		private static ExprWithId changeExprId( ExprWithId expr, NewExprDict exprs, String id)
		{
			// Error and global kinds just take the new id. A local kind is first rewritten, then
			// wrapped again as a local kind and given the id.
			ExprKind kind = expr.getExpr();
			ExprWithId returnValue;
			if (kind.isError())
			{
				returnValue = expr.setId(id);
			}
			else if (kind.isGlobal())
				returnValue = expr.setId(id);
			else if (kind.isLocal())
			{
				NewLocalExpr nl = kind.asLocal();
				nl = changeExprId(nl, exprs, id);
				expr = expr.setExpr(ExprKind.createLocal(nl));
				returnValue = expr.setId(id);
			}
			else
				throw Err.errM(kind);
			return returnValue;
		}
		
		/// <summary>
		/// Zmeni pouze identifikator.
		/// </summary>
		/// <returns> Prvek s uprveny identifikator.
		/// </returns>
		private static NewLocalExpr changeExprId( NewLocalExpr expr, NewExprDict exprs, String mainId)
		{
			// Only the wordy kind holds references to rename. The folio, page, row and even/odd
			// kinds pass through unchanged, and any unknown kind throws.
			NewLocalExprKind kind = expr.getKind();
			if (kind.isFolioSum())
			{
			}
			else if (kind.isPageNr())
			{
			}
			else if (kind.isPagesCount())
			{
			}
			else if (kind.isRowNr())
			{
			}
			else if (kind.isRowsCount())
			{
			}
			else if (kind.isWordy())
				expr = expr.setKind(NewLocalExprKind.createWordy(changeExprId(kind.asWordy(), exprs, mainId)));
			else if (kind.isEvenRow())
			{
			}
			else if (kind.isOddRow())
			{
			}
			else
				throw Err.errM(kind);
			
			return expr;
		}
		
		/// <summary>
		/// Metoda prejmenuje identifikatory vyrazu na jedinecne identifikatory.
		/// </summary>
		/// <param name="expr">- Value expression.
		/// </param>
		/// <returns> Wordy - This expression.
		/// </returns>
		private static Wordy changeExprId( Wordy expr, NewExprDict exprs, String mainId)
		{
			// Each of the three references gets its own id from the same base, and each id is
			// reserved before the next is requested. For one base, value, major text and minor
			// text therefore receive three different names, all distinct from the id already
			// reserved by the caller.
			VarRef value = expr.getValue();
			String id0 = IdentGenerator.getIdent(mainId, exprs);
			exprs = exprs.put(id0, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
			value = value.setIdent(id0);
			VarRef majorText = expr.getMajorText();
			String id1 = IdentGenerator.getIdent(mainId, exprs);
			exprs = exprs.put(id1, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
			majorText = majorText.setIdent(id1);
			VarRef minorText = expr.getMinorText();
			String id2 = IdentGenerator.getIdent(mainId, exprs);
			exprs = exprs.put(id2, NamedExpr.create(NamedExprKind.createUnsupported(), EnvStack.EMPTY));
			minorText = minorText.setIdent(id2);
			Wordy we = expr.setValue(value).setMajorText(majorText).setMinorText(minorText);
			return we;
		}
		
		/// <summary>
		/// Uses the same classification as tryGetVarRef but returns a flag. Global forms are value
		/// expressions, while local and error forms are not.
		/// </summary>
		public static bool isValueExpr( Expr expr)
		{
			bool res;
			if (expr.isGlobal())
				res = true;
			else if (expr.isLocal() || expr.isError())
				res = false;
			else if (expr.isExprWithId())
			{
				ExprKind ek = expr.asExprWithId().getExpr();
				if (ek.isGlobal())
					res = true;
				else if (ek.isLocal() || ek.isError())
					res = false;
				else
					throw Err.errM(ek);
			}
			else
				throw Err.errM(expr);
			return res;
		}
		
		/// <returns> A clone of this object. </returns>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// Runs the platform clone hook before making the shallow memberwise copy.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
