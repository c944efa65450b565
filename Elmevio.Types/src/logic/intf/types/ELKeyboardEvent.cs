/*
 * Models a keyboard event as a two-way tagged union. An ordinary event carries a string; a special
 * event carries an ELSpecialKey holding modifier flags and a key. The single private constructor
 * refuses a null payload, so both kinds always hold a value. Callers test the kind with isOrdinary
 * or isSpecial and read the payload with the matching asX, which checks the tag first. Equality,
 * hashing and ToString all branch on the same tag.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
    [global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ELKeyboardEvent : ImmObject
    {
        private const int TYPE_HASH = -153676404;
        private int hash = 0;
        /// <summary>
        /// 0 for ordinary and 1 for special, as set by the factories.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// This is the only constructor, so a null string or a null key fails
        /// SchemaException.ensure for both kinds.
        /// </summary>
        private ELKeyboardEvent(int variant, object value)
        {
            if((value!=null?1:0)==0)
            {
                SchemaException.ensure((false?1:0)!=0);
            }
            this.variant = variant;
            this.value = value;
        }
        
        public static ELKeyboardEvent createOrdinary(String value)
        {
            global::elmevio.logic.intf.types.ELKeyboardEvent eLKeyboardEvent = new ELKeyboardEvent(0, value);
            return eLKeyboardEvent;
        }
        
        public static ELKeyboardEvent createSpecial(ELSpecialKey value)
        {
            global::elmevio.logic.intf.types.ELKeyboardEvent eLKeyboardEvent = new ELKeyboardEvent(1, value);
            return eLKeyboardEvent;
        }
        
        /// <summary>
        /// Bundles the alt, ctrl and shift flags and the key into an ELSpecialKey, then tags the
        /// result as special.
        /// </summary>
        public static ELKeyboardEvent mkSpecial(bool alt, bool ctrl, bool shift, SpecialKey key)
        {
            global::elmevio.logic.intf.types.ELKeyboardEvent eLKeyboardEvent = ELKeyboardEvent.createSpecial(global::elmevio.logic.intf.types.ELSpecialKey.create(alt, ctrl, shift, key));
            return eLKeyboardEvent;
        }
        
        public virtual bool isOrdinary()
        {
            bool flag = (variant == 0 ? 1 : 0)!=0;
            return flag;
        }
        
        /// <summary>
        /// Fails in SchemaException.ensure when called on a special event, before the cast is
        /// attempted.
        /// </summary>
        public virtual String asOrdinary()
        {
            SchemaException.ensure(isOrdinary());
            String text = (String)value;
            return text;
        }
        
        public virtual bool isSpecial()
        {
            bool flag = (variant == 1?1:0)!=0;
            return flag;
        }
        
        public virtual ELSpecialKey asSpecial()
        {
            SchemaException.ensure(isSpecial());
            ELSpecialKey eLSpecialKey = (ELSpecialKey)value;
            return eLSpecialKey;
        }
        
        /// <summary>
        /// Does nothing for either kind and throws Err.errM only for a tag other than 0 or 1, which
        /// the factories here never set.
        /// </summary>
        public virtual void match()
        {
            if(!isOrdinary())
            {
                if(isSpecial())
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Also runs the checked accessor for the kind it finds, so a payload whose type does not
        /// match its tag fails here.
        /// </summary>
        public virtual void matchUnpack()
        {
            if(isOrdinary())
            {
                asOrdinary();
            }
            else
            {
                if(isSpecial())
                {
                    asSpecial();
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Prints as ordinary(text) or special(...), where the special form uses ELSpecialKey's
        /// ToString.
        /// </summary>
        public override String ToString()
        {
            String str;
            if(isOrdinary())
            {
                str = "ordinary(" + asOrdinary() + ")";
            }
            else
            {
                if(isSpecial())
                {
                    str = "special(" + (asSpecial())+ ")";
                }
                else
                {
                    throw SchemaException.err();
                }
            }
            return str;
        }
        
        /// <summary>
        /// Requires the same tag and an equal payload. Ordinary text is compared with string
        /// Equals, which is case-sensitive, so "a" and "A" are different events.
        /// </summary>
        public virtual bool eq(ELKeyboardEvent obj)
        {
            bool flag;
            if(obj==null)
            {
                flag = false;
            }
            else
            {
                if(this==obj)
                {
                    flag = true;
                }
                else
                {
                    if(variant != obj.variant || (value==null?obj.value!=null:!value.Equals(obj.value)))
                    {
                        flag = false;
                    }
                    else
                    {
                        flag = true;
                    }
                }
            }
            return flag;
        }
        
        public override bool Equals(Object obj)
        {
            bool flag;
            if(!(obj is ELKeyboardEvent) || !eq((ELKeyboardEvent)obj))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }
        
        /// <summary>
        /// Cached hash. The base variant*(variant-79)+1601 gives 1601 for ordinary and 1*(-78)+1601
        /// = 1523 for special. The payload hash is then XORed in, with strings hashed through
        /// StringImpl.hashCode. A zero result is stored as TYPE_HASH so that zero keeps meaning
        /// uncomputed.
        /// </summary>
        public override int GetHashCode()
        {
            int num;
            if(hash == 0)
            {
                num = variant*(variant - 79) + 1601;
                if(value!=null)
                {
                    num ^= (!(value is String)?value.GetHashCode():global::com.ms.vjsharp.lang.StringImpl.hashCode((String)value));
                }
                else
                {
                    num ^= TYPE_HASH;
                }
                hash = (num!=0?num:TYPE_HASH);
            }
            return hash;
        }
        
        /// <summary>
        /// Public shallow copy; the copy shares the payload and any hash already cached.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(4227076)]
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object @object = base.MemberwiseClone();
            return @object;
        }
    }
}
