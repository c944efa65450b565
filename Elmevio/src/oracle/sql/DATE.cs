/*
 * Holds a date and time as seven bytes and converts it to and from the JDBC Date, Time and
 * Timestamp types and text. The conversions are done here in plain arithmetic: byte 0 is the year
 * divided by 100 plus 100, byte 1 the year modulo 100 plus 100, byte 2 the month counted from 1,
 * byte 3 the day, and bytes 4 to 6 the hour, minute and second, each plus 1. The overloads that
 * take a Calendar read or build the fields in that calendar's time zone, and the others use a
 * default calendar. Date arithmetic, rounding, parsing and formatting are passed to the shared
 * date library from _getLdxLib.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.sql;
using java.util;
using System.Runtime.CompilerServices;
using Date = java.sql.Date;

namespace oracle.sql
{
	public partial class DATE : Datum
	{
		public const int BDA = 1;

		public const int BDAL = 2;

		public const int BMO = 4;

		public const int BMOL = 8;

		public const int BYR = 16;

		public const int BYRL = 32;

		public const int BHR = 64;

		public const int BHRL = 128;

		public const int BMN = 256;

		public const int BMNL = 512;

		public const int BSC = 1024;

		public const int BSCL = 2048;

		public const int MSD = 4096;

		public const int YR0 = 8192;

		public const int BDT = 32768;

		public const int HRZER0 = 65536;

		public const int MIZERO = 131072;

		public const int SEZERO = 262144;

		private const sbyte LDXTCE = 0;

		private const sbyte LDXTYE = 1;

		private const sbyte LDXTMO = 2;

		private const sbyte LDXTDA = 3;

		private const sbyte LDXTHO = 4;

		private const sbyte LDXTMI = 5;

		private const sbyte LDXTSE = 6;

		/// <summary>
		/// Shared by every instance and filled lazily by _getLdxLib; nothing here guards two first
		/// calls made at the same time.
		/// </summary>
		private static LdxLib _sldxlib;

		/// <summary>
		/// The date library, created on first use. LdxLibServer is the only one the driver has:
		/// it needs the database's own runtime, so the date arithmetic and formatting that go
		/// through it fail with UnsatisfiedLinkError here.
		/// </summary>
		private static LdxLib _getLdxLib()
		{
			if (_sldxlib == null)
			{
				_sldxlib = new LdxLibServer();
			}
			return _sldxlib;
		}

		/// <summary>
		/// Starts from the fixed seven bytes built by _initDate, not from the clock; getCurrentDate
		/// is the way to get the current date.
		/// </summary>
		public DATE() : base(DATE._initDate())
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public DATE(object value)
		{
			// The runtime type picks the conversion. Null and any other type, a plain
			// java.util.Date included, fail with "Initialization failed".
			if (value is Date)
			{
				this.setShareBytes(DATE.toBytes((Date)value));
			}
			else if (value is Time)
			{
				this.setShareBytes(DATE.toBytes((Time)value));
			}
			else if (value is Timestamp)
			{
				this.setShareBytes(DATE.toBytes((Timestamp)value));
			}
			else if (value is string)
			{
				this.setShareBytes(DATE.toBytes((string)value));
			}
			else
			{
				SQLException exception = new SQLException("Initialization failed");
				throw exception;
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public DATE(object value, Calendar calendar)
		{
			// Same dispatch as the one-argument form, but each conversion reads its fields in the
			// calendar's time zone; the calendar is cleared and reused, so its earlier state is
			// lost.
			if (value is Date)
			{
				this.setShareBytes(DATE.toBytes((Date)value, calendar));
			}
			else if (value is Time)
			{
				this.setShareBytes(DATE.toBytes((Time)value, calendar));
			}
			else if (value is Timestamp)
			{
				this.setShareBytes(DATE.toBytes((Timestamp)value, calendar));
			}
			else if (value is string)
			{
				this.setShareBytes(DATE.toBytes((string)value, calendar));
			}
			else
			{
				SQLException exception = new SQLException("Initialization failed");
				throw exception;
			}
		}

		public DATE(string value) : base(DATE.toBytes(value))
		{
		}

		public DATE(string value, Calendar calendar) : base(DATE.toBytes(value, calendar))
		{
		}

		public DATE(Date value) : base(DATE.toBytes(value))
		{
		}

		public DATE(Date value, Calendar calendar) : base(DATE.toBytes(value, calendar))
		{
		}

		public DATE(Time value) : base(DATE.toBytes(value))
		{
		}

		public DATE(Time value, Calendar calendar) : base(DATE.toBytes(value, calendar))
		{
		}

		public DATE(Timestamp value) : base(DATE.toBytes(value))
		{
		}

		public DATE(Timestamp value, Calendar calendar) : base(DATE.toBytes(value, calendar))
		{
		}

		/// <summary>
		/// The array is kept as given and its length is not checked, but every converter below
		/// reads all seven bytes.
		/// </summary>
		public DATE(sbyte[] bytes) : base(bytes)
		{
		}

		private static sbyte[] _initDate()
		{
			sbyte[] array = new sbyte[7];
			array[0] = 119;
			array[1] = -86;
			array[2] = 1;
			array[3] = 1;
			array[4] = 1;
			array[5] = 1;
			array[6] = 1;
			return array;
		}

		private static void _printBytes(sbyte[] bytes)
		{
			java.lang.System.@out.println(DATE.toString(bytes));
		}

		/// <summary>
		/// Like the other library calls below, this sends the stored bytes to the date library and
		/// wraps the returned array in a new DATE instead of changing this one.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DATE addJulianDays(int julianDays, int seconds)
		{
			DATE result = new DATE(DATE._getLdxLib().ldxads(this.shareBytes(), julianDays, seconds));
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DATE addMonths(int months)
		{
			DATE result = new DATE(DATE._getLdxLib().ldxadm(this.shareBytes(), months));
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static int checkValidity(sbyte[] date)
		{
			return DATE._getLdxLib().ldxchk(date);
		}

		/// <summary>
		/// The bytes run from the most significant field (century) to the least (second), so
		/// comparing them byte by byte follows the calendar order; a null other fails on
		/// other.shareBytes().
		/// </summary>
		public virtual int compareTo(DATE other)
		{
			return Datum.compareBytes(this.shareBytes(), other.shareBytes());
		}

		public override Date dateValue()
		{
			return DATE.toDate(this.getBytes());
		}

		public virtual Date dateValue(Calendar calendar)
		{
			return DATE.toDate(this.getBytes(), calendar);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void diffInJulianDays(DATE other, int[] julianDays, int[] seconds)
		{
			DATE._getLdxLib().ldxsub(this.shareBytes(), other.shareBytes(), julianDays, seconds);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual NUMBER diffInMonths(DATE other)
		{
			NUMBER result = new NUMBER(DATE._getLdxLib().ldxsbm(this.shareBytes(), other.shareBytes()));
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static DATE fromJulianDays(int julianDay, int seconds)
		{
			DATE result = new DATE(DATE._getLdxLib().ldxdfd(julianDay, seconds));
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static DATE fromText(string text, string format, string language)
		{
			DATE result = new DATE(DATE._getLdxLib().ldxstd(text, format, language));
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static DATE getCurrentDate()
		{
			DATE result = new DATE(DATE._getLdxLib().ldxgdt());
			return result;
		}

		/// <summary>
		/// Only these four exact class names match; a subclass or any other name gives false.
		/// </summary>
		public override bool isConvertibleTo(java.lang.Class type)
		{
			return StringImpl.compareTo(type.getName(), "java.sql.Date") == 0 || StringImpl.compareTo(type.getName(), "java.sql.Time") == 0 || StringImpl.compareTo(type.getName(), "java.sql.Timestamp") == 0 || StringImpl.compareTo(type.getName(), "java.lang.String") == 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DATE lastDayOfMonth()
		{
			DATE result = new DATE(DATE._getLdxLib().ldxldd(this.shareBytes()));
			return result;
		}

		/// <summary>
		/// The element type is Timestamp to match toJdbc. A negative length throws, and a length of
		/// zero gives an empty array.
		/// </summary>
		public override object makeJdbcArray(int arrayLength)
		{
			if (arrayLength <= -1)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			return new Timestamp[arrayLength];
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void numberToJulianDays(NUMBER number, int[] julianDays, int[] seconds)
		{
			DATE._getLdxLib().ldxftd(number.toBytes(), julianDays, seconds);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static sbyte[] parseFormat(string format, string language)
		{
			return DATE._getLdxLib().ldxsto(format, language);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DATE round(string format)
		{
			DATE result = new DATE(DATE._getLdxLib().ldxrnd(this.shareBytes(), format));
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DATE setDayOfWeek(int dayOfWeek)
		{
			DATE result = new DATE(DATE._getLdxLib().ldxnxd(this.shareBytes(), dayOfWeek));
			return result;
		}

		public override string stringValue()
		{
			return DATE.toString(this.getBytes());
		}

		public override Time timeValue()
		{
			return DATE.toTime(this.getBytes());
		}

		public virtual Time timeValue(Calendar calendar)
		{
			return DATE.toTime(this.getBytes(), calendar);
		}

		public override Timestamp timestampValue()
		{
			return DATE.toTimestamp(this.getBytes());
		}

		public virtual Timestamp timestampValue(Calendar calendar)
		{
			return DATE.toTimestamp(this.getBytes(), calendar);
		}

		public virtual sbyte[] toBytes()
		{
			return this.getBytes();
		}

		/// <summary>
		/// The text is parsed by Timestamp.valueOf, so it must be in the JDBC timestamp form; any
		/// fractional seconds are then dropped, because the layout has no byte for them.
		/// </summary>
		public static sbyte[] toBytes(string value)
		{
			return DATE.toBytes(Timestamp.valueOf(value));
		}

		public static sbyte[] toBytes(string value, Calendar calendar)
		{
			return DATE.toBytes(Timestamp.valueOf(value), calendar);
		}

		public static sbyte[] toBytes(Date value)
		{
			// A null value gives null instead of an exception.
			if (value == null)
			{
				return null;
			}
			sbyte[] array = new sbyte[7];
			Calendar instance = Calendar.getInstance();
			instance.setTime(value);
			// Java calendars count the years before year 1 as era 0 with a positive year, so 1 BC
			// becomes 0 and 2 BC becomes -1. C# division truncates toward zero, so a year of -1 is
			// stored as 100 and 99.
			int year = instance.get(1);
			if (instance.get(0) == 0)
			{
				year = -(year - 1);
			}
			// For example, the year 1999 gives 19 + 100 = 119 and 99 + 100 = 199, which the cast
			// stores as -57.
			array[0] = (sbyte)(year / 100 + 100);
			array[1] = (sbyte)(year % 100 + 100);
			// Calendar months count from 0, so one is added; the day of the month is stored
			// unchanged.
			array[2] = (sbyte)(instance.get(2) + 1);
			array[3] = (sbyte)instance.get(5);
			// Only the date is taken from the value: hour, minute and second are stored as 0 plus
			// the offset of 1.
			array[4] = 1;
			array[5] = 1;
			array[6] = 1;
			return array;
		}

		public static sbyte[] toBytes(Date value, Calendar calendar)
		{
			if (value == null)
			{
				return null;
			}
			if (calendar == null)
			{
				calendar = Calendar.getInstance();
			}
			// clear() runs before setTime so that no earlier field of the caller's calendar
			// survives; the fields are then computed in that calendar's own zone.
			calendar.clear();
			calendar.setTime(value);
			sbyte[] array = new sbyte[7];
			int year = calendar.get(1);
			if (calendar.get(0) == 0)
			{
				year = -(year - 1);
			}
			array[0] = (sbyte)(year / 100 + 100);
			array[1] = (sbyte)(year % 100 + 100);
			array[2] = (sbyte)(calendar.get(2) + 1);
			array[3] = (sbyte)calendar.get(5);
			array[4] = 1;
			array[5] = 1;
			array[6] = 1;
			return array;
		}

		public static sbyte[] toBytes(Time value)
		{
			if (value == null)
			{
				return null;
			}
			sbyte[] array = new sbyte[7];
			Calendar instance = Calendar.getInstance();
			instance.setTime(value);
			// A Time carries no date here, so the century, year, month and day bytes are fixed
			// constants, and only the time of day comes from the value.
			array[0] = 119;
			array[1] = 100;
			array[2] = 1;
			array[3] = 1;
			array[4] = (sbyte)(instance.get(11) + 1);
			array[5] = (sbyte)(instance.get(12) + 1);
			array[6] = (sbyte)(instance.get(13) + 1);
			return array;
		}

		public static sbyte[] toBytes(Time value, Calendar calendar)
		{
			if (value == null)
			{
				return null;
			}
			if (calendar == null)
			{
				calendar = Calendar.getInstance();
			}
			calendar.clear();
			calendar.setTime(value);
			sbyte[] array = new sbyte[7];
			array[0] = 119;
			array[1] = 100;
			array[2] = 1;
			array[3] = 1;
			array[4] = (sbyte)(calendar.get(11) + 1);
			array[5] = (sbyte)(calendar.get(12) + 1);
			array[6] = (sbyte)(calendar.get(13) + 1);
			return array;
		}

		/// <summary>
		/// Milliseconds have no byte and are dropped.
		/// </summary>
		public static sbyte[] toBytes(Timestamp value)
		{
			if (value == null)
			{
				return null;
			}
			sbyte[] array = new sbyte[7];
			Calendar instance = Calendar.getInstance();
			instance.setTime(value);
			int year = instance.get(1);
			if (instance.get(0) == 0)
			{
				year = -(year - 1);
			}
			array[0] = (sbyte)(year / 100 + 100);
			array[1] = (sbyte)(year % 100 + 100);
			array[2] = (sbyte)(instance.get(2) + 1);
			array[3] = (sbyte)instance.get(5);
			array[4] = (sbyte)(instance.get(11) + 1);
			array[5] = (sbyte)(instance.get(12) + 1);
			array[6] = (sbyte)(instance.get(13) + 1);
			return array;
		}

		public static sbyte[] toBytes(Timestamp value, Calendar calendar)
		{
			if (value == null)
			{
				return null;
			}
			if (calendar == null)
			{
				calendar = Calendar.getInstance();
			}
			calendar.clear();
			calendar.setTime(value);
			sbyte[] array = new sbyte[7];
			int year = calendar.get(1);
			if (calendar.get(0) == 0)
			{
				year = -(year - 1);
			}
			array[0] = (sbyte)(year / 100 + 100);
			array[1] = (sbyte)(year % 100 + 100);
			array[2] = (sbyte)(calendar.get(2) + 1);
			array[3] = (sbyte)calendar.get(5);
			array[4] = (sbyte)(calendar.get(11) + 1);
			array[5] = (sbyte)(calendar.get(12) + 1);
			array[6] = (sbyte)(calendar.get(13) + 1);
			return array;
		}

		/// <summary>
		/// Masking with 255 undoes the signed cast before the offsets of 100 are taken off. The
		/// deprecated Date constructor takes the year less 1900 and a month counted from 0, works
		/// in the default time zone, and the time bytes are ignored.
		/// </summary>
		public static Date toDate(sbyte[] bytes)
		{
			int[] array = new int[7];
			int i = 0;
			while (i < 7)
			{
				array[i] = bytes[i] & 255;
				i++;
			}
			int year = (array[0] - 100) * 100 + (array[1] - 100);
			return new Date(year - 1900, array[2] - 1, array[3]);
		}

		/// <summary>
		/// A synchronized static method locks the type, so the three calendar converters cannot
		/// interleave their changes to the process-wide default time zone, which is set to the
		/// calendar's zone while the value is built and then put back.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public static Date toDate(sbyte[] bytes, Calendar calendar)
		{
			int[] array = new int[7];
			TimeZone @default = TimeZone.getDefault();
			int i = 0;
			while (i < 7)
			{
				array[i] = bytes[i] & 255;
				i++;
			}
			int year = (array[0] - 100) * 100 + (array[1] - 100);
			if (calendar == null)
			{
				calendar = Calendar.getInstance();
			}
			TimeZone.setDefault(calendar.getTimeZone());
			calendar.clear();
			calendar.set(1, year);
			calendar.set(2, array[2] - 1);
			calendar.set(5, array[3]);
			// The time fields are zeroed so the result is midnight in the calendar's zone.
			calendar.set(11, 0);
			calendar.set(12, 0);
			calendar.set(13, 0);
			calendar.set(14, 0);
			Date date = new Date(calendar.getTime().getTime());
			Date result = date;
			TimeZone.setDefault(@default);
			return result;
		}

		/// <summary>
		/// A DATE maps to a Timestamp for JDBC so the time bytes are kept; dateValue would drop
		/// them.
		/// </summary>
		public override object toJdbc()
		{
			return this.timestampValue();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void toJulianDays(int[] julianDays, int[] seconds)
		{
			DATE._getLdxLib().ldxdtd(this.shareBytes(), julianDays, seconds);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual NUMBER toNumber()
		{
			NUMBER result = new NUMBER(DATE._getLdxLib().ldxdyf(this.shareBytes()));
			return result;
		}

		/// <summary>
		/// Writes month/day/year hour:minute:second without padding; for example, month 7, day 4 at
		/// 9:05:00 prints as 7/4/ then the year, then 9:5:0.
		/// </summary>
		public static string toString(sbyte[] bytes)
		{
			int[] array = new int[7];
			int i = 0;
			while (i < 7)
			{
				if (bytes[i] < 0)
				{
					// BMN equals 256, so adding it turns a negative signed byte back into 0..255,
					// the same result as the & 255 mask used in the other converters.
					array[i] = bytes[i] + DATE.BMN;
				}
				else
				{
					array[i] = bytes[i];
				}
				i++;
			}
			// The stored time bytes carry an offset of 1, which is taken off before printing.
			array[4] = array[4] - 1;
			array[5] = array[5] - 1;
			array[6] = array[6] - 1;
			int year = (array[0] - 100) * 100 + (array[1] - 100);
			return new java.lang.StringBuffer(StringImpl.valueOf(array[2])).append("/").append(array[3]).append("/").append(year).append(" ").append(array[4]).append(":").append(array[5]).append(":").append(array[6]).ToString();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string toText(string format, string language)
		{
			return DATE._getLdxLib().ldxdts(this.shareBytes(), format, language);
		}

		/// <summary>
		/// Takes a format already compiled by parseFormat instead of its text form.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string toText(sbyte[] format, string language)
		{
			return DATE._getLdxLib().ldxdts(this.shareBytes(), format, language);
		}

		/// <summary>
		/// Reads only bytes 4 to 6; the date bytes are not used.
		/// </summary>
		public static Time toTime(sbyte[] bytes)
		{
			int[] array = new int[7];
			int i = 0;
			while (i < 7)
			{
				array[i] = bytes[i] & 255;
				i++;
			}
			return new Time(array[4] - 1, array[5] - 1, array[6] - 1);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public static Time toTime(sbyte[] bytes, Calendar calendar)
		{
			int[] array = new int[7];
			TimeZone timeZone = TimeZone.getDefault();
			int i = 0;
			while (i < 7)
			{
				array[i] = bytes[i] & 255;
				i++;
			}
			if (calendar == null)
			{
				calendar = Calendar.getInstance();
			}
			TimeZone.setDefault(calendar.getTimeZone());
			calendar.clear();
			// The date part is fixed at 1 January 1970 in the calendar's zone, so the Time carries
			// only the time of day.
			calendar.set(1, 1970);
			calendar.set(2, 0);
			calendar.set(5, 1);
			calendar.set(11, array[4] - 1);
			calendar.set(12, array[5] - 1);
			calendar.set(13, array[6] - 1);
			calendar.set(14, 0);
			Time time = new Time(calendar.getTime().getTime());
			Time result = time;
			TimeZone.setDefault(timeZone);
			return result;
		}

		/// <summary>
		/// The nanosecond argument is always 0 because the layout stores whole seconds.
		/// </summary>
		public static Timestamp toTimestamp(sbyte[] bytes)
		{
			int[] array = new int[7];
			int i = 0;
			while (i < 7)
			{
				array[i] = bytes[i] & 255;
				i++;
			}
			int year = (array[0] - 100) * 100 + (array[1] - 100);
			return new Timestamp(year - 1900, array[2] - 1, array[3], array[4] - 1, array[5] - 1, array[6] - 1, 0);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public static Timestamp toTimestamp(sbyte[] bytes, Calendar calendar)
		{
			int[] array = new int[7];
			TimeZone @default = TimeZone.getDefault();
			int i = 0;
			while (i < 7)
			{
				array[i] = bytes[i] & 255;
				i++;
			}
			int year = (array[0] - 100) * 100 + (array[1] - 100);
			if (calendar == null)
			{
				calendar = Calendar.getInstance();
			}
			TimeZone.setDefault(calendar.getTimeZone());
			calendar.clear();
			calendar.set(1, year);
			calendar.set(2, array[2] - 1);
			calendar.set(5, array[3]);
			calendar.set(11, array[4] - 1);
			calendar.set(12, array[5] - 1);
			calendar.set(13, array[6] - 1);
			calendar.set(14, 0);
			Timestamp timestamp = new Timestamp(calendar.getTime().getTime());
			Timestamp result = timestamp;
			TimeZone.setDefault(@default);
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DATE truncate(string format)
		{
			DATE result = new DATE(DATE._getLdxLib().ldxtrn(this.shareBytes(), format));
			return result;
		}
	}
}
