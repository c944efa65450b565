/*
 * Evaluates date operations on date-time strings: extracting a part, adding an amount of a part,
 * truncating to the date or the time, and measuring the gap between two values. Part extraction
 * mostly reads fixed character positions in the string. The other operations convert the string to
 * a java.util.Calendar with DataTypesTranslation.toCalendar, change Calendar fields, and format
 * the result back with DataTypesHelper.toDateTimeString. Differences are a chain in which each
 * unit divides the next smaller one, starting from the millisecond gap.
 */
using elmevio.odl.intf.types.query;
using ocean.common;
using elmevio.odl_xml.helpers;

namespace elmevio.odl_xml.engine
{
	public class XmlDateOperationsComputer
	{
		/// <summary>
		/// These three values are written into the date fields when only the time is kept; Calendar
		/// months count from 0, so month 0 is January.
		/// </summary>
		private const int YEAR_IF_TIME_EXTRACTED = 1900;

		private const int DAY_IF_TIME_EXTRACTED = 1;

		private const int MONTH_IF_TIME_EXTRACTED = 0;

		/// <summary>
		/// Year, month, day, hour, minute and second are read from fixed positions 0-3, 5-6, 8-9,
		/// 11-12, 14-15 and 17-18, so the string must have that layout. Day of year and week are
		/// read from the Calendar fields DAY_OF_YEAR and WEEK_OF_YEAR.
		/// </summary>
		public static int computeDatePart(DatePart datePart, string value)
		{
				int ret;
				if (datePart.isYear())
				{
					ret = DataTypesTranslation.toInteger(value.Substring(0, (4) - (0)));
				}
				else if (datePart.isQuarter())
				{
					// Maps a month to its quarter: month 08 gives (8-1)/3+1 = 3, and month 01
					// gives 1.
					ret = (DataTypesTranslation.toInteger(value.Substring(5, (7) - (5))) - 1) / 3 + 1;
				}
				else if (datePart.isMonth())
				{
					ret = DataTypesTranslation.toInteger(value.Substring(5, (7) - (5)));
				}
				else if (datePart.isDayofyear())
				{
					ret = DataTypesTranslation.toCalendar(value).get(6);
				}
				else if (datePart.isDay())
				{
					ret = DataTypesTranslation.toInteger(value.Substring(8, (10) - (8)));
				}
				else if (datePart.isWeek())
				{
					ret = DataTypesTranslation.toCalendar(value).get(3);
				}
				else if (datePart.isHour())
				{
					ret = DataTypesTranslation.toInteger(value.Substring(11, (13) - (11)));
				}
				else if (datePart.isMinute())
				{
					ret = DataTypesTranslation.toInteger(value.Substring(14, (16) - (14)));
				}
				else if (datePart.isSecond())
				{
					ret = DataTypesTranslation.toInteger(value.Substring(17, (19) - (17)));
				}
				else if (datePart.isMilis())
				{
                    // Whatever follows position 20 is parsed as an integer; a string of 20
                    // characters or fewer has no fraction part and yields 0.
                    if (value.Length > 20)
					{
						ret = DataTypesTranslation.toInteger(value.Substring(20));
					}
					else
					{
						ret = 0;
					}
				}
				else
				{
				    throw ocean.common.Err.errM(datePart);
				}
				return ret;
		}


		public static string addToDatePart(DatePart datePart, string date, string value)
		{
				java.util.Calendar cal = DataTypesTranslation.toCalendar(date);
				// The amount is rounded to a whole number before it is added.
				int calValue = java.lang.Math.round(DataTypesTranslation.toNumeric(value));
				if (datePart.isYear())
				{
					cal.add(1, calValue);
				}
				else if (datePart.isQuarter())
                {
                    // A quarter is added as three months, so 2 quarters add 6 to the Calendar
                    // MONTH field.
                    cal.add(2, 3 * calValue);
				}
				else if (datePart.isMonth())
                {
                    cal.add(2, calValue);
				}
				else if (datePart.isDayofyear())
                {
                    // Day of year and day both add to the same Calendar field; Calendar.add
                    // carries overflow into the month and year.
                    cal.add(6, calValue);
				}
				else if (datePart.isDay())
                {
                    cal.add(6, calValue);
				}
				else if (datePart.isWeek())
                {
                    cal.add(3, calValue);
				}
				else if (datePart.isHour())
                {
                    cal.add(10, calValue);
				}
				else if (datePart.isMinute())
                {
                    cal.add(12, calValue);
				}
				else if (datePart.isSecond())
                {
                    cal.add(13, calValue);
				}
				else if (datePart.isMilis())
                {
                    cal.add(14, calValue);
				}
				else
				{
					throw ocean.common.Err.errM(datePart);
				}
				string result = DataTypesHelper.toDateTimeString(cal);
				return result;
		}

		public static string computeExtractDate(string date)
		{
				java.util.Calendar cal = DataTypesTranslation.toCalendar(date);
                // Keeps the calendar day but clears HOUR_OF_DAY, MINUTE, SECOND and MILLISECOND.
                cal.set(11, 0); // AM
                cal.set(12, 0);
                cal.set(13, 0);
                cal.set(14, 0);
				string result = DataTypesHelper.toDateTimeString(cal);
				return result;
		}

		public static string computeExtractTime(string date)
		{
				java.util.Calendar cal = DataTypesTranslation.toCalendar(date);
                // Keeps the time of day but moves the date to 1 January 1900.
                cal.set(1, YEAR_IF_TIME_EXTRACTED);
                cal.set(2, MONTH_IF_TIME_EXTRACTED);
                cal.set(5, DAY_IF_TIME_EXTRACTED);
				string result = DataTypesHelper.toDateTimeString(cal);
                return result;
		}

		/// <summary>
		/// The result is v2 minus v1 in the given unit, so it is positive when v2 is later.
		/// </summary>
		public static int computeDateDiff(DatePart part, string v1, string v2)
		{
            int result = computeDateDiff(part, DataTypesTranslation.toCalendar(v1), DataTypesTranslation.toCalendar(v2));
            return result;
		}

        private static int computeDateDiff(DatePart part, java.util.Calendar v1, java.util.Calendar v2)
		{
				int res;
				if (part.isYear())
				{
					res = computeYearsDiff(v1, v2);
				}
				else if (part.isQuarter())
				{
					// Quarters are whole months divided by 3, with integer division truncating, so
					// 5 months gives 1.
					res = computeMonthsDiff(v1, v2) / 3;
				}
				else if (part.isMonth())
				{
					res = computeMonthsDiff(v1, v2);
				}
				else if (part.isDayofyear())
				{
					res = (int)computeDaysDiff(v1, v2);
				}
				else if (part.isDay())
				{
					res = (int)computeDaysDiff(v1, v2);
				}
				else if (part.isWeek())
				{
					// The cast applies before the division, so this is whole days divided by 7
					// with truncation.
					res = (int)computeDaysDiff(v1, v2) / 7;
				}
				else if (part.isHour())
				{
					res = (int)computeHoursDiff(v1, v2);
				}
				else if (part.isMinute())
				{
					res = (int)computeMinutesDiff(v1, v2);
				}
				else if (part.isSecond())
				{
					res = (int)computeSecsDiff(v1, v2);
				}
				else if (part.isMilis())
				{
					res = (int)computeMilisDiff(v1, v2);
				}
				else
				{
					throw ocean.common.Err.errM(part);
				}
				return res;
		}

        /// <summary>
        /// Compares only the YEAR fields, so December of one year to January of the next counts as
        /// 1.
        /// </summary>
        private static int computeYearsDiff(java.util.Calendar v1, java.util.Calendar v2)
        {
            int result = v2.get(1) - v1.get(1);
            return result;
        }

        private static int computeMonthsDiff(java.util.Calendar v1, java.util.Calendar v2)
        {
            // Whole years times 12 plus the difference of the MONTH fields; the day of the month
            // is ignored.
            int result = computeYearsDiff(v1, v2) * 12 + (v2.get(2) - v1.get(2));
            return result;
        }

        private static long computeDaysDiff(java.util.Calendar v1, java.util.Calendar v2)
        {
            // Each unit truncates the next smaller one, so 47 hours gives 1 day.
            long result = computeHoursDiff(v1, v2) / 24;
            return result;
        }

        private static long computeHoursDiff(java.util.Calendar v1, java.util.Calendar v2)
        {
            long result = computeMinutesDiff(v1, v2) / 60;
            return result;
        }

        private static long computeMinutesDiff(java.util.Calendar v1, java.util.Calendar v2)
        {
            long result = computeSecsDiff(v1, v2) / 60;
            return result;
        }

        private static long computeSecsDiff(java.util.Calendar v1, java.util.Calendar v2)
        {
            long result = computeMilisDiff(v1, v2) / 1000;
            return result;
        }

        private static long computeMilisDiff(java.util.Calendar v1, java.util.Calendar v2)
        {
            java.util.Date d1 = v1.getTime();
            java.util.Date d2 = v2.getTime();
            ocean.common.Err.errN(d1, d2);
            // Subtracts the epoch milliseconds of the two instants.
            long result = d2.getTime() - d1.getTime();
            return result;
        }
	}
}
