/*
 * Lists five payload-free formats an expression can be shown in: plain, date, number, currency and
 * percent. Every create method returns one shared constant, and the is tests, match, ToString, eq
 * and the hash all derive from the single variant number, so two values are equal exactly when
 * their variants agree.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;



namespace elmevio.ui.appLogic.fd.types
{
    public class ExpressionFormat:ImmObject
    {
        private const int TYPE_HASH = -1362990897;
        private static readonly ExpressionFormat CONST_PLAIN = new ExpressionFormat(0);
        private static readonly ExpressionFormat CONST_DATE = new ExpressionFormat(1);
        private static readonly ExpressionFormat CONST_NUMBER = new ExpressionFormat(2);
        private static readonly ExpressionFormat CONST_CURRENCY = new ExpressionFormat(3);
        private static readonly ExpressionFormat CONST_PERCENT = new ExpressionFormat(4);
        /// <summary>
        /// 0 plain, 1 date, 2 number, 3 currency, 4 percent; set only through the private
        /// constructor.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Private, so the five static constants are the only instances the factories hand out.
        /// </summary>
        private ExpressionFormat(int variant)
        {
            this.variant = variant;
        }
        
        public static ExpressionFormat createPlain()
        {
            ExpressionFormat result = ExpressionFormat.CONST_PLAIN;
            return result;
        }
        
        public static ExpressionFormat createDate()
        {
            ExpressionFormat result = ExpressionFormat.CONST_DATE;
            return result;
        }
        
        public static ExpressionFormat createNumber()
        {
            ExpressionFormat result = ExpressionFormat.CONST_NUMBER;
            return result;
        }
        
        public static ExpressionFormat createCurrency()
        {
            ExpressionFormat result = ExpressionFormat.CONST_CURRENCY;
            return result;
        }
        
        public static ExpressionFormat createPercent()
        {
            ExpressionFormat result = ExpressionFormat.CONST_PERCENT;
            return result;
        }
        
        /// <summary>
        /// Checks the five variants in order and throws through Err.errM if none fits, which only
        /// an out-of-range variant could cause.
        /// </summary>
        public virtual void match()
        {
            if (this.isPlain())
                return ;
            if (this.isDate())
                return ;
            if (this.isNumber())
                return ;
            if (this.isCurrency())
                return ;
            if (this.isPercent())
                return ;
            throw ocean.common.Err.errM(this);
        }
        
        public virtual bool isPlain()
        {
            bool result = this.variant == 0;
            return result;
        }
        
        public virtual bool isDate()
        {
            bool result = this.variant == 1;
            return result;
        }
        
        public virtual bool isNumber()
        {
            bool result = this.variant == 2;
            return result;
        }
        
        public virtual bool isCurrency()
        {
            bool result = this.variant == 3;
            return result;
        }
        
        public virtual bool isPercent()
        {
            bool result = this.variant == 4;
            return result;
        }
        
        /// <summary>
        /// Each variant maps to its lowercase name; date here prints the same word as the date
        /// variant of DateTimeFormat, so the text alone does not tell the two types apart.
        /// </summary>
        public override System.String ToString()
        {
            System.String result;
            if (this.isPlain())
            {
                result = "plain";
                return result;
            }
            if (this.isDate())
            {
                result = "date";
                return result;
            }
            if (this.isNumber())
            {
                result = "number";
                return result;
            }
            if (this.isCurrency())
            {
                result = "currency";
                return result;
            }
            if (this.isPercent())
            {
                result = "percent";
                return result;
            }
            // Reached only for a variant outside 0 to 4.
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(ExpressionFormat obj)
        {
            bool result = false;
            // Null or a different variant gives false.
            result = obj != null && this.variant == obj.variant ? true : false;
            return result;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool result = obj is ExpressionFormat && this.eq((ExpressionFormat)obj);
            return result;
        }
        
        public override int GetHashCode()
        {
            // Recomputed on each call. Seeds from variant*(variant-79)+1601: plain 1601, date
            // 1523, number 1447, currency 3*(-76)+1601 = 1373, percent 4*(-75)+1601 = 1301, each
            // then XORed with TYPE_HASH, so the five hashes stay distinct.
            int hashCode = this.variant * (this.variant - 79) + 1601 ^ ExpressionFormat.TYPE_HASH;
            int result = hashCode;
            return result;
        }
        /// <summary>
        /// Returns a shallow copy after ObjectImpl.clone; the copy is a new reference but eq still
        /// finds it equal to its source.
        /// </summary>
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            ExpressionFormat c = (ExpressionFormat)base.MemberwiseClone();
            return c;
        }
    }
}
