/*
 * Describes the list context of an item: a marker style (ListType), an integer level and current
 * value, a Kind telling ordered from unordered, and a boolean li flag. create rejects a null
 * listType or kind through SchemaException.ensure. Each setter builds a fresh instance with one
 * field replaced, so a value never changes after it is constructed. Equality compares all five
 * fields in a fixed order and stops at the first mismatch. GetHashCode mixes the same fields and
 * caches the result.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types {

public class List : ImmObject {
private const int TYPE_HASH = 2368702; // 2368702 
/// <summary>
/// Filled lazily by GetHashCode, where 0 means it has not been computed yet.
/// </summary>
private int hash = 0;
private readonly ListType listType;
private readonly int level;
private readonly int current;
private readonly Kind kind;
private readonly bool li;
private List (ListType listType, int level, int current, Kind kind, bool li) {
this.listType = listType;
this.level = level;
this.current = current;
this.kind = kind;
this.li = li;
}
/// <summary>
/// Only listType and kind are checked. level and current accept any int, negatives included, and
/// the code does not relate the two.
/// </summary>
public static List create (ListType listType, int level, int current, Kind kind, bool li) {
SchemaException.ensure(listType != null);
SchemaException.ensure(true);
SchemaException.ensure(true);
SchemaException.ensure(kind != null);
SchemaException.ensure(true);
List dataObj = new List(listType, level, current, kind, li);
return dataObj;
}
public virtual ListType getListType () {
ListType result = this.listType;
return result;
}
public virtual int getLevel () {
int result = this.level;
return result;
}
public virtual int getCurrent () {
int result = this.current;
return result;
}
public virtual Kind getKind () {
Kind result = this.kind;
return result;
}
public virtual bool getLi () {
bool result = this.li;
return result;
}
/// <summary>
/// Like create, this refuses a null list type, because GetHashCode later dereferences it.
/// </summary>
public virtual List setListType (ListType listType) {
SchemaException.ensure(listType != null);
List dataObj = new List(listType, this.level, this.current, this.kind, this.li);
return dataObj;
}
public virtual List setLevel (int level) {
SchemaException.ensure(true);
List dataObj = new List(this.listType, level, this.current, this.kind, this.li);
return dataObj;
}
public virtual List setCurrent (int current) {
SchemaException.ensure(true);
List dataObj = new List(this.listType, this.level, current, this.kind, this.li);
return dataObj;
}
public virtual List setKind (Kind kind) {
SchemaException.ensure(kind != null);
List dataObj = new List(this.listType, this.level, this.current, kind, this.li);
return dataObj;
}
public virtual List setLi (bool li) {
SchemaException.ensure(true);
List dataObj = new List(this.listType, this.level, this.current, this.kind, li);
return dataObj;
}
public override bool Equals (object obj) {
bool result = (obj is List) && eq((List) obj);
return result;
}
public virtual bool eq (List obj) {
bool result;
if (obj == null) {
result = false;
}
else if ((object) this == (object) obj) {
result = true;
}
else {
// The && chain stops comparing as soon as one field differs. The list type and kind are compared
// through their own eq methods.
result = eqListType(this, obj) && eqLevel(this, obj) && eqCurrent(this, obj) && eqKind(this, obj) && eqLi(this, obj);
}
return result;
}
private static bool eqListType (List o1, List o2) {
ListType listType1 = o1.getListType();
ListType listType2 = o2.getListType();
bool result = (listType1 == null) ? listType2 == null : listType2 != null && listType1.eq(listType2);
return result;
}
private static bool eqLevel (List o1, List o2) {
int level1 = o1.getLevel();
int level2 = o2.getLevel();
bool result = level1 == level2;
return result;
}
private static bool eqCurrent (List o1, List o2) {
int current1 = o1.getCurrent();
int current2 = o2.getCurrent();
bool result = current1 == current2;
return result;
}
private static bool eqKind (List o1, List o2) {
Kind kind1 = o1.getKind();
Kind kind2 = o2.getKind();
bool result = (kind1 == null) ? kind2 == null : kind2 != null && kind1.eq(kind2);
return result;
}
private static bool eqLi (List o1, List o2) {
bool li1 = o1.getLi();
bool li2 = o2.getLi();
bool result = li1 == li2;
return result;
}
/// <summary>
/// Builds text such as {listType=number, level=2, current=1, kind=ol, li=true}, using the ToString
/// methods of ListType and Kind.
/// </summary>
public override string ToString () {
java.lang.StringBuffer buf = new java.lang.StringBuffer();
buf.append("{");
buf.append("listType=");
buf.append((object) getListType());
buf.append(", ");
buf.append("level=");
buf.append(getLevel());
buf.append(", ");
buf.append("current=");
buf.append(getCurrent());
buf.append(", ");
buf.append("kind=");
buf.append((object) getKind());
buf.append(", ");
buf.append("li=");
buf.append(getLi());
buf.append("}");
string result = buf.ToString();
return result;
}
/// <summary>
/// listType and kind are dereferenced here without a null check, because create and the setters
/// refuse null for both. The li flag XORs in one of two constants, and a final 0 becomes TYPE_HASH
/// so that the cache check keeps working.
/// </summary>
public override int GetHashCode () {
if (hash == 0) {
int hc = TYPE_HASH;
hc ^= listType.GetHashCode() + -153720248;
hc ^= level + -1602426828;
hc ^= current + -1276731863;
hc ^= kind.GetHashCode() + -605906716;
hc ^= (li) ? -1345880371 : 1345880370;
hash = (hc != 0) ? hc : TYPE_HASH;
}
int result = hash;
return result;
}
/// <summary>
/// The base MemberwiseClone makes a shallow copy, so the clone shares its listType and kind
/// references with the original.
/// </summary>
public new virtual object MemberwiseClone () {
com.ms.vjsharp.lang.ObjectImpl.clone(this);
object result = base.MemberwiseClone();
return result;
}
}
}
