/*
 * Holds one nullable Integer written by ContinuousScroller and read by ScrollThread; null means no
 * scrolling is requested.
 */
namespace elmevio.ui.appLogic.cont_scroller.impl
{
    public class IntegerWrapper
    {
        private java.lang.Integer argOrNull;

        public virtual java.lang.Integer tryGetArg()
        {
            return argOrNull;
        }

        public virtual void setArg(java.lang.Integer argOrNull)
        {
            this.argOrNull = argOrNull;
        }

        public IntegerWrapper()
        {
            argOrNull = null;
        }
    }
}
