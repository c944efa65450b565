/*
 * Holds the fixed default styling for charts as static values that are built once, when the type
 * is first used, from the report schema's factory methods. Many later fields are built from
 * earlier ones: fonts come from the font name, size and colour constants, and area fills come from
 * border lines. The get methods assemble whole chart parts, such as the data area, legend and grid
 * wall, from these values. Callers read the public fields directly, so every caller shares the
 * same default objects.
 */
using System;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Every member is static or const, so callers use ChartConfig.X without creating an instance.
	/// </summary>
	public class ChartConfig
	{
		
		/// <summary>
		/// Shared zero length used for the default margins and for every zero-thickness border line
		/// below.
		/// </summary>
		private static readonly Length ZERO_LENGTH = LengthHelper.createPx(0);
		private static readonly RSBorderLine NO_LINE = RSBorderLine.createDefault();
		private const String DEFAULT_FONTNAME = "Arial";
		private static readonly Length DEFAULT_FONTLENGTH = LengthHelper.createPt(11);
		private static readonly Length DEFAULT_AXE_LABEL_FONTLENGTH = LengthHelper.createPt(11);
		private static readonly Length DEFAULT_TITLE_FONTLENGTH = LengthHelper.createPt(13);
		private static readonly Length DEFAULT_DENSITY = LengthHelper.createPt(0); // the fonts' letter spacing
		private static readonly Color DEFAULT_FONTCOLOR = Color.createColor("#FFFFFF");
		private static readonly Color DEFAULT_BGCOLOR = Color.createColor("#FFFFFF");
		private static readonly Underline DEFAULT_UNDERLINE = Underline.NONE;
		private static readonly Strike DEFAULT_STRIKE = Strike.NONE;
		private static readonly SubSup DEFAULT_SUBSUP = SubSup.createNone();
		private static readonly Shade DEFAULT_SHADE = Shade.createNone();

		public static readonly RSHAlign DEFAULT_HALIGN = RSHAlign.createCenter();
		/// <summary>
		/// C# runs static field initializers in textual order, so this font must stay below the
		/// name, size, colour and style fields it reads; moved above them, it would receive their
		/// default values instead.
		/// </summary>
		public static readonly RSFont DEFAULT_RSFONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);

		/// <summary>
		/// All four margin sides are zero pixels.
		/// </summary>
		public static readonly RSMargin DEFAULT_MARGIN = ConfigFactory.createMargin(ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH);
		/// <summary>
		/// The same default line, NO_LINE, is used for all four paragraph border sides.
		/// </summary>
		public static readonly RSParBorder DEFAULT_BORDER = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
		public static readonly RSTextAlign DEFAULT_ALIGN = RSTextAlign.createCenter();
		public static readonly RSTextAlign DEFAULT_SERIE_NAME_ALIGN = RSTextAlign.createCenter();

		private static readonly LineStyle DEFAULT_LINE_STYLE = LineStyle.createSolid();
		private static readonly Length DEFAULT_LINE_THICKNESS = LengthHelper.createPx(1);
		private static readonly Color DEFAULT_LINE_COLOR = Color.createColor("#00FF00");
		public static readonly RSBorderLine DEFAULT_BORDER_LINE = RSBorderLine.create(DEFAULT_LINE_STYLE, DEFAULT_LINE_THICKNESS, DEFAULT_LINE_COLOR);
		/// <summary>
		/// The axis line takes the value of DEFAULT_BORDER_LINE: a solid 1 px line in #00FF00.
		/// </summary>
		public static readonly RSBorderLine DEFAULT_AXE_LINE = DEFAULT_BORDER_LINE;
		private const bool IS_ALPHA = true;
		/// <summary>
		/// The serie colour is a custom #FFFFFF, with its alpha flag taken from IS_ALPHA, which is
		/// true.
		/// </summary>
		public static readonly RSSerieStyle DEFAULT_SERIE_COLOR = RSSerieStyle.create(RSChartSerieColor.createCustom("#FFFFFF"), IS_ALPHA);
		public static readonly RSBorderLine DEFAULT_BORDER_AREA_FILL = RSBorderLine.create(DEFAULT_LINE_STYLE, ZERO_LENGTH, DEFAULT_LINE_COLOR);

		/// <summary>
		/// The horizontal grid is shown by default, and its line is a solid 1 px #DCDCDC line.
		/// </summary>
		public const bool DEFAULT_HGRID_VISIBLE = true;
		private static readonly LineStyle DEFAULT_HGRID_LINESTYLE = LineStyle.createSolid();
		private static readonly Color DEFAULT_HGRID_BORDERLINE_COLOR = Color.createColor("#DCDCDC");
		private static readonly Length DEFAULT_HGRID_BORDERLINE_THICKNESS = LengthHelper.createPx(1);
		public static readonly RSBorderLine DEFAULT_HLINE = RSBorderLine.create(DEFAULT_HGRID_LINESTYLE, DEFAULT_HGRID_BORDERLINE_THICKNESS, DEFAULT_HGRID_BORDERLINE_COLOR);

		/// <summary>
		/// The vertical grid is hidden by default, though DEFAULT_VLINE still defines its line in
		/// the same style as the horizontal one.
		/// </summary>
		public const bool DEFAULT_VGRID_VISIBLE = false;
		private static readonly LineStyle DEFAULT_VGRID_LINESTYLE = LineStyle.createSolid();
		private static readonly Color DEFAULT_VGRID_BORDERLINE_COLOR = Color.createColor("#DCDCDC");
		private static readonly Length DEFAULT_VGRID_BORDERLINE_THICKNESS = LengthHelper.createPx(1);
		public static readonly RSBorderLine DEFAULT_VLINE = RSBorderLine.create(DEFAULT_VGRID_LINESTYLE, DEFAULT_VGRID_BORDERLINE_THICKNESS, DEFAULT_VGRID_BORDERLINE_COLOR);

		public const string DEFAULT_COLOR = "#FFFFFF";
		/// <summary>
		/// This border has zero thickness, while its style and colour are still set.
		/// </summary>
		private static readonly RSBorderLine DEFAULT_DATA_AREA_BORDERLINE = RSBorderLine.create(LineStyle.createSolid(), ZERO_LENGTH, Color.createColor("#DCDCDC"));
		/// <summary>
		/// A report colour is "#rrggbb" (the painter takes no other form), so the fills below carry
		/// DEFAULT_COLOR as it is, with no alpha suffix.
		/// </summary>
		public static readonly RSAreaFill DEFAULT_DATA_AREA_FILL = RSAreaFill.create(RSChartBackground.createColor(Color.createColor(DEFAULT_COLOR)), DEFAULT_DATA_AREA_BORDERLINE);
		/// <summary>
		/// DEFAULT_LEGEND_AREA and DEFAULT_TITLE_AREA_FILL both read this line, so it must stay
		/// declared above them.
		/// </summary>
		private static readonly RSBorderLine DEFAULT_TITLE_BORDERLINE = RSBorderLine.create(DEFAULT_LINE_STYLE, ZERO_LENGTH, DEFAULT_LINE_COLOR);
		private static readonly RSAreaFill DEFAULT_LEGEND_AREA = RSAreaFill.create(RSChartBackground.createColor(Color.createColor(DEFAULT_COLOR)), DEFAULT_TITLE_BORDERLINE);

		private static readonly RSBorderLine DEFAULT_BACKGROUND_BORDERLINE = RSBorderLine.create(LineStyle.createSolid(), ZERO_LENGTH, Color.createColor("#DCDCDC"));
		private static readonly RSAreaFill DEFAULT_BACKGROUND_AREA_FILL = RSAreaFill.create(RSChartBackground.createColor(Color.createColor(DEFAULT_COLOR)), DEFAULT_BACKGROUND_BORDERLINE);
		public static readonly RSAreaFill DEFAULT_TITLE_AREA_FILL = RSAreaFill.create(RSChartBackground.createColor(Color.createColor(DEFAULT_COLOR)), DEFAULT_TITLE_BORDERLINE);

		/// <summary>
		/// The serie line and serie font reuse the values of DEFAULT_BORDER_LINE and
		/// DEFAULT_RSFONT.
		/// </summary>
		public static readonly RSBorderLine DEFAULT_SERIE_LINE = DEFAULT_BORDER_LINE;
		public static readonly RSFont DEFAULT_SERIE_FONT = DEFAULT_RSFONT;
		public static readonly RSFont DEFAULT_TITLE_FONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_TITLE_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
		public const bool IS_CHART_3D = false;
		public static readonly RSFont DEFAULT_AXE_LABEL_RSFONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_AXE_LABEL_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
		/// <summary>
		/// This limit is read only through getMaxDataSize, which wraps it.
		/// </summary>
		private const int MAX_DATA_SIZE = 100;

		public const bool ROTATION = true;

		private static readonly Color GRID_WALL_LINE_COLOR = Color.createColor("#DCDCDC");
		private static readonly Length GRID_WALL_LINE_THICKNESS = LengthHelper.createPx(1); 
		private static readonly LineStyle GRID_WALL_LINE_STYLE = LineStyle.createSolid();
		
		public const String GRID_WALL_COLOR = "#DCDCDC";
		private const bool GRID_WALL_IS_ALPHA = true;

		public static readonly Length DEFAULT_INDENT = LengthHelper.createPx(2);

		/// <summary>
		/// Each call creates a new limit from MAX_DATA_SIZE, which is 100.
		/// </summary>
		public static ChartDataSizeLimit getMaxDataSize()
		{		
			ChartDataSizeLimit retVal = ChartDataSizeLimit.createLimit(MAX_DATA_SIZE);
			return retVal;
		}
		/// <summary>
		/// Each call creates a new data area that combines the shared data fill with the horizontal
		/// and vertical grid lines, and it passes the literal flags true and false.
		/// </summary>
		public static RSChartDataArea getDefaultDataArea() 
		{
			RSChartDataArea retVal = RSChartDataArea.create(DEFAULT_DATA_AREA_FILL, DEFAULT_HLINE, DEFAULT_VLINE, true, false);
			return retVal;
		}
		/// <summary>
		/// Returns the value built once at type initialization, rather than creating a new one per
		/// call as the other getters do.
		/// </summary>
		public static RSAreaFill getDefaultBackground() 
		{
			RSAreaFill retVal = DEFAULT_BACKGROUND_AREA_FILL;
			return retVal;
		}
		/// <summary>
		/// Each call creates a new legend from true, the right-hand position and the shared
		/// DEFAULT_LEGEND_AREA fill.
		/// </summary>
		public static RSChartLegend getDefaultLegend() 
		{
			RSChartLegend retVal = RSChartLegend.create(true, RSChartLegendPos.createRight(), DEFAULT_LEGEND_AREA);
			return retVal;
		}
		/// <summary>
		/// Builds the wall colour from GRID_WALL_COLOR with its alpha flag set to true, and the
		/// wall line from the solid 1 px GRID_WALL_* values. Both are created anew on each call.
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
