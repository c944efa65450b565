/*
 * Makes every operand of an infix string concatenation a string. cast checks the operator and,
 * only for that operator, replaces each operand whose type does not match string with a cast
 * expression from CExprTypeHelper. Operands of any other operator are returned unchanged. The
 * concatenation operator is built once into a static field and compared with eq.
 */
namespace elmevio.odl_sql.engine.planner.sqlproducer
{

	public partial class CExprTypeCaster
	{
		private static readonly elmevio.odl_sql.engine.planner.types.CExprOp infixConcat = getInfixConcat();

		private static elmevio.odl_sql.engine.planner.types.CExprOp getInfixConcat()
		{
			elmevio.odl_sql.engine.planner.types.CExprOp result = elmevio.odl_sql.engine.planner.types.CExprOp.createMulti(elmevio.odl.intf.types.query.MultiExprKind.createInfixStrCat());
			return result;
		}

		public static elmevio.odl_sql.engine.planner.types.CExprs cast(elmevio.odl_sql.engine.planner.types.CExprOp op, elmevio.odl_sql.engine.planner.types.CExprs exprs)
		{
			if (op.eq(infixConcat))
			{
				CExprTypeCaster caster = new CExprTypeCaster();
				// For example, concatenating a string column with an integer literal leaves the
				// first operand alone and wraps the second in a cast to string.
				exprs = caster.cast(exprs, elmevio.odl.intf.types.datatypes.DataType.createString());
			}
			return exprs;
		}

		private elmevio.odl_sql.engine.planner.types.CExprs cast(elmevio.odl_sql.engine.planner.types.CExprs exprs, elmevio.odl.intf.types.datatypes.DataType type)
		{
			int i;
			elmevio.odl_sql.engine.planner.types.CExpr expr;
			elmevio.odl.intf.types.datatypes.DataType exprType;
			for (i = 0; i < exprs.size(); i++)
			{
				expr = exprs.get(i);
				exprType = CExprTypeHelper.getType(expr);
				// A type evaluator from ODLFactory is created on each iteration and checks the
				// operand against string as the expected type; the put result is assigned back, so
				// the returned list holds the casts.
				if (!elmevio.odl.ODLFactory.createTypeEval().isMatchingType(type, exprType))
				{
					expr = CExprTypeHelper.cast(expr, type);
					exprs = exprs.put(i, expr);
				}
			}
			return exprs;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return text;
		}
	}
}
