/*
 * Pairs a non-null info string with an int index ix as an immutable value. create and setInfo
 * require a non-null string, while ix accepts any int, including negatives. Each setter returns a
 * new instance. Equality compares info by content and ix by value, and GetHashCode combines both
 * into a cached hash.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types
{
    using com.ms.vjsharp.cor;
    using java.lang;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.util;
    using schema.runtime.@internal.datatypes;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FieldSpecInfo : ImmObject
    {
        private const int TYPE_HASH = -1672669693;
        /// <summary>
        /// Cached hash, where 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly string info;
        private readonly int ix;

        private FieldSpecInfo(string info, int ix)
        {
            this.hash = 0;
            this.info = info;
            this.ix = ix;
        }

        /// <summary>
        /// info must be non-null so GetHashCode can hash it directly; ix is not range-checked.
        /// </summary>
        public static FieldSpecInfo create(string info, int ix)
        {
            SchemaException.ensure(info != null);
            SchemaException.ensure(true);
            FieldSpecInfo result = new FieldSpecInfo(info, ix);
            return result;
        }
        
        public virtual string getInfo()
        {
            string result = this.info;
            return result;
        }
        
        public virtual int getIx()
        {
            int result = this.ix;
            return result;
        }

        /// <summary>
        /// Returns a copy with the new info and the same ix, and setIx does the reverse; neither
        /// changes this instance.
        /// </summary>
        public virtual FieldSpecInfo setInfo(string info)
        {
            SchemaException.ensure(info != null);
            FieldSpecInfo result = new FieldSpecInfo(info, this.ix);
            return result;
        }

        public virtual FieldSpecInfo setIx(int ix)
        {
            SchemaException.ensure(true);
            FieldSpecInfo result = new FieldSpecInfo(this.info, ix);
            return result;
        }
        public override bool Equals(object obj)
        {
            int val_;
            // Only another FieldSpecInfo with matching info and ix compares equal; null or other
            // types give false.
            if (obj is FieldSpecInfo && this.eq((FieldSpecInfo)obj))
            {
                val_ = 1;
            }
            else
            {
                val_ = 0;
            }
            bool result = val_ != 0;
            return result;
        }
        
        public virtual bool eq(FieldSpecInfo obj)
        {
            bool result;
            // Null gives false, and the same reference gives true before any field is read.
            if (obj == null)
            {
                result = false;
            }
            else if ((object)this == (object)obj)
            {
                result = true;
            }
            else
            {
                int val_;
                // ix is compared only after info matches.
                if (!FieldSpecInfo.eqInfo(this, obj) || !FieldSpecInfo.eqIx(this, obj))
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
                result = (val_ != 0);
            }
            return result;
        }
        
        private static bool eqInfo(FieldSpecInfo o1, FieldSpecInfo o2)
        {
            string a = o1.getInfo();
            string b = o2.getInfo();
            int val_;
            // Two null strings count as equal and one null as unequal; otherwise StringImpl.equals
            // compares contents.
            if (a == null)
            {
                if (b != null)
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
            }
            else if (b == null || !StringImpl.equals(a, (object)b))
            {
                val_ = 0;
            }
            else
            {
                val_ = 1;
            }
            bool result = val_ != 0;
            return result;
        }
        
        private static bool eqIx(FieldSpecInfo o1, FieldSpecInfo o2)
        {
            int a = o1.getIx();
            int b = o2.getIx();
            bool result = (a == b);
            return result;
        }
        
        /// <summary>
        /// Gives {info=..., ix=...}.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("info=");
            sb.append(this.getInfo());
            sb.append(", ");
            sb.append("ix=");
            sb.append(this.getIx());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            int val_;
            // Offsets the info hash and the raw ix by separate constants, XORs both into TYPE_HASH
            // and stores the result. Since ix enters as it is, two instances with equal info and
            // different ix get different hashes, unless one of them hits the zero case below.
            if (this.hash == 0)
            {
                val_ = TYPE_HASH;
                val_ = val_ ^ (StringImpl.hashCode(this.info) + -605961730);
                val_ = val_ ^ (this.ix + -1345880449);
                // A result of 0 is replaced by TYPE_HASH so the cache never holds its not-computed
                // marker.
                val_ = ((val_ != 0) ? val_ : TYPE_HASH);
                this.hash = val_;
            }
            int result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Shallow copy that keeps info, ix and the cached hash.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
