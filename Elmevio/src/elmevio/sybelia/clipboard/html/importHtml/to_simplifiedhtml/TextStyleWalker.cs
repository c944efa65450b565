/*
 * Turns the CSS declarations of one HTML tag into a SimplifiedHTMLTextStyle for clipboard HTML
 * import. walkTagStyle feeds each property of a StyleDeclaration, in order, to walkStyle.
 * walkStyle lowercases the property name and offers it to a fixed chain of handlers: color and
 * background, text layout and decoration, the outside helpers for text style and borders, margins,
 * and line height. Each handler in this file checks the name and returns the style unchanged when
 * the name isn't its own; otherwise it walks the property's values and sets fields through setters
 * whose returned style is carried forward, so a later property or value overwrites an earlier one.
 * Inside the value loops, strings, lengths, colors and URLs are either handled or skipped, and any
 * other kind of value raises Err.errM.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.convertschema;
using elmevio.reportschema.@base;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml.types;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml
{
    public partial class TextStyleWalker
    {
        /// <summary>
        /// The number in value, without its trailing '%' when percentageValue is set; null when it
        /// is no number.
        /// </summary>
        private static java.lang.Double tryCalcPercentage(String value, bool percentageValue)
        {
            // Trimming first lets surrounding white space pass, so ' 1.5 ' parses as 1.5.
            String s = value.Trim();
            if (percentageValue)
                s = s.Substring(0, s.Length - 1).Trim();
            double d;
            // InvariantCulture makes '.' the decimal mark on every machine. NumberStyles.Float
            // accepts a sign, an exponent and surrounding white space but no thousands separator,
            // so '1,5' gives null.
            if (!double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d))
                return null;
            return new java.lang.Double(d);
        }

        /// <summary>
        /// setMarginStyle returns this when a single-side margin property carries no length, so
        /// that side is set to zero rather than left as it was.
        /// </summary>
        private static readonly Length DEFAULT_MARGIN = LengthHelper.createPt(0); // CSS's initial margin

        /// <summary>
        /// Applies every property in declaration order, passing the style returned by each step
        /// into the next. With an empty declaration, htmlStyle is returned as passed. Because
        /// handlers overwrite, 'color: red; color: blue' ends with the second color.
        /// </summary>
        public static SimplifiedHTMLTextStyle walkTagStyle(StyleDeclaration style, Context context, SimplifiedHTMLTextStyle htmlStyle)
        {
            Context result = context;
            int i;
            for (i = 0; (i < style.size()); i++)
            {
                elmevio.convertschema.Property property = style.get(i);
                htmlStyle = walkStyle(property, result, htmlStyle);
            }
            return htmlStyle;
        }

        private static SimplifiedHTMLTextStyle walkStyle(elmevio.convertschema.Property property, Context context, SimplifiedHTMLTextStyle result)
        {
            // Lowercasing here lets every handler compare against lowercase literals, so
            // 'Text-Align' matches 'text-align'.
            String name = StringImpl.toLowerCase(property.getName());
            elmevio.convertschema.PropertyValues values = property.getValues();

            // Every handler sees every property. Each handler defined in this file returns result
            // untouched for names it doesn't claim, so a property only changes the style in the
            // handler that recognizes it.
            result = colorBackgroundProperty(name, values, result);
            result = textProperty(context, name, values, result);
            result = TextStyleHelper.textStyleHelper(context, name, values, result);
            result = BorderStyle.borderProperty(context, name, values, result);
            result = marginProperty(name, values, result);
            result = dimensionProperty(name, values, result);

            return result;
        }

        /// <summary>
        /// Routes five text properties to their value walkers; any other name leaves result as
        /// passed.
        /// </summary>
        private static SimplifiedHTMLTextStyle textProperty(Context context, String name, elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            if (StringImpl.equals(name, "text-align"))
            {
                result = textAlignStyle(values, result);
            }
            else if (StringImpl.equals(name, "text-decoration"))
            {
                result = textDecorationStyle(values, context, result);
            }
            else if (StringImpl.equals(name, "text-shadow"))
            {
                result = textShadowStyle(values, result);
            }
            else if (StringImpl.equals(name, "letter-spacing"))
            {
                result = letterSpacingStyle(values, result);
            }
            else if (StringImpl.equals(name, "text-indent"))
            {
                result = textIndentStyle(values, result);
            }

            return result;
        }

        /// <summary>
        /// Covers color, background-color and the background shorthand. The first sets the text
        /// color and the other two set the background color.
        /// </summary>
        private static SimplifiedHTMLTextStyle colorBackgroundProperty(String name, elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            if (StringImpl.equals(name, "color"))
            {
                result = colorStyle(values, result);
            }
            else if (StringImpl.equals(name, "background-color"))
            {
                result = backgroundColorStyle(values, result);
            }
            else if (StringImpl.equals(name, "background"))
            {
                result = backgroundStyle(values, result);
            }

            return result;
        }

        /// <summary>
        /// Handles any name beginning with 'margin'. The existing margin is reused so that sides
        /// set by earlier declarations survive: 'margin-top: 4pt' followed by 'margin-left: 2pt'
        /// keeps both.
        /// </summary>
        private static SimplifiedHTMLTextStyle marginProperty(String name, elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            if (!StringImpl.startsWith(name, "margin"))
            {
                return result;
            }

            SimplifiedHTMLMargin margin = result.tryGetMargin();
            if (margin == null)
            {
                // Four null sides stand for a margin with nothing set yet.
                margin = SimplifiedHTMLMargin.create(null, null, null, null);
            }

            if (StringImpl.equals(name, "margin-top"))
            {
                margin = margin.setTop(setMarginStyle(values));
            }
            else if (StringImpl.equals(name, "margin-right"))
            {
                margin = margin.setRight(setMarginStyle(values));
            }
            else if (StringImpl.equals(name, "margin-bottom"))
            {
                margin = margin.setBottom(setMarginStyle(values));
            }
            else if (StringImpl.equals(name, "margin-left"))
            {
                margin = margin.setLeft(setMarginStyle(values));
            }
            else if (StringImpl.equals(name, "margin"))
            {
                margin = marginStyle(margin, values);
            }

            // Reached for every name with the 'margin' prefix. A name that none of the branches
            // above matches still stores the margin, which may be the new all-null one.
            result = result.setMargin(margin);
            return result;
        }

        /// <summary>
        /// Takes the first value that is a length and ignores the rest. When no value is a length,
        /// as in 'margin-top: inherit' or 'margin-top: auto', the side becomes DEFAULT_MARGIN. The
        /// shorthand behaves differently: its helpers leave such sides unchanged.
        /// </summary>
        private static Length setMarginStyle(elmevio.convertschema.PropertyValues values)
        {
            int i;

            for (i = 0; (i < values.size()); i++)
            {
                Length lengthOrNull = tryGetLength(values.get(i));
                if (lengthOrNull != null)
                {
                    return lengthOrNull;
                }
            }

            return DEFAULT_MARGIN;
        }

        /// <summary>
        /// Maps one value to a Length. A length is returned as it is; every string, 'inherit'
        /// included, and every color or URL yields null. A value of any other kind raises Err.errM,
        /// which no caller in this file catches.
        /// </summary>
        private static Length tryGetLength(elmevio.convertschema.PropertyValue r)
        {
            if (r.isStr())
            {
                String str = StringImpl.toLowerCase(r.asStr());
                if (StringImpl.equals(str, "inherit"))
                {
                }

                // ! no length
                return null;
            }
            else if (r.isLen())
            {
                return r.asLen();
            }
            else if (r.isCol())
            {
                return null;
            }
            else if (r.isUrl())
            {
                return null;
            }

            throw Err.errM(r);
        }

        /// <summary>
        /// Each of these four helpers overwrites its side only when a length was found. A keyword
        /// inside the margin shorthand therefore keeps that side's previous value.
        /// </summary>
        private static SimplifiedHTMLMargin setBottomMargin(SimplifiedHTMLMargin margin, Length lengthOrNull)
        {
            if (lengthOrNull != null)
            {
                margin = margin.setBottom(lengthOrNull);
            }

            return margin;
        }

        private static SimplifiedHTMLMargin setTopMargin(SimplifiedHTMLMargin margin, Length lengthOrNull)
        {
            if (lengthOrNull != null)
            {
                margin = margin.setTop(lengthOrNull);
            }

            return margin;
        }

        private static SimplifiedHTMLMargin setLeftMargin(SimplifiedHTMLMargin margin, Length lengthOrNull)
        {
            if (lengthOrNull != null)
            {
                margin = margin.setLeft(lengthOrNull);
            }

            return margin;
        }

        private static SimplifiedHTMLMargin setRightMargin(SimplifiedHTMLMargin margin, Length lengthOrNull)
        {
            if (lengthOrNull != null)
            {
                margin = margin.setRight(lengthOrNull);
            }

            return margin;
        }

        /// <summary>
        /// Spreads the margin shorthand over the sides in CSS order. One value sets all four sides;
        /// two give top/bottom and then left/right; three give top, left/right and bottom; four go
        /// top, right, bottom, left. With zero values or more than four, no side changes.
        /// </summary>
        private static SimplifiedHTMLMargin marginStyle(SimplifiedHTMLMargin margin, elmevio.convertschema.PropertyValues values)
        {
            if (values.size() == 1)
            {
                margin = setBottomMargin(margin, tryGetLength(values.get(0)));
                margin = setTopMargin(margin, tryGetLength(values.get(0)));
                margin = setLeftMargin(margin, tryGetLength(values.get(0)));
                margin = setRightMargin(margin, tryGetLength(values.get(0)));
            }
            else if (values.size() == 2)
            {
                margin = setBottomMargin(margin, tryGetLength(values.get(0)));
                margin = setTopMargin(margin, tryGetLength(values.get(0)));
                margin = setLeftMargin(margin, tryGetLength(values.get(1)));
                margin = setRightMargin(margin, tryGetLength(values.get(1)));
            }
            else if (values.size() == 3)
            {
                // Three values: 'margin: 1pt 2pt 3pt' sets top to 1pt, left and right to 2pt, and
                // bottom to 3pt.
                margin = setBottomMargin(margin, tryGetLength(values.get(2)));
                margin = setTopMargin(margin, tryGetLength(values.get(0)));
                margin = setLeftMargin(margin, tryGetLength(values.get(1)));
                margin = setRightMargin(margin, tryGetLength(values.get(1)));
            }
            else if (values.size() == 4)
            {
                // Four values run clockwise: index 0 is top, 1 is right, 2 is bottom and 3 is
                // left.
                margin = setBottomMargin(margin, tryGetLength(values.get(2)));
                margin = setTopMargin(margin, tryGetLength(values.get(0)));
                margin = setLeftMargin(margin, tryGetLength(values.get(3)));
                margin = setRightMargin(margin, tryGetLength(values.get(1)));
            }

            return margin;
        }

        /// <summary>
        /// Only line-height is handled here.
        /// </summary>
        private static SimplifiedHTMLTextStyle dimensionProperty(String name, elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            if (StringImpl.equals(name, "line-height"))
            {
                result = lineHeightStyle(values, result);
            }

            return result;
        }

        /// <summary>
        /// Sets the text color from each string or color value. 'inherit', lengths and URLs leave
        /// it alone, and when several values carry a color the last one wins.
        /// </summary>
        private static SimplifiedHTMLTextStyle colorStyle(elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr())
                {
                    String str = StringImpl.toLowerCase(value.asStr());
                    if (StringImpl.equals(str, "inherit"))
                    {
                        continue;
                    }

                    // The original string, not the lowercased copy, goes to strToColor; the
                    // lowercase form is used only for the 'inherit' test.
                    result = result.setColor(SimplifiedHTMLUtils.strToColor(value.asStr()));
                }
                else if (value.isLen())
                {
                    continue;
                }
                else if (value.isCol())
                {
                    result = result.setColor(value.asCol());
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Only string keywords count; textAlignStyleRest decides which of them change the
        /// alignment.
        /// </summary>
        private static SimplifiedHTMLTextStyle textAlignStyle(elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr())
                {
                    String str = StringImpl.toLowerCase(value.asStr());
                    if (StringImpl.equals(str, "inherit"))
                    {
                        continue;
                    }

                    result = textAlignStyleRest(result, str);
                }
                else if (value.isLen())
                {
                    continue;
                }
                else if (value.isCol())
                {
                    continue;
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Maps the four keywords to RSTextAlign. Any other keyword, for example 'start', leaves
        /// the alignment as it was.
        /// </summary>
        private static SimplifiedHTMLTextStyle textAlignStyleRest(SimplifiedHTMLTextStyle result, String value)
        {
            if (StringImpl.equals(value, "left"))
            {
                result = result.setAlign(elmevio.reportschema.document.RSTextAlign.createLeft());
            }
            else if (StringImpl.equals(value, "right"))
            {
                result = result.setAlign(elmevio.reportschema.document.RSTextAlign.createRight());
            }
            else if (StringImpl.equals(value, "center"))
            {
                result = result.setAlign(elmevio.reportschema.document.RSTextAlign.createCenter());
            }
            else if (StringImpl.equals(value, "justify"))
            {
                result = result.setAlign(elmevio.reportschema.document.RSTextAlign.createJustify());
            }

            return result;
        }

        /// <summary>
        /// Values accumulate: 'underline line-through' sets both marks. 'none' clears both, so
        /// 'none underline' ends with only an underline. Keywords other than these three change
        /// nothing.
        /// </summary>
        private static SimplifiedHTMLTextStyle textDecorationStyle(elmevio.convertschema.PropertyValues values, Context context, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr())
                {
                    String str = StringImpl.toLowerCase(value.asStr());
                    if (StringImpl.equals(str, "inherit"))
                    {
                        continue;
                    }

                    // Checked before the other keywords so that a single 'none' resets underline
                    // and strike together.
                    if (StringImpl.equals(str, "none"))
                    {
                        result = result.setUnderline(elmevio.reportschema.@base.Underline.createNone());
                        result = result.setStrike(elmevio.reportschema.@base.Strike.createNone());
                        continue;
                    }

                    result = textDecorationStyleRest(result, str, context);
                }
                else if (value.isLen())
                {
                    continue;
                }
                else if (value.isCol())
                {
                    continue;
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        private static SimplifiedHTMLTextStyle textDecorationStyleRest(SimplifiedHTMLTextStyle result, String value, Context context)
        {
            if (StringImpl.equals(value, "underline"))
            {
                result = textDecorationStyleUnderline(result, context);
            }
            else if (StringImpl.equals(value, "line-through"))
            {
                result = result.setStrike(elmevio.reportschema.@base.Strike.createSingle());
            }

            return result;
        }

        /// <summary>
        /// Chooses a strong underline when the surrounding text context carries a bold setting, and
        /// a single underline otherwise. Only the presence of the bold value is tested; whether it
        /// holds true or false is not read.
        /// </summary>
        private static SimplifiedHTMLTextStyle textDecorationStyleUnderline(SimplifiedHTMLTextStyle result, Context context)
        {
            TextContext textContextOrNull = context.tryGetTextStyle();

            if (textContextOrNull != null)
            {
                java.lang.Boolean boldValues = textContextOrNull.tryGetBold();
                if (boldValues != null)
                {
                    result = result.setUnderline(elmevio.reportschema.@base.Underline.createStrong());
                }
                else
                {
                    result = result.setUnderline(elmevio.reportschema.@base.Underline.createSingle());
                }
            }
            else
            {
                result = result.setUnderline(elmevio.reportschema.@base.Underline.createSingle());
            }

            return result;
        }

        /// <summary>
        /// 'none' removes the shade, and any other string keyword marks the text as shaded. Lengths
        /// and colors, such as the offsets in '1px 1px', are skipped, so a shadow made only of such
        /// values changes nothing.
        /// </summary>
        private static SimplifiedHTMLTextStyle textShadowStyle(elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr())
                {
                    String str = StringImpl.toLowerCase(value.asStr());
                    if (StringImpl.equals(str, "inherit"))
                    {
                        continue;
                    }

                    if (StringImpl.equals(str, "none"))
                    {
                        result = result.setShade(elmevio.reportschema.@base.Shade.createNone());
                        continue;
                    }

                    result = result.setShade(elmevio.reportschema.@base.Shade.createSome());
                }
                else if (value.isLen())
                {
                    continue;
                }
                else if (value.isCol())
                {
                    continue;
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// 'transparent' maps to the transparent color, other strings go through strToColor, and
        /// color values are used directly. The last such value wins.
        /// </summary>
        private static SimplifiedHTMLTextStyle backgroundColorStyle(elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr())
                {
                    String str = StringImpl.toLowerCase(value.asStr());
                    if (StringImpl.equals(str, "inherit"))
                    {
                        continue;
                    }

                    if (StringImpl.equals(str, "transparent"))
                    {
                        result = result.setBgColor(elmevio.reportschema.@base.Color.createTransparent());
                        continue;
                    }

                    result = result.setBgColor(SimplifiedHTMLUtils.strToColor(value.asStr()));
                }
                else if (value.isLen())
                {
                    continue;
                }
                else if (value.isCol())
                {
                    result = result.setBgColor(value.asCol());
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// The background shorthand mixes colors with other keywords, so strings are first tested
        /// with tryStrToColor, and only recognized ones set the background color; a keyword such as
        /// 'no-repeat' that it doesn't recognize is passed over. There is no separate 'inherit' or
        /// 'transparent' branch here; those strings reach tryStrToColor as given.
        /// </summary>
        private static SimplifiedHTMLTextStyle backgroundStyle(elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr())
                {
                    elmevio.reportschema.@base.Color colorOrNull = SimplifiedHTMLUtils.tryStrToColor(value.asStr());
                    if (colorOrNull != null)
                    {
                        result = result.setBgColor(SimplifiedHTMLUtils.strToColor(value.asStr()));
                    }
                }
                else if (value.isLen())
                {
                    continue;
                }
                else if (value.isCol())
                {
                    result = result.setBgColor(value.asCol());
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Only lengths set the density, and the last length wins. 'inherit', 'normal' and any
        /// other string change nothing.
        /// </summary>
        private static SimplifiedHTMLTextStyle letterSpacingStyle(elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);
                
                if (value.isStr())
                {
                    String str = StringImpl.toLowerCase(value.asStr());
                    if (StringImpl.equals(str, "inherit"))
                    {
                        continue;
                    }

                    if (StringImpl.equals(str, "normal"))
                    {
                        continue;
                    }
                }
                else if (value.isLen())
                {
                    result = result.setDensity(value.asLen());
                }
                else if (value.isCol())
                {
                    continue;
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Three forms are handled. 'normal' gives a multiple of 1.0. A unitless or percent string
        /// gives a multiple: both '1.5' and '150%' give 1.5. A length gives an at-least spacing of
        /// that length. A string that doesn't parse as a number is skipped.
        /// </summary>
        private static SimplifiedHTMLTextStyle lineHeightStyle(elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);

                if (value.isStr())
                {
                    String str = StringImpl.toLowerCase(value.asStr());
                    if (StringImpl.equals(str, "inherit"))
                    {
                        continue;
                    }

                    if (StringImpl.equals(str, "normal"))
                    {
                        result = result.setSpacing(elmevio.reportschema.document.RSLineSpacing.createMultiple(1.0));
                        continue;
                    }

                    java.lang.Double doubleLineSpacingOrNull = tryCalcLineSpacing(value.asStr());
                    if (doubleLineSpacingOrNull != null)
                    {
                        result = result.setSpacing(elmevio.reportschema.document.RSLineSpacing.createMultiple(doubleLineSpacingOrNull.doubleValue()));
                    }
                }
                else if (value.isLen())
                {
                    // A plain length is taken as a minimum line height, not an exact one.
                    result = result.setSpacing(elmevio.reportschema.document.RSLineSpacing.createAtLeast(value.asLen()));
                }
                else if (value.isCol())
                {
                    continue;
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Parses the number and then scales percentages: '120%' becomes 120 and then 1.2, while
        /// '1.2' stays 1.2. Returns null when parsing fails.
        /// </summary>
        private static java.lang.Double tryCalcLineSpacing(String lineSpacing)
        {
            bool percentageValue = isPercentage(lineSpacing);
            java.lang.Double doubleLineSpacingOrNull = tryCalcPercentage(lineSpacing, percentageValue);

            doubleLineSpacingOrNull = tryCalcPercentageSpacing(doubleLineSpacingOrNull, percentageValue);

            return doubleLineSpacingOrNull;
        }

        private static java.lang.Double tryCalcPercentageSpacing(java.lang.Double doubleLineSpacingOrNull, bool percentageValue)
        {
            if (percentageValue && (doubleLineSpacingOrNull != null))
            {
                // Turns a percent into a multiple, for example 150 into 1.5.
                doubleLineSpacingOrNull = new java.lang.Double(doubleLineSpacingOrNull.doubleValue() / 100);
            }

            return doubleLineSpacingOrNull;
        }

        /// <summary>
        /// Reads the last character of the untrimmed string. '50% ' with a trailing space therefore
        /// counts as no percentage; tryCalcPercentage then trims it to '50%', which fails to parse
        /// and yields null.
        /// </summary>
        private static bool isPercentage(String value)
        {
            char lastChar = StringImpl.charAt(value, StringImpl.length(value) - 1);
            if (lastChar == '%')
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Lengths go to setIndent as absolute values. Strings other than 'inherit' are parsed as
        /// numbers and become percentage indents.
        /// </summary>
        private static SimplifiedHTMLTextStyle textIndentStyle(elmevio.convertschema.PropertyValues values, SimplifiedHTMLTextStyle result)
        {
            int i;
            for (i = 0; (i < values.size()); i++)
            {
                elmevio.convertschema.PropertyValue value = values.get(i);
                if (value.isStr())
                {
                    String str = StringImpl.toLowerCase(value.asStr());
                    if (StringImpl.equals(str, "inherit"))
                    {
                        continue;
                    }

                    result = setPercentageValue(result, str);
                }
                else if (value.isLen())
                {
                    result = setIndent(result, value.asLen(), false);
                }
                else if (value.isCol())
                {
                    continue;
                }
                else if (value.isUrl())
                {
                    continue;
                }
                else
                {
                    throw Err.errM(value);
                }
            }

            return result;
        }

        /// <summary>
        /// Any string that parses as a number becomes a percentage length, with or without a '%'.
        /// Both '10%' and '10' give a 10 percent first-line indent. Non-numeric keywords are
        /// ignored.
        /// </summary>
        private static SimplifiedHTMLTextStyle setPercentageValue(SimplifiedHTMLTextStyle result, String value)
        {
            bool percentageValue = isPercentage(value);
            java.lang.Double r = tryCalcPercentage(value, percentageValue);
            if (r != null)
            {
                result = setIndent(result, LengthHelper.createPct(r.doubleValue()), true);
            }

            return result;
        }

        /// <summary>
        /// For absolute lengths, the sign after conversion to centimetres picks the kind. -0.5cm
        /// gives a hanging indent that holds that same negative length, 1cm gives a first-line
        /// indent, and zero gives no indent. Percentage indents skip the conversion and are always
        /// first-line, whatever their sign.
        /// </summary>
        private static SimplifiedHTMLTextStyle setIndent(SimplifiedHTMLTextStyle style, Length indent, bool percentage)
        {
            if (!percentage)
            {
                double cm = LengthHelper.calcCm(indent);

                if (cm < 0)
                {
                    style = style.setIndent(elmevio.reportschema.document.RSTextIndent.createHanging(indent));
                }
                else if (cm > 0)
                {
                    style = style.setIndent(elmevio.reportschema.document.RSTextIndent.createFirstLine(indent));
                }
                else
                {
                    style = style.setIndent(elmevio.reportschema.document.RSTextIndent.createNone());
                }
            }
            else
            {
                style = style.setIndent(elmevio.reportschema.document.RSTextIndent.createFirstLine(indent));
            }

            return style;
        }
    }
}
