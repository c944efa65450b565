using ocean.common;

using elmevio.reportschema.document;

namespace elmevio.fileformat.mapper.helpers {
  public class MapperRSFromFFHelperTwo {
    /// <summary>
    /// The C# compiler picks each nested map overload from the static type of the getter's result,
    /// so the title is copied while the selection and the modifier go through this class's own
    /// overloads.
    /// </summary>
    public static RSContentModifier map(elmevio.fileformat.types.document.RSContentModifier r) {
      RSContentModifier rSContentModifier = elmevio.reportschema.document.RSContentModifier.create(r.getTitle(), MapperRSFromFFHelperOne.map(r.getExpr()), map(r.getSelection()), map(r.getModifier()));
      return rSContentModifier;
    }

    /// <summary>
    /// The title is copied and the selection converted, but the destination depends on three inputs
    /// together, so mapLink decides between a repository target and an external one.
    /// </summary>
    public static RSContentLink map(elmevio.fileformat.types.document.RSContentLink link) {
      RSContentLink rSContentLink = elmevio.reportschema.document.RSContentLink.create(link.getTitle(), map(link.getSelection()), mapLink(link.getDestRep(), link.getParams(), link.tryGetExternalLink()));
      return rSContentLink;
    }

    /// <summary>
    /// A non-empty repository path wins and forbids an external link; an empty path requires an
    /// external link and no parameters. Example: path size 2 with no external link gives a
    /// repository destination with both segments and all parameters; path size 0, zero parameters
    /// and an external link give an external destination; path size 0 with no external link throws
    /// Err.err.
    /// </summary>
    private static RSContentLinkDest mapLink(elmevio.fileformat.types.document.ReposedReportPath path, elmevio.fileformat.types.document.RSLinkParams @params, elmevio.fileformat.types.document.ExprWithId externalLinkOrNull) {
      RSContentLinkDest rSContentLinkDest;
      if (path.size() > 0) {
        Err.ensure(externalLinkOrNull == null);
        rSContentLinkDest = RSContentLinkDest.mkRepository(map(path), map(@params));
      } else {
        if (externalLinkOrNull == null) {
          throw Err.err();
        }

        // An external destination carries no parameters, so any parameter left over with an empty
        // path fails this check and is not dropped silently.
        Err.ensure(path.size() == 0 && @params.size() == 0);
        rSContentLinkDest = RSContentLinkDest.createExternal(map(externalLinkOrNull));
      }

      return rSContentLinkDest;
    }

    /// <summary>
    /// Builds the path from ReposedReportPath.EMPTY, appending elements in source order and keeping
    /// each add result as the new accumulator. Elements are passed on unchanged, and an empty
    /// source path yields EMPTY.
    /// </summary>
    private static ReposedReportPath map(elmevio.fileformat.types.document.ReposedReportPath destRep) {
      var reposedReportPath = ReposedReportPath.EMPTY;
      for (int i = 0; i < destRep.size(); ++i) {
        reposedReportPath = reposedReportPath.add(destRep.get(i));
      }

      return reposedReportPath;
    }

    /// <summary>
    /// Rebuilds the parameter list in source order from RSLinkParams.EMPTY, converting each
    /// parameter on its own; an empty list yields EMPTY.
    /// </summary>
    private static RSLinkParams map(elmevio.fileformat.types.document.RSLinkParams @params) {
      var rSLinkParams = RSLinkParams.EMPTY;
      for (int i = 0; i < @params.size(); ++i) {
        rSLinkParams = rSLinkParams.add(map(@params.get(i)));
      }

      return rSLinkParams;
    }

    /// <summary>
    /// The name and id are copied unchanged; only the expression is converted.
    /// </summary>
    private static RSLinkParam map(elmevio.fileformat.types.document.RSLinkParam param) {
      RSLinkParam rSLinkParam = elmevio.reportschema.document.RSLinkParam.create(param.getParamName(), param.getId(), map(param.getExpr()));
      return rSLinkParam;
    }

    /// <summary>
    /// An identifier expression goes to the query mapper, and a value expression goes to the
    /// overload that matches its type. Any other variant throws with the expression as context.
    /// </summary>
    private static RSLinkParamExpr map(elmevio.fileformat.types.document.RSLinkParamExpr expr) {
      RSLinkParamExpr rSLinkParamExpr = null;
      if (expr.isIdentExpr()) {
        rSLinkParamExpr = RSLinkParamExpr.createIdentExpr(MapperRSQueryFromFF.map(expr.asIdentExpr()));
      } else if (expr.isValueExpr()) {
        rSLinkParamExpr = RSLinkParamExpr.createValueExpr(map(expr.asValueExpr()));
      } else {
        throw Err.errM(expr);
      }

      return rSLinkParamExpr;
    }

    /// <summary>
    /// Variants are tried in order: normal, grid, grid cells, table, then iteration. Iteration is
    /// tested explicitly as well, so an unknown kind throws instead of becoming an iteration
    /// selection.
    /// </summary>
    private static RSCondSel map(elmevio.fileformat.types.document.RSCondSel r) {
      RSCondSel rSCondSel = null;
      if (r.isNormal()) {
        rSCondSel = RSCondSel.createNormal(map(r.asNormal()));
      } else if (r.isGrid()) {
        rSCondSel = RSCondSel.createGrid(map(r.asGrid()));
      } else if (r.isGridCells()) {
        rSCondSel = RSCondSel.createGridCells(map(r.asGridCells()));
      } else if (r.isTable()) {
        rSCondSel = RSCondSel.createTable(map(r.asTable()));
      } else {
        if (!r.isIter()) {
          throw Err.errM(r);
        }

        rSCondSel = RSCondSel.createIter(map(r.asIter()));
      }

      return rSCondSel;
    }

    /// <summary>
    /// Begin and end are converted independently by the overload that matches their type.
    /// </summary>
    private static RSNormalCondSel map(elmevio.fileformat.types.document.RSNormalCondSel r) {
      RSNormalCondSel rSNormalCondSel = elmevio.reportschema.document.RSNormalCondSel.create(map(r.getBegin()), map(r.getEnd()));
      return rSNormalCondSel;
    }

    /// <summary>
    /// Only begin and end are converted; the position is copied as is, as in the table and
    /// iteration forms below.
    /// </summary>
    private static RSGridCondSel map(elmevio.fileformat.types.document.RSGridCondSel r) {
      RSGridCondSel rSGridCondSel = elmevio.reportschema.document.RSGridCondSel.create(r.getPos(), map(r.getBegin()), map(r.getEnd()));
      return rSGridCondSel;
    }

    private static RSTableCondSel map(elmevio.fileformat.types.document.RSTableCondSel r) {
      RSTableCondSel rSTableCondSel = elmevio.reportschema.document.RSTableCondSel.create(r.getPos(), map(r.getBegin()), map(r.getEnd()));
      return rSTableCondSel;
    }

    private static RSIterCondSel map(elmevio.fileformat.types.document.RSIterCondSel r) {
      RSIterCondSel rSIterCondSel = elmevio.reportschema.document.RSIterCondSel.create(r.getPos(), map(r.getBegin()), map(r.getEnd()));
      return rSIterCondSel;
    }

    /// <summary>
    /// The position is copied; the element pointer below it decides what the position points into.
    /// </summary>
    private static RSSelPtr map(elmevio.fileformat.types.document.RSSelPtr r) {
      RSSelPtr rSSelPtr = elmevio.reportschema.document.RSSelPtr.create(r.getPos(), map(r.getElemPtr()));
      return rSSelPtr;
    }

    /// <summary>
    /// Six variants: a table row is passed through unconverted, paragraph, grid row and iteration
    /// payloads are converted, and page break and chart carry no data. The chart case is checked
    /// explicitly, so an unrecognised pointer throws.
    /// </summary>
    private static RSSelElemPtr map(elmevio.fileformat.types.document.RSSelElemPtr r) {
      RSSelElemPtr rSSelElemPtr = null;
      if (r.isPar()) {
        rSSelElemPtr = RSSelElemPtr.createPar(map(r.asPar()));
      } else if (r.isTableRow()) {
        rSSelElemPtr = RSSelElemPtr.createTableRow(r.asTableRow());
      } else if (r.isGridRow()) {
        rSSelElemPtr = RSSelElemPtr.createGridRow(map(r.asGridRow()));
      } else if (r.isIter()) {
        rSSelElemPtr = RSSelElemPtr.createIter(map(r.asIter()));
      } else if (r.isPageBr()) {
        rSSelElemPtr = RSSelElemPtr.createPageBr();
      } else {
        if (!r.isChart()) {
          throw Err.errM(r);
        }

        rSSelElemPtr = RSSelElemPtr.createChart();
      }

      return rSSelElemPtr;
    }

    /// <summary>
    /// A paragraph end carries no data, a text element is converted, and an other-element payload
    /// is copied unchanged; anything else throws.
    /// </summary>
    private static RSSelParPtr map(elmevio.fileformat.types.document.RSSelParPtr r) {
      RSSelParPtr rSSelParPtr = null;
      if (r.isParEnd()) {
        rSSelParPtr = RSSelParPtr.createParEnd();
      } else if (r.isTextElem()) {
        rSSelParPtr = RSSelParPtr.createTextElem(map(r.asTextElem()));
      } else {
        if (!r.isOtherElem()) {
          throw Err.errM(r);
        }

        rSSelParPtr = RSSelParPtr.createOtherElem(r.asOtherElem());
      }

      return rSSelParPtr;
    }

    /// <summary>
    /// Both the paragraph element position and the character position are copied without change.
    /// </summary>
    private static RSSelTextPtr map(elmevio.fileformat.types.document.RSSelTextPtr r) {
      RSSelTextPtr rSSelTextPtr = elmevio.reportschema.document.RSSelTextPtr.create(r.getParElemPos(), r.getCharPos());
      return rSSelTextPtr;
    }

    /// <summary>
    /// Five data-free row kinds map one to one onto the schema factories in a fixed order; a value
    /// matching none of them throws.
    /// </summary>
    private static RSIterRow map(elmevio.fileformat.types.document.RSIterRow r) {
      RSIterRow rSIterRow = null;
      if (r.isHeader()) {
        rSIterRow = RSIterRow.createHeader();
      } else if (r.isPageHeader()) {
        rSIterRow = RSIterRow.createPageHeader();
      } else if (r.isDetail()) {
        rSIterRow = RSIterRow.createDetail();
      } else if (r.isPageFooter()) {
        rSIterRow = RSIterRow.createPageFooter();
      } else {
        if (!r.isFooter()) {
          throw Err.errM(r);
        }

        rSIterRow = RSIterRow.createFooter();
      }

      return rSIterRow;
    }

    /// <summary>
    /// The column is copied, while the row is a structured value converted by its own overload.
    /// </summary>
    private static RSGridSelPtr map(elmevio.fileformat.types.document.RSGridSelPtr r) {
      RSGridSelPtr rSGridSelPtr = elmevio.reportschema.document.RSGridSelPtr.create(r.getCol(), map(r.getRow()));
      return rSGridSelPtr;
    }

    /// <summary>
    /// Unlike the grid pointer, the row and column here are both copied unchanged.
    /// </summary>
    private static RSTableSelPtr map(elmevio.fileformat.types.document.RSTableSelPtr r) {
      RSTableSelPtr rSTableSelPtr = elmevio.reportschema.document.RSTableSelPtr.create(r.getRow(), r.getCol());
      return rSTableSelPtr;
    }

    /// <summary>
    /// The font style is always converted, while alignment and margin go through tryMap because
    /// they may be absent. The hidden flag is passed as is and may also be absent.
    /// </summary>
    private static RSStyleModifier map(elmevio.fileformat.types.document.RSStyleModifier r) {
      RSStyleModifier rSStyleModifier = elmevio.reportschema.document.RSStyleModifier.create(map(r.getFontStyle()), MapperRSFromFFHelperOne.tryMap(r.tryGetAlign()), MapperRSFromFFHelperOne.tryMap(r.tryGetMargin()), r.tryGetIsHidden());
      return rSStyleModifier;
    }

    /// <summary>
    /// The font name and the bold and italic flags are passed through as read; every other
    /// attribute is optional and goes through MapperBaseFromFF.tryMap.
    /// </summary>
    private static RSFontModifier map(elmevio.fileformat.types.document.RSFontModifier r) {
      RSFontModifier rSFontModifier = elmevio.reportschema.document.RSFontModifier.create(r.tryGetFontName(), MapperBaseFromFF.tryMap(r.tryGetFontSize()), MapperBaseFromFF.tryMap(r.tryGetDensity()), MapperBaseFromFF.tryMap(r.tryGetColor()), MapperBaseFromFF.tryMap(r.tryGetBgColor()), r.tryGetBold(), r.tryGetItalic(), MapperBaseFromFF.tryMap(r.tryGetStrike()), MapperBaseFromFF.tryMap(r.tryGetSubSup()), MapperBaseFromFF.tryMap(r.tryGetUnderline()), MapperBaseFromFF.tryMap(r.tryGetShade()));
      return rSFontModifier;
    }

    /// <summary>
    /// A group format is either none or a group whose payload is copied unchanged; any other
    /// variant throws.
    /// </summary>
    public static GroupFormat map(elmevio.fileformat.types.document.GroupFormat g) {
      GroupFormat groupFormat = null;
      if (g.isNone()) {
        groupFormat = GroupFormat.createNone();
      } else {
        if (!g.isGroup()) {
          throw Err.errM(g);
        }

        groupFormat = GroupFormat.createGroup(g.asGroup());
      }

      return groupFormat;
    }

    /// <summary>
    /// Both the expression and its formatting are delegated to MapperRSFromFFHelperOne.
    /// </summary>
    public static FormatExpr map(elmevio.fileformat.types.document.FormatExpr f) {
      FormatExpr formatExpr = elmevio.reportschema.document.FormatExpr.create(MapperRSFromFFHelperOne.map(f.getExpr()), MapperRSFromFFHelperOne.map(f.getFormatting()));
      return formatExpr;
    }

    public static LocalExpr map(elmevio.fileformat.types.document.LocalExpr l) {
      LocalExpr localExpr = elmevio.reportschema.document.LocalExpr.create(l.getText(), map(l.getKind()));
      return localExpr;
    }

    /// <summary>
    /// Only folio sum has a payload, converted by MapperRSFromFFHelperOne; page number, page count,
    /// row number and row count carry no data.
    /// </summary>
    private static LocalExprKind map(elmevio.fileformat.types.document.LocalExprKind l) {
      LocalExprKind localExprKind = null;
      if (l.isFolioSum()) {
        localExprKind = LocalExprKind.createFolioSum(MapperRSFromFFHelperOne.map(l.asFolioSum()));
      } else if (l.isPageNr()) {
        localExprKind = LocalExprKind.createPageNr();
      } else if (l.isPagesCount()) {
        localExprKind = LocalExprKind.createPagesCount();
      } else if (l.isRowNr()) {
        localExprKind = LocalExprKind.createRowNr();
      } else {
        if (!l.isRowsCount()) {
          throw Err.errM(l);
        }

        localExprKind = LocalExprKind.createRowsCount();
      }

      return localExprKind;
    }

    /// <summary>
    /// Same shape as LocalExpr, but its kind is NewLocalExprKind, which has more variants.
    /// </summary>
    private static NewLocalExpr map(elmevio.fileformat.types.document.NewLocalExpr n) {
      NewLocalExpr newLocalExpr = elmevio.reportschema.document.NewLocalExpr.create(n.getText(), map(n.getKind()));
      return newLocalExpr;
    }

    /// <summary>
    /// Value, major text and minor text go to MapperRSFromFFHelperOne, and so does the text
    /// language returned by tryGetTextLang. A missing format text becomes an empty string.
    /// </summary>
    private static Wordy map(elmevio.fileformat.types.document.Wordy w) {
      Wordy wordy = elmevio.reportschema.document.Wordy.create(MapperRSFromFFHelperOne.map(w.getValue()), MapperRSFromFFHelperOne.map(w.getMajorText()), MapperRSFromFFHelperOne.map(w.getMinorText()), getNotNull(w.tryGetFormatText()), MapperRSFromFFHelperOne.map(w.tryGetTextLang()));
      return wordy;
    }

    /// <summary>
    /// Only null is replaced, by an empty string; any other value, including an empty string, comes
    /// back unchanged.
    /// </summary>
    private static string getNotNull(string strOrNull) {
      string text = strOrNull != null ? strOrNull : "";
      return text;
    }

    /// <summary>
    /// Eight variants. Folio sum and wordy carry payloads converted by this class's NewFolioSum and
    /// Wordy overloads; the other six carry no data. Odd row is tested last, so an unknown kind
    /// throws.
    /// </summary>
    private static NewLocalExprKind map(elmevio.fileformat.types.document.NewLocalExprKind n) {
      NewLocalExprKind newLocalExprKind = null;
      if (n.isFolioSum()) {
        newLocalExprKind = NewLocalExprKind.createFolioSum(map(n.asFolioSum()));
      } else if (n.isPageNr()) {
        newLocalExprKind = NewLocalExprKind.createPageNr();
      } else if (n.isPagesCount()) {
        newLocalExprKind = NewLocalExprKind.createPagesCount();
      } else if (n.isRowNr()) {
        newLocalExprKind = NewLocalExprKind.createRowNr();
      } else if (n.isRowsCount()) {
        newLocalExprKind = NewLocalExprKind.createRowsCount();
      } else if (n.isWordy()) {
        newLocalExprKind = NewLocalExprKind.createWordy(map(n.asWordy()));
      } else if (n.isEvenRow()) {
        newLocalExprKind = NewLocalExprKind.createEvenRow();
      } else {
        if (!n.isOddRow()) {
          throw Err.errM(n);
        }

        newLocalExprKind = NewLocalExprKind.createOddRow();
      }

      return newLocalExprKind;
    }

    /// <summary>
    /// A global expression goes to the query mapper, a local one to the overload for its type, and
    /// an error payload is copied unchanged; any other kind throws.
    /// </summary>
    public static ExprKind map(elmevio.fileformat.types.document.ExprKind e) {
      ExprKind exprKind = null;
      if (e.isGlobal()) {
        exprKind = ExprKind.createGlobal(MapperRSQueryFromFF.map(e.asGlobal()));
      } else if (e.isLocal()) {
        exprKind = ExprKind.createLocal(map(e.asLocal()));
      } else {
        if (!e.isError()) {
          throw Err.errM(e);
        }

        exprKind = ExprKind.createError(e.asError());
      }

      return exprKind;
    }

    /// <summary>
    /// The id is kept as is and the wrapped expression converted; mapLink also uses this to build
    /// external link destinations.
    /// </summary>
    public static ExprWithId map(elmevio.fileformat.types.document.ExprWithId e) {
      ExprWithId exprWithId = elmevio.reportschema.document.ExprWithId.create(e.getId(), map(e.getExpr()));
      return exprWithId;
    }

    /// <summary>
    /// The expression goes to the query mapper, while the kind is delegated to
    /// MapperRSFromFFHelperOne.
    /// </summary>
    private static NewFolioSum map(elmevio.fileformat.types.document.NewFolioSum n) {
      NewFolioSum newFolioSum = elmevio.reportschema.document.NewFolioSum.create(MapperRSQueryFromFF.map(n.getExpr()), MapperRSFromFFHelperOne.map(n.getKind()));
      return newFolioSum;
    }
  }
}
