/*
 * Schedules a Runnable through TimerInvoker to run later while holding a lock the caller supplies,
 * and lets it be cancelled. The timer callback and remove both take that same lock and check item,
 * so once remove has returned the callback does nothing. post also holds the lock while it stores
 * item, so an early callback waits and then sees item set.
 */
namespace zalvoza.ocean.common{
public class SyncInvoker {
  private readonly Monitor lock_;
  private readonly java.lang.Runnable proc;
  private TimerInvoker.Item item;

  private SyncInvoker(Monitor lock_, java.lang.Runnable proc)
  {
    this.lock_ = lock_;
    this.proc = proc;
  }

  private void doInvoke()
  {
    lock (lock_)
    {
      if (this.item == null)
        return;
      proc.run();
    }
  }

  public virtual void remove()
  {
    lock (lock_)
    {
      if (this.item == null)
        return;
      TimerInvoker.remove(this.item);
      this.item = null;
    }
  }

  public static SyncInvoker post(Monitor lock_, long delay, java.lang.Runnable proc)
  {
    lock (lock_)
    {
      SyncInvoker ret = new SyncInvoker(lock_, proc);
      TimerInvoker.Item item = TimerInvoker.post(delay, new ThreadAnonymousRunnable(ret));
      ret.item = item;
      return ret;
    }
  }
  public class ThreadAnonymousRunnable : java.lang.Runnable
  {
    public ThreadAnonymousRunnable(SyncInvoker invoker)
    {
      this.invoker = invoker;
    }

    public readonly SyncInvoker invoker;
    public virtual void run()
    {
      invoker.doInvoke();
    }
  }
}
}
