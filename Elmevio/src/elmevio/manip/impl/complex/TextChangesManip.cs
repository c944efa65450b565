/*
 * Gives text editing one entry point by forwarding each call to BackspaceKeyManip, DeleteKeyManip
 * or ExprManip. The results come back unchanged. Backspace and Delete act at a caret, while the
 * expression operations act on a selection.
 */
using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
using ExprFormat = elmevio.reportschema.document.ExprFormat;
using ReportSchema = elmevio.reportschema.document.ReportSchema;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
using RSSel = elmevio.reportschema.selAndPtrs.RSSel;
using BackspaceKeyManip = elmevio.manip.impl.complex.text.BackspaceKeyManip;
using DeleteKeyManip = elmevio.manip.impl.complex.text.DeleteKeyManip;
using ExprManip = elmevio.manip.impl.complex.text.ExprManip;
using ExprOption = elmevio.manip.intf.types.ExprOption;
using NewManipResult = elmevio.manip.impl.types.NewManipResult;
using UFNames = elmevio.ufn.intf.types.UFNames;
using NamesDict = elmevio.manip.intf.types.NamesDict;

namespace elmevio.manip.impl.complex {

  public class TextChangesManip {

    /// <summary>
    /// Works from a caret position only, not a selection.
    /// </summary>
    public static NewManipResult processBackspace(ReportSchema report, ERSchema schema, RSCaret caret) {
      NewManipResult res = BackspaceKeyManip.processBackspace(report, schema, caret);
      return res;
    }
  
    public static NewManipResult processDelete(ReportSchema report, ERSchema schema, RSCaret caret) {
      NewManipResult res = DeleteKeyManip.processDelete(report, schema, caret);
      return res;
    }

    /// <summary>
    /// Returns information about the expression at the selection without changing the report.
    /// </summary>
    public static ExprOption getExprInfo(ERSchema schema, ReportSchema report, RSSel sel) {
      ExprOption res = ExprManip.getExprInfo(schema, report, sel);
      return res;
    }

    /// <summary>
    /// The new expression arrives as text. The user function names are passed along, and this is
    /// the only expression operation here that receives them.
    /// </summary>
    public static NewManipResult changeExpr(ERSchema schema, string expr, ReportSchema report, RSSel sel, UFNames ufn) {
      NewManipResult res = ExprManip.changeExpr(schema, expr, report, sel, ufn);
      return res; 
    }

    /// <summary>
    /// Changes only the expression's id; no schema is passed.
    /// </summary>
    public static NewManipResult changeExprId(string exprId, ReportSchema report, RSSel sel) {
      NewManipResult res = ExprManip.changeExprId(exprId, report, sel);
      return res;
    }

    /// <summary>
    /// Renames parameters across the whole report, using one dictionary for entity parameters and
    /// one for value parameters. No selection is involved.
    /// </summary>
    public static NewManipResult changeParamsNames(ReportSchema report, NamesDict entNames, NamesDict valNames) {
      NewManipResult res = ExprManip.changeParamsNames(report, entNames, valNames);
      return res;
    }

    /// <summary>
    /// The format is passed to ExprManip together with the selection, and the result is returned
    /// directly.
    /// </summary>
    public static NewManipResult changeExprFormat(ExprFormat format, ReportSchema report, RSSel sel) {
      NewManipResult res = ExprManip.changeExprFromat(format, report, sel);
      return res;
    }

  }
}
