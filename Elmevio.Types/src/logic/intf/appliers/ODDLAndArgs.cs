/*
 * Bundles a ServerState, an ODDLValue and an RSQueryArgs into one immutable value. Instances come
 * only from create or the three setters. Each of these checks its arguments for null and returns a
 * new object, leaving the receiver unchanged. eq compares the fields in declaration order through
 * their own eq methods, and for oddlValue that is ODDLValue.eq. GetHashCode mixes all three field
 * hashes into a value that is cached on first use.
 */
namespace elmevio.logic.intf.appliers {
    using elmevio.odl.intf.types.query;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ODDLAndArgs : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = 1055299447;
        /// <summary>
        /// Lazily filled hash cache. Zero marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly ServerState state;
        private readonly ODDLValue oddlValue;
        private readonly RSQueryArgs args;

        /// <summary>
        /// The constructor does no checks itself; the non-null guarantee comes from create and the
        /// setters.
        /// </summary>
        private ODDLAndArgs(ServerState state, ODDLValue oddlValue, RSQueryArgs args) {
            this.hash = 0;
            this.state = state;
            this.oddlValue = oddlValue;
            this.args = args;
        }

        /// <summary>
        /// All three arguments must be non-null, or SchemaException.ensure fails before any object
        /// is built.
        /// </summary>
        public static ODDLAndArgs create(ServerState state, ODDLValue oddlValue, RSQueryArgs args) {
            SchemaException.ensure(state != null);
            SchemaException.ensure(oddlValue != null);
            SchemaException.ensure(args != null);
            ODDLAndArgs result = new ODDLAndArgs(state, oddlValue, args);
            return result;
        }

        public virtual ServerState getState() {
            ServerState result = this.state;
            return result;
        }

        public virtual ODDLValue getOddlValue() {
            ODDLValue result = this.oddlValue;
            return result;
        }

        public virtual RSQueryArgs getArgs() {
            RSQueryArgs result = this.args;
            return result;
        }

        /// <summary>
        /// Returns a new ODDLAndArgs with only state swapped. oddlValue and args are passed by
        /// reference into the copy.
        /// </summary>
        public virtual ODDLAndArgs setState(ServerState state) {
            SchemaException.ensure(state != null);
            ODDLAndArgs result = new ODDLAndArgs(state, this.oddlValue, this.args);
            return result;
        }

        public virtual ODDLAndArgs setOddlValue(ODDLValue oddlValue) {
            SchemaException.ensure(oddlValue != null);
            ODDLAndArgs result = new ODDLAndArgs(this.state, oddlValue, this.args);
            return result;
        }

        /// <summary>
        /// Like the other setters, this gives a fresh instance whose hash cache is zero, so its
        /// hash reflects the new args.
        /// </summary>
        public virtual ODDLAndArgs setArgs(RSQueryArgs args) {
            SchemaException.ensure(args != null);
            ODDLAndArgs result = new ODDLAndArgs(this.state, this.oddlValue, args);
            return result;
        }

        public override bool Equals(object obj) {
            bool result = ((obj is ODDLAndArgs) 
                        && (this.eq(((ODDLAndArgs)(obj)))));
            return result;
        }

        /// <summary>
        /// null gives false and the same reference gives true. Otherwise state, then oddlValue,
        /// then args must each match, and the first mismatch ends the check.
        /// </summary>
        public virtual bool eq(ODDLAndArgs obj) {
            bool result;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((this == obj)) {
                    result = true;
                }
                else {
                    result = (((eqState(this, obj) 
                                && eqOddlValue(this, obj)) 
                                && eqArgs(this, obj)));
                }
            }
            return result;
        }

        /// <summary>
        /// The null branches treat two nulls as equal. With both present, ServerState.eq gives the
        /// answer.
        /// </summary>
        private static bool eqState(ODDLAndArgs o1, ODDLAndArgs o2) {
            ServerState v1 = o1.getState();
            ServerState v2 = o2.getState();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        /// <summary>
        /// Compares the two ODDLValue fields using ODDLValue.eq, which in turn compares schema,
        /// index and dataSourceSchema.
        /// </summary>
        private static bool eqOddlValue(ODDLAndArgs o1, ODDLAndArgs o2) {
            ODDLValue v1 = o1.getOddlValue();
            ODDLValue v2 = o2.getOddlValue();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        private static bool eqArgs(ODDLAndArgs o1, ODDLAndArgs o2) {
            RSQueryArgs v1 = o1.getArgs();
            RSQueryArgs v2 = o2.getArgs();
            bool result = (((v1 == null) 
                        && (v2 == null)) 
                        || ((v1 != null) 
                        && ((v2 != null) 
                        && v1.eq(v2))));
            return result;
        }

        /// <summary>
        /// Output looks like {state=..., oddlValue=..., args=...}, and the nested values use their
        /// own ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("{");
            result.append("state=");
            result.append(this.getState());
            result.append(", ");
            result.append("oddlValue=");
            result.append(this.getOddlValue());
            result.append(", ");
            result.append("args=");
            result.append(this.getArgs());
            result.append("}");
            return result.ToString();
        }

        public override int GetHashCode() {
            // Runs only while the cache is zero. Each field hash has a fixed offset added and is
            // XORed into the running result.
            if ((hash == 0)) {
                int result = TYPE_HASH;
                result = (result ^ (state.GetHashCode() + -1595535039));
                result = (result ^ (oddlValue.GetHashCode() + 1917536004));
                result = (result ^ (args.GetHashCode() + -606196179));
                // Zero is replaced by TYPE_HASH so that a computed hash is never mistaken for "not
                // computed".
                hash = ((result == 0) ? TYPE_HASH : result);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The copy comes from base.MemberwiseClone and shares the field references;
            // ObjectImpl.clone is called before it.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
