/*
 * Keeps TypeDef records in an immutable map held in an ObjectRecord and keyed by each record's
 * name. put and remove return new maps and leave the receiver as it was, while create hands out
 * the shared EMPTY instance. Generic schema code sees the map as an array: arrayTraverser yields
 * the TypeDefs themselves, and Constr rebuilds a map by putting each finished element. Keys are
 * therefore never carried separately but are recovered from the names.
 */
namespace schema.runtime.types {
    using com.ms.@com;
    using com.ms.vjsharp;
    using com.ms.vjsharp.lang;
    using java.io;
    using java.lang;
    using java.util;
    using schema.runtime.accessors.constructors;
    using schema.runtime.accessors.traversers;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TypeDefMap : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Shared empty instance, also the starting value of every Constr. Sharing it works because
        /// a map is never changed after construction apart from its cached hash.
        /// </summary>
        public static readonly schema.runtime.types.TypeDefMap EMPTY = new schema.runtime.types.TypeDefMap();
        private const int TYPE_HASH = 127070993;
        public static schema.runtime.types.Schema SCHEMA { get { return MetaSchemaMetaSchema.SCHEMA; } }
        public const string TYPE_NAME = "TypeDefMap";
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        /// <summary>
        /// Cached hash, which stays 0 until GetHashCode first runs.
        /// </summary>
        private int hash;
        private TypeDefMap(schema.runtime.@internal.datatypes.ObjectRecord map) {
            hash = 0;
            this.map = map;
        }
        private TypeDefMap()
         : 
            this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        public static schema.runtime.types.TypeDefMap create() {
            schema.runtime.types.TypeDefMap a = EMPTY;
            return a;
        }
        /// <summary>
        /// Equal sizes, plus every entry of this map found by key in obj with an equal TypeDef,
        /// mean the maps are equal. The loop stops at the first missing key or differing element.
        /// </summary>
        public virtual bool eq(schema.runtime.types.TypeDefMap obj) {
            bool ret;
            if ((obj == null)) {
                ret = false;
            }
            else if ((this == obj)) {
                ret = true;
            }
            else if ((map.size() != obj.map.size())) {
                ret = false;
            }
            else {
                ret = true;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext()) {
                    object elemObj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                    schema.runtime.types.TypeDef elem = TypeDefMap.castElem(elemObj);
                    schema.runtime.types.TypeDef otherElem = obj.tryGet(this.getKey(elem));
                    if ((otherElem == null)) {
                        ret = false;
                        break;
                    }
                    if ((!TypeDefMap.eqElem(elem, otherElem))) {
                        ret = false;
                        break;
                    }
                }
            }
            return ret;
        }
        private static bool eqElem(schema.runtime.types.TypeDef o1, schema.runtime.types.TypeDef o2) {
            bool ret;
            if ((o1 == null)) {
                if ((o2 != null)) {
                    ret = false;
                }
                else {
                    ret = true;
                }
            }
            else if (((o2 == null) || (!o1.eq(o2)))) {
                ret = false;
            }
            else {
                ret = true;
            }
            return ret;
        }
        public override bool Equals(object obj) {
            bool ret = (((obj is schema.runtime.types.TypeDefMap)) && eq(((schema.runtime.types.TypeDefMap)obj)));
            return ret;
        }
        public virtual bool hasKey(string key) {
            bool ret = map.hasField(key);
            return ret;
        }
        /// <summary>
        /// An unchecked cast is enough here, because every value reaches map through put, which
        /// accepts only a TypeDef.
        /// </summary>
        private static schema.runtime.types.TypeDef castElem(object obj) {
            schema.runtime.types.TypeDef ret = ((schema.runtime.types.TypeDef)(obj));
            return ret;
        }
        public virtual schema.runtime.types.TypeDef tryGet(string key) {
            schema.runtime.types.TypeDef ret = ((schema.runtime.types.TypeDef)(map.@get(key)));
            return ret;
        }
        /// <summary>
        /// Returns a new array sized to the current entry count and filled in the ObjectRecord's
        /// iteration order.
        /// </summary>
        public virtual schema.runtime.types.TypeDef[] getAll() {
            schema.runtime.types.TypeDef[] arr = new schema.runtime.types.TypeDef[map.size()];
            int dstPos = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext()) {
                object elemObj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                arr[dstPos++] = TypeDefMap.castElem(elemObj);
            }
            return arr;
        }
        public virtual int size() {
            int ret = map.size();
            return ret;
        }
        /// <summary>
        /// The key is the element's name, and a null element or a null name fails ensure. The
        /// result wraps the record returned by map.put in a new TypeDefMap, so this map keeps its
        /// old contents.
        /// </summary>
        public virtual schema.runtime.types.TypeDefMap put(schema.runtime.types.TypeDef elem) {
            schema.runtime.err.SchemaException.ensure(((elem != null) && (this.getKey(elem) != null)));
            schema.runtime.types.TypeDefMap ret = new TypeDefMap(map.put(this.getKey(elem), (object)elem));
            return ret;
        }
        private string getKey(schema.runtime.types.TypeDef elem) {
            string ret = elem.getName();
            return ret;
        }
        /// <summary>
        /// Rejects a null key, then returns a new map built from removeKey and leaves this one as
        /// it was.
        /// </summary>
        public virtual schema.runtime.types.TypeDefMap @remove(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            schema.runtime.types.TypeDefMap ret = new TypeDefMap(map.removeKey(key));
            return ret;
        }
        /// <summary>
        /// A separator follows every element except the last, which gives text such as [a, b], and
        /// [] for an empty map.
        /// </summary>
        public override string ToString() {
            schema.runtime.types.TypeDef[] arr = this.getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; (i < arr.Length); i++) {
                buf.append((object)arr[i]);
                if ((i < (this.size() - 1))) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            string ret = buf.ToString();
            return ret;
        }
        /// <summary>
        /// XORs the hash of every stored value, starting from 0, so the result does not depend on
        /// iteration order. An empty map, or entries whose hashes cancel to 0, stores TYPE_HASH
        /// instead so the cache is not treated as unset.
        /// </summary>
        public override int GetHashCode() {
            int cur;
            if ((hash == 0)) {
                cur = hash;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext()) {
                    object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                    cur = (cur ^ (((elem is string)) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)elem)) : elem.GetHashCode()));
                }
                hash = ((cur != 0) ? cur : TYPE_HASH);
            }
            int ret = hash;
            return ret;
        }
        public override bool schemaIsArray() {
            bool ret = true;
            return ret;
        }
        /// <summary>
        /// Each call creates a traverser with its own iterator, so separate traversals do not
        /// interfere with each other.
        /// </summary>
        public override schema.runtime.accessors.traversers.ArrayTraverser schemaArrayTrav() {
            schema.runtime.accessors.traversers.ArrayTraverser trav = new TypeDefMap.arrayTraverser(this);
            return trav;
        }
        public static schema.runtime.types.TypeDefMap.Constr constructor() {
            schema.runtime.types.TypeDefMap.Constr ret = new schema.runtime.types.TypeDefMap.Constr();
            return ret;
        }
        /// <summary>
        /// Builder that starts from EMPTY and grows constructed one element at a time. dispose is
        /// valid only after done.
        /// </summary>
        public class Constr {
            private schema.runtime.types.TypeDefMap constructed;
            private bool isDone;
            public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
                schema.runtime.types.TypeDefMap.Constr.arrayConstr constr = new TypeDefMap.Constr.arrayConstr(this);
                return constr;
            }
            public virtual schema.runtime.types.TypeDefMap dispose() {
                schema.runtime.err.SchemaException.ensure(isDone);
                schema.runtime.types.TypeDefMap ret = constructed;
                return ret;
            }
            public Constr() {
                constructed = TypeDefMap.EMPTY;
                isDone = false;
            }
            public class arrayConstr : schema.runtime.accessors.constructors.ArrayConstr {
                private schema.runtime.types.TypeDef.Constr nextOrNull;
                private schema.runtime.types.TypeDefMap.Constr m;
                /// <summary>
                /// Adds the element opened by the previous call to the map, then opens a fresh
                /// TypeDef builder and returns its untyped adapter.
                /// </summary>
                public override schema.runtime.accessors.constructors.UntypedConstr nextElemConstr() {
                    this.disposePrevious();
                    nextOrNull = schema.runtime.types.TypeDef.constructor();
                    schema.runtime.accessors.constructors.UntypedConstr ret = nextOrNull.asUntyped();
                    return ret;
                }
                /// <summary>
                /// done may run only once. It adds the last open element before marking the builder
                /// finished, and if no element was ever opened, constructed stays EMPTY.
                /// </summary>
                public override void done() {
                    bool unused = true;
                    schema.runtime.err.SchemaException.ensure((m.isDone != unused));
                    this.disposePrevious();
                    m.isDone = true;
                }
                public arrayConstr(schema.runtime.types.TypeDefMap.Constr a) {
                    m = a;
                    nextOrNull = null;
                }
                /// <summary>
                /// Calls dispose on the element builder, which requires that element's own done to
                /// have run, and puts the resulting TypeDef into the owner's map under its name.
                /// </summary>
                private void disposePrevious() {
                    if ((nextOrNull != null)) {
                        m.constructed = m.constructed.put(nextOrNull.dispose());
                    }
                }
            }
        }
        /// <summary>
        /// Yields each stored TypeDef directly, since TypeDef is itself a SchemaTraverser. The
        /// iterator is taken from the map when the traverser is created.
        /// </summary>
        public class arrayTraverser : schema.runtime.accessors.traversers.ArrayTraverser {
            private java.util.Iterator iter;
            private schema.runtime.types.TypeDefMap owner;
            public override schema.runtime.accessors.traversers.SchemaTraverser next() {
                schema.runtime.types.TypeDef elem = TypeDefMap.castElem(((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value);
                schema.runtime.accessors.traversers.SchemaTraverser ret = elem;
                return ret;
            }
            public override bool hasNext() {
                bool ret = iter.hasNext();
                return ret;
            }
            public arrayTraverser(schema.runtime.types.TypeDefMap a) {
                owner = a;
                iter = owner.map.iterator();
            }
        }
    }
}
