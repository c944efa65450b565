/*
 * Works out the data type of planner expressions and builds cast nodes for them. getType branches
 * on the expression kind and recurses through subqueries and hierarchy paths until it reaches a
 * kind that states its own type. cast wraps an expression in a one-operand conversion node;
 * getCast picks the conversion from the target type. The cast node stores the target type, so a
 * later getType call on it returns that type at once, without looking at the operand. These static
 * methods keep no state, so they can be called in any order.
 */
namespace elmevio.odl_sql.engine.planner.sqlproducer
{

	public class CExprTypeHelper
	{
		/// <summary>
		/// Wraps expr in a unary cast node whose declared type is the target, so getType on the
		/// result reports that target type.
		/// </summary>
		public static elmevio.odl_sql.engine.planner.types.CExpr cast(elmevio.odl_sql.engine.planner.types.CExpr expr, elmevio.odl.intf.types.datatypes.DataType type)
		{
			elmevio.odl_sql.engine.planner.types.CExprOp op = elmevio.odl_sql.engine.planner.types.CExprOp.createUnary(CExprTypeHelper.getCast(type));
			// The operand list holds only the wrapped expression. The type argument is what
			// getType later reads back through asSimple().
			elmevio.odl_sql.engine.planner.types.SimpleCExpr simpleExpr = elmevio.odl_sql.engine.planner.types.SimpleCExpr.create(op, elmevio.odl_sql.engine.planner.types.CExprs.EMPTY.add(expr), type);
			elmevio.odl_sql.engine.planner.types.CExpr result = elmevio.odl_sql.engine.planner.types.CExpr.createSimple(simpleExpr);
			return result;
		}

		/// <summary>
		/// Only integer, decimal and string can be cast targets. Boolean, datetime and error throw,
		/// so callers must not request them.
		/// </summary>
		private static elmevio.odl.intf.types.query.UnaryExprKind getCast(elmevio.odl.intf.types.datatypes.DataType type)
		{
			elmevio.odl.intf.types.query.UnaryExprKind kind;
			if (type.isInteger())
			{
				kind = elmevio.odl.intf.types.query.UnaryExprKind.createToInteger();
			}
			else
			{
				// Boolean is rejected before decimal and string are tried. A boolean target
				// therefore always throws and never reaches a valid conversion kind.
				if (type.isBoolean())
				{
					throw ocean.common.Err.err("casting to boolean not supported");
				}
				if (type.isDecimal())
				{
					kind = elmevio.odl.intf.types.query.UnaryExprKind.createToDecimal();
				}
				else if (type.isString())
				{
					kind = elmevio.odl.intf.types.query.UnaryExprKind.createToString();
				}
				else
				{
					// Datetime and error each throw with their own message. Any other type throws
					// errM with the type itself.
					if (type.isDatetime())
					{
						throw ocean.common.Err.err("casting to date not supported");
					}
					if (type.isError())
					{
						throw ocean.common.Err.err("can not cast to error");
					}
					throw ocean.common.Err.errM(type);
				}
			}
			return kind;
		}

		/// <summary>
		/// Subquery and hierarchy-path types come from their inner expression through recursion.
		/// Entity equality is typed as error, exists and cmpMany as boolean, and count and
		/// hierarchy level as integer.
		/// </summary>
		public static elmevio.odl.intf.types.datatypes.DataType getType(elmevio.odl_sql.engine.planner.types.CExpr expr)
		{
			elmevio.odl.intf.types.datatypes.DataType dataType;
			if (expr.isConst())
			{
				dataType = expr.asConst().getType();
			}
			else if (expr.isSimple())
			{
				dataType = expr.asSimple().getType();
			}
			else if (expr.isAttr())
			{
				dataType = expr.asAttr().getType();
			}
			else if (expr.isEntityEq())
			{
				dataType = elmevio.odl.intf.types.datatypes.DataType.createError();
			}
			else if (expr.isValue())
			{
				dataType = expr.asValue().getType();
			}
			else if (expr.isAggr())
			{
				dataType = expr.asAggr().getType();
			}
			else if (expr.isSubquery())
			{
				// Nested subqueries recurse one level at a time. For example, a subquery whose
				// inner expression is a count comes back as integer.
				dataType = CExprTypeHelper.getType(expr.asSubquery().getExpr());
			}
			else if (expr.isExists())
			{
				dataType = elmevio.odl.intf.types.datatypes.DataType.createBoolean();
			}
			else if (expr.isCount())
			{
				dataType = elmevio.odl.intf.types.datatypes.DataType.createInteger();
			}
			else if (expr.isCmpMany())
			{
				dataType = elmevio.odl.intf.types.datatypes.DataType.createBoolean();
			}
			else if (expr.isHierarchy())
			{
				elmevio.odl_sql.engine.planner.types.HierarchyCExpr hierarchyCExpr = expr.asHierarchy();
				if (hierarchyCExpr.isPath())
				{
					// A path expression is typed by its path element. That element may itself be a
					// hierarchy expression and recurse further.
					dataType = CExprTypeHelper.getType(hierarchyCExpr.asPath().getPathElem());
				}
				else if (hierarchyCExpr.isLevel())
				{
					dataType = elmevio.odl.intf.types.datatypes.DataType.createInteger();
				}
				else
				{
					throw ocean.common.Err.errM(hierarchyCExpr);
				}
			}
			else
			{
				// A kind with no branch here throws rather than returning null. This means callers
				// such as CExprTypeCaster always receive a type.
				throw ocean.common.Err.errM(expr);
			}
			return dataType;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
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
