/*
 * Static helpers for stream I/O: length-prefixed strings and byte arrays over Java data streams,
 * bounded and unbounded copying, quiet closing, and buffered and data stream wrappers. It also
 * holds small comparison and debug-formatting helpers. waitFor blocks until a Trackable reports
 * ready by pairing a Sem with a listener.
 */
using System;
using System.Text;
using System.IO;
namespace zalvoza.ocean.common{
public class ScmUtils {
	
  public const int DEF_BUF_SIZE=65536;
  public const int DEF_STREAM_BUF_SIZE=4096;

  public static String readStr(java.io.DataInputStream i)
  {
    int n = i.readInt();
    if (n < 0)
      throw new java.io.IOException("Negative string length: "+n);
    // The length comes from the stream, so the initial capacity is capped at DEF_BUF_SIZE rather
    // than taken as given. Each char is two bytes, high first, which matches writeStr's
    // writeChars.
    StringBuilder s = new StringBuilder(Math.Min(n, DEF_BUF_SIZE));
    for (int j = 0; j<n; j++)
      s.Append(i.readChar());
    String ret = s.ToString();
    return ret;
  }

  public static void writeStr(java.io.DataOutputStream o, String s)
  {
    o.writeInt(s.Length);
    o.writeChars(s);
  }

  public static void closeSock(java.net.Socket s)
  {
    try {
      s.close();
    } catch (java.io.IOException) {}
  }

  public static void closeStream(java.io.InputStream s)
  {
    try {
      if (s!=null) s.close();
    } catch (java.io.IOException) {}
  }

  public static void closeStream(java.io.OutputStream s)
  {
    try {
      if (s!=null) s.close();
    } catch (java.io.IOException) {}
  }

  public static void copy(java.io.InputStream i, java.io.OutputStream o, int bufSize, long len)
  {
    copy(i, o, bufSize, len, null);
  }

  // progress variable progress is 0..1
  public static void copy(java.io.InputStream i, java.io.OutputStream o, int bufSize, long total,
    SimpleTrackable progress)
  {
    sbyte[] buf = new sbyte[bufSize];
    int inBuf = 0;
    long copied = 0;
    while (copied < total)
    {
      // Reads no more than the free buffer space and no more than total - copied, so bytes past
      // the requested length stay in the input stream.
      int r = i.read(buf, inBuf, (int)Math.Min(buf.Length-inBuf, total-copied));
      if (r==-1) // EOF
        break;
      copied += r;
      inBuf += r;
      if (inBuf==buf.Length)
      {
        o.write(buf);
        inBuf = 0;
      }
      if (progress!=null)
        progress.setProgress((copied-inBuf/2.0)/total);
    }
    if (inBuf!=0)
      o.write(buf, 0, inBuf);
    // Everything read is written out before an early end of input is reported as EOFException.
    if (total!=copied)
      throw new java.io.EOFException("Copied "+copied+" out of "+total+" requested");
  }

	
  public static void copy(java.io.InputStream i, java.io.OutputStream o, int bufSize) {
    sbyte[] buf = new sbyte[bufSize];
    int inBuf = 0;
    while (true) {
      int r = i.read(buf, inBuf, buf.Length-inBuf);
      if (r==-1) break;
      inBuf += r;
      if (inBuf==buf.Length)
      {
        o.write(buf);
        inBuf = 0;
      }
    }
    if (inBuf!=0)
      o.write(buf, 0, inBuf);
  }

  public static bool equals(Object a, Object b)
  {
    // Null-safe equality: two nulls are equal, and one null against a non-null is not.
    if (a == null || b == null) return a == b;
    return a.Equals(b);
  }

  public static void waitFor(Trackable t)
  {
    Sem s = new Sem();
    // The listener is added before the first check, so a switch to ready between r.run() and
    // waitSem still releases the semaphore. The direct run covers a Trackable that is already
    // ready.
    java.lang.Runnable r = new ThreadAnonymousRunnable(t, s);
    t.getListeners().add(ProcDispatcher.FT, r);
    r.run();
    s.waitSem();
    t.getListeners().remove(ProcDispatcher.FT, r);
  }
  public class ThreadAnonymousRunnable : java.lang.Runnable
  {
    public ThreadAnonymousRunnable(Trackable t, Sem s)
    {
      this.s = s;
      this.t = t;
    }
		
    public readonly Sem s;
    public readonly Trackable t;
    public virtual void run()
    {
      if (t.isReady())
        s.release();
    }
  }

  public static String arrayToStr(Object[] args)
  {
    if (args == null) return "null";
    StringBuilder ret = new StringBuilder();
    ret.Append('[');
    for (int i = 0; i<args.Length; i++)
    {
      if (i != 0) ret.Append(',');
      ret.Append(args[i]);
    }
    ret.Append(']');
    return ret.ToString();
  }

  public static String getCurrentDateDebug()
  {
    String ret = DateTime.Now.ToString("yyyyMMddHHmmss");
    return ret;
  }

  public static String getDateDebug(long time)
  {
    // time is milliseconds since the Unix epoch in UTC, shown in local time as yyyyMMddHHmmss.
    DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(time).ToLocalTime();
    String ret = date.ToString("yyyyMMddHHmmss");
    return ret;
  }

  public static int cmp(long a, long b)
  {
    int ret = a < b ? -1 : a == b ? 0 : +1;
    return ret;
  }

  public static int cmp(int a, int b)
  {
    int ret = a < b ? -1 : a == b ? 0 : +1;
    return ret;
  }

  public static sbyte[] readByteArr(java.io.DataInputStream i)
  {
    int n = i.readInt();
    sbyte[] ret = readExactly(i, n);
    return ret;
  }

  public static void writeByteArr(java.io.DataOutputStream o, sbyte[] buf)
  {
    o.writeInt(buf.Length);
    o.write(buf);
  }

  public static sbyte[] readExactly(java.io.InputStream i, int len)
  {
    if (len < 0)
      throw new java.io.IOException("Negative length: "+len);
    // Starts at no more than DEF_BUF_SIZE and doubles up to len as data arrives, so memory follows
    // the bytes actually received rather than the declared length alone. For example, len 200000
    // grows 65536, 131072, then 200000.
    sbyte[] ret = new sbyte[Math.Min(len, DEF_BUF_SIZE)];
    int pos = 0;
    while (pos!=len)
    {
      if (pos==ret.Length)
      {
        sbyte[] grown = new sbyte[(int)Math.Min((long)len, 2L*ret.Length)];
        Array.Copy(ret, grown, pos);
        ret = grown;
      }
      int r = i.read(ret, pos, ret.Length-pos);
      // An early end of input throws rather than returning a short array.
      if (r==-1)
        throw new java.io.EOFException();
      pos += r;
    }
    return ret;
  }

  public static java.io.InputStream wrapBuf(java.io.InputStream i)
  {
    i = new java.io.BufferedInputStream(i, DEF_STREAM_BUF_SIZE);
    return i;
  }

  public static java.io.OutputStream wrapBuf(java.io.OutputStream o)
  {
    o = new java.io.BufferedOutputStream(o, DEF_STREAM_BUF_SIZE);
    return o;
  }

  public static java.io.DataInputStream wrapData(java.io.InputStream i)
  {
    java.io.DataInputStream d = new java.io.DataInputStream(i);
    return d;
  }

  public static java.io.DataOutputStream wrapData(java.io.OutputStream o)
  {
    java.io.DataOutputStream d = new java.io.DataOutputStream(o);
    return d;
  }

  public static java.io.DataInputStream wrapBufData(java.io.InputStream i)
  {
    // Buffering sits under the data stream, so the many small primitive reads hit the buffer
    // rather than the raw stream.
    java.io.DataInputStream data = wrapData(wrapBuf(i));
    return data;
  }

  public static java.io.DataOutputStream wrapBufData(java.io.OutputStream o)
  {
    java.io.DataOutputStream data = wrapData(wrapBuf(o));
    return data;
  }

  public static java.io.DataOutputStream wrapNonbData(java.io.OutputStream o)
  {
    java.io.DataOutputStream data = wrapData(new NonBlockingOutputStream(o));
    return data;
  }

  public static NonBlockingOutputStream wrapNonb(java.io.OutputStream o)
  {
    NonBlockingOutputStream buf = new NonBlockingOutputStream(o);
    return buf;
  }
}
}
