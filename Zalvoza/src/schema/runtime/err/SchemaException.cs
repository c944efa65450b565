using schema.runtime.err;
using zalvoza.ocean.common;
using System;
using ocean.common;
using java.awt;
using java.util;
using com.ms.vjsharp.lang;

namespace schema.runtime.err
{
/// <summary>
/// Runtime exception used by the schema layer. The err helpers throw it with an "err: " prefix.
/// </summary>
public class SchemaException : BaseRuntimeException
{
  public SchemaException() {}

  public SchemaException(String s) : base(s) {}


  public SchemaException(System.Exception e) : base(e) {}

  public SchemaException(String s, System.Exception e) : base(s, e) {}

  /// <summary>
  /// Declared to return SchemaException so callers can write throw err(...), but it always throws.
  /// </summary>
  public static SchemaException err(String s)
  {  
    // we create it because we want to use "String" - java name (as opposed to string),
    // and "throw" is unaware of this fact.

    SchemaException ex = new SchemaException("err: " + s);
    throw ex;
  }

  public static SchemaException err(System.Exception e)
  {
    throw new SchemaException("err: " + e);
  }

  public static void errN(Object obj)
  {
    if (obj == null) err("errN");
  }

  public static void ensure(bool b)
  {
    if (!b) err("ensure");
  }

  /// <summary>
  /// The return statement is never reached, because err(String) always throws.
  /// </summary>
  public static SchemaException err()
  {
    SchemaException e = err("err");
    return e;
  }
}
}
