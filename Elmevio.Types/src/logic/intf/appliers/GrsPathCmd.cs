/*
 * Wraps one non-null FSPath as an immutable command value. setPath returns a new instance.
 * Equality delegates to FSPath.eq, so two commands are equal exactly when their path strings match
 * ordinally.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

using elmevio.logic.intf.types;

namespace elmevio.logic.intf.appliers
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class GrsPathCmd:ImmObject
{
private readonly FSPath path;

static public GrsPathCmd create(FSPath path)
{
SchemaException.ensure(path!=null);
GrsPathCmd ret=new GrsPathCmd(path);
return ret;
}

private GrsPathCmd(FSPath path)
{
hash=0;
this.path = path;
}

public virtual FSPath getPath()
{
FSPath ret=path;
return ret;
}

public virtual GrsPathCmd setPath(FSPath path)
{
SchemaException.ensure(path!=null);
GrsPathCmd ret=new GrsPathCmd(path);
return ret;
}

public override bool Equals(Object obj)
{
bool ret=obj is GrsPathCmd && eq((GrsPathCmd)obj);
return ret;
}

public virtual bool eq(GrsPathCmd obj)
{
bool ret;
if(obj==null)
 {
 ret=false;
 }
 else 
 if(this==obj)
 {
 ret=true;
 }
 else 
 {
 ret= eqPath(this,obj);
 }
return ret;
}

private static bool eqPath(GrsPathCmd o1, GrsPathCmd o2)
{
FSPath v1=o1.getPath();
FSPath v2=o2.getPath();
bool ret;
if(v1==null)
 {
 ret=v2==null;
 }
 else 
 if(v2==null)
 {
 ret=false;
 }
 else 
 {
 // FSPath.eq compares the wrapped strings, so separate FSPath objects with the same text count as
 // equal.
 ret= v1.eq(v2);
 }
return ret;
}

public override String ToString()
{
java.lang.StringBuffer ret=new java.lang.StringBuffer();
ret.append("{");
ret.append("path=");
ret.append(getPath());
ret.append("}");
return ret.ToString();
}

public override int GetHashCode()
{
if(hash==0)
 {
 hash=TYPE_HASH;
 // Uses the same field offset as ImagesPathCmd, but a different TYPE_HASH, so the two command
 // types built on the same path usually hash differently.
 hash^=path.GetHashCode()+-605765259;
 // A zero result is replaced by TYPE_HASH, because zero is reserved to mean the hash has not been
 // computed yet.
 hash=hash!=0?hash:TYPE_HASH;
 
 }
return hash;
}

private const int TYPE_HASH = -1526037267;
private int hash;

public new virtual object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

}
}
