/*
 * Immutable command value with one field, a non-null user id. create and setUserId both check the
 * id and build a new instance, so setUserId leaves the receiver as it was. Equality compares the
 * ids with string Equals. The hash is derived from the id plus a fixed per-field offset and is
 * cached the first time it is computed.
 */
using System;

namespace elmevio.logic.intf.types {
    public class StopEditHeadersModeCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -403037539;
        /// <summary>
        /// Cached hash. 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly System.String userId;

        /// <summary>
        /// Private and does no checks. The public paths validate userId before they call it.
        /// </summary>
        private StopEditHeadersModeCmd(System.String userId) {
            this.hash = 0;
            this.userId = userId;
        }

        public static StopEditHeadersModeCmd create(System.String userId) {
            schema.runtime.err.SchemaException.ensure(userId != null);
            StopEditHeadersModeCmd result = new StopEditHeadersModeCmd(userId);
            return result;
        }

        public virtual System.String getUserId() {
            System.String result = this.userId;
            return result;
        }

        /// <summary>
        /// Ignores this instance's state, because the only field is being replaced.
        /// </summary>
        public virtual StopEditHeadersModeCmd setUserId(System.String userId) {
            schema.runtime.err.SchemaException.ensure(userId != null);
            StopEditHeadersModeCmd result = new StopEditHeadersModeCmd(userId);
            return result;
        }

        public override bool Equals(System.Object obj) {
            bool result = (obj is StopEditHeadersModeCmd) && eq((StopEditHeadersModeCmd)obj) ? true : false;
            return result;
        }

        public virtual bool eq(StopEditHeadersModeCmd obj) {
            bool result;
            if (obj == null) {
                result = false;
            } else if ((System.Object)this == (System.Object)obj) {
                result = true;
            } else {
                result = eqUserId(this, obj);
            }
            return result;
        }

        private static bool eqUserId(StopEditHeadersModeCmd o1, StopEditHeadersModeCmd o2) {
            System.String v1 = o1.getUserId();
            System.String v2 = o2.getUserId();
            // Handles a null id on either side, even though create and setUserId forbid a null id.
            bool result = ((v1 == null && v2 == null) || (v1 != null && v2 != null && v1.Equals(v2))) ? true : false;
            return result;
        }

        public override System.String ToString() {
            System.String sb = "{";
            sb = sb + "userId=";
            // For example, the id u1 prints as {userId=u1}.
            sb = sb + this.getUserId();
            sb = sb + "}";
            System.String result = sb;
            return result;
        }

        public override int GetHashCode() {
            int h;
            if (this.hash == 0) {
                h = TYPE_HASH;
                // Hashes the id with StringImpl.hashCode and adds a fixed per-field offset before
                // the XOR with TYPE_HASH.
                h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598);
                // A 0 result is replaced by TYPE_HASH so that the cache check above sees a
                // computed value.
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
