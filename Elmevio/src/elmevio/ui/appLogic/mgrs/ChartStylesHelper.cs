/*
 * Builds chart styles and a default chart description for the report UI. generateChartStyles takes
 * one ChartDesc and derives four named styles from it. Each style comes from passing that
 * description through ChartStyleConfig.createChartDescStyle with a different ChartStyleKind, and
 * is named by a string from the Dictionary. getDefaultDesc assembles a bar chart from the private
 * default builders for title, labels, series and axes, plus ChartConfig defaults. The helpers hold
 * no state of their own.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.@base;
using elmevio.ui.lang;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.odl.intf.types.query;

namespace elmevio.ui.appLogic.mgrs {
	public class ChartStylesHelper {
		public static ChartStyles generateChartStyles(ChartStyles styles, ChartDesc desc, Dictionary dictionary) {
			ChartStyle c1= generateDefaultStyle(desc,dictionary);
			// Each add result is assigned back to styles and the next add builds on it, so four
			// styles are added after whatever styles held on entry, in the order default, classic,
			// turquoise, printing.
			styles = styles.add(c1);
			ChartStyle c2=generateStyleClassic(desc,dictionary);
			styles = styles.add(c2);
			ChartStyle c3=generateStyleTurquoise(desc,dictionary);
			styles = styles.add(c3);
			ChartStyle c4=generateStyleForPrinting(desc,dictionary);
			styles = styles.add(c4);
			
			return styles;
		}
		/// <summary>
		/// Adds one style that uses desc as given, with no ChartStyleKind applied, under the
		/// caller's name.
		/// </summary>
		public static ChartStyles generateChartStyle(ChartStyles styles, ChartDesc desc, string styleName) {
			ChartStyle c = ChartStyle.create(styleName, desc);
			styles = styles.add(c);
			return styles;
		}
		/// <summary>
		/// Same as the overload above, but returns the single style without adding it to any
		/// collection.
		/// </summary>
		public static ChartStyle generateChartStyle(ChartDesc desc, string styleName) {
			ChartStyle c = ChartStyle.create(styleName, desc);
			return c;
		}
		private static ChartStyle generateStyleForPrinting(ChartDesc desc, Dictionary dictionary) {
			// Reassigning desc only changes this local parameter, not the caller's reference, so
			// generateChartStyles can pass the same desc to every builder in turn.
			desc = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createForPrinting());
			// The value from get() is cast to string and becomes the style's name.
			ChartStyle c=ChartStyle.create((string)dictionary.getChartStyleForPrinting().get(), desc);
			return c;
		}
		private static ChartStyle generateStyleClassic(ChartDesc desc, Dictionary dictionary) {
			desc = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createClassic());
			ChartStyle c=ChartStyle.create((string)dictionary.getChartStyleClassic().get(), desc );
			return c;
		}
		private static ChartStyle generateStyleTurquoise(ChartDesc desc, Dictionary dictionary) {
			desc = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createTurquoise());
			ChartStyle c=ChartStyle.create((string)dictionary.getChartStyleTurquoise().get(), desc );
			return c;
		}
		private static ChartStyle generateDefaultStyle(ChartDesc desc, Dictionary dictionary) {
			desc = ChartStyleConfig.createChartDescStyle(desc, ChartStyleKind.createDefault());
			ChartStyle c=ChartStyle.create((string)dictionary.getChartStyleDefault().get(), desc );
			return c;
		}
		public static ChartDesc getDefaultDesc(Dictionary dictionary) {
			// The range is auto in all three values, the same default grid wall from ChartConfig
			// is passed twice, and the sort order is empty.
			ChartDesc desc=ChartDesc.create(ChartStylesHelper.getDefaultType(), ChartStylesHelper.getDefaultTitle(dictionary), LengthHelper.createCm(16), LengthHelper.createCm(10), "", true,
				ChartStylesHelper.getDefaultLabels(dictionary), ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()), ChartStylesHelper.getDefaultSeries(dictionary),
				ChartConfig.getDefaultBackground(), ChartConfig.getDefaultDataArea(), ChartConfig.getDefaultLegend(), ChartStylesHelper.getDefaultAxes(),
				RSChartRange.create(RSChartRangeValue.createAuto(), RSChartRangeValue.createAuto(), RSChartRangeValue.createAuto()),
				true, false, ChartConfig.getMaxDataSize(), true,
				ChartConfig.getDefaultGridWall(), ChartConfig.getDefaultGridWall(), ChartConfig.DEFAULT_HALIGN, ChartConfig.DEFAULT_INDENT, SortOrder.EMPTY);
			return desc;
		}
		private static RSChartTitle getDefaultTitle(Dictionary dictionary) {
			RSChartTitle title=RSChartTitle.create(true,RSChartLabel.create((string)dictionary.getChartDefTitle().get(),ChartConfig.DEFAULT_TITLE_FONT), ChartConfig.DEFAULT_TITLE_AREA_FILL);
			return title;
		}
		private static ChartLabels getDefaultLabels(Dictionary dictionary) {
			ChartLabels labels= ChartLabels.create((string)dictionary.getChartDefLabelsExpr().get(),"#000000");
			return labels;
		}
		private static Series getDefaultSeries(Dictionary dictionary) {
			// Starts from an empty set and adds one serie whose expression and name come from the
			// dictionary, so the default chart has exactly one series.
			Series ss=Series.EMPTY;
			RSChartLabel ripSeName=RSChartLabel.create((string)dictionary.getChartNewSerieName().get(), ChartConfig.DEFAULT_SERIE_FONT);
			ss = ss.add(Serie.create((string)dictionary.getChartNewSerieExpr().get(), ChartConfig.DEFAULT_SERIE_LINE
				, ChartConfig.DEFAULT_SERIE_COLOR, ripSeName));
			Series s=ss;
			return s;
		}
		private static RSChartType getDefaultType() {
			RSChartType t=RSChartType.createBar();
			return t;
		}
		private static RSChartAxes getDefaultAxes() {
			// Each axis comes from its own getDefaultAxe call, so the two get identical settings
			// but are separate objects.
			RSChartAxes a=RSChartAxes.create(getDefaultAxe(),getDefaultAxe());
			return a;
		}
		private static RSChartAxe getDefaultAxe() {
			// The axis label text is empty, and the same default font is passed for the label and
			// again as a separate argument.
			RSChartAxe red=RSChartAxe.create(true,RSChartLabel.create("",ChartConfig.DEFAULT_RSFONT),ChartConfig.DEFAULT_AXE_LINE,ChartConfig.DEFAULT_RSFONT, false );
			return red;
		}
	}
}
