/*
 * Models an optional calendar choice as a tagged value: variant 0 is none with no payload, variant
 * 1 wraps a CalendarKind. Callers ask isNone or isCalendar and then unpack with asCalendar, which
 * fails for the none case. The none case is one shared instance, while every createCalendar call
 * builds a new object, so comparisons must go through eq or Equals rather than reference identity.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;



namespace elmevio.ui.appLogic.fd.types
{
    public class CalendarOption:ImmObject
    {
        private const int TYPE_HASH = -735095437;
        /// <summary>
        /// Hash cache, 0 until GetHashCode first runs.
        /// </summary>
        private int hash;
        /// <summary>
        /// Shared instance returned by every createNone call.
        /// </summary>
        private static readonly CalendarOption CONST_NONE = new CalendarOption(0);
        private readonly int variant;
        /// <summary>
        /// Null for none; for the calendar variant the two-argument constructor guarantees it is
        /// non-null.
        /// </summary>
        private readonly System.Object value;
        
        private CalendarOption(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private CalendarOption(int variant, System.Object value)
        {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static CalendarOption createNone()
        {
            CalendarOption result = CalendarOption.CONST_NONE;
            return result;
        }
        
        public static CalendarOption createCalendar(elmevio.ufn.intf.types.CalendarKind value)
        {
            CalendarOption result = new CalendarOption(1, value);
            return result;
        }
        
        public virtual bool isNone()
        {
            bool result = this.variant == 0;
            return result;
        }
        
        public virtual bool isCalendar()
        {
            bool result = this.variant == 1;
            return result;
        }
        
        /// <summary>
        /// Precondition: isCalendar must hold, otherwise ensure fails before the cast.
        /// </summary>
        public virtual elmevio.ufn.intf.types.CalendarKind asCalendar()
        {
            schema.runtime.err.SchemaException.ensure(this.isCalendar());
            elmevio.ufn.intf.types.CalendarKind result = (elmevio.ufn.intf.types.CalendarKind)this.value;
            return result;
        }
        
        public virtual void match()
        {
            if (this.isNone())
                return ;
            if (this.isCalendar())
                return ;
            throw ocean.common.Err.errM(this);
        }
        
        /// <summary>
        /// Like match, but also unpacks the calendar payload, which runs the asCalendar check.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isNone())
                return ;
            if (this.isCalendar())
            {
                this.asCalendar();
                return ;
            }
            throw ocean.common.Err.errM(this);
        }
        
        public override System.String ToString()
        {
            System.String result;
            if (this.isNone())
            {
                result = "none";
                return result;
            }
            if (this.isCalendar())
            {
                // A calendar option renders as calendar( followed by the kind's text and a closing
                // parenthesis.
                result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("calendar(").Append(this.asCalendar()).ToString()).Append(")").ToString();
                return result;
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(CalendarOption obj)
        {
            bool result = false;
            // Variants must be equal, and payloads must both be null or compare equal with Equals.
            result = true && (obj != null && ((this == obj || (this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)))))) ? true : false;
            return result;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool result = obj is CalendarOption && this.eq((CalendarOption)obj);
            return result;
        }
        
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Variant seed: none gives 0*(0-79)+1601 = 1601 and calendar gives 1*(1-79)+1601 =
                // 1523. None then XORs in TYPE_HASH, while calendar XORs in the payload hash,
                // using StringImpl.hashCode when the payload is a string.
                int hashCode = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    System.Object valueObj = this.value;
                    hashCode ^= (valueObj is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)valueObj) : valueObj.GetHashCode());
                }
                else
                {
                    hashCode ^= CalendarOption.TYPE_HASH;
                }
                // A zero result is swapped for TYPE_HASH so the cache stays filled.
                this.hash = (hashCode == 0 ? CalendarOption.TYPE_HASH : hashCode);
            }
            int result = this.hash;
            return result;
        }
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            CalendarOption c = (CalendarOption)base.MemberwiseClone();
            return c;
        }
    }
}
