/*
 * Repeats vertical scrolling on a background runnable. A shared IntegerWrapper holds the current
 * step, which ScrollThread reads every 60 ms. Passing null stops the loop.
 */
namespace elmevio.ui.appLogic.cont_scroller
{
    using elmevio.ui.appLogic.cont_scroller.impl;
    using elmevio.ui.appLogic.cont_scroller.intf;

    public class ContinuousScroller
    {
        private readonly IntegerWrapper wrap;
        private readonly ScrollThread scrollThread;
        
        public ContinuousScroller(VerticalScroller vertScroll)
        {
            wrap = new IntegerWrapper();
            scrollThread = new ScrollThread(wrap, vertScroll);
        }

        public virtual void scrollVerticalContinuous(java.lang.Integer argOrNull)
        {
            // This is worked out before the new value is stored, so only a change from null to a
            // value starts a new run. A change from one value to another just alters the step the
            // running loop reads.
            bool restart = (wrap.tryGetArg() == null);
            wrap.setArg(argOrNull);
            if (argOrNull == null)
            {
                scrollThread.stop();
                return;
            }
            if (restart)
            {
                scrollThread.restart();
                ocean.common.ThreadPool.start(scrollThread);
            }
        }
    }
}
