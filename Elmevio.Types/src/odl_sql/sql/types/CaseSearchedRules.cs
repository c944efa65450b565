/*
 * Immutable ordered list of CaseSearchedRule branches, backed by an ObjectArray. Each edit (add,
 * put, insert, remove, move, concat) wraps the array the ObjectArray operation returns in a new
 * list and leaves this one as it was. Methods that place an element require a non-null rule, while
 * indexing, search, equality and hashing are passed straight to the array. EMPTY and the public
 * constructor both start from ObjectArray.ZERO.
 */
#pragma warning disable 109

using System;


using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.sql.types {
    
    [com.ms.vjsharp.cor.JavaInterfaces( "1;schema/runtime/datatypes/ImmObject;" )]
    public class CaseSearchedRules : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Private because it wraps any ObjectArray; outside code gets lists only from the public
        /// constructor, EMPTY or the edit methods.
        /// </summary>
        private CaseSearchedRules(schema.runtime.@internal.datatypes.ObjectArray arr) {
            this.arr = arr;
        }
        public CaseSearchedRules() 
        : 
        this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
        {
            
        }
        /// <summary>
        /// Compares the backing arrays; obj must be non-null, because obj.arr is read without a
        /// check and a null argument throws NullReferenceException.
        /// </summary>
        public virtual bool eq(elmevio.odl_sql.sql.types.CaseSearchedRules obj) {
            bool out1;
            out1 = arr.Equals(((Object)(obj.arr)));
            return out1;
        }
        public override bool Equals(Object obj) {
            bool out1;
            out1 = (obj is CaseSearchedRules && eq(((CaseSearchedRules)(obj))));
            return out1;
        }
        public virtual int size() {
            int out1;
            out1 = arr.size();
            return out1;
        }
        public virtual CaseSearchedRules add(CaseSearchedRule elem) {
            SchemaException.ensure((elem != null));
            CaseSearchedRules out1 = new CaseSearchedRules(arr.add(((Object)(elem))));
            return out1;
        }
        /// <summary>
        /// put, insert and add check only that the rule is non-null; the index is passed to
        /// ObjectArray unchecked.
        /// </summary>
        public virtual CaseSearchedRules put(int i, CaseSearchedRule elem) {
            SchemaException.ensure((elem != null));
            CaseSearchedRules out1 = new CaseSearchedRules(arr.put(i, ((Object)(elem))));
            return out1;
        }
        public virtual CaseSearchedRules insert(int pos, CaseSearchedRule elem) {
            SchemaException.ensure((elem != null));
            CaseSearchedRules out1 = new CaseSearchedRules(arr.insert(pos, ((Object)(elem))));
            return out1;
        }
        /// <summary>
        /// remove and move pass their positions straight to ObjectArray with no checks here.
        /// </summary>
        public virtual CaseSearchedRules remove(int index) {
            CaseSearchedRules out1 = new CaseSearchedRules(arr.remove(index));
            return out1;
        }
        public virtual CaseSearchedRules move(int oldpos, int newpos) {
            CaseSearchedRules out1 = new CaseSearchedRules(arr.move(oldpos, newpos));
            return out1;
        }
        public virtual CaseSearchedRules concat(CaseSearchedRules obj) {
            CaseSearchedRules out1;
            CaseSearchedRules res = this;
            // Appends obj's rules one by one in order, each add making a new list: [a, b] concat
            // [c] gives [a, b, c]. With an empty obj the loop does not run and this same instance
            // is returned.
            for (int i = 0; (i < (obj.size())); ++i) {
                res = res.add(obj.get(i));
            }
            out1 = res;
            return out1;
        }
        public virtual CaseSearchedRule get(int ix) {
            CaseSearchedRule out1;
            // The cast holds because elements enter only through add, put and insert, which take
            // CaseSearchedRule.
            CaseSearchedRule res = ((CaseSearchedRule)(arr.get(ix)));
            out1 = res;
            return out1;
        }
        public virtual int find(CaseSearchedRule elem) {
            int out1;
            out1 = arr.find(((Object)(elem)));
            return out1;
        }
        public override String ToString() {
            String out1;
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            // Places ", " between elements but not after the last: two rules print as [r1, r2], an
            // empty list as [].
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
            // Not cached, unlike the rule and expression types; the array supplies it on each
            // call.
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
        /// Shared empty list; edits cannot change it because each returns a new list.
        /// </summary>
        public static readonly CaseSearchedRules EMPTY = new CaseSearchedRules();
        private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
    }
    
}
