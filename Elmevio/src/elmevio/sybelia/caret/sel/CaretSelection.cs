/*
 * Turns a two-ended caret position into a report selection. Both ends are ordered with
 * CaretCompare, and equal ends give a collapsed caret. Otherwise getSel counts the leading content
 * edges the two carets share and hands the rest to a ContentContext built on that shared prefix.
 * getOrderedCaretPos uses the same comparison only to swap the ends when the begin sorts after the
 * end.
 */
using elmevio.sybelia.caret.ptr;
using elmevio.sybelia.common;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.rdom.@base;
using elmevio.reportschema.selAndPtrs;
using ocean.common;
namespace elmevio.sybelia.caret.sel
{
public class CaretSelection
{
readonly Report report;
private CaretSelection(Report report)
{
this.report = report;
}
public static RSSel getRSSel(ReportWithData rd, CaretPos caret)
{
CaretSelection ctx = new CaretSelection(new Report(rd));
return ctx.getRSSel(caret);
}
public static RSSel getRSSel(Report report, CaretPos caret)
{
CaretSelection ctx = new CaretSelection(report);
return ctx.getRSSel(caret);
}
public static CaretPos getOrderedCaretPos(ReportWithData rd, CaretPos caret)
{
CaretSelection ctx = new CaretSelection(new Report(rd));
return ctx.getOrderedCaretPos(caret);
}
private CaretPos getOrderedCaretPos(CaretPos caret)
{
CaretCmpResult cmp = CaretCompare.cmpCaret(caret.getBeg(), caret.getEnd());
if (cmp.isLess())
        return caret;
else if (cmp.isEqual())
        return caret;
else if (cmp.isGreater())
        return CaretPos.create(caret.getEnd(), caret.getBeg());
else
        throw Err.errM(cmp);
}
private RSSel getRSSel(CaretPos caret)
{
var cmp = CaretCompare.cmpCaret(caret.getBeg(), caret.getEnd());
if (cmp.isEqual()) {
return RSSel.createCaret(caret.getBeg());
}
if (cmp.isGreater()) {
// A reversed range is passed earliest end first, so getSel always receives c1 before c2.
return this.getSel(caret.getEnd(), caret.getBeg());
} else if (cmp.isLess()) {
return this.getSel(caret.getBeg(), caret.getEnd());
} else {
throw SybeliaErr.errM(cmp);
}
}
private RSSel getSel(RSCaret c1, RSCaret c2)
{
RSReportContPtr pref1 = c1.getPrefix();
RSReportContPtr pref2 = c2.getPrefix();
// Ends in different content kinds collapse to a caret at the earlier end.
if (! pref1.getKind().eq(pref2.getKind())) {
return RSSel.createCaret(c1);
}
RSContentPtr cont1 = pref1.getPtr();
RSContentPtr cont2 = pref2.getPtr();
int j;
// After the loop, j is the number of leading edges both pointers share.
for (j = 0; j < cont1.size() && j < cont2.size(); j++) {
if (! this.eqEdges(cont1.get(j), cont2.get(j)))
break;
}if(j == cont1.size())
if (j < cont2.size()) {
return this.mkContext(pref1).getSel(c1.getSufix(), cont2.get(j));
} else {
SybeliaErr.ensure(j == cont2.size());
return this.mkContext(pref1).getSel(c1.getSufix(), c2.getSufix());
}
else if (j == cont2.size()) {
return this.mkContext(pref2).getSel(cont1.get(j), c2.getSufix());
} else {
// For example, pointers [a,b,c] and [a,d] give j = 1, a context on [a], and the selection spans
// from b to d.
return this.mkContext(getPrefix(pref1, j)).getSel(cont1.get(j), cont2.get(j));
}
}
private ContentContext mkContext(RSReportContPtr pref1)
{
ContentContext res = new ContentContext(report, pref1);
return res;
}
private static RSReportContPtr getPrefix(RSReportContPtr ptr, int n)
{
// Copies the first n edges into a fresh pointer, keeping the result of each add, and sets it on
// the prefix in place of the full pointer.
RSContentPtr cont = new RSContentPtr();
RSContentPtr orig = ptr.getPtr();
for (int i = 0; i < n; i ++) {
cont = cont.add(orig.get(i));
}
RSReportContPtr res = ptr.setPtr(cont);
return res;
}
private bool eqEdges(RSContentEdge edge1, RSContentEdge edge2)
{
bool r = CaretCompare.cmpEdges(edge1, edge2) == 0;
return r;
}
}
}
