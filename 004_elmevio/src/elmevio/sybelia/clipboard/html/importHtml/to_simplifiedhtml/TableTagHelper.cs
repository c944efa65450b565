using elmevio.convertschema;
using elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml;
using elmevio.core;
using ocean.common;
using ocean.parser;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.xml;
using elmevio.sybelia.clipboard.html.importHtml;
using elmevio.codeeditor.javasrc;
using elmevio.codeeditor;
using elmevio.util.html;

namespace elmevio.sybelia.clipboard.html.importHtml.to_simplifiedhtml {
   /// <summary>
   /// Declared in the same namespace as the CSS helper, which calls tryGetWidthPercentageOnly on it
   /// for percentage lengths.
   /// </summary>
   public class TableTagHelper {
   }
}
