using System;

namespace zalvoza.ocean.io
{
/// <summary>
/// Subclasses must return the same interface every time; Applier reads it once and checks it is an
/// interface.
/// </summary>
public abstract class MMFactory : System.Object
{/*:class*/
public MMFactory()
{/*:ctor*/
}

/**
     * Get the interface of the created MM.
     * All MM must implement the same MM interface.
     * @return the interface of a MM.
     */
public abstract java.lang.Class getMMInterface();

/**
     * Create an MM object.
     * The MM interface of the created MM is the same as the value
     * returned by the getMMInterface on the same object.
     * @param lvalue lvalue to be wrapped by the MM
     * @return an MM object.
     * Thrown exceptions are wrapped in java.lang.reflect.InvocationTargetException
     */
public abstract System.Object createMM(zalvoza.ocean.datatypes.ObjectLValue lvalue);
}
}
