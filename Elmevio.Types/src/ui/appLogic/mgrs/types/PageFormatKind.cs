/*
 * Represents a page format as one of two cases: fixed, which carries a FixedPageFormat built from
 * a kind and a Dim size, or custom, which carries nothing. An integer variant tag picks the case
 * and one value field holds the payload, so each accessor and ToString branch tests the tag first.
 * Instances never change after construction apart from a lazily cached hash, and the custom case
 * is one shared instance created in the static constructor.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.mgrs.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PageFormatKind:ImmObject {
private const int TYPE_HASH = 1438857274;
private int hash;
private static readonly elmevio.ui.appLogic.mgrs.types.PageFormatKind CONST_CUSTOM;
private readonly int variant;
private readonly Object value;
private PageFormatKind(int variant) {
hash = 0;
this.variant = variant;
this.value = null;
}
/// <summary>
/// Payload cases reject a null value, so a null value field always means the payload-free case.
/// </summary>
private PageFormatKind(int variant, Object value):base() {
hash = 0;
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static elmevio.ui.appLogic.mgrs.types.PageFormatKind createFixed(elmevio.ui.appLogic.mgrs.types.FixedPageFormat value) {
elmevio.ui.appLogic.mgrs.types.PageFormatKind retVal = new elmevio.ui.appLogic.mgrs.types.PageFormatKind(0, value);
return retVal;
}
public static elmevio.ui.appLogic.mgrs.types.PageFormatKind createCustom() {
elmevio.ui.appLogic.mgrs.types.PageFormatKind retVal = PageFormatKind.CONST_CUSTOM;
return retVal;
}
public static elmevio.ui.appLogic.mgrs.types.PageFormatKind mkFixed(elmevio.ui.appLogic.mgrs.types.FixedPageFormatKind kind, elmevio.ui.appLogic.mgrs.types.Dim size) {
elmevio.ui.appLogic.mgrs.types.PageFormatKind retVal = PageFormatKind.createFixed(elmevio.ui.appLogic.mgrs.types.FixedPageFormat.create(kind, size));
return retVal;
}
public virtual bool isFixed() {
bool retVal = this.variant == 0;
return retVal;
}
public virtual elmevio.ui.appLogic.mgrs.types.FixedPageFormat asFixed() {
// Fails through SchemaException on the custom case rather than returning null or attempting the
// cast.
SchemaException.ensure(isFixed());
elmevio.ui.appLogic.mgrs.types.FixedPageFormat retVal = (elmevio.ui.appLogic.mgrs.types.FixedPageFormat)this.value;
return retVal;
}
public virtual bool isCustom() {
bool retVal = this.variant == 1;
return retVal;
}
public virtual void match() {
if (isFixed()) {
} else {
if (isCustom()) {
} else {
throw Err.errM(this);
}
}
}
/// <summary>
/// Same dispatch as match, but also reads the fixed payload through asFixed; a tag other than 0 or
/// 1 throws Err.errM.
/// </summary>
public virtual void matchUnpack() {
if (isFixed()) {
asFixed();
} else {
if (isCustom()) {
} else {
throw Err.errM(this);
}
}
}
public override String ToString() {
String retVal;
if (isFixed()) {
retVal = "fixed(" + this.asFixed() + ")";
} else {
if (isCustom()) {
retVal = "custom";
} else {
throw SchemaException.err();
}
}
return retVal;
}
public virtual bool eq(elmevio.ui.appLogic.mgrs.types.PageFormatKind obj) {
bool retVal;
if (obj == null) {
retVal = false;
} else {
if (this == obj) {
retVal = true;
} else {
// Two distinct instances are equal when their tags match and their payloads are both null or
// Equals each other.
retVal = this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
}
}
return retVal;
}
public override bool Equals(Object obj) {
bool retVal = obj is elmevio.ui.appLogic.mgrs.types.PageFormatKind && this.eq((elmevio.ui.appLogic.mgrs.types.PageFormatKind)obj);
return retVal;
}
public override int GetHashCode() {
int retVal;
if (this.hash == 0) {
// Seed from the tag: 0 gives 1601, and 1 gives 1*(1-79)+1601 = 1523; it is then XORed with the
// payload hash or, for custom, with TYPE_HASH. String payloads use StringImpl.hashCode instead of
// the .NET string hash.
retVal = this.variant * (this.variant - 79) + 1601;
if (this.value != null) {
Object val = this.value;
retVal = retVal ^ (!(val is String) ? val.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((String)val));
} else {
retVal = retVal ^ PageFormatKind.TYPE_HASH;
}
// Zero marks the cache as empty, so a computed zero is stored as TYPE_HASH and is not recomputed
// on every call.
this.hash = retVal != 0 ? retVal : PageFormatKind.TYPE_HASH;
}
retVal = this.hash;
return retVal;
}
[JavaFlags(4227076)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual Object MemberwiseClone() {
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
static PageFormatKind() {
// Runs before any static factory is used, so createCustom hands out this one instance every time.
CONST_CUSTOM = new elmevio.ui.appLogic.mgrs.types.PageFormatKind(1);
}
}
}
