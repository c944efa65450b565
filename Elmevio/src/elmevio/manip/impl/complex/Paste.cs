/*
 * Pastes the clipboard into a report at a given place, choosing a strategy by the kind of
 * clipboard. An empty clipboard yields an EMPTY-shaped result. Content goes to CutParPaste when
 * its cut-par flag is set, and to ContentPaste otherwise. Entity parts go to EntityPaste together
 * with the new-element style. A value clipboard is first rebuilt as a content clipboard and then
 * pasted as content. That content is a single paragraph holding one expression, which references a
 * value parameter. The parameter name is registered in the clipboard's value tails, so the
 * expression and the copied value's tail share one key.
 */
using Expr = elmevio.reportschema.document.Expr;
using ExprFormat = elmevio.reportschema.document.ExprFormat;
using Formatting = elmevio.reportschema.document.Formatting;
using BreakSymbolFormat = elmevio.reportschema.document.BreakSymbolFormat;
using ExprFormatKind = elmevio.reportschema.document.ExprFormatKind;
using RSContent = elmevio.reportschema.document.RSContent;
using RSPar = elmevio.reportschema.document.RSPar;
using RSParElem = elmevio.reportschema.document.RSParElem;
using RSContentElem = elmevio.reportschema.document.RSContentElem;
using ReportSchema = elmevio.reportschema.document.ReportSchema;
using RSParElems = elmevio.reportschema.document.RSParElems;
using RSHTabPosArray = elmevio.reportschema.document.RSHTabPosArray;
using RSParElemKind = elmevio.reportschema.document.RSParElemKind;
using ExprKind = elmevio.reportschema.document.ExprKind;

using ContentClipboardExt = elmevio.reportschema.clipboard.ContentClipboardExt;
using ClipboardDataContext = elmevio.reportschema.clipboard.ClipboardDataContext;
using EntityTails = elmevio.reportschema.clipboard.EntityTails;
using ValueTails = elmevio.reportschema.clipboard.ValueTails;
using RSClipboard = elmevio.reportschema.clipboard.RSClipboard;
using ValueClipboardExt = elmevio.reportschema.clipboard.ValueClipboardExt;

using RSPlace = elmevio.reportschema.selAndPtrs.RSPlace;

using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
using RSQueryVarRef = elmevio.odl.intf.types.query.RSQueryVarRef;
using ValueExpr = elmevio.odl.intf.types.query.ValueExpr;
using ValueExprWithText = elmevio.odl.intf.types.query.ValueExprWithText;
using NewManipResult = elmevio.manip.impl.types.NewManipResult;
using ManipShape = elmevio.manip.impl.types.ManipShape;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using NewElemStyle = elmevio.manip.intf.types.NewElemStyle;
using ContentHelper = elmevio.manip.impl.helpers.ContentHelper;
using PasteResult = elmevio.manip.impl.complex.paste.PasteResult;
using ContentPaste = elmevio.manip.impl.complex.paste.ContentPaste;
using CutParPaste = elmevio.manip.impl.complex.paste.CutParPaste;
using EntityPaste = elmevio.manip.impl.complex.paste.EntityPaste;

using SelectedRemapperArray = elmevio.reportschema.SelectedRemapperArray;

namespace elmevio.manip.impl.complex {

  public class Paste {

    /// <summary>
    /// The remapper is handed unchanged to whichever strategy runs. The style is used only for
    /// entity-part and value clipboards. A clipboard that matches none of the four kinds throws
    /// inconsistentSchema rather than returning a result.
    /// </summary>
    public static NewManipResult paste(ERSchema schema, RSClipboard clipboard, SelectedRemapperArray remapper, ReportSchema report, RSPlace place, NewElemStyle style) {
      NewManipResult result;
      if (clipboard.isEmpty()) {
        result = PasteResult.build(report, ManipShape.EMPTY, place);
      } else if (clipboard.isContent()) {
        // The cut-par flag on the content clipboard selects CutParPaste. Plain content takes the
        // ContentPaste path, which is also used for values.
        if (clipboard.asContent().getCutPar()) {
          result = CutParPaste.paste(schema, clipboard.asContent(), remapper, report, place);
        } else {
          result = ContentPaste.paste(schema, clipboard.asContent(), remapper, report, place, true);
        }
      } else if (clipboard.isEntityPart()) {
        result = EntityPaste.paste(schema, style, clipboard.asEntityPart(), remapper, report, place);
      } else if (clipboard.isValue()) {
        // Values reuse the content path by wrapping them first, so ContentPaste needs no separate
        // value handling.
        result = ContentPaste.paste(schema, mkValueClip(clipboard.asValue(), style), remapper, report, place, true);
      } else {
        throw ManipErrors.inconsistentSchema();
      }
      return result;
    }

    /// <summary>
    /// The data context has no entity tails and exactly one value tail, keyed by the shared
    /// parameter name and holding the clipboard's tail. The expression is a value parameter of that
    /// same name, so once pasted it resolves through that tail.
    /// </summary>
    private static ContentClipboardExt mkValueClip(ValueClipboardExt type, NewElemStyle style) {
      // The name comes from RemapperUtil, which in turn takes it from DataContextUtil. That keeps
      // it the same name the remapping code works with.
      string paramName = RemapperUtil.getValueClipParamName();
      ClipboardDataContext context = ClipboardDataContext.create(EntityTails.EMPTY, ValueTails.EMPTY.put(paramName, type.getTail()));
      ValueExpr expr = ValueExpr.createValueParam(paramName);
      RSContent content = mkContent(style, expr);

      return ContentClipboardExt.create(context, content, true, null);
    }

    private static RSContent mkContent(NewElemStyle style, ValueExpr expr) {
      // Each value paste produces exactly one paragraph, whose expression carries the fixed id
      // "varref_ident".
      return mkContent(mkPar(expr, style, "varref_ident"));
    }

    private static RSContent mkContent(RSContentElem elem) {
      return ContentHelper.createWith(elem);
    }

    private static RSContentElem mkPar(ValueExpr expr, NewElemStyle style, string qid) {
      ValueExprWithText valueRef = ValueExprWithText.create("ValueExprWithText.text  is deprecated", expr);
      // The element uses the style's font. Its kind is an expression with the given id: a global
      // expression wrapping a query variable reference to the value. It is formatted as plain text
      // with no break symbol.
      RSParElem par = RSParElem.create(style.getFont(), RSParElemKind.mkExpr(Expr.mkExprWithId(qid, ExprKind.createGlobal(RSQueryVarRef.create(valueRef))), Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()))));
      // The new element becomes the only element of a paragraph that createEmptyPar otherwise
      // builds empty.
      return RSContentElem.createPar(createEmptyPar(style).setElems(RSParElems.EMPTY.add(par)));
    }

    private static RSPar createEmptyPar(NewElemStyle style) {
      // Every paragraph-level setting is copied from the style, except that tab positions and
      // elements both start empty.
      return RSPar.create(style.getFont(), RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), RSParElems.EMPTY, style.getAddBorderThickness());
    }
  }
}
