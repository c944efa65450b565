/*
 * Holds an immutable optional ServerResult. Variant 0 wraps a non-null ServerResult, and variant 1
 * is the shared none instance. createValue and createNone build values, isValue and isNone test
 * them, and asValue returns the payload only for the value variant. A value wrapping
 * ServerResult's own none is still a value and not this type's none, because the two are told
 * apart by variant alone. Equality and the cached hash use the variant first, then the wrapped
 * ServerResult's Equals and GetHashCode.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{

    public class ServerResultOption : ImmObject
    {
        /// <summary>
        /// XORed into the hash of none, and stored when a computed hash is zero.
        /// </summary>
        private const int TYPE_HASH = -852924939;

        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// The shared none instance, variant 1, returned by every createNone call.
        /// </summary>
        private static readonly ServerResultOption CONST_NONE = new ServerResultOption(1);

        private readonly int variant;

        private readonly object value;

        private ServerResultOption(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Refuses a null ServerResult, so the value variant always holds one.
        /// </summary>
        private ServerResultOption(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value!=null);
            this.variant = variant;
            this.value = value;
        }

        public static ServerResultOption createValue(ServerResult value)
        {
            ServerResultOption ret = new ServerResultOption(0,value);
            return ret;

		}

        public static ServerResultOption createNone()
        {
            ServerResultOption ret = CONST_NONE;
            return ret;
        }
        public virtual bool isValue()
        {
            bool ret = variant==0;
            return ret;
        }

        /// <summary>
        /// Fails through SchemaException.ensure on none.
        /// </summary>
        public virtual ServerResult asValue()
        {
            SchemaException.ensure(this.isValue());
            ServerResult ret = (ServerResult)(value);
            return ret;
        }

        public virtual bool isNone()
        {
            bool ret = variant==1;
            return ret;
        }

        /// <summary>
        /// Accepts value or none and throws Err.errM for any other variant number.
        /// </summary>
        public virtual void match()
        {
            if (isValue())
            {
            }
            else
            {
                if (isNone())
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Like match, but also reads the payload through asValue in the value case.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isValue())
            {
                asValue();
            }
            else
            {
                if (isNone())
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        public  override string ToString()
        {
            string ret;
            if (isValue())
            {
                // Nests the payload's text, giving for example value(connect(...)) or value(none).
                ret = "value(" + asValue() + ")";
            }
            else
            {
                if (isNone())
                {
                    ret = "none";
                }
                else
                {
                    throw SchemaException.err();
                }
            }

            return ret;
        }

        public virtual bool eq(ServerResultOption obj)
        {
            bool ret;
            if ((obj==null))
            {
                ret = false;
            }
            else
            {
                if (((object)this==obj))
                {
                    ret = true;
                }
                else
                {
                    // Equal when both have the same variant with Equals payloads, or when both are
                    // none.
                    ret = variant==obj.variant&&(value==null?obj.value==null:(obj.value!=null&&value.Equals(obj.value)));
                }
            }

            return ret;
        }

        public  override bool Equals(object obj)
        {
            bool ret = obj is ServerResultOption&&eq((ServerResultOption)(obj));
            return ret;
        }

        public  override int GetHashCode()
        {
            if (hash==0)
            {
                // Seeds by variant: value (0) gives 1601 and none (1) gives 1523.
                int tmp = variant*(variant-79)+1601;
                if (value!=null)
                {
                    int current = tmp;
                    object valueObj = value;
                    tmp=current^((valueObj is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string)(valueObj)):(valueObj.GetHashCode()));
                }
                else
                {
                    // Only none comes here, so its hash is 1523 XOR TYPE_HASH.
                    tmp=tmp^(TYPE_HASH);
                }

                // A zero result would read as uncomputed, so TYPE_HASH is stored instead.
                hash=((tmp)==0)?(TYPE_HASH):(tmp);
            }

            return hash;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone after calling ObjectImpl.clone on
        /// this.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
