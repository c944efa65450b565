/*
 * Converts the file-format expression formatting types into their report-schema counterparts. The
 * public ExprFormat overload dispatches on the variant and recurses through private overloads for
 * enums, dates, prices and number formats. The public BreakSymbolFormat overload is used next to
 * it when a Formatting is built. When no variant check matches, the method throws the exception
 * built by Err.errM, so an unrecognized variant stops the conversion instead of yielding a
 * default.
 */
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperRSFromFFExprFormatHelper
	{
		public static ExprFormatKind map(elmevio.fileformat.types.document.ExprFormat e)
		{
			ExprFormatKind ret;
			if(e.isPlain()){
				ret = ExprFormatKind.createPlain();
			}else if(e.isDatetimeNew()){
				ret = ExprFormatKind.createDatetime(map(e.asDatetimeNew()));
			}else if(e.isDeprecatedDatetime()){
				// The deprecated variant is first rebuilt as a file-format DateFormat by the
				// string overload, which fixes a Gregorian calendar and European digits. It is
				// then converted like a new-style date format.
				ret = ExprFormatKind.createDatetime(map(map(e.asDeprecatedDatetime())));
			}else if(e.isNumber()){
				ret = ExprFormatKind.createNumber(map(e.asNumber()));
			}else if(e.isPrice()){
				ret = ExprFormatKind.createPrice(map(e.asPrice()));
			}else if(e.isPercent()){
				ret = ExprFormatKind.createPercent(map(e.asPercent()));
			}else if(e.isEnum()){
				ret = ExprFormatKind.createEnum(map(e.asEnum()));
			}else{
				throw Err.errM(e);
			}
			return ret;
		}

		public static BreakSymbolFormat map(elmevio.fileformat.types.document.BreakSymbolFormat format)
		{
			BreakSymbolFormat ret;
			if(format.isNone()){
				ret = BreakSymbolFormat.createNone();
			}else if(format.isDefault()){
				ret = BreakSymbolFormat.createDefault();
			}else if(format.isDefine()){
				// The value from asDefine passes through unchanged; only none, default and define
				// are recognized.
				ret = BreakSymbolFormat.createDefine(format.asDefine());
			}else{
				throw Err.errM(format);
			}
			return ret;
		}
		
		static elmevio.reportschema.document.EnumFormat map(elmevio.fileformat.types.document.EnumFormat format)
		{
			// The value list and the default are converted independently, each by its own overload
			// below.
			elmevio.reportschema.document.EnumFormat ret = elmevio.reportschema.document.EnumFormat.create(
					map(format.getValues()),
					map(format.getDefaultValue()));
			return ret;
		}
	
		static elmevio.reportschema.document.EnumDefault map(elmevio.fileformat.types.document.EnumDefault defaultValue)
		{
			elmevio.reportschema.document.EnumDefault ret;
			if(defaultValue.isNone()){
				ret = EnumDefault.createNone();
			}else if(defaultValue.isValue()){
				ret = EnumDefault.createValue(defaultValue.asValue());
			}else{
				throw Err.errM(defaultValue);
			}
			return ret;
		}
		
		static elmevio.reportschema.document.EnumValues map(elmevio.fileformat.types.document.EnumValues values)
		{
			// Starts from EnumValues.EMPTY and keeps what put returns for each value, in the order
			// getAll yields them, so an empty source gives EMPTY; how a repeated key is treated is
			// left to put.
			EnumValues ret = EnumValues.EMPTY;
			foreach(elmevio.fileformat.types.document.EnumValue val in values.getAll()){
				Err.errN(val);
				ret = ret.put(map(val));
			}
			return ret;
		}
		
		static elmevio.reportschema.document.EnumValue map(elmevio.fileformat.types.document.EnumValue val)
		{
			EnumValue ret = EnumValue.create(val.getKey(), val.getValue());
			return ret;
		}

		/// <summary>
		/// This private overload's only caller is the deprecated datetime branch above, whose bare
		/// pattern string has no calendar or digit style, so Gregorian and European are assumed.
		/// </summary>
		static elmevio.fileformat.types.document.DateFormat map(string str) {
			elmevio.fileformat.types.document.DateFormat ret = elmevio.fileformat.types.document.DateFormat.create(str, elmevio.fileformat.types.document.CalendarKind.createGregorian(), elmevio.fileformat.types.document.NumberFormat.createEuropean());
			return ret;
		}

		static elmevio.reportschema.document.CalendarKind map(elmevio.fileformat.types.document.CalendarKind calendar)
		{
			elmevio.reportschema.document.CalendarKind ret;
			// Only Gregorian and Persian are recognized; any other calendar throws.
			if(calendar.isGregorian()){
				ret = CalendarKind.createGregorian();
			}else if(calendar.isPersian()){
				ret = CalendarKind.createPersian();
			}else{
				throw Err.errM(calendar);
			}
			return ret;
		}

		static elmevio.reportschema.document.NumberFormat map(elmevio.fileformat.types.document.NumberFormat numberFormat)
		{
			elmevio.reportschema.document.NumberFormat ret;
			if(numberFormat.isEuropean()){
				ret = NumberFormat.createEuropean();
			}else if(numberFormat.isArabicIndic()){
				ret = NumberFormat.createArabicIndic();
			}else if(numberFormat.isEasternArabicIndic()){
				ret = NumberFormat.createEasternArabicIndic();
			}else{
				throw Err.errM(numberFormat);
			}
			return ret;
		}

		static DateFormat map(elmevio.fileformat.types.document.DateFormat format)
		{
			DateFormat ret = DateFormat.create(format.getDatetime(), map(format.getCalendar()), map(format.getNumberFormat()));
			return ret;
		}

		static PriceFormat map(elmevio.fileformat.types.document.PriceFormat p)
		{
			// The currency passes through as is; getNumer is converted through the
			// BaseNumberFormat overload below.
			PriceFormat ret = PriceFormat.create(p.getCurency(), map(p.getNumer()));
			return ret;
		}

		static BaseNumberFormat map(elmevio.fileformat.types.document.BaseNumberFormat b)
		{
			// The digit separator and digits-after-separator values pass through unchanged.
			// Grouping is converted by MapperRSFromFFHelperTwo and the digit style by the
			// NumberFormat overload in this class.
			BaseNumberFormat ret = BaseNumberFormat.create(b.getDigtSep(), b.getDigtsAfterSep(), MapperRSFromFFHelperTwo.map(b.getGrouping()), map(b.getNumberFormat()));
			return ret;
		}
	} //class
} //package
