/*
 * Holds eight StringInput values (width, height, left, right, top, bottom, header, footer), one
 * RSPageOrient and two flags, firstPage and lastPage, as one immutable value. The static create
 * checks every reference argument for null and hands them to a private constructor that stores
 * them as given. Each setter returns a changed copy. Equality runs eq through one private helper
 * per field in declaration order. GetHashCode mixes every field once and caches the result in the
 * only mutable field, hash, where zero means not yet computed.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.mgrs.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PageSetupInputs:ImmObject {
/// <summary>
/// Seeds the field mix in GetHashCode and stands in for a computed hash of zero, so a cached value
/// is never zero.
/// </summary>
private const int TYPE_HASH = -1593682793;
/// <summary>
/// Filled without locking. Two threads that race on the first GetHashCode compute the same value
/// from the same readonly fields, so both store the same int.
/// </summary>
private int hash;
/// <summary>
/// Eight of the nine reference fields share the type StringInput, so the compiler cannot catch two
/// of them passed in swapped positions.
/// </summary>
private readonly elmevio.ui.appLogic.dialog.types.StringInput width;
private readonly elmevio.ui.appLogic.dialog.types.StringInput height;
private readonly elmevio.reportschema.document.RSPageOrient orient;
private readonly elmevio.ui.appLogic.dialog.types.StringInput left;
private readonly elmevio.ui.appLogic.dialog.types.StringInput right;
private readonly elmevio.ui.appLogic.dialog.types.StringInput top;
private readonly elmevio.ui.appLogic.dialog.types.StringInput bottom;
private readonly elmevio.ui.appLogic.dialog.types.StringInput header;
private readonly elmevio.ui.appLogic.dialog.types.StringInput footer;
/// <summary>
/// Two plain flags. Every bool value is accepted, so create and the setters check nothing for them.
/// </summary>
private readonly bool firstPage;
private readonly bool lastPage;
/// <summary>
/// Stores its arguments without checks. Only create and the setters call it, and they have already
/// enforced non-null.
/// </summary>
private PageSetupInputs(elmevio.ui.appLogic.dialog.types.StringInput width, elmevio.ui.appLogic.dialog.types.StringInput height, elmevio.reportschema.document.RSPageOrient orient, elmevio.ui.appLogic.dialog.types.StringInput left, elmevio.ui.appLogic.dialog.types.StringInput right, elmevio.ui.appLogic.dialog.types.StringInput top, elmevio.ui.appLogic.dialog.types.StringInput bottom, elmevio.ui.appLogic.dialog.types.StringInput header, elmevio.ui.appLogic.dialog.types.StringInput footer, bool firstPage, bool lastPage) {
// Zero marks the hash cache as empty until GetHashCode first runs.
this.hash = 0;
this.width = width;
this.height = height;
this.orient = orient;
this.left = left;
this.right = right;
this.top = top;
this.bottom = bottom;
this.header = header;
this.footer = footer;
this.firstPage = firstPage;
this.lastPage = lastPage;
}
/// <summary>
/// Builds a full set of inputs. A null in any of the nine reference arguments fails ensure before
/// an instance exists.
/// </summary>
public static elmevio.ui.appLogic.mgrs.types.PageSetupInputs create(elmevio.ui.appLogic.dialog.types.StringInput width, elmevio.ui.appLogic.dialog.types.StringInput height, elmevio.reportschema.document.RSPageOrient orient, elmevio.ui.appLogic.dialog.types.StringInput left, elmevio.ui.appLogic.dialog.types.StringInput right, elmevio.ui.appLogic.dialog.types.StringInput top, elmevio.ui.appLogic.dialog.types.StringInput bottom, elmevio.ui.appLogic.dialog.types.StringInput header, elmevio.ui.appLogic.dialog.types.StringInput footer, bool firstPage, bool lastPage) {
SchemaException.ensure(width != null);
SchemaException.ensure(height != null);
SchemaException.ensure(orient != null);
SchemaException.ensure(left != null);
SchemaException.ensure(right != null);
SchemaException.ensure(top != null);
SchemaException.ensure(bottom != null);
SchemaException.ensure(header != null);
SchemaException.ensure(footer != null);
// These two checks stand in the places of firstPage and lastPage and always pass, because a bool
// cannot be null.
SchemaException.ensure(true);
SchemaException.ensure(true);
// The instance is built only after all nine null checks have passed. A failing check throws before
// any object exists.
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(width, height, orient, left, right, top, bottom, header, footer, firstPage, lastPage);
return retVal;
}
/// <summary>
/// Never returns null, because construction rejects a null width.
/// </summary>
public virtual elmevio.ui.appLogic.dialog.types.StringInput getWidth() {
elmevio.ui.appLogic.dialog.types.StringInput retVal = this.width;
return retVal;
}
/// <summary>
/// Like getWidth, each getter returns the stored reference itself, so repeated calls on one
/// instance yield the same object.
/// </summary>
public virtual elmevio.ui.appLogic.dialog.types.StringInput getHeight() {
elmevio.ui.appLogic.dialog.types.StringInput retVal = this.height;
return retVal;
}
/// <summary>
/// The orientation is checked for null at construction just like the StringInput fields, so this
/// getter never returns null either.
/// </summary>
public virtual elmevio.reportschema.document.RSPageOrient getOrient() {
elmevio.reportschema.document.RSPageOrient retVal = this.orient;
return retVal;
}
public virtual elmevio.ui.appLogic.dialog.types.StringInput getLeft() {
elmevio.ui.appLogic.dialog.types.StringInput retVal = this.left;
return retVal;
}
public virtual elmevio.ui.appLogic.dialog.types.StringInput getRight() {
elmevio.ui.appLogic.dialog.types.StringInput retVal = this.right;
return retVal;
}
public virtual elmevio.ui.appLogic.dialog.types.StringInput getTop() {
elmevio.ui.appLogic.dialog.types.StringInput retVal = this.top;
return retVal;
}
public virtual elmevio.ui.appLogic.dialog.types.StringInput getBottom() {
elmevio.ui.appLogic.dialog.types.StringInput retVal = this.bottom;
return retVal;
}
public virtual elmevio.ui.appLogic.dialog.types.StringInput getHeader() {
elmevio.ui.appLogic.dialog.types.StringInput retVal = this.header;
return retVal;
}
public virtual elmevio.ui.appLogic.dialog.types.StringInput getFooter() {
elmevio.ui.appLogic.dialog.types.StringInput retVal = this.footer;
return retVal;
}
/// <summary>
/// Returns the stored flag directly, with no default or fallback path.
/// </summary>
public virtual bool getFirstPage() {
bool retVal = this.firstPage;
return retVal;
}
public virtual bool getLastPage() {
bool retVal = this.lastPage;
return retVal;
}
/// <summary>
/// Each setter returns a new instance with one field replaced and leaves the receiver unchanged.
/// The copy starts with hash zero, so it computes its own hash rather than inheriting one that no
/// longer matches its fields.
/// </summary>
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setWidth(elmevio.ui.appLogic.dialog.types.StringInput width) {
// The argument is checked before the copy is built, so a null width throws and no new instance is
// made.
SchemaException.ensure(width != null);
// The other ten fields pass over by reference. The new instance starts with an empty hash cache
// through the constructor.
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(width, this.height, this.orient, this.left, this.right, this.top, this.bottom, this.header, this.footer, this.firstPage, this.lastPage);
return retVal;
}
/// <summary>
/// The remaining setters follow the same pattern, each placing its argument in its own constructor
/// slot. The slot order must match the constructor's parameter order. Putting, say, top into the
/// left slot would compile, because the types match, and silently swap the two margins.
/// </summary>
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setHeight(elmevio.ui.appLogic.dialog.types.StringInput height) {
SchemaException.ensure(height != null);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, height, this.orient, this.left, this.right, this.top, this.bottom, this.header, this.footer, this.firstPage, this.lastPage);
return retVal;
}
/// <summary>
/// The orientation gets the same null check as the StringInput setters.
/// </summary>
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setOrient(elmevio.reportschema.document.RSPageOrient orient) {
SchemaException.ensure(orient != null);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, orient, this.left, this.right, this.top, this.bottom, this.header, this.footer, this.firstPage, this.lastPage);
return retVal;
}
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setLeft(elmevio.ui.appLogic.dialog.types.StringInput left) {
SchemaException.ensure(left != null);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, this.orient, left, this.right, this.top, this.bottom, this.header, this.footer, this.firstPage, this.lastPage);
return retVal;
}
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setRight(elmevio.ui.appLogic.dialog.types.StringInput right) {
SchemaException.ensure(right != null);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, this.orient, this.left, right, this.top, this.bottom, this.header, this.footer, this.firstPage, this.lastPage);
return retVal;
}
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setTop(elmevio.ui.appLogic.dialog.types.StringInput top) {
SchemaException.ensure(top != null);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, this.orient, this.left, this.right, top, this.bottom, this.header, this.footer, this.firstPage, this.lastPage);
return retVal;
}
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setBottom(elmevio.ui.appLogic.dialog.types.StringInput bottom) {
SchemaException.ensure(bottom != null);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, this.orient, this.left, this.right, this.top, bottom, this.header, this.footer, this.firstPage, this.lastPage);
return retVal;
}
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setHeader(elmevio.ui.appLogic.dialog.types.StringInput header) {
SchemaException.ensure(header != null);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, this.orient, this.left, this.right, this.top, this.bottom, header, this.footer, this.firstPage, this.lastPage);
return retVal;
}
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setFooter(elmevio.ui.appLogic.dialog.types.StringInput footer) {
SchemaException.ensure(footer != null);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, this.orient, this.left, this.right, this.top, this.bottom, this.header, footer, this.firstPage, this.lastPage);
return retVal;
}
/// <summary>
/// The check always passes and stands in for a null test that a bool argument does not need.
/// </summary>
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setFirstPage(bool firstPage) {
SchemaException.ensure(true);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, this.orient, this.left, this.right, this.top, this.bottom, this.header, this.footer, firstPage, this.lastPage);
return retVal;
}
public virtual elmevio.ui.appLogic.mgrs.types.PageSetupInputs setLastPage(bool lastPage) {
SchemaException.ensure(true);
elmevio.ui.appLogic.mgrs.types.PageSetupInputs retVal = new elmevio.ui.appLogic.mgrs.types.PageSetupInputs(this.width, this.height, this.orient, this.left, this.right, this.top, this.bottom, this.header, this.footer, this.firstPage, lastPage);
return retVal;
}
/// <summary>
/// A null or any object of another type fails the type test and yields false without calling eq.
/// Otherwise the object goes to eq after a cast.
/// </summary>
public override bool Equals(Object obj) {
bool retVal = obj is elmevio.ui.appLogic.mgrs.types.PageSetupInputs && this.eq((elmevio.ui.appLogic.mgrs.types.PageSetupInputs)obj);
return retVal;
}
/// <summary>
/// A null argument yields false. The same reference yields true without comparing fields.
/// </summary>
public virtual bool eq(elmevio.ui.appLogic.mgrs.types.PageSetupInputs obj) {
bool retVal;
if (obj == null) {
retVal = false;
} else {
if (this == obj) {
retVal = true;
} else {
// Fields compare in declaration order and stop at the first mismatch. The flags are compared last,
// as plain booleans.
retVal = eqWidth(this, obj) && eqHeight(this, obj) && eqOrient(this, obj) && eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj) && eqHeader(this, obj) && eqFooter(this, obj) && eqFirstPage(this, obj) && eqLastPage(this, obj);
}
}
return retVal;
}
/// <summary>
/// Handles null on either side even though stored fields are never null, so equality stays defined
/// for any two instances.
/// </summary>
private static bool eqWidth(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
// Reads both fields through the public getters rather than the fields themselves, so the helper
// works on any two instances.
elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getWidth();
elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getWidth();
// Worked cases: both null gives true, exactly one null gives false, and two non-null inputs defer
// to StringInput's own eq.
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
/// <summary>
/// Same shape as eqWidth, applied to the height field. The margin, header and footer helpers below
/// repeat it for their own fields.
/// </summary>
private static bool eqHeight(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getHeight();
elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getHeight();
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
private static bool eqOrient(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
elmevio.reportschema.document.RSPageOrient v1 = o1.getOrient();
elmevio.reportschema.document.RSPageOrient v2 = o2.getOrient();
// Orientation compares through its own eq, not by reference.
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
private static bool eqLeft(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getLeft();
elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getLeft();
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
private static bool eqRight(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getRight();
elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getRight();
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
private static bool eqTop(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getTop();
elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getTop();
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
private static bool eqBottom(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getBottom();
elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getBottom();
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
private static bool eqHeader(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getHeader();
elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getHeader();
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
private static bool eqFooter(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getFooter();
elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getFooter();
bool retVal = v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
return retVal;
}
private static bool eqFirstPage(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
// Flags compare by value. Two false flags count as equal like two true ones.
bool retVal = o1.getFirstPage() == o2.getFirstPage();
return retVal;
}
private static bool eqLastPage(elmevio.ui.appLogic.mgrs.types.PageSetupInputs o1, elmevio.ui.appLogic.mgrs.types.PageSetupInputs o2) {
bool retVal = o1.getLastPage() == o2.getLastPage();
return retVal;
}
public override String ToString() {
// Output has the form {width=…, height=…, …, lastPage=…} with fields in declaration order. Each
// object field is appended through its own ToString.
StringBuilder sb = new StringBuilder();
sb.Append("{");
sb.Append("width=").Append(getWidth()).Append(", ");
sb.Append("height=").Append(getHeight()).Append(", ");
sb.Append("orient=").Append(getOrient()).Append(", ");
sb.Append("left=").Append(getLeft()).Append(", ");
sb.Append("right=").Append(getRight()).Append(", ");
sb.Append("top=").Append(getTop()).Append(", ");
sb.Append("bottom=").Append(getBottom()).Append(", ");
sb.Append("header=").Append(getHeader()).Append(", ");
sb.Append("footer=").Append(getFooter()).Append(", ");
// Flags print as lowercase true or false, not as bool's True or False.
sb.Append("firstPage=").Append(getFirstPage() ? "true" : "false").Append(", ");
sb.Append("lastPage=").Append(getLastPage() ? "true" : "false");
sb.Append("}");
// Builds a new string on every call. Nothing is cached here, unlike the hash.
String retVal = sb.ToString();
return retVal;
}
/// <summary>
/// Mixes every field that eq compares. Equal instances therefore hash alike as long as each field
/// type's GetHashCode agrees with its eq.
/// </summary>
public override int GetHashCode() {
int retVal;
if (this.hash == 0) {
retVal = PageSetupInputs.TYPE_HASH;
// Each field's hash is offset by its own constant before the XOR, so two fields holding equal
// inputs do not cancel out. With a plain XOR, equal left and right values would give h ^ h = 0.
// Fields are dereferenced without a null check, which relies on the non-null rule enforced by
// create and the setters.
retVal = retVal ^ (this.width.GetHashCode() + -1592165770);
// Each field has its own distinct offset, so swapping the values of two fields generally changes
// the result.
retVal = retVal ^ (this.height.GetHashCode() + 1749473911);
retVal = retVal ^ (this.orient.GetHashCode() + 1961882005);
retVal = retVal ^ (this.left.GetHashCode() + -605881001);
retVal = retVal ^ (this.right.GetHashCode() + -1596780852);
retVal = retVal ^ (this.top.GetHashCode() + 1227389445);
retVal = retVal ^ (this.bottom.GetHashCode() + 1587274619);
retVal = retVal ^ (this.header.GetHashCode() + 1749232605);
retVal = retVal ^ (this.footer.GetHashCode() + 1701641963);
// The false constant is the bitwise complement of the true one (~896615951 = -896615952), so
// flipping a flag flips every bit of its contribution.
retVal = retVal ^ (this.firstPage ? 896615951 : -896615952);
// Same complement pairing as firstPage: ~1336042389 is -1336042390, so the two states of lastPage
// give bit-opposite contributions.
retVal = retVal ^ (this.lastPage ? 1336042389 : -1336042390);
// Zero means "not computed yet", so a computed zero is stored as TYPE_HASH. Without this, the
// cache test would miss and the hash would be recomputed on every call.
this.hash = retVal != 0 ? retVal : PageSetupInputs.TYPE_HASH;
}
// Later calls skip the mix and return the cached value.
retVal = this.hash;
return retVal;
}
/// <summary>
/// Marks the method with the Java-side flags and the CloneNotSupportedException it may throw.
/// </summary>
[JavaFlags(4227076)]
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
public virtual Object MemberwiseClone() {
// The object returned comes from base.MemberwiseClone, a shallow copy. The clone shares every
// field reference with the receiver and carries its cached hash, which still matches because the
// fields are identical.
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
}
}
