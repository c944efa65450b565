/*
 * Default equality for scalar values, by comparing their asString text.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
public abstract class ImmSimple : ImmObj
{
    public override bool Equals(Object obj)
    {
        // Applies only to subclasses that don't override Equals; ImmInt and ImmFloat override it.
        bool _return = this == obj
            || obj != null && obj is ImmSimple
                && StringImpl.equals(((ImmObj)(ImmSimple)obj).asString(), ((ImmObj)this).asString());
        return _return;
    }
}
}
