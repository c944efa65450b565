/*
 * Rewrites one page break to account for a single edit whose location is given as a context
 * pointer into the main content. The walker consumes the pointer's edges one at a time. It
 * descends through the break's grid, table and iteration lines only while the break sits at the
 * same position as the current edge. Once the path is used up, the top mapper produces the new
 * break. Breaks off that path come back unchanged, and header or footer contexts are rejected.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.manip.impl.err;
using elmevio.manip.impl.shape.intf;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.manip.impl.shape.mappers
{
	/// <summary>
	/// An instance exists only for the duration of one call to the static map, carrying topMapper
	/// through the recursive descent.
	/// </summary>
	public class MappingWalker
	{
        ///when we find a mark this is what we do with it(like the one that we met during the walk)
		private readonly PBreakToplevelMapper topMapper;

		[JavaFlags(25)]
		public static RSLinePtr map(RSLinePtr pBrOrNull, RSReportContPtr context, PBreakToplevelMapper topMapper)
		{
            RSLinePtr r;
			// A null break yields null before the context is inspected, so an absent break is
			// accepted even with a header or footer context.
			if (pBrOrNull == null)
			{
				r = null;
			}
			else
			{
                RSContentPtr ptr = context.getPtr();
                ReportElemPtr kind = context.getKind();
				if (kind.isMainContent())
				{
                    MappingWalker walker = new MappingWalker(topMapper);
					r = walker.tryMapBreak(pBrOrNull, ptr);
				}
				else
				{
					// Header and footer contexts are rejected as an internal error, and any other
					// non-main kind as an inconsistent schema.
					if (kind.isFooter() || kind.isHeader())
					{
						throw ManipErrors.internalError();
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
			}
			return r;
		}

		private MappingWalker(PBreakToplevelMapper topMapper)
		{
			this.topMapper = topMapper;
		}
		private RSLinePtr tryMapBreak(RSLinePtr pbreak, RSContentPtr ptr)
		{
            RSLinePtr r;
			// An empty path means the walk has reached the level where the edit happened, so the
			// top mapper decides the result. Both mapIter and the row mapping check that result
			// for null.
			if (ptr.size() == 0)
			{
				r = topMapper.tryMap(pbreak);
			}
			else
			{
				RSContentEdge edge = ptr.get(0);
				// Example: if the path starts with an edge at position 4 and the break is at
				// position 2, the edit lies inside a different element, and the break is returned
				// unchanged.
				if (pbreak.getPos() != edge.getPos())
				{
					r = pbreak;
				}
				else
				{
					LineType type = pbreak.getLine();
					// tail is the path without its first edge; the nested mapping continues with
					// it one level deeper.
					RSContentPtr tail = ptr.remove(0);
                    RSContentElemEdge elemEdge = edge.getElemEdge();
                    LineType lineType;
                    ///we look at the type we need to get, and perform the mapping and return this changed type
					if (type.isGridLine())
					{
                        lineType = this.mapGrid(type.asGridLine(), elemEdge, tail);
						r = pbreak.setLine(lineType);
					}
					else if (type.isTableLine())
					{
						lineType = this.mapTable(type.asTableLine(), elemEdge, tail);
						r = pbreak.setLine(lineType);
					}
					else if (type.isIterLine())
					{
						lineType = this.mapIter(type.asIterLine(), elemEdge, tail);
						r = pbreak.setLine(lineType);
					}
					else
					{
						// A paragraph line at a matching position throws an internal error. A
						// before-element line has nothing nested to descend into, so it is
						// returned unchanged.
						if (type.isPar())
						{
							throw ManipErrors.internalError();
						}
						else
						{
							if (type.isBeforeElem())
							{
								r = pbreak;
							}
							else
							{
								throw ManipErrors.inconsistentSchema();
							}
						}
					}
				}
			}
			return r;
		}

		private LineType mapGrid(RowLinePtr ptr, RSContentElemEdge elemEdge, RSContentPtr tail)
		{
			// checkData requires that a grid line is paired with a grid edge.
			ManipErrors.checkData(elemEdge.isGrid());
			RSGridEdge edge = elemEdge.asGrid();
            RSIterEdge row = edge.getRow();
            RowLinePtr rowLine;
			// Only detail rows carry a nested break to remap; header, footer, page header and page
			// footer rows keep their line as is. Grids pass a null row index, so in map any
			// inside-row pointer matches whatever its row.
			if (row.isDetail())
			{
                int colIx = edge.getCol();
				rowLine = this.map(ptr, (java.lang.Integer) null, colIx, tail);
			}
			else if (row.isHeader() || row.isFooter() || row.isPageHeader() || row.isPageFooter())
			{
				rowLine = ptr;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
            LineType r = LineType.createGridLine(rowLine);
			return r;
		}

		private LineType mapTable(RowLinePtr ptr, RSContentElemEdge elemEdge, RSContentPtr tail)
		{
			ManipErrors.checkData(elemEdge.isTable());
            RSTableEdge edge = elemEdge.asTable();
            int rowIx = edge.getRow();
            int colIx = edge.getCol();
            // Tables pass a real row index, so map descends only when the break's row equals the
            // edge's row. For example, a break in row 2 with an edge in row 5 leaves the line
            // untouched.
            RowLinePtr rowLine = this.map(ptr, new java.lang.Integer(rowIx), colIx, tail);
            LineType r = LineType.createTableLine(rowLine);
			return r;
		}

		private RowLinePtr map(RowLinePtr linePtr, java.lang.Integer rowIxOrNull, int colIx, RSContentPtr ptr)
		{
            RowLinePtr r;
			if (linePtr.isInsideRow())
			{
				InsideRowPtr p = linePtr.asInsideRow();
				if (rowIxOrNull == null || p.getRow() == rowIxOrNull.intValue())
				{
					RSLinePtrOptions options = p.getCols();
					// Only the column the edge points at is examined; the options of every other
					// column are carried over as they are.
					RSLinePtrOption option = options.get(colIx);
					if (option.isLine())
					{
						RSLinePtr line = this.tryMapBreak(option.asLine(), ptr);
						RSLinePtrOption mappedOption;
						// A null from the nested walk clears just this column to None, and the
						// rest of the row pointer is kept.
						if (line == null)
						{
							mappedOption = RSLinePtrOption.createNone();
						}
						else
						{
							mappedOption = RSLinePtrOption.createLine(line);
						}
						options = options.put(colIx, mappedOption);
                        r = RowLinePtr.createInsideRow(p.setCols(options));
					}
					else if (option.isNone())
					{
						r = linePtr;
					}
					else
					{
						throw ManipErrors.inconsistentSchema();
					}
				}
				else
				{
					r = linePtr;
				}
			}
			else if (linePtr.isBeforeRow())
			{
				r = linePtr;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return r;
		}

		private LineType mapIter(IterLinePtr linePtr, RSContentElemEdge elemEdge, RSContentPtr ptr)
		{
            RSLinePtr p = this.tryMapBreak(linePtr.getPos(), ptr);
            LineType r;
			// Unlike the row case, a null from the nested walk keeps the original iteration line
			// with its old position.
			if (p == null)
			{
				r = LineType.createIterLine(linePtr);
			}
			else
			{
                r = LineType.createIterLine(linePtr.setPos(p));
			}
			return r;
		}

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone(this) runs first, then base.MemberwiseClone makes a shallow copy
            // that shares the same topMapper.
            ObjectImpl.clone(this);
            object r = base.MemberwiseClone();
            return r;
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            string r = ObjectImpl.jloToString(this);
            return r;
        }
	}
}
