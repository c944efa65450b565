/*
 * Provides a Java-style unchecked exception whose text is a message, a cause's ToString, or a
 * message and a cause joined by " due to: ".
 */
using System;
using com.ms.vjsharp.lang;
using java.lang;

namespace ocean.common
{
public class BaseRuntimeException : java.lang.RuntimeException
{
  public BaseRuntimeException() {}

  public BaseRuntimeException(String message) : base(message) { }

  /// <summary>
  /// The cause must not be null, since its ToString is called while building the message.
  /// </summary>
  public BaseRuntimeException(System.Exception cause)
    : base(cause.ToString())
  { }

  public BaseRuntimeException(String message, System.Exception cause)
    : base ( message + " due to: " + cause)
  { }


}
}
