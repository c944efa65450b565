/*
 * Holds an immutable pair of integer width and height. Instances come only from create or from
 * setWidth and setHeight, and each of these builds a new object and leaves the receiver unchanged.
 * Equals and eq compare both fields by value. GetHashCode caches its result in a mutable field,
 * and that cache stays valid because both dimension fields are readonly.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types {

public class ImageDim : ImmObject {
private const int TYPE_HASH = -794983091; // -794983091 
/// <summary>
/// Cached hash code, where 0 means it has not been computed yet, so GetHashCode never stores 0.
/// </summary>
private int hash = 0;
private readonly int width;
private readonly int height;
private ImageDim (int width, int height) {
this.width = width;
this.height = height;
}
public static ImageDim create (int width, int height) {
SchemaException.ensure(true);
SchemaException.ensure(true);
ImageDim dataObj = new ImageDim(width, height);
return dataObj;
}
public virtual int getWidth () {
int result = this.width;
return result;
}
public virtual int getHeight () {
int result = this.height;
return result;
}
/// <summary>
/// Returns a copy with the new width and the old height, so a 10x20 value given setWidth(5) yields
/// 5x20 while the original stays 10x20.
/// </summary>
public virtual ImageDim setWidth (int width) {
SchemaException.ensure(true);
ImageDim dataObj = new ImageDim(width, this.height);
return dataObj;
}
public virtual ImageDim setHeight (int height) {
SchemaException.ensure(true);
ImageDim dataObj = new ImageDim(this.width, height);
return dataObj;
}
public override bool Equals (object obj) {
bool result = (obj is ImageDim) && eq((ImageDim) obj);
return result;
}
/// <summary>
/// A null argument gives false, and the same reference gives true without reading any fields.
/// Otherwise both width and height must match.
/// </summary>
public virtual bool eq (ImageDim obj) {
bool result;
if (obj == null) {
result = false;
}
else if ((object) this == (object) obj) {
result = true;
}
else {
result = eqWidth(this, obj) && eqHeight(this, obj);
}
return result;
}
private static bool eqWidth (ImageDim o1, ImageDim o2) {
int width1 = o1.getWidth();
int width2 = o2.getWidth();
bool result = width1 == width2;
return result;
}
private static bool eqHeight (ImageDim o1, ImageDim o2) {
int height1 = o1.getHeight();
int height2 = o2.getHeight();
bool result = height1 == height2;
return result;
}
/// <summary>
/// Produces text such as {width=10, height=20}.
/// </summary>
public override string ToString () {
java.lang.StringBuffer buf = new java.lang.StringBuffer();
buf.append("{");
buf.append("width=");
buf.append(getWidth());
buf.append(", ");
buf.append("height=");
buf.append(getHeight());
buf.append("}");
string result = buf.ToString();
return result;
}
/// <summary>
/// Computed once from both fields and then reused. A computed 0 is replaced by TYPE_HASH so that
/// the zero check still means "not computed".
/// </summary>
public override int GetHashCode () {
if (hash == 0) {
int hc = TYPE_HASH;
hc ^= width + -1592165770;
hc ^= height + 1749473911;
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
