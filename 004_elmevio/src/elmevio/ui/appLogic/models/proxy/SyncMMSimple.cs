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

    public virtual Model getModel()
    {
        Model r = model.getModel();
        return r;
    }
}
}
