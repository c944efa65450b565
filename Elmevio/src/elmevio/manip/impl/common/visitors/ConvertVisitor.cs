/*
 * ConvertVisitor walks report data and rewrites each expression into the ExprWithId form, while
 * grids, iterations, charts and identifier expressions pass through untouched. walkExpr hands each
 * expression to convert, which returns ExprWithId expressions as they are and wraps all others
 * with an id from IdHelper and a kind from getExprKind. getExprKind maps global, local and error
 * expressions to the matching ExprKind. getLocalExpr rebuilds local kinds as NewLocalExpr values
 * and keeps their text.
 */
using System;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using IdentExpr=elmevio.odl.intf.types.query.IdentExpr;
namespace elmevio.manip.impl.common.visitors
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/common/visitors/DataWalkerVisitor;")]
	public class ConvertVisitor
		: DataWalkerVisitor
	{
		virtual public RSGrid walkGrid(DataEnv env, RSGrid grid)
		{
			return grid;
		}
		
		virtual public RSIter walkIter(DataEnv env, RSIter iter)
		{
			return iter;
		}
		
		virtual public RSChart walkChart(DataEnv env, RSChart chart)
		{
			return chart;
		}
		
		virtual public Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
		{
			return this.convert(expr);
		}
		
		private Expr convert(Expr expr)
		{
			Expr result;
			if (expr.isExprWithId())
				result = expr;
			else
			{
				System.String id = IdHelper.tryGetId(expr);
				// A missing id becomes an empty string, so ExprWithId.create never receives null
				// from this path.
				if (id == null)
					id = "";
				result = Expr.createExprWithId(ExprWithId.create(id, this.getExprKind(expr)));
			}
			return result;
		}

        private ExprKind getExprKind(Expr expr)
        {
            ExprKind exprKind;
            if (expr.isGlobal())
                exprKind = ExprKind.createGlobal(expr.asGlobal().getQuery());
            else if (expr.isLocal())
                exprKind = ExprKind.createLocal(this.getLocalExpr(expr.asLocal().getText(), expr.asLocal().getKind()));
            else if (expr.isError())
                exprKind = ExprKind.createError(expr.asError());
            else if (expr.isExprWithId())
                exprKind = expr.asExprWithId().getExpr();
            else
                throw ManipErrors.inconsistentSchema();
            return exprKind;
        }

        private NewLocalExpr getLocalExpr(System.String text, LocalExprKind expr)
        {
            NewLocalExpr expr1;
            // A folio sum keeps its query and sum kind. Page number, page count, row number and
            // row count carry no data, so only their kind is recreated, and any other local kind
            // throws inconsistentSchema.
            if (expr.isFolioSum())
                expr1 = NewLocalExpr.create(text, NewLocalExprKind.mkFolioSum(expr.asFolioSum().getExpr().getQuery(), expr.asFolioSum().getKind()));
            else if (expr.isPageNr())
                expr1 = NewLocalExpr.create(text, NewLocalExprKind.createPageNr());
            else if (expr.isPagesCount())
                expr1 = NewLocalExpr.create(text, NewLocalExprKind.createPagesCount());
            else if (expr.isRowNr())
                expr1 = NewLocalExpr.create(text, NewLocalExprKind.createRowNr());
            else if (expr.isRowsCount())
                expr1 = NewLocalExpr.create(text, NewLocalExprKind.createRowsCount());
            else
                throw ManipErrors.inconsistentSchema();
            return expr1;
        }
		
		/// <summary>
		/// The identifier-expression overload returns its input unchanged, so only Expr values are
		/// converted.
		/// </summary>
		virtual public IdentExpr walkExpr(DataEnv env, System.String id, IdentExpr expr)
		{
			return expr;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227076)]public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object cloneResult = base.MemberwiseClone();
			return cloneResult;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]public override System.String ToString()
		{
			System.String toStringResult = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return toStringResult;
		}
	}
}
