/*
 * Enumerates list marker styles as a tagged value whose int variant selects number, lowerAlpha,
 * upperAlpha, lowerRoman, upperRoman, circle, square, disc, image or none. Only the image variant
 * carries a payload, an RSImage held in value. Payload-free variants are shared static instances,
 * but createImage builds a new object on each call, so equality must use eq or Equals rather than
 * reference comparison. The is* predicates test the variant, and asImage unwraps the payload after
 * checking it. match, matchUnpack and ToString all dispatch over the same ten cases.
 */
using elmevio.reportschema.@base;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types {

public class ListType : ImmObject {
private const int TYPE_HASH = 1410308376; // 1410308376 
private int hash = 0;
private static readonly ListType CONST_NUMBER = new ListType(0);
private static readonly ListType CONST_LOWERALPHA = new ListType(1);
private static readonly ListType CONST_UPPERALPHA = new ListType(2);
private static readonly ListType CONST_LOWERROMAN = new ListType(3);
private static readonly ListType CONST_UPPERROMAN = new ListType(4);
private static readonly ListType CONST_CIRCLE = new ListType(5);
private static readonly ListType CONST_SQUARE = new ListType(6);
private static readonly ListType CONST_DISC = new ListType(7);
/// <summary>
/// Uses variant 9, because number 8 belongs to image, which createImage builds on each call.
/// </summary>
private static readonly ListType CONST_NONE = new ListType(9);
private readonly int variant;
/// <summary>
/// Null for every shared constant. It is non-null only for the image variant, which the
/// two-argument constructor enforces.
/// </summary>
private readonly object value;
private ListType (int variant) {
this.variant = variant;
this.value = null;
}
private ListType (int variant, object value) {
SchemaException.ensure(value != null);
this.variant = variant;
this.value = value;
}
public static ListType createNumber () {
ListType result = CONST_NUMBER;
return result;
}
public static ListType createLowerAlpha () {
ListType result = CONST_LOWERALPHA;
return result;
}
public static ListType createUpperAlpha () {
ListType result = CONST_UPPERALPHA;
return result;
}
public static ListType createLowerRoman () {
ListType result = CONST_LOWERROMAN;
return result;
}
public static ListType createUpperRoman () {
ListType result = CONST_UPPERROMAN;
return result;
}
public static ListType createCircle () {
ListType result = CONST_CIRCLE;
return result;
}
public static ListType createSquare () {
ListType result = CONST_SQUARE;
return result;
}
public static ListType createDisc () {
ListType result = CONST_DISC;
return result;
}
/// <summary>
/// Not a shared constant: each call wraps value in a new instance. A null value fails the ensure in
/// the two-argument constructor.
/// </summary>
public static ListType createImage (RSImage value) {
ListType result = new ListType(8, (object) value);
return result;
}
public static ListType createNone () {
ListType result = CONST_NONE;
return result;
}
public virtual bool isNumber () {
bool result = (variant == 0);
return result;
}
public virtual bool isLowerAlpha () {
bool result = (variant == 1);
return result;
}
public virtual bool isUpperAlpha () {
bool result = (variant == 2);
return result;
}
public virtual bool isLowerRoman () {
bool result = (variant == 3);
return result;
}
public virtual bool isUpperRoman () {
bool result = (variant == 4);
return result;
}
public virtual bool isCircle () {
bool result = (variant == 5);
return result;
}
public virtual bool isSquare () {
bool result = (variant == 6);
return result;
}
public virtual bool isDisc () {
bool result = (variant == 7);
return result;
}
public virtual bool isImage () {
bool result = (variant == 8);
return result;
}
/// <summary>
/// Fails through SchemaException.ensure on any other variant, so callers must check isImage first.
/// </summary>
public virtual RSImage asImage () {
SchemaException.ensure(isImage());
RSImage result = (RSImage) this.value;
return result;
}
public virtual bool isNone () {
bool result = (variant == 9);
return result;
}
public virtual void match () {
if (isNumber()) {
}
else if (isLowerAlpha()) {
}
else if (isUpperAlpha()) {
}
else if (isLowerRoman()) {
}
else if (isUpperRoman()) {
}
else if (isCircle()) {
}
else if (isSquare()) {
}
else if (isDisc()) {
}
else if (isImage()) {
}
else if (isNone()) {
}
else {
throw Err.errM(this);
}
}
/// <summary>
/// Dispatches like match, but also unwraps the image payload through asImage.
/// </summary>
public virtual void matchUnpack () {
if (isNumber()) {
}
else if (isLowerAlpha()) {
}
else if (isUpperAlpha()) {
}
else if (isLowerRoman()) {
}
else if (isUpperRoman()) {
}
else if (isCircle()) {
}
else if (isSquare()) {
}
else if (isDisc()) {
}
else if (isImage()) {
asImage();
}
else if (isNone()) {
}
else {
throw Err.errM(this);
}
}
public override string ToString () {
string result;
if (isNumber()) {
result = "number";
}
else if (isLowerAlpha()) {
result = "lowerAlpha";
}
else if (isUpperAlpha()) {
result = "upperAlpha";
}
else if (isLowerRoman()) {
result = "lowerRoman";
}
else if (isUpperRoman()) {
result = "upperRoman";
}
else if (isCircle()) {
result = "circle";
}
else if (isSquare()) {
result = "square";
}
else if (isDisc()) {
result = "disc";
}
else if (isImage()) {
// Puts the payload's string conversion between "image(" and ")".
result = ("image(" + asImage()) + ")";
}
else if (isNone()) {
result = "none";
}
else {
throw SchemaException.err();
}
return result;
}
public virtual bool eq (ListType obj) {
bool result;
if (obj == null) {
result = false;
}
else if ((object) this == (object) obj) {
result = true;
}
else {
// Two separately built image instances are equal when their payloads are Equals. Payload-free
// variants compare by variant alone, because both values are null.
result = variant == obj.variant && ((value == null) ? obj.value == null : obj.value != null && value.Equals(obj.value));
}
return result;
}
public override bool Equals (object obj) {
bool result = (obj is ListType) && eq((ListType) obj);
return result;
}
public override int GetHashCode () {
if (hash == 0) {
// Variant 0 gives 1601 and variant 8 gives 8*(8-79)+1601 = 1033. Payload-free variants then XOR in
// TYPE_HASH, while the image variant XORs in its payload's hash, and a string payload goes through
// StringImpl.hashCode instead of GetHashCode.
int hc = variant*(variant - 79) + 1601;
if (this.value != null) {
object current = this.value;
hc ^= (current is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) current) : current.GetHashCode();
}
else {
hc ^= TYPE_HASH;
}
// A computed 0 is replaced by TYPE_HASH so that the 0 in the cache still means "not computed".
hash = (hc != 0) ? hc : TYPE_HASH;
}
int result = hash;
return result;
}
public new virtual object MemberwiseClone () {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
object result = base.MemberwiseClone();
return result;
}
}
}
