namespace elmevio.ui.appLogic.cont_scroller.impl
{
    using elmevio.ui.appLogic.cont_scroller.intf;

    public class ScrollThread : java.lang.Runnable
    {
        private readonly IntegerWrapper dif;
        private readonly VerticalScroller viewMM;
        private volatile bool repeat;
        private volatile System.Threading.Thread loop;

        public ScrollThread(IntegerWrapper dif, VerticalScroller viewMM)
        {
            this.repeat = true;

            this.dif    = dif;
            this.viewMM = viewMM;
        }

        public virtual void run()
        {
            // Sleeps before each step, so the first scroll happens 60 ms after the start. After
            // stop(), at most one more pass through the loop can run. A later run takes the loop
            // over, so one stopped and started again while still sleeping ends at its next check.
            loop = System.Threading.Thread.CurrentThread;
            while (repeat && loop == System.Threading.Thread.CurrentThread)
            {
                try {
                    java.lang.Thread.sleep(60);
                } catch (java.lang.InterruptedException e) {
                    e.printStackTrace();
                }
                // The value is read again on every pass, so changes from scrollVerticalContinuous
                // take effect without a restart. A null value skips that step.
                java.lang.Integer argOrNull =  dif.tryGetArg();
                if( argOrNull != null )
                viewMM.scrollVertical( - argOrNull.intValue());
            }
        }

        public virtual void stop()
        {
            repeat = false;
        }

        public virtual void restart()
        {
            repeat = true;
        }
    }
}
