/*
 * Encodes a two-way choice, none or value, as a payload-free tagged type backed by two shared
 * instances. Tests, matching, text and equality all read just the variant number.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;



namespace elmevio.ui.appLogic.fd.types
{
    public class EnumDefaultFormat:ImmObject
    {
        private const int TYPE_HASH = 979438071;
        private static readonly EnumDefaultFormat CONST_NONE = new EnumDefaultFormat(0);
        private static readonly EnumDefaultFormat CONST_VALUE = new EnumDefaultFormat(1);
        /// <summary>
        /// 0 is none, 1 is value.
        /// </summary>
        private readonly int variant;
        
        private EnumDefaultFormat(int variant)
        {
            this.variant = variant;
        }
        
        public static EnumDefaultFormat createNone()
        {
            EnumDefaultFormat result = EnumDefaultFormat.CONST_NONE;
            return result;
        }
        
        public static EnumDefaultFormat createValue()
        {
            EnumDefaultFormat result = EnumDefaultFormat.CONST_VALUE;
            return result;
        }
        
        /// <summary>
        /// Accepts both known variants and throws through Err.errM for anything else, which the
        /// private constructor and constants rule out.
        /// </summary>
        public virtual void match()
        {
            if (this.isNone())
                return ;
            if (this.isValue())
                return ;
            throw ocean.common.Err.errM(this);
        }
        
        public virtual bool isNone()
        {
            bool result = this.variant == 0;
            return result;
        }
        
        public virtual bool isValue()
        {
            bool result = this.variant == 1;
            return result;
        }
        
        public override System.String ToString()
        {
            System.String result;
            if (this.isNone())
            {
                result = "none";
                return result;
            }
            if (this.isValue())
            {
                result = "value";
                return result;
            }
            // Unreachable for the two constants; raises SchemaException for any other variant.
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(EnumDefaultFormat obj)
        {
            bool result = false;
            // Equal when obj is non-null and has the same variant.
            result = obj != null && this.variant == obj.variant ? true : false;
            return result;
        }
        
        public override bool Equals(System.Object obj)
        {
            bool result = obj is EnumDefaultFormat && this.eq((EnumDefaultFormat)obj);
            return result;
        }
        
        public override int GetHashCode()
        {
            // Seed before the XOR with TYPE_HASH: 1601 for none, 1*(1-79)+1601 = 1523 for value.
            // Because + binds tighter than ^, the XOR applies to the whole seed.
            int hashCode = this.variant * (this.variant - 79) + 1601 ^ EnumDefaultFormat.TYPE_HASH;
            int result = hashCode;
            return result;
        }
        /// <summary>
        /// Shallow copy after ObjectImpl.clone; since eq looks only at variant, the copy equals the
        /// shared constant it came from.
        /// </summary>
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            EnumDefaultFormat c = (EnumDefaultFormat)base.MemberwiseClone();
            return c;
        }
    }
}
