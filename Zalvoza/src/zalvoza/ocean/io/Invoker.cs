using System;

namespace zalvoza.ocean.io
{
/**
 * Helper class to find a method given by name and invoke it.
 */
public class Invoker : System.Object
{/*:class*/
private readonly zalvoza.ocean.common.Monitor @lock;
private readonly java.lang.Class cls;
/// <summary>
/// Maps a name to its Method and is guarded by lock, since lookups can come from several threads.
/// </summary>
private readonly java.util.HashMap methodCache;

public Invoker(java.lang.Class cls)
    {
    /*:ctor*/
    @lock = new zalvoza.ocean.common.Monitor();
    methodCache = new java.util.HashMap();
    this.cls = cls;
}

/**
     * Find a method by name.
     * @param cls class
     * @param name method name
     * @return the method with the given name found in the class.
     * @throws OceanException if the method not found.
     */
private static java.lang.reflect.Method findMethodFully(java.lang.Class cls, String name)
    {
    var /*const reflect.Method[]*/ methods = cls.getMethods();
    for (var /*int*/ i = 0; i < methods.Length; i++)
        if (methods[i].getName().Equals(name))
            {
            var /*const reflect.Method*/ a = methods[i];
            return a;
        }
    
    throw new zalvoza.ocean.common.OceanException("Cannot find method " + name + " in " + cls);
}

/**
     * Invoke the method named by the message on obj, with the message's arguments.
     * An exception thrown by the method comes out as InvocationTargetException.
     */
public virtual void invoke(System.Object obj, InvokeMsg msg)
    {
    java.lang.reflect.Method m = getMethod(msg.method);
    try
        {
        m.invoke(obj, msg.createArgsForParams(m.getParameterTypes()));
    } catch (java.lang.IllegalAccessException e)
        {
        throw zalvoza.ocean.common.Err.err(e);
    }
}

/**
     * Find a method by name.
     * @param name method name
     * @return the method with the given name found in the class.
     * @throws OceanException if the method not found (only `first' such method
     *                        is searched)
     */
private java.lang.reflect.Method getMethod(String name)
    {
    java.lang.reflect.Method m;
    {
        var /*zalvoza.ocean.common.Monitor*/ lck = @lock;
        System.Threading.Monitor.Enter(lck);
        try
	        {
            // A lookup that fails throws before put, so missing names are searched again on each
            // call.
            if (!methodCache.containsKey(name))
                {
                m = findMethodFully(cls, name);
                methodCache.put(name, m);
            }
            
            var /*java.lang.reflect.Method*/ a = ((java.lang.reflect.Method) methodCache.get(name));
            return a;
        }     finally
	        {
            System.Threading.Monitor.Exit(lck);
        }
    
    }
}
}
}
