using System;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;

namespace elmevio.ui.appLogic.mgrs
{
	public class ChartConfig
	{
		
		/// <summary>
		/// Static fields initialise in textual order, so every field used below must stay declared
		/// above its first use or it will still be null when read.
		/// </summary>
		private static readonly Length ZERO_LENGTH = Length.ZERO_PX;
		private static readonly RSBorderLine NO_LINE = RSBorderLine.NO_LINE;
		private const String DEFAULT_FONTNAME = "Arial";
		private static readonly Length DEFAULT_FONTLENGTH = Length.createLength("11", "pt");
		private static readonly Length DEFAULT_AXE_LABEL_FONTLENGTH = Length.createLength("11", "pt");
		private static readonly Length DEFAULT_TITLE_FONTLENGTH = Length.createLength("13", "pt");
		private static readonly Length DEFAULT_DENSITY = Length.createLength("130", "%");
		private static readonly Color DEFAULT_FONTCOLOR = Color.WHITE;
		private static readonly Color DEFAULT_BGCOLOR = Color.WHITE;
		private static readonly Underline DEFAULT_UNDERLINE = Underline.NONE;
		private static readonly Strike DEFAULT_STRIKE = Strike.NONE;
		private static readonly SubSup DEFAULT_SUBSUP = SubSup.NONE;
		private static readonly Shade DEFAULT_SHADE = Shade.NONE;

		public static readonly RSHAlign DEFAULT_HALIGN = RSHAlign.CENTER;
		/// <summary>
		/// Reads the font fields above, which is why they are declared first.
		/// </summary>
		public static readonly RSFont DEFAULT_RSFONT = RSFont.create(DEFAULT_FONTLENGTH, DEFAULT_FONTNAME, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, DEFAULT_UNDERLINE, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_SHADE);

		public static readonly RSMargin DEFAULT_MARGIN = ConfigFactory.createMargin(ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH);
		public static readonly RSParBorder DEFAULT_BORDER = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
		public static readonly RSTextAlign DEFAULT_ALIGN = RSTextAlign.create(DEFAULT_DENSITY, RSBDirection.TB, RSHAlign.CENTER);
		public static readonly RSTextAlign DEFAULT_SERIE_NAME_ALIGN = RSTextAlign.create(DEFAULT_DENSITY, RSBDirection.TB, RSHAlign.CENTER);

		private static readonly LineStyle DEFAULT_LINE_STYLE = LineStyle.SOLID;
		private static readonly Length DEFAULT_LINE_THICKNESS = Length.createLength("1", "px");
		private static readonly Color DEFAULT_LINE_COLOR = Color.createColor("#00FF00", true);
		public static readonly RSBorderLine DEFAULT_BORDER_LINE = RSBorderLine.create(DEFAULT_LINE_STYLE, DEFAULT_LINE_THICKNESS, DEFAULT_LINE_COLOR);
		/// <summary>
		/// This is the same instance as DEFAULT_BORDER_LINE, not a copy, so axis and border
		/// defaults share one object.
		/// </summary>
		public static readonly RSBorderLine DEFAULT_AXE_LINE = DEFAULT_BORDER_LINE;
		private const bool IS_ALPHA = true;
		public static readonly RSSerieStyle DEFAULT_SERIE_COLOR = RSSerieStyle.create("#FFFFFF", IS_ALPHA, LineStyle.SOLID, Length.ZERO_PX, Color.BLACK);
		/// <summary>
		/// Same style and colour as the border line, but with zero thickness.
		/// </summary>
		public static readonly RSBorderLine DEFAULT_BORDER_AREA_FILL = RSBorderLine.create(DEFAULT_LINE_STYLE, Length.ZERO_PX, DEFAULT_LINE_COLOR);

		public const bool DEFAULT_HGRID_VISIBLE = true;
		private static readonly LineStyle DEFAULT_HGRID_LINESTYLE = LineStyle.SOLID;
		private static readonly Color DEFAULT_HGRID_BORDERLINE_COLOR = Color.createColor("#DCDCDC");
		private static readonly Length DEFAULT_HGRID_BORDERLINE_THICKNESS = Length.createLength("1", "px");
		public static readonly RSBorderLine DEFAULT_HLINE = RSBorderLine.create(DEFAULT_HGRID_LINESTYLE, DEFAULT_HGRID_BORDERLINE_THICKNESS, DEFAULT_HGRID_BORDERLINE_COLOR);

		public const bool DEFAULT_VGRID_VISIBLE = false;
		private static readonly LineStyle DEFAULT_VGRID_LINESTYLE = LineStyle.SOLID;
		private static readonly Color DEFAULT_VGRID_BORDERLINE_COLOR = Color.createColor("#DCDCDC");
		private static readonly Length DEFAULT_VGRID_BORDERLINE_THICKNESS = Length.createLength("1", "px");
		public static readonly RSBorderLine DEFAULT_VLINE = RSBorderLine.create(DEFAULT_VGRID_LINESTYLE, DEFAULT_VGRID_BORDERLINE_THICKNESS, DEFAULT_VGRID_BORDERLINE_COLOR);

		/// <summary>
		/// Used on its own and as the base for the fill colours below, so changing it changes the
		/// data area, legend, background and title fills together.
		/// </summary>
		public const string DEFAULT_COLOR = "#FFFFFF";
		private static readonly RSBorderLine DEFAULT_DATA_AREA_BORDERLINE = RSBorderLine.create(LineStyle.SOLID, Length.ZERO_PX, Color.createColor("#DCDCDC"));
		/// <summary>
		/// The two-character suffix is appended directly to DEFAULT_COLOR, so the result depends on
		/// DEFAULT_COLOR keeping its present format.
		/// </summary>
		public static readonly RSAreaFill DEFAULT_DATA_AREA_FILL = RSAreaFill.getRowAreaFill(Color.createColor(true, DEFAULT_COLOR + "FF"), DEFAULT_DATA_AREA_BORDERLINE);
		private static readonly RSBorderLine DEFAULT_TITLE_BORDERLINE = RSBorderLine.create(DEFAULT_LINE_STYLE, Length.ZERO_PX);
		/// <summary>
		/// Same concatenation as the data area fill, with a different suffix.
		/// </summary>
		private static readonly RSAreaFill DEFAULT_LEGEND_AREA = RSAreaFill.getRowAreaFill(Color.createColor(true, DEFAULT_COLOR + "c8"), DEFAULT_TITLE_BORDERLINE);

		private static readonly RSBorderLine DEFAULT_BACKGROUND_BORDERLINE = RSBorderLine.create(LineStyle.SOLID, Length.ZERO_PX, Color.createColor("#DCDCDC"));
		private static readonly RSAreaFill DEFAULT_BACKGROUND_AREA_FILL = RSAreaFill.getRowAreaFill(Color.createColor(true, DEFAULT_COLOR + "D5"), DEFAULT_BACKGROUND_BORDERLINE);
		/// <summary>
		/// Unlike the fills above, this passes DEFAULT_COLOR with no suffix and uses the
		/// single-argument overload.
		/// </summary>
		public static readonly RSAreaFill DEFAULT_TITLE_AREA_FILL = RSAreaFill.getRowAreaFill(Color.createColor(DEFAULT_COLOR), DEFAULT_TITLE_BORDERLINE);

		/// <summary>
		/// This is the same instance as DEFAULT_BORDER_LINE.
		/// </summary>
		public static readonly RSBorderLine DEFAULT_SERIE_LINE = DEFAULT_BORDER_LINE;
		/// <summary>
		/// This is the same instance as DEFAULT_RSFONT.
		/// </summary>
		public static readonly RSFont DEFAULT_SERIE_FONT = DEFAULT_RSFONT;
		public static readonly RSFont DEFAULT_TITLE_FONT = RSFont.create(DEFAULT_TITLE_FONTLENGTH, DEFAULT_FONTNAME, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, DEFAULT_UNDERLINE, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_SHADE);
		public const bool IS_CHART_3D = false;
		public static readonly RSFont DEFAULT_AXE_LABEL_RSFONT = RSFont.create(DEFAULT_AXE_LABEL_FONTLENGTH, DEFAULT_FONTNAME, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, DEFAULT_UNDERLINE, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_SHADE);
		/// <summary>
		/// Callers see this only through getMaxDataSize.
		/// </summary>
		private const int MAX_DATA_SIZE = 100;

		public const bool ROTATION = true;

		private static readonly Color GRID_WALL_LINE_COLOR = Color.createColor("#DCDCDC");
		private static readonly Length GRID_WALL_LINE_THICKNESS = Length.createLength("1", "px"); 
		private static readonly LineStyle GRID_WALL_LINE_STYLE = LineStyle.SOLID;
		
		public const String GRID_WALL_COLOR = "#DCDCDC";
		private const bool GRID_WALL_IS_ALPHA = true;

		public static readonly Length DEFAULT_INDENT = Length.createLength("2", "px");

		public static ChartDataSizeLimit getMaxDataSize()
		{		
			// A new limit object is built on every call.
			ChartDataSizeLimit retVal = ChartDataSizeLimit.createLimit(MAX_DATA_SIZE);
			return retVal;
		}
		/// <summary>
		/// Each call builds a new data area from the shared fill and grid line defaults.
		/// </summary>
		public static RSChartDataArea getDefaultDataArea() 
		{
			// The true and false literals match DEFAULT_HGRID_VISIBLE and DEFAULT_VGRID_VISIBLE
			// but are not taken from them, so changing those constants leaves this unchanged.
			RSChartDataArea retVal = RSChartDataArea.create(DEFAULT_DATA_AREA_FILL, DEFAULT_HLINE, DEFAULT_VLINE, true, false);
			return retVal;
		}
		/// <summary>
		/// Unlike the other getters, this returns the same shared instance on every call instead of
		/// building a new one.
		/// </summary>
		public static RSAreaFill getDefaultBackground() 
		{
			RSAreaFill retVal = DEFAULT_BACKGROUND_AREA_FILL;
			return retVal;
		}
		public static RSChartLegend getDefaultLegend() 
		{
			// The legend is created visible, placed on the right, and uses the legend fill.
			RSChartLegend retVal = RSChartLegend.create(true, RSChartLegendPos.createRight(), DEFAULT_LEGEND_AREA);
			return retVal;
		}
		/// <summary>
		/// Wall colour and wall line are rebuilt on every call from the GRID_WALL constants.
		/// </summary>
		public static RSChartGridWall getDefaultGridWall() 
		{
			RSChartWallColor wallColor = RSChartWallColor.create(Color.createColor(GRID_WALL_COLOR), GRID_WALL_IS_ALPHA);

			RSBorderLine wallLine = RSBorderLine.create(GRID_WALL_LINE_STYLE, GRID_WALL_LINE_THICKNESS, GRID_WALL_LINE_COLOR);

			RSChartGridWall retVal = RSChartGridWall.create(wallColor, wallLine);
			return retVal;
		}
	}
}
