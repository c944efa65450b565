namespace zalvoza.ocean.common {
/// <summary>
/// A semaphore that can be closed.
/// Semantics identical to regular semaphores.
/// @last-modified: 28th Apr 2003
/// </summary>
public class ClosableSem {


  public ClosableSem (int max) {
    @lock = new Monitor();
    this.c = max;
  }

  public ClosableSem () : this(0) {  /* nada */ }



  /// <summary>
  /// @last-modified: 28th Apr 2003
  /// </summary>
  public virtual bool waitSem () {
    lock (@lock) {
      // int.MinValue is the closed marker, so a closed semaphore always fails at once.
      if (c == int.MinValue) {
        return false;
      } else {
        // A negative count is the number of waiting threads. With c = 0, a caller drops it to -1
        // and blocks.
        c--;
        if (c < 0) {
          @lock.waitFully();
          // A thread woken by close() finds the marker set and reports failure rather than
          // acquiring.
          if (c == int.MinValue) {
            return false;
          }
        }
        return true;
      }
    }
  }



  /// <summary>
  /// Special application logic when the sem closed is that you have - to
  /// release at least as many times as the max of the thing as it may
  /// have been non-zero when it was closed etc. In other words, a closed
  /// lock stays closed always since we may had way too many as a queue in
  /// front of it.
  /// @last-modified: 28th Apr 2003
  /// </summary>
  public virtual void release () {
    lock (@lock) {
      if (c == int.MinValue) {
        return;
      } else {
        // A waiter is woken only when the count is negative, meaning at least one thread is
        // blocked.
        if (c < 0) {
          com.ms.vjsharp.lang.ObjectImpl.notify(@lock);
        }
        c++;
      }
    }
  }



  /// <summary>
  /// @last-modified: 28th Apr 2003
  /// </summary>
  public virtual void close () {
    lock (@lock) {
      // Setting the marker overwrites any count, so a later release returns early and the
      // semaphore stays closed.
      c = int.MinValue;
      com.ms.vjsharp.lang.ObjectImpl.notifyAll(@lock);
    }
  }



  /// <summary>
  /// Returns the value within the semaphore at the instant
  /// @last-modified: 28th Apr 2003
  /// </summary>
  public virtual int getLevel () {
    lock (@lock) {
      return c;
    }
  }



  private Monitor @lock;
  private int c;
}
}
