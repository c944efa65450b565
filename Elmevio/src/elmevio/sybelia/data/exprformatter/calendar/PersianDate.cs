using java.lang;
using ocean.common;
using elmevio.sybelia.common;
using elmevio.sybelia.data.exprformatter.calendar.types;

namespace elmevio.sybelia.data.exprformatter.calendar
{
/// <summary>
/// Converts an internal day number into a Persian calendar date. The conversion splits the number
/// into 33-year cycles of 12053 days each, starting at year 1200.
/// </summary>
public class PersianDate {
	
	/**
	 * null is date is outside of scope
	 */
	private readonly Integer dayNumberOrNull;
	
	/// <summary>
	/// Chosen so that the lowest accepted day number, -28774, gives daysLeft 0. That is day 1 of
	/// month 1 of year 1200.
	/// </summary>
	private const int dayNumberOffset = -28775;
	private const int lowestDayNumber = -28774;
	// nothing sets the end of the scope: nine whole 33-year cycles from 1200, up to the last day of 1496
	private static readonly int highestDayNumber = lowestDayNumber + 9 * cycleLength - 1;
	
	private const int daysInNormalYear = 365;
	private const int daysInLeapYear = 366;
	
	/**
	 * number of days in in 1200 + YYY*cycleLength + ddd
	 */
	private const int cycleLength = 12053;

	public PersianDate(int dayNumber) {
		if (dayNumber < getLowestDayNumber() || dayNumber > getHighestDayNumber()) {
			dayNumberOrNull = null;
		} else {
			dayNumberOrNull = new Integer(dayNumber);
		}
	}

    public virtual Date tryGetDate() {
		Integer dayNrOrNull = dayNumberOrNull;
		
		if (dayNrOrNull == null) {
			return null;
		}
		
		int dayNr = dayNrOrNull.intValue();
		
		// Zero-based day count from the start of year 1200. For example, -28774 - (-28775) - 1 =
		// 0.
		int daysLeft = dayNr - dayNumberOffset - 1;
		// Counts the whole 33-year cycles. For example, daysLeft 12060 gives eruId 1 with 7 days
		// left, which is day 8 of year 1233.
		int eruId = daysLeft / cycleLength;
		
		if (eruId != 0) {
			daysLeft -= eruId * cycleLength;
		}
		
		int year = 1200 + eruId * 33;
		// Walks one year at a time through the rest of the cycle. This takes at most 33 steps,
		// because daysLeft is below cycleLength here.
		while (daysLeft >= daysInYear(year)) {
			daysLeft -= daysInYear(year++);
		}
		
		// Passes a one-based day of the year.
		return getMonthAndDay(year, daysLeft + 1);
	}

	private Date getMonthAndDay(int year, int dayInYear) {
		// Cumulative days at the end of each month. The last entry is 366, so month 12 takes any
		// remaining day, whether the year is leap or not.
		int[] monthEndsDays = new int[] {
			0, 31, 62, 93, 124, 155, 186, 216, 246, 276, 306, 336,
			daysInLeapYear};
		
		for (int i = 1; i <= 12; i++) {
			if (dayInYear <= monthEndsDays[i]) {
				int day = dayInYear - monthEndsDays[i - 1];
				int month = i;
				return Date.create(day, month, year);
			}
		}
		
		// Reached only when dayInYear is above 366.
		throw SybeliaErr.err();
	}

	private int getLowestDayNumber() {
		return lowestDayNumber;
	}

	private int getHighestDayNumber() {
		return highestDayNumber;
	}
	
	
	/// util methods
	
	/**
	 * @param year can be YYY or 1200 + 33*YYY
	 */
	private static bool yearIsLeap(int year) {
		// A year is leap when its position in the 33-year cycle is one of these residues. Adding
		// 33 does not change the result.
		switch (year % 33) {
			case 1:
			case 5:
			case 9:
			case 13:
			case 17:
			case 22:
			case 26:
			case 30:
				return true;
		 
			default:
				return false;
		}
	}

	/**
	 * @param year can be YYY or 1200 + 33*YYY
	 */
	private static int daysInYear(int year) {
		return yearIsLeap(year) ? daysInLeapYear : daysInNormalYear;
	}

	/**
	 * @param year can be YYY or 1200 + 33*YYY
	 */
	private static int daysInMonth(int year, int month) {
		int[] lengths = new int[] {31, 31, 31, 31, 31, 31, 30, 30, 30, 30, 30, 29};
		
		if (yearIsLeap(year) && month == 12) {
			return 30;
		}
		
		return lengths[month - 1];
	}

	/**
	 * @param year can be YYY or 1200 + 33*YYY
	 * @return day of year
	 */
	private static int DDMMToDayOfYear(int year, int day, int month) {
		int[] monthEndsDays = new int[] {
			0, 31, 62, 93, 124, 155, 186, 216, 246, 276, 306, 336
		};
		return monthEndsDays[month-1] + day;
	}

	private static int staticDDMMYYYYToDayNumber(int day, int month, int year) {
		int eruId = (year - 1200) / 33;
		
		int result = eruId * cycleLength;
		for (int i = 1200 + eruId * 33; i < year; i++) {
			if (yearIsLeap(i)) {
				result += daysInLeapYear;
			}
			else {
				result += daysInNormalYear;
			}
		}
		
		
		result += DDMMToDayOfYear(year, day, month);
		
		return result;
	}
	
}
}
