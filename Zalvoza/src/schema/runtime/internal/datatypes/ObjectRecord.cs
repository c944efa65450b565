/*
 * Maps string keys to values, and a record is never changed after construction. put and removeKey
 * build a new ObjectRecord around the PersistentMap that the map call returns. The key count is
 * kept in count rather than read from the map, so each update first calls contains to decide
 * whether the count moves. Iteration goes through EntryIterator, which turns the map's entries
 * into Entry pairs.
 */
namespace schema.runtime.@internal.datatypes
{
    using System;
    using java.util;
    using schema.runtime.err;
    using schema.runtime.@internal.adt;

    public class ObjectRecord
    {
        /// <summary>
        /// Key/value pair handed out by EntryIterator; both fields are readonly.
        /// </summary>
        public sealed class Entry
        {
            public readonly string key;

            public readonly Object value;

            public Entry(string key, Object value) {
                this.key = key;
                this.value = value;
            }

            public new Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                Object obj;
                obj = base.MemberwiseClone();
                return obj;
            }

            public override string ToString()
            {
                string text;
                text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return text;
            }
        }

        /// <summary>
        /// Orders the string keys as Java's String.compareTo does.
        /// </summary>
        private sealed class StrComparator : Comparator
        {
            public int compare(Object o1, Object o2)
            {
                return com.ms.vjsharp.lang.StringImpl.compareTo((string)o1, (string)o2);
            }
        }

        /// <summary>
        /// Comparator shared by all records. ZERO's map is built with it, and so is every map
        /// derived from ZERO.
        /// </summary>
        private static Comparator STR_CMP = new StrComparator();
        public static readonly ObjectRecord ZERO = new ObjectRecord();

        private readonly PersistentMap map;

        /// <summary>
        /// Number of keys, maintained alongside map so that size() reads it directly.
        /// </summary>
        private readonly int count;

        private ObjectRecord() {
            this.map = new PersistentMap(STR_CMP);
            this.count = 0;
        }

        private ObjectRecord(PersistentMap map, int size) {
            this.map = map;
            this.count = size;
        }

        public virtual ObjectRecord put(string key, Object value)
        {
            ObjectRecord a;
            // Replacing an existing key leaves the count unchanged, while a new key adds one. For
            // example, put("a",1) on ZERO gives size 1, and a following put("a",2) still gives
            // size 1.
            if (this.map.contains(key))
            {
                a = new ObjectRecord(this.map.put(key, value), this.count);
            }
            else
            {
                a = new ObjectRecord(this.map.put(key, value), this.count + 1);
            }
            return a;
        }

        public virtual Object get(string key)
        {
            Object obj;
            obj = this.map.get(key);
            return obj;
        }

        public virtual ObjectRecord removeKey(string key)
        {
            ObjectRecord a;
            // Only a key that was present lowers the count. Removing an absent key still calls
            // map.remove but keeps the count.
            if (this.map.contains(key))
            {
                a = new ObjectRecord(this.map.remove(key), this.count - 1);
            }
            else
            {
                a = new ObjectRecord(this.map.remove(key), this.count);
            }
            return a;
        }

        public virtual Iterator iterator()
        {
            ObjectRecord.EntryIterator a;
            a = new ObjectRecord.EntryIterator(this);
            return a;
        }

        public virtual bool hasField(string name)
        {
            int num;
            // A key mapped to null counts as missing here, because get returns null in both cases.
            if (this.get(name) == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag;
            flag = num != 0;
            return flag;
        }

        public override bool Equals(Object objOrNull)
        {
            int num;
            // Only the maps are compared; count is derived from the same puts and removals, so it
            // is not checked separately.
            if (objOrNull != (object)this && (objOrNull == null || !(objOrNull is ObjectRecord) || !(((ObjectRecord)objOrNull).map.Equals(this.map))))
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            bool flag;
            flag = num != 0;
            return flag;
        }

        public virtual int size()
        {
            int num;
            num = this.count;
            return num;
        }

        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            Object obj;
            obj = base.MemberwiseClone();
            return obj;
        }

        public override string ToString()
        {
            string text;
            text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return text;
        }

        /// <summary>
        /// Orders keys with the same Java string comparison as StrComparator, casting both
        /// arguments to string.
        /// </summary>
        public class StringComparator : Comparator
        {
            public virtual int compare(Object o1OrNull, Object o2OrNull)
            {
                int num;
                num = com.ms.vjsharp.lang.StringImpl.compareTo((string)o1OrNull, (string)o2OrNull);
                return num;
            }

            public new virtual Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                Object obj;
                obj = base.MemberwiseClone();
                return obj;
            }

            public override string ToString()
            {
                string text;
                text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return text;
            }
        }

        /// <summary>
        /// Adapts the map's iterator to java.util.Iterator and returns Entry objects; removal is
        /// refused.
        /// </summary>
        public class EntryIterator : Iterator
        {
            private readonly Iterator iter;
            private ObjectRecord record;

            public virtual void remove()
            {
                throw new java.lang.UnsupportedOperationException();
            }

            public virtual bool hasNext()
            {
                bool flag;
                flag = this.iter.hasNext();
                return flag;
            }

            public virtual Object next()
            {
                PersistentMapEntry persistentMapEntry;
                persistentMapEntry = (PersistentMapEntry)this.iter.next();
                Object obj;
                // A null map entry is passed on as null instead of being wrapped.
                if (persistentMapEntry == null)
                {
                    obj = null;
                }
                else
                {
                    obj = new ObjectRecord.Entry((string)persistentMapEntry.key, persistentMapEntry.value);
                }
                return obj;
            }

            public EntryIterator(ObjectRecord record)
            {
                this.record = record;
                com.ms.vjsharp.lang.ObjectImpl.getClass(record);
                // The iterator runs over the map of the record given here, so later puts on that
                // record produce new records and do not appear in it.
                this.iter = this.record.map.getIterator();
            }

            public new virtual Object MemberwiseClone()
            {
                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                Object obj;
                obj = base.MemberwiseClone();
                return obj;
            }

            public override string ToString()
            {
                string text;
                text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                return text;
            }
        }
    }
}
