/*
 * Represents a choice among three date-time format kinds with no payload: date, time or custom.
 * Each kind exists as one shared instance handed out by its create method, and the is methods,
 * match, ToString and eq all work from the integer variant alone.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;



namespace elmevio.ui.appLogic.fd.types
{
    public class DateTimeFormat:ImmObject
    {
        private const int TYPE_HASH = 686653330;
        private static readonly DateTimeFormat CONST_DATE = new DateTimeFormat(0);
        private static readonly DateTimeFormat CONST_TIME = new DateTimeFormat(1);
        private static readonly DateTimeFormat CONST_CUSTOM = new DateTimeFormat(2);
        /// <summary>
        /// 0 is date, 1 is time, 2 is custom; only the private constructor sets it, from the three
        /// constants.
        /// </summary>
        private readonly int variant;
        
        private DateTimeFormat(int variant)
        {
            this.variant = variant;
        }
        
        public static DateTimeFormat createDate()
        {
            DateTimeFormat result = DateTimeFormat.CONST_DATE;
            return result;
        }
        
        public static DateTimeFormat createTime()
        {
            DateTimeFormat result = DateTimeFormat.CONST_TIME;
            return result;
        }
        
        public static DateTimeFormat createCustom()
        {
            DateTimeFormat result = DateTimeFormat.CONST_CUSTOM;
            return result;
        }
        
        /// <summary>
        /// Returns for each known variant and throws through Err.errM otherwise; the constants keep
        /// variant within 0 to 2.
        /// </summary>
        public virtual void match()
        {
            if (this.isDate())
                return ;
            if (this.isTime())
                return ;
            if (this.isCustom())
                return ;
            throw ocean.common.Err.errM(this);
        }
        
        public virtual bool isDate()
        {
            bool result = this.variant == 0;
            return result;
        }
        
        public virtual bool isTime()
        {
            bool result = this.variant == 1;
            return result;
        }
        
        public virtual bool isCustom()
        {
            bool result = this.variant == 2;
            return result;
        }
        
        public override System.String ToString()
        {
            System.String result;
            if (this.isDate())
            {
                result = "date";
                return result;
            }
            if (this.isTime())
            {
                result = "time";
                return result;
            }
            if (this.isCustom())
            {
                result = "custom";
                return result;
            }
            // Reached only if variant is outside 0 to 2.
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(DateTimeFormat obj)
        {
            bool result = false;
            // Compares variant only; null gives false.
            result = obj != null && this.variant == obj.variant ? true : false;
            return result;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool result = obj is DateTimeFormat && this.eq((DateTimeFormat)obj);
            return result;
        }
        
        /// <summary>
        /// Not cached, since it is cheap: the variant seed is 1601 for date, 1*(1-79)+1601 = 1523
        /// for time and 2*(2-79)+1601 = 1447 for custom, then XORed with TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = this.variant * (this.variant - 79) + 1601 ^ DateTimeFormat.TYPE_HASH;
            int result = hashCode;
            return result;
        }
        /// <summary>
        /// Returns a shallow copy after ObjectImpl.clone; the copy has the same variant and so
        /// compares equal, though it is a different reference from the shared constant.
        /// </summary>
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            DateTimeFormat c = (DateTimeFormat)base.MemberwiseClone();
            return c;
        }
    }
}
