/*
 * Holds an immutable pair of a UFSchema and a LogicOption, both required to be non-null by create
 * and by each setter. A setter builds a fresh instance with one field replaced and leaves the
 * receiver unchanged. Equality compares the two fields through their own eq methods, and the hash
 * code is computed on first request and then cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

using elmevio.ufn.intf.types;

namespace elmevio.logic.intf.appliers
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExtLogic:ImmObject
{
private readonly UFSchema ufs;
private readonly LogicOption logicOption;

static public ExtLogic create(UFSchema ufs, LogicOption logicOption)
{
SchemaException.ensure(ufs!=null);
SchemaException.ensure(logicOption!=null);
ExtLogic ret=new ExtLogic(ufs,logicOption);
return ret;
}

private ExtLogic(UFSchema ufs, LogicOption logicOption)
{
hash=0;
this.ufs = ufs;
this.logicOption = logicOption;
}

public virtual UFSchema getUfs()
{
UFSchema ret=ufs;
return ret;
}

public virtual LogicOption getLogicOption()
{
LogicOption ret=logicOption;
return ret;
}

/// <summary>
/// Returns a copy with only ufs replaced; the copy starts with hash 0, so its hash is computed
/// afresh rather than inherited.
/// </summary>
public virtual ExtLogic setUfs(UFSchema ufs)
{
SchemaException.ensure(ufs!=null);
ExtLogic ret=new ExtLogic(ufs,logicOption);
return ret;
}

public virtual ExtLogic setLogicOption(LogicOption logicOption)
{
SchemaException.ensure(logicOption!=null);
ExtLogic ret=new ExtLogic(ufs,logicOption);
return ret;
}

public override bool Equals(Object obj)
{
bool ret=obj is ExtLogic && eq((ExtLogic)obj);
return ret;
}

public virtual bool eq(ExtLogic obj)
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
 // Short-circuits, so logicOption is compared only when the two ufs values are equal.
 ret= eqUfs(this,obj) && eqLogicOption(this,obj);
 }
return ret;
}

private static bool eqUfs(ExtLogic o1, ExtLogic o2)
{
UFSchema v1=o1.getUfs();
UFSchema v2=o2.getUfs();
bool ret;
// Both-null counts as equal and one-null as unequal; create and the setters reject null, so the
// last branch is the one normally taken.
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

private static bool eqLogicOption(ExtLogic o1, ExtLogic o2)
{
LogicOption v1=o1.getLogicOption();
LogicOption v2=o2.getLogicOption();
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
ret.append("ufs=");
ret.append(getUfs());
ret.append(", ");
ret.append("logicOption=");
ret.append(getLogicOption());
ret.append("}");
return ret.ToString();
}

public override int GetHashCode()
{
if(hash==0)
 {
 hash=TYPE_HASH;
 hash^=ufs.GetHashCode()+1227390130;
 hash^=logicOption.GetHashCode()+-479531485;
 // Zero marks the hash as not yet computed, so a mix that happens to give 0 is stored as TYPE_HASH
 // instead; without this the value would be recomputed on every call.
 hash=hash!=0?hash:TYPE_HASH;
 
 }
return hash;
}

private const int TYPE_HASH = -1779300899;
private int hash;

/// <summary>
/// The shallow copy also copies the cached hash, which stays valid because every field is readonly.
/// </summary>
public new virtual object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

}
}
