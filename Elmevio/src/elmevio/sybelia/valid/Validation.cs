/*
 * Checks a ReportSchema for structural consistency and reports failures as exceptions.
 * RSValidator.ensureValid walks the schema's content and headers recursively and dispatches each
 * content element to a check for its kind. Each rule goes through ValidErr.ensure, and the input
 * flag chooses the exception type: InvalidInputException for input, InternalValidationException
 * otherwise. Nothing is returned, and a schema passes only if the walk finishes without throwing.
 */
namespace elmevio.sybelia.valid{ 

using System;


//title: Validation functions

public class InternalValidationException : java.lang.RuntimeException{
    public InternalValidationException(String msg):base (msg)
    {
    }
    public new virtual object MemberwiseClone()
    {
        return base.MemberwiseClone();
    }
}

public class InvalidInputException : java.lang.RuntimeException{
    public InvalidInputException(String msg):base(msg)
    {
    }
    public new virtual object  MemberwiseClone()
    {
        return base.MemberwiseClone();
    }
}

/// <summary>
/// The onInput flag is fixed at construction and decides which exception type every failure raises.
/// </summary>
public class ValidErr {
    private readonly bool onInput;
    public ValidErr(bool onInput) {
        this.onInput = onInput;
    }

    /// <summary>
    /// Always throws and never returns; the return type only lets callers write throw err(...).
    /// </summary>
    public virtual java.lang.RuntimeException err(String msg){
        if (onInput) throw new InvalidInputException("invalid input: " + msg);
        else throw new InternalValidationException("invalid internal" + msg);
    }
    public virtual void  ensure(bool cond, String msg)    {
        if (!cond) throw err("ensure failed: " + msg);
    }
    public virtual object MemberwiseClone()
    {
        return base.MemberwiseClone();
    }
}

/// <summary>
/// Validates the ReportSchema
/// </summary>
public class RSValidator
{
    private const bool VALID = true;
    private readonly ValidErr err;
    private RSValidator(bool input)    {
        this.err = new ValidErr(input);
    }
    /// <summary>
    /// Throws on the first rule that fails, so a call reports a single problem.
    /// </summary>
    public static void  ensureValid(elmevio.reportschema.document.ReportSchema schema, bool input)    {
        RSValidator v = new RSValidator(input);
        v.ensureValid(schema);
    }
    private void  ensureValid(elmevio.reportschema.document.ReportSchema schema)    {
        check(schema.getContent());
        check(schema.getHeaders());
    }
    /// <summary>
    /// The normal header/footer pair is always checked; first and last pairs are checked only when
    /// present.
    /// </summary>
    private void  check(elmevio.reportschema.document.RSReportHeaders headers)    {
        check(headers.getNormal());
        elmevio.reportschema.document.HeaderFooter first = headers.tryGetFirst();
        if (first != null)  {
            check(first);
        }
        elmevio.reportschema.document.HeaderFooter last = headers.tryGetLast();
        if (last != null)  {
            check(last);
        }
    }
    private void  check(elmevio.reportschema.document.HeaderFooter hf)    {
        check(hf.getHeader());
        check(hf.getFooter());
    }
    private void  check(elmevio.reportschema.document.RSContent content)    {
        elmevio.reportschema.document.RSContentElems elems = content.getElems();
        for (int i = 0; i < elems.size(); ++ i)
        {
            elmevio.reportschema.document.RSContentElem elem = elems.get(i);
            check(elem);
        }
    }
    private void  check(elmevio.reportschema.document.RSContentElem elem)    {
        // Page breaks have nothing to check. An unknown element kind throws SybeliaErr.err()
        // without going through ValidErr, so the input flag does not choose that exception.
        if (elem.isGrid()) check(elem.asGrid());
        else if (elem.isIter()) check(elem.asIter());
        else if (elem.isPar()) check(elem.asPar());
        else if (elem.isTable()) check(elem.asTable());
        else if (elem.isChart()) check(elem.asChart());
        else if (elem.isPageBr()) {}
        else throw elmevio.sybelia.common.SybeliaErr.err();
    }
    private void  check(elmevio.reportschema.document.RSChart chart)    {
        // A chart must have at least one series.
        err.ensure(chart.getSeries().size() > 0, "invalid number of series");
    }
    /// <summary>
    /// A table of R rows and C columns needs R + 1 horizontal border lines of C entries and R
    /// vertical lines of C + 1 entries; 2 rows by 3 columns means 3 lines of 3 and 2 lines of 4.
    /// </summary>
    private void  check(elmevio.reportschema.document.RSTable table)    {
        int rows = table.getRows().size();
        //check elements
        err.ensure(rows > 0, "table with 0 rows");
        int cols = table.getCols().size();
        err.ensure(cols > 0, "table with 0 cols");

        //check dimensions
        checkDim(table.getHorizBorders(), rows + 1, cols);
        checkDim(table.getVertBorders(), rows, cols + 1);

        //do check content
        check(table.getRows(), cols);
    }
    private void  check(elmevio.reportschema.document.RSTableRows rows, int cols)    {
        for (int i = 0; i < rows.size(); ++ i)
        {
            elmevio.reportschema.document.RSTableRow row = rows.get(i);
            // The row size is checked before the inner loop, so get(j) for j below cols stays
            // within the row.
            err.ensure(row.getCells().size() == cols, "invalid table row size");
            for (int j = 0; j < cols; ++ j)
            {
                check(row.getCells().get(j));
            }
        }

    }
    private void  check(elmevio.reportschema.document.RSTableCell cell)    {
        // Spanning cells are rejected: colspan and rowspan must both be exactly 1.
        err.ensure(cell.getColspan() == 1, "colspan == 1 (for the time being)");
        err.ensure(cell.getRowspan() == 1, "rowspan == 1 (for the time being)");
        check(cell.getCell());
    }
    private void check(elmevio.reportschema.document.RSCell cell)
    {
        check(cell.getContent());
    }
    /// <summary>
    /// An n-by-m border array needs exactly n lines, each with exactly m entries.
    /// </summary>
    private void  checkDim(elmevio.reportschema.document.RSBorderLinesArray array, int n, int m)    {
        err.ensure(array.size() == n, "invalid border lines array dim, should be [" + n + "][], is [" + array.size() + "][]");
        for (int i = 0; i < n; ++ i)
        {
            checkDim(array.get(i), m);
        }
    }
    private void  checkDim(elmevio.reportschema.document.RSBorderLines lines, int m)    {
        err.ensure(lines.size() == m, "invalid border lines size, should be " + m + ", is " + lines.size());
    }
    private void  check(elmevio.reportschema.document.RSIter iter)    {
        check(iter.getContent());
    }
    /// <summary>
    /// With C columns, top, bottom and middle borders need C entries and the vertical border C + 1;
    /// headers, footers and each column's detail content are then checked against the same C.
    /// </summary>
    private void  check(elmevio.reportschema.document.RSGrid grid)    {
        int cols = grid.getColumns().size();
        err.ensure(cols > 0, "grid columns > 0");
        elmevio.reportschema.document.RSGridBorder border = grid.getBorder();
        checkDim(border.getTop(), cols);
        checkDim(border.getBottom(), cols);
        checkDim(border.getMiddle(), cols);
        checkDim(border.getVertical(), cols + 1);

        elmevio.reportschema.document.RSGridHeader  header = grid.tryGetNormalHeader();
        if (header != null) check(header, cols);
        elmevio.reportschema.document.RSGridHeader  footer = grid.tryGetNormalFooter();
        if (footer != null) check(footer, cols);

        // Page headers and footers wrap an RSGridHeader, held to the same rules as a normal
        // header.
        elmevio.reportschema.document.RSGridPageHeader header2 = grid.tryGetPageHeader();
        if (header2 != null) check(header2.getHeader(), cols);
        elmevio.reportschema.document.RSGridPageHeader footer2 = grid.tryGetPageFooter();
        if (footer2 != null) check(footer2.getHeader(), cols);

        for (int i = 0; i < cols; ++ i)
        {
            check(grid.getColumns().get(i).getDetail());
        }
    }
    private void  check(elmevio.reportschema.document.RSGridHeader header, int cols)    {
        checkDim(header.getHorizBorders(), cols);
        checkDim(header.getVertBorders(), cols + 1);
        err.ensure(header.getCells().size() == cols, "header/footer invalid num columns");
        for (int i = 0; i < cols; ++ i)
        {
            check(header.getCells().get(i));
        }
    }
    private void  check(elmevio.reportschema.document.RSPar par)    {
        elmevio.reportschema.document.RSHTabPosArray tabs = par.getHTabPos();
        // Starting at -1 lets a first tab at 0 pass. Positions, converted by
        // LengthHelper.calcLogPx, must be non-negative and strictly increasing: for 0, 10, 10 the
        // third fails as not sorted, so duplicates are rejected.
        long lastPos = - 1;
        for (int i = 0; i < tabs.size(); ++ i)
        {
            long pos = elmevio.reportschema.@base.LengthHelper.calcLogPx(tabs.get(i).getPos()
            );
            err.ensure(pos >= 0, "tab pos < 0");
            err.ensure(pos > lastPos, "tab pos not sorted");
            lastPos = pos;
        }
    }
    public virtual object MemberwiseClone()
    {
        return base.MemberwiseClone();
    }
} 

} //end of namespace elmevio.sybelia.valid
