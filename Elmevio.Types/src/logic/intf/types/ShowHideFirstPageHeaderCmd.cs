/*
 * Defines an immutable value object that holds a single user identifier. The factory method checks
 * that the identifier is not null and builds an instance, and the "setter" does the same to return
 * a fresh object instead of changing the current one. Equality and hashing both depend only on
 * that identifier. Because the state never changes after construction, the hash code can be
 * computed on first use and cached.
 */
namespace elmevio.logic.intf.types {
    using System;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ShowHideFirstPageHeaderCmd : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Per-type seed for the hash, so another type with the same userId does not get the same
        /// hash by construction; it is also the fallback whenever the computed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -735507155;
        
        /// <summary>
        /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode
        /// never stores zero as a real result.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// The only state of the object; being readonly is what allows the cached hash to stay
        /// correct for the object's whole lifetime.
        /// </summary>
        private readonly string userId;
        
        /// <summary>
        /// Private, so instances can only come from create or setUserId, which both run the null
        /// check first.
        /// </summary>
        private ShowHideFirstPageHeaderCmd(string userId) : 
                base() {
            this.hash = 0;
            this.userId = userId;
        }
        
        /// <summary>
        /// A null userId turns into valid=false, which is passed to SchemaException.ensure; any
        /// non-null string, including an empty one, counts as valid.
        /// </summary>
        public static ShowHideFirstPageHeaderCmd create(string userId) {
            bool valid;
            ShowHideFirstPageHeaderCmd result;
            if ((userId == null)) {
                valid = false;
            }
            else {
                valid = true;
            }
            schema.runtime.err.SchemaException.ensure(valid);
            result = new ShowHideFirstPageHeaderCmd(userId);
            return result;
        }
        
        public virtual string getUserId() {
            string result;
            result = this.userId;
            return result;
        }
        
        /// <summary>
        /// Does not change this instance. It builds a new object, and since userId is the only
        /// field, nothing is carried over from the current one.
        /// </summary>
        public virtual ShowHideFirstPageHeaderCmd setUserId(string userId) {
            bool valid;
            ShowHideFirstPageHeaderCmd result;
            if ((userId == null)) {
                valid = false;
            }
            else {
                valid = true;
            }
            schema.runtime.err.SchemaException.ensure(valid);
            result = new ShowHideFirstPageHeaderCmd(userId);
            return result;
        }
        
        /// <summary>
        /// The type test fails for null and for unrelated types, so eq is only ever handed a
        /// non-null ShowHideFirstPageHeaderCmd from here.
        /// </summary>
        public override bool Equals(object obj) {
            bool result;
            if (((obj is ShowHideFirstPageHeaderCmd) 
                        && this.eq(((ShowHideFirstPageHeaderCmd)(obj))))) {
                result = true;
            }
            else {
                result = false;
            }
            return result;
        }
        
        /// <summary>
        /// Checks reference identity first to skip the field comparison, then falls back to
        /// comparing userId by value.
        /// </summary>
        public virtual bool eq(ShowHideFirstPageHeaderCmd obj) {
            bool result;
            bool same;
            if ((obj == null)) {
                result = false;
            }
            else {
                if ((((object)(this)) == ((object)(obj)))) {
                    same = true;
                }
                else {
                    same = elmevio.logic.intf.types.ShowHideFirstPageHeaderCmd.eqUserId(this, obj);
                }
                result = same;
            }
            return result;
        }
        
        /// <summary>
        /// Two null ids count as equal, and a single null counts as unequal. Otherwise this is
        /// string.Equals, which is ordinal and case-sensitive, so "Ann" and "ann" differ.
        /// </summary>
        private static bool eqUserId(ShowHideFirstPageHeaderCmd o1, ShowHideFirstPageHeaderCmd o2) {
            string s1;
            string s2;
            bool result;
            s1 = o1.getUserId();
            s2 = o2.getUserId();
            if ((s1 == null)) {
                if ((s2 == null)) {
                    result = true;
                }
                else {
                    result = false;
                }
            }
            else {
                if (((s2 != null) 
                            && ((object)(s1)).Equals(s2))) {
                    result = true;
                }
                else {
                    result = false;
                }
            }
            return result;
        }
        
        /// <summary>
        /// For userId "u1" this produces "{userId=u1}".
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer repr_buf;
            string result;
            repr_buf = new java.lang.StringBuffer();
            repr_buf.append("{");
            repr_buf.@append("userId=");
            repr_buf.@append(this.getUserId());
            repr_buf.@append("}");
            result = repr_buf.ToString();
            return result;
        }
        
        /// <summary>
        /// Computed only on the first call and read from the cache after that. Because only userId
        /// feeds it, objects that are equal under eq get equal hashes.
        /// </summary>
        public override int GetHashCode() {
            int h;
            int value;
            if ((this.hash == 0)) {
                h = elmevio.logic.intf.types.ShowHideFirstPageHeaderCmd.TYPE_HASH;
                h = (h 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.userId) + 2134472598));
                // Storing zero would leave the cache looking empty, and the hash would then be
                // recomputed on every call, so zero is replaced by the nonzero TYPE_HASH.
                if ((h == 0)) {
                    value = elmevio.logic.intf.types.ShowHideFirstPageHeaderCmd.TYPE_HASH;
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
