/*
 * Immutable record of a required DocumentStore, a required UfnDocument and an optional Document
 * that may be null. create and setStore/setUfn reject null, but the document slot accepts null
 * both in create and in setDocument, so a copy can drop its document. Equality and the hash both
 * handle an absent document explicitly, and the hash is cached after the first computation.
 */
using System;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.appliers
{

public class DocumentOption : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH  = 444240272;

private int hash;

private readonly DocumentStore store;

private readonly UfnDocument ufn;

/// <summary>
/// May be null; it is read through tryGetDocument, the one getter here that can return null.
/// </summary>
private readonly Document document;

private DocumentOption(DocumentStore store, UfnDocument ufn, Document document)
{
hash = 0;
this.store = store;
this.ufn = ufn;
this.document = document;
}
/// <summary>
/// documentOrNull is stored unchecked, so null is allowed here.
/// </summary>
public static DocumentOption create(DocumentStore store, UfnDocument ufn, Document documentOrNull)
{
SchemaException.ensure(store != null);
SchemaException.ensure(ufn != null);
var inst_ = new DocumentOption(store, ufn, documentOrNull);
return inst_;
}
public virtual DocumentStore getStore()
{
var _return_ = store;
return _return_;
}
public virtual UfnDocument getUfn()
{
var _return_ = ufn;
return _return_;
}
public virtual Document tryGetDocument()
{
var _return_ = document;
return _return_;
}
public virtual DocumentOption setStore(DocumentStore store)
{
SchemaException.ensure(store != null);
var _return_ = new DocumentOption(store, ufn, document);
return _return_;
}
public virtual DocumentOption setUfn(UfnDocument ufn)
{
SchemaException.ensure(ufn != null);
var _return_ = new DocumentOption(store, ufn, document);
return _return_;
}
/// <summary>
/// No check here, so passing null returns a copy without a document.
/// </summary>
public virtual DocumentOption setDocument(Document documentOrNull)
{
var _return_ = new DocumentOption(store, ufn, documentOrNull);
return _return_;
}
public override bool Equals(object obj)
{
var _return_ = (obj is DocumentOption) && eq((DocumentOption) obj);
return _return_;
}
public virtual bool eq(DocumentOption obj)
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
_return_ = (eqStore(this, obj) && eqUfn(this, obj) && eqDocument(this, obj));
}
return _return_;
}
private static bool eqStore(DocumentOption o1_, DocumentOption o2_)
{
var k1_1 = o1_.getStore();
var k1_2 = o2_.getStore();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
private static bool eqUfn(DocumentOption o1_, DocumentOption o2_)
{
var k1_1 = o1_.getUfn();
var k1_2 = o2_.getUfn();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
private static bool eqDocument(DocumentOption o1_, DocumentOption o2_)
{
var k1_1 = o1_.tryGetDocument();
var k1_2 = o2_.tryGetDocument();
// Both absent counts as equal, and absent against present counts as unequal; only two present
// documents reach Document.eq.
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
public override string ToString()
{
var buf = new StringBuffer();
buf.append("{");
buf.append("store=");
buf.append(getStore());
buf.append(", ");
buf.append("ufn=");
buf.append(getUfn());
buf.append(", ");
buf.append("document=");
buf.append(tryGetDocument());
buf.append("}");
String _return_ = buf.ToString();
return _return_;
}
public override int GetHashCode()
{
if (hash == 0)
{
int h = TYPE_HASH;
h = h ^ (store.GetHashCode() + (-1595521647));
h = h ^ (ufn.GetHashCode() + 1227390125);
// An absent document contributes -637663637, which is the same contribution as a present document
// whose hash is 0. Those two cases can collide in the hash, but eq still tells them apart.
h = h ^ (document != null ? document.GetHashCode() + (-637663637) : -637663637);
hash = (h != 0 ? h : TYPE_HASH);
}
return hash;
}
public virtual object MemberwiseClone()
{
// Shallow copy; store, ufn, document and the cached hash are shared with the original.
return base.MemberwiseClone();
}
}

}
