// Stand-in for the Visual J# runtime (vjslib): java.util.TimeZone, written from the project's callers.
// A zone is a .NET TimeZoneInfo (IDs as the platform knows them) or a fixed offset ("GMT", "GMT+01:00").
// The default zone is this runtime's own setting: setDefault does not change the machine's zone.
using TimeZoneInfo = global::System.TimeZoneInfo;

namespace java.util
{
	public abstract class TimeZone
	{
		private static TimeZone defaultZone;

		public abstract string getID();
		public abstract void setID(string id);
		public abstract int getRawOffset();
		public abstract void setRawOffset(int offsetMillis);
		/// <summary>The offset from UTC, daylight saving included, at the given UTC instant.</summary>
		public abstract int getOffset(long date);
		public abstract bool inDaylightTime(Date date);
		public abstract bool useDaylightTime();

		internal TimeZone copy() { return (TimeZone)MemberwiseClone(); }

		public static TimeZone getDefault()
		{
			lock (typeof(TimeZone))
			{
				if (defaultZone == null) defaultZone = new Zone(TimeZoneInfo.Local.Id, TimeZoneInfo.Local);
				return defaultZone.copy();
			}
		}

		/// <summary>Sets this runtime's default zone; null goes back to the machine's.</summary>
		public static void setDefault(TimeZone zone)
		{
			lock (typeof(TimeZone)) defaultZone = zone == null ? null : zone.copy();
		}

		/// <summary>The zone of that ID: "GMT", a custom "GMT+h[h][[:]mm]" (whose ID is then "Custom", as the Oracle date code expects), or a platform ID; GMT when unknown.</summary>
		public static TimeZone getTimeZone(string id)
		{
			if (id == null) throw new java.lang.NullPointerException();
			if (id == "GMT" || id == "UTC") return new Zone(id, 0);
			int custom = parseCustom(id);
			if (custom != int.MinValue) return new Zone("Custom", custom);
			try { return new Zone(id, TimeZoneInfo.FindSystemTimeZoneById(id)); }
			catch (global::System.Exception) { return new Zone("GMT", 0); }
		}

		/// <summary>The offset of "GMT+h", "GMT+hh", "GMT+hhmm" or "GMT+hh:mm" (or '-'), else int.MinValue.</summary>
		private static int parseCustom(string id)
		{
			if (!id.StartsWith("GMT") || id.Length < 5 || (id[3] != '+' && id[3] != '-')) return int.MinValue;
			string s = id.Substring(4);
			int h, m = 0;
			int colon = s.IndexOf(':');
			if (colon >= 0)
			{
				if (!int.TryParse(s.Substring(0, colon), out h) || !int.TryParse(s.Substring(colon + 1), out m) || s.Length - colon - 1 != 2) return int.MinValue;
			}
			else if (s.Length <= 2) { if (!int.TryParse(s, out h)) return int.MinValue; }
			else if (s.Length == 4) { if (!int.TryParse(s.Substring(0, 2), out h) || !int.TryParse(s.Substring(2), out m)) return int.MinValue; }
			else return int.MinValue;
			if (h > 23 || m > 59) return int.MinValue;
			int off = (h * 60 + m) * 60000;
			return id[3] == '-' ? -off : off;
		}

		private sealed class Zone : TimeZone
		{
			private string id;
			private readonly TimeZoneInfo info;
			private int raw;

			internal Zone(string id, int raw) { this.id = id; this.raw = raw; }

			internal Zone(string id, TimeZoneInfo info)
			{
				this.id = id;
				this.info = info;
				this.raw = (int)info.BaseUtcOffset.TotalMilliseconds;
			}

			public override string getID() { return id; }
			public override void setID(string id) { if (id == null) throw new java.lang.NullPointerException(); this.id = id; }
			public override int getRawOffset() { return raw; }
			public override void setRawOffset(int offsetMillis) { raw = offsetMillis; }

			private static global::System.DateTimeOffset instant(long date)
			{
				const long min = -62135596800000L, max = 253402300799999L;
				return global::System.DateTimeOffset.FromUnixTimeMilliseconds(date < min ? min : date > max ? max : date);
			}

			public override int getOffset(long date)
			{
				if (info == null) return raw;
				global::System.DateTimeOffset t = instant(date);
				return raw + (info.IsDaylightSavingTime(t) ? (int)(info.GetUtcOffset(t) - info.BaseUtcOffset).TotalMilliseconds : 0);
			}

			public override bool inDaylightTime(Date date) { return info != null && info.IsDaylightSavingTime(instant(date.getTime())); }

			public override bool useDaylightTime() { return info != null && info.SupportsDaylightSavingTime; }
		}
	}
}
