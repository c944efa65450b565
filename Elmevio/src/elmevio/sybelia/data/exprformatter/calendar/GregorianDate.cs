/*
 * Counts days for a Gregorian day, month and year from a fixed base year, giving the day number
 * that the Persian conversion starts from.
 */
using elmevio.sybelia.data.exprformatter.calendar.types;

namespace elmevio.sybelia.data.exprformatter.calendar {

public class GregorianDate {

 private readonly int year, month, day;

 public GregorianDate(elmevio.sybelia.data.exprformatter.calendar.types.Date date) : base() {
  day = date.getDay();
  month = date.getMonth();
  year = date.getYear();
 }

 public virtual int getDayNumber() {
  int dayNumber = staticDDMMYYYYToDayNumber(day, month, year);
  return dayNumber;
 }

 private static int staticDDMMYYYYToDayNumber(int day, int month, int year) {
  // Example: for 2000-03-01, 100 * 365 + 99 / 4 = 36524, and day of year 61 gives 36585.
  int yearDays = (year - 1900) * 365 + (year - 1901) / 4;
  int dayNumber = yearDays + DDMMToDayOfYear(year, day, month);
  return dayNumber;
 }

 private static int DDMMToDayOfYear(int year, int day, int month) {
  // Days before each month in a common year; month must be 1 to 12.
  int[] daysBeforeMonth = new int[] {0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334};
  int dayOfYear = daysBeforeMonth[month - 1] + day;
  if (month > 2 && elmevio.sybelia.data.exprformatter.calendar.GregorianDate.yearIsLeap(year)) {
   dayOfYear++;
  }
  return dayOfYear;
 }

 private static bool yearIsLeap(int year) {
  // A leap year is divisible by 4, except for centuries not divisible by 400, so 2000 is leap and
  // 1900 is not.
  return !((year % 4) != 0 || ((year % 100) == 0 && (year % 400) != 0));
 }

}

}
