/*
 * Keeps an immutable map from non-null string keys to int values, stored in an ObjectRecord as
 * boxed java.lang.Integer objects. put and remove return a new ArrIndex around the ObjectRecord
 * the change produces and never alter the receiver. Lookups unbox through castElem, and getAll,
 * getAllValues and ToString walk the record's iterator, so their order is whatever the record
 * yields. Equality ignores order by matching keys, and the hash combines entries with XOR, so it
 * does not depend on iteration order either.
 */
using jlang = java.lang;
using jutil = java.util;
using cor = com.ms.vjsharp.cor;
using odl = elmevio.odl;
using intf = elmevio.odl.intf;
using err = schema.runtime.err;
using intern = schema.runtime.@internal;
namespace elmevio.odl_sql.engine.sqlplan{
    [cor::JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ArrIndex : schema.runtime.datatypes.ImmObject{
        /// <summary>
        /// Stored as the hash when the computed value is 0, so 0 stays free as the not-yet-computed
        /// marker.
        /// </summary>
        private const int TYPE_HASH = -1250724079;
        public static readonly ArrIndex EMPTY = new ArrIndex();

        /// <summary>
        /// Detached key and value pair: both fields are readonly and value is a plain int, so later
        /// changes producing new ArrIndex instances do not reach an Entry already built.
        /// </summary>
        public sealed class Entry{

            public Entry(string key, int value){
                this.key = key;
                this.value = value;
            }

            

            public override string ToString(){
                string rc = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return rc;
            }
			
			public readonly string key;
            public readonly int value;
        }

        public ArrIndex() : this(intern::datatypes.ObjectRecord.ZERO) {}

        
        private ArrIndex(intern::datatypes.ObjectRecord map){
            this.hash = 0;
            this.map = map;
        }
        
        public virtual bool eq(ArrIndex obj){
            bool rc;
            if (obj == null){
                rc = false;
            }
            else {
                if (this == obj){
                    rc = true;
                }
                else {
                    // A size mismatch settles inequality at once; with equal sizes, each key of
                    // this must be found in obj with the same value, so {a=1, b=2} equals {b=2,
                    // a=1}.
                    if (this.map.size() != obj.map.size()){
                        rc = false;
                    }
                    else {
                        rc = true;
                        jutil::Iterator it = this.map.iterator();
                        while (it.hasNext()){
                            intern::datatypes.ObjectRecord.Entry entry = (intern::datatypes.ObjectRecord.Entry)it.next();
                            ArrIndex.Entry current = obj.tryGetEntry(entry.key);
                            if (current == null){
                                rc = false;
                                break;
                            }
                            if (!ArrIndex.eqElem(ArrIndex.castElem(entry.value), current.value)){
                                rc = false;
                                break;
                            }
                        }
                    }
                }
            }
            return rc;
        }
        
        private static bool eqElem(int o1, int o2){
            bool rc = o1 == o2;
            return rc;
        }
        
        public override bool Equals(object obj){
            bool rc = obj is ArrIndex && eq((ArrIndex)obj);
            return rc;
        }
        
        public virtual bool hasKey(string key){
            bool rc = this.map.hasField(key);
            return rc;
        }
        
        /// <summary>
        /// Unboxes a stored Integer; an object of any other type fails the cast with
        /// InvalidCastException.
        /// </summary>
        private static int castElem(object obj){
            jlang::Integer tmp = (jlang::Integer)obj;
            int rc = tmp.intValue();
            return rc;
        }
        
        /// <summary>
        /// Returns the boxed value as the record's get gives it, without checking hasKey first.
        /// </summary>
        public virtual jlang::Integer tryGet(string key){
            jlang::Integer rc = (jlang::Integer)this.map.get(key);
            return rc;
        }
        
        /// <summary>
        /// Checks hasKey first, so an absent key yields null before castElem is reached.
        /// </summary>
        public virtual ArrIndex.Entry tryGetEntry(string key){
            ArrIndex.Entry rc;
            if (!this.hasKey(key)){
                rc = null;
            }
            else {
                rc = new ArrIndex.Entry(key, ArrIndex.castElem(this.map.get(key)));
            }
            return rc;
        }
        
        /// <summary>
        /// Builds one Entry per record field in iterator order, sizing the array from size before
        /// iterating.
        /// </summary>
        public virtual ArrIndex.Entry[] getAll(){
            int n = this.map.size();
            if (n < 0){
                throw new jlang::NegativeArraySizeException();
            }
            ArrIndex.Entry[] tmp = new ArrIndex.Entry[n];
            int _s_0 = 0;
            jutil::Iterator iterator = this.map.iterator();
            while (iterator.hasNext()){
                intern::datatypes.ObjectRecord.Entry entry = (intern::datatypes.ObjectRecord.Entry)iterator.next();
                tmp[_s_0++] = new ArrIndex.Entry(entry.key, ArrIndex.castElem(entry.value));
            }
            ArrIndex.Entry[] rc = tmp;
            return rc;
        }
        
        /// <summary>
        /// Same walk as getAll, but only the unboxed values are kept, in iterator order.
        /// </summary>
        public virtual int[] getAllValues(){
            int n = this.map.size();
            if (n < 0){
                throw new jlang::NegativeArraySizeException();
            }
            int[] tmp = new int[n];
            int _s_0 = 0;
            jutil::Iterator iterator = this.map.iterator();
            while (iterator.hasNext()){
                object value_ = ((intern::datatypes.ObjectRecord.Entry)iterator.next()).value;
                tmp[_s_0++] = ArrIndex.castElem(value_);
            }
            int[] rc = tmp;
            return rc;
        }
        
        /// <summary>
        /// Boxes elem as an Integer, the form castElem expects when reading it back.
        /// </summary>
        public virtual ArrIndex put(string key, int elem){
            err::SchemaException.ensure(key != null);
            intern::datatypes.ObjectRecord tmp = this.map.put(key, new jlang::Integer(elem));
            ArrIndex rc = new ArrIndex(tmp);
            return rc;
        }
        
        public virtual ArrIndex remove(string key){
            err::SchemaException.ensure(key != null);
            intern::datatypes.ObjectRecord tmp = this.map.removeKey(key);
            ArrIndex rc = new ArrIndex(tmp);
            return rc;
        }
        
        public virtual int size(){
            int tmp = this.map.size();
            return tmp;
        }

        /// <summary>
        /// Prints each entry as key = value within brackets, for example [a = 1, b = 2]; the order
        /// follows getAll.
        /// </summary>
        public override string ToString(){
            ArrIndex.Entry[] arr = this.getAll();
            jlang::StringBuffer buf = new jlang::StringBuffer();
            buf.append("[");
            for (int i = 0; i < arr.Length; ++i){
                buf.append(arr[i].key + " = " + arr[i].value);
                if (i < this.size() - 1){
                    buf.append(", ");
                }
            }
            buf.append("]");
            string rc = buf.ToString();
            return rc;
        }

        /// <summary>
        /// Each entry mixes valhash | ~keyhash into h by XOR. Here keyhash ^ -1 flips every bit,
        /// and ^ binds tighter than |. Since XOR is order-free, the result matches for maps that eq
        /// calls equal, and an empty map leaves h at 1.
        /// </summary>
        public override int GetHashCode(){
            int rc;
            if (this.hash == 0){
                int h = 1;
                jutil::Iterator it = this.map.iterator();
                while (it.hasNext()){
                    intern::datatypes.ObjectRecord.Entry entry = (intern::datatypes.ObjectRecord.Entry)it.next();
                    int keyhash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                    object value_ = entry.value;
                    int valhash;
                    // Values placed by put are Integer objects, so they take the GetHashCode
                    // branch; string values would be hashed through StringImpl.hashCode instead.
                    if (!(value_ is string)){
                        valhash = value_.GetHashCode();
                    }
                    else {
                        valhash = com.ms.vjsharp.lang.StringImpl.hashCode((string)value_);
                    }
                    h = h ^ (valhash | keyhash ^ -1);
                }
                // Cached for later calls, with 0 replaced by TYPE_HASH so it never reads as
                // uncomputed.
                this.hash = (h != 0 ? h : ArrIndex.TYPE_HASH);
            }
            rc = this.hash;
            return rc;
        }
		
		private readonly intern::datatypes.ObjectRecord map;
        /// <summary>
        /// Lazily filled by GetHashCode; 0 means not yet computed.
        /// </summary>
        private int hash;
    }
}
