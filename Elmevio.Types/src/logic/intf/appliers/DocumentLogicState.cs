/*
 * Two-case tagged value: "none" (variant 0, no payload) or "logic" (variant 1, carrying an
 * ELState). createNone hands out one shared instance, while createLogic builds a new one whose
 * constructor rejects a null payload. Callers are expected to test isLogic before asLogic, which
 * fails through SchemaException.ensure on the none case. match and matchUnpack only confirm that
 * the variant is one of the two known cases and throw Err.errM otherwise.
 */
using System;
using schema.runtime.err;
using ocean.common;
using java.lang;

namespace elmevio.logic.intf.appliers
{

public class DocumentLogicState : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH  = -2090413202;

private int hash;

/// <summary>
/// Single shared "none" value. Equality is by variant and payload, so it compares equal to any
/// other none.
/// </summary>
private static readonly DocumentLogicState CONST_NONE = 
new DocumentLogicState(0);

/// <summary>
/// Only the private constructors set this, and the factories pass just 0 or 1.
/// </summary>
private readonly int variant;

private readonly object value;

private DocumentLogicState(int variant)
{
hash = 0;
this.variant = variant;
this.value = null;
}
private DocumentLogicState(int variant, object value)
{
hash = 0;
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static DocumentLogicState createNone()
{
var _return_ = CONST_NONE;
return _return_;
}
public static DocumentLogicState createLogic(elmevio.logic.intf.types.ELState value)
{
var _return_ = new DocumentLogicState(1, value);
return _return_;
}
public virtual bool isNone()
{
var _return_ = (variant == 0);
return _return_;
}
public virtual bool isLogic()
{
var _return_ = (variant == 1);
return _return_;
}
public virtual elmevio.logic.intf.types.ELState asLogic()
{
SchemaException.ensure(isLogic());
elmevio.logic.intf.types.ELState _return_ = (elmevio.logic.intf.types.ELState) value;
return _return_;
}
public virtual void match()
{
if (isNone())
{
return ;
}
if (isLogic())
{
return ;
}
throw Err.errM(this);
}
public virtual void matchUnpack()
{
if (isNone())
{
return ;
}
if (isLogic())
{
// The unpacked payload is discarded; the call only runs asLogic's case check and cast.
asLogic();
return ;
}
throw Err.errM(this);
}
public override String ToString()
{
String _return_;
if (isNone())
{
_return_ = "none";
}
else if (isLogic())
{
_return_ = "logic(" + asLogic() + ")";
}
else
{
throw SchemaException.err();
}
return _return_;
}
public virtual bool eq(DocumentLogicState obj)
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
// Payloads are compared with Equals, not with a typed eq.
_return_ = (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)));
}
return _return_;
}
public override bool Equals(object obj)
{
var _return_ = (obj is DocumentLogicState) && eq((DocumentLogicState) obj);
return _return_;
}
public override int GetHashCode()
{
if (hash == 0)
{
// Worked values: none gives 0*(0-79)+1601 = 1601, which is XORed with TYPE_HASH because it has no
// payload; logic gives 1*(1-79)+1601 = 1523, which is XORed with the payload's hash.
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
