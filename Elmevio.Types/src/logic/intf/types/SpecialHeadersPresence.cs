/*
 * Holds an immutable pair of flags that record whether a first-page entry and a last-page entry
 * are present. The factory and the two "setters" all return new objects, and each setter copies
 * the flag it does not replace from the current instance. Equality compares the two flags in order
 * after a reference shortcut. The hash folds each flag into a type seed by XOR-ing one of two
 * constants, and it is cached on first use because the flags never change.
 */
namespace elmevio.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SpecialHeadersPresence : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for the hash, and the fallback value whenever the combined hash equals zero.
        /// </summary>
        private const int TYPE_HASH = 40895688;
        
        /// <summary>
        /// Lazily computed hash; zero means it has not been computed yet.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// First of the two readonly flags. Both are fixed at construction, which keeps the cached
        /// hash valid.
        /// </summary>
        private readonly bool firstPageHFPresent;
        
        private readonly bool lastPageHFPresent;
        
        private SpecialHeadersPresence(bool firstPageHFPresent, bool lastPageHFPresent) : 
                base() {
            this.hash = 0;
            this.firstPageHFPresent = firstPageHFPresent;
            this.lastPageHFPresent = lastPageHFPresent;
        }
        
        /// <summary>
        /// The ensure calls have no real condition here, so every one of the four flag combinations
        /// is accepted.
        /// </summary>
        public static SpecialHeadersPresence create(bool firstPageHFPresent, bool lastPageHFPresent) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            return new SpecialHeadersPresence(firstPageHFPresent, lastPageHFPresent);
        }
        
        public virtual bool getFirstPageHFPresent() {
            bool result;
            result = this.firstPageHFPresent;
            return result;
        }
        
        public virtual bool getLastPageHFPresent() {
            bool result;
            result = this.lastPageHFPresent;
            return result;
        }
        
        /// <summary>
        /// Builds a new object with the given first flag and this instance's lastPageHFPresent;
        /// this object is not changed.
        /// </summary>
        public virtual SpecialHeadersPresence setFirstPageHFPresent(bool firstPageHFPresent) {
            schema.runtime.err.SchemaException.ensure(true);
            return new SpecialHeadersPresence(firstPageHFPresent, this.lastPageHFPresent);
        }
        
        /// <summary>
        /// Mirror of setFirstPageHFPresent: takes the new last flag and copies firstPageHFPresent
        /// from this instance.
        /// </summary>
        public virtual SpecialHeadersPresence setLastPageHFPresent(bool lastPageHFPresent) {
            schema.runtime.err.SchemaException.ensure(true);
            return new SpecialHeadersPresence(this.firstPageHFPresent, lastPageHFPresent);
        }
        
        /// <summary>
        /// Null and other types fail the is-test, so eq receives only non-null
        /// SpecialHeadersPresence values.
        /// </summary>
        public override bool Equals(object obj) {
            bool result;
            if (((obj is SpecialHeadersPresence) 
                        && this.eq(((SpecialHeadersPresence)(obj))))) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// After the reference check, the first flag is compared; the second flag is looked at only
        /// when the first one matches. For example, (true,false) against (false,false) stops at the
        /// first comparison and returns false.
        /// </summary>
        public virtual bool eq(SpecialHeadersPresence obj) {
            bool result;
            bool same;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((((object)(this)) == ((object)(obj)))) {
                    result = true;
                }
                else {
                    if (!(elmevio.logic.intf.types.SpecialHeadersPresence.eqFirstPageHFPresent(this, obj))) {
                        same = false;
                    }
                    else {
                        same = elmevio.logic.intf.types.SpecialHeadersPresence.eqLastPageHFPresent(this, obj);
                    }
                    result = same;
                }
            }
            return result;
        }
        
        /// <summary>
        /// Plain boolean equality on the first flag; eqLastPageHFPresent below does the same for
        /// the second flag.
        /// </summary>
        private static bool eqFirstPageHFPresent(SpecialHeadersPresence o1, SpecialHeadersPresence o2) {
            bool b1;
            bool b2;
            bool result;
            b1 = o1.getFirstPageHFPresent();
            b2 = o2.getFirstPageHFPresent();
            if ((b1 == b2)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        private static bool eqLastPageHFPresent(SpecialHeadersPresence o1, SpecialHeadersPresence o2) {
            bool b1;
            bool b2;
            bool result;
            b1 = o1.getLastPageHFPresent();
            b2 = o2.getLastPageHFPresent();
            if ((b1 == b2)) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Writes both flags in declaration order, separated by ", ", inside braces.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer repr_buf;
            string result;
            repr_buf = new java.lang.StringBuffer();
            repr_buf.append("{");
            repr_buf.@append("firstPageHFPresent=");
            repr_buf.@append(this.getFirstPageHFPresent());
            repr_buf.@append(", ");
            repr_buf.@append("lastPageHFPresent=");
            repr_buf.@append(this.getLastPageHFPresent());
            repr_buf.@append("}");
            result = repr_buf.ToString();
            return result;
        }
        
        /// <summary>
        /// Calculated once and then cached. Both flags feed the hash, matching what eq compares.
        /// </summary>
        public override int GetHashCode() {
            int h;
            int value;
            if ((this.hash == 0)) {
                h = TYPE_HASH;
                // Each flag XORs in either a constant or its bitwise complement; ~704424110 is
                // -704424111. So a true flag gives TYPE_HASH ^ 704424110 at this step, and a false
                // flag gives TYPE_HASH ^ -704424111.
                if (this.firstPageHFPresent) {
                    h = (h 
                                ^ 704424110);
                }
                else {
                    h = (h 
                                ^ -704424111);
                }
                // The same scheme for the last flag, using 657285608 and its complement
                // -657285609.
                if (this.lastPageHFPresent) {
                    h = (h 
                                ^ 657285608);
                }
                else {
                    h = (h 
                                ^ -657285609);
                }
                // A zero hash would be indistinguishable from the "not computed" marker, so it is
                // replaced by the nonzero TYPE_HASH.
                if ((h == 0)) {
                    value = TYPE_HASH;
                }
                else {
                    value = h;
                }
                this.hash = value;
            }
            h = this.hash;
            return h;
        }
    }
}
