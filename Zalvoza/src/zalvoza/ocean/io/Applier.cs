using System;

namespace zalvoza.ocean.io
{
/**
 * Manage the applications of actions to data with their undo.
 */
public class Applier : System.Object
{/*:class*/
private readonly java.lang.Class mmIntf;
private readonly io.MMFactory mmFactory;
private readonly Invoker invoker;

/**
     * Create an applier for a given memory model factory.
     * @param mmFactory factory of memory models; its interface is the modification interface.
     */
public Applier(io.MMFactory mmFactory)
    {
    /*:Applier*/
    this.mmFactory = mmFactory;
    // The factory's interface is the only set of methods whose names the Invoker can resolve.
    this.mmIntf = mmFactory.getMMInterface();
    this.invoker = new Invoker(mmIntf);
    zalvoza.ocean.common.Err.ensure(mmIntf.isInterface());
}

/**
     * The interface of memory model.
     * @return modification interface
     */
public virtual java.lang.Class getMMInterface()
    {
    java.lang.Class /*const Class*/ a = mmIntf;
    return a;
}

/**
     * Apply an action to an object.
     * The applier creates a proxy to detect modification.
     * It return null if the object has not been modified by the action.
     * It never throw exception if anything went wrong. It just
     * returns null.
     * @param obj memory model instance implementing modification interface
     * @param msg modification message
     * @return modified (new) instance or null.
     */
public virtual zalvoza.ocean.datatypes.ImmObj tryApply(zalvoza.ocean.datatypes.ImmObj obj, io.InvokeMsg msg)
    {
    zalvoza.ocean.datatypes.ImmObj /*zalvoza.ocean.datatypes.ImmObj*/ a = null;
    // The proxy writes any new version into this lvalue, which is then read back as the result.
    var /*zalvoza.ocean.datatypes.ObjectLValue*/ lvalue = new zalvoza.ocean.datatypes.ObjectLValue(obj);
    var /*Object*/ proxy = mmFactory.createMM(lvalue);
    try
        {
        invoker.invoke(proxy, msg);
        // If the action made no change, the lvalue still holds obj and null is returned; apply falls
        // back to obj when it is null.
        a = System.Object.ReferenceEquals(lvalue.get(), obj) ? null : lvalue.get();
    } catch (java.lang.reflect.InvocationTargetException e)
        {
        zalvoza.ocean.common.Err.info(e, "Cannot apply " + msg + " to " + obj + " due to:");
        // Cannot apply -> return null
    }
    var /*zalvoza.ocean.datatypes.ImmObj*/ modifiedVersion = a;
    return modifiedVersion;
}

/**
     * Apply an action to an object.
     * @param obj memory model instance implementing modification interface
     * @param msg model message
     * @return modified (new) instance or the former instance if the
     *         action was applied but there was no change.
     */
public virtual zalvoza.ocean.datatypes.ImmObj apply(zalvoza.ocean.datatypes.ImmObj obj, io.InvokeMsg msg)
    {
    var /*zalvoza.ocean.datatypes.ImmObj*/ modifiedVersion = tryApply(obj, msg);
    // A failed action therefore cannot be told apart from one that changed nothing.
    var /*zalvoza.ocean.datatypes.ImmObj*/ a = modifiedVersion != null ? modifiedVersion : obj;
    return a;
}
}
}
