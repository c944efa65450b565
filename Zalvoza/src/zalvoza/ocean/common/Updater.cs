using java.lang;

namespace zalvoza.ocean.common
{
    public abstract class Updater
    {
        /// <summary>
        /// Created once per instance, so the same Runnable can be posted and removed repeatedly.
        /// </summary>
        public readonly Runnable updater;

        public abstract void doUpdate();

        public Updater()
        {
            updater = new Updater.MyJavaUpdater1_2(this);
        }

        public class MyJavaUpdater1_2 : Runnable
        {
            private Updater me;
            public MyJavaUpdater1_2(Updater me)
            {
                this.me = me;
            }
            public virtual void run()
            {
                me.doUpdate();
            }
        }
    }
}
