/*
 * Wraps a double as an immutable simple value and converts it to the other scalar forms on
 * request.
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
/* A number with a decimal point.  For now we use double, but this can be
 * changed to whatever makes sense. */
public class ImmFloat : ImmSimple
{
    private readonly double v;

    public ImmFloat(double v)
    {
        this.v = v;
    }

    public override int asInt()
    {
        int _return = Utilities.doubleToInt(this.v);
        return _return;
    }

    public override long asLong()
    {
        long _return = Utilities.doubleToLong(this.v);
        return _return;
    }

    public override String asString()
    {
        // Java formatting gives a finite double a decimal point, so 2.0 prints as "2.0", unlike
        // ImmInt's "2".
        String _return = java.lang.Double.toString(v);
        return _return;
    }

    public override double asDouble()
    {
        double _return = this.v;
        return _return;
    }

    public override bool asBoolean()
    {
        // Any nonzero value, including negatives and fractions such as 0.5, counts as true.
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
        // Both the boxed Double class and the primitive double type yield a java.lang.Double;
        // every other target falls back to ImmObj.unbox.
        if (cls == Class.FromType(typeof(java.lang.Double)) || cls == java.lang.Double.TYPE)
        {
            _return = new java.lang.Double(this.asDouble());
        }
        else
        {
            _return = base.unbox(cls);
        }
        return _return;
    }

    public override bool Equals(Object obj)
    {
        // Exact double comparison. An ImmInt with the same numeric value is never equal, because
        // the type test fails.
        bool _return = this == obj
            || obj != null && obj is ImmFloat
                && ((ImmFloat)obj).v == this.v;
        return _return;
    }
}
}
