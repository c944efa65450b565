/*
 * Works out the DataType of planner CExpr trees and checks operator and aggregate typing through
 * the ODL type evaluator. getType dispatches on the expression kind, recursing into subqueries and
 * hierarchy expressions. evalSimpleExprType collects the operand types with getType and passes
 * them to evalType. An error type returned by the evaluator is turned into an ODLSqlErr that names
 * the operator and the operand types.
 */
using System.Windows.Forms;
using java.lang;
using java.io;
using java.util;
using ocean.common;
using elmevio.odl.intf.types.datatypes;
namespace elmevio.odl_sql.engine.planner.common{
   public class ExprTypes 
   {
        public const string TODAY_KEY_STRING = "today()";
        /// <summary>
        /// Single shared error type; isError compares against it with eq.
        /// </summary>
        private static readonly DataType ERROR = DataType.createError();

      /// <summary>
      /// Entity equality, exists and many-value comparisons are always boolean, and count is
      /// integer. A subquery takes the type of its inner expression, and any unhandled kind throws.
      /// </summary>
      public static DataType getType(elmevio.odl_sql.engine.planner.types.CExpr expr)
      {
         if(expr.isConst())
         {
            return expr.asConst().getType();
         }
         else if(expr.isSimple())
         {
            return expr.asSimple().getType();
         }
         else if(expr.isAttr())
         {
            return expr.asAttr().getType();
         }
         else if(expr.isEntityEq())
         {
            return DataType.createBoolean();
         }
         else if(expr.isValue())
         {
            return expr.asValue().getType();
         }
         else if(expr.isAggr())
         {
            return expr.asAggr().getType();
         }
         else if(expr.isSubquery())
         {
            return getType(expr.asSubquery().getExpr());
         }
          else if(expr.isExists())
         {
            return DataType.createBoolean();
         }
          else if(expr.isCount())
         {
            return DataType.createInteger();
         }
         else if(expr.isCmpMany())
         {
            return DataType.createBoolean();
         }
         else if(expr.isHierarchy())
         {
            return getType(expr.asHierarchy());
         }
         throw Err.errM(expr);
      }

      /// <summary>
      /// A hierarchy path is typed as a string and a level as an integer; other hierarchy kinds
      /// throw.
      /// </summary>
      private static DataType getType(elmevio.odl_sql.engine.planner.types.HierarchyCExpr expr)
      {
         if(expr.isPath())
         {
            return DataType.createString();
         }
         else if(expr.isLevel())
         {
            return DataType.createInteger();
         }
         throw Err.errM(expr);
      }


      public static DataType evalSimpleExprType(elmevio.odl_sql.engine.planner.types.CExprOp op, elmevio.odl_sql.engine.planner.types.CExprs exprs, elmevio.odl.intf.types.erschema.FunctionMapping mapping)
      {
         var types = getTypes(exprs);
         var type = evalType(op,types,mapping);
         if(isError(type))
         {
            throw elmevio.odl_sql.common.ODLSqlErr.err("type mismatch, op=" + op + " types=" + types);
         }
         else
         {
            return type;
         }
      }

      public static DataType evalAggrType(elmevio.odl.intf.types.query.AggrFunction aggrOp, elmevio.odl_sql.engine.planner.types.CExpr expr)
      {
         // The aggregate's result type is derived from its argument's type, so the argument must
         // be typable by getType first.
         var type = getType(expr);
         var aggrType = elmevio.odl.ODLFactory.createTypeEval().evalAggrType(aggrOp,type);
         if(isError(aggrType))
         {
            throw elmevio.odl_sql.common.ODLSqlErr.err("type mismatch, aggrOp=" + aggrOp + " type=" + type);
         }
         else
         {
            return aggrType;
         }
      }



      private static DataTypeArray getTypes(elmevio.odl_sql.engine.planner.types.CExprs exprs)
      {
         var t = DataTypeArray.EMPTY;
         for(int i=0;i<exprs.size();++i)
         {
             t  = t.add(getType(exprs.get(i)));
         }
         return t;
      }

      private static DataType evalType(elmevio.odl_sql.engine.planner.types.CExprOp op, elmevio.odl.intf.types.datatypes.DataTypeArray types, elmevio.odl.intf.types.erschema.FunctionMapping mapping)
      {
      
         // Unary ops read only the first type and binary ops the first two. Multi-operand ops pass
         // the whole list together with the function mapping.
         if(op.isUnary())
         {
            elmevio.odl.intf.types.query.UnaryExprKind opN = op.asUnary();
            return elmevio.odl.ODLFactory.createTypeEval().evalUnaryExprType(opN,types.get(0));
            
         }
         else if(op.isBinary())
         {
            elmevio.odl.intf.types.query.BinaryExprKind opNew = op.asBinary();
            return elmevio.odl.ODLFactory.createTypeEval().evalBinaryExprType(opNew, types.get(0),types.get(1));
         }
         else if(op.isMulti())
         {
            return elmevio.odl.ODLFactory.createTypeEval().evalExprType(op.asMulti(), types, mapping);
         }
         else if(op.isMultiAnd())
         {

            // Every operand must be boolean: types (boolean, integer) yield ERROR, which makes
            // evalSimpleExprType throw "type mismatch". An empty list yields boolean.
            for(int i=0;i<types.size();++i)
            {
               if(!(types.get(i).eq(elmevio.odl.intf.types.datatypes.DataType.createBoolean())))
               {
                  return ERROR;
               }
            }
            return elmevio.odl.intf.types.datatypes.DataType.createBoolean();

         }
         else
         {
            throw Err.errM(op);
         }
      }

      /// <summary>
      /// Uses the same mapping as the private hierarchy overload of getType, exposed for callers.
      /// </summary>
      public static DataType evalHierarchyType(elmevio.odl_sql.engine.planner.types.HierarchyCExpr expr)
      {
         if(expr.isPath())
         {
            return DataType.createString();
         }
         else if(expr.isLevel())
         {
            return DataType.createInteger();
         }
         throw Err.errM(expr);
      }


      private static bool isError(DataType type)
      {
         return type.eq(ERROR);
      }
   }
}
