/*
 * Converts file-format data back into its odl.intf equivalents: data types, typed values,
 * tree-shaped records with their field values, and the limits that describe trees of data. Each
 * overload follows the same patterns as the erschema mapper. Variants are tested in order, with
 * Err.errM's result thrown for unknown input, and collections are refolded from EMPTY. Scalar
 * DataType mapping drops the list flag, which mapParam keeps as a separate boolean.
 */
using ocean.common;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.fileformat.mapper.helpers
{
	/// <summary>
	/// Mapping between FileFormat types to odl.intf.types.blabla equivalents
	/// </summary>
	public class MapperOdlFromFF
	{
		/// <summary>
		/// List variants collapse to their element type, so StringList becomes String and
		/// IntegerList becomes Integer. The result cannot tell a list from a scalar, so use
		/// mapParam when that difference matters.
		/// </summary>
		public static DataType map(elmevio.fileformat.types.datatypes.DataType d)
		{
			DataType dataType;
			if (d.isInteger())
				dataType = DataType.createInteger();
			else if (d.isBoolean())
				dataType = DataType.createBoolean();
			else if (d.isDecimal())
				dataType = DataType.createDecimal();
			else if (d.isString())
				dataType = DataType.createString();
			else if (d.isDatetime())
				dataType = DataType.createDatetime();
			else if (d.isError())
				dataType = DataType.createError();
			else if (d.isIntegerList())
				dataType = DataType.createInteger();
			else if (d.isBooleanList())
				dataType = DataType.createBoolean();
			else if (d.isDecimalList())
				dataType = DataType.createDecimal();
			else if (d.isStringList())
				dataType = DataType.createString();
			else if (d.isDatetimeList())
				dataType = DataType.createDatetime();
			else if (d.isErrorList())
				dataType = DataType.createError();
			else
				throw Err.errM(d);
			return dataType;
		}

		/// <summary>
		/// The value is taken with the try getter and passed on unchanged. Only the type is
		/// converted, and a list type loses its list flag here.
		/// </summary>
		public static TypedValue map(elmevio.fileformat.types.datatypes.TypedValue t)
		{
			TypedValue typedValue = TypedValue.create(t.tryGetValue(), MapperOdlFromFF.map(t.getType()));
			return typedValue;
		}

		/// <summary>
		/// Keyed copy of a record: null entries are skipped, keys are kept, and each field value is
		/// converted by the FieldData overload.
		/// </summary>
		public static TreeData map(elmevio.fileformat.types.datatypes.TreeData t)
		{
			TreeData treeData2 = TreeData.EMPTY;
			foreach (elmevio.fileformat.types.datatypes.TreeData.Entry entry in t.getAll())
			{
				if (entry != null)
					treeData2 = treeData2.put(entry.key, map(entry.value));
			}
			return treeData2;
		}

		/// <summary>
		/// Scalars are passed through unchanged, and ident and array payloads are converted by the
		/// matching overloads. An error field is rebuilt with DataErrorInfo.createUnknown, so no
		/// error detail from the input is carried over.
		/// </summary>
		private static FieldData map(elmevio.fileformat.types.datatypes.FieldData f)
		{
			FieldData fieldData;
			if (f.isScalar())
				fieldData = FieldData.createScalar(f.asScalar());
			else if (f.isIdent())
				fieldData = FieldData.createIdent(map(f.asIdent()));
			else if (f.isArr())
				fieldData = FieldData.createArr(map(f.asArr()));
			else if (f.isNull())
				fieldData = FieldData.createNull();
			else if (f.isError())
				fieldData = FieldData.createError(DataErrorInfo.createUnknown());
			else
				throw Err.errM(f);
			return fieldData;
		}

		/// <summary>
		/// Elements are added as they are, in index order, with no conversion.
		/// </summary>
		private static DataValueArray map(elmevio.fileformat.types.datatypes.DataValueArray array)
		{
			DataValueArray dataValueArray2 = DataValueArray.EMPTY;
			for (int index = 0; index < array.size(); ++index)
				dataValueArray2 = dataValueArray2.add(array.get(index));
			return dataValueArray2;
		}

		private static ArrData map(elmevio.fileformat.types.datatypes.ArrData s)
		{
			ArrData arrData2 = ArrData.EMPTY;
			for (int index = 0; index < s.size(); ++index)
				arrData2 = arrData2.add(map(s.get(index)));
			return arrData2;
		}

		/// <summary>
		/// Null-preserving wrapper: null gives null, while a non-null but empty limits record gives
		/// TreeDataLimits.EMPTY.
		/// </summary>
		public static TreeDataLimits tryMap(elmevio.fileformat.types.datatypes.TreeDataLimits pOrNull)
		{
			TreeDataLimits treeDataLimits;
			if (pOrNull == null)
				treeDataLimits = null;
			else
				treeDataLimits = map(pOrNull);
			return treeDataLimits;
		}

		private static TreeDataLimits map(elmevio.fileformat.types.datatypes.TreeDataLimits t)
		{
			TreeDataLimits treeDataLimits2 = TreeDataLimits.EMPTY;
			foreach (elmevio.fileformat.types.datatypes.TreeDataLimits.Entry entry in t.getAll())
			{
				if (entry != null)
					treeDataLimits2 = treeDataLimits2.put(entry.key, map(entry.value));
			}
			return treeDataLimits2;
		}

		/// <summary>
		/// The more-data flag is copied, and the children are converted through the
		/// TreeDataLimitsArray overload in index order.
		/// </summary>
		private static ArrDataLimits map(elmevio.fileformat.types.datatypes.ArrDataLimits a)
		{
			ArrDataLimits arrDataLimits = ArrDataLimits.create(a.getMoreData(), map(a.getChildren()));
			return arrDataLimits;
		}

		private static TreeDataLimitsArray map(elmevio.fileformat.types.datatypes.TreeDataLimitsArray s)
		{
			TreeDataLimitsArray dataLimitsArray2 = TreeDataLimitsArray.EMPTY;
			for (int index = 0; index < s.size(); ++index)
				dataLimitsArray2 = dataLimitsArray2.add(map(s.get(index)));
			return dataLimitsArray2;
		}

		/// <summary>
		/// Splits each file-format type into an element type and a list flag. For example,
		/// StringList gives (String, true) and String gives (String, false); anything unmatched
		/// throws.
		/// </summary>
		public static ParamDataType mapParam(elmevio.fileformat.types.datatypes.DataType type)
		{
			ParamDataType paramDataType;
			if (type.isInteger())
				paramDataType = ParamDataType.create(DataType.createInteger(), false);
			else if (type.isBoolean())
				paramDataType = ParamDataType.create(DataType.createBoolean(), false);
			else if (type.isDecimal())
				paramDataType = ParamDataType.create(DataType.createDecimal(), false);
			else if (type.isString())
				paramDataType = ParamDataType.create(DataType.createString(), false);
			else if (type.isDatetime())
				paramDataType = ParamDataType.create(DataType.createDatetime(), false);
			else if (type.isError())
				paramDataType = ParamDataType.create(DataType.createError(), false);
			else if (type.isIntegerList())
				paramDataType = ParamDataType.create(DataType.createInteger(), true);
			else if (type.isBooleanList())
				paramDataType = ParamDataType.create(DataType.createBoolean(), true);
			else if (type.isDecimalList())
				paramDataType = ParamDataType.create(DataType.createDecimal(), true);
			else if (type.isStringList())
				paramDataType = ParamDataType.create(DataType.createString(), true);
			else if (type.isDatetimeList())
				paramDataType = ParamDataType.create(DataType.createDatetime(), true);
			else if (type.isErrorList())
				paramDataType = ParamDataType.create(DataType.createError(), true);
			else
				throw Err.errM(type);
			return paramDataType;
		}

        /// <summary>
        /// Shared boolean typed value whose value is the string "true".
        /// </summary>
        public static readonly TypedValue TRUE = TypedValue.create("true", DataType.createBoolean());
	}
}
