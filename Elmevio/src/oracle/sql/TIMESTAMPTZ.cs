/*
 * Converts between a 13-byte time-zone-aware timestamp encoding and Java date and time values, and
 * holds one such array as its Datum payload. Bytes 0-6 hold the year as two bytes each biased by
 * 100, then month, day, and hour, minute and second each biased by one. Bytes 7-10 hold
 * nanoseconds big-endian. Bytes 11-12 hold either a region ID, marked by the high bit of byte 11,
 * or an hour and minute offset biased by 20 and 60. The toBytes overloads choose a zone (the
 * connection's session zone, the default zone or a supplied Calendar's zone), get its offset
 * through ZONEIDMAP and TIMEZONETAB, and subtract it from the wall-clock fields; the decoders set
 * those fields in a default-zone calendar and add the offset back, loading region data through the
 * connection whenever TIMEZONETAB.checkID returns true.
 */
namespace oracle.sql
{
    using com.ms.vjsharp.cor;
    using System;
    using System.Runtime.CompilerServices;

    public class TIMESTAMPTZ : Datum
    {
        /// <summary>
        /// CENTURY_DEFAULT and DECADE_INIT fill bytes 0 and 1 of the default value: 119 and 101
        /// decode through getJavaYear to (19 * 100) + 1 = year 1901.
        /// </summary>
        private static int CENTURY_DEFAULT;
        private static int DAY_DEFAULT;
        /// <summary>
        /// Used only by the two Time overloads, where (CENTURY_DEFAULT - 100) * 100 +
        /// DECADE_DEFAULT % 100 = 1900 + 0 gives the year 1900 that replaces the Time's date.
        /// </summary>
        private static int DECADE_DEFAULT;
        private static int DECADE_INIT;
        /// <summary>
        /// Milliseconds in an hour; encoders and decoders split a millisecond offset into whole
        /// hours with / and the leftover minutes with % followed by / MINUTE_MILLISECOND.
        /// </summary>
        private static int HOUR_MILLISECOND;
        private static int JAVA_DATE;
        private static int JAVA_MONTH;
        private static int JAVA_YEAR;
        private static int MINUTE_MILLISECOND;
        /// <summary>
        /// With DAY_DEFAULT this gives January 1; the code subtracts one from it because Calendar
        /// months are zero-based.
        /// </summary>
        private static int MONTH_DEFAULT;
        /// <summary>
        /// Biases for a numeric offset in bytes 11 and 12: hours are stored plus 20 and minutes
        /// plus 60, so an offset of -5 h -30 min is stored as 15 and 30.
        /// </summary>
        private static int OFFSET_HOUR;
        private static int OFFSET_MINUTE;
        /// <summary>
        /// Flag bit of byte 11 that marks bytes 11-12 as a region ID rather than a numeric offset.
        /// As an sbyte it is -128 and widens to 0xFFFFFF80 in the &amp; tests, so against a 0-255
        /// value only bit 7 is tested.
        /// </summary>
        private static sbyte REGIONIDBIT;
        private static int SIZE_TIMESTAMP;
        /// <summary>
        /// Length of every array built here, and the number of bytes each decoder reads from its
        /// input.
        /// </summary>
        private static int SIZE_TIMESTAMPTZ;

        /// <summary>
        /// The class initializer was lost. The date and nanosecond values are those of TIMESTAMPLTZ
        /// and the offset biases those of TIMEZONETAB, which use the same layout; bytes 11 and 12
        /// make the length 13, and REGIONIDBIT is the one bit of byte 11 that getHighOrderbits
        /// (mask 0x7f) leaves free.
        /// </summary>
        static TIMESTAMPTZ()
        {
            CENTURY_DEFAULT = 119;
            DAY_DEFAULT = 1;
            DECADE_DEFAULT = 100;
            DECADE_INIT = 101;
            HOUR_MILLISECOND = 3600000;
            JAVA_DATE = 1;
            JAVA_MONTH = 1;
            JAVA_YEAR = 1900;
            MINUTE_MILLISECOND = 60000;
            MONTH_DEFAULT = 1;
            OFFSET_HOUR = 20;
            OFFSET_MINUTE = 60;
            REGIONIDBIT = unchecked((sbyte) 0x80);
            SIZE_TIMESTAMP = 11;
            SIZE_TIMESTAMPTZ = 13;
        }

        /// <summary>
        /// Payload is the default value from initTimestamptz: the start of 1901 tagged with the
        /// default zone's region.
        /// </summary>
        public TIMESTAMPTZ() : base(initTimestamptz())
        {
        }

        /// <summary>
        /// t goes through java.sql.Timestamp.valueOf, so it must follow the yyyy-mm-dd
        /// hh:mm:ss[.f...] layout. It is then encoded in the connection's session zone with its
        /// nanoseconds kept.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, string t) : base(toBytes(conn, t))
        {
        }

        /// <summary>
        /// Same parse as above, but the offset and zone stored come from c.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, string t, java.util.Calendar c) : base(toBytes(conn, t, c))
        {
        }

        /// <summary>
        /// Only the calendar day of d is kept; its time of day is cleared before the offset shift.
        /// A null d passes a null array to the base.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, java.sql.Date d) : base(toBytes(conn, d))
        {
        }

        /// <summary>
        /// Day of d is encoded with the offset of c's zone; a null d passes a null array to the
        /// base.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, java.sql.Date d, java.util.Calendar c) : base(toBytes(conn, d, c))
        {
        }

        /// <summary>
        /// The Time's date is replaced by 1900-01-01 and only its time of day is kept.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, java.sql.Time d) : base(toBytes(conn, d))
        {
        }

        /// <summary>
        /// Like the Time overload above, but the offset comes from c's zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, java.sql.Time d, java.util.Calendar c) : base(toBytes(conn, d, c))
        {
        }

        /// <summary>
        /// Keeps the full instant of d, including its nanoseconds.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, java.sql.Timestamp d) : base(toBytes(conn, d))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, java.sql.Timestamp d, java.util.Calendar c) : base(toBytes(conn, d, c))
        {
        }

        /// <summary>
        /// Encodes the DATE in the default time zone; conn is used only for loading region data.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(java.sql.Connection conn, DATE d) : base(toBytes(conn, d))
        {
        }

        /// <summary>
        /// Stores d as given, with no check on its length; the decoders read 13 bytes from it, so a
        /// shorter array fails with an index error when decoded.
        /// </summary>
        public TIMESTAMPTZ(sbyte[] d) : base(d)
        {
        }

        /// <summary>
        /// Inverts setHighOrderbits: the 0x7f mask drops REGIONIDBIT, and the shift puts the seven
        /// bits back at bits 6-12 of the ID. For example, byte 0x84 gives 4 &lt;&lt; 6 = 256.
        /// </summary>
        private static int getHighOrderbits(int data)
        {
            return ((data & 0x7f) << 6);
        }

        /// <summary>
        /// Removes the +100 bias from the century byte and the year-in-century byte; for example,
        /// 120 and 124 give 20 * 100 + 24 = 2024.
        /// </summary>
        private static int getJavaYear(int d1, int d2)
        {
            return (((d1 - 100) * 100) + (d2 - 100));
        }

        /// <summary>
        /// Recovers the low six ID bits from bits 2-7 of byte 12: 176 gives (176 &amp; 0xfc)
        /// &gt;&gt; 2 = 44, which added to a high part of 256 rebuilds ID 300.
        /// </summary>
        private static int getLowOrderbits(int data)
        {
            return ((data & 0xfc) >> 2);
        }

        /// <summary>
        /// Builds 1901-01-01 00:00:00.0 (the hour, minute and second bytes hold 1 because of their
        /// +1 bias) with zero nanoseconds and the region ID of the default Calendar's zone.
        /// </summary>
        private static sbyte[] initTimestamptz()
        {
            int size = SIZE_TIMESTAMPTZ;
            sbyte[] buf = new sbyte[size];
            java.util.Calendar cal = java.util.Calendar.getInstance();
            buf[0] = (sbyte) CENTURY_DEFAULT;
            buf[1] = (sbyte) DECADE_INIT;
            buf[2] = (sbyte) MONTH_DEFAULT;
            buf[3] = (sbyte) DAY_DEFAULT;
            buf[4] = 1;
            buf[5] = 1;
            buf[6] = 1;
            buf[7] = 0;
            buf[8] = 0;
            buf[9] = 0;
            buf[10] = 0;
            string tz = cal.getTimeZone().getID();
            buf[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(tz));
            // The flag has to be ORed in after setHighOrderbits, whose result occupies only bits
            // 0-6.
            buf[11] = (sbyte) (buf[11] | REGIONIDBIT);
            buf[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(tz));
            return buf;
        }

        /// <summary>
        /// Compares exact class names, so any other class, a subclass of these included, yields
        /// false.
        /// </summary>
        public override bool isConvertibleTo(java.lang.Class jClass)
        {
            if ((jClass.getName() == "java.sql.Date") || (jClass.getName() == "java.sql.Time") || (jClass.getName() == "java.sql.Timestamp") || (jClass.getName() == "java.lang.String"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns a Timestamp array of the requested length whose elements are all null.
        /// </summary>
        public override object makeJdbcArray(int length)
        {
            java.sql.Timestamp[] array = new java.sql.Timestamp[length];
            return array;
        }

        /// <summary>
        /// Moves bits 6-12 of a region ID into bits 0-6 of byte 11. For ID 300 (0x12C), (0x12C
        /// &amp; 0x1fc0) &gt;&gt; 6 = 4. Bits above 12 are dropped.
        /// </summary>
        private static int setHighOrderbits(int data)
        {
            return ((data & 0x1fc0) >> 6);
        }

        /// <summary>
        /// Places bits 0-5 of the ID in bits 2-7 of byte 12. For 300, (300 &amp; 0x3f) &lt;&lt; 2 =
        /// 44 &lt;&lt; 2 = 176, which is -80 as an sbyte and decodes back through the 0xfc mask.
        /// </summary>
        private static int setLowOrderbits(int data)
        {
            return ((data & 0x3f) << 2);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Timestamp timestampValue(java.sql.Connection conn)
        {
            // Decodes the stored payload through toTimestamp; the connection is used there only
            // when TIMEZONETAB.checkID asks for updateTable.
            return toTimestamp(conn, base.getBytes());
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override object toJdbc()
        {
            return null;
        }

        public virtual sbyte[] toBytes()
        {
            // Returns the array held by the base Datum, in the 13-byte layout.
            return base.getBytes();
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, string t)
        {
            // Timestamp.valueOf throws for text outside its layout before any encoding happens.
            return toBytes(conn, java.sql.Timestamp.valueOf(t));
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, string t, java.util.Calendar c)
        {
            return toBytes(conn, java.sql.Timestamp.valueOf(t), c);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, java.sql.Date d)
        {
            if (d == null)
            {
                return null;
            }
            int size = SIZE_TIMESTAMPTZ;
            sbyte[] buf = new sbyte[size];
            // The cast requires an oracle.jdbc.OracleConnection; any other Connection type fails
            // here with a cast exception.
            oracle.jdbc.OracleConnection connection = (oracle.jdbc.OracleConnection) conn;
            string str = connection.getSessionTimeZone();
            // A null session zone falls back to the default time zone. A named zone that
            // java.util.TimeZone does not recognise yields GMT.
            java.util.Calendar cal = (str == null) ? java.util.Calendar.getInstance() : java.util.Calendar.getInstance(java.util.TimeZone.getTimeZone(str));
            cal.setTime(d);
            // DST is tested for the Date's own instant, before its time of day is cleared below.
            int inDaylight = cal.getTimeZone().inDaylightTime(d) ? 1 : 0;
            // Fields 11, 12 and 13 are HOUR_OF_DAY, MINUTE and SECOND; zeroing them keeps only the
            // calendar day, so the shift below starts from midnight.
            cal.set(11, 0);
            cal.set(12, 0);
            cal.set(13, 0);
            int offset;
            // A zone with the ID "Custom" is stored as a numeric offset from getRawOffset, which
            // excludes DST. A raw offset of 19800000 (+5:30) gives byte 11 = 5 + 20 = 25 and byte
            // 12 = 30 + 60 = 90.
            if (cal.getTimeZone().getID() == "Custom")
            {
                offset = cal.getTimeZone().getRawOffset();
                buf[11] = (sbyte) ((offset / HOUR_MILLISECOND) + OFFSET_HOUR);
                buf[12] = (sbyte) (((offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND) + OFFSET_MINUTE);
            }
            else
            {
                string tz = cal.getTimeZone().getID();
                int id = ZONEIDMAP.getID(tz);
                // A zone ZONEIDMAP cannot map stops the conversion with an SQLException, so no
                // region bytes are written for it.
                if (id == ZONEIDMAP.INV_ZONEID)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");
                    throw exception;
                }
                // When checkID returns true, updateTable is called with the connection and ID
                // before getLocalOffset uses that ID.
                if (TIMEZONETAB.checkID(id))
                {
                    TIMEZONETAB.updateTable(conn, id);
                }
                OffsetDST dst = new OffsetDST();
                // getLocalOffset fills dst with an offset in milliseconds and a DST flag, and
                // returns a value that is compared with 1 below.
                int daylight = TIMEZONETAB.getLocalOffset(cal, id, dst);
                offset = dst.getOFFSET();
                // When Java reports DST for the instant and the lookup returns 1, one hour is
                // added if dst's flag is 0. A nonzero flag throws an SQLException with no message.
                if ((inDaylight != 0) && (daylight == 1))
                {
                    if (dst.getDSTFLAG() == 0)
                    {
                        offset += HOUR_MILLISECOND;
                    }
                    else
                    {
                        java.sql.SQLException exception2 = new java.sql.SQLException();
                        throw exception2;
                    }
                }
                // Region path: the ID is split over bytes 11-12 with the flag set; for example, ID
                // 300 becomes 0x84 and 176.
                buf[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(tz));
                buf[11] = (sbyte) (buf[11] | REGIONIDBIT);
                buf[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(tz));
            }
            // Field 10 is HOUR. The offset is taken off as whole hours and then leftover minutes;
            // the unary minus on the remainder gives the same result as negating the quotient. At
            // +5:30, 00:00 on March 2 becomes 18:30 on March 1.
            cal.add(10, -(offset / HOUR_MILLISECOND));
            cal.add(12, -(offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            // The year is split into biased bytes (2024 gives 120 and 124). The zero-based month
            // gets +1, and hour, minute and second each get +1, so midnight is stored as 1, 1, 1.
            buf[0] = (sbyte) ((cal.get(1) / 100) + 100);
            buf[1] = (sbyte) ((cal.get(1) % 100) + 100);
            buf[2] = (sbyte) (cal.get(2) + 1);
            buf[3] = (sbyte) cal.get(5);
            buf[4] = (sbyte) (cal.get(11) + 1);
            buf[5] = (sbyte) (cal.get(12) + 1);
            buf[6] = (sbyte) (cal.get(13) + 1);
            // A java.sql.Date carries no fractional seconds, so the nanosecond bytes are zero.
            buf[7] = 0;
            buf[8] = 0;
            buf[9] = 0;
            buf[10] = 0;
            return buf;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, java.sql.Date d, java.util.Calendar c)
        {
            if (d == null)
            {
                return null;
            }
            int size = SIZE_TIMESTAMPTZ;
            sbyte[] buf = new sbyte[size];
            // Date fields are read from a calendar in the default zone, while the DST test, the
            // "Custom" test, the raw offset and the zone ID all come from c; c must not be null.
            java.util.Calendar cal = java.util.Calendar.getInstance();
            cal.setTime(d);
            int inDaylight = c.getTimeZone().inDaylightTime(d) ? 1 : 0;
            cal.set(11, 0);
            cal.set(12, 0);
            cal.set(13, 0);
            int offset;
            // For a "Custom" c, the numeric offset bytes come from c's raw offset exactly as in
            // the session-zone overload.
            if (c.getTimeZone().getID() == "Custom")
            {
                offset = c.getTimeZone().getRawOffset();
                buf[11] = (sbyte) ((offset / HOUR_MILLISECOND) + OFFSET_HOUR);
                buf[12] = (sbyte) (((offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND) + OFFSET_MINUTE);
            }
            else
            {
                string tz = c.getTimeZone().getID();
                int id = ZONEIDMAP.getID(tz);
                if (id == ZONEIDMAP.INV_ZONEID)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");
                    throw exception;
                }
                if (TIMEZONETAB.checkID(id))
                {
                    TIMEZONETAB.updateTable(conn, id);
                }
                OffsetDST dst = new OffsetDST();
                // The lookup is made with the default-zone calendar at local midnight of d's day,
                // with the ID taken from c.
                int daylight = TIMEZONETAB.getLocalOffset(cal, id, dst);
                offset = dst.getOFFSET();
                if ((inDaylight != 0) && (daylight == 1))
                {
                    if (dst.getDSTFLAG() == 0)
                    {
                        offset += HOUR_MILLISECOND;
                    }
                    else
                    {
                        java.sql.SQLException exception2 = new java.sql.SQLException();
                        throw exception2;
                    }
                }
                buf[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(tz));
                buf[11] = (sbyte) (buf[11] | REGIONIDBIT);
                buf[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(tz));
            }
            // The shift and byte layout match the session-zone Date overload.
            cal.add(10, -(offset / HOUR_MILLISECOND));
            cal.add(12, -(offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            buf[0] = (sbyte) ((cal.get(1) / 100) + 100);
            buf[1] = (sbyte) ((cal.get(1) % 100) + 100);
            buf[2] = (sbyte) (cal.get(2) + 1);
            buf[3] = (sbyte) cal.get(5);
            buf[4] = (sbyte) (cal.get(11) + 1);
            buf[5] = (sbyte) (cal.get(12) + 1);
            buf[6] = (sbyte) (cal.get(13) + 1);
            buf[7] = 0;
            buf[8] = 0;
            buf[9] = 0;
            buf[10] = 0;
            return buf;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, java.sql.Time d)
        {
            if (d == null)
            {
                return null;
            }
            int size = SIZE_TIMESTAMPTZ;
            sbyte[] buf = new sbyte[size];
            // Same session-zone choice as the Date overload; a non-Oracle connection fails at this
            // cast.
            string str = ((oracle.jdbc.OracleConnection) conn).getSessionTimeZone();
            java.util.Calendar cal = (str == null) ? java.util.Calendar.getInstance() : java.util.Calendar.getInstance(java.util.TimeZone.getTimeZone(str));
            cal.setTime(d);
            int inDaylight = cal.getTimeZone().inDaylightTime(d) ? 1 : 0;
            // Year 1900, month 0 and day 1 overwrite the Time's date part, while the hour, minute
            // and second set from d stay.
            cal.set(1, ((CENTURY_DEFAULT - 100) * 100) + (DECADE_DEFAULT % 100));
            cal.set(2, MONTH_DEFAULT - 1);
            cal.set(5, DAY_DEFAULT);
            int offset;
            if (cal.getTimeZone().getID() == "Custom")
            {
                offset = cal.getTimeZone().getRawOffset();
                buf[11] = (sbyte) ((offset / HOUR_MILLISECOND) + OFFSET_HOUR);
                buf[12] = (sbyte) (((offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND) + OFFSET_MINUTE);
            }
            else
            {
                string tz = cal.getTimeZone().getID();
                int id = ZONEIDMAP.getID(tz);
                if (id == ZONEIDMAP.INV_ZONEID)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");
                    throw exception;
                }
                if (TIMEZONETAB.checkID(id))
                {
                    TIMEZONETAB.updateTable(conn, id);
                }
                OffsetDST dst = new OffsetDST();
                // Only the offset in dst is used in this overload; no DST hour is added.
                TIMEZONETAB.getLocalOffset(cal, id, dst);
                offset = dst.getOFFSET();
                buf[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(tz));
                buf[11] = (sbyte) (buf[11] | REGIONIDBIT);
                buf[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(tz));
            }
            // The shift can move the date back a day: 00:30 at +5:30 becomes 1899-12-31 19:00, and
            // those year bytes (118 and 199) are what get stored.
            cal.add(10, -(offset / HOUR_MILLISECOND));
            cal.add(12, -(offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            buf[0] = (sbyte) ((cal.get(1) / 100) + 100);
            buf[1] = (sbyte) ((cal.get(1) % 100) + 100);
            buf[2] = (sbyte) (cal.get(2) + 1);
            buf[3] = (sbyte) cal.get(5);
            buf[4] = (sbyte) (cal.get(11) + 1);
            buf[5] = (sbyte) (cal.get(12) + 1);
            buf[6] = (sbyte) (cal.get(13) + 1);
            buf[7] = 0;
            buf[8] = 0;
            buf[9] = 0;
            buf[10] = 0;
            return buf;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, java.sql.Time d, java.util.Calendar c)
        {
            if (d == null)
            {
                return null;
            }
            // The calendar is in the default zone, and c supplies the DST test, the "Custom" test
            // and the zone ID.
            java.util.Calendar calendar = java.util.Calendar.getInstance();
            int size = SIZE_TIMESTAMPTZ;
            sbyte[] buf = new sbyte[size];
            calendar.setTime(d);
            int inDaylight = c.getTimeZone().inDaylightTime(d) ? 1 : 0;
            // Same 1900-01-01 date replacement as the session-zone Time overload.
            calendar.set(1, ((CENTURY_DEFAULT - 100) * 100) + (DECADE_DEFAULT % 100));
            calendar.set(2, MONTH_DEFAULT - 1);
            calendar.set(5, DAY_DEFAULT);
            int offset;
            if (c.getTimeZone().getID() == "Custom")
            {
                offset = c.getTimeZone().getRawOffset();
                buf[11] = (sbyte) ((offset / HOUR_MILLISECOND) + OFFSET_HOUR);
                buf[12] = (sbyte) (((offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND) + OFFSET_MINUTE);
            }
            else
            {
                string tz = c.getTimeZone().getID();
                int id = ZONEIDMAP.getID(tz);
                if (id == ZONEIDMAP.INV_ZONEID)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");
                    throw exception;
                }
                if (TIMEZONETAB.checkID(id))
                {
                    TIMEZONETAB.updateTable(conn, id);
                }
                OffsetDST dst = new OffsetDST();
                int daylight = TIMEZONETAB.getLocalOffset(calendar, id, dst);
                offset = dst.getOFFSET();
                if ((inDaylight != 0) && (daylight == 1))
                {
                    if (dst.getDSTFLAG() == 0)
                    {
                        offset += HOUR_MILLISECOND;
                    }
                    else
                    {
                        java.sql.SQLException exception2 = new java.sql.SQLException();
                        throw exception2;
                    }
                }
                buf[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(tz));
                buf[11] = (sbyte) (buf[11] | REGIONIDBIT);
                buf[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(tz));
            }
            // Field 11 (HOUR_OF_DAY) is used here instead of 10; for add, both move the time by
            // the same number of hours.
            calendar.add(11, -(offset / HOUR_MILLISECOND));
            calendar.add(12, -(offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            buf[0] = (sbyte) ((calendar.get(1) / 100) + 100);
            buf[1] = (sbyte) ((calendar.get(1) % 100) + 100);
            buf[2] = (sbyte) (calendar.get(2) + 1);
            buf[3] = (sbyte) calendar.get(5);
            buf[4] = (sbyte) (calendar.get(11) + 1);
            buf[5] = (sbyte) (calendar.get(12) + 1);
            buf[6] = (sbyte) (calendar.get(13) + 1);
            buf[7] = 0;
            buf[8] = 0;
            buf[9] = 0;
            buf[10] = 0;
            return buf;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, java.sql.Timestamp d)
        {
            if (d == null)
            {
                return null;
            }
            int size = SIZE_TIMESTAMPTZ;
            sbyte[] buf = new sbyte[size];
            // A non-Oracle connection fails at this cast; a null session zone falls back to the
            // default zone.
            string str = ((oracle.jdbc.OracleConnection) conn).getSessionTimeZone();
            java.util.Calendar cal = (str == null) ? java.util.Calendar.getInstance() : java.util.Calendar.getInstance(java.util.TimeZone.getTimeZone(str));
            // setTime keeps the whole instant; unlike the Date and Time overloads, no field is
            // cleared.
            cal.setTime(d);
            int inDaylight = cal.getTimeZone().inDaylightTime(d) ? 1 : 0;
            int offset;
            if (cal.getTimeZone().getID() == "Custom")
            {
                offset = cal.getTimeZone().getRawOffset();
                buf[11] = (sbyte) ((offset / HOUR_MILLISECOND) + OFFSET_HOUR);
                buf[12] = (sbyte) (((offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND) + OFFSET_MINUTE);
            }
            else
            {
                string tz = cal.getTimeZone().getID();
                int id = ZONEIDMAP.getID(tz);
                if (id == ZONEIDMAP.INV_ZONEID)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");
                    throw exception;
                }
                if (TIMEZONETAB.checkID(id))
                {
                    TIMEZONETAB.updateTable(conn, id);
                }
                OffsetDST dst = new OffsetDST();
                int daylight = TIMEZONETAB.getLocalOffset(cal, id, dst);
                offset = dst.getOFFSET();
                // Same DST hour rule as the Date overload: one more hour when dst's flag is 0, an
                // SQLException otherwise.
                if ((inDaylight != 0) && (daylight == 1))
                {
                    if (dst.getDSTFLAG() == 0)
                    {
                        offset += HOUR_MILLISECOND;
                    }
                    else
                    {
                        java.sql.SQLException exception2 = new java.sql.SQLException();
                        throw exception2;
                    }
                }
                buf[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(tz));
                buf[11] = (sbyte) (buf[11] | REGIONIDBIT);
                buf[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(tz));
            }
            // Seconds are taken from the calendar and the fraction from getNanos below, so the
            // milliseconds inside the instant are not stored separately.
            cal.add(10, -(offset / HOUR_MILLISECOND));
            cal.add(12, -(offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            buf[0] = (sbyte) ((cal.get(1) / 100) + 100);
            buf[1] = (sbyte) ((cal.get(1) % 100) + 100);
            buf[2] = (sbyte) (cal.get(2) + 1);
            buf[3] = (sbyte) cal.get(5);
            buf[4] = (sbyte) (cal.get(11) + 1);
            buf[5] = (sbyte) (cal.get(12) + 1);
            buf[6] = (sbyte) (cal.get(13) + 1);
            // Nanoseconds are stored big-endian. For example, 123456789 (0x075BCD15) gives 0x07,
            // 0x5B, 0xCD, 0x15; the top byte needs no mask because getNanos stays below 2^30.
            buf[7] = (sbyte) (d.getNanos() >> 0x18);
            buf[8] = (sbyte) ((d.getNanos() >> 0x10) & 0xff);
            buf[9] = (sbyte) ((d.getNanos() >> 8) & 0xff);
            buf[10] = (sbyte) (d.getNanos() & 0xff);
            return buf;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, java.sql.Timestamp d, java.util.Calendar c)
        {
            if (d == null)
            {
                return null;
            }
            int size = SIZE_TIMESTAMPTZ;
            sbyte[] buf = new sbyte[size];
            // Default-zone calendar for the fields, while c supplies DST, the "Custom" test and
            // the zone ID.
            java.util.Calendar cal = java.util.Calendar.getInstance();
            cal.setTime(d);
            int inDaylight = c.getTimeZone().inDaylightTime(d) ? 1 : 0;
            int offset;
            if (c.getTimeZone().getID() == "Custom")
            {
                offset = c.getTimeZone().getRawOffset();
                buf[11] = (sbyte) ((offset / HOUR_MILLISECOND) + OFFSET_HOUR);
                buf[12] = (sbyte) (((offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND) + OFFSET_MINUTE);
            }
            else
            {
                string tz = c.getTimeZone().getID();
                int id = ZONEIDMAP.getID(tz);
                if (id == ZONEIDMAP.INV_ZONEID)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");
                    throw exception;
                }
                if (TIMEZONETAB.checkID(id))
                {
                    TIMEZONETAB.updateTable(conn, id);
                }
                OffsetDST dst = new OffsetDST();
                // The offset lookup is given cal, which holds the time of the timestamp itself.
                int daylight = TIMEZONETAB.getLocalOffset(cal, id, dst);
                offset = dst.getOFFSET();
                if ((inDaylight != 0) && (daylight == 1))
                {
                    if (dst.getDSTFLAG() == 0)
                    {
                        offset += HOUR_MILLISECOND;
                    }
                    else
                    {
                        java.sql.SQLException exception2 = new java.sql.SQLException();
                        throw exception2;
                    }
                }
                buf[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(tz));
                buf[11] = (sbyte) (buf[11] | REGIONIDBIT);
                buf[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(tz));
            }
            cal.add(10, -(offset / HOUR_MILLISECOND));
            cal.add(12, -(offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            buf[0] = (sbyte) ((cal.get(1) / 100) + 100);
            buf[1] = (sbyte) ((cal.get(1) % 100) + 100);
            buf[2] = (sbyte) (cal.get(2) + 1);
            buf[3] = (sbyte) cal.get(5);
            buf[4] = (sbyte) (cal.get(11) + 1);
            buf[5] = (sbyte) (cal.get(12) + 1);
            buf[6] = (sbyte) (cal.get(13) + 1);
            // Same big-endian nanosecond layout as the session-zone Timestamp overload.
            buf[7] = (sbyte) (d.getNanos() >> 0x18);
            buf[8] = (sbyte) ((d.getNanos() >> 0x10) & 0xff);
            buf[9] = (sbyte) ((d.getNanos() >> 8) & 0xff);
            buf[10] = (sbyte) (d.getNanos() & 0xff);
            return buf;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(java.sql.Connection conn, DATE date)
        {
            if (date == null)
            {
                return null;
            }
            int size = SIZE_TIMESTAMPTZ;
            sbyte[] buf = new sbyte[size];
            java.util.Calendar cal = java.util.Calendar.getInstance();
            // The DATE's bytes are turned into a java.util.Date twice, once to set the calendar
            // and once for the DST test. Its time of day is kept, unlike in the java.sql.Date
            // overloads.
            cal.setTime(DATE.toDate(date.toBytes()));
            int inDaylight = cal.getTimeZone().inDaylightTime(DATE.toDate(date.toBytes())) ? 1 : 0;
            int offset;
            // The zone is always the default one, whether "Custom" or a region; conn is used only
            // by updateTable.
            if (cal.getTimeZone().getID() == "Custom")
            {
                offset = cal.getTimeZone().getRawOffset();
                buf[11] = (sbyte) ((offset / HOUR_MILLISECOND) + OFFSET_HOUR);
                buf[12] = (sbyte) (((offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND) + OFFSET_MINUTE);
            }
            else
            {
                string tz = cal.getTimeZone().getID();
                int id = ZONEIDMAP.getID(tz);
                if (id == ZONEIDMAP.INV_ZONEID)
                {
                    java.sql.SQLException exception = new java.sql.SQLException("Timezone not supported");
                    throw exception;
                }
                if (TIMEZONETAB.checkID(id))
                {
                    TIMEZONETAB.updateTable(conn, id);
                }
                OffsetDST dst = new OffsetDST();
                int daylight = TIMEZONETAB.getLocalOffset(cal, id, dst);
                offset = dst.getOFFSET();
                if ((inDaylight != 0) && (daylight == 1))
                {
                    if (dst.getDSTFLAG() == 0)
                    {
                        offset += HOUR_MILLISECOND;
                    }
                    else
                    {
                        java.sql.SQLException exception2 = new java.sql.SQLException();
                        throw exception2;
                    }
                }
                buf[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(tz));
                buf[11] = (sbyte) (buf[11] | REGIONIDBIT);
                buf[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(tz));
            }
            // The shift and layout match the other overloads, with zero nanoseconds.
            cal.add(10, -(offset / HOUR_MILLISECOND));
            cal.add(12, -(offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            buf[0] = (sbyte) ((cal.get(1) / 100) + 100);
            buf[1] = (sbyte) ((cal.get(1) % 100) + 100);
            buf[2] = (sbyte) (cal.get(2) + 1);
            buf[3] = (sbyte) cal.get(5);
            buf[4] = (sbyte) (cal.get(11) + 1);
            buf[5] = (sbyte) (cal.get(12) + 1);
            buf[6] = (sbyte) (cal.get(13) + 1);
            buf[7] = 0;
            buf[8] = 0;
            buf[9] = 0;
            buf[10] = 0;
            return buf;
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static DATE toDATE(java.sql.Connection conn, sbyte[] d)
        {
            // Reads SIZE_TIMESTAMPTZ bytes from d, so a shorter d fails with an index error.
            int size = SIZE_TIMESTAMPTZ;
            int[] buf1 = new int[size];
           
            for (int i = 0; i < SIZE_TIMESTAMPTZ; i++)
            {
                // Masking with 0xff turns each signed byte into 0-255, so biased values above 127,
                // such as 0x84 in byte 11, test and subtract correctly.
                buf1[i] = d[i] & 0xff;
            }
            // The calendar is in the default zone and gets the stored fields with their biases
            // removed.
            java.util.Calendar cal = java.util.Calendar.getInstance();
            int jYear = getJavaYear(buf1[0], buf1[1]);
            cal.set(1, jYear);
            cal.set(2, buf1[2] - 1);
            cal.set(5, buf1[3]);
            cal.set(11, buf1[4] - 1);
            cal.set(12, buf1[5] - 1);
            cal.set(13, buf1[6] - 1);
            // Clears the milliseconds left from getInstance's current time, so the result has
            // whole seconds.
            cal.set(14, 0);
            // Region path: the ID is rebuilt from both bytes, region data is loaded through conn
            // when checkID asks, and getOffset for these fields gives the milliseconds to add
            // back.
            if ((buf1[11] & REGIONIDBIT) != 0)
            {
                int regionid = getHighOrderbits(buf1[11]);
                regionid += getLowOrderbits(buf1[12]);
                if (TIMEZONETAB.checkID(regionid))
                {
                    TIMEZONETAB.updateTable(conn, regionid);
                }
                int Offset = TIMEZONETAB.getOffset(cal, regionid);
                cal.add(10, Offset / HOUR_MILLISECOND);
                cal.add(12, (Offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            }
            else
            {
                // Numeric path: bytes 25 and 90 add 5 hours and 30 minutes, undoing the
                // subtraction made when encoding.
                cal.add(10, buf1[11] - OFFSET_HOUR);
                cal.add(12, buf1[12] - OFFSET_MINUTE);
            }
            // Nanosecond bytes are not read here; the DATE is built from a java.sql.Date for the
            // instant.
            long timeInMillis = cal.getTime().getTime();
            java.sql.Date date = new java.sql.Date(timeInMillis);
            return new DATE(date);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Date toDate(java.sql.Connection conn, sbyte[] d)
        {
            // Same decoding as toDATE, returning the java.sql.Date directly; the nanosecond bytes
            // are ignored.
            int size = SIZE_TIMESTAMPTZ;
            int[] buf1 = new int[size];
            for (int i = 0; i < SIZE_TIMESTAMPTZ; i++)
            {
                buf1[i] = d[i] & 0xff;
            }
            int jYear = getJavaYear(buf1[0], buf1[1]);
            java.util.Calendar cal = java.util.Calendar.getInstance();
            cal.set(1, jYear);
            cal.set(2, buf1[2] - 1);
            cal.set(5, buf1[3]);
            cal.set(11, buf1[4] - 1);
            cal.set(12, buf1[5] - 1);
            cal.set(13, buf1[6] - 1);
            cal.set(14, 0);
            if ((buf1[11] & REGIONIDBIT) != 0)
            {
                int regionid = getHighOrderbits(buf1[11]);
                regionid += getLowOrderbits(buf1[12]);
                if (TIMEZONETAB.checkID(regionid))
                {
                    TIMEZONETAB.updateTable(conn, regionid);
                }
                int Offset = TIMEZONETAB.getOffset(cal, regionid);
                cal.add(10, Offset / HOUR_MILLISECOND);
                cal.add(12, (Offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            }
            else
            {
                cal.add(10, buf1[11] - OFFSET_HOUR);
                cal.add(12, buf1[12] - OFFSET_MINUTE);
            }
            long timeInMillis = cal.getTime().getTime();
            return new java.sql.Date(timeInMillis);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static string toString(java.sql.Connection conn, sbyte[] d)
        {
            // The date and time fields are read back from toTimestamp's instant in a default-zone
            // calendar, so they show default-zone wall-clock time, while the zone text comes from
            // bytes 11-12.
            java.sql.Timestamp timestamp = toTimestamp(conn, d);
            java.util.Calendar calendar = java.util.Calendar.getInstance();
            calendar.setTime(timestamp);
            int year = calendar.get(1);
            int month = calendar.get(2) + 1;
            int day = calendar.get(5);
            int hour = calendar.get(11);
            int minute = calendar.get(12);
            int second = calendar.get(13);
            int nanos = 0;
            // The nanoseconds are rebuilt from the raw bytes, each masked with 0xff because d is
            // signed here.
            nanos = (d[7] & 0xff) << 0x18;
            nanos |= (d[8] & 0xff) << 0x10;
            nanos |= (d[9] & 0xff) << 8;
            nanos |= d[10] & 0xff;
            string zone;
            // d[11] is signed here; REGIONIDBIT widens the same way, so the test still checks bit
            // 7, and the masks in getHighOrderbits and getLowOrderbits drop the sign bits (for
            // example, -124 & 0x7f = 4).
            if ((d[11] & REGIONIDBIT) != 0)
            {
                int regionid = getHighOrderbits(d[11]);
                regionid += getLowOrderbits(d[12]);
                zone = ZONEIDMAP.getRegion(regionid);
            }
            else
            {
                // The minute part carries its own sign, so bytes 15 and 30 give the text "-5:-30",
                // and 25 and 90 give "5:30".
                int zoneHour = d[11] - OFFSET_HOUR;
                int zoneMinute = d[12] - OFFSET_MINUTE;
                zone = new java.lang.StringBuffer().append(zoneHour).append(":").append(zoneMinute).ToString();
            }
            return new java.lang.StringBuffer().append(year).append("-").append(month).append("-").append(day).append(" ").append(hour).append(".").append(minute).append(".").append(second).append(".").append(nanos).append(" ").append(zone).ToString();
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Time toTime(java.sql.Connection conn, sbyte[] d)
        {
            // Same decoding as toDATE. The returned Time holds the full decoded instant, date part
            // included.
            int size = SIZE_TIMESTAMPTZ;
            int[] buf1 = new int[size];
            for (int i = 0; i < SIZE_TIMESTAMPTZ; i++)
            {
                buf1[i] = d[i] & 0xff;
            }
            java.util.Calendar cal = java.util.Calendar.getInstance();
            int jYear = getJavaYear(buf1[0], buf1[1]);
            cal.set(1, jYear);
            cal.set(2, buf1[2] - 1);
            cal.set(5, buf1[3]);
            cal.set(11, buf1[4] - 1);
            cal.set(12, buf1[5] - 1);
            cal.set(13, buf1[6] - 1);
            cal.set(14, 0);
            if ((buf1[11] & REGIONIDBIT) != 0)
            {
                int regionid = getHighOrderbits(buf1[11]);
                regionid += getLowOrderbits(buf1[12]);
                if (TIMEZONETAB.checkID(regionid))
                {
                    TIMEZONETAB.updateTable(conn, regionid);
                }
                int Offset = TIMEZONETAB.getOffset(cal, regionid);
                cal.add(10, Offset / HOUR_MILLISECOND);
                cal.add(12, (Offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            }
            else
            {
                cal.add(10, buf1[11] - OFFSET_HOUR);
                cal.add(12, buf1[12] - OFFSET_MINUTE);
            }
            long timeInMillis = cal.getTime().getTime();
            return new java.sql.Time(timeInMillis);
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Timestamp toTimestamp(java.sql.Connection conn, sbyte[] d)
        {
            // Same field and offset decoding as toDATE, followed by the nanoseconds.
            int size = SIZE_TIMESTAMPTZ;
            int[] buf1 = new int[size];
            for (int i = 0; i < SIZE_TIMESTAMPTZ; i++)
            {
                buf1[i] = d[i] & 0xff;
            }
            java.util.Calendar cal = java.util.Calendar.getInstance();
            int jYear = getJavaYear(buf1[0], buf1[1]);
            cal.set(1, jYear);
            cal.set(2, buf1[2] - 1);
            cal.set(5, buf1[3]);
            cal.set(11, buf1[4] - 1);
            cal.set(12, buf1[5] - 1);
            cal.set(13, buf1[6] - 1);
            cal.set(14, 0);
            if ((buf1[11] & REGIONIDBIT) != 0)
            {
                int regionid = getHighOrderbits(buf1[11]);
                regionid += getLowOrderbits(buf1[12]);
                if (TIMEZONETAB.checkID(regionid))
                {
                    TIMEZONETAB.updateTable(conn, regionid);
                }
                int Offset = TIMEZONETAB.getOffset(cal, regionid);
                cal.add(10, Offset / HOUR_MILLISECOND);
                cal.add(12, (Offset % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
            }
            else
            {
                cal.add(10, buf1[11] - OFFSET_HOUR);
                cal.add(12, buf1[12] - OFFSET_MINUTE);
            }
            // Despite its name, this holds milliseconds since the epoch, already whole seconds
            // because field 14 was cleared.
            long nanos = cal.getTime().getTime();
            java.sql.Timestamp timestamp = new java.sql.Timestamp(nanos);
            // buf1 values are 0-255, so byte 7 shifted left 24 sets the sign bit only for values
            // of 0x80 and up. setNanos rejects results outside 0-999999999 and replaces the
            // fraction of the timestamp.
            int nanos2 = buf1[7] << 0x18;
            nanos2 |= buf1[8] << 0x10;
            nanos2 |= buf1[9] << 8;
            nanos2 |= buf1[10] & 0xff;
            timestamp.setNanos(nanos2);
            return timestamp;
        }
    }
}
