/*
 * Callers get one of three shared instances from the create methods, since the constructor is
 * private, and test which one they hold with the is methods. Equality and hashing depend only on
 * variant, so they agree with reference identity for these constants.
 */
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types {

/// <summary>
/// Table marker with one shared instance per variant. ToString writes it as table, tr or td.
/// </summary>
public class TableBegin : ImmObject {
private const int TYPE_HASH = 461789595; // 461789595 
private static readonly TableBegin CONST_TABLE = new TableBegin(0);
private static readonly TableBegin CONST_TR = new TableBegin(1);
private static readonly TableBegin CONST_TD = new TableBegin(2);
/// <summary>
/// Variant 0 is table, 1 is tr and 2 is td. No payload is stored.
/// </summary>
private readonly int variant;
private TableBegin (int variant) {
this.variant = variant;
}
public static TableBegin createTable () {
TableBegin result = CONST_TABLE;
return result;
}
public static TableBegin createTr () {
TableBegin result = CONST_TR;
return result;
}
public static TableBegin createTd () {
TableBegin result = CONST_TD;
return result;
}
/// <summary>
/// Throws for any variant outside 0 to 2.
/// </summary>
public virtual void match () {
if (isTable()) {
}
else if (isTr()) {
}
else if (isTd()) {
}
else {
throw Err.errM(this);
}
}
public virtual bool isTable () {
bool result = (variant == 0);
return result;
}
public virtual bool isTr () {
bool result = (variant == 1);
return result;
}
public virtual bool isTd () {
bool result = (variant == 2);
return result;
}
public override string ToString () {
string result;
if (isTable()) {
result = "table";
}
else if (isTr()) {
result = "tr";
}
else if (isTd()) {
result = "td";
}
else {
// Reached only for a variant outside 0 to 2, which none of the three constants has.
throw SchemaException.err();
}
return result;
}
public virtual bool eq (TableBegin obj) {
bool result;
if (obj == null) {
result = false;
}
else {
// Comparing variant suffices because no other state exists. A null argument gives false above.
result = variant == obj.variant;
}
return result;
}
public override bool Equals (object obj) {
// The type test rejects null and other types before the cast runs.
bool result = (obj is TableBegin) && eq((TableBegin) obj);
return result;
}
public override int GetHashCode () {
// Not cached. Example: variant 2 gives 2*(2-79)+1601 = 1447, which is then XORed with TYPE_HASH.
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
