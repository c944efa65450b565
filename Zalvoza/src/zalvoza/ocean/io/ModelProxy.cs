using System;

namespace zalvoza.ocean.io
{
/**
 * Hook between GUI and model.
 */
public abstract class ModelProxy : System.Object
{/*:class*/
public ModelProxy()
{/*:ctor*/
}

/**
     * Register a callback for doing something after event processing
     * in GUI.
     * The callbacks if fired are posted in invoker thread.
     * The callbacks are fired in invoke thread after release of
     * access monitor.
     * If more actions are posted and not processed yet (visitor is not
     * running) the same callback is called only once.
     * The callback should get some model values and make following messages to
     * the model but the GUI should never be entered from the callback.
     * @param r callback action
     */
public abstract void addListener(java.lang.Runnable r);

/**
     * Get a proxy of the model manipulator.
     * This proxy posts event in the same way like
     * EventHandler and EventSeeker.
     * @return proxy
     */
public abstract System.Object getModelManipulator();

/**
     * Get a model object.
     * @return model.
     */
public abstract zalvoza.ocean.datatypes.ImmObj getModel();
}
}
