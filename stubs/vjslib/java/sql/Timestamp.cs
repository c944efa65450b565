// Stand-in for the Visual J# runtime (vjslib): java.sql.Timestamp, written from the project's callers.
// Whole seconds in the Date part, the fraction of the second in nanos.
namespace java.sql
{
	public class Timestamp : java.util.Date
	{
		private int nanos;

		public Timestamp(long time) : base((time / 1000) * 1000)
		{
			nanos = (int)((time % 1000) * 1000000);
			if (nanos < 0) { nanos += 1000000000; base.setTime(((time / 1000) - 1) * 1000); }
		}

		/// <summary>Deprecated form: year since 1900, month 0-11, local time, nanoseconds.</summary>
		public Timestamp(int year, int month, int date, int hour, int minute, int second, int nano) : base(year, month, date, hour, minute, second)
		{
			if (nano < 0 || nano > 999999999) throw new java.lang.IllegalArgumentException("nanos > 999999999 or < 0");
			nanos = nano;
		}

		public override long getTime() { return base.getTime() + nanos / 1000000; }

		public override void setTime(long time)
		{
			long s = time / 1000, ms = time % 1000;
			if (ms < 0) { ms += 1000; s--; }
			base.setTime(s * 1000);
			nanos = (int)(ms * 1000000);
		}

		public virtual int getNanos() { return nanos; }

		public virtual void setNanos(int n)
		{
			if (n < 0 || n > 999999999) throw new java.lang.IllegalArgumentException("nanos > 999999999 or < 0");
			nanos = n;
		}

		public virtual bool before(Timestamp ts) { return compareTo(ts) < 0; }
		public virtual bool after(Timestamp ts) { return compareTo(ts) > 0; }

		public virtual int compareTo(Timestamp ts)
		{
			long a = base.getTime(), b = ((java.util.Date)ts).getTime() - ts.nanos / 1000000;
			if (a != b) return a < b ? -1 : 1;
			return nanos < ts.nanos ? -1 : nanos == ts.nanos ? 0 : 1;
		}

		public override bool Equals(object o) { Timestamp t = o as Timestamp; return t != null && compareTo(t) == 0; }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Parses "yyyy-mm-dd hh:mm:ss[.f...]" (up to nine fraction digits).</summary>
		public static Timestamp valueOf(string s)
		{
			if (s == null) throw new java.lang.IllegalArgumentException("null string");
			string t = s.Trim();
			int space = t.IndexOf(' ');
			if (space < 0) throw new java.lang.IllegalArgumentException("Timestamp format must be yyyy-mm-dd hh:mm:ss[.fffffffff]");
			string[] d = t.Substring(0, space).Split('-');
			string time = t.Substring(space + 1);
			int nano = 0;
			int dot = time.IndexOf('.');
			if (dot >= 0)
			{
				string f = time.Substring(dot + 1);
				if (f.Length == 0 || f.Length > 9 || !int.TryParse(f.PadRight(9, '0'), out nano)) throw new java.lang.IllegalArgumentException("Timestamp format must be yyyy-mm-dd hh:mm:ss[.fffffffff]");
				time = time.Substring(0, dot);
			}
			string[] tt = time.Split(':');
			int y, mo, da, h, mi, se;
			// int.TryParse also accepts white space around a field, as in "2020- 1-01 00:00:00",
			// which Java rejects because it parses the fields with Integer.parseInt.
			if (d.Length != 3 || tt.Length != 3 || !int.TryParse(d[0], out y) || !int.TryParse(d[1], out mo) || !int.TryParse(d[2], out da)
				|| !int.TryParse(tt[0], out h) || !int.TryParse(tt[1], out mi) || !int.TryParse(tt[2], out se))
				throw new java.lang.IllegalArgumentException("Timestamp format must be yyyy-mm-dd hh:mm:ss[.fffffffff]");
			return new Timestamp(y - 1900, mo - 1, da, h, mi, se, nano);
		}

		/// <summary>"yyyy-mm-dd hh:mm:ss.f...", the fraction without trailing zeros (at least one digit).</summary>
		public override string ToString()
		{
			string f = nanos == 0 ? "0" : nanos.ToString("000000000").TrimEnd('0');
			return (getYear() + 1900).ToString("0000") + "-" + (getMonth() + 1).ToString("00") + "-" + getDate().ToString("00") + " "
				+ getHours().ToString("00") + ":" + getMinutes().ToString("00") + ":" + getSeconds().ToString("00") + "." + f;
		}
	}
}
