/*
 * Immutable timestamp split into seven int parts, from milliseconds up to year. create takes them
 * in that order and performs no range checks, so values such as a day of 0 or a month of 13 are
 * stored as given. Each set method returns a new Date with one part replaced and the rest copied
 * through the getters. Equality compares all seven parts. The hash is computed once, cached, and
 * XORs each part with its own offset.
 */
using System;

namespace elmevio.sybelia.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Date : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 2122702;
        /// <summary>
        /// Zero marks a hash that has not been computed; GetHashCode never stores zero.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Nothing in this type fixes whether any part counts from 0 or from 1, or what its upper
        /// limit is.
        /// </summary>
        private readonly int msec;
        private readonly int sec;
        private readonly int min;
        private readonly int hour;
        private readonly int day;
        private readonly int month;
        private readonly int year;

        private Date(int msec, int sec, int min, int hour, int day, int month, int year) {
            this.msec = msec;
            this.sec = sec;
            this.min = min;
            this.hour = hour;
            this.day = day;
            this.month = month;
            this.year = year;
        }

        /// <summary>
        /// Arguments run from the smallest unit to the largest, so create(0, 30, 15, 9, ...) sets
        /// sec to 30, min to 15 and hour to 9.
        /// </summary>
        public static Date create(int msec, int sec, int min, int hour, int day, int month, int year) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new Date(msec, sec, min, hour, day, month, year);
        }
        public virtual int getMsec() {{ return msec; }}

        public virtual int getSec() {{ return sec; }}

        public virtual int getMin() {{ return min; }}

        public virtual int getHour() {{ return hour; }}

        public virtual int getDay() {{ return day; }}

        public virtual int getMonth() {{ return month; }}

        public virtual int getYear() {{ return year; }}

        /// <summary>
        /// Builds a new Date through create with only msec replaced. Each of the other setters
        /// follows the same pattern for its own field.
        /// </summary>
        public virtual Date setMsec(int msec) {
            schema.runtime.err.SchemaException.ensure(true);
            return Date.create(msec, getSec(), getMin(), getHour(), getDay(), getMonth(), getYear());
        }

        public virtual Date setSec(int sec) {
            schema.runtime.err.SchemaException.ensure(true);
            return Date.create(getMsec(), sec, getMin(), getHour(), getDay(), getMonth(), getYear());
        }

        public virtual Date setMin(int min) {
            schema.runtime.err.SchemaException.ensure(true);
            return Date.create(getMsec(), getSec(), min, getHour(), getDay(), getMonth(), getYear());
        }

        public virtual Date setHour(int hour) {
            schema.runtime.err.SchemaException.ensure(true);
            return Date.create(getMsec(), getSec(), getMin(), hour, getDay(), getMonth(), getYear());
        }

        public virtual Date setDay(int day) {
            schema.runtime.err.SchemaException.ensure(true);
            return Date.create(getMsec(), getSec(), getMin(), getHour(), day, getMonth(), getYear());
        }

        public virtual Date setMonth(int month) {
            schema.runtime.err.SchemaException.ensure(true);
            return Date.create(getMsec(), getSec(), getMin(), getHour(), getDay(), month, getYear());
        }

        /// <summary>
        /// Changing the year does not adjust day or month, so no calendar rule is applied to the
        /// combination.
        /// </summary>
        public virtual Date setYear(int year) {
            schema.runtime.err.SchemaException.ensure(true);
            return Date.create(getMsec(), getSec(), getMin(), getHour(), getDay(), getMonth(), year);
        }

        public override bool Equals(object obj) {
            return obj is Date && eq((Date)obj);
        }

        public virtual bool eq(Date obj) {
            if (obj == null)
                return false;
            if (obj == this)
                return true;
            // Compares parts in order from msec to year and returns false at the first difference.
            // Only equality is offered; there is no ordering comparison.
            return elmevio.sybelia.intf.types.Date.eqMsec(this, obj) && elmevio.sybelia.intf.types.Date.eqSec(this, obj) && elmevio.sybelia.intf.types.Date.eqMin(this, obj) && elmevio.sybelia.intf.types.Date.eqHour(this, obj) && elmevio.sybelia.intf.types.Date.eqDay(this, obj) && elmevio.sybelia.intf.types.Date.eqMonth(this, obj) && elmevio.sybelia.intf.types.Date.eqYear(this, obj);
        }

        private static bool eqMsec(Date o1, Date o2) {
            int i1 = o1.getMsec();
            int i2 = o2.getMsec();
            return i1 == i2;
        }

        private static bool eqSec(Date o1, Date o2) {
            int i1 = o1.getSec();
            int i2 = o2.getSec();
            return i1 == i2;
        }

        private static bool eqMin(Date o1, Date o2) {
            int i1 = o1.getMin();
            int i2 = o2.getMin();
            return i1 == i2;
        }

        private static bool eqHour(Date o1, Date o2) {
            int i1 = o1.getHour();
            int i2 = o2.getHour();
            return i1 == i2;
        }

        private static bool eqDay(Date o1, Date o2) {
            int i1 = o1.getDay();
            int i2 = o2.getDay();
            return i1 == i2;
        }

        private static bool eqMonth(Date o1, Date o2) {
            int i1 = o1.getMonth();
            int i2 = o2.getMonth();
            return i1 == i2;
        }

        private static bool eqYear(Date o1, Date o2) {
            int i1 = o1.getYear();
            int i2 = o2.getYear();
            return i1 == i2;
        }

        /// <summary>
        /// Lists the parts in field order as name=value pairs, separated by commas and enclosed in
        /// braces, using plain int formatting with no padding.
        /// </summary>
        public override System.String ToString() {
            java.lang.StringBuffer buffer = new java.lang.StringBuffer();
            buffer.append("{");
            buffer.append("msec=");
            buffer.append(getMsec());
            buffer.append(", ");
            buffer.append("sec=");
            buffer.append(getSec());
            buffer.append(", ");
            buffer.append("min=");
            buffer.append(getMin());
            buffer.append(", ");
            buffer.append("hour=");
            buffer.append(getHour());
            buffer.append(", ");
            buffer.append("day=");
            buffer.append(getDay());
            buffer.append(", ");
            buffer.append("month=");
            buffer.append(getMonth());
            buffer.append(", ");
            buffer.append("year=");
            buffer.append(getYear());
            buffer.append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// Each part is added to its own constant and XORed into a running value seeded with
        /// TYPE_HASH. Different Dates can still share a hash, so eq alone decides equality.
        /// </summary>
        public override int GetHashCode() {
            int r;
            if (hash == 0) {
                r = TYPE_HASH;
                r ^= msec + -605837804;
                r ^= sec + 1227388161;
                r ^= min + 1227382530;
                r ^= hour + -605990092;
                r ^= day + 1227373644;
                r ^= month + -1601212624;
                r ^= year + -605493875;
                // A zero result is replaced with TYPE_HASH so that the sentinel keeps meaning not
                // yet computed.
                hash = (r != 0) ? r : TYPE_HASH;
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227076
        )]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
    }
}
