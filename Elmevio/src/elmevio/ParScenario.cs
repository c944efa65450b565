/*
 * Splits a paragraph into chunks that each end at an expression element, and turns every chunk
 * into one column of a one-row grid. For example, [text, expr, text, expr, text] gives the chunks
 * [text, expr], [text, expr] and [text]. getChunkCount sizes the array that getPars fills, and it
 * also sets how many widths and border lines the other methods produce. Borders come from the
 * paragraph's own border, not from the style.
 */
namespace elmevio
{
namespace manip
{
namespace impl
{
namespace simple
{
namespace converter
{
namespace scenarios
{
	public class ParScenario
	{
		/// <summary>
		/// Only the expression kind counts, and an element of unknown kind raises
		/// inconsistentSchema.
		/// </summary>
		private static bool isExpr(elmevio.reportschema.document.RSParElem pe)
		{
			if (pe.getKind().isBr()) return false;
			else if (pe.getKind().isExpr()) return true;
			else if (pe.getKind().isHTab()) return false;
			else if (pe.getKind().isImage()) return false;
			else if (pe.getKind().isNbsp()) return false;
			else if (pe.getKind().isText()) return false;
			else throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}
		
		private static
        elmevio.reportschema.document.RSPar[] getPars(elmevio.reportschema.document.RSPar par)
		{
			int count = getChunkCount(par);
			int index = 0;
			if (count < 0) throw new java.lang.NegativeArraySizeException();
			elmevio.reportschema.document.RSPar[] pars =
			new elmevio.reportschema.document.RSPar[count];
			int size = par.getElems().size();
			int j = 0;
			elmevio.reportschema.document.RSParElems pes = par.getElems();
			// Each chunk paragraph keeps the source paragraph's font, margin, border, alignment,
			// direction, spacing, indent and added border thickness. It gets no tab positions, and
			// its elements are replaced per chunk.
			elmevio.reportschema.document.RSPar ithPar =
			elmevio.reportschema.document.RSPar.create(par.getFont(),
			elmevio.reportschema.document.RSHTabPosArray.EMPTY, par.getMargin(),
			par.getBorder(), par.getAlign(), par.getDirection(),
			par.getLineSpacing(), par.getIndent(),
			elmevio.reportschema.document.RSParElems.EMPTY,
			par.getAddBorderThickness());
			while (j < size) {
				elmevio.reportschema.document.RSParElems ithPes =
				elmevio.reportschema.document.RSParElems.EMPTY;
				// Collects the non-expression elements. The expression that stops the loop is
				// added after it, so it closes the chunk.
				while (j < size && !isExpr(pes.get(j))) {
					ithPes = ithPes.add(pes.get(j));
					j++;
				}
				if (j < size) ithPes = ithPes.add(pes.get(j));
				ithPar = ithPar.setElems(ithPes);
				pars[index] = ithPar;
				index++;
				// This skips past the closing expression. On the last chunk, when no expression
				// remains, j simply moves beyond size and the outer loop ends.
				j++;
			}
			return pars;
		}
		
		/// <summary>
		/// The count is the number of expressions plus one for trailing non-expression elements.
		/// [text, expr, text] gives 1 + 1 = 2 and [expr, expr] gives 2. An empty paragraph gives 0,
		/// which leads to no cells, widths or horizontal lines.
		/// </summary>
		private static int getChunkCount(elmevio.reportschema.document.RSPar par)
		{
			int exprCount = getExprCount(par);
			int sz = par.getElems().size();
			if (sz > 0 && !isExpr(par.getElems().get(sz - 1))) exprCount++;
			return exprCount;
		}
		
		private static int getExprCount(elmevio.reportschema.document.RSPar par)
		{
			int sz = par.getElems().size();
			int count = 0;
			for (int i = 0; i < sz; i++) {
				if (isExpr(par.getElems().get(i))) count++;
			}
			return count;
		}
		
		public static elmevio.reportschema.document.RSCells getParCells(elmevio.reportschema.document.RSPar par, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.reportschema.document.RSPar[] pars = getPars(par);
			elmevio.reportschema.document.RSCells cells =
			elmevio.reportschema.document.RSCells.EMPTY;
			for (int i = 0; i < pars.Length; i++) {
				elmevio.reportschema.document.RSContent ithCont =
				elmevio.manip.impl.helpers.ContentHelper.createWith(
				elmevio.reportschema.document.RSContentElem.createPar(pars[i]));
				elmevio.reportschema.document.RSCell ithCell =
				elmevio.reportschema.document.RSCell.create(
				elmevio.reportschema.document.RSVAlign.createTop(),
				style.getFont().getBgColor(), ithCont);
				cells = cells.add(ithCell);
			}
			return cells;
		}
		
		public static
        elmevio.reportschema.@base.Length[] getParWidths(elmevio.reportschema.document.RSPar par)
		{
			return elmevio.manip.impl.simple.converter.common.ConverterUtils.getNullWidths(getChunkCount(par));
		}
		
		/// <summary>
		/// A left line is added per chunk, followed by one right line. For example, 3 chunks give 4
		/// vertical lines.
		/// </summary>
		public static elmevio.reportschema.document.RSBorderLines getParVertBorders(elmevio.reportschema.document.RSPar par, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.reportschema.document.RSParBorder brd = par.getBorder();
			elmevio.reportschema.document.RSBorderLines lines =
			elmevio.reportschema.document.RSBorderLines.EMPTY;
			for (int i = 0; i < getChunkCount(par); i++) {
				lines = lines.add(brd.getLeft());
			}
			lines = lines.add(brd.getRight());
			return lines;
		}
		
		public static elmevio.reportschema.document.RSBorderLines getParHorizBorders(elmevio.reportschema.document.RSPar par, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.reportschema.document.RSParBorder brd = par.getBorder();
			elmevio.reportschema.document.RSBorderLines lines =
			elmevio.reportschema.document.RSBorderLines.EMPTY;
			// Adds one top line of the paragraph border per chunk, matching the column count.
			for (int i = 0; i < getChunkCount(par); i++) {
				lines = lines.add(brd.getTop());
			}
			return lines;
		}
		
	}
}
}
}
}
}
}
