/*
 * Converts expression-format descriptions from the elmevio.ufn.intf.types model into the matching
 * elmevio.reportschema.document types. The public convert builds an ExprFormat from a converted
 * kind and a converted break symbol. Each private convert overload handles one nested type and
 * calls the others for its parts: a datetime kind pulls in calendar and digit-shape conversion,
 * while number, percent and price kinds go through the base number format, which in turn converts
 * grouping and digit shape. Variant types are tested with their is-predicates, and an unmatched
 * variant raises a ManipErrors exception instead of returning a value. No state is kept between
 * calls.
 */
namespace elmevio.manip.impl.complex.text
{
    public class ExprManipHelper
    {
        public ExprManipHelper()
        {
        }

        /// <summary>
        /// Exposes Object.MemberwiseClone as public and virtual; the result is a shallow copy of
        /// this instance.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }

        public override string ToString()
        {
            // Delegates the text form to the runtime helper ObjectImpl.jloToString.
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// The only public conversion; the kind and the break symbol are converted independently
        /// and then combined by ExprFormat.create.
        /// </summary>
        public static elmevio.reportschema.document.ExprFormat convert(elmevio.ufn.intf.types.ExprFormat exprFormat)
        {
            elmevio.reportschema.document.ExprFormat result = elmevio.reportschema.document.ExprFormat.create(convert(exprFormat.getKind()), convert(exprFormat.getBreakSymbol()));
            
            return result;
        }
        
        private static elmevio.reportschema.document.ExprFormatKind convert(elmevio.ufn.intf.types.ExprFormatKind exprFormat)
        {
            elmevio.reportschema.document.ExprFormatKind result;
            
            // Predicates are tested top to bottom and the first match wins; a kind matching none
            // of them ends in internalError.
            if (exprFormat.isPlain())
            {
                result = elmevio.reportschema.document.ExprFormatKind.createPlain();
            }
            else if (exprFormat.isDatetime())
            {
                // The datetime pattern from getDatetime is passed through unchanged; only its
                // calendar and digit shape are converted.
                result = elmevio.reportschema.document.ExprFormatKind.mkDatetime(exprFormat.asDatetime().getDatetime(), convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
            }
            else if (exprFormat.isNumber())
            {
                result = elmevio.reportschema.document.ExprFormatKind.createNumber(convert(exprFormat.asNumber()));
            }
            else if (exprFormat.isPercent())
            {
                // Percent reuses the same BaseNumberFormat overload as number, so both share
                // separator, grouping and digit-shape handling.
                result = elmevio.reportschema.document.ExprFormatKind.createPercent(convert(exprFormat.asPercent()));
            }
            else if (exprFormat.isPrice())
            {
                // Price combines the currency, taken as is from getCurency, with a converted base
                // number format wrapped in PriceFormat.
                result = elmevio.reportschema.document.ExprFormatKind.createPrice(elmevio.reportschema.document.PriceFormat.create(exprFormat.asPrice().getCurency(), convert(exprFormat.asPrice().getNumer())));
            }
            else if (exprFormat.isEnum())
            {
                result = elmevio.reportschema.document.ExprFormatKind.createEnum(convert(exprFormat.asEnum()));
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }

            return result;
        }
        
        private static elmevio.reportschema.document.BreakSymbolFormat convert(elmevio.ufn.intf.types.BreakSymbolFormat format)
        {
            elmevio.reportschema.document.BreakSymbolFormat result;
            
            if (format.isNone())
            {
                result = elmevio.reportschema.document.BreakSymbolFormat.createNone();
            }
            else if (format.isDefault())
            {
                result = elmevio.reportschema.document.BreakSymbolFormat.createDefault();
            }
            else if (format.isDefine())
            {
                // The custom break symbol returned by asDefine is carried over unchanged.
                result = elmevio.reportschema.document.BreakSymbolFormat.createDefine(format.asDefine());
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }

            return result;
        }
        
        private static elmevio.reportschema.document.EnumFormat convert(elmevio.ufn.intf.types.EnumFormat format)
        {
            // The value list and the default are converted by separate overloads and then joined
            // by EnumFormat.create.
            elmevio.reportschema.document.EnumFormat result = elmevio.reportschema.document.EnumFormat.create(convert(format.getValues()), convert(format.getDefaultValue()));
            return result;
        }
        
        private static elmevio.reportschema.document.EnumDefault convert(elmevio.ufn.intf.types.EnumDefault defaultValue)
        {
            elmevio.reportschema.document.EnumDefault result;
            
            if (defaultValue.isNone())
            {
                result = elmevio.reportschema.document.EnumDefault.createNone();
            }
            else if (defaultValue.isValue())
            {
                result = elmevio.reportschema.document.EnumDefault.createValue(defaultValue.asValue());
            }
            else
            {
                // An unmatched default raises inconsistentSchema here, whereas the other overloads
                // raise internalError.
                throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
            }

            return result;
        }
        
        private static elmevio.reportschema.document.EnumValues convert(elmevio.ufn.intf.types.EnumValues values)
        {
            // Starts from the shared EMPTY instance and reassigns the result of each put, so the
            // entries accumulate in the order getAll returns them.
            elmevio.reportschema.document.EnumValues result = elmevio.reportschema.document.EnumValues.EMPTY;
            
            foreach (elmevio.ufn.intf.types.EnumValue val in values.getAll())
            {
                // A null entry aborts the whole conversion with internalError; it is not skipped.
                if (val == null)
                {
                    throw elmevio.manip.impl.err.ManipErrors.internalError();
                }
                result = result.put(convert(val));
            }

            return result;
        }
        
        private static elmevio.reportschema.document.EnumValue convert(elmevio.ufn.intf.types.EnumValue val)
        {
            elmevio.reportschema.document.EnumValue result = elmevio.reportschema.document.EnumValue.create(val.getKey(), val.getValue());
            return result;
        }

        private static elmevio.reportschema.document.BaseNumberFormat convert(elmevio.ufn.intf.types.BaseNumberFormat numer)
        {
            // The digit separator and the count of digits after it are copied as is, while
            // grouping and digit shape go through their own overloads.
            elmevio.reportschema.document.BaseNumberFormat result = elmevio.reportschema.document.BaseNumberFormat.create(numer.getDigtSep(), numer.getDigtsAfterSep(), convert(numer.getGrouping()), convert(numer.getNumberFormat()));
            return result;
        }

        private static elmevio.reportschema.document.NumberFormat convert(elmevio.ufn.intf.types.NumberFormat numberFormat)
        {
            elmevio.reportschema.document.NumberFormat result;
            
            // Exactly three digit shapes are accepted: European, Arabic-Indic and Eastern
            // Arabic-Indic; any other shape ends in internalError.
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
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            
            return result;
        }
        
        
        private static elmevio.reportschema.document.CalendarKind convert(elmevio.ufn.intf.types.CalendarKind calendar)
        {
            elmevio.reportschema.document.CalendarKind result;
            // Only Gregorian and Persian calendars are accepted; any other calendar ends in
            // internalError.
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
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }
            
            return result;
        }
        
        private static elmevio.reportschema.document.GroupFormat convert(elmevio.ufn.intf.types.GroupFormat format)
        {
            elmevio.reportschema.document.GroupFormat result;
            
            if (format.isGroup())
            {
                // The grouping value returned by asGroup is carried over unchanged.
                result = elmevio.reportschema.document.GroupFormat.createGroup(format.asGroup());
            }
            else if (format.isNone())
            {
                result = elmevio.reportschema.document.GroupFormat.createNone();
            }
            else
            {
                throw elmevio.manip.impl.err.ManipErrors.internalError();
            }

            return result;
        }
    }
}
