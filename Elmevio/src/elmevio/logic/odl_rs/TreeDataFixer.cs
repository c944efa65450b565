/*
 * Walks a report schema's content and then its headers, finds the wordy and folio-sum expressions,
 * and checks the data value each one reads through TreeDataChecker. A DataRef is passed down the
 * walk. Its path grows by the base reference of each grid, iteration or chart entered, while grid
 * and iteration page headers and footers instead get a reference whose folio is that base
 * reference. Each fix overload returns the possibly rebuilt tree, and the caller feeds it into the
 * next step, so every earlier correction is kept. Unknown element, paragraph-element and
 * expression kinds throw.
 */
using System;
using com.ms.vjsharp.cor;
using System.Windows.Forms;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.document;
using elmevio.logic.types;
using elmevio.logic.odl_rs.helpers;
using ocean.common;

namespace elmevio.logic.odl_rs
{
  public class TreeDataFixer
  {
    public static TreeData fix(TreeData td, ReportSchema rs)
    {
      // The walk starts at the root with no folio and an empty path, so folio sums outside any
      // grid or iteration page header are skipped.
      DataRef refData = DataRef.create(null, DataPtr.EMPTY);

      // Content is fixed before headers, and each pass receives the tree returned by the previous
      // one.
      td = fix(rs.getContent(), refData, td);
      td = fix(rs.getHeaders(), refData, td);

      return td;
    }

    private static TreeData fix(RSReportHeaders headers, DataRef ptr, TreeData td)
    {
      // First and last headers are optional, while the normal header is always processed.
      HeaderFooter first = headers.tryGetFirst();
      if (first != null)
      {
        td = fix(first, ptr, td);
      }
      HeaderFooter last = headers.tryGetLast();
      if (last != null)
      {
        td = fix(last, ptr, td);
      }
      td = fix(headers.getNormal(), ptr, td);

      return td;
    }

    private static TreeData fix(HeaderFooter hf, DataRef ptr, TreeData td)
    {
      td = fix(hf.getHeader(), ptr, td);
      td = fix(hf.getFooter(), ptr, td);

      return td;
    }

    private static TreeData fix(RSContent content, DataRef ptr, TreeData td)
    {
      RSContentElems elems = content.getElems();
      for (int i = 0; i < elems.size(); i++)
      {
        td = fix(elems.get(i), ptr, td);
      }

      return td;
    }

    /// <summary>
    /// Page breaks hold no expressions and return the tree as is, and any kind not listed throws.
    /// </summary>
    private static TreeData fix(RSContentElem elem, DataRef ptr, TreeData td)
    {
      TreeData result;
      if (elem.isGrid())
      {
        result = fix(elem.asGrid(), ptr, td);
      }
      else if (elem.isIter())
      {
        result = fix(elem.asIter(), ptr, td);
      }
      else if (elem.isPageBr())
      {
        result = td;
      }
      else if (elem.isPar())
      {
        result = fix(elem.asPar(), ptr, td);
      }
      else if (elem.isTable())
      {
        result = fix(elem.asTable(), ptr, td);
      }
      else if (elem.isChart())
      {
        result = fix(elem.asChart(), ptr, td);
      }
      else throw Err.err();

      return result;
    }

    private static TreeData fix(RSGrid grid, DataRef ptr, TreeData td)
    {
      String baseRef = grid.getBaseRef().getIdent();

      // Normal header and footer use the outer reference, page header and footer use the folio
      // reference, and columns use the path extended by baseRef. For example, a top-level grid
      // with baseRef "rows" gives its columns the path [rows] and gives its page header the folio
      // "rows".
      DataRef newFolioPtr = ptr.setFolio(baseRef);

      RSGridHeader normal = grid.tryGetNormalHeader();
      RSGridHeader footer = grid.tryGetNormalFooter();
      RSGridHeader pageHeader = tryGetHeader(grid.tryGetPageHeader());
      RSGridHeader pageFooter = tryGetHeader(grid.tryGetPageFooter());

      td = normal != null ? fix(normal, ptr, td) : td;
      td = footer != null ? fix(footer, ptr, td) : td;
      td = pageHeader != null ? fix(pageHeader, newFolioPtr, td) : td;
      td = pageFooter != null ? fix(pageFooter, newFolioPtr, td) : td;

      DataRef newPtr = ptr.setPtr(ptr.getPtr().add(baseRef));
      td = fix(grid.getColumns(), newPtr, td);

      return td;
    }

    /// <summary>
    /// Unwraps an optional page header and maps null to null, so callers test one value.
    /// </summary>
    private static RSGridHeader tryGetHeader(RSGridPageHeader headerOrNull)
    {
      RSGridHeader result = headerOrNull != null ? headerOrNull.getHeader() : null;
      return result;
    }

    private static TreeData fix(RSGridColumns columns, DataRef ptr, TreeData td)
    {
      for (int i = 0; i < columns.size(); i++)
      {
        td = fix(columns.get(i).getDetail().getContent(), ptr, td);
      }

      return td;
    }

    private static TreeData fix(RSGridHeader header, DataRef ptr, TreeData td)
    {
      RSCells cells = header.getCells();
      for (int i = 0; i < cells.size(); i++)
      {
        td = fix(cells.get(i).getContent(), ptr, td);
      }

      return td;
    }

    private static TreeData fix(RSIter iter, DataRef ptr, TreeData td)
    {
      // Same scheme as a grid: normal headers keep the outer reference, page headers get folio
      // baseRef, and content gets the extended path.
      String baseRef = iter.getBaseRef().getIdent();

      DataRef newFolioPtr = ptr.setFolio(baseRef);

      td = fix(iter.getHeaders().getNormal(), ptr, td);
      td = fix(iter.getHeaders().getPage(), newFolioPtr, td);

      DataRef newPtr = ptr.setPtr(ptr.getPtr().add(baseRef));
      td = fix(iter.getContent(), newPtr, td);
      return td;
    }

    private static TreeData fix(RSHeaderFooter hf, DataRef ptr, TreeData td)
    {
      // Footer is processed before header, and both are optional.
      RSContent footer = hf.tryGetFooter();
      if (footer != null)
      {
        td = fix(footer, ptr, td);
      }
      RSContent header = hf.tryGetHeader();
      if (header != null)
      {
        td = fix(header, ptr, td);
      }
      return td;
    }

    private static TreeData fix(RSPageHeaderFooter hf, DataRef ptr, TreeData td)
    {
      RSPageHeader footer = hf.tryGetFooter();
      if (footer != null)
      {
        td = fix(footer.getHeader(), ptr, td);
      }
      RSPageHeader header = hf.tryGetHeader();
      if (header != null)
      {
        td = fix(header.getHeader(), ptr, td);
      }
      return td;
    }

    private static TreeData fix(RSTable table, DataRef ptr, TreeData td)
    {
      RSTableRows rows = table.getRows();
      for (int i = 0; i < rows.size(); i++)
      {
        td = fix(rows.get(i).getCells(), ptr, td);
      }

      return td;
    }

    private static TreeData fix(RSTableCells cells, DataRef ptr, TreeData td)
    {
      for (int i = 0; i < cells.size(); i++)
      {
        td = fix(cells.get(i).getCell().getContent(), ptr, td);
      }

      return td;
    }

    private static TreeData fix(RSChart chart, DataRef ptr, TreeData td)
    {
      // The x-labels expression and each series expression are checked against the path extended
      // by baseRef, and no folio is set here.
      String baseRef = chart.getBaseRef().getIdent();
      DataRef newPtr = ptr.setPtr(ptr.getPtr().add(baseRef));
      td = fix(chart.getXLabels().getExpr().getExpr(), newPtr, td);
      for (int i = 0; i < chart.getSeries().size(); i++)
      {
        td = fix(chart.getSeries().get(i).getExpr(), newPtr, td);
      }
      return td;
    }

    private static TreeData fix(RSPar par, DataRef ptr, TreeData td)
    {
      RSParElems elems = par.getElems();
      for (int i = 0; i < elems.size(); i++)
      {
        td = fix(elems.get(i), ptr, td);
      }

      return td;
    }

    private static TreeData fix(RSParElem elem, DataRef ptr, TreeData td)
    {
      // Only expression elements are followed, and the other known kinds leave the tree unchanged.
      RSParElemKind kind = elem.getKind();
      if (kind.isText())
      {
      }
      else if (kind.isExpr())
      {
        td = fix(kind.asExpr().getExpr(), ptr, td);
      }
      else if (kind.isBr())
      {
      }
      else if (kind.isHTab())
      {
      }
      else if (kind.isNbsp())
      {
      }
      else if (kind.isImage())
      {
      }
      else if (kind.isAnchor())
      {
      }
      else throw Err.errM(kind);

      return td;
    }

    private static TreeData fix(Expr expr, DataRef ptr, TreeData td)
    {
      TreeData result;
      // Bare global, local and error expressions are rejected, and only expressions wrapped with
      // an id are processed.
      if (expr.isGlobal())
      {
        throw Err.err("deprecated");
      }
      else if (expr.isLocal())
      {
        throw Err.err("deprecated");
      }
      else if (expr.isError())
      {
        throw Err.err("deprecated");
      }
      else if (expr.isExprWithId())
      {
        result = fix(expr.asExprWithId(), ptr, td);
      }
      else throw Err.errM(expr);

      return result;
    }

    private static TreeData fix(ExprWithId expr, DataRef ptr, TreeData td)
    {
      // Only local kinds are inspected, while global and error kinds leave the tree unchanged.
      ExprKind kind = expr.getExpr();
      if (kind.isGlobal())
      {
      }
      else if (kind.isLocal())
      {
        td = fix(expr.getId(), kind.asLocal(), ptr, td);
      }
      else if (kind.isError())
      {
      }
      else throw Err.errM(kind);

      return td;
    }
    private static TreeData fix(String id, NewLocalExpr expr, DataRef ptr, TreeData td)
    {
      // Only folio sums and wordy expressions trigger a check, while page and row numbers, counts
      // and even/odd flags leave the tree unchanged.
      NewLocalExprKind kind = expr.getKind();
      if (kind.isFolioSum())
      {
        td = fix(id, kind.asFolioSum(), ptr, td);
      }
      else if (kind.isPageNr())
      {
      }
      else if (kind.isPagesCount())
      {
      }
      else if (kind.isRowNr())
      {
      }
      else if (kind.isRowsCount())
      {
      }
      else if (kind.isWordy())
      {
        td = fix(kind.asWordy(), ptr, td);
      }
      else if (kind.isEvenRow())
      {
      }
      else if (kind.isOddRow())
      {
      }
      else throw Err.errM(kind);

      return td;
    }

    private static TreeData fix(Wordy wordy, DataRef ptr, TreeData td)
    {
      // The checked value is the field named by the wordy's value reference, below the current
      // path. For example, path [rows] and value "amount" give [rows, amount], and if rows holds
      // an array, each element's amount is checked.
      String valueField = wordy.getValue().getIdent();
      DataPtr valuePtr = ptr.getPtr().add(valueField);
      TreeDataChecker.ValueChecker wordyChecker = getWordyChecker();
      td = TreeDataChecker.checkValue(wordyChecker, valuePtr, td);
      return td;
    }

    private static TreeDataChecker.ValueChecker getWordyChecker()
    {
      TreeDataChecker.ValueChecker result = new WordyValueChecker();
      return result;
    }

    private static TreeData fix(String id, NewFolioSum sum, DataRef ptr, TreeData td)
    {
      // A check runs only when the reference carries a folio, which in this walk is set by grid
      // and iteration page headers and footers. The path is the current path plus the folio plus
      // the expression id, so an empty path, folio "rows" and id "s" give [rows, s].
      String folio = ptr.tryGetFolio();
      if (folio != null)
      {
        DataPtr sumValuePtr = ptr.getPtr().add(folio).add(id);
        TreeDataChecker.ValueChecker folioChecker = getFolioChecker();
        td = TreeDataChecker.checkValue(folioChecker, sumValuePtr, td);
      }
      return td;
    }

    private static TreeDataChecker.ValueChecker getFolioChecker()
    {
      TreeDataChecker.ValueChecker result = new FolioValueChecker();
      return result;
    }

    [JavaFlags(32)]
    [JavaInterfaces("1;elmevio/logic/odl_rs/TreeDataChecker+ValueChecker;")]
    [InnerAttribute]
    public class WordyValueChecker : TreeDataChecker.ValueChecker
    {
      /// <summary>
      /// There are three outcomes. A value that does not parse as a decimal gets an expect-number
      /// error. One that parses and converts to whole and fractional parts passes with null. One
      /// that parses but does not convert is reported as too big.
      /// </summary>
      public virtual DataErrorInfo tryCheck(String value)
      {
        DataErrorInfo result;
        if (BigNum.tryParseDecimal(value) == null)
        {
          result = DataErrorInfo.createLocal(LocalErrorInfo.createWordyExpectNumber(value));
        }
        else if (WordyHelper.tryConvertToTruncAndFract(value))
        {
          result = null;
        }
        else
        {
          result = DataErrorInfo.createLocal(LocalErrorInfo.createWordyValueTooBig(value));
        }
        return result;
      }
    } 

    [JavaFlags(32)]
    [JavaInterfaces("1;elmevio/logic/odl_rs/TreeDataChecker+ValueChecker;")]
    [InnerAttribute]
    public class FolioValueChecker : TreeDataChecker.ValueChecker
    {
      /// <summary>
      /// Folio sums need only a parseable decimal with no size limit, and null means the value
      /// passes.
      /// </summary>
      public virtual DataErrorInfo tryCheck(String value)
      {
        DataErrorInfo result;
        if (BigNum.tryParseDecimal(value) == null)
        {
          result = DataErrorInfo.createLocal(LocalErrorInfo.createFolioExpectNumber(value));
        }
        else
        {
          result = null;
        }
        return result;
      }
    } 
  }
}
