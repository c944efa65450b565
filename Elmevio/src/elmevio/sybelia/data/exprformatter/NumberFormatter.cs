/*
 * Rewrites the ASCII digits of already formatted text into the digit script a NumberFormat picks,
 * and leaves every other character alone. European returns the text unchanged. The two
 * Arabic-Indic kinds choose index 0 or 1 of OTHER_ZEROS, and each digit is shifted by its distance
 * from '0'.
 */
using ocean.common;

using elmevio.reportschema.document;

namespace elmevio.sybelia.data.exprformatter {

public class NumberFormatter {

 /// <summary>
 /// Zero code points of the target scripts, indexed by the lang argument.
 /// </summary>
 private static readonly int[] OTHER_ZEROS = new int[] { 0x0660, 0x06F0 };

 private const int EUROPEAN_ZERO = 48;

 public static string format(string @string, elmevio.reportschema.document.NumberFormat format) {
  string result;
  if (format.isEuropean()) {
   result = @string;
  }
  else if (format.isArabicIndic()) {
   result = elmevio.sybelia.data.exprformatter.NumberFormatter.format(@string, 0);
  }
  else if (format.isEasternArabicIndic()) {
   result = elmevio.sybelia.data.exprformatter.NumberFormatter.format(@string, 1);
  }
  else {
   throw ocean.common.Err.errM(format);
  }
  return result;
 }

 private static string format(string @string, int lang) {
  java.lang.StringBuffer buf = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.length(@string));
  int length, pos;
  char ch;
  for (length = com.ms.vjsharp.lang.StringImpl.length(@string), pos = 0; pos < length; pos++) {
   ch = com.ms.vjsharp.lang.StringImpl.charAt(@string, pos);
   if (elmevio.sybelia.data.exprformatter.NumberFormatter.isDigit(ch, lang)) {
    buf = buf.append(elmevio.sybelia.data.exprformatter.NumberFormatter.format(ch, lang));
   }
   else {
    buf = buf.append(ch);
   }
  }
  string result = buf.ToString();
  return result;
 }

 /// <summary>
 /// True only for '0' through '9'; lang does not change the test.
 /// </summary>
 private static bool isDigit(char ch, int lang) {
  int digit = ch - EUROPEAN_ZERO;
  return digit >= 0 && digit <= 9;
 }

 private static char format(char ch, int lang) {
  // Example: '7' (55) with lang 0 becomes 0x0660 + 7.
  char result = (char)(ch + OTHER_ZEROS[lang] - EUROPEAN_ZERO);
  return result;
 }

}

}
