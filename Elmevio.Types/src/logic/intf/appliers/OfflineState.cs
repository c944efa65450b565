/*
 * Holds one of three states as an immutable tagged value: normal, retrieving, or an error that
 * carries an ODDLError. An integer variant (0, 1, 2) selects the state. Normal and retrieving are
 * shared singletons, while each createError call builds a new instance that holds its error.
 * isNormal, isRetrieving and isError test the variant, and match, matchUnpack and ToString branch
 * on those tests in that order. Equality compares variant and payload, and GetHashCode caches its
 * result in a field after the first call.
 */
namespace elmevio.logic.intf.appliers {
    using System;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.util;
    using java.io;
    using java.lang;
    using java.util;
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OfflineState : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Every createNormal call returns this shared instance, so all normal states are the same
        /// reference and eq takes its this == obj shortcut.
        /// </summary>
        private static readonly OfflineState CONST_NORMAL = new OfflineState(0);
        private static readonly OfflineState CONST_RETRIEVING = new OfflineState(1);
        public static OfflineState createNormal() {
            OfflineState a = OfflineState.CONST_NORMAL;
            
            return a;
        }
        
        public static OfflineState createRetrieving() {
            OfflineState a = OfflineState.CONST_RETRIEVING;
            
            return a;
        }
        
        /// <summary>
        /// The two-argument constructor checks the payload for non-null, so an error state carries
        /// a value for asError to return.
        /// </summary>
        public static OfflineState createError(ODDLError value) {
            OfflineState a = new OfflineState(2, ((object)(value)));
            
            return a;
        }
        
        public virtual bool isNormal() {
            int b;
            // Any variant other than 0 gives false; the factory methods set variant only to 0, 1
            // or 2.
            if ((this.variant != 0)) {
                b = 0;
            }
            else {
                b = 1;
            }
            
            bool a = (b != 0);
            
            return a;
        }
        
        public virtual bool isRetrieving() {
            bool a = (((this.variant == 1))? 1 : 0) != 0;
            
            return a;
        }
        
        public virtual bool isError() {
            bool a = (((this.variant == 2))? 1 : 0) != 0;
            
            return a;
        }
        
        public virtual ODDLError asError() {
            // The check comes before the cast because value is null in the normal and retrieving
            // states.
            schema.runtime.err.SchemaException.ensure(this.isError());
            ODDLError a = ((ODDLError)(this.value));
            
            return a;
        }
        
        /// <summary>
        /// The final else is reached only for a variant outside 0 to 2, which no factory method
        /// produces.
        /// </summary>
        public virtual void match() {
            if (this.isNormal()) {
                return;
            }
            else if (this.isRetrieving()) {
                return;
            }
            else if (this.isError()) {
                return;
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public virtual void matchUnpack() {
            if (this.isNormal()) {
                return;
            }
            else if (this.isRetrieving()) {
                return;
            }
            else if (this.isError()) {
                // The payload is read through asError, so the error case passes the same isError
                // check.
                this.asError();
                return;
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public override string ToString() {
            string a;
            if (this.isNormal()) {
                a = "normal";
            }
            else if (this.isRetrieving()) {
                a = "retrieving";
            }
            else if (this.isError()) {
                // For example, an error whose ODDLError prints as X yields error(X).
                a = (new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("error(").append(this.asError()).ToString()).append(")").ToString());
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
            
            return a;
        }
        
        /// <summary>
        /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash;
        
        private OfflineState(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        private OfflineState(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        private readonly int variant;
        
        private readonly object value;
        
        public virtual bool eq(OfflineState obj) {
            bool a;
            if ((obj == null)) {
                a = false;
            }
            else if ((this == obj)) {
                a = true;
            }
            else if (((this.variant == obj.variant) && ((null == this.value)? (null == obj.value): this.value.Equals(obj.value)))) {
                int c = 1;
                a = (c != 0);
            }
            else {
                int d = 0;
                a = (d != 0);
            }
            
            return a;
        }
        
        public override bool Equals(object obj) {
            int b;
            if (((!(obj is OfflineState)) || (!this.eq((OfflineState)obj)))) {
                b = 0;
            }
            else {
                b = 1;
            }
            
            bool a = (b != 0);
            
            return a;
        }
        
        private const int TYPE_HASH = -1669508978;
        
        public override int GetHashCode() {
            int a;
            if ((this.hash == 0)) {
                // The variant is mixed into a base value: variant 0 gives 1601, 1 gives
                // 1*(1-79)+1601 = 1523, and 2 gives 2*(2-79)+1601 = 1447.
                int d = ((this.variant * (this.variant - 79)) + 1601);
                {
                    int c;
                    // String payloads are hashed with StringImpl.hashCode instead of .NET
                    // GetHashCode. A null payload uses TYPE_HASH, so a normal state hashes as 1601
                    // ^ TYPE_HASH.
                    if ((this.value != null)) {
                        c = (this.value is string)? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value): this.value.GetHashCode();
                    }
                    else {
                        c = OfflineState.TYPE_HASH;
                    }
                    
                    d = (d ^ c);
                }
                // A result of 0 is replaced by TYPE_HASH so that the zero cache marker is never
                // stored as a real hash.
                this.hash = ((d != 0)? d: OfflineState.TYPE_HASH);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The returned copy comes from base.MemberwiseClone; it is shallow, sharing the
            // payload reference and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
