/*
 * Copies a collection's values, in order, under new IDs drawn from an IDFactory.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.util;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
public class ImmColUtils
{
    
    public static ImmCol changeColIDs(ImmCol dst, ImmCol src, IDFactory idGen)
    {
        ImmCol _return = ImmCol.ZERO;
        for (int i = 0, n = src.size(); i < n; ++i)
        {
            // Passing the growing dst lets each new ID see those handed out earlier in this loop;
            // add rejects an ID that is already present.
            String id = idGen.create(dst);
            ImmObj o = src.get(i);
            dst = dst.add(id, o);
            _return = _return.add(id, o);
        }
        ImmCol result = _return;
        return result;
    }
}
}
