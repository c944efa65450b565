/*
 * Immutable value with two states: unknown, which carries nothing, or known, which carries an int
 * boxed as a java.lang.Integer. Instances come only from the two static factories. Unknown is one
 * shared instance, while each createKnown call builds a new object. Callers test isUnknown or
 * isKnown before calling asKnown, whose check fails in the unknown state. Equality compares the
 * variant number and the boxed value, and the hash is computed on first use and cached in a
 * mutable field.
 */
using System;

namespace elmevio.logic.intf.types {
    public class StepCount : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -971974269;
        /// <summary>
        /// Cached hash. 0 means it has not been computed yet, which is why GetHashCode never stores
        /// 0.
        /// </summary>
        private int hash;

        private static readonly StepCount CONST_UNKNOWN = new StepCount(0);

        /// <summary>
        /// 0 means unknown and 1 means known. Every state test in the class compares against these
        /// two numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null only in the unknown state. The two-argument constructor rejects null, so a known
        /// value always carries a box.
        /// </summary>
        private readonly System.Object value;

        private StepCount(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private StepCount(int variant, System.Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static StepCount createUnknown() {
            // Returns the shared instance, so two unknowns are also equal by reference.
            StepCount result = elmevio.logic.intf.types.StepCount.CONST_UNKNOWN;
            return result;
        }

        public static StepCount createKnown(int value) {
            StepCount result = new StepCount(1, new java.lang.Integer(value));
            return result;
        }

        public virtual bool isUnknown() {
            bool result = this.variant == 0 ? true : false;
            return result;
        }

        public virtual bool isKnown() {
            bool result = this.variant == 1 ? true : false;
            return result;
        }

        public virtual int asKnown() {
            schema.runtime.err.SchemaException.ensure(this.isKnown());
            // Unboxes the stored Integer. The check above makes sure the cast sees a known value.
            // For example, createKnown(5).asKnown() returns 5.
            int result = ((java.lang.Integer)this.value).intValue();
            return result;
        }

        public virtual void match() {
            // Accepts only the two variant numbers. Any other variant raises an error built from
            // this instance.
            if (this.isUnknown() || (this.isKnown())) {
                ;
            } else {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual void matchUnpack() {
            if (isUnknown()) {
                ;
            } else if (isKnown()) {
                int known = this.asKnown();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }

        public override System.String ToString() {
            System.String result;
            if (isUnknown()) {
                result = "unknown";
            } else if (isKnown()) {
                result = "known(" + this.asKnown() + ")";
            } else {
                throw schema.runtime.err.SchemaException.err();
            }
            return result;
        }

        public virtual bool eq(StepCount obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else if ((System.Object)this == (System.Object)obj) {
                result = true;
            } else if (this.variant == obj.variant && ((this.value == null && obj.value == null) || (this.value != null && obj.value != null && this.value.Equals(obj.value)))) {
                result = !false;
            } else {
                result = false;
            }
            return result;
        }

        public override bool Equals(System.Object obj) {
            bool result = (obj is StepCount) && eq((StepCount)obj) ? true : false;
            return result;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0) {
                // Unknown gives 0*(0-79)+1601 = 1601 and then mixes in TYPE_HASH. Known gives
                // 1*(1-79)+1601 = 1523 and then mixes in the boxed value's hash.
                h = variant * (variant - 79) + 1601;
                if (this.value != null) {
                    h = h ^ (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : value.GetHashCode());
                } else {
                    h ^= TYPE_HASH;
                }
                // A result of 0 would look uncomputed on the next call, so it is replaced by
                // TYPE_HASH.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }

        public virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

    }

}
