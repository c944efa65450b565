/*
 * Resolves a possibly relative URL against a context URL with plain string rules. It turns to
 * java.net.URL only when the context itself is absolute.
 */
namespace elmevio.htmlparser.urlreader.helpers
{
    using System;
    
    
    public class URLHelper
    {
        
        /// <summary>
        /// The order of checks matters. A null context or an absolute spec returns spec unchanged.
        /// An absolute context goes through java.net.URL and gives null if malformed. A spec
        /// starting with "/" is kept. Otherwise spec is appended to the context up to its last
        /// slash: "img/page.htm" with "a.png" gives "img/a.png", and a context with no slash
        /// returns spec.
        /// </summary>
        public static string tryResolveURL(string contextOrNull, string spec)
        {
            if (contextOrNull == null) {
                return spec;
            }
            if (isAbsoluteURL(spec)) {
                return spec;
            }
            if (isAbsoluteURL(contextOrNull)) {
                try {
                    java.net.URL context = new java.net.URL(contextOrNull);
                    return new java.net.URL(context, spec).ToString();
                }
                catch (java.net.MalformedURLException) {
                    return null;
                }
            }
            if (isAbsolutePathURL(spec)) {
                return spec;
            }
            int lastSlash = contextOrNull.LastIndexOf('/');
            if (lastSlash < 0) {
                return spec;
            }
            return (new java.lang.StringBuffer()).append(contextOrNull.Substring(0, lastSlash + 1)).append(spec).ToString();
        }
        
        /// <summary>
        /// Anything containing ":/" anywhere counts as absolute, so "c:/x" qualifies too.
        /// </summary>
        private static bool isAbsoluteURL(string s)
        {
            if (s.IndexOf(":/", StringComparison.Ordinal) < 0) {
                return false;
            }
            return true;
        }
        
        private static bool isAbsolutePathURL(string s)
        {
            if (s.Length > 0 && s[0] == '/') {
                return true;
            }
            return false;
        }
    }
}
