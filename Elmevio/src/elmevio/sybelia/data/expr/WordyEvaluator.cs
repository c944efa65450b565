/*
 * Builds amount-in-words text from three data variables: a number, a major-unit text and a
 * minor-unit text. The number is split into a whole part and a two-digit fraction, and each part
 * is printed with its unit in one of three formats: 't' for words, 'n' for digits, or '-' to omit
 * it. The words come from a NumberToWords converter for the chosen language. Each call uses a
 * fresh instance, because print, add and getResult share the buffer.
 */
using NumberToWordsFactory = elmevio.sybelia.data.expr.number_to_words.NumberToWordsFactory;
using NumberToWords = elmevio.sybelia.data.expr.number_to_words.intf.NumberToWords;
using DataString = elmevio.sybelia.data.types.DataString;
using DataStringKind = elmevio.sybelia.data.types.DataStringKind;
using StringArray = elmevio.sybelia.data.types.StringArray;
using TwoLongs = elmevio.sybelia.data.types.TwoLongs;
using Wordy = elmevio.reportschema.document.Wordy;
using WordyLang = elmevio.reportschema.document.WordyLang;
using Err = ocean.common.Err;


namespace elmevio.sybelia.data.expr {

public class WordyEvaluator {
   private const string SEPARATOR = " ";

   private const char TEXT_FORMAT = 't';
   private const char NUMBER_FORMAT = 'n';
   private const char NONE_FORMAT = '-';
   /// <summary>
   /// "tn" means the major part is printed in words and the minor part in digits.
   /// </summary>
   private static readonly string DEFAULT_FORMAT = new java.lang.StringBuffer().append(TEXT_FORMAT).append(NUMBER_FORMAT).ToString();

   private StringArray buffer = new StringArray();

   private readonly DataAccessor data;

   public static string createWordy(Wordy wordy, DataAccessor data) {
      WordyEvaluator worker = new WordyEvaluator(data);
      string re = worker.createWordy(wordy);

      return re;
   }

   private WordyEvaluator(DataAccessor data) {
      this.data = data;
      this.buffer = new StringArray();
   }

   private string createWordy(Wordy wordy) {
      string      format = checkFormat(wordy.getFormatText());
      WordyLang   lang   = wordy.getTextLang();

      DataString numberStr = data.getString(wordy.getValue().getIdent());
      // The variables are checked in order: number, major text, then minor text; the first value
      // that is not Normal is returned unchanged.
      if (!isNormal(numberStr.getKind())) { return numberStr.getVal(); }
      else {
         DataString majorTextStr = data.getString(wordy.getMajorText().getIdent());
         if (!isNormal(majorTextStr.getKind())) { return majorTextStr.getVal(); }
         else {
            DataString minorTextStr = data.getString(wordy.getMinorText().getIdent());
            if (!isNormal(minorTextStr.getKind())) { return minorTextStr.getVal(); }
            else {
               TwoLongs tryTrun = RoundAndTruncateHelper.tryConvertToTruncAndFract(numberStr);
               if (tryTrun == null) { return data.getSdd().getError(); }
               else {
                  long   major       = tryTrun.getA1();
                  long   minor       = tryTrun.getA2();
                  // format[0] applies to the major part and format[1] to the minor part;
                  // checkFormat guarantees exactly two characters.
                  return print(major, minor, majorTextStr.getVal(), minorTextStr.getVal(), format[0], format[1], lang);
               }
            }
         }
      }
   }

   private bool isNormal(DataStringKind kind) {
      if (kind.isNormal()) { return true; } else if (kind.isInfo() || kind.isErr()) { return false; }
      else { throw Err.errM(kind); }
   }

   private string print(long major, long minor, string majorText, string minorText, char majorFormat, char minorFormat, WordyLang lang) {
      string majorPart = print(major, majorText, majorFormat, lang);
      string minorPart = print(minor, minorText, minorFormat, lang);
      java.lang.StringBuffer sb = new java.lang.StringBuffer(majorPart);
      // The separator is added only when both parts are non-empty; if both are empty, for example
      // with format "--", a single SEPARATOR is returned instead of an empty string.
      if (majorPart.Length > 0 && minorPart.Length > 0) { sb.append(SEPARATOR); }
      sb.append(minorPart);
      string result = sb.ToString();
      if (result.Length == 0) { return SEPARATOR; }
      else { return result; }
   }

   private string print(long n, string descr, char format, WordyLang lang) {
      buffer = new StringArray();

      if (format == NONE_FORMAT) { return ""; }
      else {
         if (format == NUMBER_FORMAT) {
            // The unit is added before the number, but getResult emits parts in reverse, so unit
            // "USD" and n 12 print as "12 USD"; add drops empty or null parts.
            add(descr);
            add(new java.lang.StringBuffer().append("").append(n).ToString());
         }
         else if (format == TEXT_FORMAT) {
            add(descr);

            NumberToWords converter = NumberToWordsFactory.createConverter(lang);
            // When the converter gives null for the number, its digits are used instead.
            string textOrNull = converter.tryConvert(n);
            if (textOrNull != null) { add(textOrNull); }
            else { add(new java.lang.StringBuffer().append("").append(n).ToString()); }
         }
         return getResult();
      }
   }

   private void add(string strOrNull) {
      if (strOrNull == null) { return; }
      else if (strOrNull.Length == 0) { return; }
      else { buffer = buffer.add(strOrNull); }
   }

   private string getResult() {
      java.lang.StringBuffer sb = new java.lang.StringBuffer();
      // Walks the buffer from the last part to the first, joining parts with SEPARATOR.
      for (int i = buffer.size() - 1; i >= 0; --i) { 
         sb.append(buffer.get(i));
         if (i > 0) { sb.append(SEPARATOR); }
      }
      string result = sb.ToString();

      return result;
   }

   private string checkFormat(string format) {
      // A format of the wrong length becomes "tn". Otherwise it is lowercased and each invalid
      // character is replaced by the default at that position, so "Tx" becomes "tn" and "-N"
      // becomes "-n".
      if (format.Length != DEFAULT_FORMAT.Length) { return DEFAULT_FORMAT; }
      else {
         format = format.ToLower();
         java.lang.StringBuffer sb = new java.lang.StringBuffer();

         for (int i = 0; i < DEFAULT_FORMAT.Length; i++) {
            char c = format[i];
            if (c != TEXT_FORMAT && c != NUMBER_FORMAT && c != NONE_FORMAT) { sb.append(DEFAULT_FORMAT[i]); }
            else { sb.append(c); }
         }
         return sb.ToString();
      }
   }
}

}
