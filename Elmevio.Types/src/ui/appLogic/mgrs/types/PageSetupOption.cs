/*
 * Represents the outcome of a page setup choice: OK, which carries the chosen PageSetup, or
 * CANCEL, which carries nothing. Variant 0 keeps the PageSetup in value, while variant 1 leaves
 * value null and is one shared instance. Callers test isOK or isCANCEL and then read the payload
 * with asOK, which refuses the CANCEL case.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.mgrs.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PageSetupOption:ImmObject {
private const int TYPE_HASH = -1419953373;
private int hash;
private static readonly elmevio.ui.appLogic.mgrs.types.PageSetupOption CONST_CANCEL;
private readonly int variant;
private readonly Object value;
private PageSetupOption(int variant) {
hash = 0;
this.variant = variant;
this.value = null;
}
private PageSetupOption(int variant, Object value):base() {
hash = 0;
// A null PageSetup is rejected, so OK always carries a setup.
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static elmevio.ui.appLogic.mgrs.types.PageSetupOption createOK(elmevio.logic.intf.types.PageSetup value) {
elmevio.ui.appLogic.mgrs.types.PageSetupOption retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupOption(0, value);
return retVal;
}
public static elmevio.ui.appLogic.mgrs.types.PageSetupOption createCANCEL() {
elmevio.ui.appLogic.mgrs.types.PageSetupOption retVal = PageSetupOption.CONST_CANCEL;
return retVal;
}
public virtual bool isOK() {
bool retVal = this.variant == 0;
return retVal;
}
public virtual elmevio.logic.intf.types.PageSetup asOK() {
// Calling this on CANCEL fails through SchemaException instead of returning null.
SchemaException.ensure(isOK());
elmevio.logic.intf.types.PageSetup retVal = (elmevio.logic.intf.types.PageSetup)this.value;
return retVal;
}
public virtual bool isCANCEL() {
bool retVal = this.variant == 1;
return retVal;
}
public virtual void match() {
if (isOK()) {
} else {
if (isCANCEL()) {
} else {
throw Err.errM(this);
}
}
}
/// <summary>
/// Same dispatch as match, but also reads the OK payload through asOK; an unknown tag throws
/// Err.errM.
/// </summary>
public virtual void matchUnpack() {
if (isOK()) {
asOK();
} else {
if (isCANCEL()) {
} else {
throw Err.errM(this);
}
}
}
public override String ToString() {
String retVal;
if (isOK()) {
retVal = "OK(" + this.asOK() + ")";
} else {
if (isCANCEL()) {
retVal = "CANCEL";
} else {
throw SchemaException.err();
}
}
return retVal;
}
public virtual bool eq(elmevio.ui.appLogic.mgrs.types.PageSetupOption obj) {
bool retVal;
if (obj == null) {
retVal = false;
} else {
if (this == obj) {
retVal = true;
} else {
// CANCEL equals CANCEL because both values are null; OK instances compare their PageSetup values
// with Equals.
retVal = this.variant == obj.variant && (this.value == null ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
}
}
return retVal;
}
public override bool Equals(Object obj) {
bool retVal = obj is elmevio.ui.appLogic.mgrs.types.PageSetupOption && this.eq((elmevio.ui.appLogic.mgrs.types.PageSetupOption)obj);
return retVal;
}
public override int GetHashCode() {
int retVal;
if (this.hash == 0) {
// The seed is 1601 for OK and 1523 for CANCEL; CANCEL is then XORed with TYPE_HASH, and OK with
// its setup's hash.
retVal = this.variant * (this.variant - 79) + 1601;
if (this.value != null) {
Object val = this.value;
retVal = retVal ^ (!(val is String) ? val.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((String)val));
} else {
retVal = retVal ^ PageSetupOption.TYPE_HASH;
}
// Zero is reserved to mean not yet computed, so a zero result is replaced by TYPE_HASH.
this.hash = retVal != 0 ? retVal : PageSetupOption.TYPE_HASH;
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
static PageSetupOption() {
// Created once here, so createCANCEL returns one instance and the identity check in eq covers it.
CONST_CANCEL = new elmevio.ui.appLogic.mgrs.types.PageSetupOption(1);
}
}
}
