// Stand-in for the Visual J# runtime (vjslib): java.util.GregorianCalendar, written from the project's callers.
// Gregorian from 1582-10-15 on, Julian before, as Java's default cutover; lenient field arithmetic.
namespace java.util
{
	public class GregorianCalendar : Calendar
	{
		public const int BC = 0, AD = 1;
		private const long DAY = 86400000L;
		private const long EPOCH_JDN = 2440588;      // 1970-01-01
		private const long CUTOVER_JDN = 2299161;    // 1582-10-15, the first Gregorian day

		public GregorianCalendar() : this(TimeZone.getDefault()) { }

		public GregorianCalendar(TimeZone zone) : base(zone) { setTimeInMillis(java.lang.System.currentTimeMillis()); }

		/// <summary>
		/// The locale is ignored; Java takes the week's first day and minimal first-week days from
		/// it, which this stub does not keep.
		/// </summary>
		public GregorianCalendar(Locale locale) : this(TimeZone.getDefault()) { }

		public GregorianCalendar(int year, int month, int date) : this(year, month, date, 0, 0, 0) { }

		public GregorianCalendar(int year, int month, int date, int hour, int minute) : this(year, month, date, hour, minute, 0) { }

		public GregorianCalendar(int year, int month, int date, int hour, int minute, int second) : base(TimeZone.getDefault())
		{
			clear();
			set(year, month, date, hour, minute, second);
		}

		private static long floorDiv(long a, long b) { long q = a / b; return (a % b != 0 && ((a < 0) != (b < 0))) ? q - 1 : q; }
		private static long floorMod(long a, long b) { return a - floorDiv(a, b) * b; }

		/// <summary>Julian day number of a date (month 1-12), in the Gregorian or the Julian calendar.</summary>
		private static long jdn(long y, int m, long d, bool gregorian)
		{
			long a = (14 - m) / 12;
			long yy = y + 4800 - a;
			long mm = m + 12 * a - 3;
			long j = d + (153 * mm + 2) / 5 + 365 * yy + floorDiv(yy, 4);
			return gregorian ? j - floorDiv(yy, 100) + floorDiv(yy, 400) - 32045 : j - 32083;
		}

		/// <summary>Day number of the first of a month: the Gregorian reckoning from the cutover on, else the Julian.</summary>
		private static long firstOfMonth(long y, int m)
		{
			long g = jdn(y, m, 1, true);
			return g >= CUTOVER_JDN ? g : jdn(y, m, 1, false);
		}

		/// <summary>Year, month (1-12) and day of a Julian day number.</summary>
		private static void civil(long j, out long year, out int month, out int day)
		{
			long c;
			long b = 0;
			if (j >= CUTOVER_JDN)
			{
				long a = j + 32044;
				b = floorDiv(4 * a + 3, 146097);
				c = a - floorDiv(146097 * b, 4);
			}
			else c = j + 32082;
			long d = floorDiv(4 * c + 3, 1461);
			long e = c - floorDiv(1461 * d, 4);
			long m = (5 * e + 2) / 153;
			day = (int)(e - (153 * m + 2) / 5 + 1);
			month = (int)(m + 3 - 12 * (m / 10));
			year = 100 * b + d - 4800 + m / 10;
		}

		public static bool isLeap(long y, bool gregorian) { return y % 4 == 0 && (!gregorian || y % 100 != 0 || y % 400 == 0); }

		public virtual bool isLeapYear(int year) { return isLeap(year, year > 1582); }

		private static int monthLength(long y, int m)
		{
			return (int)(firstOfMonth(m == 12 ? y + 1 : y, m == 12 ? 1 : m + 1) - firstOfMonth(y, m));
		}

		private int val(int field, int def) { return isSet_[field] ? fields[field] : def; }

		protected override void computeTime()
		{
			long year = val(YEAR, 1970);
			if (isSet_[ERA] && fields[ERA] == BC) year = 1 - year;
			long month = val(MONTH, 0);
			year += floorDiv(month, 12);
			month = floorMod(month, 12);
			long days;
			// Only DAY_OF_YEAR, or MONTH with DAY_OF_MONTH, fixes the date; unlike in Java, a
			// later-set DAY_OF_WEEK or WEEK_OF_YEAR does not move it.
			if (stamp[DAY_OF_YEAR] > stamp[DAY_OF_MONTH] && stamp[DAY_OF_YEAR] > stamp[MONTH])
				days = firstOfMonth(year, 1) + fields[DAY_OF_YEAR] - 1;
			else
				days = firstOfMonth(year, (int)month + 1) + val(DAY_OF_MONTH, 1) - 1;
			long hour;
			if (stamp[HOUR] > stamp[HOUR_OF_DAY] || (stamp[AM_PM] > stamp[HOUR_OF_DAY]))
				hour = val(HOUR, 0) + 12L * val(AM_PM, AM);
			else
				hour = val(HOUR_OF_DAY, 0);
			// ZONE_OFFSET and DST_OFFSET are not read even when set; Java uses set values in place
			// of the zone's offsets.
			long local = (days - EPOCH_JDN) * DAY + hour * 3600000L + val(MINUTE, 0) * 60000L + val(SECOND, 0) * 1000L + val(MILLISECOND, 0);
			TimeZone z = getTimeZone();
			long utc = local - z.getRawOffset();
			utc = local - z.getOffset(utc);
			time = local - z.getOffset(utc);
		}

		/// <summary>
		/// WEEK_OF_YEAR and WEEK_OF_MONTH are never computed and keep their last value, unlike
		/// Java, which fills them in.
		/// </summary>
		protected override void computeFields()
		{
			TimeZone z = getTimeZone();
			int offset = z.getOffset(time);
			long local = time + offset;
			long days = floorDiv(local, DAY);
			long ms = local - days * DAY;
			long j = days + EPOCH_JDN;
			long y; int m, d;
			civil(j, out y, out m, out d);
			fields[ERA] = y > 0 ? AD : BC;
			fields[YEAR] = (int)(y > 0 ? y : 1 - y);
			fields[MONTH] = m - 1;
			fields[DAY_OF_MONTH] = d;
			fields[DAY_OF_YEAR] = (int)(j - firstOfMonth(y, 1) + 1);
			fields[DAY_OF_WEEK] = (int)floorMod(j + 1, 7) + 1;
			fields[DAY_OF_WEEK_IN_MONTH] = (d - 1) / 7 + 1;
			int hour = (int)(ms / 3600000);
			fields[HOUR_OF_DAY] = hour;
			fields[AM_PM] = hour / 12;
			fields[HOUR] = hour % 12;
			fields[MINUTE] = (int)(ms / 60000 % 60);
			fields[SECOND] = (int)(ms / 1000 % 60);
			fields[MILLISECOND] = (int)(ms % 1000);
			fields[ZONE_OFFSET] = z.getRawOffset();
			fields[DST_OFFSET] = offset - z.getRawOffset();
		}

		/// <summary>Java's add: years and months move the date and keep the day within the new month;
		/// days move the local date keeping the wall-clock time; smaller units move the time itself.</summary>
		public override void add(int field, int amount)
		{
			if (amount == 0) return;
			complete();
			switch (field)
			{
				case YEAR:
				case MONTH:
				{
					long y = fields[ERA] == BC ? 1 - fields[YEAR] : fields[YEAR];
					long m = fields[MONTH] + (field == MONTH ? amount : 0L);
					y += (field == YEAR ? amount : 0) + floorDiv(m, 12);
					m = floorMod(m, 12);
					int dom = global::System.Math.Min(fields[DAY_OF_MONTH], monthLength(y, (int)m + 1));
					set(ERA, y > 0 ? AD : BC);
					set(YEAR, (int)(y > 0 ? y : 1 - y));
					set(MONTH, (int)m);
					set(DAY_OF_MONTH, dom);
					set(HOUR_OF_DAY, fields[HOUR_OF_DAY]);
					break;
				}
				case DAY_OF_MONTH:
				case DAY_OF_YEAR:
				case DAY_OF_WEEK:
					set(DAY_OF_MONTH, fields[DAY_OF_MONTH] + amount);
					set(HOUR_OF_DAY, fields[HOUR_OF_DAY]);
					break;
				case WEEK_OF_YEAR:
				case WEEK_OF_MONTH:
				case DAY_OF_WEEK_IN_MONTH:
					set(DAY_OF_MONTH, fields[DAY_OF_MONTH] + 7 * amount);
					set(HOUR_OF_DAY, fields[HOUR_OF_DAY]);
					break;
				case HOUR:
				case HOUR_OF_DAY: setTimeInMillis(time + amount * 3600000L); break;
				case MINUTE: setTimeInMillis(time + amount * 60000L); break;
				case SECOND: setTimeInMillis(time + amount * 1000L); break;
				case MILLISECOND: setTimeInMillis(time + amount); break;
				case AM_PM: setTimeInMillis(time + amount * 12 * 3600000L); break;
				// ERA also lands here and throws, unlike Java's GregorianCalendar, which adds to
				// the era.
				default: throw new java.lang.IllegalArgumentException();
			}
			complete();
		}
	}
}
