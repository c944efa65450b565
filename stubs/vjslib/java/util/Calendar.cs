// Stand-in for the Visual J# runtime (vjslib): java.util.Calendar, written from the project's callers.
// Keeps both a time (ms since 1970 UTC) and the calendar fields; set() invalidates the time, and the
// next get()/getTime() recomputes it leniently from the fields, then all fields from it.
namespace java.util
{
	public abstract class Calendar
	{
		public const int ERA = 0, YEAR = 1, MONTH = 2, WEEK_OF_YEAR = 3, WEEK_OF_MONTH = 4, DATE = 5, DAY_OF_MONTH = 5,
			DAY_OF_YEAR = 6, DAY_OF_WEEK = 7, DAY_OF_WEEK_IN_MONTH = 8, AM_PM = 9, HOUR = 10, HOUR_OF_DAY = 11,
			MINUTE = 12, SECOND = 13, MILLISECOND = 14, ZONE_OFFSET = 15, DST_OFFSET = 16, FIELD_COUNT = 17;
		public const int SUNDAY = 1, MONDAY = 2, TUESDAY = 3, WEDNESDAY = 4, THURSDAY = 5, FRIDAY = 6, SATURDAY = 7;
		public const int JANUARY = 0, FEBRUARY = 1, MARCH = 2, APRIL = 3, MAY = 4, JUNE = 5, JULY = 6, AUGUST = 7,
			SEPTEMBER = 8, OCTOBER = 9, NOVEMBER = 10, DECEMBER = 11;
		public const int AM = 0, PM = 1;

		protected int[] fields = new int[FIELD_COUNT];
		protected bool[] isSet_ = new bool[FIELD_COUNT];
		/// <summary>When each field was last set, so the latest of two alternatives (HOUR or HOUR_OF_DAY...) wins.</summary>
		internal int[] stamp = new int[FIELD_COUNT];
		private int nextStamp = 1;
		protected long time;
		protected bool isTimeSet;
		protected bool areFieldsSet;
		private TimeZone zone;

		protected Calendar(TimeZone zone) { this.zone = zone; }

		protected abstract void computeTime();
		protected abstract void computeFields();
		public abstract void add(int field, int amount);

		/// <summary>
		/// This is always a GregorianCalendar; Java's getInstance chooses by the default locale and
		/// can return another calendar system, such as the Thai Buddhist one.
		/// </summary>
		public static Calendar getInstance() { return new GregorianCalendar(); }

		public static Calendar getInstance(TimeZone zone) { return new GregorianCalendar(zone); }

		public virtual TimeZone getTimeZone() { return zone; }

		public virtual void setTimeZone(TimeZone value)
		{
			complete();
			zone = value;
			areFieldsSet = false;
			complete();
		}

		public long getTimeInMillis()
		{
			if (!isTimeSet) { computeTime(); isTimeSet = true; }
			return time;
		}

		public void setTimeInMillis(long millis)
		{
			time = millis;
			isTimeSet = true;
			areFieldsSet = false;
			complete();
		}

		public Date getTime() { return new Date(getTimeInMillis()); }

		public void setTime(Date date) { setTimeInMillis(date.getTime()); }

		protected virtual void complete()
		{
			if (!isTimeSet) { computeTime(); isTimeSet = true; areFieldsSet = false; }
			if (!areFieldsSet)
			{
				computeFields();
				areFieldsSet = true;
				for (int i = 0; i < FIELD_COUNT; i++) isSet_[i] = true;
			}
		}

		public int get(int field)
		{
			complete();
			return fields[field];
		}

		public void set(int field, int value)
		{
			if (areFieldsSet == false && isTimeSet) complete();
			fields[field] = value;
			isSet_[field] = true;
			stamp[field] = nextStamp++;
			isTimeSet = false;
			areFieldsSet = false;
		}

		public void set(int year, int month, int date) { set(YEAR, year); set(MONTH, month); set(DATE, date); }

		public void set(int year, int month, int date, int hour, int minute, int second)
		{
			set(year, month, date);
			set(HOUR_OF_DAY, hour);
			set(MINUTE, minute);
			set(SECOND, second);
		}

		/// <summary>Unsets every field: the time is then computed from the defaults (1970-01-01 00:00:00.000) of the fields left unset.</summary>
		public void clear()
		{
			for (int i = 0; i < FIELD_COUNT; i++) { fields[i] = 0; isSet_[i] = false; stamp[i] = 0; }
			isTimeSet = false;
			areFieldsSet = false;
		}

		public void clear(int field)
		{
			fields[field] = 0;
			isSet_[field] = false;
			stamp[field] = 0;
			isTimeSet = false;
			areFieldsSet = false;
		}

		public bool isSet(int field) { return isSet_[field]; }

		public virtual bool before(object when) { return when is Calendar && getTimeInMillis() < ((Calendar)when).getTimeInMillis(); }

		public virtual bool after(object when) { return when is Calendar && getTimeInMillis() > ((Calendar)when).getTimeInMillis(); }

		public override bool Equals(object o)
		{
			Calendar c = o as Calendar;
			return c != null && c.GetType() == GetType() && c.getTimeInMillis() == getTimeInMillis() && c.zone.getID() == zone.getID();
		}

		/// <summary>
		/// Only the time counts here, with its high 32 bits folded onto the low; Java's Calendar
		/// also mixes in leniency, the week settings and the zone's hash, so hashes differ from
		/// Java's.
		/// </summary>
		public override int GetHashCode() { long t = getTimeInMillis(); return (int)(t ^ (long)((ulong)t >> 32)); }
	}
}
