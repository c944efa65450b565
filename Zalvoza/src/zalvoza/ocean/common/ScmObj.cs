/*
 * Gives subclasses a ToString built from their writeDbg output. An IOException is reported through
 * OceanException.err, and whatever was written so far is returned.
 */
using System;
using System.IO;
namespace zalvoza.ocean.common{
public abstract class ScmObj {
	
  public abstract void writeDbg(java.io.Writer o);

  public override String ToString()
  {
    java.io.StringWriter o = new java.io.StringWriter();
    try {
      writeDbg(o);
    } catch (java.io.IOException e) {
      OceanException.err(e);
    }
    String ret = o.ToString();
    return ret;
  }
}
}
