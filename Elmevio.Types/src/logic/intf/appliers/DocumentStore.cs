/*
 * Immutable pair of a required ServerState and a required ODDLValue. create and both set methods
 * reject null through SchemaException.ensure. Each set method returns a new DocumentStore with one
 * part swapped, so existing instances never change. Equality compares each part through its own
 * eq, and the hash mixes both parts' hashes and is cached on first use.
 */
using System;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.appliers
{

public class DocumentStore : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH  = -1921523610;

/// <summary>
/// Cached hash, where zero means not computed; the stored value is never zero.
/// </summary>
private int hash;

private readonly ServerState serverState;

private readonly ODDLValue oddlValue;

/// <summary>
/// No null checks here; the public entry points check before constructing.
/// </summary>
private DocumentStore(ServerState serverState, ODDLValue oddlValue)
{
hash = 0;
this.serverState = serverState;
this.oddlValue = oddlValue;
}
public static DocumentStore create(ServerState serverState, ODDLValue oddlValue)
{
SchemaException.ensure(serverState != null);
SchemaException.ensure(oddlValue != null);
var inst_ = new DocumentStore(serverState, oddlValue);
return inst_;
}
public virtual ServerState getServerState()
{
var _return_ = serverState;
return _return_;
}
public virtual ODDLValue getOddlValue()
{
var _return_ = oddlValue;
return _return_;
}
public virtual DocumentStore setServerState(ServerState serverState)
{
SchemaException.ensure(serverState != null);
var _return_ = new DocumentStore(serverState, oddlValue);
return _return_;
}
public virtual DocumentStore setOddlValue(ODDLValue oddlValue)
{
SchemaException.ensure(oddlValue != null);
var _return_ = new DocumentStore(serverState, oddlValue);
return _return_;
}
public override bool Equals(object obj)
{
var _return_ = (obj is DocumentStore) && eq((DocumentStore) obj);
return _return_;
}
public virtual bool eq(DocumentStore obj)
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
// oddlValue is compared only when the server states match.
_return_ = (eqServerState(this, obj) && eqOddlValue(this, obj));
}
return _return_;
}
private static bool eqServerState(DocumentStore o1_, DocumentStore o2_)
{
var k1_1 = o1_.getServerState();
var k1_2 = o2_.getServerState();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
private static bool eqOddlValue(DocumentStore o1_, DocumentStore o2_)
{
var k1_1 = o1_.getOddlValue();
var k1_2 = o2_.getOddlValue();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
public override string ToString()
{
var buf = new StringBuffer();
buf.append("{");
buf.append("serverState=");
buf.append(getServerState());
buf.append(", ");
buf.append("oddlValue=");
buf.append(getOddlValue());
buf.append("}");
String _return_ = buf.ToString();
return _return_;
}
public override int GetHashCode()
{
if (hash == 0)
{
int h = TYPE_HASH;
// Each part's hash is shifted by its own constant before the XOR; the sums wrap on overflow in the
// default unchecked context.
h = h ^ (serverState.GetHashCode() + (-1273315394));
h = h ^ (oddlValue.GetHashCode() + 1917536004);
// A combined value of 0 is replaced by TYPE_HASH, -1921523610, so the cache is filled after the
// first call.
hash = (h != 0 ? h : TYPE_HASH);
}
return hash;
}
public virtual object MemberwiseClone()
{
// Shallow copy that shares both parts and the cached hash.
return base.MemberwiseClone();
}
}

}
