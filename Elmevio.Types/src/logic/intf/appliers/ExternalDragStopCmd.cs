/*
 * Describes the end of an external drag as an immutable value: a location, a clipboard, a
 * selected-remapper array and two flags, realExternal and forcePasteAtPlace. create and the three
 * reference setters reject null, while the flag setters accept either value. Each setter returns a
 * new instance with one field changed and a zeroed hash cache. Equality checks the fields in
 * declaration order and stops at the first mismatch, and the hash XORs a per-field term into
 * TYPE_HASH once and caches the result.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.logic.intf.types;

namespace elmevio.logic.intf.appliers
{
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ExternalDragStopCmd:ImmObject
{
private readonly Loc loc;
private readonly RSClipboard clipboard;
private readonly SelectedRemapperArray selectedRemapper;
private readonly bool realExternal;
private readonly bool forcePasteAtPlace;

/// <summary>
/// The three references must be non-null; a null argument fails SchemaException.ensure before any
/// object is built.
/// </summary>
static public ExternalDragStopCmd create(Loc loc, RSClipboard clipboard, SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace)
{
SchemaException.ensure(loc!=null);
SchemaException.ensure(clipboard!=null);
SchemaException.ensure(selectedRemapper!=null);
SchemaException.ensure(true);
SchemaException.ensure(true);
ExternalDragStopCmd ret=new ExternalDragStopCmd(loc,clipboard,selectedRemapper,realExternal,forcePasteAtPlace);
return ret;
}

private ExternalDragStopCmd(Loc loc, RSClipboard clipboard, SelectedRemapperArray selectedRemapper, bool realExternal, bool forcePasteAtPlace)
{
hash=0;
this.loc = loc;
this.clipboard = clipboard;
this.selectedRemapper = selectedRemapper;
this.realExternal = realExternal;
this.forcePasteAtPlace = forcePasteAtPlace;
}

public virtual elmevio.logic.intf.types.Loc getLoc()
{
Loc ret=loc;
return ret;
}

public virtual elmevio.reportschema.clipboard.RSClipboard getClipboard()
{
RSClipboard ret=clipboard;
return ret;
}

public virtual elmevio.reportschema.SelectedRemapperArray getSelectedRemapper()
{
SelectedRemapperArray ret=selectedRemapper;
return ret;
}

public virtual bool getRealExternal()
{
bool ret=realExternal;
return ret;
}

public virtual bool getForcePasteAtPlace()
{
bool ret=forcePasteAtPlace;
return ret;
}

/// <summary>
/// Builds a new command with only loc replaced; the receiver is left unchanged, so callers must use
/// the returned value.
/// </summary>
public virtual ExternalDragStopCmd setLoc(Loc loc)
{
SchemaException.ensure(loc!=null);
ExternalDragStopCmd ret=new ExternalDragStopCmd(loc,clipboard,selectedRemapper,realExternal,forcePasteAtPlace);
return ret;
}

public virtual ExternalDragStopCmd setClipboard(RSClipboard clipboard)
{
SchemaException.ensure(clipboard!=null);
ExternalDragStopCmd ret=new ExternalDragStopCmd(loc,clipboard,selectedRemapper,realExternal,forcePasteAtPlace);
return ret;
}

public virtual ExternalDragStopCmd setSelectedRemapper(SelectedRemapperArray selectedRemapper)
{
SchemaException.ensure(selectedRemapper!=null);
ExternalDragStopCmd ret=new ExternalDragStopCmd(loc,clipboard,selectedRemapper,realExternal,forcePasteAtPlace);
return ret;
}

public virtual ExternalDragStopCmd setRealExternal(bool realExternal)
{
SchemaException.ensure(true);
ExternalDragStopCmd ret=new ExternalDragStopCmd(loc,clipboard,selectedRemapper,realExternal,forcePasteAtPlace);
return ret;
}

public virtual ExternalDragStopCmd setForcePasteAtPlace(bool forcePasteAtPlace)
{
SchemaException.ensure(true);
ExternalDragStopCmd ret=new ExternalDragStopCmd(loc,clipboard,selectedRemapper,realExternal,forcePasteAtPlace);
return ret;
}

public override bool Equals(Object obj)
{
bool ret=obj is ExternalDragStopCmd && eq((ExternalDragStopCmd)obj);
return ret;
}

public virtual bool eq(ExternalDragStopCmd obj)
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
 // The && chain compares loc first and the two flags last, so a loc mismatch skips the clipboard
 // and remapper comparisons.
 ret= eqLoc(this,obj) && eqClipboard(this,obj) && eqSelectedRemapper(this,obj) && eqRealExternal(this,obj) && eqForcePasteAtPlace(this,obj);
 }
return ret;
}

/// <summary>
/// Both-null counts as equal and one-null as unequal; the same pattern applies in eqClipboard and
/// eqSelectedRemapper, and because create and the setters reject null, the component eq call is the
/// branch normally reached.
/// </summary>
private static bool eqLoc(ExternalDragStopCmd o1, ExternalDragStopCmd o2)
{
Loc v1=o1.getLoc();
Loc v2=o2.getLoc();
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

private static bool eqClipboard(ExternalDragStopCmd o1, ExternalDragStopCmd o2)
{
RSClipboard v1=o1.getClipboard();
RSClipboard v2=o2.getClipboard();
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

private static bool eqSelectedRemapper(ExternalDragStopCmd o1, ExternalDragStopCmd o2)
{
SelectedRemapperArray v1=o1.getSelectedRemapper();
SelectedRemapperArray v2=o2.getSelectedRemapper();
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

/// <summary>
/// Plain value comparison, since a bool cannot be null.
/// </summary>
private static bool eqRealExternal(ExternalDragStopCmd o1, ExternalDragStopCmd o2)
{
bool v1=o1.getRealExternal();
bool v2=o2.getRealExternal();
bool ret= v1==v2;
return ret;
}

private static bool eqForcePasteAtPlace(ExternalDragStopCmd o1, ExternalDragStopCmd o2)
{
bool v1=o1.getForcePasteAtPlace();
bool v2=o2.getForcePasteAtPlace();
bool ret= v1==v2;
return ret;
}

/// <summary>
/// Produces text such as {loc=..., clipboard=..., selectedRemapper=..., realExternal=true,
/// forcePasteAtPlace=false}, using each field's own ToString for the three references.
/// </summary>
public override String ToString()
{
java.lang.StringBuffer ret=new java.lang.StringBuffer();
ret.append("{");
ret.append("loc=");
ret.append(getLoc());
ret.append(", ");
ret.append("clipboard=");
ret.append(getClipboard());
ret.append(", ");
ret.append("selectedRemapper=");
ret.append(getSelectedRemapper());
ret.append(", ");
ret.append("realExternal=");
ret.append(getRealExternal());
ret.append(", ");
ret.append("forcePasteAtPlace=");
ret.append(getForcePasteAtPlace());
ret.append("}");
return ret.ToString();
}

public override int GetHashCode()
{
if(hash==0)
 {
 hash=TYPE_HASH;
 hash^=loc.GetHashCode()+1227381744;
 hash^=clipboard.GetHashCode()+-836677050;
 hash^=selectedRemapper.GetHashCode()+-1025275073;
 hash^=(realExternal?1019392217:-1019392218);
 hash^=(forcePasteAtPlace?620404156:-620404157);
 // Zero means not yet computed, so a mix that comes out as 0 is replaced by TYPE_HASH, which keeps
 // the cached value from being recomputed on every call.
 hash=hash!=0?hash:TYPE_HASH;
 
 }
return hash;
}

private const int TYPE_HASH = 273621273;
private int hash;

/// <summary>
/// The shallow copy carries the cached hash along with the readonly fields, so the copy's hash
/// stays consistent with its contents.
/// </summary>
public new virtual object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}

}
}
