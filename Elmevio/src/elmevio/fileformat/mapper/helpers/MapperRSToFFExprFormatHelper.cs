/*
 * Converts expression formats from the report-schema document model into the file-format document
 * model. The two public entry points each take a schema ExprFormat: one converts its kind, the
 * other its break symbol. Kind conversion checks which variant the source is and builds the
 * matching file-format value. It does this through nested converters for calendars, number
 * systems, grouping, price and enum formats. All methods are static and keep no state, and each
 * converter that checks variants throws when no test matches instead of falling back to a default.
 */
namespace elmevio.fileformat.mapper.helpers
{
	public class MapperRSToFFExprFormatHelper {
		/// <summary>
		/// Reads only the kind of the schema format; the break symbol is converted separately by
		/// convertBreakSymbol, so a caller needing both calls both on the same source.
		/// </summary>
		public static elmevio.fileformat.types.document.ExprFormat convertExprFormat(elmevio.reportschema.document.ExprFormat exprFormat) {
			elmevio.fileformat.types.document.ExprFormat x = convert(exprFormat.getKind());
			return x;
		}
		public static elmevio.fileformat.types.document.BreakSymbolFormat convertBreakSymbol(elmevio.reportschema.document.ExprFormat exprFormat) {
			elmevio.fileformat.types.document.BreakSymbolFormat x = convert(exprFormat.getBreakSymbol());
			return x;
		}
		/// <summary>
		/// The tests run in a fixed order and the first true one decides the result. A datetime
		/// format, for example, passes its datetime value through unchanged while its calendar and
		/// number system are each converted by their own overload below. A kind that is none of
		/// plain, datetime, number, percent, price or enum reaches the final branch, which throws
		/// what Err.err() returns and is given no argument.
		/// </summary>
		private static elmevio.fileformat.types.document.ExprFormat convert(elmevio.reportschema.document.ExprFormatKind exprFormat) {
			elmevio.fileformat.types.document.ExprFormat result;
			if (exprFormat.isPlain()) {
				result = elmevio.fileformat.types.document.ExprFormat.createPlain();
			} else
			if (exprFormat.isDatetime()) {
				result = elmevio.fileformat.types.document.ExprFormat.mkDatetimeNew(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
			} else
			if (exprFormat.isNumber()) {
				result = elmevio.fileformat.types.document.ExprFormat.createNumber(convert(exprFormat.asNumber()));
			} else
			if (exprFormat.isPercent()) {
				result = elmevio.fileformat.types.document.ExprFormat.createPercent(convert(exprFormat.asPercent()));
			} else
			if (exprFormat.isPrice()) {
				// The currency value is copied as given; only the nested number part is converted,
				// by the convert overload that matches its type.
				result = elmevio.fileformat.types.document.ExprFormat.createPrice(elmevio.fileformat.types.document.PriceFormat.create(exprFormat.asPrice().getCurency(), convert(exprFormat.asPrice().getNumer())));
			} else
			if (exprFormat.isEnum()) {
				result = elmevio.fileformat.types.document.ExprFormat.createEnum(map(exprFormat.asEnum()));
			} else {
				throw ocean.common.Err.err();
			}
			return result;
		}
		/// <summary>
		/// Builds an enum format from two independently mapped parts: the collection of key/value
		/// entries and the default choice.
		/// </summary>
		private static elmevio.fileformat.types.document.EnumFormat map(elmevio.reportschema.document.EnumFormat format) {
			elmevio.fileformat.types.document.EnumFormat x = elmevio.fileformat.types.document.EnumFormat.create(map(format.getValues()), map(format.getDefaultValue()));
			return x;
		}
		/// <summary>
		/// A default is either none or a single value, and that value is copied unchanged; any
		/// other variant throws via Err.errM with the default passed along.
		/// </summary>
		private static elmevio.fileformat.types.document.EnumDefault map(elmevio.reportschema.document.EnumDefault defaultValue) {
			elmevio.fileformat.types.document.EnumDefault result;
			if (defaultValue.isNone()) {
				result = elmevio.fileformat.types.document.EnumDefault.createNone();
			} else
			if (defaultValue.isValue()) {
				result = elmevio.fileformat.types.document.EnumDefault.createValue(defaultValue.asValue());
			} else {
				throw ocean.common.Err.errM(defaultValue);
			}
			return result;
		}
		/// <summary>
		/// Starts from EMPTY and replaces result with what put returns for each entry, so every
		/// step builds on the previous result in the order getAll yields. An empty source yields
		/// EMPTY. Err.errN is called on each entry before it is mapped.
		/// </summary>
		private static elmevio.fileformat.types.document.EnumValues map(elmevio.reportschema.document.EnumValues values) {
			elmevio.fileformat.types.document.EnumValues result = elmevio.fileformat.types.document.EnumValues.EMPTY;
			foreach (elmevio.reportschema.document.EnumValue val in values.getAll()) {
				ocean.common.Err.errN(val);
				result = result.put(map(val));
			}
			return result;
		}
		private static elmevio.fileformat.types.document.EnumValue map(elmevio.reportschema.document.EnumValue val) {
			elmevio.fileformat.types.document.EnumValue x = elmevio.fileformat.types.document.EnumValue.create(val.getKey(), val.getValue());
			return x;
		}
		/// <summary>
		/// Three variants are accepted: none, default and define. Only define carries a value,
		/// which is copied through unchanged; anything else throws via Err.errM.
		/// </summary>
		private static elmevio.fileformat.types.document.BreakSymbolFormat convert(elmevio.reportschema.document.BreakSymbolFormat format) {
			elmevio.fileformat.types.document.BreakSymbolFormat result;
			if (format.isNone()) {
				result = elmevio.fileformat.types.document.BreakSymbolFormat.createNone();
			} else
			if (format.isDefault()) {
				result = elmevio.fileformat.types.document.BreakSymbolFormat.createDefault();
			} else
			if (format.isDefine()) {
				result = elmevio.fileformat.types.document.BreakSymbolFormat.createDefine(format.asDefine());
			} else {
				throw ocean.common.Err.errM(format);
			}
			return result;
		}
		/// <summary>
		/// The separator and the count of digits after it are copied as is, while grouping and
		/// number system are converted by their own overloads; no variant test happens at this
		/// level.
		/// </summary>
		private static elmevio.fileformat.types.document.BaseNumberFormat convert(elmevio.reportschema.document.BaseNumberFormat numer) {
			elmevio.fileformat.types.document.BaseNumberFormat x = elmevio.fileformat.types.document.BaseNumberFormat.create(numer.getDigtSep(), numer.getDigtsAfterSep(), convert(numer.getGrouping()), convert(numer.getNumberFormat()));
			return x;
		}
		/// <summary>
		/// Maps a number-system choice one to one among European, Arabic-Indic and Eastern
		/// Arabic-Indic; any other variant throws via Err.errM with the value.
		/// </summary>
		private static elmevio.fileformat.types.document.NumberFormat convert(elmevio.reportschema.document.NumberFormat numberFormat) {
			elmevio.fileformat.types.document.NumberFormat result;
			if (numberFormat.isEuropean()) {
				result = elmevio.fileformat.types.document.NumberFormat.createEuropean();
			} else
			if (numberFormat.isArabicIndic()) {
				result = elmevio.fileformat.types.document.NumberFormat.createArabicIndic();
			} else
			if (numberFormat.isEasternArabicIndic()) {
				result = elmevio.fileformat.types.document.NumberFormat.createEasternArabicIndic();
			} else {
				throw ocean.common.Err.errM(numberFormat);
			}
			return result;
		}
		/// <summary>
		/// Only Gregorian and Persian calendars are accepted, so a calendar variant without a
		/// branch here makes conversion throw.
		/// </summary>
		private static elmevio.fileformat.types.document.CalendarKind convert(elmevio.reportschema.document.CalendarKind calendar) {
			elmevio.fileformat.types.document.CalendarKind result;
			if (calendar.isGregorian()) {
				result = elmevio.fileformat.types.document.CalendarKind.createGregorian();
			} else
			if (calendar.isPersian()) {
				result = elmevio.fileformat.types.document.CalendarKind.createPersian();
			} else {
				throw ocean.common.Err.errM(calendar);
			}
			return result;
		}
		/// <summary>
		/// Grouping is tested for group before none, and the group value is copied unchanged. As in
		/// the kind converter, an unrecognised variant throws via Err.err() without the value.
		/// </summary>
		private static elmevio.fileformat.types.document.GroupFormat convert(elmevio.reportschema.document.GroupFormat format) {
			elmevio.fileformat.types.document.GroupFormat result;
			if (format.isGroup()) {
				result = elmevio.fileformat.types.document.GroupFormat.createGroup(format.asGroup());
			} else
			if (format.isNone()) {
				result = elmevio.fileformat.types.document.GroupFormat.createNone();
			} else {
				throw ocean.common.Err.err();
			}
			return result;
		}
	}
}
