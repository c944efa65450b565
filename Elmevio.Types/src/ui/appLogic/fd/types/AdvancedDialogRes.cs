/*
 * Carries the two results of an advanced dialog, a number format and a calendar option, as one
 * immutable value. create and both setters refuse null with SchemaException.ensure and return
 * fresh instances, so a caller changes a setting by keeping the returned object. The calendar
 * option may be its none variant, which is a real object, but never a null reference. Equality and
 * hashing both use only these two fields, with the hash cached after the first call.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;



namespace elmevio.ui.appLogic.fd.types
{
    public class AdvancedDialogRes:ImmObject
    {
        private const int TYPE_HASH = 9427990;
        /// <summary>
        /// Lazily filled hash cache; 0 stands for not computed.
        /// </summary>
        private int hash;
        private readonly elmevio.ufn.intf.types.NumberFormat numberFormat;
        private readonly CalendarOption calendarOption;
        
        /// <summary>
        /// Private and unchecked; the public entry points check for null before calling it.
        /// </summary>
        private AdvancedDialogRes(elmevio.ufn.intf.types.NumberFormat numberFormat, CalendarOption calendarOption)
        {
            this.hash = 0;
            this.numberFormat = numberFormat;
            this.calendarOption = calendarOption;
        }
        
        public static AdvancedDialogRes create(elmevio.ufn.intf.types.NumberFormat numberFormat, CalendarOption calendarOption)
        {
            schema.runtime.err.SchemaException.ensure(numberFormat != null);
            schema.runtime.err.SchemaException.ensure(calendarOption != null);
            AdvancedDialogRes result = new AdvancedDialogRes(numberFormat, calendarOption);
            return result;
        }
        
        public virtual elmevio.ufn.intf.types.NumberFormat getNumberFormat()
        {
            elmevio.ufn.intf.types.NumberFormat result = this.numberFormat;
            return result;
        }
        
        public virtual CalendarOption getCalendarOption()
        {
            CalendarOption result = this.calendarOption;
            return result;
        }
        
        /// <summary>
        /// Keeps calendarOption and swaps only the number format in the new object.
        /// </summary>
        public virtual AdvancedDialogRes setNumberFormat(elmevio.ufn.intf.types.NumberFormat numberFormat)
        {
            schema.runtime.err.SchemaException.ensure(numberFormat != null);
            AdvancedDialogRes result = new AdvancedDialogRes(numberFormat, this.calendarOption);
            return result;
        }
        
        public virtual AdvancedDialogRes setCalendarOption(CalendarOption calendarOption)
        {
            schema.runtime.err.SchemaException.ensure(calendarOption != null);
            AdvancedDialogRes result = new AdvancedDialogRes(this.numberFormat, calendarOption);
            return result;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool result = obj is AdvancedDialogRes && this.eq((AdvancedDialogRes)obj);
            return result;
        }
        
        /// <summary>
        /// Returns false for null, true for the same reference, and otherwise requires
        /// eqNumberFormat and eqCalendarOption both to hold.
        /// </summary>
        public virtual bool eq(AdvancedDialogRes obj)
        {
            bool result = false;
            result = true && (obj != null && ((this == obj || (AdvancedDialogRes.eqNumberFormat(this, obj) && AdvancedDialogRes.eqCalendarOption(this, obj))))) ? true : false;
            return result;
        }
        
        private static bool eqNumberFormat(AdvancedDialogRes o1, AdvancedDialogRes o2)
        {
            elmevio.ufn.intf.types.NumberFormat v1 = o1.getNumberFormat();
            elmevio.ufn.intf.types.NumberFormat v2 = o2.getNumberFormat();
            bool result = false;
            result = ((v1 == null ? v2 == null : v2 != null && v1.eq(v2))) ? true : false;
            return result;
        }
        
        private static bool eqCalendarOption(AdvancedDialogRes o1, AdvancedDialogRes o2)
        {
            CalendarOption v1 = o1.getCalendarOption();
            CalendarOption v2 = o2.getCalendarOption();
            bool result = false;
            // CalendarOption.eq compares the variant and the wrapped value, so two separately
            // created calendar options with equal kinds count as equal.
            result = ((v1 == null ? v2 == null : v2 != null && v1.eq(v2))) ? true : false;
            return result;
        }
        
        /// <summary>
        /// Produces {numberFormat=..., calendarOption=...}; for a none option the second part reads
        /// calendarOption=none.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("numberFormat=");
            sb.Append(this.getNumberFormat());
            sb.Append(", ");
            sb.Append("calendarOption=");
            sb.Append(this.getCalendarOption());
            sb.Append("}");
            System.String result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts from TYPE_HASH and XORs in each field hash shifted by its own constant;
                // the result is stored so later calls return it directly.
                int hashCode = AdvancedDialogRes.TYPE_HASH;
                hashCode ^= (this.numberFormat.GetHashCode() + -2049281552);
                hashCode ^= (this.calendarOption.GetHashCode() + -1409252701);
                // Maps a 0 result to TYPE_HASH so the cache check at the top never mistakes a real
                // hash for an empty one.
                this.hash = (hashCode == 0 ? AdvancedDialogRes.TYPE_HASH : hashCode);
            }
            int result = this.hash;
            return result;
        }
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            AdvancedDialogRes c = (AdvancedDialogRes)base.MemberwiseClone();
            return c;
        }
    }
}
