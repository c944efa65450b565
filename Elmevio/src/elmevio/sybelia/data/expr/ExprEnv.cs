namespace elmevio.sybelia.data.expr
{
	using elmevio.reportschema.document;

	/// <summary>
	/// What the local expressions of a report know where they are evaluated: the page number and
	/// count, the row number and count inside a grid or section, and for folio sums whether the
	/// place is a page footer and the rows of the current and the previous page break. A value
	/// that is not known gives null, which the evaluator shows as an error. Immutable.
	/// </summary>
	public class ExprEnv
	{
		private const int NONE = -1;

		private readonly int pageNr;

		private readonly int pagesCount;

		private readonly int rowNr;

		private readonly int rowsCount;

		private readonly bool isInsideFooter;

		private readonly int currentPageBreakRow;

		private readonly int lastPageBreakRow;

		private ExprEnv(int pageNr, int pagesCount, int rowNr, int rowsCount, bool isInsideFooter, int currentPageBreakRow, int lastPageBreakRow)
		{
			this.pageNr = pageNr;
			this.pagesCount = pagesCount;
			this.rowNr = rowNr;
			this.rowsCount = rowsCount;
			this.isInsideFooter = isInsideFooter;
			this.currentPageBreakRow = currentPageBreakRow;
			this.lastPageBreakRow = lastPageBreakRow;
		}

		public static ExprEnv createEmpty()
		{
			return new ExprEnv(NONE, NONE, NONE, NONE, false, NONE, NONE);
		}

		public static ExprEnv createPage(int pageNr, int pagesCount)
		{
			return new ExprEnv(pageNr, pagesCount, NONE, NONE, false, NONE, NONE);
		}

		public virtual ExprEnv setRowNr(int rowNr)
		{
			return new ExprEnv(pageNr, pagesCount, rowNr, rowsCount, isInsideFooter, currentPageBreakRow, lastPageBreakRow);
		}

		public virtual ExprEnv setRowsCount(int rowsCount)
		{
			return new ExprEnv(pageNr, pagesCount, rowNr, rowsCount, isInsideFooter, currentPageBreakRow, lastPageBreakRow);
		}

		/// <summary>
		/// The place of a page header (isInsideFooter false) or footer of a grid: the last row
		/// before the current page break and the one before the previous break.
		/// </summary>
		public virtual ExprEnv setFolioRows(bool isInsideFooter, int currentPageBreakRow, int lastPageBreakRow)
		{
			return new ExprEnv(pageNr, pagesCount, rowNr, rowsCount, isInsideFooter, currentPageBreakRow, lastPageBreakRow);
		}

		public virtual bool getIsInsideFooter()
		{
			return isInsideFooter;
		}

		public virtual int getCurrentPageBreakRow()
		{
			return currentPageBreakRow;
		}

		public virtual int getLastPageBreakRow()
		{
			return lastPageBreakRow;
		}

		/// <summary>
		/// The value of a page or row expression here, or null when it is not known (a row number
		/// outside a grid, a page number outside a laid-out page). Even and odd row give "true"
		/// or "false".
		/// </summary>
		public virtual string tryGetString(NewLocalExpr expr)
		{
			NewLocalExprKind kind = expr.getKind();
			if (kind.isPageNr())
				return tryFormat(pageNr);
			if (kind.isPagesCount())
				return tryFormat(pagesCount);
			if (kind.isRowNr())
				return tryFormat(rowNr);
			if (kind.isRowsCount())
				return tryFormat(rowsCount);
			if (kind.isEvenRow())
				return rowNr == NONE ? null : (rowNr % 2 == 0 ? "true" : "false");
			if (kind.isOddRow())
				return rowNr == NONE ? null : (rowNr % 2 == 1 ? "true" : "false");
			return null;
		}

		private static string tryFormat(int value)
		{
			return value == NONE ? null : java.lang.Integer.toString(value);
		}

		public virtual bool eq(ExprEnv obj)
		{
			return obj != null && pageNr == obj.pageNr && pagesCount == obj.pagesCount && rowNr == obj.rowNr
				&& rowsCount == obj.rowsCount && isInsideFooter == obj.isInsideFooter
				&& currentPageBreakRow == obj.currentPageBreakRow && lastPageBreakRow == obj.lastPageBreakRow;
		}

		public override bool Equals(object obj)
		{
			return eq(obj as ExprEnv);
		}

		public virtual int getHash()
		{
			int h = pageNr;
			h = h * 31 + pagesCount;
			h = h * 31 + rowNr;
			h = h * 31 + rowsCount;
			h = h * 31 + (isInsideFooter ? 1 : 0);
			h = h * 31 + currentPageBreakRow;
			h = h * 31 + lastPageBreakRow;
			return h;
		}

		public override int GetHashCode()
		{
			return getHash();
		}
	}
}
