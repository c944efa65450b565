namespace elmevio.manip.impl.types {
    /// <summary>
    /// !Immutable!
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Enters : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty instance over ObjectRecord.ZERO, assigned in the static constructor.
        /// </summary>
        public static readonly Enters EMPTY = new Enters();
        private const int TYPE_HASH = 2080555195;
        /// <summary>
        /// Maps string keys to NodePath values. put and remove return a new Enters built on the
        /// record they get back.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        private int hash;
        [com.ms.vjsharp.cor.JavaFlags(57)]
        public sealed class Entry {
            /// <summary>
            /// Detached key/value pair, built fresh for each lookup or listing.
            /// </summary>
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
            bool ret__;
            if (obj == null) {
                ret__ = false;
            }
            else {
                if (this == obj) {
                    ret__ = true;
                }
                else {
                    // Sizes must match first. After that, every key here must be found in obj with
                    // an equal value, so entry order plays no part.
                    if (this.map.size() != obj.map.size()) {
                        ret__ = false;
                    }
                    else {
                        ret__ = true;
                        java.util.Iterator it = this.map.iterator();
                        while (ret__ && it.hasNext()) {
                            schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                            // A key missing from obj yields null and ends the loop as unequal.
                            Enters.Entry toEntry = obj.tryGetEntry(entry.key);
                            if (toEntry == null) {
                                ret__ = false;
                            }
                            else if (false == Enters.eqElem(Enters.castElem(entry.value), toEntry.value)) {
                                ret__ = false;
                            }
                        }
                    }
                }
            }
            return ret__;
        }
        private static bool eqElem(NodePath o1, NodePath o2) {
            bool res;
            if (o1 == null) {
                res = o2 == null;
            }
            else {
                res = o2 != null && o1.eq(o2);
            }
            bool ret__ = res;
            return ret__;
        }
        public override bool Equals(object obj) {
            bool ret__ = obj is Enters && this.eq((Enters)obj);
            return ret__;
        }
        public virtual bool hasKey(string key) {
            bool ret__ = this.map.hasField(key);
            return ret__;
        }
        /// <summary>
        /// Plain cast, so a stored value that is not a NodePath throws here.
        /// </summary>
        private static NodePath castElem(object obj) {
            NodePath ret__ = (NodePath)obj;
            NodePath value = ret__;
            return value;
        }
        public virtual NodePath tryGet(string key) {
            NodePath ret__ = (NodePath)this.map.get(key);
            return ret__;
        }
        /// <summary>
        /// Returns null, not an empty Entry, when the key is absent.
        /// </summary>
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
        /// Entries come out in the record's iteration order. The array is sized once from size()
        /// before filling.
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
            Enters.Entry[] ret__ = tmp;
            return ret__;
        }
        /// <summary>
        /// Same order as getAll, values only.
        /// </summary>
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
            NodePath[] ret__ = tmp;
            return ret__;
        }
        public virtual Enters put(string key, NodePath elem) {
            // A null key or a null value is rejected, so entries added through put always carry
            // both.
            schema.runtime.err.SchemaException.ensure(elem != null && key != null);
            Enters ret__ = new Enters(this.map.put(key, (object)elem));
            return ret__;
        }
        public virtual Enters remove(string key) {
            schema.runtime.err.SchemaException.ensure(key != null);
            Enters ret__ = new Enters(this.map.removeKey(key));
            return ret__;
        }
        public virtual int size() {
            int ret__ = this.map.size();
            return ret__;
        }
        public override string ToString() {
            Enters.Entry[] all = this.getAll();
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("[");
            for (int i = 0; i < all.Length; i++) {
                buf.Append(all[i].key + " = " + all[i].value);
                // A separator follows every entry but the last, giving for example "[a = p, b =
                // q]".
                if (i < this.size() - 1) {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            string ret__ = buf.ToString();
            return ret__;
        }
        public override int GetHashCode() {
            if (this.hash == 0) {
                // Starts at 1, so an empty map hashes to 1.
                int result = 1;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext()) {
                    schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next();
                    int eqK = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                    object eqV = entry.value;
                    int eqVh = eqV is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)eqV) : eqV.GetHashCode();
                    // ^ binds tighter than |, so this is eqVh | ~eqK. Combining entries by XOR
                    // makes the result independent of iteration order, which matches eq.
                    result ^= eqVh | eqK ^ -1;
                }
                // Zero marks an uncomputed hash, so a zero result is stored as TYPE_HASH.
                this.hash = result != 0 ? result : TYPE_HASH;
            }
            int ret__ = this.hash;
            return ret__;
        }
        static Enters() {
            EMPTY = new elmevio.manip.impl.types.Enters();
        }
    }
}
