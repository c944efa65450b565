/*
 * Builds one flat style sheet from an HTML node tree by walking it depth first and taking CSS from
 * STYLE text and from LINK stylesheets fetched through the resource reader. Each parsed sheet is
 * reduced to plain style rules: @import rules are followed by downloading, rules and imports whose
 * media don't match the accepted medium are dropped, and url() values are made absolute against
 * the address of the sheet they came from. Download, parse and simplify call one another
 * recursively, with a depth counter that each downloaded sheet raises by one and that stops a
 * chain after eight downloads.
 */
using System;
using elmevio.htmlparser.parser.css.intf;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.stylesheet.helpers;
using elmevio.htmlparser.parser.css.textloader;
using elmevio.htmlparser.parser.css.types;
using elmevio.htmlparser.resourcereader;
using ocean.common;
using elmevio.convertschema;

namespace elmevio.htmlparser.parser.css.stylesheet
{
    public class DocStyleSheetExtractor
    {
        private readonly CSSParser cssParser;
        private readonly ResourceReader resReader;
        private readonly TextLoader textLoader;
        private const int maxRecurrenceDepth = 8;
        /// <summary>
        /// Depth given to the first parse or download started directly from a STYLE or LINK tag.
        /// </summary>
        private const int initialInvocation = 1;

        public DocStyleSheetExtractor(CSSParser cssParser, ResourceReader resReader)
        {
            this.cssParser = cssParser;
            this.resReader = resReader;
            // The text loader reads through the same resource reader that resolves addresses.
            textLoader = new TextLoader(resReader);
        }

        /// <summary>
        /// Visits nodes in document order and appends each tag's own sheet before its children's,
        /// so rules keep the order in which their sources appear in the page. The children of every
        /// tag are searched, LINK and STYLE included; text and remark nodes add nothing, and any
        /// other node kind throws.
        /// </summary>
        public virtual SimpleStyleSheet extract(NodeArray @in)
        {
            SimpleStyleSheet result = SimpleStyleSheet.EMPTY;
            for (int i = 0; i < @in.size(); i++)
            {
                Node node = @in.@get(i);
                if (node.isTag())
                {
                    Tag tag = node.asTag();
                    string tagName = tag.getName();
                    if (equalsIgnoreCase(tagName, "LINK"))
                    {
                        // Both tag kinds are read against the default medium, so a LINK media
                        // attribute is matched against "screen".
                        result = result.concat(this.processLinkTag(tag, MediaListHelper.getDefaultMedia()));
                    }
                    else if (equalsIgnoreCase(tagName, "STYLE"))
                    {
                        result = result.concat(this.processStyleTag(tag, MediaListHelper.getDefaultMedia()));
                    }

                    result = result.concat(extract(tag.getChildren()));
                }
                else if (node.isText())
                {
                }
                else if (node.isRemark())
                {
                }
                else
                {
                    throw Err.errM(node);
                }
            }

            return result;
        }

        private static bool equalsIgnoreCase(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private SimpleStyleSheet processStyleTag(Tag tag, string acceptedMedia)
        {
            SimpleStyleSheet result = SimpleStyleSheet.EMPTY;
            if (tag.getChildren().size() == 1)
            {
                Node child = tag.getChildren().@get(0);
                if (child.isText())
                {
                    result = this.parseToSimpleStyleSheet(child.asText(), null, acceptedMedia, initialInvocation);
                }
                else if (child.isRemark())
                {
                }
                else if (child.isTag())
                {
                }
                else
                {
                    throw Err.errM(child);
                }
            }

            return result;
        }

        private SimpleStyleSheet processLinkTag(Tag tag, string acceptedMedia)
        {
            // Each check below returns an empty sheet instead of failing: href and rel must both
            // be present, rel must equal "stylesheet" ignoring case (so "alternate stylesheet" is
            // skipped), and type and media reject only when present and not matching.
            string @ref = this.tryFindingAttrByName(tag.getAttrs(), "href");
            if (@ref == null)
            {
                return SimpleStyleSheet.EMPTY;
            }

            string rel = this.tryFindingAttrByName(tag.getAttrs(), "rel");
            if (rel == null)
            {
                return SimpleStyleSheet.EMPTY;
            }

            if (!equalsIgnoreCase(rel, "stylesheet"))
            {
                return SimpleStyleSheet.EMPTY;
            }

            string type = this.tryFindingAttrByName(tag.getAttrs(), "type");
            if (type != null)
            {
                if (!equalsIgnoreCase(type, "text/css"))
                {
                    return SimpleStyleSheet.EMPTY;
                }
            }

            string media = this.tryFindingAttrByName(tag.getAttrs(), "media");
            if (media != null)
            {
                MediaList mediaList = MediaListHelper.create(media);
                if (!MediaListHelper.match(acceptedMedia, mediaList))
                {
                    return SimpleStyleSheet.EMPTY;
                }
            }

            // The href is passed on unresolved because the context is null; the downloaded sheet's
            // own address then becomes the context for its imports and url() values.
            return this.retrieveSimpleStyleSheetFromURL(null, @ref, acceptedMedia, initialInvocation);
        }

        /// <summary>
        /// Returns the value of the first attribute whose name matches ignoring case, or null when
        /// none does; later attributes with the same name are never reached.
        /// </summary>
        private string tryFindingAttrByName(Attrs attrs, string name)
        {
            for (int i = 0; i < attrs.size(); i++)
            {
                Attr attr = attrs.@get(i);
                if (equalsIgnoreCase(attr.getName(), name))
                {
                    return attr.getValue();
                }
            }

            return null;
        }

        /// <summary>
        /// Imported sheets and this sheet's own rules go into two separate accumulators that are
        /// joined at the end, so every imported rule comes before every local rule whatever order
        /// they were written in; imports keep their written order among themselves. Imports share
        /// the caller's recurrenceDepth, which the download step raises. Rule kinds other than
        /// style and import throw.
        /// </summary>
        private SimpleStyleSheet simplifyStyleSheet(StyleSheet styleSheet, string
                                                    urlContextOrNull, string acceptedMedia, int recurrenceDepth)
        {
            SimpleStyleSheet simpleSS = SimpleStyleSheet.EMPTY;
            SimpleStyleSheet result = SimpleStyleSheet.EMPTY;
            for (int i = 0; i < styleSheet.size(); i++)
            {
                Rule rule = styleSheet.@get(i);
                if (rule.isStyleRule())
                {
                    SimpleStyleRule simpleStyleRule = this.trySimplifyStyleRule(rule.asStyleRule(), urlContextOrNull, acceptedMedia);
                    if (simpleStyleRule != null)
                    {
                        SimpleRule simpleRule = SimpleRule.createSimpleStyleRule(simpleStyleRule);
                        simpleSS = simpleSS.@add(simpleRule);
                    }
                }
                else if (rule.isImportRule())
                {
                    MediaList importMediaList = rule.asImportRule().getMediaList();
                    // An import whose media list doesn't match is skipped without downloading; one
                    // with an empty media list always passes.
                    if (!MediaListHelper.match(acceptedMedia, importMediaList))
                    {
                        continue;
                    }

                    SimpleStyleSheet importedSS = this.retrieveSimpleStyleSheetFromURL(urlContextOrNull, rule.asImportRule()
                                                                                    .getUri(), acceptedMedia, recurrenceDepth);
                    result = result.concat(importedSS);
                }
                else
                {
                    throw Err.errM(rule);
                }
            }

            result = result.concat(simpleSS);
            return result;
        }
        
        /// <summary>
        /// Returns null to drop the rule when its media list excludes the accepted medium;
        /// otherwise keeps the selectors and rebuilds the declaration with resolved URLs.
        /// </summary>
        private SimpleStyleRule trySimplifyStyleRule(StyleRule styleRule, string urlContextOrNull, string acceptedMedia)
        {
            MediaList mediaList = styleRule.getMediaList();
            if (!MediaListHelper.match(acceptedMedia, mediaList))
            {
                return null;
            }

            StyleDeclaration simpleDecl = this.simplifyStyleDeclaration(styleRule.getDeclaration(), urlContextOrNull);
            return SimpleStyleRule.create(styleRule.getSelectors(), simpleDecl);
        }

        /// <summary>
        /// Rebuilds the declaration property by property in the same order; only URL values can
        /// change.
        /// </summary>
        private StyleDeclaration simplifyStyleDeclaration(StyleDeclaration styleDecl, string urlContextOrNull)
        {
            StyleDeclaration result = StyleDeclaration.EMPTY;
            for (int i = 0; i < styleDecl.size(); i++)
            {
                Property simpleProp = this.simplifyProperty(styleDecl.@get(i), urlContextOrNull);
                result = result.@add(simpleProp);
            }

            return result;
        }

        private Property simplifyProperty(Property prop, string urlContextOrNull)
        {
            PropertyValues simpleValues = this.simplifyPropertyValues(prop.getValues(), urlContextOrNull);
            return Property.create(prop.getName(), simpleValues);
        }

        private PropertyValues simplifyPropertyValues(PropertyValues values, string urlContextOrNull)
        {
            PropertyValues result = PropertyValues.EMPTY;
            for (int i = 0; i < values.size(); i++)
            {
                PropertyValue simpleValue = this.simplifyPropertyValue(values.@get(i), urlContextOrNull);
                result = result.@add(simpleValue);
            }

            return result;
        }

        /// <summary>
        /// Strings, lengths and colours pass through unchanged. A URL is replaced by the resolved
        /// address only when there is a context and resolution succeeds; otherwise the original
        /// value is kept, so a sheet from a STYLE tag keeps its relative URLs. Any other value kind
        /// throws.
        /// </summary>
        private PropertyValue simplifyPropertyValue(PropertyValue value, string urlContextOrNull)
        {
            if (value.isStr())
            {
                return value;
            }

            if (value.isLen())
            {
                return value;
            }

            if (value.isCol())
            {
                return value;
            }

            if (value.isUrl())
            {
                if (urlContextOrNull == null)
                {
                    return value;
                }

                string resolvedURL = resReader.tryResolveAddress(urlContextOrNull, value.asUrl());
                if (resolvedURL == null)
                {
                    return value;
                }

                return PropertyValue.createUrl(resolvedURL);
            }

            throw Err.errM(value);
        }

        /// <summary>
        /// A sheet the parser can't read yields an empty sheet, so unreadable CSS contributes no
        /// rules instead of stopping extraction.
        /// </summary>
        private SimpleStyleSheet parseToSimpleStyleSheet(string s, string urlContextOrNull, string acceptedMedia,
                                                         int recurrenceDepth)
        {
            StyleSheet styleSheet = cssParser.tryParseStyleSheet(s);
            if (styleSheet == null)
            {
                return SimpleStyleSheet.EMPTY;
            }

            return this.simplifyStyleSheet(styleSheet, urlContextOrNull, acceptedMedia, recurrenceDepth);
        }

        private SimpleStyleSheet retrieveSimpleStyleSheetFromURL(string urlContextOrNull, string urlString,
                                                                 string acceptedMedia, int recurrenceDepth)
        {
            if (recurrenceDepth > maxRecurrenceDepth)
            {
                return SimpleStyleSheet.EMPTY;
            }

            string url;
            if (urlContextOrNull == null)
            {
                url = urlString;
            }
            else
            {
                string resolvedURL = resReader.tryResolveAddress(urlContextOrNull, urlString);
                if (resolvedURL == null)
                {
                    return SimpleStyleSheet.EMPTY;
                }

                url = resolvedURL;
            }

            string content = textLoader.tryDownload(url);
            if (content == null)
            {
                return SimpleStyleSheet.EMPTY;
            }

            // The sheet's own address becomes the context for its nested imports and url() values,
            // and the depth rises by one for the next level.
            return this.parseToSimpleStyleSheet(content, url, acceptedMedia, recurrenceDepth + 1);
        }
    }
}
