/*
 * Converts a UFN expression format and its break-symbol setting into the matching file-format
 * types, one variant at a time. The two public entry points each read one part of the same source
 * ExprFormat: the kind or the break symbol. Each private convert overload handles one type and
 * calls the others for nested parts. Nested parts include calendar, number format, grouping and
 * enum values. Each conversion builds new file-format objects, keeps no state, and throws once a
 * variant tag matches none of its branches.
 */
namespace elmevio.fileformat.mapper.helpers {
public class MapperUfnToFFExprFormat {

    /// <summary>
    /// Only the kind is converted here; the break symbol lives on the same ExprFormat but goes
    /// through convertBreakSymbol, so a caller needing both must call both. A null argument throws
    /// NullReferenceException at getKind.
    /// </summary>
    public static elmevio.fileformat.types.ufn.ExprFormat convertExprFormat(elmevio.ufn.intf.types.ExprFormat exprFormat) {
        elmevio.fileformat.types.ufn.ExprFormat r = convert(exprFormat.getKind());
        return(r);
    }

    public static elmevio.fileformat.types.ufn.BreakSymbolFormat convertBreakSymbol(elmevio.ufn.intf.types.ExprFormat exprFormat) {
        elmevio.fileformat.types.ufn.BreakSymbolFormat r = convert(exprFormat.getBreakSymbol());
        return(r);
    }

    /// <summary>
    /// The is-checks run in order and the first true one picks the branch; a kind matching none of
    /// the six throws Err.err() with no argument, unlike the other overloads, which pass the
    /// unmatched value to Err.errM.
    /// </summary>
    private static elmevio.fileformat.types.ufn.ExprFormat convert(elmevio.ufn.intf.types.ExprFormatKind exprFormat) {
        elmevio.fileformat.types.ufn.ExprFormat var;
        if ((exprFormat.isPlain())) {
            var = elmevio.fileformat.types.ufn.ExprFormat.createPlain();
        } else if ((exprFormat.isDatetime())) {
            // The datetime value itself is passed through unchanged; only the calendar and
            // number-format tags are mapped, e.g. a Persian calendar with eastern Arabic-Indic
            // digits becomes createPersian and createEasternArabicIndic.
            var = elmevio.fileformat.types.ufn.ExprFormat.mkDatetimeNew(exprFormat.asDatetime().getDatetime(),
convert(exprFormat.asDatetime().getCalendar()), convert(exprFormat.asDatetime().getNumberFormat()));
        } else if ((exprFormat.isNumber())) {
            // Which convert overload runs for asNumber and asPercent is fixed at compile time by
            // the type those methods return.
            var = elmevio.fileformat.types.ufn.ExprFormat.createNumber(convert(exprFormat.asNumber()));
        } else if ((exprFormat.isPercent())) {
            var = elmevio.fileformat.types.ufn.ExprFormat.createPercent(convert(exprFormat.asPercent()));
        } else if ((exprFormat.isPrice())) {
            // The currency is copied as is, and the numeric part goes through the BaseNumberFormat
            // overload, so a price shares the number and percent rules for separators and
            // grouping.
            var = elmevio.fileformat.types.ufn.ExprFormat.createPrice(elmevio.fileformat.types.ufn.PriceFormat.create(exprFormat.asPrice().getCurency(),
convert(exprFormat.asPrice().getNumer())));
        } else if ((exprFormat.isEnum())) {
            var = elmevio.fileformat.types.ufn.ExprFormat.createEnum(convert(exprFormat.asEnum()));
        } else {
            throw ocean.common.Err.err();
        }
        return(var);
    }

    /// <summary>
    /// Values and default are converted independently; nothing here checks that a default value is
    /// one of the listed keys.
    /// </summary>
    private static elmevio.fileformat.types.ufn.EnumFormat convert(elmevio.ufn.intf.types.EnumFormat format) {
        elmevio.fileformat.types.ufn.EnumFormat r = elmevio.fileformat.types.ufn.EnumFormat.create(convert(format.getValues()), convert(format.getDefaultValue()));
        return(r);
    }

    private static elmevio.fileformat.types.ufn.EnumDefault convert(elmevio.ufn.intf.types.EnumDefault defaultValue) {
        elmevio.fileformat.types.ufn.EnumDefault var;
        if ((defaultValue.isNone())) {
            var = elmevio.fileformat.types.ufn.EnumDefault.createNone();
        } else if ((defaultValue.isValue())) {
            var = elmevio.fileformat.types.ufn.EnumDefault.createValue(defaultValue.asValue());
        } else {
            throw ocean.common.Err.errM(defaultValue);
        }
        return(var);
    }

    private static elmevio.fileformat.types.ufn.EnumValues convert(elmevio.ufn.intf.types.EnumValues values) {
        // Starts from EMPTY and reassigns the result of each put, so an empty source yields EMPTY
        // and the returned collection is whatever the last put produced.
        elmevio.fileformat.types.ufn.EnumValues acc = elmevio.fileformat.types.ufn.EnumValues.EMPTY;
        foreach (elmevio.ufn.intf.types.EnumValue val in values.getAll()) {
            ocean.common.Err.errN(val);
            acc = acc.put(convert(val));
        }
        elmevio.fileformat.types.ufn.EnumValues r = acc;
        return(r);
    }

    private static elmevio.fileformat.types.ufn.EnumValue convert(elmevio.ufn.intf.types.EnumValue val) {
        elmevio.fileformat.types.ufn.EnumValue r = elmevio.fileformat.types.ufn.EnumValue.create(val.getKey(), val.getValue());
        return(r);
    }

    /// <summary>
    /// Define is the only variant that carries data; its value is handed over unconverted.
    /// </summary>
    private static elmevio.fileformat.types.ufn.BreakSymbolFormat convert(elmevio.ufn.intf.types.BreakSymbolFormat format) {
        elmevio.fileformat.types.ufn.BreakSymbolFormat var;
        if ((format.isNone())) {
            var = elmevio.fileformat.types.ufn.BreakSymbolFormat.createNone();
        } else if ((format.isDefault())) {
            var = elmevio.fileformat.types.ufn.BreakSymbolFormat.createDefault();
        } else if ((format.isDefine())) {
            var = elmevio.fileformat.types.ufn.BreakSymbolFormat.createDefine(format.asDefine());
        } else {
            throw ocean.common.Err.errM(format);
        }
        return(var);
    }

    private static elmevio.fileformat.types.ufn.BaseNumberFormat convert(elmevio.ufn.intf.types.BaseNumberFormat numer) {
        // Separator and digits-after-separator are copied; grouping and digit style are converted,
        // so an unknown grouping or number-format tag aborts the whole format with that overload's
        // exception.
        elmevio.fileformat.types.ufn.BaseNumberFormat r = elmevio.fileformat.types.ufn.BaseNumberFormat.create(numer.getDigtSep(), numer.getDigtsAfterSep(), convert(numer.getGrouping()), convert(numer.getNumberFormat()));
        return(r);
    }

    private static elmevio.fileformat.types.ufn.NumberFormat convert(elmevio.ufn.intf.types.NumberFormat numberFormat) {
        elmevio.fileformat.types.ufn.NumberFormat var;
        if ((numberFormat.isEuropean())) {
            var = elmevio.fileformat.types.ufn.NumberFormat.createEuropean();
        } else if ((numberFormat.isArabicIndic())) {
            var = elmevio.fileformat.types.ufn.NumberFormat.createArabicIndic();
        } else if ((numberFormat.isEasternArabicIndic())) {
            var = elmevio.fileformat.types.ufn.NumberFormat.createEasternArabicIndic();
        } else {
            throw ocean.common.Err.errM(numberFormat);
        }
        return(var);
    }

    private static elmevio.fileformat.types.ufn.CalendarKind convert(elmevio.ufn.intf.types.CalendarKind calendar) {
        elmevio.fileformat.types.ufn.CalendarKind var;
        if ((calendar.isGregorian())) {
            var = elmevio.fileformat.types.ufn.CalendarKind.createGregorian();
        } else if ((calendar.isPersian())) {
            var = elmevio.fileformat.types.ufn.CalendarKind.createPersian();
        } else {
            throw ocean.common.Err.errM(calendar);
        }
        return(var);
    }

    private static elmevio.fileformat.types.ufn.GroupFormat convert(elmevio.ufn.intf.types.GroupFormat format) {
        elmevio.fileformat.types.ufn.GroupFormat var;
        if ((format.isGroup())) {
            var = elmevio.fileformat.types.ufn.GroupFormat.createGroup(format.asGroup());
        } else if ((format.isNone())) {
            var = elmevio.fileformat.types.ufn.GroupFormat.createNone();
        } else {
            // Any grouping that is neither Group nor None ends here.
            throw ocean.common.Err.err();
        }
        return(var);
    }


}
} // end of namespace elmevio.fileformat.mapper.helpers
