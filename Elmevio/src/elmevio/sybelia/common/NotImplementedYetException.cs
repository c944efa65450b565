/*
 * Runtime exception whose message always starts with "Not implemented yet", followed by any given
 * text.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;

namespace elmevio.sybelia.common
{
 public class NotImplementedYetException: java.lang.RuntimeException
 {  
  public NotImplementedYetException(): base("Not implemented yet"){      }
  public NotImplementedYetException(String msg): base(new java.lang.StringBuffer().append("Not implemented yet: ").append(msg).ToString()){   }
 }
}
