/*
 * Immutable two-case value: either a number, stored boxed as java.lang.Integer with variant 0, or
 * none, with variant 1 and no value. Callers obtain instances through createNumber or createNone,
 * test the case with isNumber or isNone, and only then read asNumber. Equality and hashing use the
 * variant and the boxed value together.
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

    public class FirstDirtyPageNr : ImmObject
    {
		#region Fields
        private const int TYPE_HASH = 624786037;
        private int hash;
        /// <summary>
        /// Case tag: 0 for number, 1 for none; match and ToString throw for any other value.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
		#endregion



        #region FirstDirtyPageNr getters
        public virtual bool isNumber() 
        {
            return variant == 0;
        }

        public virtual int asNumber() 
        {

            // Reading the number from a none value fails this check before the cast is attempted.
            SchemaException.ensure(isNumber());
            return ((java.lang.Integer)value).intValue();
        }

        public virtual bool isNone() 
        {
            return variant == 1;
        }
		#endregion

		#region Algebraic methods

        public virtual void match() 
        {
            if (isNumber()) {
            } else
            if (isNone()) {
            } else 
            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but the number case also goes through asNumber, which repeats the variant
        /// check and unboxes the value.
        /// </summary>
        public virtual void matchUnpack() 
        {
            if (isNumber()) {
                asNumber();
            } else
            if (isNone()) {
            } else 
            throw Err.errM(this);
        }

        /// <summary>
        /// Example: createNumber(4) prints number(4), and the shared none value prints none.
        /// </summary>
        public override String ToString() 
        {
            if (isNumber())
                return "number(" + this.asNumber() + ")";
            if (isNone())
                return "none";
            throw SchemaException.err();
        }
        public virtual bool eq(FirstDirtyPageNr obj) 
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(Object obj) 
        {
            return obj is FirstDirtyPageNr && this.eq((FirstDirtyPageNr)obj);
        }
        public override int GetHashCode() 
        {
            if (this.hash == 0) {
                // Seed from the variant: 0 gives 0*(0-79)+1601 = 1601, and 1 gives 1*(1-79)+1601 =
                // 1523. A number then XORs in the boxed value's hash; none has no value and XORs
                // TYPE_HASH.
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
        /// Shared none instance; createNone returns it every time, so two none values from
        /// createNone compare equal through the reference check in eq.
        /// </summary>
        private static readonly FirstDirtyPageNr CONST_NONE = new FirstDirtyPageNr(1);

        private FirstDirtyPageNr(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private FirstDirtyPageNr(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static FirstDirtyPageNr createNumber(int value) {
            return new FirstDirtyPageNr(0, new java.lang.Integer(value));
        }

        public static FirstDirtyPageNr createNone() {
            return CONST_NONE;
        }

		#endregion

    }
}
