/*
 * Applies one CSS font declaration, given as a property name and its parsed values, to a
 * SimplifiedHTMLTextStyle and returns the updated style. The public static textStyleHelper makes a
 * new helper for each call, and fontProperty picks a handler by property name: font-family,
 * font-size, font-style, font-variant, font-weight or the font shorthand. Any other name leaves
 * the style as given. Each handler walks the values in order, acts on string and length values,
 * ignores colour and URL values, and throws via Err.errM for any other kind. Only the shorthand
 * path uses the instance flags, which record what the shorthand named so that a "normal" keyword
 * afterwards resets just the parts it did not name.
 */
namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
    public partial class TextStyleHelper
    {
        /// <summary>
        /// An empty family name sets no font.
        /// </summary>
        private static string checkFontName(string fontName) {
            return fontName == null || fontName.Length == 0 ? null : fontName;
        }

        /// <summary>
        /// These three flags are set by fontStyleRest when the shorthand names a weight, a variant
        /// or an italic/oblique keyword. fontSetNormal reads them after the loop, so "normal" does
        /// not override a part the shorthand gave explicitly.
        /// </summary>
        private bool fontWeightSet = false;
        private bool fontVariantSet = false;
        private bool fontStyleSet = false;
        /// <summary>
        /// Becomes true once a shorthand word has been taken as the font name. Later unrecognised
        /// words in the same shorthand go to the same branch but are passed over, so only the first
        /// one sets the name.
        /// </summary>
        private bool fontName = false;
        /// <summary>
        /// Becomes true once the shorthand contains "normal" and stays true for the rest of this
        /// helper's single call.
        /// </summary>
        private bool normal = false;

        /// <summary>
        /// Names are matched exactly and case-sensitively, and at most one handler runs. This
        /// method is an instance method because the "font" branch needs the per-call flags; the
        /// other handlers are static.
        /// </summary>
        private elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontProperty(
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context,
                string name,
                elmevio.convertschema.PropertyValues values, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result)
        {

            if (name.Equals("font-family"))
            {
                result = fontFamilyStyle(values, result);
            }
            else
            {
                if (name.Equals("font-size"))
                {
                    result = fontSizeStyle(context, values, result);
                }
                else
                {
                    if (name.Equals("font-style"))
                    {
                        result = fontStyleStyle(values, result);
                    }
                    else
                    {
                        if (name.Equals("font-variant"))
                        {
                            result = fontVariantStyle(values, result);
                        }
                        else
                        {
                            if (name.Equals("font-weight"))
                            {
                                result = fontWeightStyle(values, result);
                            }
                            else
                            {
                                if (name.Equals("font"))
                                {
                                    result = fontStyle(context, values, result);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontFamilyStyle(
                elmevio.convertschema.PropertyValues values,
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result)
        {

            // Collects the string values, except "inherit" in any case, into one space-separated
            // string in value order. For example, the values "Times" and "serif" give "Times
            // serif", which is then handed to selectFontName.
            string value = "";

            for (int i = 0; i < values.size(); i++)
            {
                if (values.size() > 0)
                {
                    elmevio.convertschema.PropertyValue temp_PropertyValue = values.get(i);
                    if (temp_PropertyValue.isStr())
                    {
                        string s = temp_PropertyValue.asStr();
                        // "inherit" adds nothing, so a lone "inherit" leaves value as the empty
                        // string it started as.
                        if (s.ToLower().Equals("inherit"))
                        {

                        }
                        else
                        {
                            value = value + temp_PropertyValue.asStr();
                            // No space is added after the value at the last index, so a single
                            // family name is passed on exactly as given.
                            if (i != values.size() - 1)
                            {
                                value = value + " ";
                            }
                        }
                    }
                    else
                    {
                        // Lengths, colours and URLs are accepted and ignored; any other value kind
                        // ends the conversion with the exception from Err.errM.
                        if (temp_PropertyValue.isLen())
                        {
                        }
                        else
                        {
                            if (temp_PropertyValue.isCol())
                            {
                            }
                            else
                            {
                                if (temp_PropertyValue.isUrl())
                                {
                                }
                                else
                                {
                                    throw ocean.common.Err.errM(temp_PropertyValue);
                                }
                            }
                        }
                    }
                }
            }

            // This step runs even when nothing was collected. If selectFontName yields null or an
            // empty string, checkFontName turns it into null before setFontName is called.
            result = result.setFontName(checkFontName(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.TagWalkerUtils.selectFontName(value)));
            return result;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontSizeStyle(
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context,
                elmevio.convertschema.PropertyValues values, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result)
        {

            // Every usable value can change the size, so the last one wins. For example, the
            // values "small" and then 14pt end with the 14pt length.
            for (int j = 0; j < values.size(); j++)
            {
                elmevio.convertschema.PropertyValue temp_PropertyValue2 = values.get(j);
                if (temp_PropertyValue2.isStr())
                {
                    string value = temp_PropertyValue2.asStr().ToLower();
                    // "inherit" reads the size from context.tryGetFontSize, whereas smaller and
                    // larger read the text style through tryFontSize. If the context has no size,
                    // the style is left unchanged.
                    if (value.Equals("inherit"))
                    {
                        java.lang.Integer size = context.tryGetFontSize();
                        if (size != null)
                        {
                            result = result.setFontSize(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.SimplifiedHTMLUtils.htmlFontSizeToLength(size.intValue()));
                        }
                    }
                    else
                    {
                        result = fontSizeProperty(context, result, value);
                    }
                }
                else
                {
                    if (temp_PropertyValue2.isLen())
                    {
                        // A length value is stored as given, with no conversion.
                        result = result.setFontSize(temp_PropertyValue2.asLen());
                    }
                    else
                    {
                        if (temp_PropertyValue2.isCol())
                        {
                        }
                        else
                        {
                            if (temp_PropertyValue2.isUrl())
                            {
                            }
                            else
                            {
                                throw ocean.common.Err.errM(temp_PropertyValue2);
                            }
                        }
                    }
                }
            }

            return result;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontSizeProperty(
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context,
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result, string value)
        {

            // The seven absolute keywords map straight to a length. A string that is not one of
            // them and not smaller or larger leaves the style unchanged.
            if (value.Equals("xx-small") || value.Equals("x-small") || value.Equals("small") || value.Equals("medium") || value.Equals("large") || value.Equals("x-large") || value.Equals("xx-large"))
            {
                result = result.setFontSize(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.SimplifiedHTMLUtils.styleFontSizeToLength(value));
            }
            else
            {
                // "smaller" steps the known size down by one, stopping at 1: a size of 3 gives 2,
                // and 1 stays 1. When no size is known, it falls back to countFontSize with the
                // relative string "-1".
                if (value.Equals("smaller"))
                {
                    java.lang.Integer size = tryFontSize(context);
                    if (size != null)
                    {
                        result = result.setFontSize(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.SimplifiedHTMLUtils.htmlFontSizeToLength(smaller(size).intValue()));
                    }
                    else
                    {
                        result = result.setFontSize(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.SimplifiedHTMLUtils.htmlFontSizeToLength(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.TagWalkerUtils.countFontSize("-1", context)));
                    }
                }
                else
                {
                    // "larger" mirrors "smaller": 6 gives 7 and 7 stays 7, and the fallback passes
                    // "+1" to countFontSize.
                    if (value.Equals("larger"))
                    {
                        java.lang.Integer size = tryFontSize(context);
                        if (size != null)
                        {
                            result = result.setFontSize(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.SimplifiedHTMLUtils.htmlFontSizeToLength(larger(size).intValue()));
                        }
                        else
                        {
                            result = result.setFontSize(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.SimplifiedHTMLUtils.htmlFontSizeToLength(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.TagWalkerUtils.countFontSize("+1", context)));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the same instance when the size is 7 or more, and otherwise a new Integer that
        /// is one higher.
        /// </summary>
        private static java.lang.Integer larger(java.lang.Integer size)
        {
            java.lang.Integer tempsize = size;
            if (size.intValue() < 7)
            {
                tempsize = new java.lang.Integer(size.intValue() + 1);
            }

            return tempsize;
        }

        /// <summary>
        /// Returns the same instance when the size is 1 or less, and otherwise a new Integer that
        /// is one lower.
        /// </summary>
        private static java.lang.Integer smaller(java.lang.Integer size)
        {
            java.lang.Integer tempsize = size;
            if (size.intValue() > 1)
            {
                tempsize = new java.lang.Integer(size.intValue() - 1);
            }

            return tempsize;
        }

        /// <summary>
        /// Returns the font size of the context's text style, or null when there is no text style
        /// or it has no size. Both null cases send fontSizeProperty to its countFontSize fallback.
        /// </summary>
        private static java.lang.Integer tryFontSize(
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context)
        {

            java.lang.Integer size = null;
            elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.TextContext textStyle = context.tryGetTextStyle();
            if (textStyle != null)
            {
                java.lang.Integer fontSize = textStyle.tryGetFonSize();
                if (fontSize != null)
                {
                    size = fontSize;
                }
                else
                {
                    size = null;
                }
            }
            else
            {
                size = null;
            }
            return size;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontStyleStyle(
                elmevio.convertschema.PropertyValues values,
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result)
        {

            // Each string other than "inherit" goes to fontStyleProperty, so when there are
            // several keywords the last recognised one decides italic.
            for (int k = 0; k < values.size(); k++)
            {
                elmevio.convertschema.PropertyValue temp_PropertyValue3 = values.get(k);
                if (temp_PropertyValue3.isStr())
                {
                    string value = temp_PropertyValue3.asStr().ToLower();
                    if (value.Equals("inherit"))
                    {

                    }
                    else
                    {
                        result = fontStyleProperty(result, value);
                    }
                }
                else
                {
                    if (temp_PropertyValue3.isLen())
                    {
                    }
                    else
                    {
                        if (temp_PropertyValue3.isCol())
                        {
                        }
                        else
                        {
                            if (temp_PropertyValue3.isUrl())
                            {
                            }
                            else
                            {
                                throw ocean.common.Err.errM(temp_PropertyValue3);
                            }
                        }
                    }
                }
            }

            return result;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontStyleProperty(
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result, string value)
        {

            // Callers pass lower-cased values. "normal" clears italic, and "italic" and "oblique"
            // both set it, so oblique is not kept distinct. Any other string leaves the style
            // unchanged.
            if (value.Equals("normal"))
            {
                result = result.setItalic(java.lang.Boolean.FALSE);
            }
            else
            {
                if (value.Equals("italic"))
                {
                    result = result.setItalic(java.lang.Boolean.TRUE);
                }
                else
                {
                    if (value.Equals("oblique"))
                    {
                        result = result.setItalic(java.lang.Boolean.TRUE);
                    }
                }
            }

            return result;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontVariantStyle(
                elmevio.convertschema.PropertyValues values,
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result)
        {

            // Walks the values like the other handlers do. Because fontVariantProperty returns the
            // style it receives, the only effect here is the kind check, which can throw.
            for (int l = 0; l < values.size(); l++)
            {
                elmevio.convertschema.PropertyValue temp_PropertyValue4 = values.get(l);
                if (temp_PropertyValue4.isStr())
                {
                    string value = temp_PropertyValue4.asStr().ToLower();
                    if (value.Equals("inherit"))
                    {

                    }
                    else
                    {
                        result = fontVariantProperty(result, value);
                    }
                }
                else
                {
                    if (temp_PropertyValue4.isLen())
                    {
                    }
                    else
                    {
                        if (temp_PropertyValue4.isCol())
                        {
                        }
                        else
                        {
                            if (temp_PropertyValue4.isUrl())
                            {
                            }
                            else
                            {
                                throw ocean.common.Err.errM(temp_PropertyValue4);
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns result exactly as passed for every value, including "small-caps" and the
        /// "normal" passed by fontSetNormal.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontVariantProperty(
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result, string value)
        {

            return result;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontWeightStyle(
                elmevio.convertschema.PropertyValues values,
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result)
        {

            // Each string other than "inherit" goes to fontWeightProperty, so the last recognised
            // weight decides bold.
            for (int t = 0; t < values.size(); t++)
            {
                elmevio.convertschema.PropertyValue temp_PropertyValue5 = values.get(t);
                if (temp_PropertyValue5.isStr())
                {
                    string value = temp_PropertyValue5.asStr().ToLower();
                    if (value.Equals("inherit"))
                    {

                    }
                    else
                    {
                        result = fontWeightProperty(result, value);
                    }
                }
                else
                {
                    if (temp_PropertyValue5.isLen())
                    {
                    }
                    else
                    {
                        if (temp_PropertyValue5.isCol())
                        {
                        }
                        else
                        {
                            if (temp_PropertyValue5.isUrl())
                            {
                            }
                            else
                            {
                                throw ocean.common.Err.errM(temp_PropertyValue5);
                            }
                        }
                    }
                }
            }

            return result;
        }

        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontWeightProperty(
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result, string value)
        {

            // Weights up to 600 and "lighter" count as not bold; 700 and above, "bold" and
            // "bolder" count as bold. So "600" gives FALSE and "700" gives TRUE. Other strings,
            // such as "650", leave the style unchanged. "bolder" and "lighter" map to fixed values
            // rather than to values relative to an outer weight.
            if (value.Equals("normal") || value.Equals("lighter") || value.Equals("100") || value.Equals("200") || value.Equals("300") || value.Equals("400") || value.Equals("500") || value.Equals("600"))
            {
                result = result.setBold(java.lang.Boolean.FALSE);
            }
            else
            {
                if (value.Equals("bold") || value.Equals("bolder") || value.Equals("700") || value.Equals("800") || value.Equals("900"))
                {
                    result = result.setBold(java.lang.Boolean.TRUE);
                }
            }

            return result;
        }

        private elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontStyle(
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context,
                elmevio.convertschema.PropertyValues values, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result)
        {

            // A shorthand with exactly one value only has its kind checked, so a single keyword or
            // length changes nothing. Zero values, or two or more, go to fontStyleAll; with zero
            // values nothing is set and fontSetNormal does nothing.
            if (values.size() == 1)
            {
                elmevio.convertschema.PropertyValue temp_PropertyValue6 = values.get(0);
                if (temp_PropertyValue6.isStr())
                {
                }
                else
                {
                    if (temp_PropertyValue6.isLen())
                    {
                    }
                    else
                    {
                        if (temp_PropertyValue6.isCol())
                        {
                        }
                        else
                        {
                            if (temp_PropertyValue6.isUrl())
                            {
                            }
                            else
                            {
                                throw ocean.common.Err.errM(temp_PropertyValue6);
                            }
                        }
                    }
                }
            }
            else
            {
                result = fontStyleAll(context, result, values);
            }

            return result;
        }

        private elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontStyleAll(
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context,
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result, elmevio.convertschema.PropertyValues values)
        {

            // The whole loop must finish before fontSetNormal runs, because fontStyleRest sets the
            // flags that fontSetNormal reads as each word is seen.
            for (int i = 0; i < values.size(); i++)
            {
                elmevio.convertschema.PropertyValue temp_PropertyValue7 = values.get(i);
                if (temp_PropertyValue7.isStr())
                {
                    string property = temp_PropertyValue7.asStr();
                    result = fontStyleRest(context, result, property);
                }
                else
                {
                    if (temp_PropertyValue7.isLen())
                    {
                        // A length sets the size unless it follows "/", where it is the line-height
                        // and is skipped; the last size length seen wins.
                        if (!(i > 0 && values.get(i - 1).isStr() && values.get(i - 1).asStr().Equals("/")))
                        {
                            result = result.setFontSize(temp_PropertyValue7.asLen());
                        }
                    }
                    else
                    {
                        if (temp_PropertyValue7.isCol())
                        {
                        }
                        else
                        {
                            if (temp_PropertyValue7.isUrl())
                            {
                            }
                            else
                            {
                                throw ocean.common.Err.errM(temp_PropertyValue7);
                            }
                        }
                    }
                }
            }

            // For example, "normal bold 12px Arial" sets normal, marks the weight and sets bold
            // TRUE, sets the size to 12px and takes Arial as the name. fontSetNormal then skips
            // the weight and sets italic FALSE.
            result = fontSetNormal(result, fontWeightSet, fontVariantSet, fontStyleSet, normal);
            return result;
        }

        private elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontStyleRest(
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context,
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result, string property)
        {

            // Keywords are matched on the lower-cased word, but a font name is taken from the
            // original property, so its case is kept. "normal" is not in isFontWeightProperty, so
            // it reaches isNormalProperty and acts only through fontSetNormal after the loop.
            string value = property.ToLower();
            if (isFontWeightProperty(value))
            {
                fontWeightSet = true;
                result = fontWeightProperty(result, value);
            }
            else
            {
                if (value.Equals("small-caps"))
                {
                    fontVariantSet = true;
                    result = fontVariantProperty(result, value);
                }
                else
                {
                    if (isFontStyleProperty(value))
                    {
                        fontStyleSet = true;
                        result = fontStyleProperty(result, value);
                    }
                    else
                    {
                        if (isFontSizeProperty(value))
                        {
                            result = fontSizeProperty(context, result, value);
                        }
                        else
                        {
                            // "/" is matched here, so the separator before a line-height is used
                            // up instead of becoming a font name; fontNormalProperty leaves the
                            // normal flag as it was for it.
                            if (isNormalProperty(value))
                            {
                                normal = fontNormalProperty(value, normal);
                            }
                            else
                            {
                                // Any word that no earlier check recognises is treated as the
                                // family name, and only the first such word is used.
                                if (!fontName)
                                {
                                    result = result.setFontName(checkFontName(elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.TagWalkerUtils.selectFontName(property)));
                                }
                                fontName = true;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true for "normal" and otherwise returns the flag as passed in, so once the flag
        /// is set it is never cleared.
        /// </summary>
        private static bool fontNormalProperty(string value, bool normal)
        {

            if (value.Equals("normal"))
            {
                normal = true;
            }

            return normal;
        }

        private static bool isFontStyleProperty(string value)
        {
            return value.Equals("italic") || value.Equals("oblique");
        }

        private static bool isNormalProperty(string value)
        {
            return value.Equals("normal") || value.Equals("/");
        }

        private static bool isFontSizeProperty(string value)
        {
            return value.Equals("xx-small") || value.Equals("x-small") || value.Equals("small") || value.Equals("medium") || value.Equals("large") || value.Equals("x-large") || value.Equals("xx-large") || value.Equals("smaller") || value.Equals("larger");
        }

        /// <summary>
        /// Leaves out "normal", so a "normal" in the shorthand does not set fontWeightSet and can
        /// still reset the weight in fontSetNormal.
        /// </summary>
        private static bool isFontWeightProperty(string value)
        {
            return value.Equals("lighter") || value.Equals("100") || value.Equals("200") || value.Equals("300") || value.Equals("400") || value.Equals("500") || value.Equals("600") || value.Equals("bold") || value.Equals("bolder") || value.Equals("700") || value.Equals("800") || value.Equals("900");
        }

        /// <summary>
        /// Acts only when "normal" was seen. Each part the shorthand did not name is reset: weight
        /// to not bold, style to not italic, and variant through fontVariantProperty, which changes
        /// nothing. For example, "normal 12px Arial" gives bold FALSE and italic FALSE.
        /// </summary>
        private static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle fontSetNormal(
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result,
                bool fontWeightSet, bool fontVariantSet, bool fontStyleSet, bool normal)
        {

            if (normal)
            {
                if (!fontWeightSet)
                {
                    result = fontWeightProperty(result, "normal");
                }
                if (!fontVariantSet)
                {
                    result = fontVariantProperty(result, "normal");
                }
                if (!fontStyleSet)
                {
                    result = fontStyleProperty(result, "normal");
                }
            }

            return result;
        }

        /// <summary>
        /// The constructor is private, so instances come only from textStyleHelper, and every flag
        /// starts false for each call.
        /// </summary>
        private TextStyleHelper()
        {
            fontWeightSet = false;
            fontVariantSet = false;
            fontStyleSet = false;
            fontName = false;
            normal = false;
        }

        /// <summary>
        /// Each call gets a new helper, so flags from one shorthand never carry into the next
        /// declaration. Callers should keep the returned style, because every setter's result is
        /// reassigned along the way.
        /// </summary>
        public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle textStyleHelper(
                elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types.Context context,
                string name, elmevio.convertschema.PropertyValues values,
                elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle result)
        {

            TextStyleHelper helper = new TextStyleHelper();
            elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextStyle styles = helper.fontProperty(context, name, values, result);
            return styles;
        }
    } //END class definition
}
