/*
 * Holds one required FSPath as an immutable command value. The setter returns a fresh instance
 * with an empty hash cache and leaves this one unchanged. Equality delegates to FSPath.eq, which
 * compares the path strings.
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
public class ImagesPathCmd:ImmObject
{
private readonly FSPath path;

static public ImagesPathCmd create(FSPath path)
{
SchemaException.ensure(path!=null);
ImagesPathCmd ret=new ImagesPathCmd(path);
return ret;
}

private ImagesPathCmd(FSPath path)
{
hash=0;
this.path = path;
}

public virtual FSPath getPath()
{
FSPath ret=path;
return ret;
}

public virtual ImagesPathCmd setPath(FSPath path)
{
SchemaException.ensure(path!=null);
ImagesPathCmd ret=new ImagesPathCmd(path);
return ret;
}

public override bool Equals(Object obj)
{
bool ret=obj is ImagesPathCmd && eq((ImagesPathCmd)obj);
return ret;
}

public virtual bool eq(ImagesPathCmd obj)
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

/// <summary>
/// Both-null counts as equal and one-null as unequal; create and setPath reject null, so the eq
/// branch is the one normally taken.
/// </summary>
private static bool eqPath(ImagesPathCmd o1, ImagesPathCmd o2)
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
 // Shares this field offset with GrsPathCmd; only TYPE_HASH sets the two types apart, so the same
 // path wrapped in each gives different hashes unless the mix falls to the zero fallback.
 hash^=path.GetHashCode()+-605765259;
 // Zero is the not-yet-computed marker, so a mix that lands on 0 is stored as TYPE_HASH.
 hash=hash!=0?hash:TYPE_HASH;
 
 }
return hash;
}

private const int TYPE_HASH = 1533478173;
private int hash;

public new virtual object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

}
}
