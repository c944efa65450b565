/*
 * Collects the images an HTML node tree refers to and downloads them into a convertschema
 * Resources set. loadResources first finds a base URL. It takes the HREF of the first BASE tag, or
 * else a "SourceURL:" line in a leading text node. It then walks every tag to gather IMG SRC
 * values and the url() values of image-related style properties. The raw references and a
 * ResolvingDownloader go to ResourcesDownloader, so each reference is resolved against the base
 * only when it is downloaded. The base URL is the only state shared between the gathering and
 * downloading steps.
 */
namespace elmevio.htmlparser.resourcereader
{
    using System;
    
    
    public class ResourceLoader
    {
        
        public static elmevio.convertschema.Resources loadResources(elmevio.convertschema.NodeArray nodes, elmevio.htmlparser.urlreader.intf.URLReader uriReader)
        {
            // The base may be null. Resolution against it happens later, inside
            // ResolvingDownloader, so the references gathered next stay exactly as written in the
            // markup.
            string baseURL = tryGetBaseURL(nodes);
            Resources found = processNodes(nodes, baseURL, uriReader);
            Downloader downloader = new ResolvingDownloader(baseURL, uriReader);
            elmevio.convertschema.Resources loaded = ResourcesDownloader.loadResources(found, downloader);
            return loaded;
        }
        
        /// <summary>
        /// Prefers the HREF of the first BASE tag found anywhere in the tree. Only when that gives
        /// null does it look at the first top-level node, so a BASE tag without HREF falls through
        /// to the SourceURL check.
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
            // The fallback reads a "SourceURL:" marker only from a text node that is the very
            // first node. A leading remark or tag leaves the URL null, and any other node kind
            // raises the error built by Err.errM.
            if (url == null && nodes.size() > 0) {
                first = nodes.get(0);
                if (!first.isRemark()) {
                    if (first.isText()) {
                        text = first.asText();
                        markerIndex = text.IndexOf("SourceURL:", StringComparison.Ordinal);
                        if (markerIndex != -1) {
                            // For text "Version:1\r\nSourceURL:abc\r\nx", start lands just past
                            // the colon and end at the next CRLF, giving "abc". Nothing is
                            // trimmed, so "SourceURL: abc" keeps its leading space.
                            start = markerIndex + ("SourceURL:").Length;
                            end = text.IndexOf("\r\n", start, StringComparison.Ordinal);
                            // Falls back to a bare LF, and then to the end of the text when the
                            // marker sits on the last line.
                            if (end == -1) {
                                end = text.IndexOf("\n", start, StringComparison.Ordinal);
                            }
                            if (end == -1) {
                                end = text.Length;
                            }
                            url = text.Substring(start, end - start);
                        }
                    }
                    else if (!first.isTag()) {
                        throw ocean.common.Err.errM(first);
                    }
                }
            }
            // Backslashes become slashes, so a base written as "a\b\" comes back as "a/b/".
            string normalized = tryNormalizeURL(url);
            return normalized;
        }
        
        /// <summary>
        /// Depth-first, pre-order search: a tag is tested before its children, so the first match
        /// in document order wins. Both names are upper-cased before comparing, so "base" matches
        /// "BASE". Remarks and text are skipped, and an unknown node kind raises Err.errM's error.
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
        /// Scans the attributes in order and returns the value of the first one whose name matches
        /// ignoring case, so later duplicates are ignored. Returns null when none matches.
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
        
        /// <summary>
        /// Null passes through unchanged. Otherwise only backslashes are replaced.
        /// </summary>
        private static string tryNormalizeURL(string urlOrNull)
        {
            if (urlOrNull == null) {
                return null;
            }
            return urlOrNull.Replace('\\', '/');
        }
        
        /// <summary>
        /// Recursively gathers references from every tag at every depth, adding each tag's own
        /// references before those of its children. Null entries are dropped before put. The value
        /// put returns replaces result each time, and how repeated references are handled is up to
        /// Resources.
        /// </summary>
        private static Resources processNodes(elmevio.convertschema.NodeArray nodes, string baseURLOrNull, elmevio.htmlparser.urlreader.intf.URLReader urlReader)
        {
            Resources result = Resources.EMPTY;
            for (int index = 0; index < nodes.size(); index++) {
                elmevio.convertschema.Node node = nodes.get(index);
                if (node.isRemark()) {
                    continue;
                }
                if (node.isText()) {
                    continue;
                }
                if (node.isTag()) {
                    elmevio.convertschema.Tag tag = node.asTag();
                    Resources tagResources = processTag(tag, baseURLOrNull, urlReader);
                    foreach (Resource resource in tagResources.getAll()) {
                        if (resource != null) {
                            result = result.put(resource);
                        }
                    }
                    elmevio.convertschema.NodeArray children = tag.getChildren();
                    {
                        Resources childResources = processNodes(children, baseURLOrNull, urlReader);
                        foreach (Resource childResource in childResources.getAll()) {
                            if (childResource != null) {
                                result = result.put(childResource);
                            }
                        }
                    }
                }
                else {
                    throw ocean.common.Err.errM(node);
                }
            }
            return result;
        }
        
        /// <summary>
        /// An IMG tag contributes only its SRC value, unresolved, and its style is not examined. An
        /// IMG without SRC yields an empty set. Every other tag contributes the image URLs found in
        /// its style declaration.
        /// </summary>
        private static Resources processTag(elmevio.convertschema.Tag tag, string baseURLOrNull, elmevio.htmlparser.urlreader.intf.URLReader urlReader)
        {
            Resources result = Resources.EMPTY;
            string src;
            Resource resource;
            if (tag.getName().ToUpper().Equals("IMG")) {
                src = tryGetAttrValue(tag, "SRC");
                if (src != null) {
                    resource = Resource.create(src);
                    result = result.put(resource);
                }
            }
            else {
                result = processTagStyle(tag.getStyle(), baseURLOrNull, urlReader, result);
            }
            return result;
        }
        
        /// <summary>
        /// Walks every value of every property. Strings, lengths and colours are skipped. A URL is
        /// kept only when the property is one of isImageStyle's names, and any other value kind
        /// raises Err.errM's error. The incoming set is extended and returned, so the caller passes
        /// its accumulator in.
        /// </summary>
        private static Resources processTagStyle(elmevio.convertschema.StyleDeclaration style, string baseURLOrNull, elmevio.htmlparser.urlreader.intf.URLReader urlReader, Resources resources)
        {
            int propertyIndex;
            elmevio.convertschema.Property property;
            elmevio.convertschema.PropertyValues values;
            int valueIndex;
            elmevio.convertschema.PropertyValue value;
            Resource resource;
            for (propertyIndex = 0; propertyIndex < style.size(); propertyIndex++) {
                property = style.get(propertyIndex);
                values = property.getValues();
                for (valueIndex = 0; valueIndex < values.size(); valueIndex++) {
                    value = values.get(valueIndex);
                    if (value.isStr()) {
                        continue;
                    }
                    if (value.isLen()) {
                        continue;
                    }
                    if (value.isCol()) {
                        continue;
                    }
                    if (value.isUrl()) {
                        // The name is lower-cased here because isImageStyle compares exactly:
                        // "Background-Image" becomes "background-image" and matches.
                        if (isImageStyle(property.getName().ToLower())) {
                            resource = Resource.create(value.asUrl());
                            resources = resources.put(resource);
                        }
                    }
                    else {
                        throw ocean.common.Err.errM(value);
                    }
                }
            }
            return resources;
        }
        
        /// <summary>
        /// Exact, case-sensitive match against three names. Any other property, such as
        /// "border-image", returns false.
        /// </summary>
        private static bool isImageStyle(string name)
        {
            if (name.Equals("list-style-image") || name.Equals("background") || name.Equals("background-image")) {
                return true;
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// First turns backslashes into slashes, then resolves against the base with URLHelper. A
        /// null base leaves the normalized URL as it is, while a malformed absolute base can give
        /// null.
        /// </summary>
        private static string tryNormalize(string url, string baseURLOrNull)
        {
            url = tryNormalizeURL(url);
            if (url == null) {
                return null;
            }
            url = elmevio.htmlparser.urlreader.helpers.URLHelper.tryResolveURL(baseURLOrNull, url);
            if (url == null) {
                return null;
            }
            return url;
        }
        
        /// <summary>
        /// Downloader bound to one base URL and one URL reader. Each tryDownload call stands alone
        /// and keeps no other state.
        /// </summary>
        public class ResolvingDownloader : Downloader
        {
            
            public readonly string baseURLOrNull;
            
            public readonly elmevio.htmlparser.urlreader.intf.URLReader urlReader;
            
            public virtual schema.runtime.datatypes.SchemaBinary tryDownload(string url)
            {
                // Any step that yields null ends the call with null instead of an exception: a
                // null input, a failed resolution or an unread resource.
                string normalized = tryNormalize(url, baseURLOrNull);
                if (normalized == null) {
                    return null;
                }
                sbyte[] data = urlReader.tryReadResource(normalized);
                if (data == null) {
                    return null;
                }
                return schema.runtime.datatypes.SchemaBinary.create(data);
            }
            
            public ResolvingDownloader(string baseURLOrNull, elmevio.htmlparser.urlreader.intf.URLReader urlReader)
            {
                this.baseURLOrNull = baseURLOrNull;
                this.urlReader = urlReader;
            }
        }
    }
}
