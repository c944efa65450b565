// Stand-in for the Visual J# runtime (vjslib): java.sql.Time, written from the project's callers.
namespace java.sql
{
	public class Time : java.util.Date
	{
		public Time(long time) : base(time) { }

		/// <summary>Deprecated form: the time of day on 1970-01-01.</summary>
		public Time(int hour, int minute, int second) : base(70, 0, 1, hour, minute, second) { }

		/// <summary>Parses "hh:mm:ss".</summary>
		public static Time valueOf(string s)
		{
			if (s == null) throw new java.lang.IllegalArgumentException();
			string[] p = s.Split(':');
			int h, m, sec;
			if (p.Length != 3 || !int.TryParse(p[0], out h) || !int.TryParse(p[1], out m) || !int.TryParse(p[2], out sec)) throw new java.lang.IllegalArgumentException();
			return new Time(h, m, sec);
		}

		public override string ToString() { return getHours().ToString("00") + ":" + getMinutes().ToString("00") + ":" + getSeconds().ToString("00"); }
	}
}
