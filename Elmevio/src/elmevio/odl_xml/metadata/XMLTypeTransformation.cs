/*
 * Turns a raw XML text value into a canonical interned string for its XMLType, or returns null
 * when the value can't be accepted. The value is trimmed first. Date, time, date-time and boolean
 * values are then rewritten through their decoders. The result is validated against the matching
 * ODL data type and finally formatted by DataTypesHelper using the type chosen by convert.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl;
using ocean.common;
using java.util;
using java.lang;
using elmevio.odl_xml.helpers;
using StringImpl = com.ms.vjsharp.lang.StringImpl;
using Float = java.lang.Float;



namespace elmevio.odl_xml.metadata
{


	public class XMLTypeTransformation
	{
		public static string tryCheckTransform(string valueOrNull,
			XMLType type)
		{
			if (valueOrNull == null)
				return null;
			var trimmed = StringImpl.trim(valueOrNull);
			DataType dataType;
			if (type.isString()) {
				dataType = DataType.createString();
			} else if (type.isDate()) {
				dataType = DataType.createDatetime();
				// Date, time and date-time decoders parse the text into a Calendar and render it
				// back in a fixed form. A parse failure returns null, which the check below turns
				// into a null result.
				trimmed = tryDecodeDate(trimmed);
			} else if (type.isTime()) {
				dataType = DataType.createDatetime();
				trimmed = tryDecodeTime(trimmed);
			} else if (type.isDateTime()) {
				dataType = DataType.createDatetime();
				trimmed = tryDecodeDateTime(trimmed);
			} else if (type.isDecimal()) {
				dataType = DataType.createDecimal();
			} else if (type.isBoolean()) {
				dataType = DataType.createBoolean();
				// Maps "0", "1" and any letter case of "false" or "true" onto "false" or "true".
				// Any other text is passed on unchanged, so the validator below decides whether it
				// is a boolean.
				trimmed = decodeBoolean(trimmed);
			} else if (type.isInteger()) {
				dataType = DataType.createInteger();
			} else
				throw Err.errM(type);
			// Reached only when a decoder rejected the value, since a non-null input stays
			// non-null after trimming.
			if (trimmed == null)
				return null;
			// Validation uses the data type picked above, while formatting uses the type returned
			// by convert.
			if (!ODLFactory.createValidator().isTypeCorrect(trimmed, dataType)) 
				return null;
			string res =
					DataTypesHelper.formatConstDate(convert(type), trimmed);
			//method uses intern strings
			//because that way .equals operator can be used for value comparison
			return StringImpl.intern(res);
		}

		private static DataType convert(XMLType type)
		{
			if (type.isString()) {
				return DataType.createString();
			} else if (type.isDate() || type.isTime() || type.isDateTime()) {
				return DataType.createDatetime();
			} else if (type.isDecimal() || type.isInteger()) {
				return DataType.createInteger();
			} else if (type.isBoolean()) {
				return DataType.createBoolean();
			} else
				throw Err.errM(type);
		}

		private static string tryDecodeDate(string result)
		{
			Calendar date = DataTypesHelper.tryAsDateCalender(result);
			if (date == null)
				return null;
			return DataTypesHelper.toDateString(date);
		}


		private static string decodeBoolean(string result)
		{
			if (StringImpl.equals(result, "0") || StringImpl.equalsIgnoreCase(result, "false"))
				result = "false";
			else if (StringImpl.equals(result, "1") || StringImpl.equalsIgnoreCase(result, "true"))
				result = "true";
			return result;
		}

		private static string tryDecodeTime(string time)
		{
			Calendar calendar = DataTypesHelper.tryAsTimeCalender(time);
			if (calendar == null)
				return null;
			return DataTypesHelper.toTimeString(calendar);
		}

		private static string tryDecodeDateTime(string val)
		{
			Calendar calendar = DataTypesHelper.tryAsDateTimeCalender(val);
			if (calendar == null)
				return null;
			return DataTypesHelper.toDateTimeString(calendar);
		}



	}

}
