/*
 * Converts an expression display format from the function-definition types into the matching
 * report-document types. The public convert splits the format into its kind and its break symbol.
 * Private overloads handle each nested choice type (kind, calendar, digit script, grouping, break
 * symbol, enum default). Each one tests the variants in a fixed order, calls the matching factory,
 * and throws through Err when no variant matches. All methods are static and share no state, so
 * calls can come in any order.
 */
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.logic.impl.helpers{
	/// <summary>
	/// Maps display formats from the function-definition model (elmevio.ufn) into the
	/// report-document model, one overload per format type; every variant is rebuilt, none is
	/// passed through.
	/// </summary>
	public class ExprFormatUFNToRSMapper
	{
		/// <summary>
		/// Only public entry point: the kind and the break symbol are converted independently and
		/// then combined with ExprFormat.create.
		/// </summary>
		public static ExprFormat convert (elmevio.ufn.intf.types.ExprFormat exprFormat)
		{
			ExprFormat result = ExprFormat.create(convert(exprFormat.getKind()), convert(exprFormat.getBreakSymbol()));
			return result;
		}
		
		private static elmevio.reportschema.document.ExprFormatKind convert (elmevio.ufn.intf.types.ExprFormatKind exprFormat)
		{
			elmevio.reportschema.document.ExprFormatKind result;
			// The variants are tested in order and the first match wins. An unmatched kind throws
			// Err.err() with no argument, whereas the other converters here pass the offending
			// value to Err.errM.
			if (exprFormat.isPlain())
			{
				result = elmevio.reportschema.document.ExprFormatKind.createPlain();
			}
			else if (exprFormat.isDatetime())
			{
				// The datetime pattern is passed through unchanged; only its calendar and digit
				// script go through the overloads below.
				result = elmevio.reportschema.document.ExprFormatKind.mkDatetime(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
			}
			else if (exprFormat.isNumber())
			{
				result = elmevio.reportschema.document.ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
			}
			else if (exprFormat.isPercent())
			{
				result = elmevio.reportschema.document.ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
			}
			else if (exprFormat.isPrice())
			{
				// The currency is copied as it stands, while the number part is rebuilt through
				// the BaseNumberFormat overload.
				result = elmevio.reportschema.document.ExprFormatKind.createPrice(PriceFormat.create(exprFormat.asPrice().getCurency(), convert(exprFormat.asPrice().getNumer())));
			}
			else if (exprFormat.isEnum())
			{
				result = elmevio.reportschema.document.ExprFormatKind.createEnum(map(exprFormat.asEnum()));
			}
			else
			{
				throw Err.err();
			}
			
			return result;
		}
		
		private static BreakSymbolFormat convert (elmevio.ufn.intf.types.BreakSymbolFormat format)
		{
			BreakSymbolFormat result;
			if (format.isNone())
			{
				result = BreakSymbolFormat.createNone();
			}
			else if (format.isDefault())
			{
				result = BreakSymbolFormat.createDefault();
			}
			else if (format.isDefine())
			{
				// The user-defined break symbol is handed over unchanged.
				result = BreakSymbolFormat.createDefine(format.asDefine());
			}
			else
			{
				throw Err.errM(format);
			}
			
			return result;
		}
		
		private static EnumFormat map (elmevio.ufn.intf.types.EnumFormat format)
		{
			// The value list and the default are mapped separately; a default does not have to
			// appear among the values for this call.
			EnumFormat result = EnumFormat.create(map(format.getValues()), map(format.getDefaultValue()));
			return result;
		}
		
		private static EnumDefault map (elmevio.ufn.intf.types.EnumDefault defaultValue)
		{
			EnumDefault result;
			if (defaultValue.isNone())
			{
				result = EnumDefault.createNone();
			}
			else if (defaultValue.isValue())
			{
				result = EnumDefault.createValue(defaultValue.asValue());
			}
			else
			{
				throw Err.errM(defaultValue);
			}
			
			return result;
		}
		
		private static EnumValues map (elmevio.ufn.intf.types.EnumValues values)
		{
			// Starting from EMPTY means a source with no values yields an empty collection. Each
			// put result is reassigned, so entries are added in the order getAll returns them.
			EnumValues result = EnumValues.EMPTY;
			
			foreach (elmevio.ufn.intf.types.EnumValue value in values.getAll())
			{
				Err.errN(value);
				result = result.put(map(value));
			}
			
			return result;
		}
		
		private static EnumValue map (elmevio.ufn.intf.types.EnumValue val)
		{
			// The key and the display value are copied without any conversion.
			EnumValue result = EnumValue.create(val.getKey(), val.getValue());
			return result;
		}
		
		private static BaseNumberFormat convert (elmevio.ufn.intf.types.BaseNumberFormat numer)
		{
			// The separator and the digit count after it are passed unchanged; only grouping and
			// digit script need conversion.
			BaseNumberFormat result = BaseNumberFormat.create(numer.getDigtSep(), numer.getDigtsAfterSep(), convert(numer.getGrouping()), convert(numer.getNumberFormat()));
			return result;
		}
		
		private static elmevio.reportschema.document.NumberFormat convert (elmevio.ufn.intf.types.NumberFormat numberFormat)
		{
			elmevio.reportschema.document.NumberFormat result;
			// Only these three digit scripts are supported; any other variant throws with the
			// value attached.
			if (numberFormat.isEuropean())
			{
				result = elmevio.reportschema.document.NumberFormat.createEuropean();
			}
			else if (numberFormat.isArabicIndic())
			{
				result = elmevio.reportschema.document.NumberFormat.createArabicIndic();
			}
			else if (numberFormat.isEasternArabicIndic())
			{
				result = elmevio.reportschema.document.NumberFormat.createEasternArabicIndic();
			}
			else
			{
				throw Err.errM(numberFormat);
			}
			
			return result;
		}
		
		private static elmevio.reportschema.document.CalendarKind convert (elmevio.ufn.intf.types.CalendarKind calendar)
		{
			elmevio.reportschema.document.CalendarKind result;
			// Only Gregorian and Persian calendars are recognised; any other calendar throws.
			if (calendar.isGregorian())
			{
				result = elmevio.reportschema.document.CalendarKind.createGregorian();
			}
			else if (calendar.isPersian())
			{
				result = elmevio.reportschema.document.CalendarKind.createPersian();
			}
			else
			{
				throw Err.errM(calendar);
			}
			
			return result;
		}
		
		private static elmevio.reportschema.document.GroupFormat convert (elmevio.ufn.intf.types.GroupFormat format)
		{
			elmevio.reportschema.document.GroupFormat result;
			// The group size from asGroup is carried over as is.
			if (format.isGroup())
			{
				result = elmevio.reportschema.document.GroupFormat.createGroup(format.asGroup());
			}
			else if (format.isNone())
			{
				result = elmevio.reportschema.document.GroupFormat.createNone();
			}
			else
			{
				throw Err.err();
			}
			
			return result;
		}
	}
}
