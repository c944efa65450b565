// Stand-in for the Visual J# runtime (vjslib): java.util.Date, written from the project's callers.
// Milliseconds since 1970-01-01 UTC; the deprecated field getters read them in the default zone.
namespace java.util
{
	public class Date
	{
		private long time;

		public Date() : this(java.lang.System.currentTimeMillis()) { }

		public Date(long date) { time = date; }

		/// <summary>Deprecated form: year since 1900, month 0-11, local time in the default zone.</summary>
		public Date(int year, int month, int date) : this(year, month, date, 0, 0, 0) { }

		public Date(int year, int month, int date, int hrs, int min, int sec)
		{
			GregorianCalendar c = new GregorianCalendar(year + 1900, month, date, hrs, min, sec);
			time = c.getTimeInMillis();
		}

		public virtual long getTime() { return time; }

		public virtual void setTime(long time) { this.time = time; }

		public virtual bool before(Date when) { return getTime() < when.getTime(); }

		public virtual bool after(Date when) { return getTime() > when.getTime(); }

		public virtual int compareTo(Date other) { long a = getTime(), b = other.getTime(); return a < b ? -1 : a == b ? 0 : 1; }

		private int field(int f) { Calendar c = Calendar.getInstance(); c.setTimeInMillis(getTime()); return c.get(f); }

		public virtual int getYear() { return field(Calendar.YEAR) - 1900; }
		public virtual int getMonth() { return field(Calendar.MONTH); }
		public virtual int getDate() { return field(Calendar.DAY_OF_MONTH); }
		public virtual int getDay() { return field(Calendar.DAY_OF_WEEK) - 1; }
		public virtual int getHours() { return field(Calendar.HOUR_OF_DAY); }
		public virtual int getMinutes() { return field(Calendar.MINUTE); }
		public virtual int getSeconds() { return field(Calendar.SECOND); }

		public override bool Equals(object o) { Date d = o as Date; return d != null && d.getTime() == getTime(); }

		public override int GetHashCode() { long t = getTime(); return (int)(t ^ (long)((ulong)t >> 32)); }

		private static readonly string[] days = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
		private static readonly string[] months = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

		/// <summary>Java's layout: "EEE MMM dd HH:mm:ss zzz yyyy".</summary>
		public override string ToString()
		{
			Calendar c = Calendar.getInstance();
			c.setTimeInMillis(getTime());
			// The zone part here is getID(), the platform zone ID, which does not change in
			// daylight saving time; java.util.Date instead prints the zone's short name, and that
			// name does reflect daylight saving.
			return days[c.get(Calendar.DAY_OF_WEEK) - 1] + " " + months[c.get(Calendar.MONTH)] + " " + c.get(Calendar.DAY_OF_MONTH).ToString("00") + " "
				+ c.get(Calendar.HOUR_OF_DAY).ToString("00") + ":" + c.get(Calendar.MINUTE).ToString("00") + ":" + c.get(Calendar.SECOND).ToString("00") + " "
				+ c.getTimeZone().getID() + " " + c.get(Calendar.YEAR);
		}
	}
}
