/*
 * Two-case tagged value: "yes" carries a string (variant 0) and "no" has no payload (variant 1).
 * Here the payload-free case has the higher number, the reverse of DocumentLogicState's numbering.
 * createNo returns one shared instance, while createYes builds a new one whose constructor rejects
 * a null string. asYes checks the case before casting, and match/matchUnpack throw Err.errM for
 * any variant other than these two.
 */
using System;
using schema.runtime.err;
using ocean.common;
using java.lang;

namespace elmevio.logic.intf.appliers
{

public class EditableOption : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH  = 1014879257;

private int hash;

/// <summary>
/// Shared "no" instance; equality is by variant and payload, so any other "no" compares equal to
/// it.
/// </summary>
private static readonly EditableOption CONST_NO = 
new EditableOption(1);

private readonly int variant;

private readonly object value;

private EditableOption(int variant)
{
hash = 0;
this.variant = variant;
this.value = null;
}
private EditableOption(int variant, object value)
{
hash = 0;
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
/// <summary>
/// A null string fails the constructor's ensure; no other check is made on the text.
/// </summary>
public static EditableOption createYes(string value)
{
var _return_ = new EditableOption(0, value);
return _return_;
}
public static EditableOption createNo()
{
var _return_ = CONST_NO;
return _return_;
}
public virtual bool isYes()
{
var _return_ = (variant == 0);
return _return_;
}
public virtual string asYes()
{
// Calling this on "no" fails here instead of returning the null payload.
SchemaException.ensure(isYes());
string _return_ = (string) value;
return _return_;
}
public virtual bool isNo()
{
var _return_ = (variant == 1);
return _return_;
}
public virtual void match()
{
if (isYes())
{
return ;
}
if (isNo())
{
return ;
}
throw Err.errM(this);
}
public virtual void matchUnpack()
{
if (isYes())
{
asYes();
return ;
}
if (isNo())
{
return ;
}
throw Err.errM(this);
}
public override String ToString()
{
String _return_;
if (isYes())
{
_return_ = "yes(" + asYes() + ")";
}
else if (isNo())
{
_return_ = "no";
}
else
{
throw SchemaException.err();
}
return _return_;
}
public virtual bool eq(EditableOption obj)
{
bool _return_;
if (obj == null)
{
_return_ = false;
}
else if ((object) this == (object) obj)
{
_return_ = true;
}
else
{
// String payloads compare with string.Equals, which is ordinal and case-sensitive.
_return_ = (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
}
return _return_;
}
public override bool Equals(object obj)
{
var _return_ = (obj is EditableOption) && eq((EditableOption) obj);
return _return_;
}
public override int GetHashCode()
{
if (hash == 0)
{
// Worked values: yes gives 0*(0-79)+1601 = 1601, which is XORed with the string's hash; no gives
// 1*(1-79)+1601 = 1523, which is XORed with TYPE_HASH.
int h = variant * (variant - 79) + 1601;
h^=( value != null) ? (value is string ? (((string) value)).GetHashCode()  :  value.GetHashCode()) : TYPE_HASH;
hash = (h != 0 ? h : TYPE_HASH);
}
return hash;
}
public virtual object MemberwiseClone()
{
return base.MemberwiseClone();
}
}

}
