/*
 * Holds an optional integer size, kept as a nullable java.lang.Integer, together with a boolean
 * sign flag. create and setSize accept null for the size, and tryGetSize returns it as stored, so
 * callers must test it for null. Both setters return a new instance with one field replaced. eq,
 * Equals and GetHashCode treat two null sizes as equal, and a null size as different from a
 * non-null one.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types {

public class SimplifiedHTMLFontSize : ImmObject {
private const int TYPE_HASH = 94170419; // 94170419 
private int hash = 0;
/// <summary>
/// May be null, so it needs a null check before it is used as a number.
/// </summary>
private readonly java.lang.Integer size;
private readonly bool sign;
private SimplifiedHTMLFontSize (java.lang.Integer size, bool sign) {
this.size = size;
this.sign = sign;
}
public static SimplifiedHTMLFontSize create (java.lang.Integer sizeOrNull, bool sign) {
SchemaException.ensure(true);
SimplifiedHTMLFontSize dataObj = new SimplifiedHTMLFontSize(sizeOrNull, sign);
return dataObj;
}
public virtual java.lang.Integer tryGetSize () {
java.lang.Integer result = this.size;
return result;
}
public virtual bool getSign () {
bool result = this.sign;
return result;
}
public virtual SimplifiedHTMLFontSize setSize (java.lang.Integer sizeOrNull) {
SimplifiedHTMLFontSize dataObj = new SimplifiedHTMLFontSize(sizeOrNull, this.sign);
return dataObj;
}
public virtual SimplifiedHTMLFontSize setSign (bool sign) {
SchemaException.ensure(true);
SimplifiedHTMLFontSize dataObj = new SimplifiedHTMLFontSize(this.size, sign);
return dataObj;
}
public override bool Equals (object obj) {
bool result = (obj is SimplifiedHTMLFontSize) && eq((SimplifiedHTMLFontSize) obj);
return result;
}
public virtual bool eq (SimplifiedHTMLFontSize obj) {
bool result;
if (obj == null) {
result = false;
}
else if ((object) this == (object) obj) {
result = true;
}
else {
result = eqSize(this, obj) && eqSign(this, obj);
}
return result;
}
private static bool eqSize (SimplifiedHTMLFontSize o1, SimplifiedHTMLFontSize o2) {
java.lang.Integer size1 = o1.tryGetSize();
java.lang.Integer size2 = o2.tryGetSize();
// The casts to object make the null tests plain reference checks. Non-null sizes are compared by
// Integer.Equals, so two separately boxed 12s are equal.
bool result = ((object) size1 == null) ? (object) size2 == null : (object) size2 != null && size1.Equals((object) size2);
return result;
}
private static bool eqSign (SimplifiedHTMLFontSize o1, SimplifiedHTMLFontSize o2) {
bool sign1 = o1.getSign();
bool sign2 = o2.getSign();
bool result = sign1 == sign2;
return result;
}
/// <summary>
/// Builds text such as {size=12, sign=true}.
/// </summary>
public override string ToString () {
java.lang.StringBuffer buf = new java.lang.StringBuffer();
buf.append("{");
buf.append("size=");
buf.append((object) tryGetSize());
buf.append(", ");
buf.append("sign=");
buf.append(getSign());
buf.append("}");
string result = buf.ToString();
return result;
}
public override int GetHashCode () {
if (hash == 0) {
int hc = TYPE_HASH;
// A null size contributes only the constant. A non-null size adds its own hash to the same
// constant before the XOR.
hc ^= ((object) size != null) ? size.GetHashCode() + -605668015 : -605668015;
hc ^= (sign) ? -605668595 : 605668594;
// A 0 result is mapped to TYPE_HASH so that the lazily filled cache is not recomputed on every
// call.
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
