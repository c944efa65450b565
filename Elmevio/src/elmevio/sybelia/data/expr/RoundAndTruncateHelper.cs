/*
 * Splits a decimal DataString into a whole part and a two-digit fraction, both as longs, for
 * spelling out amounts. Returns null when the text is not a decimal or a part does not fit in a
 * long.
 */
using DataString = elmevio.sybelia.data.types.DataString;
using TwoLongs = elmevio.sybelia.data.types.TwoLongs;
using BigNum = ocean.common.BigNum;
using Long = java.lang.Long;


namespace elmevio.sybelia.data.expr {

public class RoundAndTruncateHelper {
   public static TwoLongs tryConvertToTruncAndFract(DataString value) {
      BigNum valBig = BigNum.tryParseDecimal(value.getVal());

      if (valBig == null) {
         return null;
      } else {
         // Rounding to two places first keeps the fraction within two digits; for example, "12.34"
         // gives trunc 12 and fract 0.34, which times 100 is 34, so the result is (12, 34).
         BigNum rounded = BigNum.round(valBig, 2);
         BigNum trunc = BigNum.truncate(rounded);
         BigNum fract = BigNum.sub(rounded, trunc);
         // abs keeps the minor part non-negative, so any sign is carried only by the major part.
         fract = abs(fract);
         fract = BigNum.mul(fract, BigNum.fromInt(100));

         Long major = tryConvert(trunc);
         if (major == null) {
            return null;
         } else {
            Long minor = tryConvert(fract);
            if (minor == null) {
               return null;
            } else { return TwoLongs.create(major.longValue(), minor.longValue()); }
         }
      }
   }

   private static Long tryConvert(BigNum big) {
      if (!checkIsLong(big)) { return null; }
      else { return new Long(big.toLong()); }
   }

   /// <summary>
   /// Both bounds are inclusive, so exactly long.MaxValue and long.MinValue still convert.
   /// </summary>
   private static bool checkIsLong(BigNum big) {
      if (BigNum.cmp(big, BigNum.fromLong(long.MaxValue)) > 0) { return false; }
      else if (BigNum.cmp(big, BigNum.fromLong(long.MinValue)) < 0) { return false; }
      else { return true; }
   }

   private static BigNum abs(BigNum big) {
      if (BigNum.cmp(big, BigNum.fromInt(0)) >= 0) { return big; }
      else { return BigNum.neg(big); }
   }
}

}
