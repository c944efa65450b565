/*
 * An immutable map from string IDs to values, backed by a PersistentMap ordered by a string
 * comparator. put and removeKey wrap the PersistentMap that those calls return in a new ImmIDMap,
 * so the receiver never changes. ImmCol relies on this for its ID-to-value half.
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
public class ImmIDMap : ImmObj
{
    /// <summary>
    /// Declared before ZERO because static initializers run in textual order, and ZERO's
    /// constructor reads this field.
    /// </summary>
    private static Comparator ID_CMP = new IDComparator();

    public static readonly ImmIDMap ZERO = new ImmIDMap();
    private readonly PersistentMap map;

    private ImmIDMap()
    {
        this.map = new PersistentMap(ID_CMP);
    }

    private ImmIDMap(PersistentMap map)
    {
        this.map = map;
    }

    public virtual ImmIDMap put(String key, ImmObj value)
    {
        ImmIDMap _return = new ImmIDMap(map.put(key, value));
        return _return;
    }

    public virtual ImmObj get(String key)
    {
        ImmObj _return = (ImmObj)map.get(key);
        return _return;
    }

    public virtual ImmIDMap removeKey(String key)
    {
        ImmIDMap _return = new ImmIDMap(map.remove(key));
        return _return;
    }

    public virtual bool hasKey(String id)
    {
        // A key mapped to null counts as absent; ImmCol.ensureKey and ImmCol.hasID depend on this
        // same test.
        bool _return = map.get(id) != null;
        return _return;
    }

    /*throws*/
    public override void writeDbg(Writer _out)
    {
        _out.write("#{");
        bool first = true;
        // Entries appear in the order the PersistentMap iterator yields them, written as
        // "#{id:value, ...}" with no limit on their number.
        for (Iterator i = this.getIterator(); i.hasNext();)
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
            _out.write("" + ((String)e.key) + ":");
            ((ImmObj)e.value).writeDbg(_out);
        }
        _out.write("}");
    }

    public virtual Iterator getIterator()
    {
        Iterator _return = map.getIterator();
        return _return;
    }

    [Inner()]
    [JavaFlags(32)]
    [JavaInterfaces("1;java/util/Comparator;")]
    public class IDComparator : /*Comparator*/Comparator
    {
        /*<String>*/

        public virtual int compare(Object o1, Object o2)
        {
            // Plain lexicographic String ordering; both arguments must be strings, or the casts
            // fail.
            int _return = StringImpl.compareTo((String)o1, (String)o2);
            return _return;
        }
    }

    public override bool Equals(Object obj)
    {
        // Equality rests only on the Equals of the wrapped PersistentMap.
        bool _return = this == obj
            || obj != null && obj is ImmIDMap
                && ((ImmIDMap)obj).map.Equals(this.map);
        return _return;
    }
}
}
