namespace elmevio.ui.appLogic.models.proxy
{ 
using elmevio.ui.appLogic.models.proxyintf;
using ocean.models;
using ModelProxy = elmevio.ui.appLogic.models.proxyintf.ModelProxy;

/// <summary>
/// Proxyul
/// -este model pentru clientii din UI
/// -contine o m.m. (SyncMMSimple)
/// -asigura ca se creeaza metoda (de executat pe date) cu Applierul transmis in constructor
/// </summary>
public class GModelProxy : ModelProxy
{
    private readonly SyncMMSimple mm;

    /// <summary>
    /// The subject is held by the model; commands go through the synchronized method object.
    /// </summary>
    public GModelProxy(ApplierFactory applier, object subject, ErrorHandler handler)
    {
        mm = new SyncMMSimple(applier, subject, handler);
    }

    public virtual Model getModel()
    {
        Model r = mm.getModel();
        return r;
    }

    public virtual ModelMMSimple getMM()
    {
        ModelMMSimple r = mm;
        return r;
    }
}
}
