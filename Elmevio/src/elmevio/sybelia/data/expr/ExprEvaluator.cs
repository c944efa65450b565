/*
 * Turns report expressions into DataString values for plain fields, chart fields, grid cells and
 * boolean conditions. Each entry point unwraps an ExprWithId and branches on whether the inner
 * expression is global, local or an error. When showFormulas is set, it returns the error text or
 * formula text as Info; charts get a fixed "0" in place of formula text. Otherwise global and
 * error expressions are read from the DataAccessor by id, and local ones are computed here. Page
 * and row values come from the ExprEnv, folio sums go to FolioSumEvaluator and wordy amounts go to
 * WordyEvaluator.
 */
using SybeliaErr = elmevio.sybelia.common.SybeliaErr;
using DataString = elmevio.sybelia.data.types.DataString;
using DataStringKind = elmevio.sybelia.data.types.DataStringKind;
using Entry = elmevio.sybelia.data.types.ExprValues.Entry;
using ExprValues = elmevio.sybelia.data.types.ExprValues;
using Info = elmevio.sybelia.data.types.Info;
using Expr = elmevio.reportschema.document.Expr;
using ExprKind = elmevio.reportschema.document.ExprKind;
using ExprWithId = elmevio.reportschema.document.ExprWithId;
using FolioSum = elmevio.reportschema.document.FolioSum;
using FolioSumKind = elmevio.reportschema.document.FolioSumKind;
using NewFolioSum = elmevio.reportschema.document.NewFolioSum;
using NewLocalExpr = elmevio.reportschema.document.NewLocalExpr;
using NewLocalExprKind = elmevio.reportschema.document.NewLocalExprKind;
using VarRef = elmevio.reportschema.document.VarRef;
using Wordy = elmevio.reportschema.document.Wordy;
using Err = ocean.common.Err;


namespace elmevio.sybelia.data.expr {

public class ExprEvaluator {

   private readonly DataAccessor  data;
   private readonly ExprEnv       env;
   private readonly bool          showFormulas;
   /// <summary>
   /// Identifier of the grid iteration array that folio sums run over; while it is null, every
   /// folio sum evaluates to the error string.
   /// </summary>
   private readonly string        gridIterIdentOrNull;

   /// <summary>
   /// In formula mode, local and global chart expressions yield this text instead of their formula,
   /// unlike the grid path, which shows the formula text; it is also passed to data.getChartString
   /// for global chart values.
   /// </summary>
   private const string CHART_DUMMY_VALUE = "0";

   private ExprEvaluator(DataAccessor data, ExprEnv env, bool showFormulas, string gridIterIdentOrNull) {
      this.data                = data;
      this.env                 = env;
      this.showFormulas        = showFormulas;
      this.gridIterIdentOrNull = gridIterIdentOrNull;
   }

   public static ExprEvaluator create(DataAccessor dc, ExprEnv env, bool showFormulas, string gridIterIdentOrNull) {
      ExprEvaluator re = new ExprEvaluator(dc, env, showFormulas, gridIterIdentOrNull);

      return re;
   }

   //For the non-grid fields
   public virtual DataString getString(Expr expr) {
      // Only an expression with an id can be looked up, so it goes to the grid-cell overload; a
      // bare global, local or error expression yields an empty Info string, and any other kind
      // throws.
      if (expr.isExprWithId()) {
         return getString(expr.asExprWithId());
      } else if (expr.isGlobal()
                  || expr.isLocal()
                  || expr.isError()) {

         return DataString.create("", DataStringKind.createInfo(Info.createOther()));
      } else { throw SybeliaErr.err(); }
   }

   //For the chart fields
   public virtual DataString getChartValueString(Expr chartExpr) {
      if (chartExpr.isExprWithId()) {
         ExprWithId exprWithId = chartExpr.asExprWithId();
         string    id          = exprWithId.getId();
         ExprKind  expr        = exprWithId.getExpr();

         // Error text is still shown, but local and global expressions both map to
         // CHART_DUMMY_VALUE rather than their formula text.
         if (showFormulas) { //ShowFieldFormulas="true"
            if (expr.isError()) {
               return DataString.create(expr.asError(), DataStringKind.createInfo(Info.createOther()));
            } else if (expr.isLocal()) {
               return DataString.create(CHART_DUMMY_VALUE, DataStringKind.createInfo(Info.createOther()));
            } else if (expr.isGlobal()) {
               return DataString.create(CHART_DUMMY_VALUE, DataStringKind.createInfo(Info.createOther()));
            } else { throw SybeliaErr.err(); }
         } else { //ShowFieldFormulas="false"
            if (expr.isGlobal()) {
               return data.getChartString(id, CHART_DUMMY_VALUE);
            } else if (expr.isLocal()) {
               // The computed local text is always wrapped as Normal, even when it is the error
               // string produced by getErrStr.
               return DataString.create(getStringFromLocalExpr(expr.asLocal(), id), DataStringKind.createNormal());
            } else if (expr.isError()) {
               // Error expressions are read by id from the data, the same as on the grid-cell
               // path.
               return data.getString(id);
            } else { throw SybeliaErr.err(); }
         }
      } else if (chartExpr.isGlobal()
                  || chartExpr.isLocal()
                  || chartExpr.isError()) {

         return DataString.create("", DataStringKind.createInfo(Info.createOther()));
      } else { throw SybeliaErr.err(); }
   }

   //For the newly selected values
   private DataString getString(Expr expr, ExprValues selValues) {
      if (expr.isExprWithId()) {
         ExprWithId exprWithId = expr.asExprWithId();
         string          id  = exprWithId.getId();

         if (selValues.hasKey(id)) {
            Entry entry = selValues.tryGetEntry(id);
            if (entry != null) {
               return entry.value;
            } else { return getString(exprWithId); }
         } else { return getString(exprWithId); }
      } else if (expr.isGlobal()
                  || expr.isLocal()
                  || expr.isError()) {

         return DataString.create("", DataStringKind.createInfo(Info.createOther()));
      } else { throw SybeliaErr.err(); }
   }

   //For the grid's cells
   public virtual DataString getString(ExprWithId exprWithId) {
      string   id   = exprWithId.getId();
      ExprKind expr = exprWithId.getExpr();

      // Formula mode returns source text as Info: the error message, the local expression's text,
      // or the global expression's inner text.
      if (showFormulas) { //ShowFieldsFormulas="true"
         if (expr.isError()) {
            return DataString.create(expr.asError(), DataStringKind.createInfo(Info.createOther()));
         } else if (expr.isLocal()) {
            return DataString.create(expr.asLocal().getText(), DataStringKind.createInfo(Info.createOther()));
         } else if (expr.isGlobal()) {
            return DataString.create(expr.asGlobal().getExpr().getText(), DataStringKind.createInfo(Info.createOther()));
         } else { throw SybeliaErr.err(); }
      } else { //ShowFieldsFormulas="false"
         if (expr.isGlobal()) {
            return data.getString(id);
         } else if (expr.isLocal()) {
            return DataString.create(getStringFromLocalExpr(expr.asLocal(), id), DataStringKind.createNormal());
         } else if (expr.isError()) {
            return data.getString(id);
         } else { throw SybeliaErr.err(); }
      }
   }

   /// <summary>
   /// Folio sums and wordy amounts are computed by helpers; page number, page count, row number,
   /// row count and even/odd row are taken from the env, and a null answer becomes the error
   /// string. Any unknown kind throws.
   /// </summary>
   private string getStringFromLocalExpr(NewLocalExpr expr, string id) {
      NewLocalExprKind kind = expr.getKind();

      if (kind.isFolioSum()) {
         return calculateFolioSum(kind.asFolioSum(), id);
      } else if (kind.isPageNr()) {
         return getStringOrError(env.tryGetString(expr));
      } else if (kind.isPagesCount()) {
         return getStringOrError(env.tryGetString(expr));
      } else if (kind.isRowNr()) {
         return getStringOrError(env.tryGetString(expr));
      } else if (kind.isRowsCount()) {
         return getStringOrError(env.tryGetString(expr));
      } else if (kind.isWordy()) {
         return doWordy(kind.asWordy());
      } else if (kind.isEvenRow()) {
         return getStringOrError(env.tryGetString(expr));
      } else if (kind.isOddRow()) {
         return getStringOrError(env.tryGetString(expr));
      } else { throw Err.errM(kind); }
   }

   private string getStringOrError(string stringOrNull) {
      return stringOrNull != null? stringOrNull : getErrStr();
   }

   /// <summary>
   /// Without a grid iteration ident there is no array to sum over, so the result is the error
   /// string.
   /// </summary>
   private string calculateFolioSum(NewFolioSum sum, string id) {
      string gridIterIdent = gridIterIdentOrNull;
      if (gridIterIdent == null) {
         return getErrStr();
      } else if (env.getIsInsideFooter()) {
         return FolioSumEvaluator.calculateFolioSum(FolioSum.create(VarRef.create(id, sum.getExpr()), sum.getKind()), data, env, gridIterIdent);
      } else {
         FolioSumKind kind = sum.getKind();

         if (kind.isCurPage()) {
            return getErrStr();
         } else if (kind.isBeforePage()) {
            return FolioSumEvaluator.calculateFolioSum(FolioSum.create(VarRef.create(id, sum.getExpr()), sum.getKind()), data, env, gridIterIdent);
         } else if (kind.isBeforeNextPage()) {
            return getErrStr();
         } else { throw Err.errM(kind); }
      }
   }

   private string doWordy(Wordy wordy) {
      string re = WordyEvaluator.createWordy(wordy, data);

      return re;
   }

   /// <summary>
   /// A Normal value is true only when it equals "true" ignoring case, so "TRUE" gives true and "1"
   /// gives false; Info and Err values count as false, and any other kind throws.
   /// </summary>
   public virtual bool getBoolean(Expr expr, ExprValues selValues) {
      DataString   result = getString(expr, selValues);

      DataStringKind kind    = result.getKind();

      if (kind.isNormal()) {
         return string.Equals(result.getVal(), "true", System.StringComparison.OrdinalIgnoreCase);
      } else if (kind.isInfo()
            || kind.isErr()) {

         return false;
      } else { throw Err.errM(kind); }
   }

   /// <summary>
   /// The report-wide error text that stands in for values that cannot be computed.
   /// </summary>
   private string getErrStr() {
      string result = data.getSdd().getError();

      return result;
   }
}

}
