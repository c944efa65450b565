using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.impl.common.evaluators
{
	/// <summary>
	/// Factories of the values the expression evaluators work with. TypeEval takes its type
	/// singletons from the data type factory and compares them with DataType.eq.
	/// </summary>
	public class TypedFactories
	{
		private static readonly DataTypeEvalFactory DATA_TYPE_EVAL_FACTORY = new DataTypeEvalFactory();

		public static DataTypeEvalFactory getDataTypeEvalFactory()
		{
			return DATA_TYPE_EVAL_FACTORY;
		}

		/// <summary>
		/// Gives the data type of each kind of evaluated value.
		/// </summary>
		public class DataTypeEvalFactory
		{
			public virtual DataType createEvalStringDataType()
			{
				return DataType.createString();
			}

			public virtual DataType createEvalIntegerDataType()
			{
				return DataType.createInteger();
			}

			public virtual DataType createEvalDecimalDataType()
			{
				return DataType.createDecimal();
			}

			public virtual DataType createEvalBooleanDataType()
			{
				return DataType.createBoolean();
			}

			public virtual DataType createEvalDatetimeDataType()
			{
				return DataType.createDatetime();
			}

			public virtual DataType createEvalErrorDataType()
			{
				return DataType.createError();
			}
		}
	}
}
