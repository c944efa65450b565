/*
 * A Trackable whose progress and ready flag are guarded by lock_; each change is followed by
 * listeners.runLater once the lock is released. Progress is clamped to 0..1, e.g. 1.3 becomes 1,
 * and reads as 1 once ready, whatever was last set.
 */
using System;
namespace zalvoza.ocean.common{
public class SimpleTrackable:Trackable {
  private readonly ListenerProcList listeners = new ListenerProcList();
  private Monitor lock_ = new Monitor();
  private double progress;
  private bool ready;

  public virtual ListenerProcList getListeners()
  {
    return listeners;
  }

  public virtual double getProgress()
  {
    lock (lock_)
    {
      return ready ? 1 : progress;
    }
  }

  public virtual bool isReady()
  {
    lock (lock_)
    {
      return ready;
    }
  }

  public virtual void makeReady()
  {
    lock (lock_)
    {
      ready = true;
    }
    listeners.runLater();
  }

  public virtual void setProgress(double p)
  {
    lock (lock_)
    {
      progress = Math.Min(1, Math.Max(0, p));
    }
    listeners.runLater();
  }
}
}
