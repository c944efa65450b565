/*
 * Returns a new number-to-words converter for the wordy language, one of Polish, English, French
 * or German; any other language throws via Err.errM.
 */
using English = elmevio.sybelia.data.expr.number_to_words.impl.English;
using French = elmevio.sybelia.data.expr.number_to_words.impl.French;
using German = elmevio.sybelia.data.expr.number_to_words.impl.German;
using Polish = elmevio.sybelia.data.expr.number_to_words.impl.Polish;
using NumberToWords = elmevio.sybelia.data.expr.number_to_words.intf.NumberToWords;
using WordyLang = elmevio.reportschema.document.WordyLang;
using Err = ocean.common.Err;


namespace elmevio.sybelia.data.expr.number_to_words {

public class NumberToWordsFactory {
   public static NumberToWords createConverter(WordyLang lang) {
      if (lang.isPl()) { return new Polish(); }
      else if (lang.isEn()) { return new English(); }
      else if (lang.isFr()) { return new French(); }
      else if (lang.isDe()) { return new German(); }
      else { throw Err.errM(lang); }
   }
}

}
