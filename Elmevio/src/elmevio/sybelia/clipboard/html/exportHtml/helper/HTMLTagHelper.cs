/*
 * Builds the HTML tag trees and inline CSS used to export report-schema text as HTML for the
 * clipboard. Small factories produce text, begin-only and content tags, and the overloads that
 * take one to three tags or an array all end in the content-based factory. wrapRSFont turns an
 * RSFont into nested sub/sup, u, s, b and i tags inside an outer span with a style attribute.
 * addPStyle turns paragraph settings into a style list that starts from a default margin, font
 * size and font family. Every helper reassigns the values returned by add, concat and setParams,
 * so callers must keep the returned tag or list.
 */
namespace elmevio.sybelia.clipboard.html.exportHtml.helper;

using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;
using java.lang;

using StringBuffer = java.lang.StringBuffer;
using Double = java.lang.Double;


public class HTMLTagHelper {
    /// <summary>
    /// The string becomes the tag's single text child, with no attributes.
    /// </summary>
    public static HTMLTag createTextHTMLTag(string name, string text) {
        HTMLTag tag = HTMLTag.create(name,
                                          HTMLTagParams.EMPTY,
                                          HTMLTagKind.createContent(HTMLTagContent.EMPTY.add(HTMLTagContentElem.createText(text))));
        return tag;
    }
    
    /// <summary>
    /// Same shape as createTextHTMLTag but the child is a StyleTagText element; wrap and checkTag
    /// throw on such elements, so these tags cannot be nested by wrapRSFont.
    /// </summary>
    public static HTMLTag createStyleTagTextHTMLTag(string name, StyleTagText text) {
        HTMLTag tag = HTMLTag.create(name,
                                          HTMLTagParams.EMPTY,
                                          HTMLTagKind.createContent(HTMLTagContent.EMPTY.add(HTMLTagContentElem.createStyleTagText(text))));
        return tag;
    }    
    
    /// <summary>
    /// A begin-only tag carries attributes but no content, which is how createImageTag builds img.
    /// </summary>
    public static HTMLTag createBeginHTMLTag(string name) {
        HTMLTag tag = HTMLTag.create(name, HTMLTagParams.EMPTY, HTMLTagKind.createBegin());
        return tag;
    }
    
    public static HTMLTag createContentHTMLTag(string name, HTMLTagContent cont) {
        return HTMLTag.create(name, HTMLTagParams.EMPTY, HTMLTagKind.createContent(cont));
    }
    
    /// <summary>
    /// Children are added in index order, so the output order follows the array; an empty array
    /// yields a tag whose content is HTMLTagContent.EMPTY.
    /// </summary>
    public static HTMLTag createContentHTMLTag(string name, HTMLTagArray tags) {
        HTMLTagContent cont = HTMLTagContent.EMPTY;
        for (int i=0; i<tags.size(); i++)
            cont = cont.add(HTMLTagContentElem.createTag(tags.get(i)));
        return createContentHTMLTag(name, cont);
    }
    
    public static HTMLTag createContentHTMLTag(string name, HTMLTag tag) {
        HTMLTagArray tArray = HTMLTagArray.EMPTY.add(tag);
        return createContentHTMLTag(name, tArray);
    }
    
    public static HTMLTag createContentHTMLTag(string name,
                                                                HTMLTag tag0, HTMLTag tag1) {
        HTMLTagArray tArray = HTMLTagArray.EMPTY.add(tag0).add(tag1);
        return createContentHTMLTag(name, tArray);
    }
    
    public static HTMLTag createContentHTMLTag(string name,
                                                                HTMLTag tag0,
                                                                HTMLTag tag1,
                                                                HTMLTag tag2) {
        HTMLTagArray tArray = HTMLTagArray.EMPTY.add(tag0).add(tag1).add(tag2);
        return createContentHTMLTag(name, tArray);
    }
    
    /// <summary>
    /// The value is stored as text, which is why createImageTag converts its numeric width and
    /// height to strings before calling this.
    /// </summary>
    public static HTMLTag addTextParam(HTMLTag tag,
                                                        string name, string value) {
        HTMLTagParams pars = tag.getParams().add(HTMLTagParam.create(name,
                                                                          HTMLTagParamValue.createText(value)));
        HTMLTag ret = tag.setParams(pars);
        return ret;
    }
    
    public static CSSParams addCSSParam(CSSParams @params, string name, Values values) {
        CSSParams ret = @params.add(CSSParam.create(name, values));
        return ret;
    }
    
    /// <summary>
    /// Wraps the single string in a one-element Values for the list-based overload.
    /// </summary>
    public static CSSParams addCSSParam(CSSParams @params, string name, string value) {
        CSSParams ret = addCSSParam(@params, name,
                                       Values.EMPTY.add(value));
        return ret;
    }

    public static string asCSS(Length l) {
        // HTML parsers can not deal with accurate values lower than 0.01;
        // so we round calculated point values to two decimal places
        string ret = ""+calcPt(l)+"pt";
        return ret;
    }
    
    /// <summary>
    /// Rounds to hundredths, then drops the fraction when it is zero: 10.5 points gives 1050 and
    /// "10.5", while 12 points gives 1200 and "12" rather than the "12.0" Double.toString would
    /// produce.
    /// </summary>
    private static string calcPt(Length l) {
        long pt100 = Math.round(LengthHelper.calcPt(l, 65536d)*100);
        string strValue;
        if (0 == pt100 % 100)
            strValue = ""+(pt100 / 100);
        else
            strValue = Double.toString(pt100 / 100.0);
        return strValue;
    }

    public static string asHtmlPxString(Length length) {
        string ret = Long.toString(LengthHelper.calcPx(length));
        SybeliaErr.errN(ret);
        return ret;
    }
    
    /// <summary>
    /// The color string is passed through unchanged, so whatever the schema holds is written
    /// verbatim as the CSS value.
    /// </summary>
    public static string asCSSColor(string color) {
        string ret = color;
        return ret;
    }

    /// <summary>
    /// Each wrap places the current element inside a new tag, so earlier wraps end up innermost:
    /// bold subscript text becomes span, then b, then sub around the text. The span is added even
    /// when no other formatting applies.
    /// </summary>
    public static HTMLTagContentElem wrapRSFont(StyleFormatter formatter,RSFont font, HTMLTagContentElem elem) {
        
        // Tagging order:
        // SupSub, Underline, Strike, ?bold, ?italic, ColorFont
        // or any other schemeNames
        
        elem = wrapSubSup(font.getSubSup(), elem);
        elem = wrapUnderline(font.getUnderline(), elem);
        elem = wrapStrike(font.getStrike(), elem);
        
        if (font.getBold())
            elem = wrap("b", elem);//Bold
        if (font.getItalic())
            elem = wrap("i", elem);//Italic
        
        //ColorFont
        elem = wrapSpan(formatter,font,elem);
        
        return elem;
    }
    
    /// <summary>
    /// The element is wrapped first, then its tag is taken back out by checkTag so the style
    /// attribute can be attached. The background declaration is omitted for a transparent
    /// background, and letter-spacing comes from the font's density.
    /// </summary>
    private static HTMLTagContentElem wrapSpan(StyleFormatter formatter,RSFont font, HTMLTagContentElem elem) {
        elem = wrap("span", elem);
        
        HTMLTag tag = checkTag(elem);
        
        CSSParams @params = CSSParams.EMPTY;
        @params = addCSSParam(@params, "font-family", font.getFontName());
        @params = addCSSParam(@params, "font-size", asCSS(font.getFontSize()));
        @params = addCSSColor(@params, "color", font.getColor());
        @params = addCSSColor(@params, "background", font.getBgColor());
        @params = addCSSParam(@params, "letter-spacing", asCSS(font.getDensity()));
        tag = formatter.addCSSParams(tag, "style", @params);
        
        HTMLTagContentElem ret = HTMLTagContentElem.createTag(tag);
        return ret;
    }
    
    /// <summary>
    /// Only a tag element can carry attributes; text and style-text elements throw SybeliaErr, and
    /// any other kind throws Err.errM.
    /// </summary>
    private static HTMLTag checkTag(HTMLTagContentElem elem) {
        if (elem.isText() || elem.isStyleTagText())
            throw SybeliaErr.err();
        
        HTMLTag tag;
        if (elem.isTag())
            tag = elem.asTag();
        else
            throw Err.errM(elem);
        return tag;
    }
    
    /// <summary>
    /// Left alignment adds no property; an unknown alignment throws.
    /// </summary>
    private static CSSParams addTextAlign(RSTextAlign textAlign, CSSParams @params) {
        CSSParams ret;
        if (textAlign.isLeft())
            ret = @params;
        else if (textAlign.isCenter())
            ret = addCSSParam(@params, "text-align", "center");
        else if (textAlign.isRight())
            ret = addCSSParam(@params, "text-align", "right");
        else if (textAlign.isJustify())
            ret = addCSSParam(@params, "text-align", "justify");
        else
            throw SybeliaErr.errM(textAlign);
        return ret;
    }

    /// <summary>
    /// The four sides are passed in CSS order: top, right, bottom, left.
    /// </summary>
    private static CSSParams addBorder(RSParBorder border, CSSParams @params) {
        CSSParams ret = BorderLinesHelper.addBorderLines(border.getTop(),
                                                            border.getRight(),
                                                            border.getBottom(),
                                                            border.getLeft(),
                                                            @params);
        return ret;
    }

    /// <summary>
    /// A multiple of exactly 1 writes no line-height declaration.
    /// </summary>
    private const double DEFAULT_LINE_SPACING_MULTIPLE = 1;

    /// <summary>
    /// A multiple is written unitless, so 1.5 gives "line-height: 1.5" and 1 gives nothing.
    /// Accurate and at-least spacing both become the same fixed line-height length, so the two
    /// kinds produce identical CSS; any other kind throws.
    /// </summary>
    private static CSSParams addSpacing(RSLineSpacing spacing, CSSParams @params) {
        CSSParams ret;
        if (spacing.isMultiple()) {
            double value = spacing.asMultiple();
            string strValue = (value != DEFAULT_LINE_SPACING_MULTIPLE) ?
                Double.toString(value) : null;
            if (strValue != null)
                ret = addCSSParam(@params,"line-height", strValue);
            else ret = @params;
        } else if (spacing.isAccurate()) {
            ret = addCSSParam(@params,"line-height", asCSSHelper(spacing.asAccurate()));
        } else if (spacing.isAtLeast()) {
            ret = addCSSParam(@params, "line-height", asCSSHelper(spacing.asAtLeast()));
        } else
            throw Err.errM(spacing);
        return ret;
    }

    /// <summary>
    /// A first-line indent is written as positive and a hanging indent as negative: a hanging
    /// indent of 18pt gives "text-indent: -18pt", and a percentage gets the same minus prefix.
    /// addHangingToMargin widens the left margin by the same amount.
    /// </summary>
    private static CSSParams addIndent(RSTextIndent indent, CSSParams @params) {
        if (indent.isNone())
            ;
        else if (indent.isFirstLine())
            @params = addCSSParam(@params, "text-indent", asCSSHelper(indent.asFirstLine()));
        else if (indent.isHanging())
            @params = addCSSParam(@params, "text-indent", "-"+asCSSHelper(indent.asHanging()));
        else throw Err.errM(indent);
        CSSParams ret = @params;
        return ret;
    }
    
    /// <summary>
    /// Percentages go through calcLogPxRelative with 100 and get a "%" suffix; all other lengths
    /// are written in points via asCSS.
    /// </summary>
    private static string asCSSHelper(Length l) {
        string ret;
        if (LengthHelper.isPercentage(l))
            ret = ""+LengthHelper.calcLogPxRelative(l, 100)+"%";
        else ret = asCSS(l);
        return ret;
    }

    /// <summary>
    /// All four sides are written even when zero. In addPStyle they follow the default "margin"
    /// shorthand, so these longhands take precedence over it.
    /// </summary>
    private static CSSParams addMargin(RSMargin margin, CSSParams @params) {
        @params = addCSSParam(@params, "margin-bottom", asCSSHelper(margin.getBottom()));
        @params = addCSSParam(@params, "margin-left", asCSSHelper(margin.getLeft()));
        @params = addCSSParam(@params, "margin-right", asCSSHelper(margin.getRight()));
        @params = addCSSParam(@params, "margin-top", asCSSHelper(margin.getTop()));
        CSSParams ret = @params;
        return ret;
    }

    /// <summary>
    /// A text element becomes the new tag's text, and a tag becomes its only child; style text and
    /// any other kind throw.
    /// </summary>
    private static HTMLTagContentElem wrap(string tagName, HTMLTagContentElem elem) {
        HTMLTag tag;
        if (elem.isText())
            tag = createTextHTMLTag(tagName, elem.asText());
        else if (elem.isTag())
            tag = createContentHTMLTag(tagName, elem.asTag());
        else if (elem.isStyleTagText())
            throw SybeliaErr.errM(elem);
        else throw SybeliaErr.errM(elem);
        
        HTMLTagContentElem ret = HTMLTagContentElem.createTag(tag);
        return ret;
    }    

    /// <summary>
    /// A transparent color adds nothing, and an unrecognised color kind throws.
    /// </summary>
    public static CSSParams addCSSColor(CSSParams @params, string name, Color color) {
        if (color.isTransparent()) {
            // do nothing
        } else if (color.isColor()) {
            @params = addCSSParam(@params, name, asCSSColor(color.asColor()));
        } else
            throw SybeliaErr.errM(color);
        CSSParams ret = @params;
        return ret;
    }

    /// <summary>
    /// None returns the element unchanged, and an unknown kind throws "inconsistent schema".
    /// </summary>
    private static HTMLTagContentElem wrapSubSup(SubSup bp, HTMLTagContentElem tag) {
        HTMLTagContentElem ret;
        if (bp.isNone())
            ret = tag;
        else if (bp.isSub())
            ret = wrap("sub", tag);
        else if (bp.isSup())
            ret = wrap("sup", tag);
        else throw SybeliaErr.err("inconsistent schema");
        return ret;
    }

    /// <summary>
    /// All five underline styles map to a plain u tag, so double, strong, dotted and dashed look
    /// the same in the output.
    /// </summary>
    private static HTMLTagContentElem wrapUnderline(Underline underline, HTMLTagContentElem tag) {
        HTMLTagContentElem ret;
        if (underline.isNone())
            ret = tag;
        else if (underline.isSingle())
            ret = wrap("u", tag);
        else if (underline.isDouble())
            ret = wrap("u", tag);
        else if (underline.isStrong())
            ret = wrap("u", tag);
        else if (underline.isDotted())
            ret = wrap("u", tag);
        else if (underline.isDashed())
            ret = wrap("u", tag);
        else throw SybeliaErr.err("inconsistent schema");
        return ret;
    }

    /// <summary>
    /// Single and double strike both map to the same s tag.
    /// </summary>
    private static HTMLTagContentElem wrapStrike(Strike strike, HTMLTagContentElem tag) {
        HTMLTagContentElem ret;
        if (strike.isNone())
            ret = tag;
        else if (strike.isSingle())
            ret = wrap("s", tag);
        else if (strike.isDouble())
            ret = wrap("s", tag);
        else throw SybeliaErr.err("inconsistent schema");
        return ret;
    }
    
    /// <summary>
    /// An empty alt is added before src.
    /// </summary>
    public static HTMLTag createImageTag(string imgLink) {
        HTMLTag img = createBeginHTMLTag("img");
        img = addTextParam(img,"alt","");
        HTMLTag ret = addTextParam(img,"src", imgLink);
        return ret;
    }
    
    /// <summary>
    /// Wider images are scaled down to the context width while keeping the aspect ratio: an 800 by
    /// 600 px image in a 400 px context gives height round(400*600/800) = 300 and width 400.
    /// Narrower images keep their size.
    /// </summary>
    public static HTMLTag createImageTag(RSImage image, string imgLink, Length contextWidth) {
        HTMLTag img = createImageTag(imgLink);
        long context = LengthHelper.calcPx(contextWidth);
        long width = LengthHelper.calcPx(image.getHorizontalSize());
        long height = LengthHelper.calcPx(image.getVerticalSize());
        if (width > context) {
            height = Math.round(((double) context * height) / width);
            width = context;
        }
        img = addTextParam(img, "width", ""+width);
        img = addTextParam(img, "height", ""+height);
        HTMLTag ret = img;
        return ret;
    }
    
    /// <summary>
    /// The tags become the anchor's children, and the URI is stored as the href text unchanged.
    /// </summary>
    public static HTMLTag createLinkTag(HTMLTagArray tags, string linkURI) {
        HTMLTag link = createContentHTMLTag("a", tags);
        HTMLTag ret = addTextParam(link, "href", linkURI);
        return ret;
    }

    public static HTMLTag createLinkTag(HTMLTagContent content, string linkURI) {
        HTMLTag link = createContentHTMLTag("a", content);
        HTMLTag ret = addTextParam(link, "href", linkURI);
        return ret;
    }

    /// <summary>
    /// Declarations are appended in this order: alignment, border, spacing, indent, then the
    /// margins. For a hanging indent, the margins include the hanging amount. Because addMargin
    /// always adds four entries, the list is never empty.
    /// </summary>
    private static CSSParams createBorderPStyle(
                 RSTextAlign textAlign, RSParBorder border,
                 RSLineSpacing spacing, RSTextIndent indent,
                 RSMargin margin) {
        CSSParams @params = CSSParams.EMPTY;
        @params = addTextAlign(textAlign, @params);
        @params = addBorder(border, @params);
        @params = addSpacing(spacing, @params);
        @params = addIndent(indent, @params);
        margin = addHangingToMargin(indent,margin);
        @params = addMargin(margin,@params);
        CSSParams ret = @params;
        return ret;
    }

    /// <summary>
    /// A left margin of 10pt with an 18pt hanging indent becomes 28pt. With text-indent -18pt, the
    /// first line starts at 10pt and the following lines at 28pt.
    /// </summary>
    private static RSMargin addHangingToMargin(RSTextIndent indent, RSMargin margin) {
        RSMargin ret;
        if (indent.isNone() || indent.isFirstLine())
            ret = margin;
        else if (indent.isHanging())
            ret = margin.setLeft(LengthHelper.add(margin.getLeft(), indent.asHanging()));
        else
            throw Err.errM(indent);
        return ret;
    }

    /// <summary>
    /// Written as the margin shorthand at the start of every default paragraph style.
    /// </summary>
    private static readonly string MARGIN = "0pt"; // DefaultsSybelia's zero margin, in place of the browser's own
    
    /// <summary>
    /// Holds the margin, default font size in points, and default font name shared by addPStyle and
    /// addPNbspStyle, in that order.
    /// </summary>
    private static CSSParams createDefaultPStyle() {
		CSSParam marginParam = CSSParam.create("margin", Values.EMPTY.add(MARGIN));

		Length fontSize = DefaultsSybelia.getDefaultFontLength();
		CSSParam fontSizeParam = CSSParam.create("font-size", Values.EMPTY.add(asCSS(fontSize)));

		CSSParam fontFamilyParam = CSSParam.create("font-family",Values.EMPTY.add(DefaultsSybelia.getDefaultFontName()));

		CSSParams @params = CSSParams.EMPTY.add(marginParam).add(fontSizeParam).add(fontFamilyParam);
        CSSParams ret = @params;
        return ret;
    }    

    /// <summary>
    /// The defaults come first and the paragraph-specific declarations are appended after them. The
    /// formatter then attaches the combined list as the tag's style attribute.
    /// </summary>
    public static HTMLTag addPStyle(
                        HTMLTag tag,
                        StyleFormatter formatter,
                        RSTextAlign textAlign, RSParBorder border,
                        RSLineSpacing spacing, RSTextIndent indent,
                        RSMargin margin
                        ) {
        CSSParams @params = createDefaultPStyle();
        CSSParams borderPStyle = createBorderPStyle(textAlign, border, spacing, indent, margin);
        if (borderPStyle.size() > 0)
            @params = @params.concat(borderPStyle);
        tag = formatter.addCSSParams(tag, "style", @params);
        HTMLTag ret = tag;
        return ret;
    }

    /// <summary>
    /// Applies only the default margin, font size and family, with no alignment, border, spacing,
    /// indent or margin settings.
    /// </summary>
    public static HTMLTag addPNbspStyle(HTMLTag tag, StyleFormatter formatter) {
        tag = formatter.addCSSParams(tag, "style", createDefaultPStyle());
        HTMLTag ret = tag;
        return ret;
    }    
}
