/*
 * Holds an immutable map from string keys to StringMap values, stored in an ObjectRecord. put and
 * remove leave the instance unchanged and wrap the record they get back in a new ColsChangeMap.
 * Equality compares content: the sizes must match, and each key here must be present in the other
 * map with an equal value, so the order of entries is ignored. The hash code is worked out on
 * first request and cached, with 0 kept to mean "not yet computed". Entry pairs a key with its
 * value and is built fresh by tryGetEntry and getAll.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.engine.impl.virtualdriver.types
{
    public class ColsChangeMap
        : ImmObject
    {
        /// <summary>
        /// Built on ObjectRecord.ZERO. No ColsChangeMap method alters an instance, so this one
        /// empty value can be shared by every caller.
        /// </summary>
        public static readonly ColsChangeMap EMPTY = new ColsChangeMap();
        private const int TYPE_HASH = 502922681;
        private readonly ObjectRecord map;
        /// <summary>
        /// Lazy cache for GetHashCode, where 0 means not yet computed. It is not readonly because
        /// GetHashCode fills it in after construction.
        /// </summary>
        private int hash;
        private ColsChangeMap(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }
        public ColsChangeMap()
            : this(ObjectRecord.ZERO)
        {
        }
        public virtual bool eq(ColsChangeMap obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                if (object.ReferenceEquals(this, obj))
                {
                    result = true;
                }
                else
                {
                    // Sizes are compared first, so the loop below only has to walk this map's
                    // entries and look each one up in obj.
                    if (this.map.size() != obj.map.size())
                    {
                        result = false;
                    }
                    else
                    {
                        java.util.Iterator iterator = this.map.iterator();
                        while (iterator.hasNext())
                        {
                            ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                            // tryGetEntry returns null only when obj lacks the key, so a missing
                            // key makes the maps unequal.
                            ColsChangeMap.Entry entry2 = obj.tryGetEntry(entry.key);
                            if (entry2 == null || ColsChangeMap.eqElem(ColsChangeMap.castElem(entry.value), entry2.value) == false)
                            {
                                result = false;
                                return result;
                            }
                        }
                        result = true;
                    }
                }
            }
            return result;
        }
        private static bool eqElem(StringMap o1, StringMap o2)
        {
            // Null-tolerant comparison: two nulls count as equal, and a single null does not.
            return (o1 != null) ? (o2 != null && o1.eq(o2)) : (o2 == null);
        }
        public override bool Equals(object obj)
        {
            return obj is ColsChangeMap && this.eq((ColsChangeMap)obj);
        }
        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }
        /// <summary>
        /// A value that is not a StringMap fails here with a cast exception instead of being
        /// returned under the wrong type.
        /// </summary>
        private static StringMap castElem(object obj)
        {
            return (StringMap)obj;
        }
        /// <summary>
        /// Unlike tryGetEntry, this does not call hasKey first. Use tryGetEntry when an absent key
        /// must be told apart from a stored value.
        /// </summary>
        public virtual StringMap tryGet(string key)
        {
            return ColsChangeMap.castElem(this.map.get(key));
        }
        public virtual ColsChangeMap.Entry tryGetEntry(string key)
        {
            // Makes two lookups, hasField and then get, and returns null only when the key is
            // absent.
            return this.hasKey(key) ? new ColsChangeMap.Entry(key, ColsChangeMap.castElem(this.map.get(key))) : null;
        }
        public virtual ColsChangeMap.Entry[] getAll()
        {
            // The array is sized from the record, and num relies on the iterator yielding exactly
            // that many entries. Entries appear in the record's iteration order.
            ColsChangeMap.Entry[] array = new ColsChangeMap.Entry[this.map.size()];
            int num = 0;
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                array[num++] = new ColsChangeMap.Entry(entry.key, ColsChangeMap.castElem(entry.value));
            }
            return array;
        }
        public virtual StringMap[] getAllValues()
        {
            StringMap[] array = new StringMap[this.map.size()];
            int num = 0;
            java.util.Iterator iterator = this.map.iterator();
            while (iterator.hasNext())
            {
                object value = ((ObjectRecord.Entry)iterator.next()).value;
                array[num++] = ColsChangeMap.castElem(value);
            }
            return array;
        }
        public virtual ColsChangeMap put(string key, StringMap elem)
        {
            // Both key and value must be non-null. The non-null value is what lets GetHashCode
            // call value.GetHashCode without a null check.
            SchemaException.ensure(elem != null && key != null);
            return new ColsChangeMap(this.map.put(key, (object)elem));
        }
        public virtual ColsChangeMap remove(string key)
        {
            SchemaException.ensure(key != null);
            return new ColsChangeMap(this.map.removeKey(key));
        }
        public virtual int size()
        {
            return this.map.size();
        }
        public override string ToString()
        {
            // Example: entries a→m1 and b→m2 produce "[a = m1, b = m2]". The comma is left out
            // after the last entry because i < size() - 1 fails there.
            ColsChangeMap.Entry[] all = this.getAll();
            StringBuffer stringBuffer = new StringBuffer();
            stringBuffer.append("[");
            for (int i = 0; i < all.Length; i++)
            {
                stringBuffer.append(new StringBuffer().append(all[i].key).append(" = ").append((object)all[i].value).ToString());
                if (i < this.size() - 1)
                {
                    stringBuffer.append(", ");
                }
            }
            stringBuffer.append("]");
            return stringBuffer.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Start value for the order-independent XOR fold. An empty map leaves h at 1, so
                // its hash is 1.
                int h = 1;
                java.util.Iterator iterator = this.map.iterator();
                while (iterator.hasNext())
                {
                    ObjectRecord.Entry entry = (ObjectRecord.Entry)iterator.next();
                    int keyHash = StringImpl.hashCode(entry.key);
                    object value = entry.value;
                    // String values are hashed with StringImpl.hashCode, the same function used
                    // for keys, and not with .NET's string hash.
                    int valueHash = (!(value is string)) ? value.GetHashCode() : StringImpl.hashCode((string)value);
                    // Since ^ binds tighter than |, each entry adds valueHash | ~keyHash. A key
                    // hash of 0 gives ~0 = -1, so that entry flips every bit of h. Folding by
                    // XOR keeps the result independent of entry order, in line with eq.
                    h ^= (valueHash | keyHash ^ -1);
                }
                // A fold that ends at 0 is replaced by TYPE_HASH, so the cache never holds 0 and
                // the loop does not run again on later calls.
                this.hash = ((h != 0) ? h : ColsChangeMap.TYPE_HASH);
            }
            return this.hash;
        }
        [JavaFlags(4227076), JavaThrownExceptions(new string[]
        {
            "1;java/lang/CloneNotSupportedException;"
        })]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Object.MemberwiseClone makes a shallow copy, so the copy shares the same map and
            // carries over any cached hash.
            return base.MemberwiseClone();
        }
        [JavaFlags(57)]
        public sealed class Entry
        {
            public readonly string key;
            public readonly StringMap value;
            public Entry(string key, StringMap value)
            {
                this.key = key;
                this.value = value;
            }
            [JavaFlags(4227076), JavaThrownExceptions(new string[]
            {
                "1;java/lang/CloneNotSupportedException;"
            })]
            public object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            [JavaFlags(4227073)]
            public override string ToString()
            {
                // Uses ObjectImpl.jloToString and not the key and value, whereas
                // ColsChangeMap.ToString formats the key and value itself.
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
