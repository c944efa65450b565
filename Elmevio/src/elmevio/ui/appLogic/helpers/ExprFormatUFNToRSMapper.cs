/*
 * Converts a ufn expression format back into the report-schema ExprFormat, mirroring
 * ExprFormatRSToUFNMapper variant for variant. The public convert splits the format into kind and
 * break symbol, and private convert overloads, chosen by the parameter's declared type, rebuild
 * each part with the report-schema factories. Scalars such as the datetime value, currency,
 * getDigtSep, getDigtsAfterSep, enum keys and values and defined symbols are copied unchanged. Any
 * variant that matches none of the known predicates throws through ocean.common.Err. Nothing is
 * cached or shared between calls.
 */
using elmevio.reportschema.document;

namespace elmevio.ui.appLogic.helpers
{
    public class ExprFormatUFNToRSMapper
    {      
        /// <summary>
        /// Kind and break symbol are converted independently and recombined with the report-schema
        /// ExprFormat.create.
        /// </summary>
        public static elmevio.reportschema.document.ExprFormat convert(elmevio.ufn.intf.types.ExprFormat exprFormat)
        {
            return ExprFormat.create(convert(exprFormat.getKind()), convert(exprFormat.getBreakSymbol()));
        }
        
        /// <summary>
        /// Tests isPlain, isDatetime, isNumber, isPercent, isPrice and isEnum in that order; the
        /// first match builds the result and anything else throws.
        /// </summary>
        private static elmevio.reportschema.document.ExprFormatKind convert(elmevio.ufn.intf.types.ExprFormatKind exprFormat)
        {
			elmevio.reportschema.document.ExprFormatKind result;
			if (exprFormat.isPlain()){
				result = ExprFormatKind.createPlain();
			} else if (exprFormat.isDatetime()){
				// Only the calendar and number format are converted; the datetime value is copied.
				result = ExprFormatKind.mkDatetime(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
			}  else if (exprFormat.isNumber()){
				result = ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
			}  else if (exprFormat.isPercent()){
				result = ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
			}  else if (exprFormat.isPrice()){
				// The price is rebuilt inline with the currency copied and its getNumer part
				// converted as a BaseNumberFormat.
				result = ExprFormatKind.createPrice(PriceFormat.create(exprFormat.asPrice().getCurency(), convert(exprFormat.asPrice().getNumer())));
			}  else if (exprFormat.isEnum()){
				result = ExprFormatKind.createEnum(convert(exprFormat.asEnum()));
			} else {
				throw ocean.common.Err.err();
			}
			
			return result;
        }
        
          /// <summary>
          /// Three break-symbol variants map one to one; a defined symbol keeps its value, and any
          /// other variant is passed to Err.errM.
          /// </summary>
          private static BreakSymbolFormat convert (elmevio.ufn.intf.types.BreakSymbolFormat format) {
            if (format.isNone()) {
                return BreakSymbolFormat.createNone();
            } else if (format.isDefault()){
                return BreakSymbolFormat.createDefault();
            } else if (format.isDefine()) {
                return BreakSymbolFormat.createDefine(format.asDefine());
            } else {
                throw ocean.common.Err.errM(format);
            }
        }
        
         private static EnumFormat convert (elmevio.ufn.intf.types.EnumFormat format) {
            // Values and default are converted separately, so the default is not checked against
            // the values.
            return EnumFormat.create(convert(format.getValues()), convert(format.getDefaultValue()));
        }
        
         private static EnumDefault convert(elmevio.ufn.intf.types.EnumDefault defaultValue) {
            if (defaultValue.isNone()) {
                return EnumDefault.createNone();
            } else if (defaultValue.isValue()){
                return EnumDefault.createValue(defaultValue.asValue());
            } else {
                throw ocean.common.Err.errM(defaultValue);
            }
        }
         
        private static EnumValues convert (elmevio.ufn.intf.types.EnumValues values) {
        	// Elements are added in getAll order, and the return value of put is kept as the
        	// collection after each step.
        	elmevio.reportschema.document.EnumValues result = elmevio.reportschema.document.EnumValues.EMPTY;
        	foreach (elmevio.ufn.intf.types.EnumValue val in  values.getAll())
        	{
                // Each element is passed to Err.errN before conversion.
                ocean.common.Err.errN(val);
                result = result.put(convert(val));
        	}
            return result;
            
        }
        
        private static EnumValue convert (elmevio.ufn.intf.types.EnumValue val) {
            return EnumValue.create(val.getKey(), val.getValue());
        }
           
        private static BaseNumberFormat convert(elmevio.ufn.intf.types.BaseNumberFormat numer) {
            // Copies the two scalar settings and converts grouping and number format through their
            // overloads.
            return BaseNumberFormat.create(numer.getDigtSep(), numer.getDigtsAfterSep(), convert(numer.getGrouping()), convert(numer.getNumberFormat()));
        }
        
        private static elmevio.reportschema.document.NumberFormat convert(elmevio.ufn.intf.types.NumberFormat numberFormat) {
            // European, Arabic-Indic and Eastern Arabic-Indic are the only variants mapped; others
            // throw.
            if(numberFormat.isEuropean())
            {
                return NumberFormat.createEuropean();
            }
            else if (numberFormat.isArabicIndic())
            {
                return NumberFormat.createArabicIndic();
            }
            else if (numberFormat.isEasternArabicIndic())
            {
                return NumberFormat.createEasternArabicIndic();
            }
            else
            {
                throw ocean.common.Err.errM(numberFormat);
            }
        }
        
        private static elmevio.reportschema.document.CalendarKind convert(elmevio.ufn.intf.types.CalendarKind calendar )
        {
            // Only Gregorian and Persian map; any other calendar throws with the calendar passed
            // to Err.errM.
            if (calendar.isGregorian()){
                return CalendarKind.createGregorian();
            } else  if (calendar.isPersian()){
                return  CalendarKind.createPersian();
            } else  {
                throw ocean.common.Err.errM(calendar);
            } 
        }

            
            private static elmevio.reportschema.document.GroupFormat convert(elmevio.ufn.intf.types.GroupFormat format) {
            // The group value is copied unchanged; an unknown variant throws Err.err() without the
            // value.
            if (format.isGroup()) {
                return elmevio.reportschema.document.GroupFormat.createGroup(format.asGroup());
            } else if (format.isNone()) {
                return elmevio.reportschema.document.GroupFormat.createNone();
            } else {
                throw ocean.common.Err.err();
            }
        }
    }
    
}
