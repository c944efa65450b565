/*
 * Estimates how wide report content would like to be, in column-width units, as the widest of its
 * paragraphs and tables. A paragraph's width is the sum of its pieces plus its left and right
 * margins, with text measured through the TextMetrics given at construction. A table is measured
 * cell by cell by recursing into each cell's content, and the results are folded into per-column
 * widths. Those widths are then bounded by the minimal and explicit data passed alongside, and the
 * table's chosen width feeds back into the enclosing content's maximum. The table data of each
 * level is returned with the width so the caller can use it.
 */
using com.ms.vjsharp.lang;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.typemanip;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using elmevio.sybelia.common;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using java.lang;
using ocean.common;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns {

	public partial class OptimalColWidths {
		/// <summary>
		/// Measures text in a font; getLongestLineLen takes every text width from it.
		/// </summary>
		private readonly TextMetrics tm;

		public OptimalColWidths(TextMetrics tm) {
			this.tm = tm;
		}

		/// <summary>
		/// minData and explicitData must describe this same content, with one table entry per table
		/// in document order, because tables are matched to them by position.
		/// </summary>
		public virtual OptContentData extract(RSContent rsContent, MinContentData minData, ExplicitContentData explicitData) {
			OptContentData optContentData = this.getOptimalContentData(rsContent, minData, explicitData);
			return optContentData;
		}

		private OptContentData getOptimalContentData(RSContent rContent, MinContentData minData, ExplicitContentData explData) {
			RSContentElems rscontentelems1 = rContent.getElems();
			ColWidth paraWidth = ColWidth.create(0);
			OptTableContent tables = OptTableContent.EMPTY;
			// i walks the elements; j counts the tables seen so far and indexes the min and
			// explicit table lists, which hold entries only for tables.
			int i = 0;
			int j = 0;
			ColWidth contentWidth;

			// Widths of sibling elements are maxed, not added, so the result is the widest of all
			// paragraphs and table widths in this content; the update runs after each element,
			// including skipped ones, which contribute zero.
			for ( ; i < rscontentelems1.size();
							paraWidth = Utils.lesser(paraWidth, contentWidth) ? contentWidth : paraWidth, i++) {
				RSContentElem rscontentelem = rscontentelems1.get(i);
				contentWidth = ColWidth.create(0);
				if (rscontentelem.isPar()) {
					contentWidth = this.getOptimalContentWidth(rscontentelem.asPar());
				}
				else if (rscontentelem.isTable()) {
					// The j-th table of this content pairs with the j-th entry of both data lists.
					MinTableData minTableData = minData.getTableContent().get(j);
					ExplicitTableData explicitTableData = explData.getTableContent().get(j);
					j++;
					OptTableData optTableData = this.getOptimalContentWidths(rscontentelem.asTable(), minTableData, explicitTableData);
					tables = tables.add(optTableData);
					// The table's chosen width, not its column sum, competes with the paragraphs;
					// a percentage-wide table counts as its minimal width here.
					contentWidth = this.optWidthOrPctToWidth(optTableData.getTableWidth(), minTableData.getTableWidth());
				}
				else if (rscontentelem.isGrid()) {
					// Grids, iterations, page breaks and charts add zero and do not advance j.
					continue;
				}
				else if (rscontentelem.isIter()) {
					continue;
				}
				else if (rscontentelem.isPageBr()) {
					// pagebreak ignored here
					continue;
				}
				else if (rscontentelem.isChart()) {
					continue;
				}
				else throw Err.errM(rscontentelem);

			}
			OptContentData optContentData = OptContentData.create(paraWidth, tables);
			return optContentData;
		}

		/// <summary>
		/// Sums the widths of all the paragraph's elements as if on one line, then adds the
		/// margins; e.g. text 120 and an image 80 with margins 10 and 5 give 215.
		/// </summary>
		private ColWidth getOptimalContentWidth(RSPar par) {
			ColWidth paraWidth = ColWidth.create(0);
			RSParElems rsParElems = par.getElems();
			for (int x = 0; x < rsParElems.size(); x++) {
				ColWidth widthForElem = this.getOptimalContentWidth(rsParElems.get(x));
				paraWidth = Utils.addWidths(paraWidth, widthForElem);
			}

			ColWidth margins = this.getMargins(par);
			ColWidth margedWidth = Utils.addWidths(paraWidth, margins);
			return margedWidth;
		}

		/// <summary>
		/// Left plus right margin, each converted from a length to column-width units.
		/// </summary>
		private ColWidth getMargins(RSPar par) {
			ColWidth left = Utils.lengthToColWidth(par.getMargin().getLeft());
			ColWidth right = Utils.lengthToColWidth(par.getMargin().getRight());
			ColWidth result = Utils.addWidths(left, right);
			return result;
		}

		/// <summary>
		/// Width of one paragraph element. Text is measured in the element's font; a tab is
		/// measured as a tab character; a non-breaking space or an anchor is measured as a plain
		/// space; an image uses its own width. Expressions and line breaks count as zero, and a
		/// line break does not start a new sum in the caller.
		/// </summary>
		private ColWidth getOptimalContentWidth(RSParElem rsParElem) {
			RSParElemKind kind = rsParElem.getKind();
			ColWidth width;

			if (kind.isText()) {
				RSFont rsFont = rsParElem.getFont();
				width = this.getOptimalContentWidth(kind.asText(), rsFont);
			}
			else if (kind.isExpr()) {
				width = ColWidth.create(0);
			}
			else if (kind.isBr()) {
				width = ColWidth.create(0);
			}
			else if (kind.isHTab()) {
				RSFont rsFont = rsParElem.getFont();
				width = this.getOptimalContentWidth("\t", rsFont);
			}
			else if (kind.isNbsp()) {
				RSFont rsFont = rsParElem.getFont();
				width = this.getOptimalContentWidth(" ", rsFont);
			}
			else if (kind.isImage()) {
				RSImage rsImage = kind.asImage();
				width = Utils.imageWidthToColWidth(rsImage.getWidth());
			}
			else if (kind.isAnchor()) {
				RSFont rsFont = rsParElem.getFont();
				width = this.getOptimalContentWidth(" ", rsFont);
			}
			else throw Err.errM(kind);

			return width;
		}

		private ColWidth getOptimalContentWidth(string text, RSFont rsFont) {
			long longest = this.getLongestLineLen(text, rsFont);

			// The metric correction is added once per text run, after taking the longest line, and
			// the total is then converted to column-width units.
			long optimalW = longest + Utils.textMetricsCorrection();
			ColWidth colWidth = Utils.textMetricsToColWidth(optimalW);
			return colWidth;
		}

		/// <summary>
		/// Splits the text at each '\n', measures every line separately and keeps the widest; e.g.
		/// "ab\nlonger" measures "ab" and "longer" and returns the larger. Empty text, or text
		/// ending in a newline, still measures one empty last line.
		/// </summary>
		private long getLongestLineLen(string text, RSFont rsFont) {
			long maxWidth = 0;
			StringBuffer sb = new StringBuffer();
			for (int i = 0; i < StringImpl.length(text); i++) {
				char c = StringImpl.charAt(text, i);
				if (c != '\n') {
					sb = sb.append(c);
				}
				else {
					long lineWidth = tm.getTextWidth(sb.ToString(), rsFont);
					sb = new StringBuffer();
					if (lineWidth > maxWidth) {
						maxWidth = lineWidth;
					}
				}
			}
			// The segment after the last newline, or the whole text if there is none, is not
			// measured inside the loop.
			long lineWidth2 = tm.getTextWidth(sb.ToString(), rsFont);
			if (lineWidth2 > maxWidth) {
				maxWidth = lineWidth2;
			}
			long result = maxWidth;
			return result;
		}

		/// <summary>
		/// Optimal widths of a table, cell by cell as the minimal ones were found: a column is as
		/// wide as its widest single-column cell wants, a spanning cell widens its columns evenly by
		/// what they lack, and explicit widths and the minimal widths bound the result. The table's
		/// content width is the sum of its columns; a percentage column can grow it without bound.
		/// </summary>
		private OptTableData getOptimalContentWidths(RSTable table, MinTableData minData, ExplicitTableData explData) {
			// colOpt holds the running optimal width of each column, starting at zero.
			int numCols = table.getCols().size();
			long[] colOpt = new long[numCols];
			RSTableRows rows = table.getRows();
			// Cell data is computed once, in pass 0, and kept here for pass 1 and for the result;
			// rows may hold different numbers of cells.
			OptContentData[][] cells = new OptContentData[rows.size()][];
			// Single-column cells first, then the spanning ones against the widths so found.
			for (int pass = 0; pass < 2; pass++) {
				for (int r = 0; r < rows.size(); r++) {
					RSTableCells rowCells = rows.get(r).getCells();
					if (pass == 0) {
						cells[r] = new OptContentData[rowCells.size()];
					}
					// col is the grid column where cell c starts; it moves on by each cell's span,
					// and cells that would start at or past numCols are not visited.
					int col = 0;
					for (int c = 0; c < rowCells.size() && col < numCols; c++) {
						RSTableCell cell = rowCells.get(c);
						// A colspan below 1 counts as 1, and a span reaching past the last column
						// is cut to fit; e.g. with 4 columns, a span of 3 starting at column 2
						// becomes 2.
						int span = cell.getColspan() < 1 ? 1 : cell.getColspan();
						if (col + span > numCols) {
							span = numCols - col;
						}
						if (pass == 0) {
							// Recursion: the cell's content is measured with the min and explicit
							// data at the same row and cell index.
							cells[r][c] = this.getOptimalContentData(cell.getCell().getContent(), minData.getCells().get(r).get(c), explData.getDataCells().get(r).get(c));
						}
						long w = cells[r][c].getWidth().getLen();
						if (span == 1 && pass == 0) {
							// Pass 0: a single-column cell raises its column to its width.
							colOpt[col] = Math.max(colOpt[col], w);
						}
						else if (span > 1 && pass == 1) {
							// Pass 1: a spanning cell is compared with the sum of its columns as
							// widened so far, including by earlier spanning cells in row order.
							long sum = 0;
							for (int k = col; k < col + span; k++) {
								sum += colOpt[k];
							}
							long lack = w - sum;
							for (int k = col; lack > 0 && k < col + span; k++) {
								// The lack is split evenly and the last spanned column takes the
								// remainder; e.g. a lack of 10 over a span of 3 gives 3, 3 and 4.
								// Nothing changes when the columns already suffice.
								colOpt[k] += k == col + span - 1 ? lack - (lack / span) * (span - 1) : lack / span;
							}
						}
						col += span;
					}
				}
			}
			ColOptWidthOrPctArray colWidths = ColOptWidthOrPctArray.EMPTY;
			NonReqColWidthOrPctArray explCols = explData.getColWidths();
			long total = 0;
			bool growing = false;
			for (int i = 0; i < numCols; i++) {
				// Columns past the end of the explicit list count as having no explicit width.
				ColWidthOrPct explColOrNull = i < explCols.size() ? explCols.get(i).tryGetWidthOrPct() : null;
				ColWidth minWidth = minData.getColWidths().get(i);
				// A column never gets less than its minimal width.
				ColWidth contentWidth = Utils.lesser(ColWidth.create(colOpt[i]), minWidth) ? minWidth : ColWidth.create(colOpt[i]);
				ColOptWidthOrPct colWidth = this.selectOptColWidth(contentWidth, minWidth, explColOrNull);
				colWidths = colWidths.add(colWidth);
				// total adds up content widths only, never explicit widths or percentages, and
				// becomes the table's content width.
				total += contentWidth.getLen();
				// One explicit-percentage column is enough to mark the content width as
				// potentially infinite.
				growing = growing || colWidth.isExplicitPct();
			}
			ColOptTableContentWidth tableContentWidth = growing ? ColOptTableContentWidth.mkContentWidthPotentiallyInfinite(total) : ColOptTableContentWidth.mkContentWidth(total);
			ColOptTableWidthOrPct tableWidth = this.selectOptTableWidth(tableContentWidth, minData.getTableWidth(), explData.tryGetTableWidth());
			OptTableData result = OptTableData.create(tableWidth, colWidths, this.createFromMutable(cells));
			return result;
		}

		/// <summary>
		/// With no explicit width, the content width passes through and keeps its finite or
		/// potentially infinite kind. An explicit width below the minimal one is raised to it, and
		/// a percentage is kept as is.
		/// </summary>
		private ColOptTableWidthOrPct selectOptTableWidth(ColOptTableContentWidth contentWidth, ColWidth minWidth, ColWidthOrPct explOrNull) {
			ColOptTableWidthOrPct optWidth;
			if (explOrNull == null) {
				if (contentWidth.isContentWidth()) {
					ColWidth widthValue = contentWidth.asContentWidth();
					optWidth = ColOptTableWidthOrPct.createContentWidth(widthValue);
				}
				else if (contentWidth.isContentWidthPotentiallyInfinite()) {
					ColWidth widthValue = contentWidth.asContentWidthPotentiallyInfinite();
					optWidth = ColOptTableWidthOrPct.createContentWidthPotentiallyInfinite(widthValue);
				}
				else throw Err.errM(contentWidth);
			}
			else if (explOrNull.isWidth()) {
				ColWidth width = explOrNull.asWidth();
				if (Utils.lesser(width, minWidth)) {
					optWidth = ColOptTableWidthOrPct.createExplicitWidth(minWidth);
				}
				else {
					optWidth = ColOptTableWidthOrPct.createExplicitWidth(width);
				}
			}
			else if (explOrNull.isPct()) {
				optWidth = ColOptTableWidthOrPct.createExplicitPct(explOrNull.asPct());
			}
			else throw Err.errM(explOrNull);

			return optWidth;
		}

		/// <summary>
		/// Same choice per column, except that a percentage column carries its content width along;
		/// OptimalSum treats that width as the least the percentage must yield.
		/// </summary>
		private ColOptWidthOrPct selectOptColWidth(ColWidth contentWidth, ColWidth minWidth, ColWidthOrPct explOrNull) {
			ColOptWidthOrPct optWidth;
			if (explOrNull == null) {
				optWidth = ColOptWidthOrPct.createContentWidth(contentWidth);
			}
			else if (explOrNull.isWidth()) {
				ColWidth width = explOrNull.asWidth();
				if (Utils.lesser(width, minWidth)) {
					optWidth = ColOptWidthOrPct.createExplicitWidth(minWidth);
				}
				else {
					optWidth = ColOptWidthOrPct.createExplicitWidth(width);
				}
			}
			else if (explOrNull.isPct()) {
				ColPct pctValue = explOrNull.asPct();
				ColWidthAndPct totalValue = ColWidthAndPct.create(pctValue, contentWidth);
				optWidth = ColOptWidthOrPct.createExplicitPct(totalValue);
			}
			else throw Err.errM(explOrNull);

			return optWidth;
		}

		/// <summary>
		/// Copies the row arrays into immutable row and cell lists in the same order; each row and
		/// each cell goes through Err.errN before being added.
		/// </summary>
		private OptDataCells createFromMutable(OptContentData[][] mutableOptDataCells) {
			OptDataCells optDataCells = OptDataCells.EMPTY;
			for (int x = 0; x < mutableOptDataCells.Length; x++) {
				OptDataRow optDataRow = OptDataRow.EMPTY;
				OptContentData[] row = mutableOptDataCells[x];
				Err.errN(row);

				for (int i = 0; i < row.Length; i++) {
					OptContentData optDataCell = row[i];
					Err.errN(optDataCell);
					optDataRow = optDataRow.add(optDataCell);
				}

				optDataCells = optDataCells.add(optDataRow);
			}

			OptDataCells result = optDataCells;
			return result;
		}

		/// <summary>
		/// Turns the table's chosen width into a plain width for the enclosing content's maximum; a
		/// percentage has no absolute value at this level, so the table's minimal width stands in
		/// for it.
		/// </summary>
		private ColWidth optWidthOrPctToWidth(ColOptTableWidthOrPct colOptWidthOrPct, ColWidth minWidth) {
			ColWidth tableWidth;
			if (colOptWidthOrPct.isContentWidth()) {
				tableWidth = colOptWidthOrPct.asContentWidth();
			}
			else if (colOptWidthOrPct.isContentWidthPotentiallyInfinite()) {
				tableWidth = colOptWidthOrPct.asContentWidthPotentiallyInfinite();
			}
			else if (colOptWidthOrPct.isExplicitWidth()) {
				tableWidth = colOptWidthOrPct.asExplicitWidth();
			}
			else if (colOptWidthOrPct.isExplicitPct()) {
				tableWidth = minWidth;
			}
			else throw Err.errM(colOptWidthOrPct);

			return tableWidth;
		}

		/// <summary>
		/// Caps explicit percentages so that their running total in column order is at most 100.
		/// The column that crosses 100 is cut by the excess and later ones get 0; e.g. 60, 50 and
		/// 30 become 60, 40 and 0. Content and explicit widths are copied unchanged.
		/// </summary>
		private ColOptWidthOrPctArray trimColPctsTo100(ColOptWidthOrPctArray arr) {
			ColPct sum = ColPct.create(0.0);
			ColOptWidthOrPctArray newArr = ColOptWidthOrPctArray.EMPTY;
			for (int i = 0; i < arr.size(); i++) {
				ColOptWidthOrPct width = arr.get(i);
				if (width.isContentWidth()) {
					newArr = newArr.add(width);
				}
				else if (width.isExplicitWidth()) {
					newArr = newArr.add(width);
				}
				else if (width.isExplicitPct()) {
					ColPct newPct;
					// When the total is exactly 100 this test is false, so the next percentage is
					// added and then cut by its whole value to 0.
					if (Utils.greater(sum, ColPct.create(100))) {
						newPct = ColPct.create(0);
					}
					else {

						newPct = width.asExplicitPct().getPct();
						sum = Utils.addPcts(sum, newPct);

						if (Utils.greater(sum, ColPct.create(100))) {
							ColPct excess = Utils.substractPcts(sum, ColPct.create(100));
							newPct = Utils.substractPcts(newPct, excess);
						}

					}

					// The width attached to a percentage is kept even when the percentage is cut.
					ColWidth widthValue = width.asExplicitPct().getWidth();
					ColWidthAndPct newWidthPct = ColWidthAndPct.create(newPct, widthValue);
					ColOptWidthOrPct newWidthOrPct = ColOptWidthOrPct.createExplicitPct(newWidthPct);
					newArr = newArr.add(newWidthOrPct);
				}
				else throw Err.errM(width);
			}

			ColOptWidthOrPctArray result = newArr;
			return result;
		}
	}
}
