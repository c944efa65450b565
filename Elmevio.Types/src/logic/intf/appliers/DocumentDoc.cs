/*
 * Immutable pairing of a required DocumentOption with a required LogicDoc. create and both set
 * methods reject null, and each set method returns a new instance instead of changing the
 * receiver. Equality delegates to each part's eq, and the hash is derived from both parts and
 * cached after the first call.
 */
using System;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.appliers
{

public class DocumentDoc : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH  = -2120447491;

/// <summary>
/// Cached hash; zero means not yet computed.
/// </summary>
private int hash;

private readonly DocumentOption document;

private readonly LogicDoc logic;

private DocumentDoc(DocumentOption document, LogicDoc logic)
{
hash = 0;
this.document = document;
this.logic = logic;
}
public static DocumentDoc create(DocumentOption document, LogicDoc logic)
{
SchemaException.ensure(document != null);
SchemaException.ensure(logic != null);
var inst_ = new DocumentDoc(document, logic);
return inst_;
}
public virtual DocumentOption getDocument()
{
var _return_ = document;
return _return_;
}
public virtual LogicDoc getLogic()
{
var _return_ = logic;
return _return_;
}
public virtual DocumentDoc setDocument(DocumentOption document)
{
SchemaException.ensure(document != null);
var _return_ = new DocumentDoc(document, logic);
return _return_;
}
public virtual DocumentDoc setLogic(LogicDoc logic)
{
SchemaException.ensure(logic != null);
var _return_ = new DocumentDoc(document, logic);
return _return_;
}
public override bool Equals(object obj)
{
var _return_ = (obj is DocumentDoc) && eq((DocumentDoc) obj);
return _return_;
}
public virtual bool eq(DocumentDoc obj)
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
// The logic parts are compared only when the document parts already match.
_return_ = (eqDocument(this, obj) && eqLogic(this, obj));
}
return _return_;
}
private static bool eqDocument(DocumentDoc o1_, DocumentDoc o2_)
{
var k1_1 = o1_.getDocument();
var k1_2 = o2_.getDocument();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
private static bool eqLogic(DocumentDoc o1_, DocumentDoc o2_)
{
var k1_1 = o1_.getLogic();
var k1_2 = o2_.getLogic();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
public override string ToString()
{
var buf = new StringBuffer();
buf.append("{");
buf.append("document=");
buf.append(getDocument());
buf.append(", ");
buf.append("logic=");
buf.append(getLogic());
buf.append("}");
String _return_ = buf.ToString();
return _return_;
}
public override int GetHashCode()
{
if (hash == 0)
{
int h = TYPE_HASH;
// Negative offsets are parenthesised so they add into the field hash. Example: if the two XOR
// steps happen to cancel to 0, the cached value becomes TYPE_HASH, -2120447491.
h = h ^ (document.GetHashCode() + (-637663637));
h = h ^ (logic.GetHashCode() + (-1602143218));
hash = (h != 0 ? h : TYPE_HASH);
}
return hash;
}
public virtual object MemberwiseClone()
{
// Shallow copy: the clone shares both parts and the cached hash.
return base.MemberwiseClone();
}
}

}
