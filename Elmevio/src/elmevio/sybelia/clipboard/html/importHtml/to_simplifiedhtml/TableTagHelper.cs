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
      /// <summary>
      /// The integer at the start of value ("12px" gives 12, "-3" gives -3); null when value
      /// does not start with one.
      /// </summary>
      private static java.lang.Integer tryLeadingInt(string value)
      {
      	if (value == null)
            return null;
      	string s = value.Trim();
      	int i = 0;
      	if (i < s.Length && (s[i] == '-' || s[i] == '+'))
            i++;
      	int digits = i;
      	while (i < s.Length && s[i] >= '0' && s[i] <= '9')
            i++;
      	if (i == digits)
            return null;
      	int n;
      	if (!int.TryParse(s.Substring(0, i), System.Globalization.NumberStyles.AllowLeadingSign, System.Globalization.CultureInfo.InvariantCulture, out n))
            return null;
      	return new java.lang.Integer(n);
      }
      
      /// <summary>
      /// A width attribute: "50%" as a percentage, "200" or "200px" in pixels; null otherwise.
      /// </summary>
      public static Length tryGetWidth(string value) {
         Length pct = tryGetWidthPercentageOnly(value);
         if (pct != null)
            return pct;
         java.lang.Integer px = tryLeadingInt(value);
         string rest = value == null ? "" : value.Trim().TrimStart('-', '+', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9').Trim();
         if (px == null || px.intValue() < 0 || !(rest.Length == 0 || rest == "px"))
            return null;
         return LengthHelper.createPx(px.intValue());
      }

      /// <summary>
      /// Only a percentage width such as "50%"; null for any other form.
      /// </summary>
      public static Length tryGetWidthPercentageOnly(string value) {
         if (value == null)
            return null;
         string s = value.Trim();
         if (!s.EndsWith("%"))
            return null;
         double pct;
         if (!double.TryParse(s.Substring(0, s.Length - 1).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out pct) || pct < 0)
            return null;
         return LengthHelper.createPct(pct);
      }

      /// <summary>
      /// A positive span count; null when the value is no such number.
      /// </summary>
      public static java.lang.Integer tryGetSpan(string value) {
         java.lang.Integer n = tryLeadingInt(value);
         return n != null && n.intValue() > 0 ? n : null;
      }
   }
}
