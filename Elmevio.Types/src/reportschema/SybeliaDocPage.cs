/*
 * Immutable two-case value: first, which is variant 0 with no value, or afterPBreak, which is
 * variant 1 and carries an int boxed as java.lang.Integer. createFirst returns one shared object,
 * while createAfterPBreak builds a new one on each call. Callers test the case with isFirst or
 * isAfterPBreak before reading asAfterPBreak, and equality and hashing combine the variant with
 * the boxed value.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;

namespace elmevio.reportschema
{

    public class SybeliaDocPage : ImmObject
    {
		#region Fields
        private const int TYPE_HASH = 18745579;
        private int hash;
        /// <summary>
        /// Case tag: 0 is first and 1 is afterPBreak; match and ToString throw for anything else.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
		#endregion



        #region SybeliaDocPage getters
        public virtual bool isFirst() 
        {
            return variant == 0;
        }

        public virtual bool isAfterPBreak() 
        {
            return variant == 1;
        }

        public virtual int asAfterPBreak() 
        {

            // Calling this on the first case fails this check instead of reaching the cast on a
            // null value.
            SchemaException.ensure(isAfterPBreak());
            return ((java.lang.Integer)value).intValue();
        }
		#endregion

		#region Algebraic methods

        public virtual void match() 
        {
            if (isFirst()) {
            } else
            if (isAfterPBreak()) {
            } else 
            throw Err.errM(this);
        }

        /// <summary>
        /// Same case test as match, but afterPBreak also passes through asAfterPBreak, which
        /// repeats its check and unboxes the value.
        /// </summary>
        public virtual void matchUnpack() 
        {
            if (isFirst()) {
            } else
            if (isAfterPBreak()) {
                asAfterPBreak();
            } else 
            throw Err.errM(this);
        }

        /// <summary>
        /// Example: createAfterPBreak(3) prints afterPBreak(3), and the shared first value prints
        /// first.
        /// </summary>
        public override String ToString() 
        {
            if (isFirst())
                return "first";
            if (isAfterPBreak())
                return "afterPBreak(" + this.asAfterPBreak() + ")";
            throw SchemaException.err();
        }
        public virtual bool eq(SybeliaDocPage obj) 
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(Object obj) 
        {
            return obj is SybeliaDocPage && this.eq((SybeliaDocPage)obj);
        }
        public override int GetHashCode() 
        {
            if (this.hash == 0) {
                // Variant seed: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523. afterPBreak then
                // XORs in the boxed int's hash, while first has no value and XORs TYPE_HASH.
                int h = variant * (variant - (int)0x4f) + (int)0x641;
                if (value != null) h ^= this.value is String  ?  StringImpl.hashCode((System.String)value) : value.GetHashCode();
                else
                    h ^= TYPE_HASH;
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		#endregion

		#region Variants
        /// <summary>
        /// The only object createFirst returns, so first values from createFirst are equal through
        /// the reference check in eq.
        /// </summary>
        private static readonly SybeliaDocPage CONST_FIRST = new SybeliaDocPage(0);

        private SybeliaDocPage(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private SybeliaDocPage(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static SybeliaDocPage createFirst() {
            return CONST_FIRST;
        }

        public static SybeliaDocPage createAfterPBreak(int value) {
            return new SybeliaDocPage(1, new java.lang.Integer(value));
        }

		#endregion

    }
}
