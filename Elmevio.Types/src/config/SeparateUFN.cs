/*
 * Represents one of three fixed choices, yes, no and both, stored as variant number 0, 1 or 2. The
 * constructor is private and is called only for the three static instances, so the create methods
 * hand out these shared instances instead of allocating. The is methods, match, ToString, eq and
 * GetHashCode all work from the variant number alone.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.config;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.config
{
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SeparateUFN : ImmObject
    {
        
        private const int TYPE_HASH = 469792186;
        
        /// <summary>
        /// The three shared instances, one per variant, returned by createYes, createNo and
        /// createBoth.
        /// </summary>
        private static readonly SeparateUFN CONST_YES = new SeparateUFN(0);
        
        private static readonly SeparateUFN CONST_NO = new SeparateUFN(1);
        
        private static readonly SeparateUFN CONST_BOTH = new SeparateUFN(2);
        
        private readonly int variant;
        
        private SeparateUFN(int variant)
        {
            this.variant = variant;
        }
        
        [JavaFlags(9)]
        public static SeparateUFN createYes()
        {
            SeparateUFN result = SeparateUFN.CONST_YES;
            return result;
        }
        
        [JavaFlags(9)]
        public static SeparateUFN createNo()
        {
            SeparateUFN result = SeparateUFN.CONST_NO;
            return result;
        }
        
        [JavaFlags(9)]
        public static SeparateUFN createBoth()
        {
            SeparateUFN result = SeparateUFN.CONST_BOTH;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual void match()
        {
            // Checks that the variant is one of the three known values, raising Err.errM
            // otherwise.
            if (!isYes() && !isNo() && !isBoth())
            {
                throw Err.errM(this);
            }
        }
        
        [JavaFlags(17)]
        public virtual bool isYes()
        {
            bool result = this.variant == 0;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual bool isNo()
        {
            bool result = this.variant == 1;
            return result;
        }
        
        [JavaFlags(17)]
        public virtual bool isBoth()
        {
            bool result = this.variant == 2;
            return result;
        }
        
        /// <summary>
        /// Gives "yes", "no" or "both"; any other variant reaches SchemaException.err.
        /// </summary>
        [JavaFlags(17)]
        public override string ToString()
        {
            string s;
            if (isYes())
            {
                s = "yes";
            }
            else
            {
                if (isNo())
                {
                    s = "no";
                }
                else
                {
                    if (isBoth())
                    {
                        s = "both";
                    }
                    else
                    {
                        throw SchemaException.err();
                    }
                }
            }
            return s;
        }
        
        [JavaFlags(17)]
        public virtual bool eq(SeparateUFN obj)
        {
            bool result;
            if ((obj == null))
            {
                result = false;
            }
            else
            {
                // Only the variant is compared, with no reference shortcut.
                result = this.variant == obj.variant;
            }
            return result;
        }
        
        [JavaFlags(17)]
        public override bool Equals(object obj)
        {
            bool result = obj is SeparateUFN && eq((SeparateUFN)obj);
            return result;
        }
        
        [JavaFlags(17)]
        public override int GetHashCode()
        {
            // Recomputed on each call with no cache. Variant 0 gives 1601, 1 gives 1*(-78)+1601 =
            // 1523 and 2 gives 2*(-77)+1601 = 1447. Each is then XORed with the same TYPE_HASH, so
            // the three hashes stay distinct.
            int result = variant * (variant - 79) + 1601;
            result = (result ^ TYPE_HASH);
            return result;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
