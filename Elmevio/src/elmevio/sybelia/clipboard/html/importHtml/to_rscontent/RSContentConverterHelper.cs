/*
 * Turns a run of simplified HTML text elements into report paragraph content. The constructor
 * builds one paragraph template from the text's style, starting from fixed defaults and overriding
 * each property the style supplies. convertIsText then passes each text element through dom in
 * order, threading the growing content list through every call. dom converts the element into
 * paragraph runs and either merges them into the trailing paragraph or opens a new one, so runs
 * share a paragraph until a paragraph break. Every paragraph created or rebuilt here takes the
 * template's formatting.
 */
using System;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.reportschema.document;
using ocean.common;
using com.ms.vjsharp.lang;
using elmevio.reportschema.@base;
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent
{
public class RSContentConverterHelper
{
/// <summary>
/// Paragraph template built once from the text style; each paragraph that dom emits or rebuilds
/// gets its formatting from it.
/// </summary>
RSPar par;
bool insertPar;
bool firstParBr;
/// <summary>
/// Scratch list for the element being converted; dom resets it on each call, so nothing carries
/// over between elements.
/// </summary>
RSParElems parElems;
public static RSContentElems convertIsTextToRSContentElems(RSContentElems elems, SimplifiedHTMLText r)
{
// The helper's template comes from r's style, and r's converted elements are appended after those
// already in elems.
RSContentConverterHelper rsc = new RSContentConverterHelper(r);
RSContentElems rsElems = rsc.convertIsText(elems, r);
return rsElems;
}
public RSContentConverterHelper(SimplifiedHTMLText r)
{
par = setRSParStyle(r);
parElems = RSParElems.EMPTY;
}
public virtual RSContentElems convertIsText(RSContentElems elems, SimplifiedHTMLText r)
{
// Example with empty elems and the elements caption "ab", paragraph break, caption "cd": after the
// first step [Par(ab)], after the break [Par(ab), Par()], and after the last [Par(ab), Par(cd)],
// because the caption merges into the empty paragraph the break left.
for (int j = 0; j < r.getTextElems().size(); j++)
{
elems = dom(elems, r, j);
}
return elems;
}
RSContentElems dom(RSContentElems elems, SimplifiedHTMLText r, int j)
{
SimplifiedHTMLTextElem te = r.getTextElems().get(j);
bool createParWith_parElems = true;
parElems = RSParElems.EMPTY;
if (te.isCaption())
{
// An empty caption adds no run, yet it still goes through the merge below, so it can create an
// empty paragraph or rebuild the last one.
if (StringImpl.length(te.asCaption()) != 0)
{
parElems = parElems.add(RSParElem.create(par.getFont(), RSParElemKind.createText(te.asCaption())));
}
}
else if (te.isParBreak())
{
// A paragraph break appends an empty paragraph and skips merging; the next element's runs then
// merge into it, which is how a new paragraph begins.
createParWith_parElems = false;
parElems = RSParElems.EMPTY;
elems = elems.add(RSContentElem.createPar(par.setElems(parElems)));
}
else if (te.isSoftParBreak())
{
parElems = parElems.add(RSParElem.create(par.getFont(), RSParElemKind.createBr()));
}
else if (te.isTab())
{
parElems = parElems.add(RSParElem.create(par.getFont(), RSParElemKind.createHTab()));
}
else if (te.isNbsp())
{
// A non-breaking space becomes an ordinary text run in the template font.
parElems = parElems.add(RSParElem.create(par.getFont(), RSParElemKind.createText(" ")));
}
else if (te.isImage())
{
parElems = parElems.add(RSParElem.create(par.getFont(), RSParElemKind.createImage(te.asImage())));
}
else
{
// Any other element kind raises an error.
throw Err.errM(te);
}
if (createParWith_parElems)
{
// With no content yet, the runs start the first paragraph.
if (elems.size() == 0)
{
elems = elems.add(RSContentElem.createPar(par.setElems(parElems)));
}
else
{
RSContentElem rsElem = elems.get(elems.size() - 1);
if (rsElem.isPar())
{
// REPLACE PAR BY A NEW PAR WITH ContentElemS ADDED
RSParElems concatPar = rsElem.asPar().getElems().concat(parElems);
// The trailing paragraph is replaced by one holding its old runs followed by the new ones; the
// replacement takes the template's formatting, not the old paragraph's.
elems = elems.remove(elems.size() - 1);
elems = elems.add(RSContentElem.createPar(par.setElems(concatPar)));
}
else if (rsElem.isTable())
{
// CREATE NEW PAR
elems = elems.add(RSContentElem.createPar(par.setElems(parElems)));
}
else if (rsElem.isGrid())
{
// CREATE NEW PAR
elems = elems.add(RSContentElem.createPar(par.setElems(parElems)));
}
else if (rsElem.isIter())
{
// CREATE NEW PAR
elems = elems.add(RSContentElem.createPar(par.setElems(parElems)));
}
else if (rsElem.isPageBr())
{
// CREATE NEW PAR
elems = elems.add(RSContentElem.createPar(par.setElems(parElems)));
}
else if (rsElem.isChart())
{
// As with a table, grid, iteration or page break, runs after a chart open a fresh paragraph.
elems = elems.add(RSContentElem.createPar(par.setElems(parElems)));
}
else
{
// Any other kind of trailing content raises an error.
throw Err.errM(rsElem);
}
}
}
return elems;
}
/// <summary>
/// Sets the r S font style.
/// </summary>
/// <returns>
/// The r S font style using TNR | black | transparent | no(bold) | no(italic) | none(strike) | none(subsup) | none(underline) | none(shade).
/// </returns>
static RSFont setDefaultRSFont()
{
RSFont fontDefault = RSFont.create("Times New Roman", LengthHelper.createPt(12), LengthHelper.createPt(0), ColorResources.BLACK, elmevio.reportschema.@base.Color.createTransparent(), false, false, elmevio.reportschema.@base.Strike.createNone(), elmevio.reportschema.@base.SubSup.createNone(), elmevio.reportschema.@base.Underline.createNone(), elmevio.reportschema.@base.Shade.createNone());
return fontDefault;
}
static RSFont getRSFont(SimplifiedHTMLTextStyle style)
{
// Each property starts at the default and is replaced only when the style provides it.
RSFont tempFont = setDefaultRSFont();
string fontNameOrNull = style.tryGetFontName();
if (fontNameOrNull != null)
{
tempFont = tempFont.setFontName(fontNameOrNull);
}
Length fontSizeOrNull = style.tryGetFontSize();
// A size is used only when it measures above 0 pt; zero or negative sizes keep the 12 pt default.
if (fontSizeOrNull != null && isFontSizeOk(fontSizeOrNull))
{
tempFont = tempFont.setFontSize(fontSizeOrNull);
}
// The same variable is reused for density, which is applied without the positive-size check.
fontSizeOrNull = style.tryGetDensity();
if (fontSizeOrNull != null)
{
tempFont = tempFont.setDensity(fontSizeOrNull);
}
RSFont rsFont = getRSFontStyle(style, tempFont);
return rsFont;
}
static bool isFontSizeOk(Length fontSize)
{
bool check;
if (LengthHelper.calcPt(fontSize) > 0)
{
check = true;
}
else
{
check = false;
}
return check;
}
static RSFont getRSFontStyle(SimplifiedHTMLTextStyle style, RSFont font)
{
// Colour, background, bold, italic, strike, sub/superscript, underline and shade are each taken
// from the style when set; otherwise the incoming font's value stays.
Color colorOrNull = style.tryGetColor();
if (colorOrNull != null)
{
font = font.setColor(colorOrNull);
}
colorOrNull = style.tryGetBgColor();
if (colorOrNull != null)
{
font = font.setBgColor(colorOrNull);
}
java.lang.Boolean booleanOrNull = style.tryGetBold();
if (booleanOrNull != null)
{
font = font.setBold(booleanOrNull.booleanValue());
}
booleanOrNull = style.tryGetItalic();
if (booleanOrNull != null)
{
font = font.setItalic(booleanOrNull.booleanValue());
}
Strike strikeOrNull = style.tryGetStrike();
if (strikeOrNull != null)
{
font = font.setStrike(strikeOrNull);
}
SubSup subsupOrNull = style.tryGetSubSup();
if (subsupOrNull != null)
{
font = font.setSubSup(subsupOrNull);
}
Underline underlineOrNull = style.tryGetUnderline();
if (underlineOrNull != null)
{
font = font.setUnderline(underlineOrNull);
}
Shade shadeOrNull = style.tryGetShade();
if (shadeOrNull != null)
{
font = font.setShade(shadeOrNull);
}
return font;
}
static RSParBorder getDefaultRSBorder()
{
// All four sides get no line style, zero width and black.
RSParBorder border = RSParBorder.create(RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), ColorResources.BLACK), RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), ColorResources.BLACK), RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), ColorResources.BLACK), RSBorderLine.create(LineStyle.createNone(), LengthHelper.createPt(0), ColorResources.BLACK));
return border;
}
static RSMargin setDefaultRSMargin()
{
RSMargin margin = RSMargin.create(LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper.createCm(0));
return margin;
}
static RSPar setRSParStyle(SimplifiedHTMLText sText)
{
// Defaults are left alignment, left-to-right, zero margins, no borders and no tab stops; spacing
// and indent come from the style when present.
RSPar par = RSPar.create(getRSFont(sText.getStyle()), RSHTabPosArray.EMPTY, setDefaultRSMargin(), getDefaultRSBorder(), RSTextAlign.createLeft(), RSDirection.createLeftToRight(), getRSSpacing(sText.getStyle().tryGetSpacing()), getRSIndent(sText.getStyle().tryGetIndent()), RSParElems.EMPTY, true);
SimplifiedHTMLMargin marginOrNull = sText.getStyle().tryGetMargin();
if (marginOrNull != null)
{
par = par.setMargin(setRSMargin(marginOrNull, par.getMargin()));
}
// This runs after the HTML margin is applied, so a hanging indent adds to the style's left margin
// rather than to the zero default.
par = updateMarginWithIdent(par);
RSParBorder borderOrNull = sText.getStyle().tryGetBorder();
if (borderOrNull != null)
{
par = par.setBorder(borderOrNull);
}
RSTextAlign alignOrNull = sText.getStyle().tryGetAlign();
if (alignOrNull != null)
{
par = par.setAlign(alignOrNull);
}
RSDirection directionOrNull = sText.getStyle().tryGetDirection();
if (directionOrNull != null)
{
par = par.setDirection(directionOrNull);
}
return par;
}
static RSPar updateMarginWithIdent(RSPar par)
{
// Only a hanging indent changes: its length is negated and added to the left margin. For example,
// a hanging indent of 1 cm with a 2 cm left margin becomes hanging -1 cm with a 3 cm left margin.
// Indent kinds other than none, first-line and hanging raise an error.
RSTextIndent indent = par.getIndent();
if (indent.isNone() || indent.isFirstLine())
{
//Do nothing
}
else if (indent.isHanging())
{
Length length = indent.asHanging();
par = par.setIndent(RSTextIndent.createHanging(LengthHelper.mul(length, -1)));
RSMargin margin = par.getMargin();
Length marginLeft = margin.getLeft();
margin = margin.setLeft(LengthHelper.add(marginLeft, length));
par = par.setMargin(margin);
}
else
{
throw Err.errM(indent);
}
return par;
}
static RSMargin setRSMargin(SimplifiedHTMLMargin margin, RSMargin defaultMargin)
{
// Each side that the HTML margin sets replaces the matching side of the default; unset sides keep
// their value.
Length marginBottomOrNull = margin.tryGetBottom();
if (marginBottomOrNull != null)
{
defaultMargin = defaultMargin.setBottom(marginBottomOrNull);
}
marginBottomOrNull = margin.tryGetTop();
if (marginBottomOrNull != null)
{
defaultMargin = defaultMargin.setTop(marginBottomOrNull);
}
marginBottomOrNull = margin.tryGetLeft();
if (marginBottomOrNull != null)
{
defaultMargin = defaultMargin.setLeft(marginBottomOrNull);
}
marginBottomOrNull = margin.tryGetRight();
if (marginBottomOrNull != null)
{
defaultMargin = defaultMargin.setRight(marginBottomOrNull);
}
return defaultMargin;
}
static RSTextIndent setDefaultRSIndent()
{
RSTextIndent indent = RSTextIndent.createNone();
return indent;
}
static RSTextIndent getRSIndent(RSTextIndent indentOrNull)
{
// Falls back to no indent when the style gives none.
RSTextIndent indent = setDefaultRSIndent();
if (indentOrNull != null)
{
indent = indentOrNull;
}
return indent;
}
/// <summary>
/// Sets the default r S spacing.
/// </summary>
/// <returns>
/// The default r S spacing.
/// </returns>
static RSLineSpacing setDefaultRSSpacing()
{
RSLineSpacing spacing = RSLineSpacing.createMultiple(1.0);
return spacing;
}
static RSLineSpacing getRSSpacing(RSLineSpacing lineSpacingOrNull)
{
// Falls back to single (1.0 multiple) line spacing when the style gives none.
RSLineSpacing spacing = setDefaultRSSpacing();
if (lineSpacingOrNull != null)
{
spacing = lineSpacingOrNull;
}
return spacing;
}
}
}
