/*
 * Moves a Date's day, month and year into the target calendar and keeps its time fields. Gregorian
 * dates pass through unchanged. For Persian, GregorianDate gives a day number, PersianDate turns
 * it into a date or null, and tryConvert copies day, month and year back onto the input date.
 */
using ocean.common;

using elmevio.sybelia.data.exprformatter.calendar.types;
using elmevio.sybelia.intf.types;
using elmevio.reportschema.document;

namespace elmevio.sybelia.data.exprformatter.calendar {

public class CalendarConverter {

 public static elmevio.sybelia.intf.types.Date tryConvert(elmevio.sybelia.intf.types.Date date, elmevio.reportschema.document.CalendarKind calendarKind) {
  elmevio.sybelia.intf.types.Date result;
  if (calendarKind.isGregorian()) {
   result = date;
  }
  else if (calendarKind.isPersian()) {
   result = elmevio.sybelia.data.exprformatter.calendar.CalendarConverter.tryConvertToPersian(date);
  }
  else {
   throw ocean.common.Err.errM(calendarKind);
  }
  return result;
 }

 private static elmevio.sybelia.intf.types.Date tryConvertToPersian(elmevio.sybelia.intf.types.Date date) {
  int dayNumber = new elmevio.sybelia.data.exprformatter.calendar.GregorianDate(elmevio.sybelia.data.exprformatter.calendar.CalendarConverter.convert(date)).getDayNumber();
  elmevio.sybelia.intf.types.Date result = elmevio.sybelia.data.exprformatter.calendar.CalendarConverter.tryConvert(date, new elmevio.sybelia.data.exprformatter.calendar.PersianDate(dayNumber).tryGetDate());
  return result;
 }

 /// <summary>
 /// Copies only day, month and year, so the time fields never reach the calendar code.
 /// </summary>
 private static elmevio.sybelia.data.exprformatter.calendar.types.Date convert(elmevio.sybelia.intf.types.Date date) {
  elmevio.sybelia.data.exprformatter.calendar.types.Date result = elmevio.sybelia.data.exprformatter.calendar.types.Date.create(date.getDay(), date.getMonth(), date.getYear());
  return result;
 }

 /// <summary>
 /// A null from the calendar conversion stays null. Otherwise hour, minute, second and millisecond
 /// are kept from the input date.
 /// </summary>
 private static elmevio.sybelia.intf.types.Date tryConvert(elmevio.sybelia.intf.types.Date date, elmevio.sybelia.data.exprformatter.calendar.types.Date date2OrNull) {
  elmevio.sybelia.intf.types.Date result;
  if (date2OrNull == null) {
   result = null;
  }
  else {
   date = date.setDay(date2OrNull.getDay());
   date = date.setMonth(date2OrNull.getMonth());
   date = date.setYear(date2OrNull.getYear());
   result = date;
  }
  return result;
 }

}

}
