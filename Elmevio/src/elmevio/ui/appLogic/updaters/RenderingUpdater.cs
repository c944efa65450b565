/*
 * Refreshes the view when the logic model reports a dirty layout, by listening to that model
 * through a locked procedure queue; dispose detaches the listener.
 */
using elmevio.logic.intf.appliers;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.updaters
{
    public class RenderingUpdater : Disposable
    {
        private readonly Monitor @lock;
        private readonly Model logicModel;
        private readonly LogicCmd.MMIntf logicMM;
        private readonly Disposable disposer;

        public RenderingUpdater(Model logicModel, LogicCmd.MMIntf logicMM)
        {
            this.@lock = new Monitor();
            this.logicMM = logicMM;
            this.logicModel = logicModel;
            this.disposer = (Disposable)logicModel.addListener((ProcDispatcher)new ProcQueue(this.@lock, true), this.getProc());
        }

        private Proc getProc()
        {
            return new RenderingUpdater.LayoutDirtyProc(this);
        }

        public virtual void dispose()
        {
            this.disposer.dispose();
        }

        public class LayoutDirtyProc : Proc
        {
            private readonly RenderingUpdater updater;

            public LayoutDirtyProc(RenderingUpdater updater)
            {
                this.updater = updater;
            }

            /// <summary>
            /// With logic present, updateView runs only when its layout is dirty; a none option
            /// does nothing, and any other option throws.
            /// </summary>
            public virtual void run()
            {
                LogicOption logicOption = ((ExtLogic)this.updater.logicModel.get()).getLogicOption();
                if (logicOption.isLogic())
                {
                    if (logicOption.asLogic().getIsLayoutDirty())
                        this.updater.logicMM.updateView();
                }
                else if (!logicOption.isNone())
                {
                    throw Err.err();
                }
            }
        }
    }
}
