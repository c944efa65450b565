/*
 * Carries a method name with its boxed arguments as an immutable array. translate builds one from
 * a reflected call, createArgsForParams unboxes the arguments back to the target parameter types,
 * and toPair and fromPair turn it into and back from a pair of name and argument array.
 */
using System;

namespace zalvoza.ocean.io
{
/**
 * Message of invoking a method.
 */
public class InvokeMsg
{/*:class*/
public readonly String method;
public readonly zalvoza.ocean.datatypes.ImmArray args;

public InvokeMsg(String method, zalvoza.ocean.datatypes.ImmArray args)
{/*:ctor*/
    this.method = method;
    this.args = args;
}

public virtual System.Object[] createArgsForParams(java.lang.Class[] @params)
    {
    var /*const Object[]*/ a = new System.Object[@params.Length];
    // Arguments are matched by position and the count comes from the parameter types, so extra
    // arguments in the message are ignored.
    for (var /*int*/ i = 0; (i < @params.Length); i++)
        a[i] = args.get(i).unbox(@params[i]);
    
    return a;
}

public static zalvoza.ocean.io.InvokeMsg translate(java.lang.reflect.Method method, System.Object[] args)
    {
    var /*String*/ methodName = method.getName();
    // A call without arguments may arrive with null; it is treated as an empty argument list.
    if (args == null)
        args = new System.Object[0];
    
    var /*zalvoza.ocean.datatypes.ImmArray*/ a = zalvoza.ocean.datatypes.ImmArray.ZERO;
    for (var /*int*/ i = 0; i < args.Length; i++)
	    {
	        // Any null argument aborts the whole translation with an error listing the method and
	        // all arguments.
	        if (args[i] == null)
		        throw zalvoza.ocean.common.Err.err("Illegal argument " + method + zalvoza.ocean.common.ScmUtils.arrayToStr(args));
    
        // add returns the extended array, so a is reassigned on each step.
        a = a.add(zalvoza.ocean.datatypes.ImmObj.boxObj(args[i]));
    }
    
    var /*const zalvoza.ocean.io.InvokeMsg*/ msg = new zalvoza.ocean.io.InvokeMsg(methodName, a);
    return msg;
}

//@Override
public override String ToString()
    {
    var /*const String*/ a = "ModelMsg " + method + args;
    return a;
}

public virtual zalvoza.ocean.datatypes.ImmPair toPair()
    {
    var /*const zalvoza.ocean.datatypes.ImmPair*/ a = new zalvoza.ocean.datatypes.ImmPair(zalvoza.ocean.datatypes.ImmObj.box(method), args);
    return a;
}

public static zalvoza.ocean.io.InvokeMsg fromPair(zalvoza.ocean.datatypes.ImmPair pair)
    {
    // Expects the shape toPair produces: a string first and an array second.
    var /*const zalvoza.ocean.io.InvokeMsg*/ a = new zalvoza.ocean.io.InvokeMsg(pair.first.asString(), pair.second.asArray());
    return a;
}
}
}
