/*
 * Holds the fallback chart styling used during mapping: fonts, margins, borders, alignment,
 * backgrounds, grid lines, legend, axes and the grid wall. Most values are built once, as static
 * readonly fields initialised in declaration order when the class is first used, from small
 * private building blocks (font name, sizes, colours, line styles, thicknesses) declared above the
 * public values that combine them. Public readonly fields are single instances shared by reference
 * with every caller, while getDefaultDataLimit and getDefaultGridWall build a new object on each
 * call.
 */
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;

namespace elmevio.fileformat.mapper.helpers
{
    /// <summary>
    /// Default styling values for charts, used when mapping stored chart settings. The public
    /// fields are exposed as shared defaults.
    /// </summary>
    public class ChartConfig
    {
        /// <summary>
        /// Zero-pixel length used for all four margins and as the thickness of the borders that
        /// default to no width.
        /// </summary>
        private static readonly Length ZERO_LENGTH = LengthHelper.createPx(0);
        /// <summary>
        /// One default border line, used for every side of DEFAULT_BORDER.
        /// </summary>
        private static readonly RSBorderLine NO_LINE = RSBorderLine.createDefault();

        //Font
        private const string DEFAULT_FONTNAME = "Arial";
        /// <summary>
        /// Body, series, axis-label and value-label fonts use 11 pt; only the title fonts use the
        /// 13 pt size below.
        /// </summary>
        private static readonly Length DEFAULT_FONTLENGTH = LengthHelper.createPt(11); // as ui/appLogic/mgrs/ChartConfig
        private static readonly Length DEFAULT_TITLE_FONTLENGTH = LengthHelper.createPt(13); // as ui/appLogic/mgrs/ChartConfig
        /// <summary>
        /// Passed in the density slot of every RSFont built here, so all defaults share this 0 pt
        /// value.
        /// </summary>
        private static readonly Length DEFAULT_DENSITY = LengthHelper.createPt(0);
        /// <summary>
        /// DEFAULT_COLOR is a const declared further down; consts are fixed at compile time, so
        /// using one before its declaration works, whereas a static readonly field declared later
        /// would still be null here.
        /// </summary>
        private static readonly Color DEFAULT_FONTCOLOR = Color.createColor(DEFAULT_COLOR);
        /// <summary>
        /// White background shared by every font built in this class.
        /// </summary>
        private static readonly Color DEFAULT_BGCOLOR = Color.createColor("#FFFFFF");
        private static readonly Underline DEFAULT_UNDERLINE = Underline.NONE;
        private static readonly Strike DEFAULT_STRIKE = Strike.NONE;
        /// <summary>
        /// All text decorations default to none: no underline, strike, sub or superscript, or
        /// shade.
        /// </summary>
        private static readonly SubSup DEFAULT_SUBSUP = SubSup.createNone();

        // Shade
        private static readonly Shade DEFAULT_SHADE = Shade.createNone();

        /// <summary>
        /// Black written as a hex string.
        /// </summary>
        private const string DEFAULT_COLOR = "#000000";

        //Background line style
        private static readonly Length DEFAULT_LINE_THICKNESS = LengthHelper.createPx(1);

        /// <summary>
        /// Arial 11 pt, black on white, with false for both boolean flags; the series, label and
        /// value-label fonts repeat these settings.
        /// </summary>
        private static readonly RSFont DEFAULT_RSFONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);

        // Margin, Bordres and Align
        public static readonly RSMargin DEFAULT_MARGIN = RSMargin.create(ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH);
        /// <summary>
        /// All four sides reuse the same NO_LINE instance.
        /// </summary>
        public static readonly RSParBorder DEFAULT_BORDER = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
        /// <summary>
        /// Chart text and series names both default to centred alignment, but as two separate
        /// instances.
        /// </summary>
        public static readonly RSTextAlign DEFAULT_ALIGN = RSTextAlign.createCenter();
        public static readonly RSTextAlign DEFAULT_SERIE_NAME_ALIGN = RSTextAlign.createCenter();

        // Title
        public static readonly RSFont DEFAULT_CHART_TITLE_FONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_TITLE_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
        /// <summary>
        /// Title, data area and legend each get their own white background instance.
        /// </summary>
        public static readonly RSChartBackground DEFAULT_TITLE_BACKGROUND = RSChartBackground.createColor(Color.createColor("#FFFFFF"));

        private static readonly LineStyle DEFAULT_TITLE_LINESTYLE = LineStyle.createSolid();
        private static readonly Color DEFAULT_TITLE_BORDERLINE_COLOR = Color.createColor("#DCDCDC"); // no sibling value; the grey of the other chart lines
        /// <summary>
        /// Title, background, data area and legend borders are 0 px thick, while grid, series, axis
        /// and grid wall lines are 1 px, so only the latter have a nonzero width.
        /// </summary>
        private static readonly Length DEFAULT_TITLE_BORDERLINE_THICKNESS = ZERO_LENGTH;
        public static readonly RSBorderLine DEFAULT_TITLE_BORDERLINE = RSBorderLine.create(DEFAULT_TITLE_LINESTYLE, DEFAULT_TITLE_BORDERLINE_THICKNESS, DEFAULT_TITLE_BORDERLINE_COLOR);

        private static readonly Color DEFAULT_TITLE_FONT_COLOR = Color.createColor(DEFAULT_COLOR);
        /// <summary>
        /// Same settings as DEFAULT_CHART_TITLE_FONT, with its colour taken from a separate black
        /// instance.
        /// </summary>
        public static readonly RSFont DEFAULT_TITLE_FONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_TITLE_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_TITLE_FONT_COLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
        
        // Serie
        private static readonly LineStyle DEFAULT_SERIE_LINESTYLE = LineStyle.createSolid();
        private static readonly Color DEFAULT_SERIE_BORDERLINE_COLOR = Color.createColor("#00FF00"); // as DEFAULT_LINE_COLOR in ui/appLogic/mgrs/ChartConfig
        /// <summary>
        /// Reuses DEFAULT_LINE_THICKNESS, so changing that field also changes the axis line width.
        /// </summary>
        private static readonly Length DEFAULT_SERIE_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_SERIE_BORDERLINE = RSBorderLine.create(DEFAULT_SERIE_LINESTYLE, DEFAULT_SERIE_BORDERLINE_THICKNESS, DEFAULT_SERIE_BORDERLINE_COLOR);

        private static readonly Color DEFAULT_SERIE_FONT_COLOR = Color.createColor(DEFAULT_COLOR);
        public static readonly RSFont DEFAULT_SERIE_FONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_SERIE_FONT_COLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);

        // Background
        private static readonly LineStyle DEFAULT_BACKGROUND_LINESTYLE = LineStyle.createSolid();
        private static readonly Color DEFAULT_BACKGROUND_BORDERLINE_COLOR = Color.createColor("#DCDCDC");
        private static readonly Length DEFAULT_BACKGROUND_BORDERLINE_THICKNESS = ZERO_LENGTH;
        public static readonly RSBorderLine DEFAULT_BACKGROUND_BORDERLINE = RSBorderLine.create(DEFAULT_BACKGROUND_LINESTYLE, DEFAULT_BACKGROUND_BORDERLINE_THICKNESS, DEFAULT_BACKGROUND_BORDERLINE_COLOR);

        // Data Area
        public static readonly RSChartBackground DEFAULT_DATA_AREA_BACKGROUND = RSChartBackground.createColor(Color.createColor("#FFFFFF"));
        private static readonly LineStyle DEFAULT_DATA_AREA_LINESTYLE = LineStyle.createSolid();
        private static readonly Length DEFAULT_DATA_AREA_BORDERLINE_THICKNESS = ZERO_LENGTH;
        /// <summary>
        /// Unlike its siblings, this grey colour is built inline rather than kept in a named field.
        /// </summary>
        public static readonly RSBorderLine DEFAULT_DATA_AREA_BORDERLINE = RSBorderLine.create(DEFAULT_DATA_AREA_LINESTYLE, DEFAULT_DATA_AREA_BORDERLINE_THICKNESS, Color.createColor("#DCDCDC"));

        // Grid HGrid
        public const bool DEFAULT_HGRID_VISIBLE = true;
        /// <summary>
        /// Horizontal grid lines default to shown and vertical ones to hidden; both use a solid 1
        /// px light grey line.
        /// </summary>
        private static readonly LineStyle DEFAULT_HGRID_LINESTYLE = LineStyle.createSolid();
        private static readonly Color DEFAULT_HGRID_BORDERLINE_COLOR = Color.createColor("#DCDCDC");
        private static readonly Length DEFAULT_HGRID_BORDERLINE_THICKNESS = LengthHelper.createPx(1);
        public static readonly RSBorderLine DEFAULT_HGRID_BORDERLINE = RSBorderLine.create(DEFAULT_HGRID_LINESTYLE, DEFAULT_HGRID_BORDERLINE_THICKNESS, DEFAULT_HGRID_BORDERLINE_COLOR);

        // VGrid
        public const bool DEFAULT_VGRID_VISIBLE = false;
        private static readonly LineStyle DEFAULT_VGRID_LINESTYLE = LineStyle.createSolid();
        private static readonly Color DEFAULT_VGRID_BORDERLINE_COLOR = Color.createColor("#DCDCDC");
        private static readonly Length DEFAULT_VGRID_BORDERLINE_THICKNESS = LengthHelper.createPx(1);
        public static readonly RSBorderLine DEFAULT_VGRID_BORDERLINE = RSBorderLine.create(DEFAULT_VGRID_LINESTYLE, DEFAULT_VGRID_BORDERLINE_THICKNESS, DEFAULT_VGRID_BORDERLINE_COLOR);
        
        //Legend
        public static readonly RSChartBackground DEFAULT_LEGEND_BACKGROUND = RSChartBackground.createColor(Color.createColor("#FFFFFF"));
        private static readonly LineStyle DEFAULT_LEGEND_LINESTYLE = LineStyle.createSolid();
        private static readonly Color DEFAULT_LEGEND_BORDERLINE_COLOR = Color.createColor("#DCDCDC"); // no sibling value; the grey of the other chart lines
        private static readonly Length DEFAULT_LEGEND_BORDERLINE_THICKNESS = ZERO_LENGTH;
        public static readonly RSBorderLine DEFAULT_LEGEND_BORDERLINE = RSBorderLine.create(DEFAULT_LEGEND_LINESTYLE, DEFAULT_LEGEND_BORDERLINE_THICKNESS, DEFAULT_LEGEND_BORDERLINE_COLOR);

        //X Axe and/or Y Axe
        private static readonly LineStyle DEFAULT_AXE_LINESTYLE = LineStyle.createSolid();
        private static readonly Color DEFAULT_AXE_BORDERLINE_COLOR = Color.createColor(DEFAULT_COLOR); // the mapper replaces it with the axes colour
        /// <summary>
        /// Shares DEFAULT_LINE_THICKNESS with the series line.
        /// </summary>
        private static readonly Length DEFAULT_AXE_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_AXE_BORDERLINE = RSBorderLine.create(DEFAULT_AXE_LINESTYLE, DEFAULT_AXE_BORDERLINE_THICKNESS, DEFAULT_AXE_BORDERLINE_COLOR);

        private static readonly Color DEFAULT_LABEL_FONT_COLOR = Color.createColor(DEFAULT_COLOR);
        public static readonly RSFont DEFAULT_LABEL_FONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_LABEL_FONT_COLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);

        private static readonly Color DEFAULT_VALUE_LABEL_FONT_COLOR = Color.createColor(DEFAULT_COLOR);
        /// <summary>
        /// Value labels reuse the axis-label font settings, with their own black colour instance.
        /// </summary>
        public static readonly RSFont DEFAULT_VALUE_LABEL_FONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_VALUE_LABEL_FONT_COLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);

        //Grid Wall

        public const bool IS_ALPHA = true;
        /// <summary>
        /// No size limit on chart data by default. The method returns a value from
        /// ChartDataSizeLimit.createNolimit() on each call instead of holding it in a field.
        /// </summary>
        public static ChartDataSizeLimit getDefaultDataLimit()
        {
            return ChartDataSizeLimit.createNolimit();
        }
        /// <summary>
        /// Public consts such as ROTATION, IS_ALPHA and the grid visibility flags are copied into
        /// calling code when it is compiled, so changing one requires those callers to be rebuilt.
        /// </summary>
        public const bool ROTATION = true;
        /// <summary>
        /// These private wall-line fields are read only by getDefaultGridWall.
        /// </summary>
        private static readonly Color GRID_WALL_LINE_COLOR = Color.createColor("#DCDCDC");
        private static readonly Length GRID_WALL_LINE_THICKNESS = LengthHelper.createPx(1);
        private static readonly LineStyle GRID_WALL_LINE_STYLE = LineStyle.createSolid();
        /// <summary>
        /// A light grey wall colour as a hex string, parsed by Color.createColor.
        /// </summary>
        public const string GRID_WALL_COLOR = "#DCDCDC";
        /// <summary>
        /// Alpha flag passed together with the wall colour; the public IS_ALPHA holds the same
        /// value, but this private one is the one used.
        /// </summary>
        private const bool GRID_WALL_IS_ALPHA = true;

        /// <summary>
        /// Builds a new grid wall on every call from the wall colour, its alpha flag and the wall
        /// border settings. Callers therefore never share one instance.
        /// </summary>
        public static RSChartGridWall getDefaultGridWall()
        {
            // RSColor
            RSChartWallColor rsColor = RSChartWallColor.create(Color.createColor(ChartConfig.GRID_WALL_COLOR), GRID_WALL_IS_ALPHA);

            // RSBorderLine
            RSBorderLine border = RSBorderLine.create(
            GRID_WALL_LINE_STYLE,
            GRID_WALL_LINE_THICKNESS,
            GRID_WALL_LINE_COLOR
            );

            // RSGridWall
            RSChartGridWall gridWall = RSChartGridWall.create(rsColor, border);
            // Only the wall colour object is new on each call; the line style, thickness and
            // border colour inside the border are the shared static instances.
            return gridWall;
        }
    }
}
