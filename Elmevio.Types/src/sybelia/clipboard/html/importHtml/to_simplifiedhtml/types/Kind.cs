/*
 * Represents a two-valued list kind, ordered (ol) or unordered (ul), as a closed set of shared
 * instances. Each factory returns the same static object for its variant, and eq, Equals and
 * GetHashCode go by the integer variant rather than by reference identity.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types {

public class Kind : ImmObject {
private const int TYPE_HASH = 1273437869; // 1273437869 
private static readonly Kind CONST_OL = new Kind(0);
private static readonly Kind CONST_UL = new Kind(1);
private readonly int variant;
private Kind(int variant) {
this.variant = variant;
}
public static Kind createOl () {
Kind result = CONST_OL;
return result;
}
public static Kind createUl () {
Kind result = CONST_UL;
return result;
}
/// <summary>
/// Checks that the variant is one of the two known ones and throws through Err.errM otherwise. The
/// branches themselves do nothing.
/// </summary>
public virtual void match () {
if (isOl()) {
}
else if (isUl()) {
}
else {
throw Err.errM(this);
}
}
public virtual bool isOl () {
bool result = (variant == 0);
return result;
}
public virtual bool isUl () {
bool result = (variant == 1);
return result;
}
public override string ToString () {
string result;
if (isOl()) {
result = "ol";
}
else if (isUl()) {
result = "ul";
}
else {
throw SchemaException.err();
}
return result;
}
public virtual bool eq (Kind obj) {
bool result;
if (obj == null) {
result = false;
}
else {
result = variant == obj.variant;
}
return result;
}
public override bool Equals (object obj) {
bool result = (obj is Kind) && eq((Kind) obj);
return result;
}
public override int GetHashCode () {
// Not cached. Variant 0 gives 1601 and variant 1 gives 1*(1-79)+1601 = 1523, and each result is
// XORed with TYPE_HASH.
int result = (variant*(variant - 79) + 1601) ^ TYPE_HASH;
return result;
}
public new virtual object MemberwiseClone () {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
object result = base.MemberwiseClone();
return result;
}
}
}
