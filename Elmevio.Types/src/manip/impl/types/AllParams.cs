/*
 * Wraps an ObjectRecord as an immutable map from string keys to string values; EMPTY and the
 * public constructor start from ObjectRecord.ZERO. put and remove pass the change to the record
 * and wrap whatever it returns in a new AllParams, leaving this instance's map field as it was.
 * Lookups go through hasKey, tryGet and tryGetEntry. getAll and getAllValues copy the contents
 * into arrays in the record's iteration order. Equality and the hash code both ignore that order,
 * and the hash is cached after the first call.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace elmevio.manip.impl.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AllParams : ImmObject
    {
        /// <summary>
        /// Key and value pair handed out by tryGetEntry and getAll. A new one is built on every
        /// call, and both fields are fixed at construction.
        /// </summary>
        [JavaFlags(57)]
        public sealed class Entry
        {
            public readonly string key;
            
            public readonly string value;

            public Entry(string key, string value)
            {
                this.key = key;
                this.value = value;
            }
            
            [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
            
            [JavaFlags(4227073)]
            public override string ToString()
            {
                string result = ObjectImpl.jloToString(this);
                return result;
            }
        }

        /// <summary>
        /// Shared empty instance backed by ObjectRecord.ZERO.
        /// </summary>
        public static readonly AllParams EMPTY = new AllParams();

        private const int TYPE_HASH = 1469055591;
        
        /// <summary>
        /// Backing record. Its values are cast back to string through castElem or a direct cast on
        /// every read.
        /// </summary>
        private readonly ObjectRecord map;
        
        /// <summary>
        /// Lazily filled hash cache, where zero means not computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Private; put and remove use it to wrap a changed record.
        /// </summary>
        private AllParams(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        public AllParams() : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Two instances are equal when they have the same size and every key here is found in obj
        /// with an equal value. Because the sizes match and each key here has a partner in obj, the
        /// two key sets are the same.
        /// </summary>
        public virtual bool eq(AllParams obj)
        {
            Iterator i;
            ObjectRecord.Entry e;
            AllParams.Entry oe;
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                if (this == obj)
                {
                    result = true;
                }
                else
                {
                    if (map.size() != obj.map.size())
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                        i = map.iterator();
                        while (i.hasNext())
                        {
                            e = ((ObjectRecord.Entry)i.next());
                            // The lookup goes through tryGetEntry, so a missing key yields null
                            // and ends the loop with false.
                            oe = obj.tryGetEntry(e.key);
                            if (oe == null)
                            {
                                result = false;
                                break;
                            }

                            if (!eqElem(castElem(e.value), oe.value))
                            {
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        private static bool eqElem(string o1, string o2)
        {
            // Null-safe string comparison: two nulls are equal, exactly one null is not, and
            // otherwise StringImpl.equals decides.
            bool result = (o1 == null ? o2 == null : !(o1 == null || o2 == null) && StringImpl.equals(o1, o2));
            return result;
        }

        public override bool Equals(object obj)
        {
            bool result = obj is AllParams && eq((AllParams)obj);
            return result;
        }

        public virtual bool hasKey(string key)
        {
            bool result = map.hasField(key);
            return result;
        }

        /// <summary>
        /// Casts to string; a value of any other type in the record fails at this cast.
        /// </summary>
        private static string castElem(object obj)
        {
            string result = (string)obj;
            return result;
        }
        
        /// <summary>
        /// Returns whatever the record's get gives for key, cast to string, without checking hasKey
        /// first.
        /// </summary>
        public virtual string tryGet(string key)
        {
            string result = (string)map.get(key);
            return result;
        }
        
        /// <summary>
        /// Returns null when the key is absent, so callers learn both presence and value from one
        /// call; each hit builds a new Entry.
        /// </summary>
        public virtual AllParams.Entry tryGetEntry(string key)
        {
            AllParams.Entry result;
            if (hasKey(key))
            {
                result = new AllParams.Entry(key, castElem(map.get(key)));
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Sizes the array from map.size() and fills it while walking the record in iteration
        /// order, one Entry per record entry.
        /// </summary>
        public virtual AllParams.Entry[] getAll()
        {
            AllParams.Entry[] ret;
            int destIndex;
            Iterator i;
            ObjectRecord.Entry e;
            int count = map.size();
            if (count < 0)
                throw new NegativeArraySizeException();

            ret = new AllParams.Entry[count];
            destIndex = 0;
            i = map.iterator();
            while (i.hasNext())
            {
                e = ((ObjectRecord.Entry)i.next());
                ret[destIndex++] = new AllParams.Entry(e.key, castElem(e.value));
            }

            AllParams.Entry[] result = ret;
            return result;
        }
        
        /// <summary>
        /// Same walk as getAll, but only the values are kept, in the same iteration order.
        /// </summary>
        public virtual string[] getAllValues()
        {
            string[] ret;
            int destIndex;
            Iterator i;
            object val;
            int count = map.size();
            if (count < 0)
                throw new NegativeArraySizeException();

            ret = new string[count];
            destIndex = 0;
            i = map.iterator();
            while (i.hasNext())
            {
                val = ((ObjectRecord.Entry)i.next()).value;
                ret[destIndex++] = castElem(val);
            }

            string[] result = ret;
            return result;
        }
        
        /// <summary>
        /// Both key and elem must be non-null; the result wraps the record returned by map.put.
        /// </summary>
        public virtual AllParams put(string key, string elem)
        {
            SchemaException.ensure((elem != null && key != null));
            AllParams result = new AllParams(map.put(key, elem));
            return result;
        }
        
        /// <summary>
        /// Only key must be non-null; the removal is delegated to map.removeKey and wrapped the
        /// same way as put.
        /// </summary>
        public virtual AllParams remove(string key)
        {
            SchemaException.ensure((key != null));
            AllParams result = new AllParams(map.removeKey(key));
            return result;
        }

        public virtual int size()
        {
            int result = map.size();
            return result;
        }
        
        /// <summary>
        /// Formats as [a = 1, b = 2], with a separator after every entry except the last; an empty
        /// map gives [].
        /// </summary>
        public override string ToString()
        {
            AllParams.Entry[] all = getAll();
            StringBuffer ret = new StringBuffer();
            ret.append("[");
            for (int i = 0; i < all.Length; i++)
            {
                ret.append(all[i].key + " = " + all[i].value);
                if (i < size() - 1)
                    ret.append(", ");
            }

            ret.append("]");
            string result = ret.ToString();
            return result;
        }
        
        /// <summary>
        /// Combines the entries with XOR, so the result does not depend on iteration order, just as
        /// eq does not.
        /// </summary>
        public override int GetHashCode()
        {
            int h;
            Iterator i;
            ObjectRecord.Entry e;
            int keyHash;
            int valueHash;
            if (hash == 0)
            {
                h = 1;
                i = map.iterator();
                while (i.hasNext())
                {
                    e = ((ObjectRecord.Entry)i.next());
                    keyHash = StringImpl.hashCode(e.key);
                    object o = e.value;
                    valueHash = (!(o is string)) ? o.GetHashCode() : StringImpl.hashCode((string)o);
                    // C# binds ^ tighter than |, so each term is valueHash | ~keyHash. For
                    // example, a key whose hash is 0 gives a term of -1 whatever the value.
                    h ^= valueHash | keyHash ^ -1;
                }

                // A zero total is replaced by TYPE_HASH so the zero-means-uncomputed test keeps
                // working.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone, then returns the shallow copy from base.MemberwiseClone, which
        /// refers to the same backing record.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
