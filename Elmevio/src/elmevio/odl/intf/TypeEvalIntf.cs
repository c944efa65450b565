/*
 * Type checks for query expressions: whether two data or parameter types match, and which DataType
 * an aggregate, unary, binary or multi-operand expression yields.
 */
namespace elmevio.odl.intf
{
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.datatypes;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query ;
	
	[JavaInterface()]
	public interface TypeEvalIntf
	{
		bool isMatchingType(DataType type1, DataType type2);
		
		bool isMatchingParamType(ParamDataType type1, ParamDataType type2);
		
		DataType evalAggrType(AggrFunction kind, DataType type);
		
		DataType evalUnaryExprType(UnaryExprKind kind, DataType type);
		
		DataType evalBinaryExprType(BinaryExprKind kind, DataType type1, DataType type2);
		
		DataType evalExprType(MultiExprKind kind, DataTypeArray types, FunctionMapping functions);
	}
}
