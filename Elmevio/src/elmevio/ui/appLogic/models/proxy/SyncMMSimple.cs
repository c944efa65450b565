namespace elmevio.ui.appLogic.models.proxy
{ 
using elmevio.ui.appLogic.models.proxyintf;
using ocean.common;
using ocean.models;

public class SyncMMSimple : ModelMMSimple
{
    private readonly Monitor @lock;
    private readonly SimpleModel model;
    private readonly ApplierFactory applierFactory;
    private readonly ErrorHandler handler;

    private Applier applier;



    /// <summary>
    /// A local applier is created once here and kept for the life of this object.
    /// </summary>
    public SyncMMSimple(ApplierFactory applierFactory, object subject, ErrorHandler handler)
    {
        @lock = new Monitor();
        this.applierFactory = applierFactory;
        this.handler = handler;
        this.applier = applierFactory.createLocalApplier();
        this.model = new SimpleModel(subject);
    }

    /// <summary>
    /// Null means no error occurred; only a real exception reaches the handler.
    /// </summary>
    private void notifyBugReport(java.lang.Exception excOrNull)
    {
        if (excOrNull != null)
        {
            handler.notifyBugReport(excOrNull);
        }
    }

    /// <summary>
    /// Runs one command at a time: the applier is connected to the current subject, runs the
    /// command, and hands back the subject that becomes the model's value. A command that fails
    /// leaves the subject the applier holds (the one before it) and is reported to the handler.
    /// </summary>
    public virtual void invoke(object cmd)
    {
        java.lang.Exception excOrNull = null;
        lock (@lock)
        {
            applier.connect(model.get());
            try
            {
                applier.getMM().invoke(cmd);
            }
            catch (java.lang.Exception exc)
            {
                excOrNull = exc;
            }
            finally
            {
                model.set(applier.dispose());
            }
        }
        notifyBugReport(excOrNull);
    }

    public virtual Model getModel()
    {
        Model r = model.getModel();
        return r;
    }
}
}
