// Stand-in for the Visual J# runtime (vjslib): java.sql.Date, written from the project's callers.
namespace java.sql
{
	public class Date : java.util.Date
	{
		public Date(long date) : base(date) { }

		/// <summary>Deprecated form: year since 1900, month 0-11, day of month.</summary>
		public Date(int year, int month, int day) : base(year, month, day) { }

		/// <summary>Parses "yyyy-mm-dd".</summary>
		public static Date valueOf(string s)
		{
			if (s == null) throw new java.lang.IllegalArgumentException();
			string[] p = s.Split('-');
			int y, m, d;
			if (p.Length != 3 || !int.TryParse(p[0], out y) || !int.TryParse(p[1], out m) || !int.TryParse(p[2], out d)) throw new java.lang.IllegalArgumentException();
			return new Date(y - 1900, m - 1, d);
		}

		public override string ToString() { return (getYear() + 1900).ToString("0000") + "-" + (getMonth() + 1).ToString("00") + "-" + getDate().ToString("00"); }
	}
}
