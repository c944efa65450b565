/*
 * Holds a set of XMLAttr values keyed by each attribute's getName() result, stored in an
 * ObjectRecord. put and remove never change the current instance's readonly map; each wraps the
 * record returned by the ObjectRecord call in a new Attrs. Equality first compares sizes, then
 * looks each element up by name in the other set and compares the pair with XMLAttr.eq. The hash
 * is computed lazily as an XOR over the stored values, so it does not depend on iteration order,
 * and it is cached in a mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace schema.valmetix.xmlscan.types {
        [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
        public class Attrs:ImmObject {
                /// <summary>
                /// Shared instance over ObjectRecord.ZERO, built in the static constructor;
                /// create() hands out this same object rather than allocating.
                /// </summary>
                public static readonly schema.valmetix.xmlscan.types.Attrs EMPTY;
                /// <summary>
                /// Stored as the hash whenever the XOR of the values comes out as 0, so a computed
                /// hash is never 0 and the cache check in GetHashCode does not recompute it on
                /// every call.
                /// </summary>
                private const int TYPE_HASH = 63599746;
                private readonly ObjectRecord map;
                /// <summary>
                /// Zero means the hash has not been computed yet; GetHashCode fills it on first
                /// use.
                /// </summary>
                private int hash;
                private Attrs(ObjectRecord map) {
                        this.hash   = 0;
                        this.map    = map;
                }
                private Attrs():this(ObjectRecord.ZERO) {
                }
                [com.ms.vjsharp.cor.JavaFlags(25)]
                public static schema.valmetix.xmlscan.types.Attrs create() {
                        schema.valmetix.xmlscan.types.Attrs attrs = schema.valmetix.xmlscan.types.Attrs.EMPTY;
                        return attrs;
                }
                /// <summary>
                /// With equal sizes, finding an equal element under every key of this set is
                /// enough, because each key is held once in the map. A null or missing lookup
                /// result in obj fails the comparison.
                /// </summary>
                public virtual bool eq(Attrs obj) {
                        if(obj == null) {
                                return false;
                        }
                        if(this == obj) {
                                return true;
                        }
                        if(map.size() != obj.map.size()) {
                                return false;
                        }
                        for(java.util.Iterator iterator = map.iterator(); iterator.hasNext(); ) {
                                // The cast throws InvalidCastException if a stored value is not an
                                // XMLAttr.
                                XMLAttr elem = castElem(((ObjectRecord.Entry)iterator.next()).value);
                                XMLAttr other = obj.tryGet(getKey(elem));
                                if(other == null || !eqElem(elem, other)) {
                                        return false;
                                }
                        }
                        return true;
                }
                /// <summary>
                /// Null-tolerant pairwise comparison: two nulls count as equal, and one null
                /// against one non-null does not.
                /// </summary>
                private static bool eqElem(XMLAttr o1, XMLAttr o2) {
                        if(o1 == null) {
                                return o2 == null;
                        }
                        return o2 != null && o1.eq(o2);
                }
                /// <summary>
                /// A null argument or any object that is not an Attrs gives false without calling
                /// eq.
                /// </summary>
                public override bool Equals(object obj) {
                        return obj is Attrs && eq((Attrs)obj);
                }
                public virtual bool hasKey(string key) {
                        bool ret = map.hasField(key);
                        return ret;
                }
                private static schema.valmetix.xmlscan.types.XMLAttr castElem(object obj) {
                        schema.valmetix.xmlscan.types.XMLAttr ret = ((schema.valmetix.xmlscan.types.XMLAttr)(obj)
                                );
                        return ret;
                }
                /// <summary>
                /// eq treats a null result here as a key absent from this set.
                /// </summary>
                public virtual schema.valmetix.xmlscan.types.XMLAttr tryGet(string key) {
                        schema.valmetix.xmlscan.types.XMLAttr ret = ((schema.valmetix.xmlscan.types.XMLAttr)(map.get(key))
                                );
                        return ret;
                }
                /// <summary>
                /// The array is sized from map.size() and filled in the map's iteration order, so
                /// the size and the entry count are expected to match.
                /// </summary>
                public virtual XMLAttr[] getAll() {
                        XMLAttr[] ret = new XMLAttr[map.size()];
                        int index = 0;
                        for(java.util.Iterator iterator = map.iterator(); iterator.hasNext(); ) {
                                ret[index++] = castElem(((ObjectRecord.Entry)iterator.next()).value);
                        }
                        return ret;
                }
                public virtual int size() {
                        int ret = map.size();
                        return ret;
                }
                public virtual Attrs put(XMLAttr elem) {
                        // Rejects a null element or one whose name is null, because the name is
                        // used as the map key.
                        SchemaException.ensure(elem != null && getKey(elem) != null);
                        return new Attrs(map.put(getKey(elem), elem));
                }
                private string getKey(XMLAttr elem) {
                        return elem.getName();
                }
                public virtual Attrs remove(string key) {
                        // Only a null key is rejected here; what happens for a key that is not
                        // present is left to ObjectRecord.removeKey.
                        SchemaException.ensure(key != null);
                        return new Attrs(map.removeKey(key));
                }
                /// <summary>
                /// Each element's own string form is used and joined with ", ", with no separator
                /// after the last; two attributes print as "[a, b]", and an empty set prints as
                /// "[]".
                /// </summary>
                public override string ToString() {
                        schema.valmetix.xmlscan.types.XMLAttr[] xmlAttrArr = this.getAll();
                        java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
                        stringBuffer.append("[");
                        int i;
                        for(i = 0; i < xmlAttrArr.Length; i++) {
                                stringBuffer.append(((object)(xmlAttrArr[i])));
                                if(i < (size() - 1)) {
                                        stringBuffer.append(", ");
                                }
                        }
                        stringBuffer.append("]");
                        return stringBuffer.ToString();
                }
                /// <summary>
                /// Strings are hashed with the Java string hash instead of .NET's, and every other
                /// value uses its own GetHashCode. For example, two values that both hash to 5 XOR
                /// to 0, so TYPE_HASH is stored instead; an empty set also ends up with TYPE_HASH.
                /// </summary>
                public override int GetHashCode() {
                        if(this.hash == 0) {
                                int h = hash;
                                for(java.util.Iterator iterator = map.iterator(); iterator.hasNext(); ) {
                                        object value = ((ObjectRecord.Entry)iterator.next()).value;
                                        h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
                                }
                                hash = h != 0 ? h : TYPE_HASH;
                        }
                        return hash;
                }
                [com.ms.vjsharp.cor.JavaFlags(4227076)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                        com.ms.vjsharp.lang.ObjectImpl.clone(this);
                        // base.MemberwiseClone makes a shallow copy, so the clone shares the same
                        // map object and copies the cached hash.
                        object clone = base.MemberwiseClone();
                        return clone;
                }
                static Attrs() {
                        // Runs before any static member is used, so create() never returns a null
                        // EMPTY.
                        EMPTY = new schema.valmetix.xmlscan.types.Attrs();
                }
        }
}
