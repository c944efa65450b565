/*
 * Keeps a status bar in step with three models: the server state, the current page number and the
 * page count. Each model gets a listener that runs once immediately and again on change,
 * dispatched through one shared ProcQueue. The two page listeners combine both page models into
 * one "n / m" text, and the server listener passes the state straight on. dispose detaches all
 * three listeners.
 */
namespace elmevio.ui.appLogic.mgrs
{
    using java.lang;
    using elmevio.logic.intf.appliers;
    using ocean.common;
    using ocean.models;
    using elmevio.ui.appLogic.intf;

    public class ViewStatusUpdater : object
    {
        private Model serverStateModel;

        private Model pageNoModel;

        private Model pagesCountModel;

        private readonly ocean.common.ProcDispatcher eventQueue;

        private readonly Disposable dbStatusDisposer;

        private readonly Disposable pageNoDisposer;

        private readonly Disposable pagesCountDisposer;

        private readonly StatusBarOperation statusBar;

        /// <summary>
        /// The fields must be set before any listener is registered, because registerListener runs
        /// each proc at once and the procs read these models. eventQueue must likewise exist before
        /// the first registerListener call.
        /// </summary>
        public ViewStatusUpdater(StatusBarOperation statusBar, Model serverStateModel, Model pageNoModel, Model pagesCountModel)
        {
            this.statusBar = statusBar;
            this.serverStateModel = serverStateModel;
            this.pageNoModel = pageNoModel;
            this.pagesCountModel = pagesCountModel;
            eventQueue = new ocean.common.ProcQueue(new ocean.common.Monitor());
            dbStatusDisposer = registerListener(serverStateModel, doServerStateChangedProc());
            pageNoDisposer = registerListener(pageNoModel, doPagesChangedProc());
            pagesCountDisposer = registerListener(pagesCountModel, doPagesChangedProc());
        }


        /// <summary>
        /// Runs proc right away so the status bar shows the current values before any change. It
        /// then attaches proc, dispatched through eventQueue, to a CachedModel built over
        /// parentModel with an equals comparator, not to parentModel itself, and returns the
        /// Disposable that detaches it.
        /// </summary>
        private Disposable registerListener(Model parentModel, ocean.common.Proc proc)
        {
            proc.run();
            Model cachedModel = new ocean.models.CachedModel(parentModel, ocean.common.Comparators.getEqualsComparator());
            Disposable disposer = cachedModel.addListener(eventQueue, proc);
            return disposer;
        }
   
      
        /// <summary>
        /// Each call makes a new proc, so the page number and page count listeners hold separate
        /// instances that redraw the same text.
        /// </summary>
        private ocean.common.Proc doPagesChangedProc()
        {
            ocean.common.Proc proc = new ViewStatusUpdater.PagesChangedProc(this);
            return proc;
        }
 
        public class PagesChangedProc : ocean.common.Proc
        {
            private ViewStatusUpdater owner;

            public virtual void run()
            {
                // The model value is raised by one for display, e.g. model 0 with a count of 5
                // shows "1 / 5".
                int pageNo = ((java.lang.Integer)owner.pageNoModel.get()).intValue() + 1;
                int pagesCount = ((java.lang.Integer)owner.pagesCountModel.get()).intValue();
                owner.setPageInfo(pageNo, pagesCount);
            }

            public PagesChangedProc(ViewStatusUpdater owner)
            {
                this.owner = owner;
            }
        }


        private ocean.common.Proc doServerStateChangedProc()
        {
            ocean.common.Proc proc = new ViewStatusUpdater.ServerStateChangedProc(this);
            return proc;
        }

        public class ServerStateChangedProc : ocean.common.Proc
        {
            private ViewStatusUpdater owner;

            public virtual void run()
            {
                ServerState state = (elmevio.logic.intf.appliers.ServerState)owner.serverStateModel.get();
                owner.statusBar.setServerState(state);
            }

            public ServerStateChangedProc(ViewStatusUpdater owner)
            {
                this.owner = owner;
            }
        }
        private void setPageInfo(int pageNo, int pagesCount)
        {
            string text;
            // A shown page below 1 or a count below 1, e.g. a count of 0, clears the page text
            // instead of showing "n / 0".
            if (pageNo < 1 || pagesCount < 1)
            {
                text = "";
            }
            else
            {
                // The nested buffers join pageNo, " / " and pagesCount, e.g. 3 and 10 give "3 /
                // 10".
                text = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("").append(pageNo).ToString()).append(" / ").ToString()).append(pagesCount).ToString();
            }
            statusBar.setPageInfo(text);
        }

        /// <summary>
        /// Detaches all three listeners; nothing here registers them again.
        /// </summary>
        public virtual void dispose()
        {
            dbStatusDisposer.dispose();
            pageNoDisposer.dispose();
            pagesCountDisposer.dispose();
        }
    }
}
