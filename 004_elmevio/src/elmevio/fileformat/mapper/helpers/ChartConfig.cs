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
        private static readonly Length ZERO_LENGTH;
        private static readonly RSBorderLine NO_LINE;

        //Font
        private const string DEFAULT_FONTNAME = "Arial";
        private static readonly Length DEFAULT_FONTLENGTH;
        private static readonly Length DEFAULT_TITLE_FONTLENGTH;
        private static readonly Length DEFAULT_DENSITY;
        private static readonly Color DEFAULT_FONTCOLOR;
        private static readonly Color DEFAULT_BGCOLOR;
        private static readonly Underline DEFAULT_UNDERLINE;
        private static readonly Strike DEFAULT_STRIKE;
        private static readonly SubSup DEFAULT_SUBSUP;

        // Shade
        private static readonly Shade DEFAULT_SHADE;

        /// <summary>
        /// Black written as a hex string.
        /// </summary>
        private const string DEFAULT_COLOR = "#000000";

        //Background line style
        private static readonly Length DEFAULT_LINE_THICKNESS;

        private static readonly RSFont DEFAULT_RSFONT;

        // Margin, Bordres and Align
        public static readonly RSMargin DEFAULT_MARGIN;
        public static readonly RSParBorder DEFAULT_BORDER;
        public static readonly RSTextAlign DEFAULT_ALIGN;
        public static readonly RSTextAlign DEFAULT_SERIE_NAME_ALIGN;

        // Title
        public static readonly RSFont DEFAULT_CHART_TITLE_FONT;
        public static readonly RSChartBackground DEFAULT_TITLE_BACKGROUND;

        private static readonly LineStyle DEFAULT_TITLE_LINESTYLE;
        private static readonly Color DEFAULT_TITLE_BORDERLINE_COLOR;
        private static readonly Length DEFAULT_TITLE_BORDERLINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_TITLE_BORDERLINE;

        private static readonly Color DEFAULT_TITLE_FONT_COLOR;
        public static readonly RSFont DEFAULT_TITLE_FONT;
        
        // Serie
        private static readonly LineStyle DEFAULT_SERIE_LINESTYLE;
        private static readonly Color DEFAULT_SERIE_BORDERLINE_COLOR;
        private static readonly Length DEFAULT_SERIE_BORDERLINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_SERIE_BORDERLINE;

        private static readonly Color DEFAULT_SERIE_FONT_COLOR;
        public static readonly RSFont DEFAULT_SERIE_FONT;

        // Background
        private static readonly LineStyle DEFAULT_BACKGROUND_LINESTYLE;
        private static readonly Color DEFAULT_BACKGROUND_BORDERLINE_COLOR;
        private static readonly Length DEFAULT_BACKGROUND_BORDERLINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_BACKGROUND_BORDERLINE;

        // Data Area
        public static readonly RSChartBackground DEFAULT_DATA_AREA_BACKGROUND;
        private static readonly LineStyle DEFAULT_DATA_AREA_LINESTYLE;
        private static readonly Length DEFAULT_DATA_AREA_BORDERLINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_DATA_AREA_BORDERLINE;

        // Grid HGrid
        public const bool DEFAULT_HGRID_VISIBLE = true;
        private static readonly LineStyle DEFAULT_HGRID_LINESTYLE;
        private static readonly Color DEFAULT_HGRID_BORDERLINE_COLOR;
        private static readonly Length DEFAULT_HGRID_BORDERLINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_HGRID_BORDERLINE;

        // VGrid
        public const bool DEFAULT_VGRID_VISIBLE = false;
        private static readonly LineStyle DEFAULT_VGRID_LINESTYLE;
        private static readonly Color DEFAULT_VGRID_BORDERLINE_COLOR;
        private static readonly Length DEFAULT_VGRID_BORDERLINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_VGRID_BORDERLINE;
        
        //Legend
        public static readonly RSChartBackground DEFAULT_LEGEND_BACKGROUND;
        private static readonly LineStyle DEFAULT_LEGEND_LINESTYLE;
        private static readonly Color DEFAULT_LEGEND_BORDERLINE_COLOR;
        private static readonly Length DEFAULT_LEGEND_BORDERLINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_LEGEND_BORDERLINE;

        //X Axe and/or Y Axe
        private static readonly LineStyle DEFAULT_AXE_LINESTYLE;
        private static readonly Color DEFAULT_AXE_BORDERLINE_COLOR;
        private static readonly Length DEFAULT_AXE_BORDERLINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_AXE_BORDERLINE;

        private static readonly Color DEFAULT_LABEL_FONT_COLOR;
        public static readonly RSFont DEFAULT_LABEL_FONT;

        private static readonly Color DEFAULT_VALUE_LABEL_FONT_COLOR;
        public static readonly RSFont DEFAULT_VALUE_LABEL_FONT;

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
        public const bool ROTATION = true;
        private static readonly Color GRID_WALL_LINE_COLOR;
        private static readonly Length GRID_WALL_LINE_THICKNESS;
        private static readonly LineStyle GRID_WALL_LINE_STYLE;
        /// <summary>
        /// A light grey wall colour as a hex string, parsed by Color.createColor.
        /// </summary>
        public const string GRID_WALL_COLOR = "#DCDCDC";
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
            return gridWall;
        }
    }
}
