/*
 * Holds an immutable optional ResultDef. Variant 0 is the shared none instance, and variant 1
 * wraps a non-null ResultDef. Callers build values with createNone, createResultDef or mkResultDef
 * and test them with isNone and isResultDef. They read the payload with asResultDef, which fails
 * on none. Equality compares the variant and then the payload through Equals, and GetHashCode
 * caches its result in the hash field.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using elmevio.odl.intf.types.erschema;

namespace elmevio.ui.appLogic.mgrs.types
{

    public class SPResultDefOption : ImmObject
    {
        /// <summary>
        /// Mixed into the hash of the none variant. It is also stored in place of a computed hash
        /// of zero.
        /// </summary>
        private const int TYPE_HASH = -1288744672;

        /// <summary>
        /// Cached hash code. Zero means it is not yet computed, which is why GetHashCode never
        /// stores zero.
        /// </summary>
        private int hash;

        /// <summary>
        /// The single none instance returned by every createNone call, so none values are also
        /// reference-equal.
        /// </summary>
        private static readonly SPResultDefOption CONST_NONE = new SPResultDefOption(0);

        /// <summary>
        /// 0 for none and 1 for resultDef. The is* tests, ToString and the hash all branch on it.
        /// </summary>
        private readonly int variant;

        private readonly object value;

        private SPResultDefOption(int variant)
        {
            hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Rejects a null payload, so a variant-1 value always carries a ResultDef and only none
        /// has a null value.
        /// </summary>
        private SPResultDefOption(int variant, object value)
        {
            hash = 0;
            SchemaException.ensure(value!=null);
            this.variant = variant;
            this.value = value;
        }

        public static SPResultDefOption createNone()
        {
            SPResultDefOption ret = CONST_NONE;
            return ret;
        }

        public static SPResultDefOption createResultDef(ResultDef value)
        {
            SPResultDefOption ret = new SPResultDefOption(1,value);
            return ret;

		}

        /// <summary>
        /// Wraps the result of ResultDef.create(result, checked) in one step.
        /// </summary>
        public static SPResultDefOption mkResultDef(SPResultDef result, bool @checked)
        {
            SPResultDefOption ret = createResultDef(ResultDef.create(result,@checked));
            return ret;
        }
        public virtual bool isNone()
        {
            bool ret = variant==0;
            return ret;
        }

        public virtual bool isResultDef()
        {
            bool ret = variant==1;
            return ret;
        }

        /// <summary>
        /// Throws through SchemaException.ensure when called on none, so test isResultDef first.
        /// </summary>
        public virtual ResultDef asResultDef()
        {
            SchemaException.ensure(this.isResultDef());
            ResultDef ret = (ResultDef)(value);
            return ret;
        }

        /// <summary>
        /// Visits each known variant and throws Err.errM for any other variant number. The private
        /// constructors only create 0 and 1.
        /// </summary>
        public virtual void match()
        {
            if (isNone())
            {
            }
            else
            {
                if (isResultDef())
                {
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Like match, but reads the payload of a resultDef value, so the ensure check in
        /// asResultDef also runs.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isNone())
            {
            }
            else
            {
                if (isResultDef())
                {
                    asResultDef();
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
            if (isNone())
            {
                ret = "none";
            }
            else
            {
                if (isResultDef())
                {
                    // Yields "resultDef(" followed by the ResultDef's own text and ")".
                    ret = "resultDef(" + asResultDef() + ")";
                }
                else
                {
                    throw SchemaException.err();
                }
            }

            return ret;
        }

        public virtual bool eq(SPResultDefOption obj)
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
                    // Two none values match on variant and null payload. Two resultDef values
                    // match only when their ResultDefs are Equals.
                    ret = variant==obj.variant&&(value==null?obj.value==null:(obj.value!=null&&value.Equals(obj.value)));
                }
            }

            return ret;
        }

        public  override bool Equals(object obj)
        {
            bool ret = obj is SPResultDefOption&&eq((SPResultDefOption)(obj));
            return ret;
        }

        public  override int GetHashCode()
        {
            if (hash==0)
            {
                // Per-variant seed. Variant 0 gives 0*(0-79)+1601 = 1601, and variant 1 gives
                // 1*(1-79)+1601 = 1523.
                int tmp = variant*(variant-79)+1601;
                if (value!=null)
                {
                    int current = tmp;
                    object valueObj = value;
                    // A string payload is hashed through StringImpl.hashCode. Every other payload
                    // uses its own GetHashCode.
                    tmp=current^((valueObj is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string)(valueObj)):(valueObj.GetHashCode()));
                }
                else
                {
                    // Only none reaches here, so its hash is 1601 XOR TYPE_HASH.
                    tmp=tmp^(TYPE_HASH);
                }

                // Zero is the not-computed marker, so a zero result is replaced by TYPE_HASH to
                // keep the cache working.
                hash=((tmp)==0)?(TYPE_HASH):(tmp);
            }

            return hash;
        }

        /// <summary>
        /// Public virtual replacement for the protected Object.MemberwiseClone. It calls
        /// ObjectImpl.clone on this, then returns the shallow copy made by base.MemberwiseClone,
        /// cached hash included.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
