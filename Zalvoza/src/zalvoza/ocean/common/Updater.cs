/*
 * Gives each subclass a ready-made Runnable, updater, whose run calls the subclass's doUpdate, so
 * the update can be handed to any code that takes a Runnable.
 */
using java.lang;

namespace zalvoza.ocean.common
{
    public abstract class Updater
    {
        public readonly Runnable updater;

        public abstract void doUpdate();

        public Updater()
        {
            updater = new Updater.DoUpdateRunnable(this);
        }

        public class DoUpdateRunnable : Runnable
        {
            private Updater me;
            public DoUpdateRunnable(Updater me)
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
