/*
 * Converts between text and typed values: "true"/"false" to and from bool, numeric strings to int,
 * long and float through the Java parse methods, date-time strings to a GregorianCalendar, and
 * constants to text through formatConst. Every member is static and none keeps state; malformed
 * input is reported by throwing, either the Java parse exception or an error from
 * ocean.common.Err.
 */
using System;
using java.util;
using elmevio.odl.intf.types;
using elmevio.odl_xml.helpers;
using elmevio.odl_xml.types;
using ocean.common;

namespace elmevio.odl_xml.engine {
    public class DataTypesTranslation {

        /// <summary>
        /// Accepts "true" or "false" in any letter case; any other text throws the error built by
        /// Err.err() rather than falling back to false.
        /// </summary>
        public static bool toBoolean(String value) {
            bool result;
            if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(value, "true")) {
                result = true;
            }
            else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(value, "false")) {
                result = false;
            }
            else {
                throw ocean.common.Err.err();
            }
            return result;
        }

        /// <summary>
        /// Produces lower-case text that toBoolean reads back to the same value.
        /// </summary>
        public static String toString(bool value) {
            String result;
            if (value) {
                result = "true";
            }
            else {
                result = "false";
            }
            return result;
        }

        /// <summary>
        /// A null value becomes the literal NULL whatever the type; integer, boolean, decimal and
        /// string values are returned exactly as given, with no quoting added here; date-times are
        /// expanded by getFullDateTime; the error type yields an error result carrying
        /// DATA_KIND_MISMATCH instead of text; any other type throws Err.errM with the type.
        /// </summary>
        public static elmevio.odl_xml.types.StringOrError formatConst(String valueOrNull, elmevio.odl.intf.types.datatypes.DataType type) {
            elmevio.odl_xml.types.StringOrError result = null;

            if (valueOrNull == null) {
                result = StringOrError.createString("NULL");
            }
            else if (type.isInteger() || type.isBoolean() || type.isDecimal() || type.isString()) {
                result = StringOrError.createString(valueOrNull);
            }
            else if (type.isDatetime()) {
                result = StringOrError.createString(DataTypesHelper.getFullDateTime(valueOrNull));
            }
            else if (type.isError()) {
                result = StringOrError.createErr(elmevio.odl_xml.engine.helpers.XmlErrorHelper.DATA_KIND_MISMATCH);
            }
            else {
                throw ocean.common.Err.errM(type);
            }
            return result;
        }

        /// <summary>
        /// Text that is not a whole number within int range makes parseInt throw
        /// NumberFormatException.
        /// </summary>
        public static int toInteger(String value) {
            int result = java.lang.Integer.parseInt(value);
            return result;
        }

        public static long toLong(String value) {
            long result = java.lang.Long.parseLong(value);
            return result;
        }

        /// <summary>
        /// The result is a single-precision float, so digits beyond float precision are lost.
        /// </summary>
        public static float toNumeric(String value) {
            float result = java.lang.Float.parseFloat(value);
            return result;
        }

        /// <summary>
        /// Reads fixed character positions of the full form from getFullDateTime: year 0-3, month
        /// 5-6, day 8-9, hour 11-12, minute 14-15, second 17-18; the characters between fields are
        /// skipped, never checked.
        /// </summary>
        public static Calendar toCalendar(String dateTime) {
            dateTime = DataTypesHelper.getFullDateTime(dateTime);
            int year = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(dateTime, 0, 4));
            // Calendar months start at 0, so a month field of "02" becomes 1.
            int month = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(dateTime, 5, 7)) - 1;
            int date = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(dateTime, 8, 10));
            int hrs = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(dateTime, 11, 13));
            int min = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(dateTime, 14, 16));
            int sec = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(dateTime, 17, 19));
            Calendar cal = new GregorianCalendar(year, month, date, hrs, min, sec);
            // A string longer than 20 characters is read as carrying three millisecond digits at
            // positions 20-22, set separately because this constructor has no millisecond
            // argument.
            if (com.ms.vjsharp.lang.StringImpl.length(dateTime) > 20) {
                int msec = java.lang.Integer.parseInt(com.ms.vjsharp.lang.StringImpl.substring(dateTime, 20, 23));
                cal.set(Calendar.MILLISECOND, msec);
            }
            return cal;
        }

        public  DataTypesTranslation() {
        }
        /// <summary>
        /// Returns a shallow copy made by base.MemberwiseClone after calling ObjectImpl.clone on
        /// this instance.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object result = base.MemberwiseClone();
            return result;
        }

        /// <summary>
        /// The text comes from ObjectImpl.jloToString.
        /// </summary>
        public override String ToString() {
            String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return result;
        }


    }



}
