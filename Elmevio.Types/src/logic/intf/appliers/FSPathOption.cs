/*
 * Models an optional FSPath as a tagged value: variant 0 is none with a null value, and variant 1
 * is path with a non-null FSPath. All none results share one cached instance, while each path
 * result is a new object. Callers test with isNone or isPath before calling asPath, and equality
 * compares the variant first and then the payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;


namespace elmevio.logic.intf.appliers
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class FSPathOption:ImmObject
{
/// <summary>
/// Shared by every createNone call, so comparing two none options hits the reference check in eq.
/// </summary>
static private readonly FSPathOption CONST_NONE = new FSPathOption(0);
private readonly int variant;
private readonly Object value;

static public FSPathOption createNone()
{
FSPathOption ret=CONST_NONE;
return ret;
}

static public FSPathOption createPath(FSPath value)
{
FSPathOption ret=new FSPathOption(1,value);
return ret;
}

static public FSPathOption mkPath(String path)
{
FSPathOption ret=FSPathOption.createPath(FSPath.create(path));
return ret;
}

private FSPathOption(int variant)
{
hash=0;
this.variant = variant;
this.value = null;
}

private FSPathOption(int variant, Object value)
{
hash=0;
// A path variant cannot hold null; createPath(null) fails here.
SchemaException.ensure(value!=null);
this.variant = variant;
this.value = value;
}

public virtual bool isNone()
{
bool ret=variant==0;
return ret;
}

public virtual bool isPath()
{
bool ret=variant==1;
return ret;
}

public virtual FSPath asPath()
{
// Fails unless the variant is 1, so call isPath first.
SchemaException.ensure(isPath());
FSPath ret=(FSPath)value;
return ret;
}

public virtual void match()
{
if(isNone()) 
 {
 }
 else 
 if(isPath()) 
 {
 }
 else 
 {
 throw Err.errM(this);
 }
}

public virtual void matchUnpack()
{
if(isNone()) 
 {
 }
 else 
 if(isPath()) 
 {
 asPath();
 }
 else 
 {
 throw Err.errM(this);
 }
}

public override String ToString()
{
String ret;
if(isNone()) 
 {
 ret="none";
 }
 else 
 if(isPath()) 
 {
 // The payload's own ToString is embedded, so the path a/b prints as path({path=a/b}).
 ret="path("+asPath()+")";
 }
 else 
 {
 throw SchemaException.err();
 }
return ret;
}

public virtual bool eq(FSPathOption obj)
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
 ret= variant==obj.variant && (value==null?(obj.value==null):value.Equals(obj.value));
 }
return ret;
}

public override bool Equals(Object obj)
{
bool ret=obj is FSPathOption && eq((FSPathOption)obj);
return ret;
}

public override int GetHashCode()
{
if(hash==0)
 {
 // Seeds the hash from the variant: 0 gives 0*(-79)+1601 = 1601, and 1 gives 1*(-78)+1601 = 1523.
 // None is then XORed with TYPE_HASH, and path with the FSPath hash.
 hash=variant*(variant-79)+1601;
 if(value!=null)
  {
  Object v=value;
  hash^=(v is String) ? StringImpl.hashCode((String)v) : v.GetHashCode();
  }
 else 
  {
  hash^=TYPE_HASH;
  }
 hash=hash!=0?hash:TYPE_HASH;
 
 }
return hash;
}

private const int TYPE_HASH = 39481767;
private int hash;

public new virtual object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

}
}
