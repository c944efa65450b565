/*
 * Models a three-case state: online, offline carrying an OfflineState, and noDataSource. The case
 * is an integer variant (0, 1 and 2), plus an optional payload that is set only for offline.
 * Online and noDataSource are shared singletons, while each createOffline call builds a new
 * instance. The asOffline accessor insists on the offline case. eq, ToString and GetHashCode all
 * consider both the variant and the payload.
 */
namespace elmevio.logic.intf.appliers {
    using System;
    using ocean.common;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ODDLState : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = -326234764;
        private int hash;
        /// <summary>
        /// Shared payload-less instances for variants 0 and 2. Variant 1 is never cached because it
        /// carries data.
        /// </summary>
        private static readonly ODDLState CONST_ONLINE = new ODDLState(0);
        private static readonly ODDLState CONST_NODATASOURCE = new ODDLState(2);
        private readonly int variant;
        /// <summary>
        /// The OfflineState payload for variant 1. For the other variants it is null.
        /// </summary>
        private readonly object value;

        private ODDLState(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used for the offline case. A null payload fails the ensure, so createOffline(null)
        /// throws rather than building an offline state with no data.
        /// </summary>
        private ODDLState(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ODDLState createOnline() {
            ODDLState result = CONST_ONLINE;
            return result;
        }

        public static ODDLState createOffline(OfflineState value) {
            ODDLState result = new ODDLState(1, ((object)(value)));
            return result;
        }

        public static ODDLState createNoDataSource() {
            ODDLState result = CONST_NODATASOURCE;
            return result;
        }

        public virtual bool isOnline() {
            bool result = (variant == 0);
            return result;
        }

        public virtual bool isOffline() {
            bool result = (variant == 1);
            return result;
        }

        /// <summary>
        /// Calling this on an online or noDataSource state fails the ensure instead of returning
        /// null.
        /// </summary>
        public virtual OfflineState asOffline() {
            SchemaException.ensure(this.isOffline());
            OfflineState result = ((OfflineState)(value));
            return result;
        }

        public virtual bool isNoDataSource() {
            bool result = (variant == 2);
            return result;
        }

        /// <summary>
        /// Accepts the three known variants silently and throws Err.errM(this) for any other.
        /// </summary>
        public virtual void match() {
            if (this.isOnline()) {
            }
            else if (this.isOffline()) {
            }
            else if (this.isNoDataSource()) {
            }
            else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Like match, but for the offline case it also unpacks the payload through asOffline.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isOnline()) {
            }
            else if (this.isOffline()) {
                this.asOffline();
            }
            else if (this.isNoDataSource()) {
            }
            else {
                throw Err.errM(this);
            }
        }

        public override string ToString() {
            string result;
            if (this.isOnline()) {
                result = "online";
            }
            else {
                if (this.isOffline()) {
                    // The offline case is printed as offline(...), with the payload's ToString
                    // inside the parentheses.
                    result = (("offline(" + this.asOffline().ToString()) 
                                + ")");
                }
                else {
                    if (this.isNoDataSource()) {
                        result = "noDataSource";
                    }
                    else {
                        throw SchemaException.err();
                    }
                }
            }
            return result;
        }

        public virtual bool eq(ODDLState obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    // Variants must be equal. Payloads are then compared with object Equals rather
                    // than an eq method, and two null payloads count as equal.
                    result = ((variant == obj.variant) 
                                && ((value == null) 
                                    ? (obj.value == null) 
                                    : (value.Equals(obj.value))));
                }
            }
            return result;
        }

        public override bool Equals(object obj) {
            bool result = ((obj is ODDLState) 
                        && (this.eq(((ODDLState)(obj)))));
            return result;
        }

        public override int GetHashCode() {
            if ((hash == 0)) {
                // Seed per variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives
                // 2*(2-79)+1601 = 1447.
                int seed = ((variant * (variant - 79)) 
                            + 1601);
                // With no payload the seed is XORed with TYPE_HASH, so noDataSource hashes to 1447
                // XOR TYPE_HASH. With a payload the seed is XORed with its hash: a string uses
                // StringImpl.hashCode, and any other object uses its GetHashCode.
                int result = ((seed ^ 
                            ((value == null) 
                                ? TYPE_HASH 
                                : ((value is string) 
                                    ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(value))) 
                                    : value.GetHashCode()))));
                // Zero is never cached; it becomes TYPE_HASH so the next call still finds a stored
                // value.
                hash = ((result == 0) ? TYPE_HASH : result);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Shallow copy from base.MemberwiseClone after the ObjectImpl.clone call. An offline
            // copy shares the same payload object.
            return base.MemberwiseClone();
        }
    }
}
