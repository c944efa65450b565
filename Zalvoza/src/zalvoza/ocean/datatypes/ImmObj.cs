/*
 * Base of the immutable value types. Each asX accessor throws a ClassCastException carrying the
 * value's text, unless a subclass overrides it to return itself or a converted value. The static
 * box and boxObj methods turn Java values into the matching ImmObj subclass. unbox goes the other
 * way: it returns the object itself when the requested class fits, or builds an ImmConv
 * implementor through a shared ImmConverter. Subclasses override unbox for their own target types
 * and fall back to this version, and Equals is abstract, so each concrete subclass defines its own
 * equality.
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
public abstract class ImmObj : ScmObj
{
    [JavaFlags(0)]
    public ImmObj()
    {
    }

    /// <summary>
    /// Default for the asX methods: the value is not of that kind, so the cast fails with the
    /// value's string form in the message.
    /// </summary>
    public virtual ImmPair asPair()
    {
        throw new ClassCastException("" + this);
    }

    public virtual ImmCol asCol()
    {
        throw new ClassCastException("" + this);
    }

    public virtual ImmArray asArray()
    {
        throw new ClassCastException("" + this);
    }

    public virtual ImmRecord asRecord()
    {
        throw new ClassCastException("" + this);
    }

    public virtual ImmBlob asBlob()
    {
        throw new ClassCastException("" + this);
    }

    public virtual int asInt()
    {
        throw new ClassCastException("" + this);
    }

    public virtual long asLong()
    {
        throw new ClassCastException("" + this);
    }

    public virtual String asID()
    {
        throw new ClassCastException("" + this);
    }

    public virtual ImmSmallBlob asSmallBlob()
    {
        throw new ClassCastException("" + this);
    }

    public virtual String asString()
    {
        throw new ClassCastException("" + this);
    }

    public virtual double asDouble()
    {
        throw new ClassCastException("" + this);
    }

    public virtual Pnt asPnt()
    {
        throw new ClassCastException("" + this);
    }

    public virtual bool asBoolean()
    {
        throw new ClassCastException("" + this);
    }

    public static ImmInt box(int i)
    {
        ImmInt _return = new ImmInt(i);
        return _return;
    }

    public static ImmInt box(long i)
    {
        ImmInt _return = new ImmInt(i);
        return _return;
    }

    public static ImmObj box(double f)
    {
        // Infinite and NaN inputs are each passed to Err.errB before an ImmFloat is made.
        Err.errB(java.lang.Double.isInfinite(f));
        Err.errB(java.lang.Double.isNaN(f));
        ImmObj _return = new ImmFloat(f);
        return _return;
    }

    public static ImmString box(String s)
    {
        ImmString _return = new ImmString(s);
        return _return;
    }

    public static ImmObj box(Pnt p)
    {
        // A point becomes a pair of its two coordinates, each boxed by the matching box overload.
        ImmObj _return = new ImmPair(box(p.x), box(p.y));
        return _return;
    }

    public static ImmArray boxArray(Object arr)
    {
        ImmArray _return;
        // Only array objects are accepted; anything else raises the error from Err.err.
        if (ObjectImpl.getClass(arr).isArray())
        {
            _return = ImmArray.fromJavaArray(arr);
        }
        else
        {
            throw Err.err("Cannot box array " + arr);
        }
        return _return;
    }

    /*throws*/
    public static ImmObj boxObj(Object v)
    {
        ImmObj _return;
        // Tests run in this order: an ImmObj passes through unchanged, then come strings, Integer,
        // Long, Double, the two point types, Struct and ImmConv through their own toImm, arrays,
        // and finally Boolean, which becomes ImmInt 1 or 0.
        if (v is ImmObj)
        {
            _return = (ImmObj)v;
        }
        else if (v is String)
        {
            _return = new ImmString((String)v);
        }
        else if (v is Integer)
        {
            _return = new ImmInt(((Number)v).intValue());
        }
        else if (v is Long)
        {
            _return = new ImmInt(((Number)v).longValue());
        }
        else if (v is java.lang.Double)
        {
            _return = new ImmFloat(((Number)v).doubleValue());
        }
        else if (v is Pnt)
        {
            _return = ImmPair.fromPnt((Pnt)v);
        }
        else if (v is PntInt)
        {
            _return = ImmPair.fromPntInt((PntInt)v);
        }
        else if (v is Struct)
        {
            _return = ((Struct)v).toImm();
        }
        else if (v is ImmConv)
        {
            _return = ((ImmConv)v).toImm();
        }
        else if (ObjectImpl.getClass(v).isArray())
        {
            _return = ImmArray.fromJavaArray(v);
        }
        else if (v is java.lang.Boolean)
        {
            _return = new ImmInt(((java.lang.Boolean)v).booleanValue() ? 1 : 0);
        }
        else
        {
            throw Err.err("Cannot box " + v);
        }
        return _return;
    }

    /// <summary>
    /// One converter serves all unbox calls, so its per-class method cache is shared.
    /// </summary>
    private static readonly ImmConverter immConverter = new ImmConverter();

    /*throws*/
    public virtual Object unbox(Class cls)
    {
        Object _return;
        // Covers a request for Object, ImmObj or the value's own class; for example, unboxing an
        // ImmInt to ImmObj's class returns the same instance.
        if (cls.isAssignableFrom(ObjectImpl.getClass(this)))
        {
            _return = this;
        }
        else if (Class.FromType(typeof(ImmConv)).isAssignableFrom(cls))
        {
            // The target implements ImmConv, so the converter calls its static fromImm(ImmObj) by
            // reflection.
            _return = immConverter.fromImm(cls, this);
        }
        else
        {
            throw new ClassCastException("Cannot cast " + this + " to " + cls);
        }
        return _return;
    }

    public abstract override bool Equals(Object obj);
}
}
