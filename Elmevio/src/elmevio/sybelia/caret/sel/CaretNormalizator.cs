/*
 * Moves a caret inside a paragraph to the equivalent pointer on the requested side. Left means
 * attached to the left side of the following character or element; right means attached to the
 * right side of the preceding one. normalize builds a context holding the paragraph node and the
 * wanted side. doNormalize keeps before-element, after-element and already-matching paragraph
 * pointers, and passes the rest to changeSide. The neighbour search walks the paragraph's elements
 * forward or backward and skips empty text. When it runs off an end, it falls back to the
 * paragraph end or a before-element pointer.
 */
using elmevio.sybelia.common;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
namespace elmevio.sybelia.caret.sel
{
public class CaretNormalizator
{
readonly ParNode node;
readonly bool left;
readonly RSReportContPtr contentPtr;
readonly int contentPos;
public CaretNormalizator(ParNode node, bool left)
{
this.node = node;
this.left = left;
// The paragraph node must have a parent and a grandparent, because both are read here.
this.contentPtr = node.getParent().getParent().getPtr();
this.contentPos = (node.getParent().getContentPos());
}
public static RSCaretElemPtr normalize(ParNode node, RSCaretElemPtr elemPtr, bool left)
{
CaretNormalizator ctx = new CaretNormalizator(node, left);
return ctx.doNormalize(elemPtr);
}
private RSCaretElemPtr doNormalize(RSCaretElemPtr elemPtr)
{
if (elemPtr.isBeforeElem()) {
return elemPtr;
} else if (elemPtr.isAfterElem()) {
return elemPtr;
}
 else if (elemPtr.isPar()) {
    // isLeft counts a paragraph end as left-sided, so only a right request moves it.
    if (this.isLeft(elemPtr.asPar()) != left) {
        return this.changeSide(elemPtr.asPar());
    }
    else {
        return elemPtr;
    }
} else {
    throw Err.errM(elemPtr);
}
}
private RSCaretElemPtr changeSide(RSCaretParPtr ptr)
{
if (ptr.isParEnd()) {
// A paragraph end turned right becomes the right side of the last non-empty element.
return this.mkRightBeforeParEnd();
} else if (ptr.isInside()) {
RSCaretElemPar inside = ptr.asInside();
int parPos = inside.getParPos();
RSParElemPtr elemPtr = inside.getParElemPtr();
if (elemPtr.isTextPos()) {
return this.changeSideText(parPos, elemPtr.asTextPos().getCharPos());
} else if (elemPtr.isOther()) {
return this.changeSideOther(parPos);
} else {
throw Err.errM(elemPtr);
}
} else {
throw Err.errM(ptr);
}
}
private RSCaretElemPtr changeSideOther(int parPos)
{
// A non-text element's opposite side lies on a neighbour. Its right side becomes the first left
// slot after it, and its left side becomes the last right slot before it.
return left ? this.firstLeft(parPos + 1) : this.lastRight(parPos - 1);
}
private RSCaretElemPtr lastRight(int parPos)
{
// Scans backward from parPos; a start of -1 runs no iteration, and finding nothing yields a
// before-element pointer.
for (int i = parPos; i >= 0; i --) {
ParElemNode elem = this.node.getElem(i);
RSCaretElemPtr res = this.tryFindRightLast(elem);
if (res != null) {
return res;;
}
}
return CaretBuilder.mkBeforeElem();
}
private RSCaretElemPtr firstLeft(int parPos)
{
// Scans forward, and falls back to the paragraph end when no later element can take a left caret.
for (int i = parPos;  i < this.node.size(); i ++) {
ParElemNode elem = this.node.getElem(i);
RSCaretElemPtr res = this.tryFindLeftFirst(elem);
if (res != null) {
return res;
}
}
return CaretBuilder.mkParEnd();
}
private RSCaretElemPtr changeSideText(int parPos, int charPos)
{
var txt = this.node.getElem(parPos).tryGetText();
Err.errN(txt);
int len = com.ms.vjsharp.lang.StringImpl.length(txt);
if (left) {
// For text "abc", right of char 1 becomes left of char 2. Right of char 2 fails 3 < 3, so the
// search moves on to the next elements.
if (charPos + 1 < len) {
return CaretBuilder.mkParText(parPos, charPos + 1, true);
} else {
var r2 = this.firstLeft(parPos + 1);
return r2;
}
} else {
// Left of char 0 has no previous character in this element, so the search continues among the
// preceding elements.
if (charPos > 0) {
var rrr = CaretBuilder.mkParText(parPos, charPos - 1, false);
return rrr;
} else {
return this.lastRight(parPos - 1);
}
}
}
private RSCaretElemPtr mkRightBeforeParEnd()
{
int parPos = this.node.size() - 1;
var r = this.lastRight(parPos);
return r;
}
private RSCaretElemPtr tryFindRightLast(ParElemNode node)
{
RSParElemKind kind = node.getRS().getKind();
// Non-text elements take a side pointer directly. Text and nbsp point at their last character.
// Empty text returns null so the scan continues, and any other kind raises an error.
if (kind.isBr() || kind.isExpr() || kind.isImage() || kind.isHTab() || kind.isAnchor()) {
return CaretBuilder.mkParOther(node.getParPos(), false);
}
else if (kind.isNbsp() || kind.isText()) {
int len = getTextLength(node);
if (len == 0) {
return null;}
else {
return CaretBuilder.mkParText(node.getParPos(), len - 1, false);
}
}
else {
throw SybeliaErr.errM(kind);
}
}
private RSCaretElemPtr tryFindLeftFirst(ParElemNode node)
{
RSParElemKind kind = node.getRS().getKind();
if (kind.isBr() || kind.isExpr() || kind.isImage() || kind.isHTab() || kind.isAnchor()) {
return CaretBuilder.mkParOther(node.getParPos(), true);
}
else if (kind.isNbsp() || kind.isText()) {
int len = getTextLength(node);
if (len == 0) {
return null;}
else {
// The first character's left side is the earliest left caret in a non-empty text element.
return CaretBuilder.mkParText(node.getParPos(), 0, true);
}
}
else {
throw SybeliaErr.errM(kind);
}
}
private static int getTextLength(ParElemNode node)
{
string txt = node.tryGetText();
// Elements without text count as length 0, which makes the finders skip them.
int len = txt == null ? 0 : com.ms.vjsharp.lang.StringImpl.length(txt);
return len;
}
bool isLeft(RSCaretParPtr ptr)
{
if (ptr.isParEnd()) {
return true;
} else if (ptr.isInside()) {
RSCaretElemPar inside = ptr.asInside();
RSParElemPtr elemPtr = inside.getParElemPtr();
if (elemPtr.isOther()) {
return isLeft(elemPtr.asOther());
} else if (elemPtr.isTextPos()) {
return isLeft(elemPtr.asTextPos().getSide());
} else {
throw SybeliaErr.err();
}
} else {
throw Err.errM(ptr);
}
}
static bool isLeft(Side side)
{
if (side.isLeft()) {
return true;
}else if (side.isRight()) {
return false;
}else {
throw Err.errM(side);
}
}
}
}
