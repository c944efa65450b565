/*
 * Lets the static type-evaluation routines be used through the TypeEvalIntf interface as an
 * object. Each method passes its arguments straight to the TypeEval method of the same name and
 * returns that result unchanged. The class holds no state, so any instance can serve any caller
 * and calls may come in any order.
 */
using com.ms.vjsharp.cor;
using elmevio.odl.impl.common;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.impl
{
    [JavaInterfaces("1;elmevio/odl/intf/TypeEvalIntf;")]
    public class TypeEvalImpl: TypeEvalIntf
    {
        public virtual bool isMatchingType(DataType type1, DataType type2)
        {
            bool result = TypeEval.isMatchingType(type1, type2);
            return result;
        }
        
        public virtual bool isMatchingParamType(ParamDataType type1, ParamDataType type2)
        {
            bool result = TypeEval.isMatchingParamType(type1, type2);
            return result;
        }
        
        public virtual DataType evalAggrType(AggrFunction kind, DataType type)
        {
            DataType result = TypeEval.evalAggrType(kind, type);
            return result;
        }
        
        public virtual DataType evalUnaryExprType(UnaryExprKind kind, DataType type)
        {
            DataType result = TypeEval.evalUnaryExprType(kind, type);
            return result;
        }
        
        public virtual DataType evalBinaryExprType(BinaryExprKind kind, DataType type1, DataType type2)
        {
            DataType result = TypeEval.evalBinaryExprType(kind, type1, type2);
            return result;
        }
        
        /// <summary>
        /// The types array and the function mapping are passed through as given; this wrapper
        /// neither inspects them nor checks the array's length against the expression kind.
        /// </summary>
        public virtual DataType evalExprType(MultiExprKind kind, DataTypeArray types, FunctionMapping functions)
        {
            DataType result = TypeEval.evalExprType(kind, types, functions);
            return result;
        }
    }
}
