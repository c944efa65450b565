/*
 * Converts one report cell into a td element. The cell content is walked first, then borders,
 * padding and background are gathered into CSSParams and handed to the shared StyleFormatter,
 * which replaces them with a class attribute. valign and width are then added as plain attributes.
 * The walker keeps only the context it was constructed with and passes it on unchanged to
 * RSContentWalker for the cell's content.
 */
using elmevio.sybelia.clipboard.html.exportHtml.external;
using elmevio.sybelia.clipboard.html.exportHtml.helper;
using elmevio.sybelia.clipboard.html.exportHtml.types;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.common;
using elmevio.sybelia.data;
using elmevio.sybelia.data.formating;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker
{
public class RSCellWalker 
{
    private Length contextWidth;
    private ContentSelAccessor contSelAccess;
    private readonly StyleFormatter formatter;
    private DataContext data;
    private readonly TextMetrics tm;
    private readonly URIGenerator uriGen;
    private readonly RSReportContPtr contentPtr;
    private readonly LinkData parentLinkOrNull;

    
    private HTMLTagArray walk(RSContent content, RSMargin margin)
    {
        // The width given to the content is computed from contextWidth and the margin's left and
        // right sides through LengthHelper.aSubBSubC. The td width attribute set later uses
        // contextWidth unchanged.
        Length l = LengthHelper.aSubBSubC(this.contextWidth, margin.getLeft(), margin.getRight());

        HTMLTagArray c = RSContentWalker.walk(content, l, this.data,
            this.tm, this.formatter, this.contSelAccess, this.contentPtr,
            this.uriGen, this.parentLinkOrNull);
        return c;
    }

    public RSCellWalker(Length contextWitdh, DataContext data, TextMetrics tm, StyleFormatter formatter,
                        ContentSelAccessor contSelAccess, RSReportContPtr contentPtr, URIGenerator imgAcc,
                        LinkData linkOrNull)
    {
        this.contextWidth = contextWitdh;
        this.formatter = formatter;
        this.data = data;
        this.tm = tm;
        this.contSelAccess = contSelAccess;
        this.uriGen = imgAcc;
        this.contentPtr = contentPtr;
        this.parentLinkOrNull = linkOrNull;
    }
    
    public HTMLTag walk(RSCell cell, RSBorderLine topLine, RSBorderLine rightLine,
	    RSBorderLine bottomLine, RSBorderLine leftLine, RSMargin margin)
    {
        HTMLTag tag;
        HTMLTagArray cont = this.walk(cell.getContent(), margin);

        tag = HTMLTagHelper.createContentHTMLTag("td", cont);
        CSSParams @params = CSSParams.EMPTY;
        // Border lines come from the caller, not from the cell, so neighbouring cells can be given
        // matching sides.
        @params = BorderLinesHelper.addBorderLines(topLine, rightLine, bottomLine, leftLine, @params);
        @params = this.addPadding(margin, @params);
        // A background from data formatting, based on the current selection's modifiers and
        // values, takes priority. The cell's own color is used only when tryFormatBgColor returns
        // null.
        Color bgColor = this.data.tryFormatBgColor(contSelAccess.getParentModifiers(), contSelAccess.getSelValues());
        if(bgColor == null) {
            bgColor = cell.getBgColor();
        }
        @params = HTMLTagHelper.addCSSColor(@params, "background-color", bgColor);
        // Everything collected so far becomes one shared class, so cells with equal borders,
        // padding and background reuse a single rule. Anything added after this call stays an
        // attribute on this tag.
        tag = this.formatter.addCSSParams(tag, "style", @params);
        tag = this.addVAlign(tag, cell.getVAlign());
        string widthStr = HTMLTagHelper.asHtmlPxString(this.contextWidth);
        tag = HTMLTagHelper.addTextParam(tag, "width", widthStr);
        
        return tag;
    }

    private CSSParams addPadding(RSMargin margin, CSSParams style)
    {
        // The values follow the CSS four-value padding order: top, right, bottom, left.
        CSSParam c = CSSParam.create("padding", Values.EMPTY.@add(HTMLTagHelper.asCSS(margin.getTop()))
            .@add(HTMLTagHelper.asCSS(margin.getRight()))
            .@add(HTMLTagHelper.asCSS(margin.getBottom()))
            .@add(HTMLTagHelper.asCSS(margin.getLeft())));
        CSSParams ret = style.@add(c);
        return ret;
    }

    private HTMLTag addVAlign(HTMLTag tag, RSVAlign align)
    {
        if (align.isTop())
        {
            tag = HTMLTagHelper.addTextParam(tag, "valign", "top");
        }
        else if (align.isMiddle())
        {
            tag = HTMLTagHelper.addTextParam(tag, "valign", "middle");
        }
        else if (align.isBottom())
        {
            tag = HTMLTagHelper.addTextParam(tag, "valign", "bottom");
        }
        else
        {
            // A valign that is none of top, middle or bottom throws instead of producing a cell
            // without valign.
            throw SybeliaErr.err("inconsistent schema");
        }
        HTMLTag ret = tag;
        return ret;
    }
}
}
