/*
 * Converts between Java date, time and timestamp values and a 7- or 11-byte timestamp encoding, in
 * both directions. Writing shifts the wall-clock fields from a source calendar to a target
 * calendar through TimeZoneAdjust. It then stores year, month, day, hour, minute and second as
 * offset bytes, and appends the nanoseconds big-endian when they are non-zero. Reading reverses
 * the layout into a calendar and shifts it the other way. Overloads taking the calendar right
 * after the connection, and readers without a calendar, query the database zone on every call; the
 * readers pair it with the session zone from getSessCalendar. Every path changes the process-wide
 * default TimeZone during the work and sets it again afterwards, and most are synchronized, which
 * for static methods locks on the type.
 */
using System;
using com.ms.vjsharp.cor;
using System.Runtime.CompilerServices;

namespace oracle.sql
{
    /// <summary>
    /// Holds the encoded bytes through Datum; the instance adds no state of its own, and every
    /// conversion is a static method that takes the connection it needs.
    /// </summary>
    public class TIMESTAMPLTZ : Datum
    {
        /// <summary>
        /// Full encoding length: seven date-time bytes followed by four nanosecond bytes, most
        /// significant first.
        /// </summary>
        private static int SIZE_TIMESTAMPLTZ = 11;
        /// <summary>
        /// Length used when there is no fraction to store; readers treat any length other than
        /// SIZE_TIMESTAMPLTZ as this form.
        /// </summary>
        private static int SIZE_TIMESTAMPLTZ_NOFRAC = 7;
        private static int SIZE_DATE = 7;
        /// <summary>
        /// Century and decade bytes carry their value plus 100, so CENTURY_DEFAULT with
        /// DECADE_DEFAULT decodes through getJavaYear to (119-100)*100 + (100-100) = 1900, the year
        /// the Time overloads give a time-only value.
        /// </summary>
        private static int CENTURY_DEFAULT = 119;
        private static int DECADE_DEFAULT = 100;
        private static int MONTH_DEFAULT = 1;
        private static int DAY_DEFAULT = 1;
        /// <summary>
        /// Read only by initTimestampltz; with CENTURY_DEFAULT it decodes to year (119-100)*100 +
        /// (101-100) = 1901.
        /// </summary>
        private static int DECADE_INIT = 101;
        /// <summary>
        /// Milliseconds per hour and per minute, used to split an offset in milliseconds into whole
        /// hours plus leftover minutes for Calendar.add.
        /// </summary>
        private static int HOUR_MILLISECOND = 3600000;
        private static int MINUTE_MILLISECOND = 60000;
        private static int JAVA_YEAR = 1900;
        private static int JAVA_MONTH = 1;
        private static int JAVA_DATE = 1;

        /// <summary>
        /// Encodes year 1901, month 1, day 1, hour 0, minute 0 and second 0, with zero nanoseconds;
        /// see initTimestampltz.
        /// </summary>
        public TIMESTAMPLTZ() : base(initTimestampltz())
        {
        }

        /// <summary>
        /// Parses the text with Timestamp.valueOf and stores it as read in the database zone. A
        /// fresh session calendar serves as the source zone, so no caller calendar is changed.
        /// </summary>
        [Obsolete,
        JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, string timestamp)
            : base(toBytes(connection, getSessCalendar(connection), java.sql.Timestamp.valueOf(timestamp)))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public TIMESTAMPLTZ(java.sql.Connection connection, string timestamp, java.util.Calendar calendar)
            : base(toBytes(connection, timestamp, calendar))
        {
        }

        /// <summary>
        /// Takes the date at midnight in a fresh session calendar and encodes it as read in the
        /// database zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.sql.Date date)
            : base(toBytes(connection, getSessCalendar(connection), date))
        {
        }

        /// <summary>
        /// Reads the date in the JVM default zone and shifts it into the zone of the given
        /// calendar, which receives the shifted fields.
        /// </summary>
        [Obsolete,
        JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.sql.Date date, java.util.Calendar calendar)
            : base(toBytes(connection, date, calendar))
        {
        }

        /// <summary>
        /// Places the time of day on day 1 of January 1900 in a fresh session calendar, then
        /// encodes it in the database zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.sql.Time time)
            : base(toBytes(connection, getSessCalendar(connection), time))
        {
        }

        /// <summary>
        /// Reads the time in the JVM default zone on day 1 of January 1900, then shifts it into the
        /// given calendar's zone.
        /// </summary>
        [Obsolete,
        JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.sql.Time time, java.util.Calendar calendar)
            : base(toBytes(connection, time, calendar))
        {
        }

        /// <summary>
        /// Keeps the timestamp's own date and time; nanoseconds decide between the 7- and 11-byte
        /// forms.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.sql.Timestamp timestamp)
            : base(toBytes(connection, getSessCalendar(connection), timestamp))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.sql.Timestamp timestamp, java.util.Calendar calendar)
            : base(toBytes(connection, timestamp, calendar))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.util.Calendar calendar, string timestamp)
            : base(toBytes(connection, getSessCalendar(connection), timestamp))
        {
        }

        /// <summary>
        /// The given calendar is the source zone and is overwritten by the conversion; the database
        /// zone is the target.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.util.Calendar calendar, java.sql.Date date)
            : base(toBytes(connection, calendar, date))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.util.Calendar calendar, java.sql.Time time)
            : base(toBytes(connection, calendar, time))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.util.Calendar calendar, java.sql.Timestamp timestamp)
            : base(toBytes(connection, calendar, timestamp))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, java.util.Calendar calendar, DATE date)
            : base(toBytes(connection, calendar, date))
        {
        }

        /// <summary>
        /// Reads the DATE's date and time in a fresh session calendar and encodes them in the
        /// database zone, with no nanoseconds.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(java.sql.Connection connection, DATE date)
            : base(toBytes(connection, getSessCalendar(connection), date))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public TIMESTAMPLTZ(java.sql.Connection connection, DATE date, java.util.Calendar calendar)
            : base(toBytes(connection, date, calendar))
        {
        }

        /// <summary>
        /// Wraps bytes already in this encoding; nothing here checks their length or content.
        /// </summary>
        public TIMESTAMPLTZ(sbyte[] bytes)
            : base(bytes)
        {
        }

        /// <summary>
        /// Moves the wall-clock reading of sourceCalendar into targetCalendar as seen in the
        /// target's zone. For different zone IDs it subtracts the source offset and then adds the
        /// target offset. For two "Custom" zones it adds the difference of their raw offsets. Both
        /// calendars change: the source is shifted in place, and the target receives year through
        /// millisecond. The process-wide default zone is left set to the target's zone, so each
        /// caller must set it again.
        /// </summary>
        [JavaFlags(8),
        JavaThrownExceptions("1;java/sql/SQLException;")]
        public static void TimeZoneAdjust(java.sql.Connection connection, java.util.Calendar sourceCalendar, java.util.Calendar targetCalendar)
        {
            string sourceId = sourceCalendar.getTimeZone().getID();
            string targetId = targetCalendar.getTimeZone().getID();

            // Equal IDs skip this shift and copy the fields unchanged, except for two "Custom"
            // zones, which the block further down shifts by their raw offsets.
            if (System.String.Equals(targetId, (object) sourceId) == false) {
                // The IDs already differ here, so they cannot both be "Custom", and this branch
                // runs whenever the outer one does.
                if (!System.String.Equals(targetId, (object) "Custom") ||
                    !System.String.Equals(sourceId, (object) "Custom")) {
                    OffsetDST offsetDST = new OffsetDST();

                    // getZoneOffset hands its result back through offsetDST; its return value is
                    // not used here.
                    getZoneOffset(connection, sourceCalendar, offsetDST);
                    int sourceOffset = offsetDST.getOFFSET();

                    // Example: an offset of 19800000 ms gives 19800000/3600000 = 5 hours and
                    // (19800000 % 3600000)/60000 = 30 minutes, so the reading moves back 5:30.
                    // Integer division truncates toward zero, so a negative offset moves it
                    // forward by the same split.
                    sourceCalendar.add(java.util.Calendar.HOUR_OF_DAY, -(sourceOffset / HOUR_MILLISECOND));
                    sourceCalendar.add(java.util.Calendar.MINUTE, -(sourceOffset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);

                    int targetOffset;
                    if (System.String.Equals(targetId, (object) "Custom")) {
                        // A "Custom" target uses its fixed raw offset, which excludes daylight
                        // saving.
                        targetOffset = targetCalendar.getTimeZone().getRawOffset();
                    } else {
                        // Any other target must map to a zone number; an unmapped ID ends the
                        // conversion with SQLException before the second shift, leaving
                        // sourceCalendar half adjusted.
                        int zoneId = ZONEIDMAP.getID(targetId);

                        if (zoneId == ZONEIDMAP.INV_ZONEID) {
                            java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");

                            throw exception;
                        }
                        // When checkID reports true, updateTable is called with the connection
                        // before the offset is read.
                        if (TIMEZONETAB.checkID(zoneId)) {
                            TIMEZONETAB.updateTable(connection, zoneId);
                        }
                        // getOffset receives the source calendar after its first shift, not the
                        // original reading.
                        targetOffset = TIMEZONETAB.getOffset(sourceCalendar, zoneId);
                    }
                    sourceCalendar.add(java.util.Calendar.HOUR_OF_DAY, targetOffset / HOUR_MILLISECOND);
                    sourceCalendar.add(java.util.Calendar.MINUTE, (targetOffset % HOUR_MILLISECOND) /
                                                                  MINUTE_MILLISECOND);
                }
            }

            // Two "Custom" zones arrive here with equal IDs, so only their raw offsets can differ.
            if (System.String.Equals(targetId, (object) "Custom") &&
                System.String.Equals(sourceId, (object) "Custom")) {
                int sourceRawOffset = sourceCalendar.getTimeZone().getRawOffset();
                int targetRawOffset = targetCalendar.getTimeZone().getRawOffset();

                // The net effect is targetRawOffset - sourceRawOffset. Example: source 7200000 and
                // target -10800000 give a magnitude of 18000000, negated because the source is
                // larger, so the reading moves back 5 hours. Equal offsets leave 0 and no shift.
                int difference = 0;
                if (sourceRawOffset != targetRawOffset) {
                    difference = sourceRawOffset - targetRawOffset;
                    difference = (difference <= 0) ? -difference : difference;
                }
                if (sourceRawOffset > targetRawOffset) {
                    difference = -difference;
                }
                sourceCalendar.add(java.util.Calendar.HOUR_OF_DAY, difference / HOUR_MILLISECOND);

                sourceCalendar.add(java.util.Calendar.MINUTE, (difference % HOUR_MILLISECOND) /
                                                              MINUTE_MILLISECOND);
            }

            // The shifted fields are read in the source calendar's own zone; setting them on the
            // target below reproduces the same wall-clock reading there.
            int year = sourceCalendar.get(java.util.Calendar.YEAR);
            int month = sourceCalendar.get(java.util.Calendar.MONTH);
            int day = sourceCalendar.get(java.util.Calendar.DAY_OF_MONTH);
            int hour = sourceCalendar.get(java.util.Calendar.HOUR_OF_DAY);
            int minute = sourceCalendar.get(java.util.Calendar.MINUTE);
            int second = sourceCalendar.get(java.util.Calendar.SECOND);
            int millisecond = sourceCalendar.get(java.util.Calendar.MILLISECOND);

            // Changes the default zone for the whole process; the conversions in this class set it
            // again once they finish.
            java.util.TimeZone.setDefault(targetCalendar.getTimeZone());
            targetCalendar.set(java.util.Calendar.YEAR, year);
            targetCalendar.set(java.util.Calendar.MONTH, month);
            targetCalendar.set(java.util.Calendar.DAY_OF_MONTH, day);
            targetCalendar.set(java.util.Calendar.HOUR_OF_DAY, hour);
            targetCalendar.set(java.util.Calendar.MINUTE, minute);
            targetCalendar.set(java.util.Calendar.SECOND, second);
            targetCalendar.set(java.util.Calendar.MILLISECOND, millisecond);
        }

        /// <summary>
        /// Builds a GregorianCalendar from the database zone text. Text with a leading sign becomes
        /// "GMT" + text, so "-07:00" gives "GMT-07:00". Any other text gets "GMT+", so "05:30"
        /// gives "GMT+05:30". An empty string fails at the first-character read, and
        /// TimeZone.getTimeZone returns the GMT zone for an ID it cannot parse.
        /// </summary>
        private static java.util.Calendar getDbTzCalendar(string dbTimeZone) {
            int sign = dbTimeZone[0];
            string zoneId;
            if ((sign == '+') || (sign == '-')) {
                java.lang.StringBuffer buffer = new java.lang.StringBuffer("GMT");

                zoneId = buffer.append(dbTimeZone).ToString();
            } else {
                java.lang.StringBuffer buffer = new java.lang.StringBuffer("GMT+");

                zoneId = buffer.append(dbTimeZone).ToString();
            }
            java.util.TimeZone zone = java.util.TimeZone.getTimeZone(zoneId);

            java.util.Calendar calendar = new java.util.GregorianCalendar(zone);

            return calendar;
        }

        /// <summary>
        /// Reverses the year encoding, where both bytes carry 100 extra. Example: bytes 120 and 123
        /// give (120-100)*100 + (123-100) = 2023.
        /// </summary>
        private static int getJavaYear(int century, int decade) {
            return (century - 100) * 100 +
                (decade - 100);
        }

        /// <summary>
        /// Returns a calendar for the session zone reported by the connection, or the default
        /// calendar when none is set. A connection that is not an OracleConnection makes the cast
        /// throw.
        /// </summary>
        private static java.util.Calendar getSessCalendar(java.sql.Connection connection) {
            string sessionTimeZone = ((oracle.jdbc.OracleConnection) connection).getSessionTimeZone();
            java.util.TimeZone tz;
            java.util.Calendar retVal;
            if (sessionTimeZone == null) retVal = java.util.Calendar.getInstance();
            else {
                tz = java.util.TimeZone.getDefault();
                // setID only renames the zone object and leaves its offset rules as they were.
                // TimeZoneAdjust and getZoneOffset look zones up by ID, so the new name is what
                // they act on.
                tz.setID(sessionTimeZone);

                retVal = java.util.Calendar.getInstance(tz);
            }
            return retVal;
        }

        /// <summary>
        /// Finds the offset of calendar's zone for TimeZoneAdjust and delivers it through
        /// offsetDST. When the ID check against "Custom" matches, the raw offset is stored directly
        /// and 0 is returned. Otherwise the ID is mapped to a zone number, an unmapped one raises
        /// SQLException, and getLocalOffset fills offsetDST; its result is narrowed to sbyte for
        /// the return value.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private static sbyte getZoneOffset(java.sql.Connection connection, java.util.Calendar calendar, OffsetDST offsetDST)
        {
            int offset = 0;
            if ((object) calendar.getTimeZone().getID() == (object) "Custom") {
                offsetDST.setOFFSET(calendar.getTimeZone().getRawOffset());
            } else {
                string zoneName = calendar.getTimeZone().getID();

                int currentZoneID = ZONEIDMAP.getID(zoneName);

                if (currentZoneID == ZONEIDMAP.INV_ZONEID)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");

                    throw exception;
                }
                // When checkID reports true, the table is refreshed through the connection before
                // the lookup.
                if (TIMEZONETAB.checkID(currentZoneID)) {
                    TIMEZONETAB.updateTable(connection,
                            currentZoneID);
                }

                offset = TIMEZONETAB.getLocalOffset(calendar,
                                                    currentZoneID, offsetDST);
            }

            return (sbyte) offset;
        }

        /// <summary>
        /// Allocates eleven bytes: century 119 and decade 101 decode to year 1901, and month and
        /// day are 1. Hour, minute and second bytes of 1 decode to 0 once the added one is removed.
        /// The nanosecond bytes stay 0, so readers see no fraction.
        /// </summary>
        private static sbyte[] initTimestampltz() {
            sbyte[] bytes = new sbyte[SIZE_TIMESTAMPLTZ];

            bytes[0] = (sbyte) CENTURY_DEFAULT;
            bytes[1] = (sbyte) DECADE_INIT;
            bytes[2] = (sbyte) MONTH_DEFAULT;
            bytes[3] = (sbyte) DAY_DEFAULT;
            bytes[4] = (sbyte) (1);
            bytes[5] = (sbyte) (1);
            bytes[6] = (sbyte) (1);

            return bytes;
        }

        /// <summary>
        /// Matches exact class names only; any other name, including a subclass name, gives false.
        /// </summary>
        public override bool isConvertibleTo(java.lang.Class type) {
            if ((System.String.CompareOrdinal(type.getName(), "java.sql.Date") == 0) ||
                (System.String.CompareOrdinal(type.getName(), "java.sql.Time") == 0) ||
                (System.String.CompareOrdinal(type.getName(), "java.sql.Timestamp") == 0) ||
                (System.String.CompareOrdinal(type.getName(), "java.lang.String") == 0))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns an array of null Timestamp slots. Length 0 gives an empty array, and any
        /// negative length throws NegativeArraySizeException before allocation.
        /// </summary>
        public override object makeJdbcArray(int length) {
            if (length <= -1) {
                throw new java.lang.NegativeArraySizeException();
            }
            java.sql.Timestamp[] array = new java.sql.Timestamp[length];

            return array;
        }

        /// <summary>
        /// Uses the calendar-last toTimestamp, so the stored bytes are read in calendar's zone and
        /// shifted into the JVM default zone; calendar itself is modified.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Timestamp timestampValue(java.sql.Connection connection, java.util.Calendar calendar)
        {
            return toTimestamp(connection, this.getBytes(), calendar);
        }

        public virtual sbyte[] toBytes()
        {
            return this.getBytes();
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection connection, string timestamp, java.util.Calendar calendar)
        {
            return toBytes(connection, java.sql.Timestamp.valueOf(timestamp), calendar);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public static sbyte[] toBytes(java.sql.Connection connection, java.sql.Date date, java.util.Calendar calendar)
        {
            if (date == null) {
                return null;
            }

            sbyte[] bytes = new sbyte[SIZE_TIMESTAMPLTZ_NOFRAC];

            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            localCalendar.setTime((java.util.Date) date);

            // Milliseconds stay as the Date had them; no byte is written for them, so they never
            // reach the output.
            localCalendar.set(java.util.Calendar.HOUR_OF_DAY, 0);
            localCalendar.set(java.util.Calendar.MINUTE, 0);
            localCalendar.set(java.util.Calendar.SECOND, 0);

            // After this call the process default is calendar's zone, not the one localCalendar
            // was built with.
            TimeZoneAdjust(connection, localCalendar, calendar);

            // Example: year 2023, MONTH 2, day 15, hour 14, minute 5, second 9 give 120, 123, 3,
            // 15, 15, 6, 10. The year splits into century and year-in-century plus 100, the month
            // becomes one-based, and hour, minute and second each rise by one.
            bytes[0] = (sbyte) (calendar.get(java.util.Calendar.YEAR) / 100 + 100);
            bytes[1] = (sbyte) (calendar.get(java.util.Calendar.YEAR) % 100 + 100);
            bytes[2] = (sbyte) (calendar.get(java.util.Calendar.MONTH) + 1);
            bytes[3] = (sbyte) calendar.get(java.util.Calendar.DAY_OF_MONTH);
            bytes[4] = (sbyte) (calendar.get(java.util.Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte) (calendar.get(java.util.Calendar.MINUTE) + 1);
            bytes[6] = (sbyte) (calendar.get(java.util.Calendar.SECOND) + 1);

            // localCalendar was built in the zone that was default before TimeZoneAdjust, so this
            // sets the process default back to it.
            java.util.TimeZone.setDefault(localCalendar.getTimeZone());

            return bytes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public static sbyte[] toBytes(java.sql.Connection connection, java.sql.Time time, java.util.Calendar calendar)
        {
            if (time == null) {
                return null;
            }

            sbyte[] bytes = new sbyte[SIZE_TIMESTAMPLTZ_NOFRAC];

            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            localCalendar.setTime((java.util.Date) time);

            // (119-100)*100 + 100%100 = 1900.
            localCalendar.set(java.util.Calendar.YEAR, (CENTURY_DEFAULT - 100) *
                                                       100 + DECADE_DEFAULT %
                                                             100);

            localCalendar.set(java.util.Calendar.MONTH, MONTH_DEFAULT - 1);
            localCalendar.set(java.util.Calendar.DAY_OF_MONTH, DAY_DEFAULT);

            TimeZoneAdjust(connection, localCalendar, calendar);

            bytes[0] = (sbyte) (calendar.get(java.util.Calendar.YEAR) / 100 + 100);
            bytes[1] = (sbyte) (calendar.get(java.util.Calendar.YEAR) % 100 + 100);
            bytes[2] = (sbyte) (calendar.get(java.util.Calendar.MONTH) + 1);
            bytes[3] = (sbyte) calendar.get(java.util.Calendar.DAY_OF_MONTH);
            bytes[4] = (sbyte) (calendar.get(java.util.Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte) (calendar.get(java.util.Calendar.MINUTE) + 1);
            bytes[6] = (sbyte) (calendar.get(java.util.Calendar.SECOND) + 1);

            java.util.TimeZone.setDefault(localCalendar.getTimeZone());

            return bytes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public static sbyte[] toBytes(java.sql.Connection connection, java.sql.Timestamp timestamp, java.util.Calendar calendar)
        {
            if (timestamp == null) {
                return null;
            }

            int nanos = timestamp.getNanos();
            sbyte[] bytes;

            if (nanos == 0) {
                bytes = new sbyte[SIZE_TIMESTAMPLTZ_NOFRAC];
            } else {
                bytes = new sbyte[SIZE_TIMESTAMPLTZ];
            }

            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            localCalendar.setTime((java.util.Date) timestamp);

            // Uses the timestamp's own date and time, with no fields cleared before the shift.
            TimeZoneAdjust(connection, localCalendar, calendar);

            bytes[0] = (sbyte) (calendar.get(java.util.Calendar.YEAR) / 100 + 100);
            bytes[1] = (sbyte) (calendar.get(java.util.Calendar.YEAR) % 100 + 100);
            bytes[2] = (sbyte) (calendar.get(java.util.Calendar.MONTH) + 1);
            bytes[3] = (sbyte) calendar.get(java.util.Calendar.DAY_OF_MONTH);
            bytes[4] = (sbyte) (calendar.get(java.util.Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte) (calendar.get(java.util.Calendar.MINUTE) + 1);
            bytes[6] = (sbyte) (calendar.get(java.util.Calendar.SECOND) + 1);

            if (nanos != 0)
            {
                // Splits the nanosecond count big-endian. Example: 123456789 = 0x075BCD15 gives 7,
                // 91, -51 (205 unsigned) and 21; readers mask each byte with 255 to undo the sign.
                bytes[7] = (sbyte) (timestamp.getNanos() >> 24);

                bytes[8] = (sbyte) (timestamp.getNanos() >> 16 & 255);

                bytes[9] = (sbyte) (timestamp.getNanos() >> 8 & 255);

                bytes[10] = (sbyte) (timestamp.getNanos() & 255);
            }

            java.util.TimeZone.setDefault(localCalendar.getTimeZone());

            return bytes;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection connection, java.util.Calendar calendar, string timestamp)
        {
            return toBytes(connection, calendar, java.sql.Timestamp.valueOf(timestamp));
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection connection, java.util.Calendar calendar, java.sql.Date date)
        {
            if (date == null) {
                return null;
            }

            sbyte[] bytes = new sbyte[SIZE_TIMESTAMPLTZ_NOFRAC];

            java.util.TimeZone defaultZone = java.util.TimeZone.getDefault();

            // Runs the zone query on every call. next() moves to the first row, whose first column
            // holds the zone text.
            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement)
                connection.prepareStatement("SELECT DBTIMEZONE FROM DUAL");

            java.sql.ResultSet resultSet = ((java.sql.PreparedStatement) statement).executeQuery();

            resultSet.next();

            string dbTimeZone = resultSet.getString(1);

            resultSet.close();
            ((java.sql.Statement) statement).close();

            // The database calendar is both the target of TimeZoneAdjust and the source of the
            // output fields.
            java.util.Calendar dbCalendar = getDbTzCalendar(dbTimeZone);

            calendar.setTime((java.util.Date) date);

            calendar.set(java.util.Calendar.HOUR_OF_DAY, 0);
            calendar.set(java.util.Calendar.MINUTE, 0);
            calendar.set(java.util.Calendar.SECOND, 0);

            // calendar is the source zone here, so its own zone ID must be one that getZoneOffset
            // can resolve.
            TimeZoneAdjust(connection, calendar, dbCalendar);

            bytes[0] = (sbyte) (dbCalendar.get(java.util.Calendar.YEAR) / 100 + 100);
            bytes[1] = (sbyte) (dbCalendar.get(java.util.Calendar.YEAR) % 100 + 100);
            bytes[2] = (sbyte) (dbCalendar.get(java.util.Calendar.MONTH) + 1);
            bytes[3] = (sbyte) dbCalendar.get(java.util.Calendar.DAY_OF_MONTH);
            bytes[4] = (sbyte) (dbCalendar.get(java.util.Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte) (dbCalendar.get(java.util.Calendar.MINUTE) + 1);
            bytes[6] = (sbyte) (dbCalendar.get(java.util.Calendar.SECOND) + 1);

            // Sets back the default zone saved at entry.
            java.util.TimeZone.setDefault(defaultZone);

            return bytes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection connection, java.util.Calendar calendar, java.sql.Time time)
        {
            if (time == null) {
                return null;
            }

            sbyte[] bytes = new sbyte[SIZE_TIMESTAMPLTZ_NOFRAC];

            java.util.TimeZone defaultZone = java.util.TimeZone.getDefault();

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement)
                connection.prepareStatement("SELECT DBTIMEZONE FROM DUAL");

            java.sql.ResultSet resultSet = ((java.sql.PreparedStatement) statement).executeQuery();

            resultSet.next();

            string dbTimeZone = resultSet.getString(1);

            resultSet.close();
            ((java.sql.Statement) statement).close();

            java.util.Calendar dbCalendar = getDbTzCalendar(dbTimeZone);

            calendar.setTime((java.util.Date) time);

            // (119-100)*100 + 100%100 = 1900, the same year getJavaYear gives for CENTURY_DEFAULT
            // and DECADE_DEFAULT.
            calendar.set(java.util.Calendar.YEAR, (CENTURY_DEFAULT - 100) *
                                                  100 + DECADE_DEFAULT %
                                                        100);

            calendar.set(java.util.Calendar.MONTH, MONTH_DEFAULT - 1);
            calendar.set(java.util.Calendar.DAY_OF_MONTH, DAY_DEFAULT);

            TimeZoneAdjust(connection, calendar, dbCalendar);

            bytes[0] = (sbyte) (dbCalendar.get(java.util.Calendar.YEAR) / 100 + 100);
            bytes[1] = (sbyte) (dbCalendar.get(java.util.Calendar.YEAR) % 100 + 100);
            bytes[2] = (sbyte) (dbCalendar.get(java.util.Calendar.MONTH) + 1);
            bytes[3] = (sbyte) dbCalendar.get(java.util.Calendar.DAY_OF_MONTH);
            bytes[4] = (sbyte) (dbCalendar.get(java.util.Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte) (dbCalendar.get(java.util.Calendar.MINUTE) + 1);
            bytes[6] = (sbyte) (dbCalendar.get(java.util.Calendar.SECOND) + 1);

            java.util.TimeZone.setDefault(defaultZone);

            return bytes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection connection, java.util.Calendar calendar, java.sql.Timestamp timestamp)
        {
            if (timestamp == null) {
                return null;
            }

            int nanos = timestamp.getNanos();
            sbyte[] bytes;

            if (nanos == 0) {
                bytes = new sbyte[SIZE_TIMESTAMPLTZ_NOFRAC];
            } else {
                bytes = new sbyte[SIZE_TIMESTAMPLTZ];
            }

            java.util.TimeZone defaultZone = java.util.TimeZone.getDefault();

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement)
                connection.prepareStatement("SELECT DBTIMEZONE FROM DUAL");

            java.sql.ResultSet resultSet = ((java.sql.PreparedStatement) statement).executeQuery();

            resultSet.next();

            string dbTimeZone = resultSet.getString(1);

            resultSet.close();
            ((java.sql.Statement) statement).close();

            java.util.Calendar dbCalendar = getDbTzCalendar(dbTimeZone);

            // Seconds and milliseconds come from the timestamp, but only whole seconds reach the
            // bytes; the fraction is written from getNanos below.
            calendar.setTime((java.util.Date) timestamp);

            TimeZoneAdjust(connection, calendar, dbCalendar);

            bytes[0] = (sbyte) (dbCalendar.get(java.util.Calendar.YEAR) / 100 + 100);
            bytes[1] = (sbyte) (dbCalendar.get(java.util.Calendar.YEAR) % 100 + 100);

            bytes[2] = (sbyte) (dbCalendar.get(java.util.Calendar.MONTH) + 1);
            bytes[3] = (sbyte) dbCalendar.get(java.util.Calendar.DAY_OF_MONTH);

            bytes[4] = (sbyte) (dbCalendar.get(java.util.Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte) (dbCalendar.get(java.util.Calendar.MINUTE) + 1);

            bytes[6] = (sbyte) (dbCalendar.get(java.util.Calendar.SECOND) + 1);

            if (nanos != 0)
            {
                bytes[7] = (sbyte) (timestamp.getNanos() >> 24);

                bytes[8] = (sbyte) (timestamp.getNanos() >> 16 & 255);

                bytes[9] = (sbyte) (timestamp.getNanos() >> 8 & 255);

                bytes[10] = (sbyte) (timestamp.getNanos() & 255);
            }

            java.util.TimeZone.setDefault(defaultZone);

            return bytes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection connection, java.util.Calendar calendar, DATE date)
        {
            if (date == null) {
                return null;
            }

            sbyte[] bytes = new sbyte[SIZE_TIMESTAMPLTZ_NOFRAC];

            java.util.TimeZone defaultZone = java.util.TimeZone.getDefault();

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement)
                connection.prepareStatement("SELECT DBTIMEZONE FROM DUAL");

            java.sql.ResultSet resultSet = ((java.sql.PreparedStatement) statement).executeQuery();

            resultSet.next();

            string dbTimeZone = resultSet.getString(1);

            resultSet.close();
            ((java.sql.Statement) statement).close();

            java.util.Calendar dbCalendar = getDbTzCalendar(dbTimeZone);

            // The DATE's time of day is kept, unlike the java.sql.Date overload, which clears it.
            calendar.setTime((java.util.Date) DATE.toDate(date.toBytes()));

            TimeZoneAdjust(connection, calendar, dbCalendar);

            bytes[0] = (sbyte) (dbCalendar.get(java.util.Calendar.YEAR) / 100 + 100);
            bytes[1] = (sbyte) (dbCalendar.get(java.util.Calendar.YEAR) % 100 + 100);

            bytes[2] = (sbyte) (dbCalendar.get(java.util.Calendar.MONTH) + 1);
            bytes[3] = (sbyte) dbCalendar.get(java.util.Calendar.DAY_OF_MONTH);

            bytes[4] = (sbyte) (dbCalendar.get(java.util.Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte) (dbCalendar.get(java.util.Calendar.MINUTE) + 1);

            bytes[6] = (sbyte) (dbCalendar.get(java.util.Calendar.SECOND) + 1);

            java.util.TimeZone.setDefault(defaultZone);

            return bytes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public static sbyte[] toBytes(java.sql.Connection connection, DATE date, java.util.Calendar calendar)
        {
            if (date == null) {
                return null;
            }

            sbyte[] bytes = new sbyte[SIZE_TIMESTAMPLTZ_NOFRAC];

            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            localCalendar.setTime((java.util.Date) DATE.toDate(date.toBytes()));

            TimeZoneAdjust(connection, localCalendar, calendar);

            bytes[0] = (sbyte) (calendar.get(java.util.Calendar.YEAR) / 100 + 100);
            bytes[1] = (sbyte) (calendar.get(java.util.Calendar.YEAR) % 100 + 100);

            bytes[2] = (sbyte) (calendar.get(java.util.Calendar.MONTH) + 1);
            bytes[3] = (sbyte) calendar.get(java.util.Calendar.DAY_OF_MONTH);

            bytes[4] = (sbyte) (calendar.get(java.util.Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte) (calendar.get(java.util.Calendar.MINUTE) + 1);

            bytes[6] = (sbyte) (calendar.get(java.util.Calendar.SECOND) + 1);

            java.util.TimeZone.setDefault(localCalendar.getTimeZone());

            return bytes;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static DATE toDATE(java.sql.Connection connection, sbyte[] bytes)
        {
            int[] values;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                values = new int[SIZE_TIMESTAMPLTZ];
            } else {
                values = new int[SIZE_TIMESTAMPLTZ_NOFRAC];
            }

            // Masking with 255 turns each signed byte into 0..255, so -57 becomes 199 and decade
            // bytes above 127 decode correctly.
            for (int index = 0; index < bytes.Length; index++) values[index] = bytes[index] &
                                                                               255;

            java.util.TimeZone defaultZone = java.util.TimeZone.getDefault();

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement)
                connection.prepareStatement("SELECT DBTIMEZONE FROM DUAL");

            java.sql.ResultSet resultSet = ((java.sql.PreparedStatement) statement).executeQuery();

            resultSet.next();

            string dbTimeZone = resultSet.getString(1);

            resultSet.close();
            ((java.sql.Statement) statement).close();

            java.util.Calendar dbCalendar = getDbTzCalendar(dbTimeZone);

            // A fresh calendar on each call, so TimeZoneAdjust can overwrite its fields without
            // touching caller state.
            java.util.Calendar sessCalendar = getSessCalendar(connection);

            int year = getJavaYear(values[0], values[1]);

            // The database zone is the process default while fields are set and shifted; the
            // finally block sets back the zone saved at entry even if TimeZoneAdjust throws.
            java.util.TimeZone.setDefault(dbCalendar.getTimeZone());

            dbCalendar.set(java.util.Calendar.YEAR, year);

            // Month bytes are one-based, and hour, minute and second bytes carry one extra, so
            // each is lowered by one to fit Calendar's ranges.
            dbCalendar.set(java.util.Calendar.MONTH, values[2] - 1);
            dbCalendar.set(java.util.Calendar.DAY_OF_MONTH, values[3]);

            dbCalendar.set(java.util.Calendar.HOUR_OF_DAY, values[4] - 1);
            dbCalendar.set(java.util.Calendar.MINUTE, values[5] - 1);

            dbCalendar.set(java.util.Calendar.SECOND, values[6] - 1);

            long millis;
            try {
                TimeZoneAdjust(connection, dbCalendar, sessCalendar);
                // getTime resolves the session calendar's fields to an instant; that instant in
                // milliseconds is the result.
                millis = sessCalendar.getTime().getTime();
            } finally {
                java.util.TimeZone.setDefault(defaultZone);
            }

            java.sql.Date date = new java.sql.Date(millis);

            DATE result = new DATE(date);

            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static DATE toDATE(java.sql.Connection connection, sbyte[] bytes, java.util.Calendar calendar)
        {
            int[] values = new int[SIZE_TIMESTAMPLTZ];

            for (int index = 0; index < bytes.Length; index++) values[index] = bytes[index] &
                                                                               255;

            int year = getJavaYear(values[0], values[1]);

            // Created before the default changes, so it holds the zone that was default at entry;
            // the finally block sets the default back from it.
            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            java.util.TimeZone.setDefault(calendar.getTimeZone());

            calendar.set(java.util.Calendar.YEAR, year);
            calendar.set(java.util.Calendar.MONTH, values[2] - 1);
            calendar.set(java.util.Calendar.DAY_OF_MONTH, values[3]);
            calendar.set(java.util.Calendar.HOUR_OF_DAY, values[4] - 1);
            calendar.set(java.util.Calendar.MINUTE, values[5] - 1);
            calendar.set(java.util.Calendar.SECOND, values[6] - 1);

            long millis;
            try {
                TimeZoneAdjust(connection, calendar, localCalendar);
                millis = localCalendar.getTime().getTime();
            } finally {
                java.util.TimeZone.setDefault(localCalendar.getTimeZone());
            }

            java.sql.Date date = new java.sql.Date(millis);

            DATE result = new DATE(date);

            return result;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Date toDate(java.sql.Connection connection, sbyte[] bytes)
        {
            int[] values;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                values = new int[SIZE_TIMESTAMPLTZ];
            } else {
                values = new int[SIZE_TIMESTAMPLTZ_NOFRAC];
            }

            for (int index = 0; index < bytes.Length; index++) values[index] = bytes[index] &
                                                                               255;

            java.util.TimeZone defaultZone = java.util.TimeZone.getDefault();

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement)
                connection.prepareStatement("SELECT DBTIMEZONE FROM DUAL");

            java.sql.ResultSet resultSet = ((java.sql.PreparedStatement) statement).executeQuery();

            resultSet.next();

            string dbTimeZone = resultSet.getString(1);

            resultSet.close();
            ((java.sql.Statement) statement).close();

            java.util.Calendar dbCalendar = getDbTzCalendar(dbTimeZone);

            java.util.Calendar sessCalendar = getSessCalendar(connection);

            int year = getJavaYear(values[0], values[1]);

            java.util.TimeZone.setDefault(dbCalendar.getTimeZone());

            dbCalendar.set(java.util.Calendar.YEAR, year);

            dbCalendar.set(java.util.Calendar.MONTH, values[2] - 1);
            dbCalendar.set(java.util.Calendar.DAY_OF_MONTH, values[3]);

            dbCalendar.set(java.util.Calendar.HOUR_OF_DAY, values[4] - 1);
            dbCalendar.set(java.util.Calendar.MINUTE, values[5] - 1);

            dbCalendar.set(java.util.Calendar.SECOND, values[6] - 1);
            // Clearing milliseconds keeps any fraction left in the fresh calendar out of the
            // result.
            dbCalendar.set(java.util.Calendar.MILLISECOND, 0);

            long millis;
            try {
                TimeZoneAdjust(connection, dbCalendar, sessCalendar);
                millis = sessCalendar.getTime().getTime();
            } finally {
                java.util.TimeZone.setDefault(defaultZone);
            }

            java.sql.Date date = new java.sql.Date(millis);

            return date;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Date toDate(java.sql.Connection connection, sbyte[] bytes, java.util.Calendar calendar)
        {
            int[] values;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                values = new int[SIZE_TIMESTAMPLTZ];
            } else {
                values = new int[SIZE_TIMESTAMPLTZ_NOFRAC];
            }

            for (int index = 0; index < bytes.Length; index++) values[index] = bytes[index] &
                                                                               255;

            int year = getJavaYear(values[0], values[1]);

            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            java.util.TimeZone.setDefault(calendar.getTimeZone());

            calendar.set(java.util.Calendar.YEAR, year);
            calendar.set(java.util.Calendar.MONTH, values[2] - 1);
            calendar.set(java.util.Calendar.DAY_OF_MONTH, values[3]);
            calendar.set(java.util.Calendar.HOUR_OF_DAY, values[4] - 1);
            calendar.set(java.util.Calendar.MINUTE, values[5] - 1);
            calendar.set(java.util.Calendar.SECOND, values[6] - 1);
            calendar.set(java.util.Calendar.MILLISECOND, 0);

            long millis;
            try {
                TimeZoneAdjust(connection, calendar, localCalendar);
                millis = localCalendar.getTime().getTime();
            } finally {
                java.util.TimeZone.setDefault(localCalendar.getTimeZone());
            }

            java.sql.Date date = new java.sql.Date(millis);

            return date;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override object toJdbc()
        {
            return this.timestampValue();
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static string toString(java.sql.Connection connection, sbyte[] bytes)
        {
            java.sql.Timestamp timestamp = toTimestamp(connection, bytes);

            java.util.Calendar calendar = java.util.Calendar.getInstance();

            calendar.setTime((java.util.Date) timestamp);

            int year = calendar.get(java.util.Calendar.YEAR);
            int month = calendar.get(java.util.Calendar.MONTH) + 1;
            int day = calendar.get(java.util.Calendar.DAY_OF_MONTH);
            int hour = calendar.get(java.util.Calendar.HOUR_OF_DAY);
            int minute = calendar.get(java.util.Calendar.MINUTE);
            int second = calendar.get(java.util.Calendar.SECOND);

            int nanos = 0;

            // Rebuilds the nanoseconds from the raw bytes, big-endian, masking each byte to
            // 0..255; the 7-byte form leaves 0.
            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                nanos = (bytes[7] & 255) <<
                    24;

                nanos |= (bytes[8] & 255) <<
                    16;

                nanos |= (bytes[9] & 255) <<
                    8;

                nanos |= bytes[10] & 255;
            }

            java.lang.StringBuffer buffer = new java.lang.StringBuffer(
                System.Convert.ToString((System.Object) year));

            return buffer.append("-").append(month).append("-").append(day).append(" ").append(hour).append(".").append(minute).append(".").append(second).append(".").append(nanos).ToString();
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public static string toString(java.sql.Connection connection, sbyte[] bytes, java.util.Calendar calendar)
        {
            java.sql.Timestamp timestamp = toTimestamp(connection, bytes, calendar);

            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            localCalendar.setTime((java.util.Date) timestamp);

            int year = localCalendar.get(java.util.Calendar.YEAR);
            int month = localCalendar.get(java.util.Calendar.MONTH) + 1;
            int day = localCalendar.get(java.util.Calendar.DAY_OF_MONTH);
            int hour = localCalendar.get(java.util.Calendar.HOUR_OF_DAY);
            int minute = localCalendar.get(java.util.Calendar.MINUTE);
            int second = localCalendar.get(java.util.Calendar.SECOND);

            int nanos = 0;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                nanos = (bytes[7] & 255) <<
                    24;

                nanos |= (bytes[8] & 255) <<
                    16;

                nanos |= (bytes[9] & 255) <<
                    8;

                nanos |= bytes[10] & 255 & 255;
            }

            java.lang.StringBuffer buffer = new java.lang.StringBuffer(
                System.Convert.ToString((System.Object) year));

            return buffer.append("-").append(month).append("-").append(day).append(" ").append(hour).append(".").append(minute).append(".").append(second).append(".").append(nanos).ToString();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Time toTime(java.sql.Connection connection, sbyte[] bytes)
        {
            int[] values;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                values = new int[SIZE_TIMESTAMPLTZ];
            } else {
                values = new int[SIZE_TIMESTAMPLTZ_NOFRAC];
            }

            for (int index = 0; index < bytes.Length; index++) values[index] = bytes[index] &
                                                                               255;

            java.util.TimeZone defaultZone = java.util.TimeZone.getDefault();

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement)
                connection.prepareStatement("SELECT DBTIMEZONE FROM DUAL");

            java.sql.ResultSet resultSet = ((java.sql.PreparedStatement) statement).executeQuery();

            resultSet.next();

            string dbTimeZone = resultSet.getString(1);

            resultSet.close();
            ((java.sql.Statement) statement).close();

            java.util.Calendar dbCalendar = getDbTzCalendar(dbTimeZone);

            java.util.Calendar sessCalendar = getSessCalendar(connection);

            int year = getJavaYear(values[0], values[1]);

            java.util.TimeZone.setDefault(dbCalendar.getTimeZone());

            dbCalendar.set(java.util.Calendar.YEAR, year);

            dbCalendar.set(java.util.Calendar.MONTH, values[2] - 1);
            dbCalendar.set(java.util.Calendar.DAY_OF_MONTH, values[3]);

            dbCalendar.set(java.util.Calendar.HOUR_OF_DAY, values[4] - 1);
            dbCalendar.set(java.util.Calendar.MINUTE, values[5] - 1);

            dbCalendar.set(java.util.Calendar.SECOND, values[6] - 1);
            dbCalendar.set(java.util.Calendar.MILLISECOND, 0);

            long millis;
            try {
                TimeZoneAdjust(connection, dbCalendar, sessCalendar);
                millis = sessCalendar.getTime().getTime();
            } finally {
                java.util.TimeZone.setDefault(defaultZone);
            }

            java.sql.Time time = new java.sql.Time(millis);

            return time;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Time toTime(java.sql.Connection connection, sbyte[] bytes, java.util.Calendar calendar)
        {
            int[] values;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                values = new int[SIZE_TIMESTAMPLTZ];
            } else {
                values = new int[SIZE_TIMESTAMPLTZ_NOFRAC];
            }

            for (int index = 0; index < bytes.Length; index++) values[index] = bytes[index] &
                                                                               255;

            int year = getJavaYear(values[0], values[1]);

            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            java.util.TimeZone.setDefault(calendar.getTimeZone());

            calendar.set(java.util.Calendar.YEAR, year);
            calendar.set(java.util.Calendar.MONTH, values[2] - 1);
            calendar.set(java.util.Calendar.DAY_OF_MONTH, values[3]);
            calendar.set(java.util.Calendar.HOUR_OF_DAY, values[4] - 1);
            calendar.set(java.util.Calendar.MINUTE, values[5] - 1);
            calendar.set(java.util.Calendar.SECOND, values[6] - 1);
            calendar.set(java.util.Calendar.MILLISECOND, 0);

            long millis;
            try {
                TimeZoneAdjust(connection, calendar, localCalendar);
                millis = localCalendar.getTime().getTime();
            } finally {
                java.util.TimeZone.setDefault(localCalendar.getTimeZone());
            }

            java.sql.Time time = new java.sql.Time(millis);

            return time;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Timestamp toTimestamp(java.sql.Connection connection, sbyte[] bytes)
        {
            int[] values;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                values = new int[SIZE_TIMESTAMPLTZ];
            } else {
                values = new int[SIZE_TIMESTAMPLTZ_NOFRAC];
            }

            for (int index = 0; index < bytes.Length; index++) values[index] = bytes[index] &
                                                                               255;

            java.util.TimeZone defaultZone = java.util.TimeZone.getDefault();

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement)
                connection.prepareStatement("SELECT DBTIMEZONE FROM DUAL");

            java.sql.ResultSet resultSet = ((java.sql.PreparedStatement) statement).executeQuery();

            resultSet.next();

            string dbTimeZone = resultSet.getString(1);

            resultSet.close();
            ((java.sql.Statement) statement).close();

            java.util.Calendar dbCalendar = getDbTzCalendar(dbTimeZone);

            java.util.Calendar sessCalendar = getSessCalendar(connection);

            int year = getJavaYear(values[0], values[1]);

            java.util.TimeZone.setDefault(dbCalendar.getTimeZone());

            dbCalendar.set(java.util.Calendar.YEAR, year);

            dbCalendar.set(java.util.Calendar.MONTH, values[2] - 1);
            dbCalendar.set(java.util.Calendar.DAY_OF_MONTH, values[3]);

            dbCalendar.set(java.util.Calendar.HOUR_OF_DAY, values[4] - 1);
            dbCalendar.set(java.util.Calendar.MINUTE, values[5] - 1);

            dbCalendar.set(java.util.Calendar.SECOND, values[6] - 1);
            // Clearing milliseconds leaves no fraction in the instant before setNanos supplies it.
            dbCalendar.set(java.util.Calendar.MILLISECOND, 0);

            long millis;
            try {
                TimeZoneAdjust(connection, dbCalendar, sessCalendar);
                millis = sessCalendar.getTime().getTime();
            } finally {
                java.util.TimeZone.setDefault(defaultZone);
            }

            java.sql.Timestamp timestamp = new java.sql.Timestamp(millis);

            int nanos = 0;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                // values are already masked to 0..255, so shifting and or-ing rebuilds the count:
                // 7, 91, 205 and 21 give 123456789.
                nanos = values[7] << 24;

                nanos |= values[8] << 16;

                nanos |= values[9] << 8;

                nanos |= values[10] & 255;

                // setNanos replaces the whole fractional second of the Timestamp, so the
                // millisecond part of the instant is overwritten.
                timestamp.setNanos(nanos);
            } else {
                timestamp.setNanos(nanos);
            }

            return timestamp;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;"),
        Obsolete]
        public static java.sql.Timestamp toTimestamp(java.sql.Connection connection, sbyte[] bytes, java.util.Calendar calendar)
        {
            int[] values;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                values = new int[SIZE_TIMESTAMPLTZ];
            } else {
                values = new int[SIZE_TIMESTAMPLTZ_NOFRAC];
            }

            for (int index = 0; index < bytes.Length; index++) values[index] = bytes[index] &
                                                                               255;

            int year = getJavaYear(values[0], values[1]);

            // Must be created before setDefault changes the default zone; the finally block uses
            // its zone to set the default back.
            java.util.Calendar localCalendar = java.util.Calendar.getInstance();

            java.util.TimeZone.setDefault(calendar.getTimeZone());

            calendar.set(java.util.Calendar.YEAR, year);

            calendar.set(java.util.Calendar.MONTH, values[2] - 1);
            calendar.set(java.util.Calendar.DAY_OF_MONTH, values[3]);

            calendar.set(java.util.Calendar.HOUR_OF_DAY, values[4] - 1);
            calendar.set(java.util.Calendar.MINUTE, values[5] - 1);

            calendar.set(java.util.Calendar.SECOND, values[6] - 1);
            calendar.set(java.util.Calendar.MILLISECOND, 0);

            long millis;
            try {
                TimeZoneAdjust(connection, calendar, localCalendar);
                millis = localCalendar.getTime().getTime();
            } finally {
                java.util.TimeZone.setDefault(localCalendar.getTimeZone());
            }

            java.sql.Timestamp timestamp = new java.sql.Timestamp(millis);

            int nanos = 0;

            if (bytes.Length == SIZE_TIMESTAMPLTZ) {
                nanos = values[7] << 24;

                nanos |= values[8] << 16;

                nanos |= values[9] << 8;

                nanos |= values[10] & 255;

                timestamp.setNanos(nanos);
            } else {
                timestamp.setNanos(0);
            }

            return timestamp;
        }
    }
}
