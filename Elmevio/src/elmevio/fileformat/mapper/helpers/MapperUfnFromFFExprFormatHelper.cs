/*
 * Converts a file-format expression format and its break-symbol setting into the interface
 * ExprFormat, rebuilding each nested part with the matching interface factory. The public map
 * takes both inputs. It combines two private conversions: one for the format kind and one for the
 * break symbol. The kind conversion then descends through the enum, date, price and number
 * sub-formats. Each conversion is an overload of map, chosen by the static type of its argument,
 * so nested calls convert one level at a time. Every variant dispatch tests the is* checks in
 * order, uses the first that matches, and throws Err.errM with the input when none match.
 */
#pragma warning disable 1591

#region Using directives

using elmevio.ufn.intf.types;

using ocean.common;

#endregion

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperUfnFromFFExprFormatHelper
	{
		public static ExprFormat map(elmevio.fileformat.types.ufn.ExprFormat e, elmevio.fileformat.types.ufn.BreakSymbolFormat bsf)
		{
			// The kind and the break symbol are converted independently and only joined here, so
			// the break symbol does not depend on which kind the expression has.
			ExprFormat result = ExprFormat.create(map(e), map(bsf));
			return result;
		}

		private static ExprFormatKind map(elmevio.fileformat.types.ufn.ExprFormat e)
		{
			ExprFormatKind result;
			// Only the first true test is used, so the order of these branches decides the result
			// if an input answered true to more than one.
			if (e.isPlain())
			{
				result = ExprFormatKind.createPlain();
			}
			else if (e.isDatetimeNew())
			{
				result = ExprFormatKind.createDatetime(map(e.asDatetimeNew()));
			}
			else if (e.isDeprecatedDatetime())
			{
				// A deprecated datetime carries only a pattern string. The inner map turns a
				// pattern p into a file-format DateFormat(p, Gregorian, European), and the outer
				// map converts that like a new-style datetime. Old and new entries therefore end
				// up as the same interface kind.
				result = ExprFormatKind.createDatetime(map(map(e.asDeprecatedDatetime())));
			}
			else if (e.isNumber())
			{
				result = ExprFormatKind.createNumber(map(e.asNumber()));
			}
			else if (e.isPrice())
			{
				result = ExprFormatKind.createPrice(map(e.asPrice()));
			}
			else if (e.isPercent())
			{
				result = ExprFormatKind.createPercent(map(e.asPercent()));
			}
			else if (e.isEnum())
			{
				result = ExprFormatKind.createEnum(map(e.asEnum()));
			}
			else
			{
				throw Err.errM(e);
			}
			return result;
		}

		private static BreakSymbolFormat map(elmevio.fileformat.types.ufn.BreakSymbolFormat format)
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
				// The defined break symbol is passed through unchanged from asDefine.
				result = BreakSymbolFormat.createDefine(format.asDefine());
			}
			else
			{
				throw Err.errM(format);
			}
			return result;
		}

		private static EnumFormat map(elmevio.fileformat.types.ufn.EnumFormat format)
		{
			// Values and default are converted separately. The default is its own none/value
			// variant, not a reference into the converted values.
			EnumFormat result = EnumFormat.create(map(format.getValues()), map(format.getDefaultValue()));
			return result;
		}

		private static EnumDefault map(elmevio.fileformat.types.ufn.EnumDefault defaultValue)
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

		private static EnumValues map(elmevio.fileformat.types.ufn.EnumValues values)
		{
			// Starts from EMPTY, so a source with no values yields EMPTY. put's return value is
			// kept on each pass, and the next element is added to that returned collection.
			EnumValues result = EnumValues.EMPTY;
			foreach (elmevio.fileformat.types.ufn.EnumValue element in values.getAll())
			{
				// Each element is handed to Err.errN before it is converted.
				Err.errN(element);
				result = result.put(map(element));
			}
			return result;
		}

		private static EnumValue map(elmevio.fileformat.types.ufn.EnumValue val)
		{
			EnumValue result = EnumValue.create(val.getKey(), val.getValue());
			return result;
		}

		private static elmevio.fileformat.types.ufn.DateFormat map(string @string)
		{
			// The fixed Gregorian calendar and European number format apply only to the deprecated
			// path. New-style dates bring their own calendar and number format.
			elmevio.fileformat.types.ufn.DateFormat result = elmevio.fileformat.types.ufn.DateFormat.create(@string, elmevio.fileformat.types.ufn.CalendarKind.createGregorian(), elmevio.fileformat.types.ufn.NumberFormat.createEuropean());
			return result;
		}

		private static DateFormat map(elmevio.fileformat.types.ufn.DateFormat format)
		{
			// The datetime pattern is copied as is, while calendar and number format go through
			// their variant dispatches below.
			DateFormat result = DateFormat.create(format.getDatetime(), map(format.getCalendar()), map(format.getNumberFormat()));
			return result;
		}

		private static NumberFormat map(elmevio.fileformat.types.ufn.NumberFormat numberFormat)
		{
			NumberFormat result;
			if (numberFormat.isEuropean())
			{
				result = NumberFormat.createEuropean();
			}
			else if (numberFormat.isArabicIndic())
			{
				result = NumberFormat.createArabicIndic();
			}
			else if (numberFormat.isEasternArabicIndic())
			{
				result = NumberFormat.createEasternArabicIndic();
			}
			else
			{
				throw Err.errM(numberFormat);
			}
			return result;
		}

		private static CalendarKind map(elmevio.fileformat.types.ufn.CalendarKind calendar)
		{
			CalendarKind result;
			if (calendar.isGregorian())
			{
				result = CalendarKind.createGregorian();
			}
			else if (calendar.isPersian())
			{
				result = CalendarKind.createPersian();
			}
			else
			{
				throw Err.errM(calendar);
			}
			return result;
		}

		private static PriceFormat map(elmevio.fileformat.types.ufn.PriceFormat p)
		{
			PriceFormat result = PriceFormat.create(p.getCurency(), map(p.getNumer()));
			return result;
		}

		private static BaseNumberFormat map(elmevio.fileformat.types.ufn.BaseNumberFormat b)
		{
			// The two scalar settings are copied unchanged. Grouping and number format are
			// variants and are dispatched separately.
			BaseNumberFormat result = BaseNumberFormat.create(b.getDigtSep(), b.getDigtsAfterSep(), map(b.getGrouping()), map(b.getNumberFormat()));
			return result;
		}

		private static GroupFormat map(elmevio.fileformat.types.ufn.GroupFormat g)
		{
			GroupFormat result;
			if (g.isNone())
			{
				result = GroupFormat.createNone();
			}
			else if (g.isGroup())
			{
				result = GroupFormat.createGroup(g.asGroup());
			}
			else
			{
				throw Err.errM(g);
			}
			return result;
		}
	} // class MapperUfnFromFFExprFormatHelper
} // namespace elmevio.fileformat.mapper.helpers
