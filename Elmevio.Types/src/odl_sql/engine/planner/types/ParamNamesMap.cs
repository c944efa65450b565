/*
 * Wraps a record of string keys to string values as an immutable map. put and remove return new
 * maps built from what the underlying ObjectRecord returns. The read methods cast stored values
 * back to string through castElem. Equality ignores entry order: it matches sizes, then looks up
 * each of this map's keys in the other map. The hash XORs one term per entry, so it also does not
 * depend on order. The hash is cached after the first call.
 */
namespace elmevio.odl_sql.engine.planner.types{

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ParamNamesMap : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// The initial (empty) map.
    /// </summary>
    public static readonly ParamNamesMap EMPTY = new ParamNamesMap(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);

    
    
    private const int TYPE_HASH = -475168639;
    private int hash;
    
    private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
    
    private ParamNamesMap(schema.runtime.@internal.datatypes.ObjectRecord map) {
        this.hash = 0;
        
        this.map = map;
    }
    
    /// <summary>
    /// Starts from the same empty ObjectRecord.ZERO as EMPTY.
    /// </summary>
    public ParamNamesMap() : 
            this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
    }
    
    public virtual bool eq(ParamNamesMap obj) {
        bool res;
        if ((obj==null)) {
            res = false;
        } else {
            if ((this==obj)) {
                res = true;
            } else {
                // Checking sizes first lets the loop below test only one direction. Once sizes are
                // equal and each of this map's keys is found in the other with an equal value, no
                // extra key can remain in the other.
                if ((this.map.size() != obj.map.size())) {
                    res = false;
                } else {
                    java.util.Iterator it = this.map.iterator();
                    for (; it.hasNext(); ) {
                        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) (it.next()));
                        // tryGetEntry returns null when the other map lacks the key, which ends
                        // the comparison at once. For example, {a=x} against {b=x} fails here even
                        // though the sizes match.
                        ParamNamesMap.Entry entry2 = obj.tryGetEntry(entry.key);
                        if ((entry2==null)) {
                            res = false;
                            return res;
                        }
                        // A present key with a different value also gives false, so {a=x} against
                        // {a=y} is unequal.
                        if (!ParamNamesMap.eqElem(ParamNamesMap.castElem(entry.value), entry2.value)) {
                            res = false;
                            return res;
                        }
                    }
                    
                    res = true;
                }
            }
        }
        return res;
    }
    
    private static bool eqElem(string o1, string o2) {
        // Strings are compared by StringImpl.equals on their content. Two nulls count as equal.
        bool res = ((o1==null)? 
        (o2==null) : ((null!=o2 && com.ms.vjsharp.lang.StringImpl.equals(o1, (object)o2))));
        return res;
    }
    
    public override bool Equals(object obj) {
        bool res = ((obj is ParamNamesMap) && this.eq(((ParamNamesMap)obj)));
        return res;
    }
    
    /// <summary>
    /// Checks if the entry with 'key' exists in this map. </summary>
    public virtual bool hasKey(string key) {
        bool res = this.map.hasField(key);
        return res;
    }
    
    /// <summary>
    /// Checked cast for 'string'. </summary>
    private static string castElem(object obj) {
        // Every stored value is read through this cast. A non-string value in the record would
        // make the cast throw.
        string _this = ((string) (obj));
        string res = _this;
        return res;
    }
    
    /// <summary>
    /// Returns an entry with 'key'. </summary>
    public virtual string tryGet(string key) {
        string _this = ParamNamesMap.castElem(this.map.@get(key));
        string res = _this;
        return res;
    }
    
    public virtual ParamNamesMap.Entry tryGetEntry(string key) {
        ParamNamesMap.Entry res;
        // hasKey is checked first so that a missing key gives null, not an Entry.
        if (this.hasKey(key)) {
            res = new ParamNamesMap.Entry(key, ParamNamesMap.castElem(this.map.@get(key)));
        } else {
            res = null;
        }
        return res;
    }
    
    /// <summary>
    /// Returns all entries in the redord. </summary>
    public virtual ParamNamesMap.Entry[] getAll() {
        // The array is sized from the record count and filled in iterator order, so its order
        // follows the record's iteration order.
        int n = this.map.size();
        ParamNamesMap.Entry[] arr = new ParamNamesMap.Entry[n];
        int nextIx = 0;
        java.util.Iterator it = this.map.iterator();
        for (; it.hasNext(); ) {
            schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) (it.next()));
            // Each entry becomes a fresh Entry with its value cast to string.
            arr[nextIx++] = new ParamNamesMap.Entry(entry.key, ParamNamesMap.castElem(entry.value));
        }
        
        ParamNamesMap.Entry[] res = arr;
        return res;
    }
    
    /// <summary>
    /// Returns all entry values in the redord. </summary>
    public virtual string[] getAllValues() {
        int n = this.map.size();
        string[] arr = new string[n];
        int nextIx = 0;
        java.util.Iterator it = this.map.iterator();
        for (; it.hasNext(); ) {
            object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) (it.next())).value;
            arr[nextIx++] = ParamNamesMap.castElem(obj);
        }
        
        string[] res = arr;
        return res;
    }
    
    /// <summary>
    /// Replaces an entry with 'key'. </summary>
    public virtual ParamNamesMap put(string key, string elem) {
        // Both the key and the value must be non-null. The new map starts with a zero hash, so it
        // computes its own.
        schema.runtime.err.SchemaException.ensure(((elem != null) && (key != null)));
        
        ParamNamesMap obj = new ParamNamesMap(this.map.put(key, elem));
        return obj;
    }
    
    /// <summary>
    /// Removes an element with 'key'. </summary>
    public virtual ParamNamesMap @remove(string key) {
        schema.runtime.err.SchemaException.ensure((key != null));
        
        ParamNamesMap obj = new ParamNamesMap(this.map.removeKey(key));
        return obj;
    }
    
    /// <summary>
    /// Number of elements in the record. </summary>
    public virtual int size() {
        int n = this.map.size();
        return n;
    }
    
    /// <summary>
    /// Produces a string representation. </summary>
    public override string ToString() {
        ParamNamesMap.Entry[] entries = this.getAll();
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("[");
        int i;
        for (i = 0; (i < entries.Length); i++) {
            // Writes each entry as key, then " = ", then value, so two entries give "[a = x, b =
            // y]".
            buf.append((((((new java.lang.StringBuffer().append((new java.lang.StringBuffer().append(entries[i].key).append(" = ")))).ToString() + entries[i].value))).ToString()));
            // The comma goes after every entry except the last. This compares against size() - 1,
            // which matches entries.Length - 1 because both come from the same record size.
            if ((i < (this.size() - 1))) {
                buf.append(", ");
            }
        }
        
        buf.append("]");
        string res = buf.ToString();
        return res;
    }
    
    public override int GetHashCode() {
        if ((this.hash == 0)) {
            // Starting at 1 means an empty map hashes to 1, not zero.
            int h = 1;
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) (it.next()));
                int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                object value = entry.value;
                // String values use StringImpl.hashCode, like the keys; other values fall back to
                // their own GetHashCode.
                int valueHash = (!((value is string)))? 
                value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode(((string)(value)));
                // XOR with -1 inverts every bit of the key hash. Because XOR does not care about
                // order, entries visited in any order give the same h, which matches the
                // order-free eq.
                h ^= (valueHash | (keyHash ^ -1));
            }
            
            // A zero result is stored as TYPE_HASH, so the zero-means-uncomputed check above still
            // holds after the first call.
            this.hash = (((h != 0))? h : ParamNamesMap.TYPE_HASH);
        }
        return this.hash;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        return base.MemberwiseClone();
    }
    
    /// <summary>
    /// A plain key and value pair returned by getAll and tryGetEntry. It does not override Equals
    /// or GetHashCode, which is why eq compares entry2.value through eqElem and not the Entry
    /// objects.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(57)]
    public sealed class Entry {
        public readonly string key;
        public readonly string value;
        public Entry(string key, string value) {
            
            this.key = key;
            this.value = value;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            string res = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return res;
        }
    }
    
}

}
