/*
 * Reads single resources referenced from an HTML node tree, resolving each URL against a base
 * found once, when the reader is created. create is the only way to build a reader. It finds the
 * base by the same rules ResourceLoader uses and stores it together with the URL reader.
 * tryReadURL and tryResolveAddress then leave resolving and reading to that URLReader instead of
 * URLHelper.
 */
namespace elmevio.htmlparser.resourcereader
{
    using System;
    
    
    public class ResourceReader
    {
        
        /// <summary>
        /// Null when the nodes had neither a BASE HREF nor a SourceURL line; tryReadURL then skips
        /// resolution.
        /// </summary>
        private readonly string baseURLOrNull;
        
        private readonly elmevio.htmlparser.urlreader.intf.URLReader urlReader;
        
        private ResourceReader(string baseURLOrNull, elmevio.htmlparser.urlreader.intf.URLReader urlReader)
        {
            this.baseURLOrNull = baseURLOrNull;
            this.urlReader = urlReader;
        }
        
        public static ResourceReader create(elmevio.convertschema.NodeArray nodes, elmevio.htmlparser.urlreader.intf.URLReader urlReader)
        {
            string baseURL = tryGetBaseURL(nodes);
            ResourceReader reader = new ResourceReader(baseURL, urlReader);
            return reader;
        }
        
        /// <summary>
        /// Normalizes backslashes, resolves against the base only when one exists, then reads the
        /// bytes and wraps them. A null at any step returns null. With a null base, the normalized
        /// URL reaches the reader unresolved.
        /// </summary>
        public virtual schema.runtime.datatypes.SchemaBinary tryReadURL(string url)
        {
            string normalized = tryNormalizeURL(url);
            if (normalized == null) {
                return null;
            }
            string baseURL = baseURLOrNull;
            if (baseURL != null) {
                normalized = urlReader.tryResolveURL(baseURL, normalized);
                if (normalized == null) {
                    return null;
                }
            }
            sbyte[] data = urlReader.tryReadResource(normalized);
            if (data == null) {
                return null;
            }
            schema.runtime.datatypes.SchemaBinary binary = schema.runtime.datatypes.SchemaBinary.create(data);
            return binary;
        }
        
        /// <summary>
        /// Ignores the stored base, so the caller must supply both parts.
        /// </summary>
        public virtual string tryResolveAddress(string @base, string child)
        {
            string resolved = urlReader.tryResolveURL(@base, child);
            return resolved;
        }
        
        /// <summary>
        /// A BASE tag with no HREF falls through to the SourceURL check. A leading node that is
        /// neither remark, text nor tag raises Err.errM's error.
        /// </summary>
        private static string tryGetBaseURL(elmevio.convertschema.NodeArray nodes)
        {
            string url = null;
            elmevio.convertschema.Tag baseTag = tryGetTag(nodes, "BASE");
            if (baseTag != null) {
                url = tryGetAttrValue(baseTag, "HREF");
            }
            elmevio.convertschema.Node first;
            string text;
            int markerIndex;
            int start;
            int end;
            if (url == null && nodes.size() > 0) {
                first = nodes.get(0);
                if (!first.isRemark()) {
                    if (first.isText()) {
                        text = first.asText();
                        markerIndex = text.IndexOf("SourceURL:", StringComparison.Ordinal);
                        if (markerIndex != -1) {
                            start = markerIndex + ("SourceURL:").Length;
                            end = text.IndexOf("\r\n", start, StringComparison.Ordinal);
                            if (end == -1) {
                                end = text.IndexOf("\n", start, StringComparison.Ordinal);
                            }
                            if (end == -1) {
                                end = text.Length;
                            }
                            // For "SourceURL:abc\nx" the CRLF search fails and the LF search stops
                            // at index 13, so the substring from 10 to 13 is "abc".
                            url = text.Substring(start, end - start);
                        }
                    }
                    else if (!first.isTag()) {
                        throw ocean.common.Err.errM(first);
                    }
                }
            }
            string normalized = tryNormalizeURL(url);
            return normalized;
        }
        
        /// <summary>
        /// Pre-order, depth-first search that returns the first match in document order, comparing
        /// upper-cased names.
        /// </summary>
        private static elmevio.convertschema.Tag tryGetTag(elmevio.convertschema.NodeArray nodes, string tagName)
        {
            int index;
            elmevio.convertschema.Node node;
            elmevio.convertschema.Tag tag;
            for (index = 0; index < nodes.size(); index++) {
                node = nodes.get(index);
                if (node.isRemark()) {
                    continue;
                }
                if (node.isText()) {
                    continue;
                }
                if (node.isTag()) {
                    tag = node.asTag();
                    if (tag.getName().ToUpper().Equals(tagName.ToUpper())) {
                        return tag;
                    }
                    elmevio.convertschema.Tag childTag = tryGetTag(tag.getChildren(), tagName);
                    if (childTag != null) {
                        return childTag;
                    }
                }
                else {
                    throw ocean.common.Err.errM(node);
                }
            }
            return null;
        }
        
        /// <summary>
        /// Returns the value of the first attribute whose name matches ignoring case, or null.
        /// </summary>
        private static string tryGetAttrValue(elmevio.convertschema.Tag tag, string attrName)
        {
            elmevio.convertschema.Attrs attrs = tag.getAttrs();
            int index;
            elmevio.convertschema.Attr attr;
            for (index = 0; index < attrs.size(); index++) {
                attr = attrs.get(index);
                if (attr.getName().ToUpper().Equals(attrName.ToUpper())) {
                    return attr.getValue();
                }
            }
            return null;
        }
        
        private static string tryNormalizeURL(string urlOrNull)
        {
            if (urlOrNull == null) {
                return null;
            }
            return urlOrNull.Replace('\\', '/');
        }
    }
}
