/*
 * Converts timestamps between an encoded byte form and Java date, time, timestamp and string
 * values. The encoding stores century and year-of-century each plus 100, a one-based month, the
 * day, and hour, minute and second each plus one; when the fraction is nonzero, four big-endian
 * nanosecond bytes follow, giving 11 bytes instead of 7. The static toBytes overloads encode, and
 * the constructors pass the result to the Datum base. Decoding goes through a java.util.Calendar
 * in the default time zone, and toJdbc reaches toTimestamp through timestampValue. TimeZoneConvert
 * decodes the same way, moves the moment between zones and re-encodes it.
 */
using com.ms.vjsharp.cor;
using java.lang;
using java.math;
using java.sql;
using java.util;
using Date = java.sql.Date;

namespace oracle.sql
{
	public class TIMESTAMP : Datum
	{
		/// <summary>
		/// Century byte used when only a time of day is encoded; with DECADE_DEFAULT the date part
		/// decodes as (119-100)*100+(100-100) = 1900.
		/// </summary>
		private static int CENTURY_DEFAULT;

		private static int DECADE_DEFAULT;

		private static int MONTH_DEFAULT;

		private static int DAY_DEFAULT;

		/// <summary>
		/// Year-of-century byte for a new instance; with CENTURY_DEFAULT the year decodes as
		/// 1900+(101-100) = 1901.
		/// </summary>
		private static int DECADE_INIT;

		private static int JAVA_YEAR;

		private static int JAVA_MONTH;

		private static int JAVA_DATE;

		/// <summary>
		/// Length with nanoseconds, seven date-time bytes plus four; decoders take the fractional
		/// path only when the length equals this exactly.
		/// </summary>
		private static int SIZE_TIMESTAMP;
	
		/// <summary>
		/// Length without nanoseconds, and also the size of the decode buffer for any length other
		/// than SIZE_TIMESTAMP.
		/// </summary>
		private static int SIZE_TIMESTAMP_NOFRAC;
	
		private static int SIZE_DATE;

		/// <summary>
		/// The class initializer was lost. The values are those of TIMESTAMPLTZ, which stores the
		/// same seven date bytes and four nanosecond bytes under the same names.
		/// </summary>
		static TIMESTAMP()
		{
			CENTURY_DEFAULT = 119;
			DECADE_DEFAULT = 100;
			MONTH_DEFAULT = 1;
			DAY_DEFAULT = 1;
			DECADE_INIT = 101;
			JAVA_YEAR = 1900;
			JAVA_MONTH = 1;
			JAVA_DATE = 1;
			SIZE_TIMESTAMP = 11;
			SIZE_TIMESTAMP_NOFRAC = 7;
			SIZE_DATE = 7;
		}

		/// <summary>
		/// Starts at 1901-01-01 00:00:00 with a zero fraction; see initTimestamp.
		/// </summary>
		public TIMESTAMP() : base(initTimestamp())
		{
		}

		/// <summary>
		/// Parses through Timestamp.valueOf, so the text must follow the JDBC yyyy-mm-dd
		/// hh:mm:ss[.fffffffff] form or IllegalArgumentException is thrown.
		/// </summary>
		public TIMESTAMP(string param0) : base(toBytes(param0))
		{
		}

		/// <summary>
		/// A null argument gives the base a null byte array, because toBytes returns null for it.
		/// </summary>
		public TIMESTAMP(Date param0) : base(toBytes(param0))
		{
		}

		public TIMESTAMP(Time param0) : base(toBytes(param0))
		{
		}

		public TIMESTAMP(Timestamp param0) : base(toBytes(param0))
		{
		}

		public TIMESTAMP(DATE param0) : base(toBytes(param0))
		{
		}

		/// <summary>
		/// Bytes go to the base unchanged; every decoder here expects 7 or 11 of them.
		/// </summary>
		public TIMESTAMP(sbyte[] param0) : base(param0)
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static TIMESTAMP TimeZoneConvert(Connection param0, TIMESTAMP param1, TimeZone param2, TimeZone param3)
		{
			sbyte[] bytes = param1.getBytes();
			int length = bytes.Length;
			int[] values;

			if (length == oracle.sql.TIMESTAMP.SIZE_TIMESTAMP)
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			else
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			int index;
			// Masking with 255 widens each signed byte back to 0..255, e.g. sbyte -51 becomes 205.
			for (index = 0; index < length; index = 1 + index)
			{
				values[index] = (int)(bytes[index] & 255);
			}
			// The process-wide default zone is saved because it is replaced by the source zone
			// below and must be restored in the finally block, even if the adjustment throws.
			TimeZone timeZone = TimeZone.getDefault();
			// Example: bytes 120 and 124 give (120-100)*100+(124-100) = 2024.
			int year = (values[0] - 100) * 100 + (values[1] - 100);
			Calendar instance = Calendar.getInstance(param2);
			Calendar instance2 = Calendar.getInstance(param3);
			TimeZone.setDefault(instance.getTimeZone());
			// Fields 1, 2, 5, 11, 12, 13 and 14 are YEAR, MONTH (zero-based, hence -1),
			// DAY_OF_MONTH, HOUR_OF_DAY, MINUTE, SECOND and MILLISECOND; the time bytes carry a
			// plus-one offset.
			instance.@set(1, year);
			instance.@set(2, values[2] - 1);
			instance.@set(5, values[3]);
			instance.@set(11, values[4] - 1);
			instance.@set(12, values[5] - 1);
			instance.@set(13, values[6] - 1);
			instance.@set(14, 0);
			long time;
			try
			{
				// The instant read from the target calendar after TIMESTAMPLTZ.TimeZoneAdjust
				// returns becomes the result.
				TIMESTAMPLTZ.TimeZoneAdjust(param0, instance, instance2);
				time = instance2.getTime().getTime();
			}
			finally
			{
				TimeZone.setDefault(timeZone);
			}
			Timestamp timestamp = new Timestamp(time);
			Timestamp timestamp2 = timestamp;
			int nanos = 0;
			// The calendar's millisecond was set to zero, so setNanos supplies the whole fraction;
			// 7-byte input gets zero.
			if (length == oracle.sql.TIMESTAMP.SIZE_TIMESTAMP)
			{
				nanos = values[7] << 24;
				nanos |= values[8] << 16;
				nanos |= values[9] << 8;
				nanos |= values[10] & 255;
				timestamp2.setNanos(nanos);
			}
			else
			{
				timestamp2.setNanos(0);
			}
			// Re-encodes through toBytes(Timestamp) with the default zone already restored, so the
			// result has 11 bytes only when the fraction is nonzero.
			TIMESTAMP result = new TIMESTAMP(timestamp2);
			return result;
		}

		/// <summary>
		/// Allocates 11 bytes but fills only seven, so the nanosecond bytes stay zero; the time
		/// bytes of 1 decode to 00:00:00.
		/// </summary>
		private static sbyte[] initTimestamp()
		{
			int num = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP;
			if (num <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] bytes = new sbyte[num];
			bytes[0] = (sbyte)oracle.sql.TIMESTAMP.CENTURY_DEFAULT;
			bytes[1] = (sbyte)oracle.sql.TIMESTAMP.DECADE_INIT;
			bytes[2] = (sbyte)oracle.sql.TIMESTAMP.MONTH_DEFAULT;
			bytes[3] = (sbyte)oracle.sql.TIMESTAMP.DAY_DEFAULT;
			bytes[4] = (sbyte)1;
			bytes[5] = (sbyte)1;
			bytes[6] = (sbyte)1;
			return bytes;
		}

		public override bool isConvertibleTo(Class param0)
		{
			bool result = false;
			// Class names must match exactly; any other class, subclasses included, gives false.
			if (com.ms.vjsharp.lang.StringImpl.compareTo(param0.getName(), "java.sql.Date") == 0 || com.ms.vjsharp.lang.StringImpl.compareTo(param0.getName(), "java.sql.Time") == 0 || com.ms.vjsharp.lang.StringImpl.compareTo(param0.getName(), "java.sql.Timestamp") == 0 || com.ms.vjsharp.lang.StringImpl.compareTo(param0.getName(), "java.lang.String") == 0)
			{
				result = true;
			}
			return result;
		}

		public override object makeJdbcArray(int param0)
		{
			int num = param0;
			// A negative length throws NegativeArraySizeException; the new array's elements start
			// null.
			if (param0 <= -1)
			{
				throw new NegativeArraySizeException();
			}
			Timestamp[] array = new Timestamp[num];
			return array;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Timestamp timestampValue()
		{
			// Decodes the stored bytes on every call; no Timestamp is kept.
			return toTimestamp(getBytes());
		}

		public virtual sbyte[] toBytes()
		{
			return getBytes();
		}

		// Converts a string to an Oracle internal timestamp reference.
		public static sbyte[] toBytes(string value)
		{
			return toBytes(Timestamp.valueOf(value));
		}

		// Converts a Java date to an Oracle internal timestamp reference.
		public static sbyte[] toBytes(Date value)
		{
			// Always 7 bytes: only year, month and day come from the default-zone calendar, and
			// the time bytes of 1 stand for midnight.
			if (value == null)
			{
				return null;
			}
			int num = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
			if (num <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] bytes = new sbyte[num];
			Calendar instance = Calendar.getInstance();
			instance.setTime(value);
			// Example: year 2024 gives 2024/100+100 = 120 and 2024%100+100 = 124; MONTH is
			// zero-based, so March (2) is stored as 3.
			bytes[0] = (sbyte)(instance.@get(1) / 100 + 100);
			bytes[1] = (sbyte)(instance.@get(1) % 100 + 100);
			bytes[2] = (sbyte)(instance.@get(2) + 1);
			bytes[3] = (sbyte)instance.@get(5);
			bytes[4] = (sbyte)1;
			bytes[5] = (sbyte)1;
			bytes[6] = (sbyte)1;
			return bytes;
		}

		// Converts a Java time to an Oracle internal timestamp reference.
		public static sbyte[] toBytes(Time value)
		{
			if (value == null)
			{
				return null;
			}
			int num = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
			if (num <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] bytes = new sbyte[num];
			Calendar instance = Calendar.getInstance();
			instance.setTime(value);
			// The date part is fixed at 1900-01-01 by the defaults, so only the time of day
			// carries information.
			bytes[0] = (sbyte)oracle.sql.TIMESTAMP.CENTURY_DEFAULT;
			bytes[1] = (sbyte)oracle.sql.TIMESTAMP.DECADE_DEFAULT;
			bytes[2] = (sbyte)oracle.sql.TIMESTAMP.MONTH_DEFAULT;
			bytes[3] = (sbyte)oracle.sql.TIMESTAMP.DAY_DEFAULT;
			// Each part is stored plus one, so 14:07:09 becomes 15, 8, 10.
			bytes[4] = (sbyte)(instance.@get(11) + 1);
			bytes[5] = (sbyte)(instance.@get(12) + 1);
			bytes[6] = (sbyte)(instance.@get(13) + 1);
			return bytes;
		}

		// Converts a Java Timestamp to an Oracle internal timestamp reference.
		public static sbyte[] toBytes(Timestamp value)
		{
			if (value == null)
			{
				return null;
			}
			int nanos = value.getNanos();
			int i;
			sbyte[] bytes;
			// A zero fraction selects the 7-byte form, so a Timestamp that falls exactly on a
			// second encodes without nanosecond bytes.
			if (nanos == 0)
			{
				i = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
				if (i <= -1)
				{
					throw new NegativeArraySizeException();
				}
				bytes = new sbyte[i];
			}
			else
			{
				i = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP;
				if (i <= -1)
				{
					throw new NegativeArraySizeException();
				}
				bytes = new sbyte[i];
			}
			sbyte[] array = bytes;
			Calendar instance = Calendar.getInstance();
			instance.setTime(value);
			array[0] = (sbyte)(instance.@get(1) / 100 + 100);
			array[1] = (sbyte)(instance.@get(1) % 100 + 100);
			array[2] = (sbyte)(instance.@get(2) + 1);
			array[3] = (sbyte)instance.@get(5);
			array[4] = (sbyte)(instance.@get(11) + 1);
			array[5] = (sbyte)(instance.@get(12) + 1);
			array[6] = (sbyte)(instance.@get(13) + 1);
			if (nanos != 0)
			{
				// Big-endian split; e.g. 500000000 = 0x1DCD6500 gives 29, -51 (205), 101, 0.
				array[7] = (sbyte)(nanos >> 24);
				array[8] = (sbyte)(nanos >> 16 & 255);
				array[9] = (sbyte)(nanos >> 8 & 255);
				array[10] = (sbyte)(nanos & 255);
			}
			return array;
		}

		// Converts a DATE to an Oracle internal timestamp reference.
		public static sbyte[] toBytes(DATE param0)
		{
			if (param0 == null)
			{
				return null;
			}
			int num = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
			if (num <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] array = new sbyte[num];
			// Copies the DATE's first seven bytes, which use this same layout; a source shorter
			// than seven makes Array.Copy throw ArgumentException.
			System.Array.Copy(param0.getBytes(), 0, array, 0, 7);
			return array;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static DATE toDATE(sbyte[] param0)
		{
			int num = oracle.sql.TIMESTAMP.SIZE_DATE;
			if (num <= -1)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] array = new sbyte[num];
			// Keeps only the first seven bytes and drops any nanoseconds; param0 must hold at
			// least seven.
			System.Array.Copy(param0, 0, array, 0, oracle.sql.TIMESTAMP.SIZE_DATE);
			DATE result = new DATE(array);
			return result;
		}

		// Converts an Oracle internal timestamp reference to a Java date.
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static Date toDate(sbyte[] bytes)
		{
			int num = bytes.Length;
			int[] values;

			// Exactly 11 bytes get an 11-slot buffer. Any other length gets seven slots, so a
			// longer array throws IndexOutOfRangeException in the loop, and a shorter one leaves
			// the trailing fields at zero.
			if (num == oracle.sql.TIMESTAMP.SIZE_TIMESTAMP)
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			else
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			int index;
			for (index = 0; index < bytes.Length; index = 1 + index)
			{
				values[index] = (int)(bytes[index] & 255);
			}
			int year = (values[0] - 100) * 100 + (values[1] - 100);
			// The calendar starts at the current time in the default zone; year through
			// millisecond are overwritten, so none of that time survives.
			Calendar instance = Calendar.getInstance();
			instance.@set(1, year);
			instance.@set(2, values[2] - 1);
			instance.@set(5, values[3]);
			instance.@set(11, values[4] - 1);
			instance.@set(12, values[5] - 1);
			instance.@set(13, values[6] - 1);
			instance.@set(14, 0);
			long time = instance.getTime().getTime();
			// The Date keeps the decoded time of day in its millisecond value; nothing truncates
			// it to midnight.
			Date date = new Date(time);
			return date;
		}

		// Converts an Oracle internal timestamp reference to a JDBC object.
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override object toJdbc()
		{
			return timestampValue();
		}

		// Converts an Oracle internal timestamp reference to a string.
		public static string toString(sbyte[] bytes)
		{
			int nanos = 0;
			int length = bytes.Length;
			int[] values;

			if (length == oracle.sql.TIMESTAMP.SIZE_TIMESTAMP)
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			else
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			int i;
			for (i = 0; i < bytes.Length; i = 1 + i)
			{
				// Adding 256 to a negative byte is the same 0..255 widening that the other
				// decoders get by masking with 255.
				if (bytes[i] < 0)
				{
					values[i] = (int)bytes[i] + 256;
				}
				else
				{
					values[i] = (int)bytes[i];
				}
			}
			// Removes the plus-one offset from hour, minute and second; month and day are printed
			// as stored.
			values[4] = values[4] - 1;
			values[5] = values[5] - 1;
			values[6] = values[6] - 1;
			int year = (values[0] - 100) * 100 + (values[1] - 100);
			if (length == oracle.sql.TIMESTAMP.SIZE_TIMESTAMP)
			{
				nanos = (values[7] & 255) << 24;
				nanos |= (values[8] & 255) << 16;
				nanos |= (values[9] & 255) << 8;
				nanos |= values[10] & 255 & 255;
			}
			StringBuffer buffer = new StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf(year));
			return buffer.append("-").append(values[2]).append("-").append(values[3]).append(" ").append(values[4]).append(".").append(values[5]).append(".").append(values[6]).append(".").append(nanos).ToString();
		}

		// Converts an Oracle internal timestamp reference to a Java time.
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static Time toTime(sbyte[] bytes)
		{
			int num = bytes.Length;
			int[] values;

			if (num == oracle.sql.TIMESTAMP.SIZE_TIMESTAMP)
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			else
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			int index;
			for (index = 0; index < bytes.Length; index = 1 + index)
			{
				values[index] = (int)(bytes[index] & 255);
			}
			int year = (values[0] - 100) * 100 + (values[1] - 100);
			Calendar instance = Calendar.getInstance();
			instance.@set(1, year);
			instance.@set(2, values[2] - 1);
			instance.@set(5, values[3]);
			instance.@set(11, values[4] - 1);
			instance.@set(12, values[5] - 1);
			instance.@set(13, values[6] - 1);
			instance.@set(14, 0);
			long time = instance.getTime().getTime();
			// The Time keeps the full decoded date in its millisecond value, not only the time of
			// day.
			Time time2 = new Time(time);
			return time2;
		}

		// Converts an Oracle internal timestamp reference to a Java Timestamp.
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static Timestamp toTimestamp(sbyte[] bytes)
		{
			int num = bytes.Length;
			int[] values;

			if (num == oracle.sql.TIMESTAMP.SIZE_TIMESTAMP)
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			else
			{
				int size = oracle.sql.TIMESTAMP.SIZE_TIMESTAMP_NOFRAC;
				if (size <= -1)
				{
					throw new NegativeArraySizeException();
				}
				values = new int[size];
			}
			int index;
			for (index = 0; index < bytes.Length; index = 1 + index)
			{
				values[index] = (int)(bytes[index] & 255);
			}
			int year = (values[0] - 100) * 100 + (values[1] - 100);
			Calendar instance = Calendar.getInstance();
			instance.@set(1, year);
			instance.@set(2, values[2] - 1);
			instance.@set(5, values[3]);
			instance.@set(11, values[4] - 1);
			instance.@set(12, values[5] - 1);
			instance.@set(13, values[6] - 1);
			instance.@set(14, 0);
			long time = instance.getTime().getTime();
			Timestamp timestamp = new Timestamp(time);
			Timestamp timestamp2 = timestamp;
			// The millisecond was cleared, so setNanos alone sets the fraction; e.g. bytes 29,
			// 205, 101, 0 give 500000000, and 7-byte input gets 0.
			if (num == oracle.sql.TIMESTAMP.SIZE_TIMESTAMP)
			{
				int nanos = values[7] << 24;
				nanos |= values[8] << 16;
				nanos |= values[9] << 8;
				nanos |= values[10] & 255;
				timestamp2.setNanos(nanos);
			}
			else
			{
				timestamp2.setNanos(0);
			}
			return timestamp2;
		}
	}
}
