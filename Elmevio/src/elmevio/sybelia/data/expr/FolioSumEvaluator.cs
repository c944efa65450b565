/*
 * Sums a numeric variable over an inclusive range of rows in a grid's data array. The folio-sum
 * kind chooses the range from the page-break rows held in ExprEnv. The result is BigNum's decimal
 * text, or the report's error string when a row holds an error or non-numeric text.
 */
using SybeliaErr = elmevio.sybelia.common.SybeliaErr;
using DataString = elmevio.sybelia.data.types.DataString;
using DataStringKind = elmevio.sybelia.data.types.DataStringKind;
using FolioSum = elmevio.reportschema.document.FolioSum;
using FolioSumKind = elmevio.reportschema.document.FolioSumKind;
using BigNum = ocean.common.BigNum;
using Err = ocean.common.Err;


namespace elmevio.sybelia.data.expr {

public class FolioSumEvaluator {
   public static string calculateFolioSum(FolioSum sum, DataAccessor data, ExprEnv env, string gridIterIdent) {
      DataAccessor.Array array        = data.getArray(gridIterIdent);
      FolioSumKind       kind         = sum.getKind();
      int                from;
      int                to;
      // The bounds are inclusive: BeforeNextPage covers rows 0 to the current break, BeforePage
      // covers rows 0 to the last break, and CurPage covers the rows after the last break up to
      // the current one. For example, with last break 9 and current break 19, CurPage sums rows 10
      // to 19.
      if (kind.isBeforeNextPage()) {
         from = 0;
         to   = env.getCurrentPageBreakRow();
      } else if (kind.isBeforePage()) {
         from = 0;
         to   = env.getLastPageBreakRow();
      } else if (kind.isCurPage()) {
         from = env.getLastPageBreakRow()+1;
         to   = env.getCurrentPageBreakRow();
      } else { throw SybeliaErr.err(); }

      string             result = FolioSumEvaluator.sum(array, sum.getExpr().getIdent(), from, to, data);

      return result;
   }

   /// <summary>
   /// Normal values are parsed as decimals and added, and Info values are skipped; an Err value or
   /// unparseable Normal text stops the loop and returns the error string at once.
   /// </summary>
   private static string sum(DataAccessor.Array array, string varIdent, int from, int to, DataAccessor data) {
      BigNum sum = BigNum.ZERO;
      for (int row = from; row <= to; row++) {
         DataString value = array.get(row).getString(varIdent);
         string valStr = value.getVal();

         DataStringKind kind = value.getKind();
         if (kind.isNormal()) {
            BigNum valBig = BigNum.tryParseDecimal(valStr);
            if (valBig == null) {
               return data.getSdd().getError();
            } else { sum = BigNum.add(sum, valBig); }
         } else if (kind.isInfo()) {
            //ignore
         } else if (kind.isErr()) { return data.getSdd().getError(); }
         else { throw Err.errM(kind); }
      }

      // When from > to, for example from 0 to -1, no rows are read; the zero sum is returned
      // unless row 0 of the array holds an Err value, in which case the error string is returned.
      string result = from > to && hasError(array, varIdent)? data.getSdd().getError() : BigNum.toStringDecimal(sum);

      return result;
   }

   /// <summary>
   /// Checks only the first row; an empty array counts as having no error.
   /// </summary>
   private static bool hasError(DataAccessor.Array array, string varIdent) {
      if (array.size() > 0) {
         return array.get(0).getString(varIdent).getKind().eq(DataStringKind.createErr());
      } else { return false; }
   }
}

}
