/*
 * An immutable record of string-keyed fields, kept in a PersistentMap ordered by StringComparator
 * together with a separately kept field count. Every update returns a new ImmRecord. put,
 * removeKey and putAll check whether each key is already present, so the count rises only for new
 * keys and falls only for keys that existed. Iteration is offered both as raw PersistentMapEntry
 * objects through getIterator and as read-only Entry pairs through iterator.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.io;
using java.util;
using zalvoza.ocean.adt;
using zalvoza.ocean.common;
using Comparator = java.util.Comparator;

namespace zalvoza.ocean.datatypes
{
public class ImmRecord : ImmObj
{
    /// <summary>
    /// One key and its value, copied out of a map entry for callers of iterator().
    /// </summary>
    [JavaFlags(57)]
    public sealed class Entry
    {
        public readonly String key;
        public readonly ImmObj value;

        [JavaFlags(2)]
        public Entry(String key, ImmObj value)
        {
            this.key = key;
            this.value = value;
        }
    }

    [JavaFlags(32)]
    [JavaInterfaces("1;java/util/Comparator;")]
    [Inner()]
    public class StringComparator : /*Comparator*/Comparator
    {
        /*<String>*/

        public virtual int compare(Object o1, Object o2)
        {
            int _return = StringImpl.compareTo((String)o1, (String)o2);
            return _return;
        }
    }

    /// <summary>
    /// Declared before ZERO because static initializers run in textual order, and ZERO's
    /// constructor reads this field.
    /// </summary>
    private static Comparator STR_CMP = new StringComparator();
    public static readonly ImmRecord ZERO = new ImmRecord();

    private readonly PersistentMap map;
    /// <summary>
    /// Number of distinct keys. Each mutator keeps it in step with map, because size() returns it
    /// directly.
    /// </summary>
    private readonly int count;

    [JavaFlags(32)]
    [JavaInterfaces("1;java/util/Iterator;")]
    [Inner()]
    public class EntryIterator : Iterator
    {
        private readonly Iterator iter;
        private ImmRecord record;

        /// <summary>
        /// Removal is refused, so iteration cannot change a record.
        /// </summary>
        public virtual void remove()
        {
            throw new UnsupportedOperationException();
        }

        public virtual bool hasNext()
        {
            bool _return = iter.hasNext();
            return _return;
        }

        public virtual Object next()
        {
            PersistentMapEntry e = (PersistentMapEntry)iter.next();
            Object _return;
            // A null entry from the underlying iterator is returned as null rather than wrapped.
            if (e == null)
            {
                _return = null;
            }
            else
            {
                _return = new ImmRecord.Entry((String)e.key, (ImmObj)e.value);
            }
            return _return;
        }

        public EntryIterator(ImmRecord a)
        {
            record = a;
            iter = record.map.getIterator();
        }
    }

    private ImmRecord()
    {
        this.map = new PersistentMap(STR_CMP);
        count = 0;
    }

    private ImmRecord(PersistentMap map, int size)
    {
        this.map = map;
        count = size;
    }

    public override ImmRecord asRecord()
    {
        return this;
    }

    public virtual ImmRecord put(String key, ImmObj value)
    {
        ImmRecord _return;
        // Overwriting an existing key keeps the count; a new key adds one.
        if (map.contains(key))
        {
            _return = new ImmRecord(map.put(key, value), count);
        }
        else
        {
            _return = new ImmRecord(map.put(key, value), count + 1);
        }
        return _return;
    }

    public virtual ImmObj get(String key)
    {
        ImmObj _return = (ImmObj)map.get(key);
        return _return;
    }

    public virtual ImmRecord removeKey(String key)
    {
        ImmRecord _return;
        // Removing a missing key still builds a new record, with the count unchanged.
        if (map.contains(key))
        {
            _return = new ImmRecord(map.remove(key), count - 1);
        }
        else
        {
            _return = new ImmRecord(map.remove(key), count);
        }
        return _return;
    }

    public virtual ImmObj putAll(Struct newAttr)
    {
        ImmObj _return = this.putAll(newAttr.toImm());
        return _return;
    }

    /// <summary>
    /// Merges newAttr's fields over this record's, and on a shared key newAttr's value wins. For
    /// example, this {a, b} and newAttr {b, c} give delta 1 and a record of size 3 holding this.a,
    /// newAttr.b and newAttr.c.
    /// </summary>
    public virtual ImmObj putAll(ImmRecord newAttr)
    {
        Iterator iter = newAttr.map.getIterator();
        PersistentMap ret = this.map;
        int delta = 0;
        while (iter.hasNext())
        {
            PersistentMapEntry e = (PersistentMapEntry)iter.next();
            // Checked against ret, the map built so far, before the put, so each new key is
            // counted once.
            if (!ret.contains(e.key))
            {
                delta++;
            }
            ret = ret.put(e);
        }
        ImmObj _return = new ImmRecord(ret, this.count + delta);
        return _return;
    }

    public virtual Iterator iterator()
    {
        Iterator _return = new ImmRecord.EntryIterator(this);
        return _return;
    }

    public virtual Iterator getIterator()
    {
        Iterator _return = this.map.getIterator();
        return _return;
    }

    /*throws*/
    public override void writeDbg(Writer _out)
    {
        _out.write("{");
        bool first = true;
        for (Iterator i = this.map.getIterator(); i.hasNext();)
        {
            if (first)
            {
                first = false;
            }
            else
            {
                _out.write(", ");
            }
            PersistentMapEntry e = (PersistentMapEntry)i.next();
            _out.write("" + e.key + "=");
            ((ImmObj)e.value).writeDbg(_out);
        }
        _out.write("}");
    }

    public virtual bool hasField(String name)
    {
        // A field mapped to null reads as absent.
        bool _return = this.get(name) != null;
        return _return;
    }

    public override bool Equals(Object obj)
    {
        // Only map is compared; count follows from the same keys.
        bool _return = this == obj
            || obj != null && obj is ImmRecord
                && ((ImmRecord)obj).map.Equals(this.map);
        return _return;
    }

    public virtual int size()
    {
        int _return = count;
        return _return;
    }
}
}
