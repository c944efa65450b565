/*
 * An immutable pair of two non-null values, used to box two-dimensional points: fromPnt and
 * fromPntInt build one from coordinates, and toPnt, toPntInt and unbox turn it back into a point.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.io;
using zalvoza.ocean.common;
using zalvoza.ocean.sybelia;

namespace zalvoza.ocean.datatypes
{
public class ImmPair : ImmObj
{
    public readonly ImmObj first;
    public readonly ImmObj second;

    public ImmPair(ImmObj first, ImmObj second)
    {
        // Each element is checked for null with Err.errB; writeDbg and Equals call into both
        // elements directly.
        Err.errB(first == null);
        Err.errB(second == null);
        this.first = first;
        this.second = second;
    }

    public override ImmPair asPair()
    {
        return this;
    }

    public override Pnt asPnt()
    {
        Pnt _return = this.toPnt();
        return _return;
    }

    /*throws*/
    public override void writeDbg(Writer _out)
    {
        _out.write("(");
        first.writeDbg(_out);
        _out.write(", ");
        second.writeDbg(_out);
        _out.write(")");
    }

    public virtual Pnt toPnt()
    {
        // Each element is read with asDouble, so ImmInt and ImmFloat elements both work; an
        // element whose class keeps ImmObj's default asDouble throws a ClassCastException.
        Pnt _return = new Pnt(first.asDouble(), second.asDouble());
        return _return;
    }

    public virtual PntInt toPntInt()
    {
        // asInt range-checks an ImmInt element and converts an ImmFloat element through
        // Utilities.doubleToInt.
        PntInt _return = new PntInt(first.asInt(), second.asInt());
        return _return;
    }

    public static ImmPair fromPnt(Pnt p)
    {
        ImmPair _return = new ImmPair(ImmObj.box(p.x), ImmObj.box(p.y));
        return _return;
    }

    public static ImmPair fromPntInt(PntInt p)
    {
        ImmPair _return = new ImmPair(ImmObj.box(p.x), ImmObj.box(p.y));
        return _return;
    }

    public override Object unbox(Class cls)
    {
        Object _return;
        if (cls == Class.FromType(typeof(Pnt)))
        {
            _return = this.toPnt();
        }
        else if (cls == Class.FromType(typeof(PntInt)))
        {
            _return = this.toPntInt();
        }
        else
        {
            _return = base.unbox(cls);
        }
        return _return;
    }

    public override bool Equals(Object obj)
    {
        // Element-wise equality, so (1, 2.0) and (1, 2) differ, because ImmInt and ImmFloat never
        // compare equal.
        bool _return = this == obj
            || obj != null && obj is ImmPair
                && ((ImmPair)obj).first.Equals(this.first)
                && ((ImmPair)obj).second.Equals(this.second);
        return _return;
    }
}
}
