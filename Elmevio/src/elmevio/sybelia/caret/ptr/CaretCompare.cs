/*
 * Orders two report carets by walking their content pointers side by side. cmpCaret compares the
 * shared depth edge by edge, and cmpEdges dispatches on table, grid or iteration edges. Once one
 * pointer runs out, the remaining suffix is compared against the other caret's next edge, or
 * against the other suffix. Every helper returns -1, 0 or +1 through cmpInt, and toResult turns
 * that sign into a CaretCmpResult. Unknown or mismatched variants raise an error instead of
 * producing an order.
 */
using elmevio.sybelia.common;
using elmevio.sybelia.intf.types;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
namespace elmevio.sybelia.caret.ptr
{
public class CaretCompare
{
public static CaretCmpResult cmpCaret(RSCaret ptr1, RSCaret ptr2)
{
RSReportContPtr ptr1_prefix = ptr1.getPrefix();
RSReportContPtr ptr2_prefix = ptr2.getPrefix();
// Carets whose prefixes point into different kinds of report content are not ordered against each
// other and come back as equal.
if (! ptr1_prefix.getKind().eq(ptr2_prefix.getKind())) {
return CaretCmpResult.createEqual();
}
RSContentPtr cont1 = ptr1_prefix.getPtr();
RSContentPtr cont2 = ptr2_prefix.getPtr();
// Edges are compared level by level down to the shorter pointer, and the first level that differs
// decides the order.
for (int i = 0; i < cont1.size() && i < cont2.size(); i++) {
var cmp = cmpEdges(cont1.get(i), cont2.get(i));
if (cmp != 0) {
return toResult(cmp);
}
}

// The pointers agree on their shared depth. When the first is shorter, its suffix lies at the
// level where the second still has an edge, so that suffix is compared with the edge; the
// longer-first case is the mirror image.
if (cont1.size() < cont2.size()) {
var cmp = cmpSuffixAndEdge(ptr1.getSufix(), cont2.get(cont1.size()));
return toResult(cmp);
}
else if (cont1.size() > cont2.size()) {
var cmp = cmpEdgeAndSuffix(cont1.get(cont2.size()), ptr2.getSufix());
return toResult(cmp);
}
else {
var cmp = cmpSuffices(ptr1.getSufix(), ptr2.getSufix());
return toResult(cmp);
}
}
public static int cmpEdges(RSContentEdge edge1, RSContentEdge edge2)
{
// The position in the containing content decides first; the kind-specific edge data only breaks
// ties.
int posCmp = cmpInt(edge1.getPos(), edge2.getPos());
if (posCmp != 0)
        return posCmp;
        
return cmpElemEdges(edge1.getElemEdge(), edge2.getElemEdge());
}
static int cmpElemEdges(RSContentElemEdge edge1, RSContentElemEdge edge2)
{
// Both edges must be of the same kind; a table edge against a grid edge, for example, raises an
// error.
if (edge1.isTable() && edge2.isTable()) {
return cmpTableEdges(edge1.asTable(), edge2.asTable());
} else if (edge1.isGrid() && edge2.isGrid()) {
return cmpGridEdges(edge1.asGrid(), edge2.asGrid());
} else if (edge1.isIter() && edge2.isIter()) {
return cmpIterEdges(edge1.asIter(), edge2.asIter());
} else {
throw Err.errM(edge1);
}
}
static int cmpGridEdges(RSGridEdge edge1, RSGridEdge edge2)
{
// Grid edges order by row first, then by column.
int rowCmp = cmpGridRow(edge1.getRow(), edge2.getRow());
if (rowCmp != 0)
        return rowCmp;
        
return cmpInt(edge1.getCol(), edge2.getCol());
}
static int cmpGridRow(RSIterEdge edge1, RSIterEdge edge2)
{
// Rows compare by the number carried in whichever section the edge is in, then by the integer
// GridRowHelper gives for the edge. Two edges with the same number in different sections are
// therefore still told apart.
int c = cmpInt(getRow(edge1), getRow(edge2));
if (c != 0)
        return c;
        
return cmpInt(getKind(edge1), getKind(edge2));
}
static int getKind(RSIterEdge edge)
{
int c = GridRowHelper.asInt(edge);
return c;
}
static int getRow(RSIterEdge edge)
{
// Extracts the section's number whatever the section kind is, so it can be compared across kinds.
if (edge.isDetail()) {
return edge.asDetail();
} else if (edge.isFooter()) {
return edge.asFooter();
} else if (edge.isHeader()) {
return edge.asHeader();
} else if (edge.isPageFooter()) {
return edge.asPageFooter();
} else if (edge.isPageHeader()) {
return edge.asPageHeader();
} else {
throw SybeliaErr.err();
}
}
static int cmpIterEdges(RSIterEdge edge1, RSIterEdge edge2)
{
// Sections order header < page header < detail < page footer < footer, and numbers matter only
// within the same section. For example, detail 5 is before page footer 0, and detail 2 is before
// detail 5.
if (edge1.isHeader()) {
return cmpIterHeader(edge1.asHeader(), edge2);
} else if (edge1.isPageHeader()) {
return cmpIterPageHeader(edge1.asPageHeader(), edge2);
} else if (edge1.isDetail()) {
return cmpIterContent(edge1.asDetail(), edge2);
} else if (edge1.isPageFooter()) {
return cmpIterPageFooter(edge1.asPageFooter(), edge2);
} else if (edge1.isFooter()) {
return cmpIterFooter(edge1.asFooter(), edge2);
} else {
throw SybeliaErr.err();
}
}
/// <summary>
/// A footer follows every other section; two footers compare by number.
/// </summary>
static int cmpIterFooter(int pos, RSIterEdge edge2)
{
if (edge2.isHeader()) {
return +1;
} else if (edge2.isPageHeader()) {
return +1;
} else if (edge2.isDetail()) {
return +1;
} else if (edge2.isPageFooter()) {
return +1;
} else if (edge2.isFooter()) {
return cmpInt(pos, edge2.asFooter());
} else {
throw SybeliaErr.err();
}
}
static int cmpIterPageFooter(int pos, RSIterEdge edge2)
{
if (edge2.isHeader()) {
return +1;
} else if (edge2.isPageHeader()) {
return +1;
} else if (edge2.isDetail()) {
return +1;
} else if (edge2.isPageFooter()) {
return cmpInt(pos, edge2.asPageFooter());
} else if (edge2.isFooter()) {
return -1;
} else {
throw SybeliaErr.err();
}
}
static int cmpIterContent(int pos, RSIterEdge edge2)
{
if (edge2.isHeader()) {
return +1;
} else if (edge2.isPageHeader()) {
return +1;
} else if (edge2.isDetail()) {
return cmpInt(pos, edge2.asDetail());
} else if (edge2.isPageFooter()) {
return -1;
} else if (edge2.isFooter()) {
return -1;
} else {
throw SybeliaErr.err();
}
}
static int cmpIterPageHeader(int pos, RSIterEdge edge2)
{
if (edge2.isHeader()) {
return +1;
} else if (edge2.isPageHeader()) {
return cmpInt(pos, edge2.asPageHeader());
} else if (edge2.isDetail()) {
return -1;
} else if (edge2.isPageFooter()) {
return -1;
} else if (edge2.isFooter()) {
return -1;
} else {
throw SybeliaErr.err();
}
}
/// <summary>
/// A header precedes every other section; two headers compare by number.
/// </summary>
static int cmpIterHeader(int pos, RSIterEdge edge2)
{
if (edge2.isHeader()) {
return cmpInt(pos, edge2.asHeader());
} else if (edge2.isPageHeader()) {
return -1;
} else if (edge2.isDetail()) {
return -1;
} else if (edge2.isPageFooter()) {
return -1;
} else if (edge2.isFooter()) {
return -1;
} else {
throw SybeliaErr.err();
}
}
static int cmpTableEdges(RSTableEdge edge1, RSTableEdge edge2)
{
int rowCmp = cmpInt(edge1.getRow(), edge2.getRow());
if (rowCmp != 0)
        return rowCmp;
        
return cmpInt(edge1.getCol(), edge2.getCol());
}
static int cmpInt(int x, int y)
{
// Maps any pair of ints to -1, 0 or +1, so callers can negate or test the sign without overflow
// concerns.
return x < y ? (-1) : x == y ? 0 : +1;
}
static int cmpSuffixAndEdge(RSCaretPtr suffix, RSContentEdge edge)
{
// The suffix ends at this level while the other caret continues through edge. An empty-content
// suffix sorts first. An inside suffix compares its position with the edge's. At equal positions,
// an after-element pointer sorts after anything nested in that element and a before-element
// pointer before it. A paragraph pointer at that position raises an error.
if (suffix.isEmptyContent()) {
return -1;
} else if (suffix.isInside()) {
RSCaretInsidePtr insideSuffix = suffix.asInside();
int cmp = cmpInt(insideSuffix.getPos(), edge.getPos());
if (cmp != 0) {
return cmp;
} else {
RSCaretElemPtr elemSuffix = insideSuffix.getElemPtr();
if (elemSuffix.isAfterElem()) {
return +1;
} else if (elemSuffix.isBeforeElem()) {
return -1;
} else if (elemSuffix.isPar()) {
throw SybeliaErr.err();
} else {
throw SybeliaErr.err();
}
}
} else {
throw Err.errM(suffix);
}
}
static int cmpEdgeAndSuffix(RSContentEdge edge, RSCaretPtr suffix)
{
// Reuses the suffix-first comparison with arguments swapped and negates it, so both argument
// orders stay consistent.
int cmp = cmpSuffixAndEdge(suffix, edge);
return -cmp;
}
static int cmpSuffices(RSCaretPtr ptr1, RSCaretPtr ptr2)
{
// Empty-content sorts before inside pointers.
if (ptr1.isEmptyContent()) {
if (ptr2.isEmptyContent()) {
// Between two empty-content pointers the flag they carry orders true before false: (true, false)
// gives -1, (false, true) gives +1, and equal flags give 0.
if (ptr1.asEmptyContent()) {
if (ptr2.asEmptyContent()) {
return 0;
} else {
return -1;
}
} else if (ptr2.asEmptyContent()) {
return +1;
} else {
return 0;}
} else if (ptr2.isInside()) {
return -1;
} else {
throw Err.errM(ptr2);
}
}
else if (ptr1.isInside()) {
if (ptr2.isEmptyContent()) {
return +1;
} else if (ptr2.isInside()) {
return cmpInsideContentPtrs(ptr1.asInside(), ptr2.asInside());
} else {
throw Err.errM(ptr2);
}
} else {
throw Err.errM(ptr1);
}
}
static int cmpInsideContentPtrs(RSCaretInsidePtr ptr1, RSCaretInsidePtr ptr2)
{
// Content position decides first, then the pointer within that element.
int cmpPos = cmpInt(ptr1.getPos(), ptr2.getPos());
if (cmpPos != 0) {
return cmpPos;
}
return cmpElemPtrs(ptr1.getElemPtr(), ptr2.getElemPtr());
}
static int cmpElemPtrs(RSCaretElemPtr ptr1, RSCaretElemPtr ptr2)
{
// Within one element the order is before-element < any paragraph pointer < after-element.
if (ptr1.isBeforeElem()) {
if (ptr2.isBeforeElem()) {
return 0;
}else if (ptr2.isAfterElem()) {
return -1;
}else if (ptr2.isPar()) {
return -1;
}else {
throw Err.errM(ptr2);
}
}
else if (ptr1.isAfterElem()) {
if (ptr2.isBeforeElem()) {
return +1;
} else if (ptr2.isAfterElem()) {
return 0;
} else if (ptr2.isPar()) {
return +1;
} else {
throw Err.errM(ptr2);
}
}
else if (ptr1.isPar()) {
if (ptr2.isBeforeElem()) {
return +1;
} else if (ptr2.isAfterElem()) {
return -1;
} else if (ptr2.isPar()) {
return cmpParPtrs(ptr1.asPar(), ptr2.asPar());
} else {
throw Err.errM(ptr2);
}
} else {
throw Err.errM(ptr1);
}
}

static int cmpParPtrs(RSCaretParPtr ptr1, RSCaretParPtr ptr2)
{
// Positions inside the paragraph precede the paragraph end; two paragraph ends are equal.
if (ptr1.isParEnd()) {
if (ptr2.isParEnd()) {
return 0;
} else if (ptr2.isInside()) {
return +1;
} else {
throw Err.errM(ptr2);
}
} else if (ptr1.isInside()) {
if (ptr2.isParEnd()) {
return -1;
} else if (ptr2.isInside()) {
return cmpInsideParPtrs(ptr1.asInside(), ptr2.asInside());
} else {
throw Err.errM(ptr2);
}
} else {
throw Err.errM(ptr1);
}
}

static int cmpInsideParPtrs(RSCaretElemPar par1, RSCaretElemPar par2)
{
// The paragraph element index decides first, then the pointer within that element.
int cmpPos = cmpInt(par1.getParPos(), par2.getParPos());
if (cmpPos != 0) {
return cmpPos;
}
return cmpParElemPtrs(par1.getParElemPtr(), par2.getParElemPtr());
}
static int cmpParElemPtrs(RSParElemPtr ptr1, RSParElemPtr ptr2)
{
// A non-text element against a text position at the same index sorts by its side: left before the
// text, right after. The mixed case with text first is negated to stay symmetric.
if (ptr1.isOther() && ptr2.isOther()) {
return cmpSides(ptr1.asOther(), ptr2.asOther());
} else if (ptr1.isTextPos() && ptr2.isTextPos()) {
return cmpTextPos(ptr1.asTextPos(), ptr2.asTextPos());
} else if (ptr1.isOther() && ptr2.isTextPos()) {
return cmpSide(ptr1.asOther());
} else if (ptr1.isTextPos() && ptr2.isOther()) {
var c = cmpSide(ptr2.asOther());
return -c;
} else {
throw SybeliaErr.err();
}
}
static int cmpSides(Side side1, Side side2)
{
// Left counts as 0 and right as 1, so the left side of a slot precedes its right side.
return cmpInt(asInt(side1), asInt(side2));
}
static int asInt(Side side)
{
if (side.isLeft()) {
return 0;
} else if (side.isRight()) {
return +1;
} else {
throw Err.errM(side);
}
}
static int cmpSide(Side side)
{
if (side.isLeft()) {
return -1;
} else if (side.isRight()) {
return +1;
} else {
throw Err.errM(side);
}
}
static int cmpTextPos(RSParTextPtr ptr1, RSParTextPtr ptr2)
{
// The character index decides first, then the side. For example, char 3 right follows char 3 left
// and precedes char 4 left.
int cmpPos = cmpInt(ptr1.getCharPos(), ptr2.getCharPos());
if (cmpPos != 0) {
return cmpPos;
}
return cmpSides(ptr1.getSide(), ptr2.getSide());
}
static CaretCmpResult toResult(int cmp)
{
// Only the sign of cmp matters here.
return (cmp < 0 ? CaretCmpResult.createLess() 
: cmp > 0 ? CaretCmpResult.createGreater() 
: CaretCmpResult.createEqual());
}
}
}
