/*
 * Holds the default values for chart styling: fonts, border lines, grid lines, area fills, grid
 * walls and flags, plus two factories and one derived data-area fill. Static readonly fields are
 * initialized in textual order, so a field may only build on readonly fields declared above it.
 * Const values such as MAX_DATA_SIZE can be used before their declaration. Several public defaults
 * share one instance: DEFAULT_BORDER_AREA_FILL, DEFAULT_AXE_LINE and DEFAULT_SERIE_LINESTYLE all
 * refer to DEFAULT_BORDER_LINE.
 */
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.common
{

    public class ChartConfig
    {
        /// <summary>
        /// A zero length used for all four default margins.
        /// </summary>
        private static readonly Length ZERO_LENGTH = Length.create(0, "pt");
        /// <summary>
        /// A line from RSBorderLine.createDefault, used for all four sides of the default paragraph
        /// border.
        /// </summary>
        private static readonly RSBorderLine NO_LINE = RSBorderLine.createDefault();

        private const string DEFAULT_FONTNAME = "Arial";
        public static readonly RSMargin DEFAULT_MARGIN = RSMargin.create(ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH, ZERO_LENGTH);
        public static readonly RSLineSpacing DEFAULT_LINE_SPACING = RSLineSpacing.createMultiple(1.0);
        public static readonly RSTextIndent DEFAULT_TEXT_INDENT = RSTextIndent.createNone();
        public static readonly RSParBorder DEFAULT_BORDER = RSParBorder.create(NO_LINE, NO_LINE, NO_LINE, NO_LINE);
        public static readonly RSTextAlign DEFAULT_ALIGN = RSTextAlign.createLeft();
        public static readonly RSTextAlign DEFAULT_SERIE_NAME_ALIGN = RSTextAlign.createRight();
        public static readonly RSTextAlign DEFAULT_VALUE_LABEL_ALIGN = RSTextAlign.createCenter();

        private static readonly Length DEFAULT_FONTLENGTH = Length.create(9, "pt");
        private static readonly Length DEFAULT_TITLE_FONTLENGTH = Length.create(12, "pt");
        private static readonly Length DEFAULT_DENSITY = Length.create(0, "pt");
        private static readonly Color DEFAULT_FONTCOLOR = Color.createColor("#000000");
        private static readonly Color DEFAULT_BGCOLOR = Color.createColor("#FFFFFF");
        private static readonly Underline DEFAULT_UNDERLINE = Underline.NONE;
        private static readonly Strike DEFAULT_STRIKE = Strike.NONE;
        private static readonly SubSup DEFAULT_SUBSUP = SubSup.createNone();
        private static readonly Shade DEFAULT_SHADE = Shade.createNone();
        /// <summary>
        /// The base font is Arial at 9 pt with zero density, DEFAULT_FONTCOLOR on a white
        /// background, no strike, sub or superscript, underline or shade. Its two false flags sit
        /// between the background color and the strike argument.
        /// </summary>
        public static readonly RSFont DEFAULT_RSFONT = RSFont.create(DEFAULT_FONTNAME, DEFAULT_FONTLENGTH, DEFAULT_DENSITY, DEFAULT_FONTCOLOR, DEFAULT_BGCOLOR, false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);

        private static readonly LineStyle DEFAULT_LINE_STYLE = LineStyle.createSolid();
        /// <summary>
        /// One thickness shared by the default border, grid and grid-wall lines.
        /// </summary>
        private static readonly Length DEFAULT_LINE_THICKNESS = Length.create(0.75, "cm");
        private static readonly Color DEFAULT_LINE_COLOR = Color.createColor("#000000");
        private static readonly RSBorderLine DEFAULT_BORDER_LINE = RSBorderLine.create(DEFAULT_LINE_STYLE, DEFAULT_LINE_THICKNESS, DEFAULT_LINE_COLOR) ;
        public static readonly RSBorderLine DEFAULT_BORDER_AREA_FILL = DEFAULT_BORDER_LINE;

        public const bool DEFAULT_HGRID_VISIBLE = true;
        private static readonly LineStyle DEFAULT_HGRID_LINESTYLE = LineStyle.createDotted();
        private static readonly Color DEFAULT_HGRID_BORDERLINE_COLOR = DEFAULT_LINE_COLOR;
        private static readonly Length DEFAULT_HGRID_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        /// <summary>
        /// Horizontal grid lines are dotted with the default thickness and color and are visible by
        /// default. Vertical grid lines use the same style but are hidden by default.
        /// </summary>
        public static readonly RSBorderLine DEFAULT_HLINE = RSBorderLine.create(DEFAULT_HGRID_LINESTYLE, DEFAULT_HGRID_BORDERLINE_THICKNESS, DEFAULT_HGRID_BORDERLINE_COLOR);

        public const bool DEFAULT_VGRID_VISIBLE = false;
        private static readonly LineStyle DEFAULT_VGRID_LINESTYLE = LineStyle.createDotted();
        private static readonly Color DEFAULT_VGRID_BORDERLINE_COLOR = DEFAULT_LINE_COLOR;
        private static readonly Length DEFAULT_VGRID_BORDERLINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        public static readonly RSBorderLine DEFAULT_VLINE = RSBorderLine.create(DEFAULT_VGRID_LINESTYLE, DEFAULT_VGRID_BORDERLINE_THICKNESS, DEFAULT_VGRID_BORDERLINE_COLOR);
       
        public const string DEFAULT_COLOR = "#FFFFFF";
        /// <summary>
        /// The data-area border uses the default style and thickness, drawn in DEFAULT_COLOR.
        /// </summary>
        private static readonly RSBorderLine DEFAULT_DATA_AREA_BORDERLINE = RSBorderLine.create(DEFAULT_LINE_STYLE, DEFAULT_LINE_THICKNESS, Color.createColor(DEFAULT_COLOR));
        public static readonly RSAreaFill DEFAULT_LEGEND_AREA = RSAreaFill.create(RSChartBackground.createColor(Color.createColor("#EEEEEE")), RSBorderLine.createDefault());
        public static readonly RSAreaFill DEFAULT_BACKGROUND_AREA_FILL = RSAreaFill.create(RSChartBackground.createColor(Color.createColor(DEFAULT_COLOR)), DEFAULT_BORDER_LINE);
       
        /// <summary>
        /// Derives the data-area fill from the chart background. A solid color becomes a gradient
        /// from that color to DEFAULT_COLOR, while a transparent color, a gradient or an image
        /// gives a transparent fill. Every result uses DEFAULT_DATA_AREA_BORDERLINE, and any other
        /// input throws through Err.errM. For example, a background color #336699 gives a gradient
        /// from #336699 to #FFFFFF.
        /// </summary>
        public static RSAreaFill getDefaultDataAreaFill(RSChartBackground bg)
        {        
            if (bg.isColor())
            {
                Color bgColor = bg.asColor();
                // Transparency is tested before isColor, so a transparent background never reaches
                // the gradient branch.
                if (bgColor.isTransparent())
                {
                    return RSAreaFill.create(RSChartBackground.createColor(Color.createTransparent()), DEFAULT_DATA_AREA_BORDERLINE);
                }
                else if (bgColor.isColor())
                {
                    return RSAreaFill.create(RSChartBackground.createGradient(Gradient.create(bgColor.asColor(), DEFAULT_COLOR)), DEFAULT_DATA_AREA_BORDERLINE);
                }
                else
                {
                    throw ocean.common.Err.errM(bgColor);
                }
            }
            else if (bg.isGradient() || bg.isImage())
            {
                return RSAreaFill.create(RSChartBackground.createColor(Color.createTransparent()), DEFAULT_DATA_AREA_BORDERLINE);
            }
            else
            {
                throw ocean.common.Err.errM(bg);
            }
        
        }


        private static readonly LineStyle DEFAULT_TITLE_LINE = LineStyle.createSolid();
        private static readonly RSBorderLine DEFAULT_TITLE_BORDERLINE = RSBorderLine.create(DEFAULT_TITLE_LINE, DEFAULT_LINE_THICKNESS, DEFAULT_LINE_COLOR);
        public static readonly RSAreaFill DEFAULT_TITLE_AREA_FILL = RSAreaFill.create(RSChartBackground.createColor(Color.createColor(DEFAULT_COLOR)), DEFAULT_TITLE_BORDERLINE);
        public const bool AXE_X_VISIBLE = true;
        public const bool AXE_Y_VISIBLE = true;
        public static readonly RSBorderLine DEFAULT_AXE_LINE = DEFAULT_BORDER_LINE;
        public static readonly RSBorderLine DEFAULT_SERIE_LINESTYLE = DEFAULT_BORDER_LINE;
        /// <summary>
        /// The title font is the base font at 12 pt and bold. DEFAULT_RSFONT and
        /// DEFAULT_TITLE_FONTLENGTH must be initialized above this line.
        /// </summary>
        public static readonly RSFont DEFAULT_TITLE_FONT = DEFAULT_RSFONT.setFontSize(DEFAULT_TITLE_FONTLENGTH).setBold(true);
        public static readonly Length DEFAULT_INDENT = Length.create(40, "pt");


        public const bool IS_CHART_3D = false;

        private static readonly Color GRID_WALL_LINE_COLOR = Color.createColor("#DCDCDC");
        private static readonly Length GRID_WALL_LINE_THICKNESS = DEFAULT_LINE_THICKNESS;
        private static readonly LineStyle GRID_WALL_LINE_STYLE = DEFAULT_LINE_STYLE;
        private const string GRID_WALL_COLOR = "#DCDCDC";
        private const bool GRID_WALL_IS_ALPHA = true;

        /// <summary>
        /// Creates a new limit wrapping MAX_DATA_SIZE (100) on each call.
        /// </summary>
        public static ChartDataSizeLimit getMaxDataSize()
        {
            ChartDataSizeLimit limit = ChartDataSizeLimit.createLimit(MAX_DATA_SIZE);
            return limit;
        }

        /// <summary>
        /// Builds a new grid wall on each call. Its background is GRID_WALL_COLOR with the
        /// GRID_WALL_IS_ALPHA flag, and its border line uses the grid-wall line color with the
        /// default thickness and style.
        /// </summary>
        public static RSChartGridWall getDefaultGridWall()
        {
            RSChartWallColor background = RSChartWallColor.create(Color.createColor(GRID_WALL_COLOR), GRID_WALL_IS_ALPHA);
            RSBorderLine hBorder = RSBorderLine.create(GRID_WALL_LINE_STYLE, GRID_WALL_LINE_THICKNESS, GRID_WALL_LINE_COLOR);

            RSChartGridWall wall = RSChartGridWall.create(background, hBorder);
            return wall;
        }

        private const int MAX_DATA_SIZE = 100;

        public const bool IS_ALPHA = true;
        public const bool ROTATION = true;
    }
}
