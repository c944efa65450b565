using System;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.intf.types;
using elmevio.manip.impl.types;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;

namespace elmevio.manip.impl.chart
{
	/// <summary>
	/// Turns the chart under the caret back into a grid, the reverse of GridIntoChartManip: the
	/// grid iterates the chart's base reference, column 0 shows the category labels and column
	/// i + 1 series i. Its normal header holds the title over column 0 and each series name over
	/// its column. Cells get the new element style and, in the details, the chart's background
	/// color.
	/// </summary>
	public class ChartIntoGridManip
	{
		/// <summary>
		/// The grid takes the chart's place, and the caret ends after it.
		/// </summary>
		public static NewManipResult doChangeChartIntoGrid(ReportSchema report, RSCaret caret, NewElemStyle style)
		{
			RSContent content = ReportManip.getContent(report, caret.getPrefix());
			int pos = ChartManipUtils.getChartPos(caret);
			RSChart chart = ChartManipUtils.getChart(content, pos);
			RSGrid grid = createGridFromChart(chart, style);

			ContentManip manip = new ContentManip(content, caret.getPrefix());
			manip.changeChartIntoGrid(pos, grid);
			NewManipResult result = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), manip.getResult()), manip.getShape(),
			                                                     caret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(manip.getResult(), pos)));
			return result;
		}

		private static RSGrid createGridFromChart(RSChart chart, NewElemStyle style)
		{
			RSChartSerieArray series = chart.getSeries();
			Color detailColor = getDetailColor(chart.getBackground().getBackground());

			RSGridColumns columns = RSGridColumns.EMPTY;
			columns = columns.add(RSGridColumn.create(null, createCell(detailColor, createExprPar(chart.getXLabels().getExpr(), style))));
			for (int i = 0; i < series.size(); i++)
			{
				FormatExpr expr = FormatExpr.create(series.get(i).getExpr(), Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone())));
				columns = columns.add(RSGridColumn.create(null, createCell(detailColor, createExprPar(expr, style))));
			}

			RSCells headerCells = RSCells.EMPTY;
			RSChartTitle title = chart.getTitle();
			headerCells = headerCells.add(createCell(Color.createTransparent(), title.getVisible() ? createTextPar(title.getTitle(), style) : null));
			for (int i = 0; i < series.size(); i++)
			{
				headerCells = headerCells.add(createCell(Color.createTransparent(), createTextPar(series.get(i).getLabel(), style)));
			}

			int cols = columns.size();
			RSGridHeader header = RSGridHeader.create(headerCells, createBorderLines(style, cols), createBorderLines(style, cols + 1));
			RSGridBorder border = RSGridBorder.create(createBorderLines(style, cols), createBorderLines(style, cols), createBorderLines(style, cols), createBorderLines(style, cols + 1));
			RSGrid grid = RSGrid.create(chart.getBaseRef(), chart.getHAlign(), chart.getIndent(), style.getCellMargin(), false, border, columns, header, null, null, null, style.getAddBorderThickness());
			return grid;
		}

		/// <summary>
		/// GridIntoChartManip takes the chart background from the detail color of column 0; a
		/// gradient or an image has no single color and gives transparent cells.
		/// </summary>
		private static Color getDetailColor(RSChartBackground background)
		{
			Color color;
			if (background.isColor())
			{
				color = background.asColor();
			}
			else if (background.isGradient() || background.isImage())
			{
				color = Color.createTransparent();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return color;
		}

		private static RSCell createCell(Color bgColor, RSPar parOrNull)
		{
			RSContent content = parOrNull != null ? ContentHelper.createWith(RSContentElem.createPar(parOrNull)) : ContentHelper.createEmpty();
			RSCell cell = RSCell.create(RSVAlign.createTop(), bgColor, content);
			return cell;
		}

		private static RSPar createExprPar(FormatExpr expr, NewElemStyle style)
		{
			RSPar par = createPar(style, RSParElem.create(style.getFont(), RSParElemKind.createExpr(expr)));
			return par;
		}

		/// <summary>
		/// A label keeps its own font; an empty label gives an empty paragraph.
		/// </summary>
		private static RSPar createTextPar(RSChartLabel label, NewElemStyle style)
		{
			RSPar par;
			if (label.getText().Equals(""))
			{
				par = createPar(style, null);
			}
			else
			{
				par = createPar(style, RSParElem.create(label.getFont(), RSParElemKind.createText(label.getText())));
			}
			return par;
		}

		private static RSPar createPar(NewElemStyle style, RSParElem elemOrNull)
		{
			RSParElems elems = elemOrNull != null ? RSParElems.EMPTY.add(elemOrNull) : RSParElems.EMPTY;
			RSPar par = RSPar.create(style.getFont(), RSHTabPosArray.EMPTY, style.getMargin(), style.getBorder(), style.getTextAlign(), style.getDirection(), style.getLineSpacing(), style.getIndent(), elems, style.getAddBorderThickness());
			return par;
		}

		private static RSBorderLines createBorderLines(NewElemStyle style, int count)
		{
			RSBorderLines lines = RSBorderLines.EMPTY;
			for (int i = 0; i < count; i++)
			{
				lines = lines.add(style.getLine());
			}
			return lines;
		}
	}
}
