using System;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.common;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.chart
{
	/// <summary>
	/// Small helpers the chart manipulations share: finding the chart a caret or place points at,
	/// and the default paragraph of chart texts.
	/// </summary>
	public class ChartManipUtils
	{
		/// <summary>
		/// A selection end points at a chart when its element pointer is the chart kind.
		/// </summary>
		public static bool isChart(RSSelElemPtr elemPtr)
		{
			bool res = elemPtr.isChart();
			return res;
		}

		/// <summary>
		/// The chart at pos in the content. Another known element kind there is wrong data, an
		/// unknown kind an inconsistent schema.
		/// </summary>
		public static RSChart getChart(RSContent content, int pos)
		{
			RSContentElem elem = content.getElems().get(pos);
			RSChart chart;
			if (elem.isChart())
			{
				chart = elem.asChart();
			}
			else if (elem.isPar() || elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return chart;
		}

		/// <summary>
		/// The caret that stands on the chart of the place: its content as prefix, and the chart's
		/// position with the caret after the element, as a caret put after a new chart is.
		/// </summary>
		public static RSCaret buildCaret(RSChartElemPlace chartElemPlace)
		{
			RSContentElemPtr chartPtr = chartElemPlace.getChartPtr();
			RSCaret caret = RSCaret.create(chartPtr.getContent(), RSCaretPtr.mkInside(chartPtr.getPos(), RSCaretElemPtr.createAfterElem()));
			return caret;
		}

		/// <summary>
		/// The position, in the caret's content, of the element the caret stands on. A caret in an
		/// empty content stands on no chart.
		/// </summary>
		public static int getChartPos(RSCaret caret)
		{
			RSCaretPtr sufix = caret.getSufix();
			int pos;
			if (sufix.isInside())
			{
				pos = sufix.asInside().getPos();
			}
			else if (sufix.isEmptyContent())
			{
				throw ManipErrors.wrongData();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return pos;
		}

		/// <summary>
		/// A paragraph in the given font with the chart defaults (no tabs, zero margins, no border,
		/// left aligned, single spaced, no indent) holding the given elements, or none when null.
		/// </summary>
		public static RSPar getDefaultPar(RSParElems elemsOrNull, RSFont font)
		{
			RSParElems elems = elemsOrNull != null ? elemsOrNull : RSParElems.EMPTY;
			RSPar par = RSPar.create(font, RSHTabPosArray.EMPTY, ChartConfig.DEFAULT_MARGIN, ChartConfig.DEFAULT_BORDER, ChartConfig.DEFAULT_ALIGN, RSDirection.createLeftToRight(), ChartConfig.DEFAULT_LINE_SPACING, ChartConfig.DEFAULT_TEXT_INDENT, elems, true);
			return par;
		}
	}
}
