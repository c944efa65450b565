/*
 * Wraps a single non-null path string as an immutable value. The setter returns a new instance
 * rather than changing this one. Equality is exact string equality, and the hash is computed once
 * and cached.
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
public class FSPath:ImmObject
{
private readonly String path;

static public FSPath create(String path)
{
SchemaException.ensure(path!=null);
FSPath ret=new FSPath(path);
return ret;
}

private FSPath(String path)
{
hash=0;
this.path = path;
}

public virtual String getPath()
{
String ret=path;
return ret;
}

public virtual FSPath setPath(String path)
{
SchemaException.ensure(path!=null);
FSPath ret=new FSPath(path);
return ret;
}

public override bool Equals(Object obj)
{
bool ret=obj is FSPath && eq((FSPath)obj);
return ret;
}

public virtual bool eq(FSPath obj)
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

private static bool eqPath(FSPath o1, FSPath o2)
{
String v1=o1.getPath();
String v2=o2.getPath();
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
 // String.Equals with no comparison argument is ordinal and case-sensitive, so paths that differ
 // only in letter case are unequal.
 ret= v1.Equals(v2);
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
 hash^=StringImpl.hashCode(path)+-605765259;
 // Zero marks the hash as uncomputed; a mix that yields 0 is stored as TYPE_HASH, so the cache
 // still takes effect.
 hash=hash!=0?hash:TYPE_HASH;
 
 }
return hash;
}

private const int TYPE_HASH = 2083173010;
private int hash;

public new virtual object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

}
}
