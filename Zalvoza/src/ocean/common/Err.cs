/*
 * Reports internal failures. Each err variant writes a timestamped message and a stack listing to
 * standard error, raises a debug assertion through Trace.Fail, and then throws OceanError. The err
 * methods never return normally; their Error return type only lets callers write throw
 * Err.err(...). errN, errB and ensure wrap common checks around err, and info prints the same kind
 * of report without throwing.
 */
using zalvoza.ocean.io;
using schema.runtime.err;
using System;
using System.Diagnostics;
using com.ms.vjsharp.lang;
using java.awt;
using java.util;

namespace ocean.common
{
public class Err
{
  /// <summary>
  /// With no exception, the listing is the current thread's stack, skipping skip frames counted
  /// from this method. With an exception, skip frames are dropped from that exception's own trace
  /// instead.
  /// </summary>
  public static String getTrace(int skip, System.Exception ex) 
  {
    System.Diagnostics.StackTrace st = ex == null ?
                              new StackTrace(skip, true) :
                              new StackTrace(ex, skip, true);
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    for(int i=0; i<st.FrameCount; i++)
    {
      StackFrame sf = st.GetFrame(i);
      sb.append(getMethodDesc(sf));
      sb.append("\n");
    }
    return sb.ToString();
  }

  private static String getMethodDesc(StackFrame sf)
  {
    System.Reflection.MethodBase m = sf.GetMethod();
    java.lang.StringBuffer sb = new java.lang.StringBuffer();
    sb.append(" - ");
    if (m == null) sb.append(" unknown method ");
    else {
      if (m.DeclaringType != null) {sb.append(m.DeclaringType.FullName);sb.append(".");}
      sb.append(m.Name);
      sb.append(":");
      // GetFileLineNumber gives 0 when no debug symbols are available for the frame.
      sb.append(sf.GetFileLineNumber());
    }
    return sb.ToString();
  }

  private static void print(String func, String trace)
  {
    java.lang.System.err.println(func+" "+new java.util.Date()+"\n");
    java.lang.System.err.print(trace+"\n");
    java.lang.System.err.flush();
  }

  private static java.lang.Error handle(String trace)
  {
    print("err", trace);
    System.Diagnostics.Trace.Fail(trace);
    // Throwing here means the caller's throw of the returned value is never reached.
    throw new OceanError();
  }

  public static java.lang.Error err()
  {
    throw err("");
  }

  public static java.lang.Error err(String s)
  {
    // Skipping 2 frames hides getTrace and this method, so the listing starts at its caller.
    throw handle(s + "\n" + getTrace(2, null));
  }

  public static java.lang.Error err(System.Exception e)
  {
    throw err("", e);
  }

  public static java.lang.Error err(String s, System.Exception e)
  {
    throw handle(s + "\n" + getTrace(2, e) + "\nSource exception: " + e);
  }

  public static java.lang.Error errM(Object obj)
  {
    throw err("Match not exhaustive for: " + obj);
  }

  public static void errB(bool b)
  {
    if (b) err("errB");
  }

  public static void errN(Object obj)
  {
    if (obj == null) err("errN");
  }

  public static void errN(Object obj1, Object obj2)
  {
    // Numbered messages tell which argument was null.
    if (obj1 == null) err("errN1");
    if (obj2 == null) err("errN2");
  }

  public static void errN(Object obj1, Object obj2, Object obj3)
  {
    if (obj1 == null) err("errN1");
    if (obj2 == null) err("errN2");
    if (obj3 == null) err("errN3");
  }

  public static void ensure(bool b)
  {
    if (!b) err("ensure");
  }

  public static void ensureN(Object obj)
  {
    if (obj == null) err("ensureN");
  }

  public static void info()
  {
    info("");
  }

  public static void info(String s)
  {
    print("info "+s, getTrace(2, null));
  }

  public static void info(System.Exception e)
  {
    info(e, "");
  }

  public static void info(System.Exception e, String s)
  {
    print("info "+s, e+"\n" + getTrace(0, e));
  }
}
}
