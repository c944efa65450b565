/*
 * A counting semaphore that starts at zero. waitSem decrements and blocks on lock_ if the count
 * went negative, and release wakes one waiter when the count is negative, then increments.
 */
namespace zalvoza.ocean.common{
public class Sem
{
  private Monitor lock_;
  private int c;
 
  public Sem()
  {
    lock_ = new Monitor();
  }

  public virtual void waitSem()
  {
    lock (lock_)
    {
      c--;
      if (c<0) lock_.waitFully();
    }
  }

  public virtual void release()
  {
    lock (lock_)
    {
      if (c<0) com.ms.vjsharp.lang.ObjectImpl.notify(lock_);
      c++;
    }
  }
}
}
