using System;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.types;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;

namespace elmevio.manip.impl.chart
{
	/// <summary>
	/// Deletes one element of a chart held in report content, then writes the whole chart back,
	/// as ModifyChartElemManip does for a style change. A texted or lined element is deleted by
	/// hiding it, a fill by making it transparent with no border line, a series by removing it.
	/// </summary>
	public class DelChartElemManip
	{
		/// <summary>
		/// A "none" pointer deletes nothing and gives the report unchanged. Otherwise the caret
		/// ends after the chart's content element.
		/// </summary>
		public static NewManipResult doDeleteChartElem(ReportSchema report, RSChartElemPtr chartElemPtr)
		{
			NewManipResult result;
			if (chartElemPtr.isNone())
			{
				result = ResultHelper.createEmpty(report);
			}
			else if (chartElemPtr.isChartElemPlace())
			{
				RSChartElemPlace place = chartElemPtr.asChartElemPlace();
				RSCaret rsCaret = ChartManipUtils.buildCaret(place);
				int chartPos = place.getChartPtr().getPos();
				RSContent content = ReportManip.getContent(report, rsCaret.getPrefix());
				RSChart chart = deleteElem(ChartManipUtils.getChart(content, chartPos), place.getChartElemPtr());

				ContentManip contentManip = new ContentManip(content, rsCaret.getPrefix());
				contentManip.replaceContentElem(RSContentElem.createChart(chart), chartPos);
				result = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, rsCaret.getPrefix(), contentManip.getResult()), contentManip.getShape(),
				                                      rsCaret.setSufix(CaretHelper.createSuffixAtEndOfContentElem(contentManip.getResult(), chartPos)));
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// The value labels and the value range have no visibility of their own and cannot be
		/// deleted; the chart border, which a style change leaves alone too, is kept.
		/// </summary>
		private static RSChart deleteElem(RSChart chart, ChartElemPtr elemPtr)
		{
			if (elemPtr.isTitle())
			{
				chart = chart.setTitle(chart.getTitle().setVisible(false));
			}
			else if (elemPtr.isSerie())
			{
				chart = chart.setSeries(chart.getSeries().remove(elemPtr.asSerie()));
			}
			else if (elemPtr.isLegend())
			{
				chart = chart.setLegend(chart.getLegend().setVisible(false));
			}
			else if (elemPtr.isBackground())
			{
				chart = chart.setBackground(getEmptyAreaFill());
			}
			else if (elemPtr.isDataArea())
			{
				chart = chart.setDataArea(chart.getDataArea().setBackground(getEmptyAreaFill()));
			}
			else if (elemPtr.isHGridStyle())
			{
				chart = chart.setDataArea(chart.getDataArea().setHGridVisible(false));
			}
			else if (elemPtr.isVGridStyle())
			{
				chart = chart.setDataArea(chart.getDataArea().setVGridVisible(false));
			}
			else if (elemPtr.isAxeX())
			{
				chart = chart.setAxes(chart.getAxes().setX(chart.getAxes().getX().setVisible(false)));
			}
			else if (elemPtr.isAxeY())
			{
				chart = chart.setAxes(chart.getAxes().setY(chart.getAxes().getY().setVisible(false)));
			}
			else if (elemPtr.isAxeXLabel())
			{
				chart = chart.setAxes(chart.getAxes().setX(chart.getAxes().getX().setLabelVisible(false)));
			}
			else if (elemPtr.isAxeYLabel())
			{
				chart = chart.setAxes(chart.getAxes().setY(chart.getAxes().getY().setLabelVisible(false)));
			}
			else if (elemPtr.isHGridWall())
			{
				chart = chart.setHGridWall(getEmptyGridWall());
			}
			else if (elemPtr.isVGridWall())
			{
				chart = chart.setVGridWall(getEmptyGridWall());
			}
			else if (elemPtr.isBorder())
			{
			}
			else if (elemPtr.isXValueLabels() || elemPtr.isYValueLabels() || elemPtr.isValueRange())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return chart;
		}

		private static RSAreaFill getEmptyAreaFill()
		{
			RSAreaFill fill = RSAreaFill.create(RSChartBackground.createColor(Color.createTransparent()), RSBorderLine.createDefault());
			return fill;
		}

		private static RSChartGridWall getEmptyGridWall()
		{
			RSChartGridWall wall = RSChartGridWall.create(RSChartWallColor.create(Color.createTransparent(), false), RSBorderLine.createDefault());
			return wall;
		}
	}
}
