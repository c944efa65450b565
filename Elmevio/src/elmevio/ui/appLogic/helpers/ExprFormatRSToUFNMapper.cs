/*
 * Converts a report-schema expression format into the matching value of the elmevio.ufn.intf.types
 * model, part by part. The public convert splits the format into its kind and break symbol, and
 * each part is rebuilt by a private convert overload that C# picks by the parameter's declared
 * type. Each variant-based overload tests the is... predicates in a fixed order and calls the
 * same-named factory on the ufn side. Scalar pieces, such as the values of getDatetime,
 * getCurency, getDigtSep, getDigtsAfterSep, enum keys and values, and defined symbols, are passed
 * through unchanged. An input that matches no known variant throws the exception built by
 * ocean.common.Err, so a new variant on either side needs a new branch here. The class holds no
 * state.
 */
using elmevio.reportschema.document;

namespace elmevio.ui.appLogic.helpers
{
    public class ExprFormatRSToUFNMapper 
    {      
        /// <summary>
        /// The kind and the break symbol are converted independently and then joined with
        /// ExprFormat.create, so a failure in either part aborts the whole conversion.
        /// </summary>
        public static elmevio.ufn.intf.types.ExprFormat convert(ExprFormat exprFormat)
        {
            return elmevio.ufn.intf.types.ExprFormat.create(convert(exprFormat.getKind()), convert(exprFormat.getBreakSymbol()));
        }
        
        /// <summary>
        /// Exactly one branch assigns result, chosen by testing isPlain, isDatetime, isNumber,
        /// isPercent, isPrice and isEnum in that order; the payload of that variant is then
        /// converted by its own overload.
        /// </summary>
        private static elmevio.ufn.intf.types.ExprFormatKind convert(ExprFormatKind exprFormat)
        {
			elmevio.ufn.intf.types.ExprFormatKind result;
			if (exprFormat.isPlain()){
				result = elmevio.ufn.intf.types.ExprFormatKind.createPlain();
			} else if (exprFormat.isDatetime()){
				// The datetime value is copied as is, while the calendar and number format go
				// through their overloads; e.g. a Persian calendar with Eastern Arabic-Indic
				// numbers becomes createPersian plus createEasternArabicIndic.
				result = elmevio.ufn.intf.types.ExprFormatKind.mkDatetime(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
			}  else if (exprFormat.isNumber()){
				result = elmevio.ufn.intf.types.ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
			}  else if (exprFormat.isPercent()){
				result = elmevio.ufn.intf.types.ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
			}  else if (exprFormat.isPrice()){
				// Price has no overload of its own: the PriceFormat is rebuilt inline, copying the
				// currency and converting the getNumer part through the BaseNumberFormat overload.
				result = elmevio.ufn.intf.types.ExprFormatKind.createPrice(elmevio.ufn.intf.types.PriceFormat.create(exprFormat.asPrice().getCurency(), convert(exprFormat.asPrice().getNumer())));
			}  else if (exprFormat.isEnum()){
				result = elmevio.ufn.intf.types.ExprFormatKind.createEnum(convert(exprFormat.asEnum()));
			} else {
				// Reached only when none of the six predicates holds, so result is never returned
				// unassigned.
				throw ocean.common.Err.err();
			}
			
			return result;

            
        }
         /// <summary>
         /// Maps the three break-symbol variants one to one; for any other variant the format
         /// itself is handed to Err.errM for the thrown error.
         /// </summary>
         private static elmevio.ufn.intf.types.BreakSymbolFormat convert (BreakSymbolFormat format) {
            if (format.isNone()) {
                return elmevio.ufn.intf.types.BreakSymbolFormat.createNone();
            } else if (format.isDefault()){
                return elmevio.ufn.intf.types.BreakSymbolFormat.createDefault();
            } else if (format.isDefine()) {
                return elmevio.ufn.intf.types.BreakSymbolFormat.createDefine(format.asDefine());
            } else {
                throw ocean.common.Err.errM(format);
            }
        }
        
         private static elmevio.ufn.intf.types.EnumFormat convert (elmevio.reportschema.document.EnumFormat format) {

            // Values and default are converted separately; nothing here checks that a default
            // value is one of the keys.
            return elmevio.ufn.intf.types.EnumFormat.create(convert(format.getValues()), convert(format.getDefaultValue()));



        }
        
         private static elmevio.ufn.intf.types.EnumDefault convert(EnumDefault defaultValue) {
            if (defaultValue.isNone()) {
                return elmevio.ufn.intf.types.EnumDefault.createNone();
            } else if (defaultValue.isValue()){
                return elmevio.ufn.intf.types.EnumDefault.createValue(defaultValue.asValue());
            } else {
                throw ocean.common.Err.errM(defaultValue);
            }
        }
         
        private static elmevio.ufn.intf.types.EnumValues convert (elmevio.reportschema.document.EnumValues values) {
        	// Starts from EMPTY and keeps the return value of put on each pass as the collection,
        	// adding elements in the order getAll yields them.
        	elmevio.ufn.intf.types.EnumValues result = elmevio.ufn.intf.types.EnumValues.EMPTY;
            foreach (EnumValue val in values.getAll())
            {
                // Each element is passed to Err.errN before it is converted.
                ocean.common.Err.errN(val);
                result = result.put(convert(val));
            }
             
            return result;
        }
        
        private static elmevio.ufn.intf.types.EnumValue convert (EnumValue val) {
            return elmevio.ufn.intf.types.EnumValue.create(val.getKey(), val.getValue());
        }
        
        private static elmevio.ufn.intf.types.BaseNumberFormat convert(BaseNumberFormat numer) {
            // The two scalar settings are copied, and grouping and number format are converted
            // through their own overloads.
            return elmevio.ufn.intf.types.BaseNumberFormat.create(numer.getDigtSep(), numer.getDigtsAfterSep(), convert(numer.getGrouping()), convert(numer.getNumberFormat()));
        }
        
        private static elmevio.ufn.intf.types.NumberFormat convert(elmevio.reportschema.document.NumberFormat numberFormat)
        {
            // Three number-format variants are recognised; any other is passed to Err.errM and
            // throws.
            if (numberFormat.isEuropean())
            {
                return elmevio.ufn.intf.types.NumberFormat.createEuropean();
            }
            else if (numberFormat.isArabicIndic())
            {
                return elmevio.ufn.intf.types.NumberFormat.createArabicIndic();
            }
            else if (numberFormat.isEasternArabicIndic())
            {
                return elmevio.ufn.intf.types.NumberFormat.createEasternArabicIndic();
            }
            else
            {
                throw ocean.common.Err.errM(numberFormat);
            }
        }
        
        private static elmevio.ufn.intf.types.CalendarKind convert(elmevio.reportschema.document.CalendarKind calendar)
        {
            // Only Gregorian and Persian calendars are mapped; any other variant throws.
            if (calendar.isGregorian()){
                return elmevio.ufn.intf.types.CalendarKind.createGregorian();
            } else  if (calendar.isPersian()){
                return  elmevio.ufn.intf.types.CalendarKind.createPersian();
            } else  {
                throw ocean.common.Err.errM(calendar);
            } 
        }

            
            private static elmevio.ufn.intf.types.GroupFormat convert(elmevio.reportschema.document.GroupFormat format) {
            // A group setting carries its value across unchanged; an unknown variant throws
            // Err.err() without the offending value.
            if (format.isGroup()) {
                return elmevio.ufn.intf.types.GroupFormat.createGroup(format.asGroup());
            } else if (format.isNone()) {
                return elmevio.ufn.intf.types.GroupFormat.createNone();
            } else {
                throw ocean.common.Err.err();
            }
        }
        
    }
}
