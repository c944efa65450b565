/*
 * Holds an integer or a boolean as a 64-bit long and converts it to the other scalar forms,
 * checking the range when narrowing to int.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.io;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
public class ImmInt : ImmSimple
{
    private readonly long v;

    public ImmInt(bool v)
    {
        // Booleans are stored as 1 or 0, so ImmInt(true) equals ImmInt(1).
        this.v = !v ? 0 : 1;
    }

    public ImmInt(int v)
    {
        this.v = v;
    }

    public ImmInt(long v)
    {
        this.v = v;
    }

    public override String asString()
    {
        String _return = Long.toString(v);
        return _return;
    }

    public override double asDouble()
    {
        // Implicit long-to-double conversion; values beyond 2^53 in magnitude can lose precision.
        double _return = this.v;
        return _return;
    }

    public override int asInt()
    {
        // Passes errB whether v lies outside -2147483648..2147483647 before the narrowing cast;
        // for example, 3000000000 lies outside that range.
        OceanException.errB(this.v < (-2147483647 - 1) || this.v > 2147483647);
        int _return = (int)this.v;
        return _return;
    }

    public override long asLong()
    {
        long _return = this.v;
        return _return;
    }

    public override bool asBoolean()
    {
        bool _return = v != 0;
        return _return;
    }

    /*throws*/
    public override void writeDbg(Writer _out)
    {
        _out.write("" + v);
    }

    public override Object unbox(Class cls)
    {
        Object _return;
        // Integer, Long and Boolean targets, boxed or primitive, are served here; anything else
        // goes to ImmObj.unbox.
        if (cls == Class.FromType(typeof(Integer)) || cls == Integer.TYPE)
        {
            _return = new Integer(asInt());
        }
        else if (cls == Class.FromType(typeof(Long)) || cls == Long.TYPE)
        {
            _return = new Long(asLong());
        }
        else if (cls == Class.FromType(typeof(java.lang.Boolean)) || cls == java.lang.Boolean.TYPE)
        {
            _return = new java.lang.Boolean(asBoolean());
        }
        else
        {
            _return = base.unbox(cls);
        }
        return _return;
    }

    public override bool Equals(Object obj)
    {
        bool _return = this == obj
            || obj != null && obj is ImmInt
                && ((ImmInt)obj).v == v;
        return _return;
    }
}
}
