/*
 * An immutable, ordered collection of values keyed by string IDs. The order field is an ImmArray
 * of ImmString IDs that gives each entry its position, and the map field is an ImmIDMap from ID to
 * value that gives lookup. Every change returns a new ImmCol built from updated copies of both,
 * leaving the receiver untouched, and both must change together so that they hold the same IDs.
 * Index access goes through order to get the ID, then through map to get the value.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.io;
using java.util;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
public class ImmCol : ImmObj
{
    /// <summary>
    /// Empty collection, the starting point for building one with add.
    /// </summary>
    public static readonly ImmCol ZERO = new ImmCol();
    private readonly ImmArray order;
    private readonly ImmIDMap map;

    private ImmCol()
    {
        this.order = ImmArray.ZERO;
        this.map = ImmIDMap.ZERO;
    }

    private ImmCol(ImmArray order, ImmIDMap map)
    {
        this.order = order;
        this.map = map;
    }

    public override ImmCol asCol()
    {
        return this;
    }

    private void ensureKey(String key)
    {
        // Requires that key already has a non-null value in map; put and removeKey use it, while
        // add and insert require the opposite.
        OceanException.ensure(map.get(key) != null);
    }

    public virtual ImmArray getIDs()
    {
        ImmArray _return = order;
        return _return;
    }

    public virtual ImmCol put(String key, ImmObj value)
    {
        ensureKey(key);
        // Replaces the value only; order is reused, so the ID keeps its position.
        ImmCol c = new ImmCol(order, map.put(key, value));
        ImmCol _return = c;
        return _return;
    }

    public virtual ImmObj get(String key)
    {
        ImmObj _return = map.get(key);
        return _return;
    }

    public virtual ImmObj get(int i)
    {
        // Position i gives an ID through order, then a value through map.
        ImmObj _return = this.get(this.getID(i));
        return _return;
    }

    public virtual int findID(String key)
    {
        // Searches order for an ImmString wrapping key, because order stores wrapped IDs rather
        // than raw strings.
        int _return = order.find(new ImmString(key));
        return _return;
    }

    public virtual bool hasID(String id)
    {
        bool _return = map.hasKey(id);
        return _return;
    }

    public virtual ImmCol add(String key, ImmObj obj)
    {
        // A duplicate ID is refused so that order and map keep the same keys.
        OceanException.ensure(!map.hasKey(key));
        ImmArray newOrder = order.add(new ImmString(key));
        ImmIDMap newMap = map.put(key, obj);
        ImmCol _return = new ImmCol(newOrder, newMap);
        return _return;
    }

    public virtual ImmCol insert(int pos, String key, ImmObj obj)
    {
        OceanException.ensure(!map.hasKey(key));
        ImmArray newOrder = order.insert(pos, new ImmString(key));
        ImmIDMap newMap = map.put(key, obj);
        ImmCol _return = new ImmCol(newOrder, newMap);
        return _return;
    }

    public virtual ImmCol move(int oldpos, int newpos)
    {
        // Only the order changes; map is shared with the receiver.
        ImmCol _return = new ImmCol(order.move(oldpos, newpos), map);
        return _return;
    }

    public virtual ImmCol removeKey(String key)
    {
        ensureKey(key);
        // Drops the ID's slot from order at its found position, then drops the entry from map.
        ImmArray newOrder = order.remove(order.find(new ImmString(key)));
        ImmIDMap newMap = map.removeKey(key);
        ImmCol _return = new ImmCol(newOrder, newMap);
        return _return;
    }

    public virtual int size()
    {
        int _return = order.size();
        return _return;
    }

    public virtual String getID(int i)
    {
        String _return = order.get(i).asID();
        return _return;
    }

    /*throws*/
    public override void writeDbg(Writer _out)
    {
        _out.write("#[");
        for (int i = 0; i < this.size(); ++i)
        {
            if (i != 0)
            {
                _out.write(", ");
            }
            // Prints at most ten entries: at i == 10 the separator and "..." are written and the
            // loop stops, so 12 entries print ten id:value pairs followed by ", ...".
            if (i >= 10)
            {
                _out.write("...");
                break;
            }
            String id = this.getID(i);
            _out.write("" + id + ":");
            ImmObj obj = (ImmObj)this.get(id);
            obj.writeDbg(_out);
        }
        _out.write("]");
    }

    public override bool Equals(Object obj)
    {
        bool _return = this == obj
            || obj != null && obj is ImmCol
                && ((ImmCol)obj).map.Equals(this.map)
                && ((ImmCol)obj).order.Equals(this.order);
        return _return;
    }
}
}
