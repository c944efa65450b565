/*
 * Immutable map from string keys to NodePath values, backed by an ObjectRecord. put and remove
 * return a new Enters wrapping the record that the ObjectRecord call returns; new maps start from
 * EMPTY or the public constructor. Lookups come in three forms: hasKey tests a key, tryGet passes
 * the record's get result through, and tryGetEntry returns null when the key is absent. getAll and
 * getAllValues copy the contents into arrays in iterator order. Equality and hashing are defined
 * over the key/value pairs without depending on their order.
 */
namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Enters : schema.runtime.datatypes.ImmObject {
        public static readonly Enters EMPTY = new Enters();
        private const int TYPE_HASH = 2080555195;
        /// <summary>
        /// Key/value storage. Values enter only through put, which rejects null keys and values, so
        /// every stored value is a non-null NodePath.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        /// <summary>
        /// Lazily computed hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        [com.ms.vjsharp.cor.JavaFlags(57)]
        public sealed class Entry {
            public readonly string key;
            public readonly NodePath value;
            public Entry(string key, NodePath value) {
                this.key = key;
                this.value = value;
            }
            [com.ms.vjsharp.cor.JavaFlags(4227073)]
            public override string ToString() => com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        private Enters(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        public Enters() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        public virtual bool eq(Enters obj) {
            bool result;
            if (obj == null) {
                result = false;
            }
            else {
                if (this == obj) {
                    result = true;
                }
                else {
                    // Differing sizes end the comparison early. With equal sizes, finding every
                    // key of this in obj with an equal value is taken as equality.
                    if (this.map.size() != obj.map.size()) {
                        result = false;
                    }
                    else {
                        result = true;
                        java.util.Iterator it = this.map.iterator();
                        // The loop condition stops at the first mismatch because result turns
                        // false.
                        while (result && it.hasNext()) {
                            schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                            // tryGetEntry returns null for a missing key, which counts as unequal.
                            Enters.Entry toEntry = obj.tryGetEntry(entry.key);
                            if (toEntry == null) {
                                result = false;
                            }
                            else if (false == Enters.eqElem(Enters.castElem(entry.value), toEntry.value)) {
                                result = false;
                            }
                        }
                    }
                }
            }
            return result;
        }
        private static bool eqElem(NodePath o1, NodePath o2) {
            bool res;
            if (o1 == null) {
                res = o2 == null;
            }
            else {
                res = o2 != null && o1.eq(o2);
            }
            bool result = res;
            return result;
        }
        public override bool Equals(object obj) {
            bool result = obj is Enters && this.eq((Enters)obj);
            return result;
        }
        public virtual bool hasKey(string key) {
            bool result = this.map.hasField(key);
            return result;
        }
        private static NodePath castElem(object obj) {
            NodePath result = (NodePath)obj;
            NodePath value = result;
            return value;
        }
        /// <summary>
        /// Casts the record's get result directly, so what comes back for an absent key depends on
        /// ObjectRecord.get; use hasKey or tryGetEntry when absence matters.
        /// </summary>
        public virtual NodePath tryGet(string key) {
            NodePath result = (NodePath)this.map.get(key);
            return result;
        }
        public virtual Enters.Entry tryGetEntry(string key) {
            Enters.Entry res;
            if (this.hasKey(key)) {
                res = new Enters.Entry(key, Enters.castElem(this.map.get(key)));
            }
            else {
                res = null;
            }
            return res;
        }
        /// <summary>
        /// The array is sized from size() and filled in iterator order, so the iterator must yield
        /// exactly size() entries.
        /// </summary>
        public virtual Enters.Entry[] getAll() {
            int n = this.map.size();
            if (n < 0)
                throw new java.lang.NegativeArraySizeException();
            Enters.Entry[] tmp = new Enters.Entry[n];
            int j = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext()) {
                schema.runtime.@internal.datatypes.ObjectRecord.Entry pair = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                tmp[j++] = new Enters.Entry(pair.key, Enters.castElem(pair.value));
            }
            Enters.Entry[] result = tmp;
            return result;
        }
        public virtual NodePath[] getAllValues() {
            int n = this.map.size();
            if (n < 0)
                throw new java.lang.NegativeArraySizeException();
            NodePath[] tmp = new NodePath[n];
            int j = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext()) {
                object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                tmp[j++] = Enters.castElem(obj);
            }
            NodePath[] result = tmp;
            return result;
        }
        /// <summary>
        /// Both arguments must be non-null. The result wraps the record that ObjectRecord.put
        /// returns, while this instance keeps its own record.
        /// </summary>
        public virtual Enters put(string key, NodePath elem) {
            schema.runtime.err.SchemaException.ensure(elem != null && key != null);
            Enters result = new Enters(this.map.put(key, (object)elem));
            return result;
        }
        /// <summary>
        /// Only the key is checked; what happens for a key that is not present is up to
        /// ObjectRecord.removeKey.
        /// </summary>
        public virtual Enters remove(string key) {
            schema.runtime.err.SchemaException.ensure(key != null);
            Enters result = new Enters(this.map.removeKey(key));
            return result;
        }
        public virtual int size() {
            int result = this.map.size();
            return result;
        }
        public override string ToString() {
            Enters.Entry[] all = this.getAll();
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("[");
            for (int i = 0; i < all.Length; i++) {
                buf.Append(all[i].key + " = " + all[i].value);
                // The separator goes only between entries, so keys a and b render as [a = x, b =
                // y] with no trailing comma.
                if (i < this.size() - 1) {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            string result = buf.ToString();
            return result;
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = 1;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext()) {
                    schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                    int eqK = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                    object eqV = entry.value;
                    int eqVh = eqV is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)eqV) : eqV.GetHashCode();
                    // C# binds ^ tighter than |, so each entry adds valueHash | ~keyHash. XOR
                    // makes the total independent of iteration order, and an empty map keeps h =
                    // 1.
                    h ^= eqVh | eqK ^ -1;
                }
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            int result = this.hash;
            return result;
        }
        /// <summary>
        /// Runs after the field initializers, so EMPTY holds the instance built here, an Enters
        /// around ObjectRecord.ZERO.
        /// </summary>
        static Enters() {
            EMPTY = new elmevio.manip.impl.types.Enters();
        }
    }
}
