/*
 * Implements the LogicFunc interface as a facade over one layout-and-rendering engine (sybelia)
 * and a set of report-manipulation helpers. The constructor converts the caller's font-metrics and
 * document-cache objects into the engine's own types, builds a single engine, and shares it with a
 * ManipInfo and a Selections helper. Most queries follow the same path: they take the report, data
 * and caret from an ELState, turn them into an RSSel through the selection helper, then ask
 * ManipInfo about that selection against the ER schema. Rendering, HTML import and export, text
 * search and progressive printing go straight to the engine. Tagged option values from the lower
 * layers are unpacked by is/as checks, and an unrecognised variant is thrown as an error through
 * Err.errM.
 */
#pragma warning disable 0108, 0109
namespace elmevio.logic.impl
{


/// <summary>
/// Records the interface mapping for the LogicFunc interface this class implements.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/logic/intf/LogicFunc;")]
public class LogicFuncImpl
  : elmevio.logic.intf.LogicFunc
{
  /// <summary>
  /// Layout and rendering engine built once in the constructor; the ManipInfo and Selections fields
  /// below wrap this same instance, so all layout queries share its font metrics and document
  /// cache.
  /// </summary>
  private readonly elmevio.sybelia.intf.Sybelia sybelia;
  /// <summary>
  /// Plain ER schema taken from the user-defined schema; most manip queries, parsers and
  /// pretty-printers receive this one.
  /// </summary>
  private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
  /// <summary>
  /// Shared manipulation helper used by most selection-based queries; some methods below build a
  /// fresh ManipInfo over the same engine instead of using this field.
  /// </summary>
  private readonly elmevio.logic.reportinfo.ManipInfo manip;
  /// <summary>
  /// Turns a report with data and a caret position into an RSSel, and finds drop places on a
  /// laid-out page.
  /// </summary>
  private readonly elmevio.logic.reportinfo.Selections sel;
  /// <summary>
  /// The full user-defined schema, kept alongside its ER part because the data-remapper methods
  /// (getPasteRemapper, tryGetDragDropRemapper, getMappings) take the user-defined form.
  /// </summary>
  private readonly elmevio.odl.intf.types.erschema.UserdefERSchema ufErSchema;

  /// <summary>
  /// The engine must be assigned before manip and sel are built, because both constructors receive
  /// this.sybelia.
  /// </summary>
  public LogicFuncImpl(elmevio.logic.intf.FontMS fontms, elmevio.odl.intf.types.erschema.UserdefERSchema schema, elmevio.logic.intf.SybeliaDocCache cache)
  {
    // The caller's font metrics and cache are logic-layer types; they are converted into the
    // engine's own types before the engine can use them.
    elmevio.sybelia.fontms.FontMS sybeliaFontMS = elmevio.logic.common.FontMSConverter.createSybeliaFontMS(fontms);
    elmevio.sybelia.intf.SybeliaDocCache sybeliaCache = elmevio.logic.common.SybeliaDocCacheConverter.createSybeliaDocCache(cache);
    this.sybelia = elmevio.sybelia.SybeliaFactory.create(sybeliaFontMS, sybeliaCache);
    // Only the ER part is kept in schema; the whole user-defined schema goes into ufErSchema on
    // the next line.
    this.schema = schema.getEr();
    this.ufErSchema = schema;
    // ManipFactory.create() supplies a new manipulation object, paired here with the shared
    // engine.
    this.manip = new elmevio.logic.reportinfo.ManipInfo(elmevio.manip.ManipFactory.create(), this.sybelia);
    this.sel = new elmevio.logic.reportinfo.Selections(this.sybelia);
  }

  /// <summary>
  /// Converts a ManipBorderStyle into a BorderModify; starts from a value whose six slots are all
  /// null and fills each slot from the matching getter, the vertical inner border going to center
  /// and the horizontal inner border going to middle.
  /// </summary>
  private elmevio.logic.intf.types.BorderModify setSides(elmevio.manip.intf.types.ManipBorderStyle bstyle)
  {
    // Six null arguments, one per slot: left, center, right, top, middle and bottom are each set
    // below.
    elmevio.logic.intf.types.BorderModify modify = elmevio.logic.intf.types.BorderModify.create(null, null, null, null, null, null);
    modify = modify.setLeft(bstyle.tryGetLeft());
    modify = modify.setLeft(bstyle.tryGetLeft());
    // The vertical inner line between cells maps to the center slot.
    modify = modify.setCenter(bstyle.tryGetVertical());
    modify = modify.setRight(bstyle.tryGetRight());
    modify = modify.setTop(bstyle.tryGetTop());
    // The horizontal inner line between rows maps to the middle slot.
    modify = modify.setMiddle(bstyle.tryGetHorizontal());
    modify = modify.setBottom(bstyle.tryGetBottom());
    return modify;
  }

  /// <summary>
  /// Reads the border style of the current selection through Updating.getBorderStyle, using the
  /// shared engine and manip, and converts it into the logic-layer BorderModify.
  /// </summary>
  public virtual elmevio.logic.intf.types.BorderModify getBorderStyle(elmevio.logic.intf.types.ELState els)
  {
    elmevio.manip.intf.types.ManipBorderStyle bstyle = elmevio.logic.impl.Updating.getBorderStyle(els, this.sybelia, this.manip);
    elmevio.logic.intf.types.BorderModify res = this.setSides(bstyle);
    return res;
  }

  /// <summary>
  /// Returns the expression under the caret with its environments, or null when the selection holds
  /// no expression.
  /// </summary>
  public virtual elmevio.reportschema.ExprWithEnvs tryGetExprWithEnvs(elmevio.logic.intf.types.ELState els)
  {
    // Builds a ReportWithData in normal data mode from the state's report, data and simple
    // dictionary, then resolves the caret into an RSSel through manip rather than through the
    // Selections helper used by most other methods.
    elmevio.reportschema.selAndPtrs.RSSel sel = this.manip.getSel(elmevio.sybelia.intf.types.ReportWithData.create(els.getState().getReport(), elmevio.sybelia.intf.types.DataMode.create(elmevio.sybelia.intf.types.DataModeKind.createNormal(), elmevio.sybelia.intf.types.DataModeBody.createData(els.getData()), els.getSimpleDict())), elmevio.logic.common.ELStateHelper.getCaretPos(els));
    elmevio.manip.intf.types.ExprOption result = this.manip.getExprInfo(this.schema, els.getState().getReport(), sel);
    elmevio.reportschema.ExprWithEnvs exprWithEnvs;
    // None means no expression is selected, which is reported as null rather than as an error.
    if (result.isNone())
      {
        exprWithEnvs = null;
      }
    else
    {
      if (result.isExpr())
        {
          exprWithEnvs = result.asExpr();
        }
      else
        {
          // Any variant other than None or Expr is treated as an error.
          throw ocean.common.Err.errM(result);
        }
    }

    return exprWithEnvs;
  }

  /// <summary>
  /// Creates the starting editor state; the schema argument is used here in place of the schema
  /// field.
  /// </summary>
  public virtual elmevio.logic.intf.types.ELState initState(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.LimitedTreeData data, elmevio.ufn.intf.types.UFSchema ufn, bool convert, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.SimpleDataDict sdd, elmevio.config.VisualFlags vf)
  {
    // A dedicated Updating instance gets its own ManipInfo over the shared engine and the enhanced
    // user-function names derived from ufn.
    elmevio.logic.impl.Updating updating = new elmevio.logic.impl.Updating(this.sybelia, new elmevio.logic.reportinfo.ManipInfo(elmevio.manip.ManipFactory.create(), this.sybelia), schema, elmevio.ufn.helpers.UFNHelpers.getEnhancedUFNames(ufn));
    // convert, sdd and vf are passed straight through to mkInitialState, which builds the initial
    // ELState.
    elmevio.logic.intf.types.ELState els = updating.mkInitialState(this.sybelia, rs, data, ufn, convert, schema, sdd, vf);
    return els;
  }

  /// <summary>
  /// Returns the selection as clipboard content, using a fresh ManipInfo over the shared engine.
  /// </summary>
  public virtual elmevio.reportschema.clipboard.RSClipboard getSelectedContent(elmevio.logic.intf.types.ELState els)
  {
    elmevio.logic.reportinfo.ManipInfo manip = new elmevio.logic.reportinfo.ManipInfo(elmevio.manip.ManipFactory.create(), this.sybelia);
    elmevio.reportschema.clipboard.RSClipboard result = manip.getClipboard(this.schema, els);
    return result;
  }

  /// <summary>
  /// Returns the selection as a clipboard value together with its HTML and plain-text renderings.
  /// </summary>
  public virtual elmevio.reportschema.RSClipboardData getSelectedContentData(elmevio.logic.intf.types.ELState els)
  {
    elmevio.reportschema.document.ReportSchema rs = els.getState().getReport();
    elmevio.logic.reportinfo.ManipInfo manip = new elmevio.logic.reportinfo.ManipInfo(elmevio.manip.ManipFactory.create(), this.sybelia);
    // The same normal data mode is used both for resolving the selection and for the HTML and text
    // conversions below, so all three views see the same data.
    elmevio.sybelia.intf.types.DataMode dataMode = elmevio.sybelia.intf.types.DataMode.create(elmevio.sybelia.intf.types.DataModeKind.createNormal(), elmevio.sybelia.intf.types.DataModeBody.createData(els.getData()), els.getSimpleDict());
    elmevio.reportschema.selAndPtrs.RSSel sel = manip.getSel(elmevio.sybelia.intf.types.ReportWithData.create(els.getState().getReport(), dataMode), elmevio.logic.common.ELStateHelper.getCaretPos(els));
    // The clipboard is read from the whole state, while sel above is computed only for the
    // engine's converters.
    elmevio.reportschema.clipboard.RSClipboard cb = manip.getClipboard(this.schema, els);
    elmevio.reportschema.RSClipboardData result;
    // An empty selection gives a result whose clipboard, HTML and text are all null.
    if (cb.isEmpty())
      {
        result = elmevio.reportschema.RSClipboardData.create(null, null, null);
      }
    else
    {
      // Content, entity-part and value clipboards all get both renderings; any other variant
      // throws.
      if (cb.isContent() || cb.isEntityPart() || cb.isValue())
        {
          elmevio.reportschema.RSClipboardData data = elmevio.reportschema.RSClipboardData.create(cb, this.sybelia.convertRSClipboardToHtml(rs, sel, cb, dataMode), this.sybelia.convertRSClipboardToTxt(rs, sel, cb, dataMode));
          result = data;
        }
      else
        {
          throw ocean.common.Err.errM(cb);
        }
    }

    return result;
  }

  /// <summary>
  /// Renders a report to an HTML page for output; dataOrNull may be null, and createForPrinting
  /// builds the data mode from it and the dictionary.
  /// </summary>
  public virtual elmevio.renderschema.HTMLPage convertToHtml(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.TreeData dataOrNull, string imagesDir, bool xhtml, elmevio.reportschema.SimpleDataDict sdd)
  {
    // imagesDir and xhtml are passed through unchanged to the engine.
    elmevio.renderschema.HTMLPage result = this.sybelia.convertReportToHtml(rs, elmevio.logic.impl.helpers.DataModeHelper.createForPrinting(dataOrNull, sdd), imagesDir, xhtml);
    return result;
  }

  /// <summary>
  /// Same as convertToHtml but takes report and data from an editor state and always produces plain
  /// HTML (xhtml is false).
  /// </summary>
  public virtual elmevio.renderschema.HTMLPage convertReportToHtml(elmevio.logic.intf.types.ELState els, string imgsDir, elmevio.reportschema.SimpleDataDict sdd)
  {
    elmevio.renderschema.HTMLPage result = this.sybelia.convertReportToHtml(elmevio.logic.common.ELStateHelper.getReport(els), elmevio.logic.impl.helpers.DataModeHelper.createForPrinting(els.getData().getData(), sdd), imgsDir, false);
    return result;
  }

  /// <summary>
  /// Delegates HTML import to the engine; the result may be null when the data can't be imported.
  /// </summary>
  public virtual elmevio.reportschema.document.ReportSchema tryImportHtml(elmevio.convertschema.HtmlData htmlData)
  {
    elmevio.reportschema.document.ReportSchema result = this.sybelia.tryImportHtml(htmlData);
    return result;
  }

  /// <summary>
  /// Returns the context the selection would give pasted data, using a fresh ManipInfo over the
  /// shared engine.
  /// </summary>
  public virtual elmevio.reportschema.ClipContextOption getCliboardDataContext(elmevio.logic.intf.types.ELState els)
  {
    elmevio.logic.reportinfo.ManipInfo manip = new elmevio.logic.reportinfo.ManipInfo(elmevio.manip.ManipFactory.create(), this.sybelia);
    elmevio.reportschema.ClipContextOption result = manip.getClipboardDataContext(this.schema, els);
    return result;
  }

  /// <summary>
  /// Builds the remappers for pasting clipboard data at the caret.
  /// </summary>
  public virtual elmevio.reportschema.DataRemapperArray getPasteRemapper(elmevio.logic.intf.types.ELState state, elmevio.convertschema.ClipboardDataToPaste data, bool special, elmevio.ufn.intf.types.UFNames ufn)
  {
    elmevio.reportschema.DataRemapperArray remappers;
    // Only data copied from a report (Own) carries parameters to remap; it is placed at a caret
    // made from the end of the current selection.
    if (data.isOwn())
      {
        remappers = this.manip.getDataRemappers(this.ufErSchema, state.getState().getReport(), elmevio.reportschema.selAndPtrs.RSPlace.createCaret(elmevio.logic.common.ELStateHelper.getCaretPos(state).getEnd()), data.asOwn(), special, ufn);
      }
    else
    {
      // HTML and plain text get the empty remapper array; any other variant throws.
      if (data.isHtml() || data.isTxt())
        {
          remappers = elmevio.reportschema.DataRemapperArray.EMPTY;
        }
      else
        {
          throw ocean.common.Err.errM(data);
        }
    }

    return remappers;
  }

  /// <summary>
  /// Like getPasteRemapper, but the target is the drop place under a pointer location; returns null
  /// when no drop place is found there.
  /// </summary>
  public virtual elmevio.reportschema.DataRemapperArray tryGetDragDropRemapper(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc, elmevio.reportschema.clipboard.RSClipboard data, bool special, elmevio.ufn.intf.types.UFNames ufn)
  {
    elmevio.logic.types.DropPlace drop = this.tryFindDropPlace(els, loc);
    elmevio.reportschema.DataRemapperArray remappers;
    if (drop == null)
      {
        remappers = null;
      }
    else
    {
      // The remappers are computed for the drop place, not for the caret.
      remappers = this.manip.getDataRemappers(this.ufErSchema, els.getState().getReport(), drop.getPlace(), data, special, ufn);
    }

    return remappers;
  }

  /// <summary>
  /// Finds where content dropped at loc would go, laying out the page under the pointer first.
  /// </summary>
  private elmevio.logic.types.DropPlace tryFindDropPlace(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.selAndPtrs.RSCaret end = elmevio.logic.common.ELStateHelper.getCaretPos(els).getEnd();
    // Resolves the page index against the state's current page breaks; null means the index
    // matches no page.
    elmevio.reportschema.SybeliaDocPage page = this.sybelia.tryGetPageNumberAsPage(loc.getPageIx(), els.getState().getPBreaks());
    elmevio.logic.types.DropPlace dropPlace;
    if (page != null)
      {
        // Lays out that page with the caret end and the header/footer editing flag; the result
        // carries the laid-out document and possibly updated page breaks.
        elmevio.sybelia.intf.types.SybeliaDocWithBreaks res = this.sybelia.layoutPage(rep, els.getState().getPBreaks(), page, end, elmevio.logic.common.ELStateHelper.isHeaderFooterEdited(els));
        // The local state is rebound to the page breaks returned by layout so the drop search sees
        // the same breaks as the laid-out document.
        els = els.setState(els.getState().setPBreaks(res.getPbreaks()));
        dropPlace = this.sel.tryFindDropPlace(els, loc, res.getSybeliaDoc());
      }
    else
    {
      dropPlace = null;
    }

    return dropPlace;
  }

  /// <summary>
  /// Returns the sort order of the base reference at the current selection.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.SortOrderOption getBaseRefOrderExpr(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufNames)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.odl.intf.types.query.SortOrderOption result = this.manip.getBaseRefOrderExpr(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), ufNames, this.schema);
    return result;
  }

  /// <summary>
  /// Returns the filter of the base reference at the current selection, converted for the filter
  /// editor.
  /// </summary>
  public virtual elmevio.logic.intf.types.FilterExprsOption getBaseRefFilterExpr(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.manip.intf.types.FilterExprOption onex = this.manip.getBaseRefFilterExpr(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), this.schema);
    elmevio.logic.intf.types.FilterExprsOption result;
    // No filter on the selection maps to the logic-layer None.
    if (onex.isNone())
      {
        result = elmevio.logic.intf.types.FilterExprsOption.createNone();
      }
    else
    {
      if (onex.isFilter())
        {
          elmevio.odl.intf.types.query.ValueExpr vexpr = onex.asFilter();
          // Converting a filter needs the filter expression environment; when it can't be found,
          // None is returned rather than an error.
          elmevio.odl.intf.types.query.ExtendedEnv env = this.tryGetCurrentFilterExprEnv(els);
          if (env == null)
            {
              result = elmevio.logic.intf.types.FilterExprsOption.createNone();
            }
          else
          {
            // FilterHelper rewrites the raw value expression into the filter form using the ER
            // schema and that environment.
            result = elmevio.logic.intf.types.FilterExprsOption.createFilter(elmevio.logic.impl.filter.FilterHelper.extractValueExprForFilter(vexpr, this.schema, env));
          }
        }
      else
        {
          // Any variant other than None or Filter throws.
          throw ocean.common.Err.errM(onex);
        }
    }

    return result;
  }

  /// <summary>
  /// Returns the group-by expression of the base reference at the selection, or null.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.GroupByExpr tryGetBaseRefGroupByExpr(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.odl.intf.types.query.GroupByExpr result = this.manip.tryGetBaseRefGroupByExpr(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)));
    return result;
  }

  /// <summary>
  /// Asks whether the given group-by expression may replace the one at the current selection.
  /// </summary>
  public virtual bool canChangeBaseRefGroupByExpr(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.query.GroupByExpr expr)
  {
    elmevio.reportschema.selAndPtrs.RSSel sel = this.sel.getSel(elmevio.logic.common.ELStateHelper.getReportWithData(els), elmevio.logic.common.ELStateHelper.getCaretPos(els));
    elmevio.reportschema.document.ReportSchema rep = elmevio.logic.common.ELStateHelper.getReport(els);
    bool result = this.manip.canChangeBaseRefGroupByExpr(rep, sel, expr);
    return result;
  }

  /// <summary>
  /// Resolves the data type of an expression in env against the ER schema; may return null.
  /// </summary>
  public virtual elmevio.odl.intf.types.datatypes.DataType tryGetDataType(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env)
  {
    elmevio.odl.intf.types.datatypes.DataType result = elmevio.logic.odl_rs.ExpressionHelper.tryResolveType(env, expr, this.schema);
    return result;
  }

  /// <summary>
  /// Returns the selected reference as a filter value reference, or null.
  /// </summary>
  public virtual elmevio.logic.intf.types.ValueRefExpr tryGetCurrentExprForFilter(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.document.VarRef expr = this.manip.tryGetCurrentExprForFilter(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), this.schema);
    elmevio.logic.intf.types.ValueRefExpr result;
    // No expression under the selection gives null without computing an environment.
    if (expr == null)
      {
        result = null;
      }
    else
    {
      elmevio.odl.intf.types.query.ExtendedEnv env = this.tryGetCurrentFilterExprEnv(els);
      // A missing filter environment also yields null.
      result = env != null ? elmevio.logic.impl.filter.FilterHelper.tryCreateValueRefExpr(expr, env, this.schema) : null;
    }

    return result;
  }

  /// <summary>
  /// Lists the fields a filter may use at the selection; both the base-reference context
  /// expressions and the filter environment are required.
  /// </summary>
  public virtual elmevio.logic.intf.types.FilterAvailableFields tryGetAvailableFilterFields(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.odl.intf.types.query.ExtendedEnv env = this.tryGetCurrentFilterExprEnv(els);
    elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
    elmevio.reportschema.selAndPtrs.RSSel sel = this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els));
    elmevio.manip.intf.types.BaseRefContentExprs brcExprs = this.manip.tryGetBaseRefContextExprs(report, sel, this.schema);
    elmevio.logic.intf.types.FilterAvailableFields result;
    // If either is missing the result is null.
    if (brcExprs == null || env == null)
      {
        result = null;
      }
    else
    {
      result = elmevio.logic.impl.filter.FilterHelper.getAvailableFilterFields(brcExprs, env, this.schema);
    }

    return result;
  }

  /// <summary>
  /// Tells whether the point (x, y) on page loc.getPageIx() lies inside the current selection.
  /// </summary>
  public virtual bool isInsideSelection(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.selAndPtrs.RSCaret end = elmevio.logic.common.ELStateHelper.getCaretPos(els).getEnd();
    elmevio.reportschema.SybeliaDocPage page = this.sybelia.tryGetPageNumberAsPage(loc.getPageIx(), els.getState().getPBreaks());
    bool inside;
    // A page index that resolves to no page counts as outside.
    if (page == null)
      {
        inside = false;
      }
    else
    {
      // The page is laid out first so hit-testing uses current geometry; the state is rebound to
      // the returned page breaks, as in tryFindDropPlace.
      elmevio.sybelia.intf.types.SybeliaDocWithBreaks res = this.sybelia.layoutPage(rep, els.getState().getPBreaks(), page, end, elmevio.logic.common.ELStateHelper.isHeaderFooterEdited(els));
      els = els.setState(els.getState().setPBreaks(res.getPbreaks()));
      // The caret is read from the rebound state so it goes with the same report and breaks as the
      // laid-out page.
      elmevio.sybelia.intf.types.CaretPos carpos = elmevio.logic.common.ELStateHelper.getCaretPos(els);
      inside = this.sybelia.isInsideSelection(elmevio.logic.common.ELStateHelper.getReportWithData(els), res.getSybeliaDoc(), carpos, loc.getX(), loc.getY());
    }

    return inside;
  }

  /// <summary>
  /// Returns the expression environment at the selection; isFolio is passed through to manip.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ExtendedEnv getCurrentExprEnv(elmevio.logic.intf.types.ELState els, bool isFolio)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.odl.intf.types.query.ExtendedEnv env = this.manip.getCurrentExprEnv(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), this.schema, isFolio);
    return env;
  }

  /// <summary>
  /// Returns the environment of the grid at the selection, or null; inside is passed through to
  /// manip.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ExtendedEnv tryGetCurrentGridEnv(elmevio.logic.intf.types.ELState els, bool inside)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.odl.intf.types.query.ExtendedEnv env = this.manip.tryGetCurrentGridEnv(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), this.schema, inside);
    return env;
  }

  /// <summary>
  /// Returns the expression environment for the named base reference at the selection.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ExtendedEnv getExprEnvForBaseRef(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFNames ufn, string baseRef)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.odl.intf.types.query.ExtendedEnv env = this.manip.getExprEnvForBaseRef(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), this.schema, ufn, baseRef);
    return env;
  }

  /// <summary>
  /// Returns the environment used for filter expressions at the selection, or null; several filter
  /// methods above rely on it.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ExtendedEnv tryGetCurrentFilterExprEnv(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.odl.intf.types.query.ExtendedEnv env = this.manip.tryGetCurrentFilterExprEnv(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), this.schema);
    return env;
  }

  /// <summary>
  /// Checks expression text against the environment derived from the current selection and repacks
  /// the manip-layer result into the logic-layer option.
  /// </summary>
  public virtual elmevio.logic.intf.types.ExprCorrectOption checkExprCorrect(elmevio.logic.intf.types.ELState els, string expr, elmevio.ufn.intf.types.UFNames ufNames)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.manip.intf.types.ExprCorrectOption ret = this.manip.checkExprCorrect(expr, els.getState().getReport(), this.schema, this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), ufNames);
    return elmevio.logic.impl.helpers.ExprErrHelper.repack(ret);
  }

  /// <summary>
  /// Overload for callers that already hold the environment and the folio environment; no selection
  /// is involved.
  /// </summary>
  public virtual elmevio.logic.intf.types.ExprCorrectOption checkExprCorrect(string expr, elmevio.ufn.intf.types.UFNames ufNames, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv)
  {
    elmevio.manip.intf.types.ExprCorrectOption ret = this.manip.checkExprCorrect(expr, this.schema, ufNames, env, folioEnv);
    return elmevio.logic.impl.helpers.ExprErrHelper.repack(ret);
  }

  /// <summary>
  /// Asks manip whether the grid at the selection can become an iteration.
  /// </summary>
  public virtual bool canChangeGridToIter(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    bool result = this.manip.canChangeGridToIter(this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)));
    return result;
  }

  /// <summary>
  /// The reverse check: whether the iteration at the selection can become a grid.
  /// </summary>
  public virtual bool canChangeIterToGrid(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    bool result = this.manip.canChangeIterToGrid(this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)));
    return result;
  }

  public virtual bool isInsideGridOrIter(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    bool result = this.manip.isInsideGridOrIter(this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)));
    return result;
  }

  /// <summary>
  /// True exactly when manip finds an RSGrid for the current selection.
  /// </summary>
  public virtual bool isGridSelected(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    bool result = this.manip.tryGetRSGrid(rep.getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els))) != null;
    return result;
  }

  /// <summary>
  /// Asks whether the entity parameter paramName can be removed from the report.
  /// </summary>
  public virtual bool canRemoveEntityParam(elmevio.reportschema.document.ReportSchema report, string paramName)
  {
    bool result = this.manip.canRemoveEntityParam(this.schema, report, paramName);
    return result;
  }

  /// <summary>
  /// Pretty-prints a report expression kind with both the environment and the folio environment.
  /// </summary>
  public virtual string prettyPrintExpr(elmevio.reportschema.document.ExprKind expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv, elmevio.ufn.intf.types.UFNames ufn)
  {
    string ret = this.manip.prettyPrintExpr(expr, env, folioEnv, ufn, this.schema);
    return ret;
  }

  /// <summary>
  /// Pretty-prints a for-expression; note manip takes env before ufn.
  /// </summary>
  public virtual string prettyPrintForExpr(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn)
  {
    string ret = this.manip.prettyPrintForExpr(expr, env, ufn, this.schema);
    return ret;
  }

  /// <summary>
  /// Parses text into a value expression in env; may return null.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ValueExpr tryParseValueExpr(string text, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn)
  {
    elmevio.odl.intf.types.query.ValueExpr expr = this.manip.tryParseValueExpr(text, env, ufn, this.schema);
    return expr;
  }

  /// <summary>
  /// Parses text into a for-expression in env; may return null.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ForExpr tryParseForExpr(string text, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.ufn.intf.types.UFNames ufn)
  {
    elmevio.odl.intf.types.query.ForExpr expr = this.manip.tryParseForExpr(text, env, ufn, this.schema);
    return expr;
  }

  /// <summary>
  /// Pretty-prints a value expression; the arguments are passed on in their incoming order, ufn
  /// before env.
  /// </summary>
  public virtual string prettyPrintExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env)
  {
    string ret = this.manip.prettyPrintExpr(expr, ufn, env, this.schema);
    return ret;
  }

  /// <summary>
  /// Same inputs as prettyPrintExpr but calls manip's prettyNicePrintExpr.
  /// </summary>
  public virtual string prettyNicePrintExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env)
  {
    string ret = this.manip.prettyNicePrintExpr(expr, ufn, env, this.schema);
    return ret;
  }

  /// <summary>
  /// Parameters arrive as ufn then env, and manip receives them as env then ufn.
  /// </summary>
  public virtual string prettyPrintLinkExpr(elmevio.odl.intf.types.query.LinkExpr expr, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env)
  {
    string ret = this.manip.prettyPrintLinkExpr(expr, env, ufn, this.schema);
    return ret;
  }

  /// <summary>
  /// Parses link-path text; the incoming ufn, env order is swapped to env, ufn for manip.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.LinkPath tryParseLinkPath(string text, elmevio.ufn.intf.types.UFNames ufn, elmevio.odl.intf.types.query.ExtendedEnv env)
  {
    elmevio.odl.intf.types.query.LinkPath ret = this.manip.tryParseLinkPath(text, env, ufn, this.schema);
    return ret;
  }

  /// <summary>
  /// Builds clipboard content for a user-function expression and its entity tail.
  /// </summary>
  public virtual elmevio.reportschema.clipboard.RSClipboard tryGetUFExprContent(elmevio.logic.intf.types.ELState els, elmevio.ufn.intf.types.UFExpr expr, elmevio.reportschema.clipboard.EntityTail tail)
  {
    // The insert style is read from the state first, so the generated content takes the style that
    // would apply to newly typed text.
    elmevio.manip.intf.types.NewElemStyle insertStyle = this.manip.getInsertFont(els);
    elmevio.reportschema.clipboard.RSClipboard clip = this.manip.tryGetUFExprContent(expr, tail, elmevio.logic.common.ELStateHelper.getReport(els), this.schema, insertStyle);
    return clip;
  }

  /// <summary>
  /// Lists the fields available for sorting at the current selection.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.SortAvailableFields getAvailableSortFields(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.odl.intf.types.query.SortAvailableFields result = this.manip.getAvailableSortFields(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), this.schema);
    return result;
  }

  /// <summary>
  /// Starts a progressive print of rs; dataOrNull may be null. The caller then calls printStep
  /// until isPrintFinished is true, and finally extractPrintDoc.
  /// </summary>
  public virtual elmevio.logic.intf.types.ProgressivePrintDoc createPrinting(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.TreeData dataOrNull, elmevio.reportschema.SimpleDataDict sdd)
  {
    elmevio.logic.intf.types.ProgressivePrintDoc result = elmevio.logic.intf.types.ProgressivePrintDoc.create(this.sybelia.createPrinting(elmevio.sybelia.intf.types.ReportWithData.create(rs, elmevio.logic.impl.helpers.DataModeHelper.createForPrinting(dataOrNull, sdd))));
    return result;
  }

  /// <summary>
  /// Advances printing one step; the engine returns a new document, wrapped here in a new
  /// ProgressivePrintDoc, so the caller has to keep the returned value for the next step.
  /// </summary>
  public virtual elmevio.logic.intf.types.ProgressivePrintDoc printStep(elmevio.logic.intf.types.ProgressivePrintDoc doc)
  {
    elmevio.logic.intf.types.ProgressivePrintDoc result = elmevio.logic.intf.types.ProgressivePrintDoc.create(this.sybelia.printStep(doc.getDoc()));
    return result;
  }

  /// <summary>
  /// True when the engine reports that printing of the wrapped document is done.
  /// </summary>
  public virtual bool isPrintFinished(elmevio.logic.intf.types.ProgressivePrintDoc doc)
  {
    bool result = this.sybelia.isPrintFinished(doc.getDoc());
    return result;
  }

  /// <summary>
  /// Takes the finished print document out of the progressive one.
  /// </summary>
  public virtual elmevio.renderschema.PrintDoc extractPrintDoc(elmevio.logic.intf.types.ProgressivePrintDoc doc)
  {
    elmevio.renderschema.PrintDoc result = this.sybelia.extractPrintDoc(doc.getDoc());
    return result;
  }

  /// <summary>
  /// Reports print progress, converting the engine's state into the logic-layer type with the conv
  /// overloads below.
  /// </summary>
  public virtual elmevio.logic.intf.types.PrintProgressState extractPrintState(elmevio.logic.intf.types.ProgressivePrintDoc doc)
  {
    elmevio.logic.intf.types.PrintProgressState result = LogicFuncImpl.conv(this.sybelia.extractPrintState(doc.getDoc()));
    return result;
  }

  /// <summary>
  /// Returns the rendered page dimensions of the report.
  /// </summary>
  public virtual elmevio.renderschema.RenderDocDim getPrintDim(elmevio.reportschema.document.ReportSchema report)
  {
    elmevio.renderschema.RenderDocDim result = this.sybelia.getRenderDocDim(report);
    return result;
  }

  /// <summary>
  /// The three conv overloads are chosen by parameter type; this one rebuilds a progress state from
  /// a converted phase, the unchanged step value and a converted step count.
  /// </summary>
  private static elmevio.logic.intf.types.PrintProgressState conv(elmevio.sybelia.intf.types.PrintProgressState state)
  {
    elmevio.logic.intf.types.PrintProgressState result = elmevio.logic.intf.types.PrintProgressState.create(LogicFuncImpl.conv(state.getPhase()), state.getStep(), LogicFuncImpl.conv(state.getCount()));
    return result;
  }

  /// <summary>
  /// Unknown maps to Unknown, Known keeps its count value; any other variant throws.
  /// </summary>
  private static elmevio.logic.intf.types.StepCount conv(elmevio.sybelia.intf.types.StepCount count)
  {
    elmevio.logic.intf.types.StepCount result;
    if (count.isUnknown())
      {
        result = elmevio.logic.intf.types.StepCount.createUnknown();
      }
    else
    {
      if (count.isKnown())
        {
          result = elmevio.logic.intf.types.StepCount.createKnown(count.asKnown());
        }
      else
        {
          throw ocean.common.Err.errM(count);
        }
    }

    return result;
  }

  /// <summary>
  /// Maps the four engine phases one-to-one: layout step 1, layout step 2, draw, finished; any
  /// other variant throws.
  /// </summary>
  private static elmevio.logic.intf.types.PrintPhase conv(elmevio.sybelia.intf.types.PrintPhase phase)
  {
    elmevio.logic.intf.types.PrintPhase result;
    if (phase.isLayoutStep1())
      {
        result = elmevio.logic.intf.types.PrintPhase.createLayoutStep1();
      }
    else
    {
      if (phase.isLayoutStep2())
        {
          result = elmevio.logic.intf.types.PrintPhase.createLayoutStep2();
        }
      else
        {
          if (phase.isDraw())
            {
              result = elmevio.logic.intf.types.PrintPhase.createDraw();
            }
          else
            {
              if (phase.isFinished())
                {
                  result = elmevio.logic.intf.types.PrintPhase.createFinished();
                }
              else
                {
                  throw ocean.common.Err.errM(phase);
                }
            }
        }
    }

    return result;
  }

  /// <summary>
  /// Converts a report into a ConvertCell tree using the print data mode; dataOrNull may be null.
  /// </summary>
  public virtual elmevio.convertschema.ConvertCell convertReportToConvertCell(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.datatypes.LimitedTreeData dataOrNull, elmevio.reportschema.SimpleDataDict sdd)
  {
    elmevio.convertschema.ConvertCell cell = this.sybelia.convertReportToConvertCell(rs, elmevio.logic.impl.helpers.DataModeHelper.createForPrinting(dataOrNull, sdd));
    return cell;
  }

  /// <summary>
  /// Searches for text from the caret in direction dirFwd, with case sensitivity and an option to
  /// search the data as well as the report.
  /// </summary>
  public virtual bool isFound(elmevio.logic.intf.types.ELState els, string text, bool dirFwd, bool caseSens, bool searchInData)
  {
    elmevio.sybelia.intf.types.ReportWithData rd = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.sybelia.intf.types.CaretPos pos = elmevio.logic.common.ELStateHelper.getCaretPos(els);
    elmevio.sybelia.intf.types.SearchResult res = this.sybelia.find(rd, pos, text, dirFwd, caseSens, searchInData);
    bool found;
    // Only the found/not-found variant is used; NotFound gives false, Found gives true and
    // anything else throws.
    if (res.isNotFound())
      {
        found = false;
      }
    else
    {
      if (res.isFound())
        {
          found = true;
        }
      else
        {
          throw ocean.common.Err.errM(res);
        }
    }

    return found;
  }

  /// <summary>
  /// Returns the group-by items the selection implies, or null.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.GroupByExpr tryGetGroupItemsFromSelection(elmevio.logic.intf.types.ELState els)
  {
    elmevio.reportschema.document.ReportSchema report = els.getState().getReport();
    // Like tryGetExprWithEnvs, the selection is resolved through manip in normal data mode, not
    // through the Selections helper.
    elmevio.reportschema.selAndPtrs.RSSel sel = this.manip.getSel(elmevio.sybelia.intf.types.ReportWithData.create(report, elmevio.sybelia.intf.types.DataMode.create(elmevio.sybelia.intf.types.DataModeKind.createNormal(), elmevio.sybelia.intf.types.DataModeBody.createData(els.getData()), els.getSimpleDict())), elmevio.logic.common.ELStateHelper.getCaretPos(els));
    elmevio.odl.intf.types.query.GroupByExpr result = this.manip.tryGetGroupItems(report, this.schema, sel);
    return result;
  }

  /// <summary>
  /// Returns the margin of the table grid at the current selection.
  /// </summary>
  public virtual elmevio.reportschema.document.RSMargin getTableGridMargin(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.document.RSMargin result = this.manip.getTableGridMargin(els.getState().getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)));
    return result;
  }

  /// <summary>
  /// Uses the schema parameter rather than the schema field; the result may be null when no chart
  /// is selected.
  /// </summary>
  public virtual elmevio.reportschema.document.ChartDesc tryGetCurrentChartDesc(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFNames ufn)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.document.ChartDesc result = this.manip.tryGetChartDesc(rep.getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), schema, ufn);
    return result;
  }

  /// <summary>
  /// Builds a chart description from the grid at the selection, using the schema parameter.
  /// </summary>
  public virtual elmevio.reportschema.document.ChartDesc createChartDescFromGrid(elmevio.logic.intf.types.ELState els, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFNames ufn)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.document.ChartDesc result = this.manip.createChartDescFromGrid(rep.getReport(), this.sel.getSel(rep, elmevio.logic.common.ELStateHelper.getCaretPos(els)), schema, ufn);
    return result;
  }

  /// <summary>
  /// Shorthand for resolving the state's caret position into an RSSel through the Selections
  /// helper.
  /// </summary>
  private elmevio.reportschema.selAndPtrs.RSSel getCurrentSel(elmevio.logic.intf.types.ELState els, elmevio.sybelia.intf.types.ReportWithData rd)
  {
    elmevio.reportschema.selAndPtrs.RSSel sel = this.sel.getSel(rd, elmevio.logic.common.ELStateHelper.getCaretPos(els));
    return sel;
  }

  /// <summary>
  /// Computes remappers for paramsToMap at the selection, using the user-defined schema.
  /// </summary>
  public virtual elmevio.reportschema.DataRemapperArray getMappings(elmevio.logic.intf.types.ELState els, elmevio.reportschema.document.RSEntityParams paramsToMap, elmevio.ufn.intf.types.UFNames ufn)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.document.ReportSchema report = rep.getReport();
    elmevio.reportschema.selAndPtrs.RSSel sel = this.getCurrentSel(els, rep);
    elmevio.reportschema.DataRemapperArray result = this.manip.getMappings(this.ufErSchema, sel, report, paramsToMap, ufn);
    return result;
  }

  /// <summary>
  /// Returns the repository report linked from the content at a collapsed caret, with its argument
  /// values, or null.
  /// </summary>
  public virtual elmevio.reportschema.LinkedReposedReport tryGetActiveLinkedReport(elmevio.logic.intf.types.ELState els)
  {
    elmevio.manip.intf.types.ContentLinkWithPtr link = this.tryFindContentLink(els);
    elmevio.reportschema.LinkedReposedReport linked;
    if (link == null)
      {
        linked = null;
      }
    else
    {
      elmevio.reportschema.document.ReportSchema report = elmevio.logic.common.ELStateHelper.getReportWithData(els).getReport();
      elmevio.reportschema.document.RSContentLinkDest contDest = link.getLink().getLinkDest();
      // Only repository links produce a result; external links give null and any other destination
      // throws.
      if (contDest.isRepository())
        {
          elmevio.reportschema.document.RepositoryLink contLink = contDest.asRepository();
          // The engine evaluates the link's parameters for the content pointer against the current
          // data; null means they could not be evaluated and yields null.
          elmevio.odl.intf.types.query.RSQueryArgs values = this.sybelia.tryGetValues(report, els.getData().getData(), link.getContentPtr(), contLink.getParams());
          if (values == null)
            {
              linked = null;
            }
          else
          {
            linked = elmevio.reportschema.LinkedReposedReport.create(contLink.getDestRep(), values);
          }
        }
      else
        {
          if (contDest.isExternal())
            {
              linked = null;
            }
          else
            {
              throw ocean.common.Err.errM(contDest);
            }
        }
    }

    return linked;
  }

  /// <summary>
  /// Finds the content link at the caret, only when the selection is empty.
  /// </summary>
  private elmevio.manip.intf.types.ContentLinkWithPtr tryFindContentLink(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.CaretPos pos = elmevio.logic.common.ELStateHelper.getCaretPos(els);
    elmevio.reportschema.selAndPtrs.RSCaret p = pos.getBeg();
    elmevio.manip.intf.types.ContentLinkWithPtr result;
    // A selection whose end differs from its start is not a single position, so no link is looked
    // up.
    if (!pos.getEnd().eq(p))
      {
        result = null;
      }
    else
    {
      elmevio.reportschema.document.ReportSchema report = elmevio.logic.common.ELStateHelper.getReportWithData(els).getReport();
      elmevio.manip.intf.types.ContentLinkWithPtr link = this.manip.tryFindContentLink(p, report);
      if (link == null)
        {
          result = null;
        }
      else
        {
          result = link;
        }
    }

    return result;
  }

  /// <summary>
  /// Rewrites expr for a new entity reference, environment reference and link path; only the inner
  /// environment of eenv is passed to manip.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ValueExpr tryRemapExpr(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.EntityRef entityRef, elmevio.odl.intf.types.query.EnvRef envRef, elmevio.odl.intf.types.query.LinkPath path, elmevio.odl.intf.types.query.ExtendedEnv eenv)
  {
    elmevio.odl.intf.types.query.ValueExpr ret = this.manip.remapExpr(this.schema, eenv.getEnv(), expr, entityRef, envRef, path);
    return ret;
  }

  /// <summary>
  /// Returns the expression environment at the drop place under loc, or null when no drop place is
  /// found there.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ExtendedEnv tryGetDropExprEnv(elmevio.logic.intf.types.ELState els, elmevio.logic.intf.types.Loc loc)
  {
    elmevio.logic.types.DropPlace drop = this.tryFindDropPlace(els, loc);
    elmevio.odl.intf.types.query.ExtendedEnv env;
    if (drop != null)
      {
        env = this.manip.getDropExprEnv(elmevio.logic.common.ELStateHelper.getReport(els), drop.getPlace(), this.schema);
      }
    else
    {
      env = null;
    }

    return env;
  }

  /// <summary>
  /// Lists expressions reachable inside a grid, treating the context as a folio when the two
  /// environments have different stack depths.
  /// </summary>
  public virtual elmevio.logic.intf.types.GridAccessibleExprs getGridAccessibleExprs(elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.query.ExtendedEnv folioEnv)
  {
    bool isFolio = false;
    int envSize = env.getEnv().getStack().size();
    int folioSize = folioEnv.getEnv().getStack().size();
    // For example, an env stack of 2 entries and a folio stack of 3 differ, so isFolio becomes
    // true; equal sizes leave it false.
    if (envSize != folioSize)
      {
        isFolio = true;
      }

    // Only folioEnv and the flag are passed on; env is used just for the size check.
    elmevio.logic.intf.types.GridAccessibleExprs exprs = elmevio.logic.impl.expr.AccessibleExpr.getExpr(isFolio, folioEnv, this.schema);
    return exprs;
  }

  /// <summary>
  /// Returns the expression environment for condition ixx of content modifier ix within the current
  /// selection.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ExtendedEnv getExprEnvForCondSel(elmevio.logic.intf.types.ELState els, int ix, int ixx)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.selAndPtrs.RSSel sel = this.getCurrentSel(els, rep);
    // The indices and the current selection together form a pointer to that modifier condition.
    elmevio.manip.intf.types.ContentSelPtr selPtr = elmevio.manip.intf.types.ContentSelPtr.create(ix, ixx, sel);
    // A fresh manip from ManipFactory supplies the content-modifiers part that turns the pointer
    // into the modifier's own selection.
    elmevio.reportschema.selAndPtrs.RSSel modifierSel = elmevio.manip.ManipFactory.create().getContentModifiersManip().getModifierSelection(els.getState().getReport(), selPtr);
    // The environment is computed for the modifier selection with isFolio false.
    elmevio.odl.intf.types.query.ExtendedEnv extendedEnv = this.manip.getCurrentExprEnv(els.getState().getReport(), modifierSel, this.schema, false);
    return extendedEnv;
  }

  /// <summary>
  /// Returns the anchor data at the current selection, or null.
  /// </summary>
  public virtual elmevio.reportschema.document.RSAnchorData tryGetAnchor(elmevio.logic.intf.types.ELState els)
  {
    elmevio.sybelia.intf.types.ReportWithData rep = elmevio.logic.common.ELStateHelper.getReportWithData(els);
    elmevio.reportschema.document.ReportSchema report = rep.getReport();
    elmevio.reportschema.selAndPtrs.RSSel sel = this.getCurrentSel(els, rep);
    elmevio.reportschema.document.RSAnchorData result = this.manip.tryGetAnchor(sel, report);
    return result;
  }

  /// <summary>
  /// Returns the size and scale of the image at the selection, or null when manip finds none.
  /// </summary>
  public virtual elmevio.logic.intf.types.ImageSize tryGetImageSize(elmevio.logic.intf.types.ELState els)
  {
    elmevio.reportschema.document.ReportSchema report = elmevio.logic.common.ELStateHelper.getReport(els);
    elmevio.reportschema.selAndPtrs.RSSel sel = this.getCurrentSel(els, elmevio.logic.common.ELStateHelper.getReportWithData(els));
    elmevio.manip.intf.types.ManipImageSize ms = this.manip.tryGetImageSize(report, sel);
    // Width, height and the horizontal and vertical scale are copied into logic-layer types.
    elmevio.logic.intf.types.ImageSize result = ms == null ? null : elmevio.logic.intf.types.ImageSize.create(ms.getWidth(), ms.getHeight(), elmevio.logic.intf.types.ImageScale.create(ms.getScale().getHorizontalSize(), ms.getScale().getVerticalSize()));
    return result;
  }

  /// <summary>
  /// Asks manip whether the font at the current selection is available, given the whole state.
  /// </summary>
  public virtual bool isFontAvailable(elmevio.logic.intf.types.ELState els)
  {
    elmevio.reportschema.selAndPtrs.RSSel selection = this.getCurrentSel(els, elmevio.logic.common.ELStateHelper.getReportWithData(els));
    bool result = this.manip.isFontAvailable(els, selection);
    return result;
  }

  /// <summary>
  /// Inlines vExpr in env using the schema parameter rather than the schema field.
  /// </summary>
  public virtual elmevio.odl.intf.types.query.ValueExpr inline(elmevio.odl.intf.types.query.ValueExpr vExpr, elmevio.odl.intf.types.query.ExtendedEnv env, elmevio.odl.intf.types.erschema.ERSchema schema)
  {
    elmevio.odl.intf.types.query.ValueExpr ret = this.manip.inline(vExpr, env, schema);
    return ret;
  }

  /// <summary>
  /// Redeclares Object's MemberwiseClone, which is why the file suppresses warnings CS0108 and
  /// CS0109; the attributes declare the CloneNotSupportedException the helper may raise.
  /// </summary>
  [com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
  public virtual object MemberwiseClone()
  {
    // The helper runs before the copy; its return value is not used, and the caller gets the
    // shallow copy from the base method.
    com.ms.vjsharp.lang.ObjectImpl.clone(this);
    return base.MemberwiseClone();
  }

  [com.ms.vjsharp.cor.JavaFlags(4227073)]
  public override string ToString()
  {
    // The text comes from ObjectImpl.jloToString rather than from a member-by-member description.
    string text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
    return text;
  }
}



} // end of namespace elmevio.logic.impl
