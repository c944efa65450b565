/*
 * Turns a few HTML tags into simplified HTML nodes for the clipboard import. A tag's children are
 * converted by TextTagWalker.walk and then wrapped with a text style through TagWalkerUtils.map.
 * Pre and blockquote tags first set a default style, either a Courier New font or 40px margins.
 * They push that style into the context with updateContext so nested tags see it, and then let the
 * tag's own style attribute adjust it through TextStyleWalker.walkTagStyle. An option tag
 * contributes its children only when it carries a selected attribute, and an hr tag yields the
 * empty node.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.convertschema;
using elmevio.reportschema.@base;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml {

public class TextTagWalkerRest {
    /// <summary>
    /// Attribute names and values are lowercased before they reach walkHRAttrs, so "ALIGN" and
    /// "align" take the same branch; the node returned is SimplifiedHTMLNode.EMPTY whatever the
    /// attributes hold.
    /// </summary>
    static public SimplifiedHTMLNode walkHRTag(Tag tag, Context context) {
        SimplifiedHTMLNode result;
        result = SimplifiedHTMLNode.EMPTY;

        SimplifiedHTMLTextStyle textStyle;
        textStyle = TagWalkerUtils.newStyle();

        for (int i = 0; i < tag.getAttrs().size(); ++i) {
            elmevio.convertschema.Attr attr = tag.getAttrs().get(i);

            String name;
            name = StringImpl.toLowerCase(attr.getName());

            String value;
            value = StringImpl.toLowerCase(attr.getValue());

            textStyle = walkHRAttrs(textStyle, name, value);
        }
        
        return result;
    }
    
    static private SimplifiedHTMLTextStyle walkHRAttrs(SimplifiedHTMLTextStyle style, String name, String value) {
        if (StringImpl.equals(name, "align")) {

        } else if (StringImpl.equals(name, "color")) {

        } else if (StringImpl.equals(name, "size")) {

        } else if (StringImpl.equals(name, "style")) {

        } else if (StringImpl.equals(name, "width")) {

        }
        return style;
    }
    
    /// <summary>
    /// Only the presence of a selected attribute counts and its value is never read, so
    /// selected="false" still selects; the name is lowercased first, so SELECTED matches too.
    /// </summary>
    static public SimplifiedHTMLNode walkOptionTag(Tag tag, Context context, Resources resources) {
        SimplifiedHTMLNode result;
        result = SimplifiedHTMLNode.EMPTY;

        SimplifiedHTMLTextStyle textStyle;
        textStyle = TagWalkerUtils.newStyle();

        bool selected;
        selected = false;

        for (int i = 0; i < tag.getAttrs().size(); ++i) {
            elmevio.convertschema.Attr attr = tag.getAttrs().get(i);

            String name;
            name = StringImpl.toLowerCase(attr.getName());
            if (StringImpl.equals(name, "selected")) {
                selected = true;
            }
        }

        // An option without the selected attribute, or a selected one with no children, returns
        // EMPTY and adds no text.
        if (selected && tag.getChildren().size() > 0) {
            result = TextTagWalker.walk(tag.getChildren(), context, resources);
            result = TagWalkerUtils.map(textStyle, result, true);
        }
        
        return result;
    }
    
    static public SimplifiedHTMLNode walkPreTag(Tag tag, Context context, Resources resources) {
        SimplifiedHTMLNode result;
        result = SimplifiedHTMLNode.EMPTY;

        SimplifiedHTMLTextStyle textStyle;
        textStyle = TagWalkerUtils.newStyle();
        // The font is set before updateContext so children inherit it, and walkTagStyle runs
        // afterwards, so a font given in the tag's own style attribute can replace Courier New.
        textStyle = textStyle.setFontName("Courier New");
        context = TagWalkerUtils.updateContext(textStyle, context);
        textStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), context, textStyle);
        // A pre tag with no children returns EMPTY, and the style built above is dropped.
        if (tag.getChildren().size() > 0) {
            result = TextTagWalker.walk(tag.getChildren(), context, resources);
            result = TagWalkerUtils.map(textStyle, result, true);
        }
        
        return result;
    }
    
    static public SimplifiedHTMLNode walkBlockquoteTag(Tag tag, Context context, Resources resources) {
        SimplifiedHTMLNode result;
        result = SimplifiedHTMLNode.EMPTY;

        SimplifiedHTMLTextStyle textStyle;
        textStyle = TagWalkerUtils.newStyle();
        // Only the first two sides of the margin get 40px; the remaining two are passed as null.
        textStyle = textStyle.setMargin(SimplifiedHTMLMargin.create(LengthHelper.createPx(40), LengthHelper.createPx(40), null, null));
        // The same order as for pre: the default margin enters the context before children are
        // walked, and the tag's style attribute is applied on top of it.
        context = TagWalkerUtils.updateContext(textStyle, context);
        textStyle = TextStyleWalker.walkTagStyle(tag.getStyle(), context, textStyle);
        if (tag.getChildren().size() > 0) {
            result = TextTagWalker.walk(tag.getChildren(), context, resources);
            result = TagWalkerUtils.map(textStyle, result, true);
        }
        
        return result;
    }

} // class TextTagWalkerRest

} // namespace
