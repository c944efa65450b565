/*
 * A growable byte queue shared between threads. Writers append with put while holding a Monitor
 * lock, and each put notifies a waiter. Readers call get, which blocks until bytes arrive or the
 * buffer is closed, then takes the whole accumulated array at once and leaves a fresh empty one
 * behind. tryGet returns null instead of waiting. Once the buffer is closed, put calls are
 * ignored, and get still hands over any remaining bytes before it starts returning null.
 */
using com.ms.vjsharp.cor;


namespace zalvoza.ocean.common {
public class ByteBuffer {


  /**
   * Holds a certain chunk of data.
   * @last-modified: 6th May 2003
   */
  [JavaFlags(41)]
  public class Result {


      [JavaFlags(2)]
    public Result(int length,  sbyte[] data) {
      this.length = length;
      this.data = data;
    }



    public readonly int length;
    public readonly sbyte[] data;
  }



  //...  below the end of inner class Result















  private const int START_LENGTH = 1;
  private const int RATIO = 2;

  public ByteBuffer() {
    @lock = new Monitor();
    length = 0;
    buffer = new sbyte[START_LENGTH];
    closed = false;
  }

  /**
   * @last-modified: 20th Apr 2002
   */
  private void prepareBufferFor (int dataSize) {
    // Capacity doubles until the data fits. For example, a buffer of 4 holding 3 bytes that
    // receives 6 more needs 9, so it grows 4→8→16.
    if (length+dataSize > buffer.Length) {
      // allocate a  new buffer
      int newSize = buffer.Length;
      while (length+dataSize > newSize) {
          newSize *= RATIO;
      }
      sbyte[] newBuffer = new sbyte[newSize];
      java.lang.System.arraycopy(buffer, 0, newBuffer, 0, length);
      buffer = newBuffer;
    }
  }

  public virtual void put (/*byte*/ sbyte[] data, int off, int dataSize) {
    lock (@lock) {
      if (closed) return;
      prepareBufferFor(dataSize);
      java.lang.System.arraycopy(data, off, buffer, length, dataSize);
      length += dataSize;
      com.ms.vjsharp.lang.ObjectImpl.notify(@lock);
    }
  }

  public virtual void put (int i) {
    lock (@lock) {
      if (closed) return;
      prepareBufferFor(1);
      buffer[length++] = (sbyte) i;
      com.ms.vjsharp.lang.ObjectImpl.notify(@lock);
    }
  }

  public virtual void put (/*byte[]*/ sbyte[] data) {
      put(data, 0, data.Length);
  }

  public virtual Result get () {
    lock (@lock) {
        // Waiting happens in a loop so that each wakeup checks again for data or for close before
        // handing anything over.
        while (length == 0 && !closed)
          @lock.waitFully();
        return result();
    }
  }

  public virtual  Result tryGet () {
    lock (@lock) {
        if (length == 0) {
          return null;
        }
        return result();
    }
  }

  private Result result () {
    Result result;
    if (length == 0) {
      if (closed) {
        return null;
      } else {
        Err.err();
      }
    }
    // The handed-over array may be longer than length, and only its first length bytes are valid.
    result = new Result(length, buffer);
    length = 0;
    buffer = new sbyte[START_LENGTH];
    return result;
  }

  public virtual void close () {
    lock (@lock) {
      closed = true;
      com.ms.vjsharp.lang.ObjectImpl.notifyAll(@lock);
    }
  }


  private Monitor @lock;
  private int length;
  private /*byte[]*/ sbyte[] buffer;
  private bool closed;
}
}
