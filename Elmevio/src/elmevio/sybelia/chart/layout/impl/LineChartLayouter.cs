/*
 * Turns line-chart data into line segments within the plot area at (px, py) of size dim. Each
 * series is first laid out in 2D as segments between category centres, clipped vertically to the
 * area. Every segment is then split at the screen Y of value zero into a part above and a part
 * below. Each part is shifted by the series' share of the 3D depth and added to the matching list.
 * Series run from last to first, and both lists end up in one line data region; error data gives
 * that region with both lists empty.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using elmevio.sybelia.chart.intf.types.desc;
using elmevio.sybelia.chart.layout.impl.types;
using elmevio.sybelia.chart.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.sybelia.chart.layout.impl
{
	public class LineChartLayouter
	{
		private readonly ChartDataOpt dataOpt;

		private readonly RSChart rsChart;

		private readonly Dim dim;

		private readonly long px;

		private readonly long py;

		private readonly VCAxisScale xScale;

		private readonly VCAxisScale yScale;

		private readonly long x_depth;

		private readonly long y_depth;

		private LineChartLayouter(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth)
		{
			this.dataOpt = dataOpt;
			this.rsChart = rsChart;
			this.dim = dim;
			this.px = px;
			this.py = py;
			this.xScale = xScale;
			this.yScale = yScale;
			this.x_depth = x_depth;
			this.y_depth = y_depth;
		}

		public static VCDataRgn layout(long px, long py, Dim dim, ChartDataOpt dataOpt, RSChart rsChart, VCAxisScale xScale, VCAxisScale yScale, long x_depth, long y_depth)
		{
			LineChartLayouter lineChartLayouter = new LineChartLayouter(px, py, dim, dataOpt, rsChart, xScale, yScale, x_depth, y_depth);
			VCDataRgn result = lineChartLayouter.doLayout();
			return result;
		}

		private VCDataRgn doLayout()
		{
			LinesWithDepth emptyLinesWithDepth = LinesWithDepth.EMPTY;
			LinesWithDepth emptyLinesWithDepth2 = LinesWithDepth.EMPTY;
			// Screen Y of value zero, computed once and used as the split line for every segment.
			long y_0 = py + dim.getH() - scaleY(0.0);
			SplitLinesWithDepth splitLinesWithDepth = SplitLinesWithDepth.create(emptyLinesWithDepth, emptyLinesWithDepth2);
			ChartDataOpt chartDataOpt = dataOpt;
			if (chartDataOpt.isData())
			{
				ChartDataSerieArray data = chartDataOpt.asData().getData();
				// The total depth is divided evenly over the series, one step per series.
				long x_line_depth = x_depth / (long)data.size();
				long y_line_depth = y_depth / (long)data.size();
				int serieCount = data.size();
				// Iterating from the last series down makes it the first added to each list.
				for (int serieNr = serieCount - 1; serieNr >= 0; serieNr--)
				{
					ChartDataSerie chartDataSerie = data.get(serieNr);
					if (chartDataSerie.isSerie())
					{
						RSChartSerie serie = rsChart.getSeries().get(serieNr);
						bool isAlpha = serie.getFillColor().getIsAlpha();
						string serieColor = VCLayoutHelper.convertSerieColor(serie.getFillColor().getColor(), serieNr);
						// The line keeps the series line style but takes its colour from the
						// series fill colour, converted with the series index.
						RSBorderLine rSBorderLine = serie.getLineStyle().setColor(Color.createColor(serieColor));
						NumberArray values = chartDataSerie.asSerie();
						Lines lines = layoutSerie2D(values, rSBorderLine);
						splitLinesWithDepth = layoutSerie3D(splitLinesWithDepth, lines, serieNr, x_line_depth, y_line_depth, y_0, isAlpha);
					}
					else
					{
						if (!chartDataSerie.isError())
						{
							throw Err.errM(chartDataSerie);
						}
					}
				}
			}
			else if (chartDataOpt.isError())
			{
				chartDataOpt.asError();
			}
			else
			{
				throw Err.errM(chartDataOpt);
			}
			VCDataRgn result = VCDataRgn.mkLine(px, py, dim.getW(), dim.getH(), splitLinesWithDepth);
			return result;
		}

		private Lines layoutSerie2D(NumberArray values, RSBorderLine ls)
		{
			Lines emptyLines = Lines.EMPTY;
			// n values give n - 1 segments between neighbouring points, and fewer than two give
			// none. Points sit at category centres, so 4 values join positions 0.5, 1.5, 2.5 and
			// 3.5 on the x axis.
			int segmentCount = values.size() - 1;
			for (int i = 0; i < segmentCount; i++)
			{
				long x = px + scaleX((double)i + 0.5);
				long y = py + dim.getH() - scaleY(values.get(i));
				long x2 = px + scaleX((double)(i + 1) + 0.5);
				long y2 = py + dim.getH() - scaleY(values.get(i + 1));
				// Segments wholly above or below the plot area are dropped.
				Line line = tryClip(Line.create(x, y, x2, y2, ls), Rect.create(px, py, dim.getW(), dim.getH()));
				if (line != null)
				{
					emptyLines = emptyLines.add(line);
				}
			}
			return emptyLines;
		}

		private SplitLinesWithDepth layoutSerie3D(SplitLinesWithDepth lines, Lines serieLines, int serieNr, long x_line_depth, long y_line_depth, long y_0, bool isAlpha)
		{
			LinesWithDepth linesTop = lines.getLinesTop();
			LinesWithDepth linesBottom = lines.getLinesBottom();
			for (int i = 0; i < serieLines.size(); i++)
			{
				Line line = serieLines.get(i);
				// Parts at or above the zero line on screen go to the top list and parts below to
				// the bottom list. Series n shifts right by n x-steps and up by n y-steps, so
				// series 0 stays in place.
				SplitLine splitLine = this.splitLine(line, y_0);
				Line line2 = splitLine.tryGetLineTop();
				Line line3 = splitLine.tryGetLineBottom();
				if (line2 != null)
				{
					line2 = moveLine(line2, x_line_depth * (long)serieNr, y_line_depth * (long)serieNr);
					// Each piece carries the series index, the per-series depth and a fill built
					// from the line colour and the series alpha flag.
					linesTop = linesTop.add(LineWithDepth.create(line2, serieNr, x_line_depth, y_line_depth, VCLayouterConfig.createLineWithDepthFill(line2.getLineStyle().getColor(), isAlpha)));
				}
				if (line3 != null)
				{
					line3 = moveLine(line3, x_line_depth * (long)serieNr, y_line_depth * (long)serieNr);
					linesBottom = linesBottom.add(LineWithDepth.create(line3, serieNr, x_line_depth, y_line_depth, VCLayouterConfig.createLineWithDepthFill(line3.getLineStyle().getColor(), isAlpha)));
				}
			}
			SplitLinesWithDepth result = SplitLinesWithDepth.create(linesTop, linesBottom);
			return result;
		}

		private Line moveLine(Line line, long x, long y)
		{
			// X grows and Y is reduced, moving the line right and up on screen.
			line = line.setX1(line.getX1() + x);
			line = line.setX2(line.getX2() + x);
			line = line.setY1(line.getY1() - y);
			line = line.setY2(line.getY2() - y);
			Line result = line;
			return result;
		}

		private SplitLine splitLine(Line line, long y_0)
		{
			SplitLine result;
			// Segments with both ends on one side are not split; one lying exactly on y_0 matches
			// the first test and goes to the top.
			if (line.getY1() <= y_0 && line.getY2() <= y_0)
			{
				result = SplitLine.create(line, null);
			}
			else if (line.getY1() >= y_0 && line.getY2() >= y_0)
			{
				result = SplitLine.create(null, line);
			}
			else
			{
				result = null;
				if (line.getX1() != line.getX2())
				{
					double slope = (double)(line.getY2() - line.getY1()) / (double)(line.getX2() - line.getX1());
					if (slope != 0.0)
					{
						// Solves the line for y_0: x = x1 + (y_0 - y1) / slope. Example: (0,0) to
						// (10,20) with y_0 = 10 has slope 2 and crosses at x = 5, giving top
						// (0,0)-(5,10) and bottom (5,10)-(10,20).
						double crossX = (double)y_0 / slope + (double)line.getX1() - (double)line.getY1() / slope;
						// Each case keeps the original end on its own side and joins it to the
						// crossing point.
						if (line.getY1() <= y_0 && line.getY2() >= y_0)
						{
							Line line2 = line.setY2(y_0);
							line2 = line2.setX2(Utilities.doubleToLong(crossX));
							Line line3 = line.setX1(Utilities.doubleToLong(crossX));
							line3 = line3.setY1(y_0);
							result = SplitLine.create(line2, line3);
						}
						else if (line.getY1() >= y_0 && line.getY2() <= y_0)
						{
							Line line3 = line.setY2(y_0);
							line3 = line3.setX2(Utilities.doubleToLong(crossX));
							Line line2 = line.setX1(Utilities.doubleToLong(crossX));
							line2 = line2.setY1(y_0);
							result = SplitLine.create(line2, line3);
						}
					}
				}
				// A vertical segment crossing y_0 has no slope to split by and is kept whole in
				// the top list.
				if (result == null)
				{
					result = SplitLine.create(line, null);
				}
			}
			return result;
		}

		private long scaleX(double value)
		{
			// Unlike the Y mapping, the axis minimum is added after scaling, rounded to a whole
			// unit.
			long scaled = VCLayoutHelper.scaleX(value, xScale) + Utilities.doubleToLong(xScale.getMin());
			return scaled;
		}

		private long scaleY(double value)
		{
			long scaled = VCLayoutHelper.scaleY(value - yScale.getMin(), yScale);
			return scaled;
		}

		/// <summary>
		/// Clips a segment vertically, moving each cut end along the line so the slope is kept.
		/// Ends are ordered so (x, y) is the upper one on screen. A horizontal segment outside the
		/// rectangle is dropped first, so dy is non-zero whenever a cut runs. Example:
		/// (0,0)-(10,20) clipped to Y 5..15 becomes (8,15)-(2,5), lower end first.
		/// </summary>
		private Line tryClip(Line line, Rect rect)
		{
			long y;
			long x;
			long y2;
			long x2;
			if (line.getY1() < line.getY2())
			{
				y = line.getY1();
				x = line.getX1();
				y2 = line.getY2();
				x2 = line.getX2();
			}
			else
			{
				y = line.getY2();
				x = line.getX2();
				y2 = line.getY1();
				x2 = line.getX1();
			}
			long dy = y - y2;
			long dx = x - x2;
			long cutX = 0L;
			long cutY = 0L;
			Line result;
			if (y2 < rect.getY() || y > rect.getY() + rect.getH())
			{
				result = null;
			}
			else
			{
				if (y < rect.getY())
				{
					cutY = rect.getY() - y;
					// Integer division truncates the cut offset toward zero.
					cutX = cutY * dx / dy;
					y = rect.getY();
					x += cutX;
				}
				if (y2 > rect.getY() + rect.getH())
				{
					cutY = y2 - (rect.getY() + rect.getH());
					cutX = cutY * dx / dy;
					y2 = rect.getY() + rect.getH();
					x2 -= cutX;
				}
				result = Line.create(x2, y2, x, y, line.getLineStyle());
			}
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
