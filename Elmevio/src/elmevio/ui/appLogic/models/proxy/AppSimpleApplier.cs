/*
 * Holds one AppDoc at a time. connect accepts a non-null AppDoc only when none is held. getMM
 * returns an AppDocMM whose invoke creates a fresh app applier through LogicFactory around the
 * held doc and runs the command on it. The held doc is then replaced with whatever that applier's
 * dispose returns. dispose hands the doc back and clears it, so use goes connect, getMM().invoke,
 * dispose.
 */
namespace elmevio.ui.appLogic.models.proxy
{ 
using elmevio.logic.factory;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf;
using elmevio.ui.appLogic.models.proxyintf;
using ocean.common;

    public class AppSimpleApplier : Applier
    {
        private readonly FontMS fontms;
        private readonly SybeliaDocCache cache;
        private readonly ODDLDataSource dataSource;

        private AppDoc subject;


        public AppSimpleApplier(FontMS fontms, SybeliaDocCache cache, ODDLDataSource dataSource)
        {
            this.subject = null;
            this.fontms = fontms;
            this.cache = cache;
            this.dataSource = dataSource;
        }

        public virtual void connect(object subject)
        {
            Err.ensure(this.subject == null);
            Err.ensure(subject != null);
            Err.ensure(subject is AppDoc);
            this.subject = (AppDoc)subject;
        }

        public virtual ModelMMSimple getMM()
        {
            ModelMMSimple r = new AppDocMM(this);
            return r;
        }

        public class AppDocMM : ModelMMSimple
        {
            private AppSimpleApplier applier;

            public AppDocMM(AppSimpleApplier a)
            {
                this.applier = a;
            }


            public virtual void invoke(object cmd)
            {
                Err.ensure(applier.subject != null);
                Err.ensure(cmd is AppCmd);
                AppApplierIntf appApplier = LogicFactory.createAppApplier(applier.subject, applier.fontms, applier.cache, applier.dataSource);
                AppCmd.MMConv.asSimple(appApplier.getMM()).invoke((AppCmd)cmd);
                applier.subject = appApplier.dispose();
                Err.ensure(applier.subject != null);
            }
        }

        public virtual object dispose()
        {
            // The field is cleared before s is checked, so it is null afterwards whatever
            // Err.ensure does.
            AppDoc s = subject;
            subject = null;
            Err.ensure(s != null);
            object r = s;
            return r;
        }
    }
}
