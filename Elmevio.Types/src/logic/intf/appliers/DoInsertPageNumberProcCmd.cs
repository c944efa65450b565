/*
 * Immutable value holding three required page-number settings: where the number goes, how it is
 * aligned, and a first/last choice. create rejects any null argument through
 * SchemaException.ensure, and each set method checks its one argument and returns a new instance
 * with that field replaced, leaving the receiver unchanged. Equality compares the three fields
 * through their own eq methods. The hash is computed on first use and cached in the one mutable
 * field.
 */
using System;
using schema.runtime.err;
using java.lang;

namespace elmevio.logic.intf.appliers
{

public class DoInsertPageNumberProcCmd : schema.runtime.datatypes.ImmObject
{

private const int TYPE_HASH  = 661510472;

/// <summary>
/// Hash cache, where zero means "not computed yet". GetHashCode never stores zero, so after the
/// first call it returns the cached value without recomputing.
/// </summary>
private int hash;

private readonly elmevio.logic.intf.types.PageNumberPlace headerOrFooter;

private readonly elmevio.logic.intf.types.PageNumberAlign pageAlign;

private readonly elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr;

/// <summary>
/// The constructor does no null checks of its own; create and the set methods check before calling
/// it.
/// </summary>
private DoInsertPageNumberProcCmd(elmevio.logic.intf.types.PageNumberPlace headerOrFooter, elmevio.logic.intf.types.PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
{
hash = 0;
this.headerOrFooter = headerOrFooter;
this.pageAlign = pageAlign;
this.firstLastPgNr = firstLastPgNr;
}
public static DoInsertPageNumberProcCmd create(elmevio.logic.intf.types.PageNumberPlace headerOrFooter, elmevio.logic.intf.types.PageNumberAlign pageAlign, elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
{
SchemaException.ensure(headerOrFooter != null);
SchemaException.ensure(pageAlign != null);
SchemaException.ensure(firstLastPgNr != null);
var inst_ = new DoInsertPageNumberProcCmd(headerOrFooter, pageAlign, firstLastPgNr);
return inst_;
}
public virtual elmevio.logic.intf.types.PageNumberPlace getHeaderOrFooter()
{
var _return_ = headerOrFooter;
return _return_;
}
public virtual elmevio.logic.intf.types.PageNumberAlign getPageAlign()
{
var _return_ = pageAlign;
return _return_;
}
public virtual elmevio.logic.intf.types.FirstLastInsertPgNr getFirstLastPgNr()
{
var _return_ = firstLastPgNr;
return _return_;
}
/// <summary>
/// Returns a fresh copy rather than mutating, so an instance that is already shared or used as a
/// key never changes under its holders.
/// </summary>
public virtual DoInsertPageNumberProcCmd setHeaderOrFooter(elmevio.logic.intf.types.PageNumberPlace headerOrFooter)
{
SchemaException.ensure(headerOrFooter != null);
var _return_ = new DoInsertPageNumberProcCmd(headerOrFooter, pageAlign, firstLastPgNr);
return _return_;
}
public virtual DoInsertPageNumberProcCmd setPageAlign(elmevio.logic.intf.types.PageNumberAlign pageAlign)
{
SchemaException.ensure(pageAlign != null);
var _return_ = new DoInsertPageNumberProcCmd(headerOrFooter, pageAlign, firstLastPgNr);
return _return_;
}
public virtual DoInsertPageNumberProcCmd setFirstLastPgNr(elmevio.logic.intf.types.FirstLastInsertPgNr firstLastPgNr)
{
SchemaException.ensure(firstLastPgNr != null);
var _return_ = new DoInsertPageNumberProcCmd(headerOrFooter, pageAlign, firstLastPgNr);
return _return_;
}
public override bool Equals(object obj)
{
// Anything that is not a DoInsertPageNumberProcCmd, null included, fails the type test and gives
// false without calling eq.
var _return_ = (obj is DoInsertPageNumberProcCmd) && eq((DoInsertPageNumberProcCmd) obj);
return _return_;
}
public virtual bool eq(DoInsertPageNumberProcCmd obj)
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
// The && chain stops at the first field that differs, so later fields are not compared once one
// mismatch is found.
_return_ = (eqHeaderOrFooter(this, obj) && eqPageAlign(this, obj) && eqFirstLastPgNr(this, obj));
}
return _return_;
}
private static bool eqHeaderOrFooter(DoInsertPageNumberProcCmd o1_, DoInsertPageNumberProcCmd o2_)
{
var k1_1 = o1_.getHeaderOrFooter();
var k1_2 = o2_.getHeaderOrFooter();
// Two nulls count as equal and null against non-null as unequal; only when both are present is the
// field's own eq consulted.
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
private static bool eqPageAlign(DoInsertPageNumberProcCmd o1_, DoInsertPageNumberProcCmd o2_)
{
var k1_1 = o1_.getPageAlign();
var k1_2 = o2_.getPageAlign();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
private static bool eqFirstLastPgNr(DoInsertPageNumberProcCmd o1_, DoInsertPageNumberProcCmd o2_)
{
var k1_1 = o1_.getFirstLastPgNr();
var k1_2 = o2_.getFirstLastPgNr();
var _return_ = (k1_1 == null ? k1_2 == null : k1_2 != null && k1_1.eq(k1_2));
return _return_;
}
public override string ToString()
{
var buf = new StringBuffer();
buf.append("{");
buf.append("headerOrFooter=");
buf.append(getHeaderOrFooter());
buf.append(", ");
buf.append("pageAlign=");
buf.append(getPageAlign());
buf.append(", ");
buf.append("firstLastPgNr=");
buf.append(getFirstLastPgNr());
buf.append("}");
String _return_ = buf.ToString();
return _return_;
}
public override int GetHashCode()
{
// Each field's hash is offset by its own constant before being XORed in, so swapping equal hashes
// between fields changes the result. The sums wrap in C#'s default unchecked context.
if (hash == 0)
{
int h = TYPE_HASH;
h = h ^ (headerOrFooter.GetHashCode() + 230874203);
h = h ^ (pageAlign.GetHashCode() + 1619655270);
h = h ^ (firstLastPgNr.GetHashCode() + 1713399121);
// If the XORs cancel to 0, TYPE_HASH (661510472) is stored instead, so the zero "empty cache"
// marker is never cached.
hash = (h != 0 ? h : TYPE_HASH);
}
return hash;
}
/// <summary>
/// Makes object's protected shallow copy public; the copy shares the field references and also
/// carries over whatever hash is already cached.
/// </summary>
public virtual object MemberwiseClone()
{
return base.MemberwiseClone();
}
}

}
