/*
 * Immutable ordered list of CaseSimpleRule branches stored in an ObjectArray. Every change (add,
 * put, insert, remove, move, concat) wraps the array returned by the ObjectArray operation in a
 * new list, so existing lists keep their contents. Placing an element requires a non-null rule;
 * positions, lookups, equality and hash are handed to the array. EMPTY and the public constructor
 * both begin with ObjectArray.ZERO.
 */
#pragma warning disable 109

using System;


using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.sql.types {
    
    [com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class CaseSimpleRules : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Private, since it accepts any ObjectArray; callers start from EMPTY or the public
        /// constructor and build lists by editing.
        /// </summary>
        private CaseSimpleRules(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public CaseSimpleRules() 
        : 
        this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
            
        }
        /// <summary>
        /// Equal when the backing arrays are equal; obj.arr is read directly, so a null argument
        /// throws NullReferenceException.
        /// </summary>
        public virtual bool eq(elmevio.odl_sql.sql.types.CaseSimpleRules obj) {
            bool out1;
            out1 = arr.Equals(((Object)(obj.arr)));
            return out1;
        }
        public override bool Equals(Object obj) {
            bool out1;
            out1 = (obj is CaseSimpleRules && eq(((CaseSimpleRules)(obj))));
            return out1;
        }
        public virtual int size() {
            int out1;
            out1 = arr.size();
            return out1;
        }
        public virtual CaseSimpleRules add(CaseSimpleRule elem) {
            SchemaException.ensure((elem != null));
            CaseSimpleRules out1 = new CaseSimpleRules(arr.add(((Object)(elem))));
            return out1;
        }
        /// <summary>
        /// Only the element is checked for null; i goes to ObjectArray.put as given.
        /// </summary>
        public virtual CaseSimpleRules put(int i, CaseSimpleRule elem) {
            SchemaException.ensure((elem != null));
            CaseSimpleRules out1 = new CaseSimpleRules(arr.put(i, ((Object)(elem))));
            return out1;
        }
        public virtual CaseSimpleRules insert(int pos, CaseSimpleRule elem) {
            SchemaException.ensure((elem != null));
            CaseSimpleRules out1 = new CaseSimpleRules(arr.insert(pos, ((Object)(elem))));
            return out1;
        }
        /// <summary>
        /// remove and move do no checks of their own; the positions reach ObjectArray directly.
        /// </summary>
        public virtual CaseSimpleRules remove(int index) {
            CaseSimpleRules out1 = new CaseSimpleRules(arr.remove(index));
            return out1;
        }
        public virtual CaseSimpleRules move(int oldpos, int newpos) {
            CaseSimpleRules out1 = new CaseSimpleRules(arr.move(oldpos, newpos));
            return out1;
        }
        public virtual CaseSimpleRules concat(CaseSimpleRules obj) {
            CaseSimpleRules out1;
            CaseSimpleRules res = this;
            // Adds obj's rules to the end in their order, one new list per step: [x] concat [y, z]
            // gives [x, y, z]. An empty obj returns this very instance.
            for (int i = 0; (i < (obj.size())); ++i) {
                res = res.add(obj.get(i));
            }
            out1 = res;
            return out1;
        }
        public virtual CaseSimpleRule get(int ix) {
            CaseSimpleRule out1;
            // Safe to cast since add, put and insert accept only CaseSimpleRule.
            CaseSimpleRule res = ((CaseSimpleRule)(arr.get(ix)));
            out1 = res;
            return out1;
        }
        public virtual int find(CaseSimpleRule elem) {
            int out1;
            out1 = arr.find(((Object)(elem)));
            return out1;
        }
        public override String ToString() {
            String out1;
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            // ", " goes between elements only: three rules print as [r1, r2, r3], no rules as [].
            for (int i = 0; (i < (this.size())); ++i) {
                sb.append((Object)(this.get(i)));
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            out1 = sb.ToString();
            return out1;
        }
        public override int GetHashCode() {
            int out1;
            // Recomputed by the array on every call rather than cached.
            out1 = this.arr.GetHashCode();
            return out1;
        }
        [com.ms.vjsharp.cor.JavaFlags( 4227076 )]
        [com.ms.vjsharp.cor.JavaThrownExceptions( "1;java/lang/CloneNotSupportedException;" )]
        public virtual Object MemberwiseClone() {
            Object out1;
            com.ms.vjsharp.lang.ObjectImpl.clone(((Object)(this)));
            out1 = base.MemberwiseClone();
            return out1;
        }
        /// <summary>
        /// Shared empty list; since every edit returns a new list, it stays empty.
        /// </summary>
        public static readonly CaseSimpleRules EMPTY = new CaseSimpleRules();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    }
    
}
