using elmevio.convertschema;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml;
using ocean.common;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.sybelia.clipboard.html.importHtml;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml {
   /// <summary>
   /// Declared in the same namespace as the CSS helper, which calls tryGetWidthPercentageOnly on it
   /// for percentage lengths.
   /// </summary>
   public class TableTagHelper {
   }
}
