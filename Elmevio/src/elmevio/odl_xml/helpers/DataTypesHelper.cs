/*
 * Parses and formats date and time text using java.util Calendar values. The parsers check the
 * shape of the text character by character and build a GregorianCalendar from its numeric fields.
 * They then apply an optional zone suffix through ZoneParser. The to-string methods write the
 * fields back out zero-padded, and getFullDateTime pads partial constants with the 1900-01-01 date
 * or the midnight time.
 */
using elmevio.odl.intf.types.datatypes;
using java.util;
using ocean.common;
using TimeZone = elmevio.odl.intf.types.datatypes.TimeZone;

namespace elmevio.odl_xml.helpers
{
	public partial class DataTypesHelper
	{
		private const string TIME = "00:00:00.000";
		public const string DATE = "1900-01-01";
		public static string toDateString(Calendar cal)
		{
			int y = cal.get(Calendar.YEAR);
			int m = cal.get(Calendar.MONTH) + 1;
			int d = cal.get(Calendar.DATE);
			// Each digit is computed separately, so the year is padded to four digits and the
			// month and day to two; year 987, month 3, day 7 gives 0987-03-07.
			return "" + y / 1000 + y / 100 % 10 + y / 10 % 10 + y % 10 + "-" + m / 10 + m % 10 + "-" + d / 10 + d % 10;
		}
		private static Calendar tryAddTimeZone(Calendar cal, string zone)
		{
			TimeZone zz = new ZoneParser(zone).tryParse();
			if (zz == null) return null;

			// The parsed zone's hours and minutes are subtracted, and then the calendar's own zone
			// offset in milliseconds is added. A zone of +02:00 therefore first moves the fields
			// back two hours.
			cal.add(Calendar.HOUR, -zz.getHour());
			cal.add(Calendar.MINUTE, -zz.getMinute());
			cal.add(Calendar.MILLISECOND, cal.get(Calendar.ZONE_OFFSET));
			return cal;
		}
		/// <summary>
		/// An XML Schema date-time, "yyyy-mm-ddThh:mm:ss" with optional fraction and zone ("Z",
		/// "+02:00"); null for any other text or out-of-range fields.
		/// </summary>
		public static Calendar tryAsDateTimeCalender(string value)
		{
			string s = value.Trim();
			if (s.Length < 19 || (s[10] != 'T' && s[10] != ' ') || !isPattern(s, 0, "0000-00-00") || !isPattern(s, 11, "00:00:00"))
				return null;
			int ix = 19;
			int ms = -1;
			if (ix < s.Length && s[ix] == '.')
			{
				ix++;
				int start = ix;
				while (ix < s.Length && s[ix] >= '0' && s[ix] <= '9')
					ix++;
				if (ix == start)
					return null;
				// The fraction is padded or cut to three digits of milliseconds, so .5 becomes 500
				// and .123456 becomes 123.
				string frac = (s.Substring(start, ix - start) + "00").Substring(0, 3);
				ms = java.lang.Integer.parseInt(frac);
			}
			Calendar cal = tryMkCalendar(s, num(s, 11, 2), num(s, 14, 2), num(s, 17, 2));
			if (cal == null)
				return null;
			if (ms >= 0)
				cal.set(Calendar.MILLISECOND, ms);
			return tryApplyZone(cal, s.Substring(ix));
		}
		/// <summary>
		/// An XML Schema date, "yyyy-mm-dd" with an optional zone; null for any other text.
		/// </summary>
		public static Calendar tryAsDateCalender(string value)
		{
			string s = value.Trim();
			if (s.Length < 10 || !isPattern(s, 0, "0000-00-00"))
				return null;
			Calendar cal = tryMkCalendar(s, 0, 0, 0);
			if (cal == null)
				return null;
			return tryApplyZone(cal, s.Substring(10));
		}
		private static Calendar tryMkCalendar(string s, int hour, int minute, int second)
		{
			int y = num(s, 0, 4);
			int m = num(s, 5, 2);
			int d = num(s, 8, 2);
			// Out-of-range fields return null instead of building a calendar; the day is checked
			// only against the range 1 to 31.
			if (m < 1 || m > 12 || d < 1 || d > 31 || hour > 23 || minute > 59 || second > 59)
				return null;
			return new GregorianCalendar(y, m - 1, d, hour, minute, second);
		}
		private static Calendar tryApplyZone(Calendar cal, string zone)
		{
			if (zone.Length == 0)
				return cal;
			// Z is rewritten as +00:00 so that ZoneParser can read it as a signed offset.
			return tryAddTimeZone(cal, zone == "Z" ? "+00:00" : zone);
		}
		/// <summary>
		/// A '0' in pat stands for a digit; any other character must match.
		/// </summary>
		private static bool isPattern(string s, int at, string pat)
		{
			if (s.Length < at + pat.Length)
				return false;
			for (int i = 0; i < pat.Length; i++)
			{
				char c = s[at + i];
				if (pat[i] == '0' ? (c < '0' || c > '9') : c != pat[i])
					return false;
			}
			return true;
		}
		private static int num(string s, int at, int len)
		{
			return java.lang.Integer.parseInt(s.Substring(at, len));
		}
		public static Calendar tryAsTimeCalender(string time)
		{
			// A bare time is parsed by prefixing the fixed date 1900-01-01, so it goes through the
			// same shape and zone checks as a full date-time.
			Calendar cal = tryAsDateTimeCalender(DATE + "T" + time);
			return cal;
		}
		public static string toTimeString(Calendar cal)
		{
			int h = cal.get(Calendar.HOUR_OF_DAY);
			int m = cal.get(Calendar.MINUTE);
			int s = cal.get(Calendar.SECOND);
			string time = "" + h / 10 + h % 10 + ":" + m / 10 + m % 10 + ":" + s / 10 + s % 10;
			if (!cal.isSet(Calendar.MILLISECOND))
				return time;
			int ms = cal.get(Calendar.MILLISECOND);
			return time + "." + ms / 100 + ms / 10 % 10 + ms % 10;
		}
		public static string toDateTimeString(Calendar cal)
		{
			string res = toDateString(cal) + " " + toTimeString(cal);
			return res;
		}
		/// <summary>
		/// Reads a zone offset from left to right with one shared cursor: a sign, then one or two
		/// hour digits, then optional minutes with or without a colon. The character '\0' returned
		/// by next marks the end of the text.
		/// </summary>
		private class ZoneParser
		{
			private readonly string zone;
			private int ix = 0;
			private int hh = 0;
			private int mm = 0;
			private bool neg = false;
			public ZoneParser(string zone)
			{
				this.zone = zone;
			}
			public TimeZone tryParse()
			{
				return tryGoToSign();
			}
			private TimeZone tryGoToSign()
			{
				char c = next();
				if (c == '-')
				{
					neg = true;
				}
				else
				{
					if (c != '+')
					{
						return null;
					}
				}

				return tryGoToHour();
			}
			private TimeZone tryGoToHour()
			{
				char c = next();
				if (c < '0' || c > '9')
				{
					return null;
				}

				hh = c - 48;
				c = next();
				if (c >= '0' && c <= '9')
				{
					hh = hh * 10 + c - 48;
				}
				else if (c != '\0')
				{
					// With a single hour digit, the non-digit just read is put back so the minute
					// step sees it; +5:30 reads hour 5, then :30.
					rewind();
				}

				return tryGoToMinut();
			}
			private TimeZone tryGoToMinut()
			{
				char c = next();
				if (c == '\0')
				{
					return tryGetResult();
				}

				if (c == ':')
				{
					c = next();
				}

				if (c < '0' || c > '9')
				{
					return null;
				}

				mm = c - 48;
				c = next();
				if (c < '0' || c > '9')
				{
					return null;
				}

				mm = mm * 10 + c - 48;
				return tryGetResult();
			}
			private TimeZone tryGetResult()
			{
				if (hh < 0 || hh > 23 || mm < 0 || mm > 59) return null;
				// A minus sign negates both parts, so -05:30 becomes hour -5 and minute -30.
				return TimeZone.create(neg ? -hh : hh, neg ? -mm : mm);
			}
			private void rewind()
			{
				ix--;
			}
			private char next()
			{
				if (zone.Length <= ix) return '\0';
				return zone[ix++];
			}
		}
		public static string getFullDateTime(string value)
		{
			// Text with no dash is taken as a time only, and text with no colon as a date only;
			// 12:00:00 becomes 1900-01-01 12:00:00.
			if (value.IndexOf('-') == -1)
			{
				return DATE + " " + value;
			}

			if (value.IndexOf(':') == -1)
			{
				return value + " " + TIME;
			}

			return value;
		}
		public static string formatConstDate(DataType r, string arg)
		{
			// The listed non-datetime types pass through unchanged, and any type not listed
			// throws.
			if (r.isInteger() || r.isBoolean() || r.isDecimal() || r.isString() || r.isError()) return arg;

			if (r.isDatetime()) return getFullDateTime(arg);
			throw Err.errM(r);
		}
	}
}
