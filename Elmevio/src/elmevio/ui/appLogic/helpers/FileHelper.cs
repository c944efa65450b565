/*
 * Static helpers for files and file dialogs: they turn optional FSPath values into names,
 * normalise a path given as a string, adjust or add a path's extension, and build ExtensionFilter
 * values from descriptions and extensions. Each method works on its arguments alone and returns a
 * new FSPath or filter value; filters and extension sets are built by keeping the return value of
 * add.
 */
using System;
using System.Text;
using java.io;
using java.lang;
using elmevio.ui.lang;
using elmevio.ui.compLib.types;

namespace elmevio.ui.appLogic.helpers
{
    public class FileHelper
    {
        
        /// <summary>
        /// Without a path the name is the empty string, as in getUfnFileName.
        /// </summary>
        public static String getGrsFileName(elmevio.ui.compLib.types.FSPath pathOrNull, Dictionary dictionary) {
            if (pathOrNull == null) {
                return "";
            }
            return pathOrNull.getPath();
        }
        
        public static String getUfnFileName(elmevio.ui.compLib.types.FSPath pathOrNull, Dictionary dictionary) {
            if (pathOrNull == null) {
                return "";
            }
            return pathOrNull.getPath();
        }
        
        /// <summary>
        /// A missing report path is named by the dictionary's empty-document text, read from its
        /// model with get and cast to String.
        /// </summary>
        public static String getRepFileName(elmevio.ui.compLib.types.FSPath pathOrNull, Dictionary dictionary) {
            if (pathOrNull == null) {
                return (String)dictionary.getEmptyDocumentRepName().get();
            }
            return pathOrNull.getPath();
        }
        
        /// <summary>
        /// When the string starts with a double quote and is longer than two characters, its first
        /// and last characters are removed, so a quoted C:\x y.rep becomes C:\x y.rep; a bare pair
        /// of quotes is kept. The result is then made canonical with java.io.File, falling back to
        /// the absolute path when getCanonicalPath throws IOException.
        /// </summary>
        public static String tryGetFilePath(String filePath) {
            if (filePath.StartsWith("\"", StringComparison.Ordinal) && filePath.Length > 2) {
                filePath = filePath.Substring(1, filePath.Length - 2);
            }
            try {
                return new File(filePath).getCanonicalPath();
            } catch (IOException) {
                return new File(filePath).getAbsolutePath();
            }
        }
        
        public static elmevio.ui.compLib.types.FSPath fixPathExtension(elmevio.ui.compLib.types.FSPath path, String ext, String sep) {
            String extensionStr = "." + ext;
            StringBuilder sb = new StringBuilder();
            String pathStr = path.getPath();
            // The path is lowercased before the comparison, so x.REP already counts as ending in
            // .rep when ext is rep.
            if (pathStr.ToLower().EndsWith(extensionStr, StringComparison.Ordinal)) {
                return path;
            } else {
                
                // An existing extension is replaced only if its dot lies after the last separator:
                // with sep "/" and ext "rep", a/b.txt becomes a/b.rep while a.d/b becomes
                // a.d/b.rep.
                int dotIdx = pathStr.LastIndexOf('.');
                int sepIdx = pathStr.LastIndexOf(sep, StringComparison.Ordinal);
                if (dotIdx != -1 && dotIdx > sepIdx) {
                    sb.Append(pathStr.Substring(0, (dotIdx) - (0)));
                } else {
                    sb.Append(pathStr);
                }
                sb.Append(extensionStr);
                return elmevio.ui.compLib.types.FSPath.create(sb.ToString());
            }
        }
        public static elmevio.ui.compLib.types.FSPath appendExtensionIfEmpty(elmevio.ui.compLib.types.FSPath path, String ext) {
            
            String str = path.getPath();
            String pathString = str.ToLower();
            int dotIdx = pathString.LastIndexOf('.');
            // For ./a/b.c the last dot is at 5, the last "./" at 0 and the last separator at 3, so
            // nothing is appended; for ./abc the dot and "./" are both at 0, giving ./abc.rep with
            // ext rep.
            int pwdFileIdx = pathString.LastIndexOf("./", StringComparison.Ordinal);  // to prevent ./a/b.c case
            int sepIdx = pathString.LastIndexOfAny(new char[] { '/', '\\' });
            // Positions come from the lowercased copy, but the extension is appended to the
            // original string, so the path's case is kept.
            StringBuilder sb = new StringBuilder();
            sb.Append(str);
            // Appends the extension when there is no dot, the dot is the last character, the
            // dot belongs to a "./" segment or lies before the last separator, e.g. "x." becomes "x..rep".
            if (dotIdx == -1 || (dotIdx > pathString.Length - (2)) || (dotIdx == pwdFileIdx) || (dotIdx < sepIdx)) {
                sb.Append(".");
                sb.Append(ext);
            }
            return elmevio.ui.compLib.types.FSPath.create(sb.ToString());
        }
        /// <summary>
        /// Builds a filter with exactly one entry holding one extension.
        /// </summary>
        public static ExtensionFilter createSingleExtFilter(String descr, String ext) {
            Extensions primarySet1 = new Extensions();
            primarySet1 = primarySet1.add(ext);
            ExtensionFilterEntry ufnFilterEntry = ExtensionFilterEntry.create(descr, primarySet1);
            ExtensionFilter extFilter = ExtensionFilter.EMPTY.add(ufnFilterEntry);
            return extFilter;
        }
        
    
        /// <summary>
        /// Like the string overload, but the description is the model's current value, cast to
        /// String.
        /// </summary>
        public static ExtensionFilter createSingleExtFilter(ocean.models.Model descr, String ext) {
            Extensions primarySet1 = new Extensions();
            primarySet1 = primarySet1.add(ext);
            String str = (String)descr.get();
            ExtensionFilterEntry ufnFilterEntry = ExtensionFilterEntry.create(str, primarySet1);
            ExtensionFilter extFilter = ExtensionFilter.EMPTY.add(ufnFilterEntry);
            return extFilter;
        }

        /// <summary>
        /// One entry covering several extensions under a single description.
        /// </summary>
        public static ExtensionFilter createMultipleExtFilter(String descr, Extensions exts) {
            ExtensionFilterEntry ufnFilterEntry = ExtensionFilterEntry.create(descr, exts);
            ExtensionFilter extFilter = ExtensionFilter.EMPTY.add(ufnFilterEntry);
            return extFilter;
        }

        
        /// <summary>
        /// Returns the filter with one more single-extension entry appended; the returned value is
        /// the filter to use.
        /// </summary>
        public static ExtensionFilter addExtension(ExtensionFilter extFilter, String descr, String ext) {
            Extensions primarySet1 = new Extensions();
            primarySet1 = primarySet1.add(ext);
            ExtensionFilterEntry ufnFilterEntry = ExtensionFilterEntry.create(descr, primarySet1);
            extFilter = extFilter.add(ufnFilterEntry);
            return extFilter;
        }

        public static ExtensionFilter addExtensions(ExtensionFilter extFilter, String descr, Extensions exts) {
            ExtensionFilterEntry ufnFilterEntry = ExtensionFilterEntry.create(descr, exts);
            extFilter = extFilter.add(ufnFilterEntry);
            return extFilter;
        }

    }
}
