/*
 * Turns an existing chart description into a restyled copy for one of four style kinds: default,
 * classic, turquoise or printing. createChartDescStyle reads the data-bearing parts of the
 * description, such as type, size, base, series, value range, limit, label text, alignment, indent
 * and sort order, and passes them to ChartDesc.create. The title, labels, background, data area,
 * legend and axes come instead from the private builders for the chosen kind. Those builders draw
 * on static fonts, lines, fills and backgrounds that are set up once by the static constructor, or
 * on ChartConfig values for the default kind. Every branch also rewrites the alpha flag of each
 * series fill through setAlpha.
 */
using System;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs
{
    public class ChartStyleConfig
    {

        private readonly static Color DEFAULT_BGCOLOR = Color.createColor("#FFFFFF");
        private readonly static Underline DEFAULT_UNDERLINE = Underline.createNone();
        private readonly static Strike DEFAULT_STRIKE = Strike.createNone();
        private readonly static SubSup DEFAULT_SUBSUP = SubSup.createNone();
        private readonly static Shade DEFAULT_SHADE = Shade.createNone();
        /// <summary>
        /// Passed as the third argument of every RSFont.create in this class, so all fonts built
        /// here share this zero value.
        /// </summary>
        private readonly static Length DEFAULT_DENSITY = LengthHelper.createPt(0); // the fonts' letter spacing
        private readonly static LineStyle SOLID_LINE = LineStyle.createSolid();
        private const string BLACK_COLOR_STRING = "#000000";
        private const string WHITE_COLOR_STRING = "#ffffff";

        private readonly static Color BLACK_COLOR;
        /// <summary>
        /// Runs after every field initializer in the class, so it may read BORDERLINE_COLOR and
        /// GRID_BORDERLINE_COLOR even though they are declared further down. Inside the body each
        /// value must be assigned before a later line reads it: the lengths and colors before
        /// NO_LINE and BLACK_LINE, and TRANSPARENT_BACKGROUND and WHITE_BACKGROUND before the fills
        /// built from them.
        /// </summary>
        static ChartStyleConfig()
        {
            BLACK_COLOR = Color.createColor("#000000");
            WHITE_COLOR = Color.createColor("#FFFFFF");
            TRANSPARENT_COLOR = Color.createColor("#FFFFFF");
            ZERO_LENGTH = LengthHelper.createPx(0);
            ONE_LENGTH = LengthHelper.createPx(1);
            FAT_LENGTH = LengthHelper.createPx(10);
            THIN_LENGTH = LengthHelper.createPx(2);
            // NO_LINE has zero width, so fills built with it get no visible border; BLACK_LINE is
            // one pixel wide.
            NO_LINE = RSBorderLine.create(SOLID_LINE, ZERO_LENGTH, TRANSPARENT_COLOR);
            BLACK_LINE = RSBorderLine.create(SOLID_LINE, ONE_LENGTH, BLACK_COLOR);
            TRANSPARENT_BACKGROUND = RSChartBackground.createColor(Color.createTransparent());
            WHITE_BACKGROUND = RSChartBackground.createColor(WHITE_COLOR);
            // The two transparent fills differ only in their border. TRANSPARENT_FILL (NO_LINE) is
            // used by the titles of three kinds and by the printing and turquoise data areas.
            // TRANSPARENT_FILL_WITH_LINE (BLACK_LINE) is used by the classic and printing legends.
            TRANSPARENT_FILL = RSAreaFill.create(TRANSPARENT_BACKGROUND, NO_LINE);
            TRANSPARENT_FILL_WITH_LINE = RSAreaFill.create(TRANSPARENT_BACKGROUND, BLACK_LINE);
            WHITE_FILL = RSAreaFill.create(WHITE_BACKGROUND, BLACK_LINE);
            WHITE_FILL_WITH_LINE = RSAreaFill.create(WHITE_BACKGROUND, BLACK_LINE);
            FONTLENGTH_18 = LengthHelper.createPt(18);
            FONTLENGTH_12 = LengthHelper.createPt(12);
            FONTLENGTH_16 = LengthHelper.createPt(16);
            // TITLE_FONT and LABEL_FONT differ only in size, 16 and 12 points. The classic and
            // printing builders share them, and the turquoise axes also use LABEL_FONT.
            TITLE_FONT = RSFont.create("Arial", FONTLENGTH_16, DEFAULT_DENSITY, DEFAULT_BGCOLOR, Color.createTransparent(), false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
            LABEL_FONT = RSFont.create("Arial", FONTLENGTH_12, DEFAULT_DENSITY, DEFAULT_BGCOLOR, Color.createTransparent(), false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
            DEFAULT_GRID_LINESTYLE = LineStyle.createDotted();
            DEFAULT_GRID_BORDERLINE_COLOR = Color.createColor("#465050");
            // DEFAULT_GRID_LINE is dotted and two pixels wide; it is public and fills both grid
            // arguments of the classic and printing data areas.
            DEFAULT_GRID_LINE = RSBorderLine.create(DEFAULT_GRID_LINESTYLE, THIN_LENGTH, DEFAULT_GRID_BORDERLINE_COLOR);
            BAR_CHART = RSChartType.createBar();
            // STYLE_TITLE_FONT is 18 points and serves only the turquoise title; FONTNAME_ARIAL is
            // a const, so its later declaration does not matter here.
            STYLE_TITLE_FONT = RSFont.create(FONTNAME_ARIAL, FONTLENGTH_18, DEFAULT_DENSITY, Color.createColor("#FF80FF"), Color.createTransparent(), false, false, DEFAULT_STRIKE, DEFAULT_SUBSUP, DEFAULT_UNDERLINE, DEFAULT_SHADE);
            // BACKGROUND_BORDERLINE is the ten-pixel frame of the turquoise background,
            // LEGEND_BORDERLINE the two-pixel frame of its legend, and GRID_LINE the one-pixel
            // solid grid of its data area.
            BACKGROUND_BORDERLINE = RSBorderLine.create(SOLID_LINE, FAT_LENGTH, BORDERLINE_COLOR);
            LEGEND_BORDERLINE = RSBorderLine.create(SOLID_LINE, THIN_LENGTH, BORDERLINE_COLOR);
            GRID_LINE = RSBorderLine.create(SOLID_LINE, ONE_LENGTH, GRID_BORDERLINE_COLOR);
        }

        private static readonly Length ZERO_LENGTH;
        private static readonly Length ONE_LENGTH;
        private static readonly Length FAT_LENGTH;
        private static readonly Length THIN_LENGTH;
        private static readonly Color WHITE_COLOR;
        private static readonly Color TRANSPARENT_COLOR;
        private static readonly RSBorderLine NO_LINE;
        private static readonly RSBorderLine BLACK_LINE;
        private static readonly RSChartBackground TRANSPARENT_BACKGROUND;
        private static readonly RSChartBackground WHITE_BACKGROUND;
        private static readonly RSAreaFill TRANSPARENT_FILL;
        private static readonly RSAreaFill TRANSPARENT_FILL_WITH_LINE;
        private static readonly RSAreaFill WHITE_FILL;
        private static readonly RSAreaFill WHITE_FILL_WITH_LINE;

        private const string FONTNAME_TIMES = "Times New Roman";

        private static readonly Length FONTLENGTH_18;
        private static readonly Length FONTLENGTH_12;
        private static readonly Length FONTLENGTH_16;

        private static readonly RSChartType BAR_CHART;

        private static readonly LineStyle DEFAULT_GRID_LINESTYLE;
        private readonly static Color DEFAULT_GRID_BORDERLINE_COLOR;

        private static readonly RSFont TITLE_FONT;
        private static readonly RSFont LABEL_FONT;

        public static readonly RSBorderLine DEFAULT_GRID_LINE;

        /// <summary>
        /// Builds the title from the given text in TITLE_FONT on the borderless TRANSPARENT_FILL,
        /// the same way as createTitleClassic.
        /// </summary>
        private static RSChartTitle createTitleForPrinting(String titleText)
        {
            RSChartTitle title = RSChartTitle.create(true, RSChartLabel.create(titleText, TITLE_FONT), TRANSPARENT_FILL);

            return title;
        }

        /// <summary>
        /// Uses the borderless transparent fill and the dotted DEFAULT_GRID_LINE for both grid
        /// arguments; the trailing true and false flags are the same in every data-area builder
        /// here.
        /// </summary>
        private static RSChartDataArea createDataAreaForPrinting()
        {
            RSChartDataArea dataArea = RSChartDataArea.create(TRANSPARENT_FILL, DEFAULT_GRID_LINE, DEFAULT_GRID_LINE, true, false);

            return dataArea;
        }

        private static RSChartLegend createLegendForPrinting()
        {
            RSChartLegend legend = RSChartLegend.create(true, RSChartLegendPos.createRight(), TRANSPARENT_FILL_WITH_LINE);

            return legend;
        }

        /// <summary>
        /// An axis without a label still gets a label object with empty text, so RSChartAxe.create
        /// never receives a null label. The final flag is true only when a label string was given.
        /// Example: null gives text "" and flag false, while "Year" gives text "Year" and flag
        /// true. Unlike the other axis builders, this one creates a new label for the text instead
        /// of calling setText.
        /// </summary>
        private static RSChartAxe createAxeForPrinting(String labelOrNull)
        {
            RSChartLabel chLabel = RSChartLabel.create("",LABEL_FONT);
            Boolean visible = false;

            if (labelOrNull != null)
            {
                chLabel = RSChartLabel.create(labelOrNull, LABEL_FONT);
                visible = true;
            }

            RSChartAxe axe = RSChartAxe.create(true, chLabel, BLACK_LINE, LABEL_FONT, visible);

            return axe;
        }

        /// <summary>
        /// Each axis is built on its own, so either label may be null: (null, "Sales") yields an x
        /// axis with flag false and a y axis labelled Sales with flag true.
        /// </summary>
        private static RSChartAxes createAxesForPrinting(String xLabelOrNull, String yLabelOrNull)
        {
            RSChartAxe xAxe = createAxeForPrinting(xLabelOrNull);
            RSChartAxe yAxe = createAxeForPrinting(yLabelOrNull);

            RSChartAxes axes = RSChartAxes.create(xAxe, yAxe);

            return axes;
        }

        /// <summary>
        /// Data labels in every kind use the black color string, whatever the style's background.
        /// </summary>
        private static ChartLabels createLabelsForPrinting(String labelsString)
        {
            ChartLabels labels = ChartLabels.create(labelsString, BLACK_COLOR_STRING);

            return labels;
        }

        /// <summary>
        /// Reads CLASSIC_STYLE_BACKGROUND, which is set by a field initializer, so it is ready
        /// before the static constructor runs and before any call.
        /// </summary>
        private static RSAreaFill createBackgroundClassic()
        {
            RSAreaFill background = RSAreaFill.create(CLASSIC_STYLE_BACKGROUND, BLACK_LINE);

            return background;
        }

        private static RSChartTitle createTitleClassic(String titleText)
        {
            RSChartTitle title = RSChartTitle.create(true, RSChartLabel.create(titleText, TITLE_FONT), TRANSPARENT_FILL);

            return title;
        }

        /// <summary>
        /// Differs from the printing data area only in its fill: WHITE_FILL, which has a BLACK_LINE
        /// border, instead of the borderless transparent fill.
        /// </summary>
        private static RSChartDataArea createDataAreaClassic()
        {
            RSChartDataArea dataArea = RSChartDataArea.create(WHITE_FILL, DEFAULT_GRID_LINE, DEFAULT_GRID_LINE, true, false);

            return dataArea;
        }

        private static RSChartLegend createLegendClassic()
        {
            RSChartLegend legend = RSChartLegend.create(true, RSChartLegendPos.createRight(), TRANSPARENT_FILL_WITH_LINE);

            return legend;
        }

        /// <summary>
        /// Same null-label rule as createAxeForPrinting, but the text goes onto the empty label
        /// through setText, and the label that call returns replaces chLabel.
        /// </summary>
        private static RSChartAxe createAxeClassic(String labelOrNull)
        {
            RSChartLabel chLabel = RSChartLabel.create("",LABEL_FONT);
            Boolean visible = false;

            if (labelOrNull != null)
            {
                chLabel = chLabel.setText(labelOrNull);
                visible = true;
            }

            RSChartAxe axe = RSChartAxe.create(true, chLabel, BLACK_LINE, LABEL_FONT, visible);

            return axe;
        }

        private static RSChartAxes createAxesClassic(String xLabelOrNull, String yLabelOrNull)
        {
            RSChartAxe xAxe = createAxeClassic(xLabelOrNull);
            RSChartAxe yAxe = createAxeClassic(yLabelOrNull);

            RSChartAxes axes = RSChartAxes.create(xAxe, yAxe);

            return axes;
        }

        private static ChartLabels createLabelsClassic(String labelsString)
        {
            ChartLabels labels = ChartLabels.create(labelsString, BLACK_COLOR_STRING);

            return labels;
        }

        private const string FONTNAME_ARIAL = "Arial Black";

        private static readonly RSFont STYLE_TITLE_FONT;

        private static readonly Color BORDERLINE_COLOR = Color.createColor("#000000");

        private static readonly RSBorderLine BACKGROUND_BORDERLINE;

        private static readonly RSBorderLine LEGEND_BORDERLINE;

        private static readonly Color GRID_BORDERLINE_COLOR = Color.createColor("#809996");

        public static readonly RSBorderLine GRID_LINE;

        private const string STYLE_BACKGROUND_COLOR = "#006699";

        private static readonly Color CLASSIC_STYLE_BACKGROUND_COLOR = Color.createColor("#CCCCFF");

        /// <summary>
        /// Static initializers run in declaration order, so CLASSIC_STYLE_BACKGROUND_COLOR must
        /// stay above this line; if it were declared below, it would still be null when read here.
        /// </summary>
        private static readonly RSChartBackground CLASSIC_STYLE_BACKGROUND = RSChartBackground.createColor(CLASSIC_STYLE_BACKGROUND_COLOR);

        private static readonly RSChartBackground STYLE_BACKGROUND = RSChartBackground.createColor(Color.createColor("#006699"));

        private static readonly RSChartBackground LEGEND_BACKGROUND = RSChartBackground.createColor(Color.createColor("#006699"));

        private static RSAreaFill createBackgroundStyle()
        {
            RSAreaFill background = RSAreaFill.create(STYLE_BACKGROUND, BACKGROUND_BORDERLINE);

            return background;
        }

        private static RSChartTitle createTitleStyle(String titleText)
        {
            RSChartTitle title = RSChartTitle.create(true, RSChartLabel.create(titleText, STYLE_TITLE_FONT), TRANSPARENT_FILL);

            return title;
        }

        /// <summary>
        /// Uses the solid one-pixel GRID_LINE in both grid slots instead of the dotted default, on
        /// a borderless transparent fill.
        /// </summary>
        private static RSChartDataArea createDataAreaStyle()
        {
            RSChartDataArea dataArea = RSChartDataArea.create(TRANSPARENT_FILL, GRID_LINE, GRID_LINE, true, false);

            return dataArea;
        }

        /// <summary>
        /// Places the legend on the right, filled with LEGEND_BACKGROUND and framed by the
        /// two-pixel LEGEND_BORDERLINE.
        /// </summary>
        private static RSChartLegend createLegendStyle()
        {
            RSChartLegend legend = RSChartLegend.create(true, RSChartLegendPos.createRight(), RSAreaFill.create(LEGEND_BACKGROUND, LEGEND_BORDERLINE));

            return legend;
        }

        private static RSAreaFill createLegendFill()
        {
            RSAreaFill fill = RSAreaFill.create(LEGEND_BACKGROUND, LEGEND_BORDERLINE);

            return fill;
        }

        /// <summary>
        /// Turquoise axes use the same LABEL_FONT and BLACK_LINE as classic ones, so only the
        /// title, background, data area and legend set this kind apart.
        /// </summary>
        private static RSChartAxe createAxeStyle(String labelOrNull)
        {
            RSChartLabel chLabel = RSChartLabel.create("",LABEL_FONT);
            Boolean visible = false;

            if (labelOrNull != null)
            {
                chLabel = chLabel.setText(labelOrNull);
                visible = true;
            }

            RSChartAxe axe = RSChartAxe.create(true, chLabel, BLACK_LINE, LABEL_FONT, visible);

            return axe;
        }

        private static RSChartAxes createAxesStyle(String xLabelOrNull, String yLabelOrNull)
        {
            RSChartAxe xAxe = createAxeStyle(xLabelOrNull);
            RSChartAxe yAxe = createAxeStyle(yLabelOrNull);

            RSChartAxes axes = RSChartAxes.create(xAxe, yAxe);

            return axes;
        }

        private static ChartLabels createLabelsStyle(String labelsString)
        {
            ChartLabels labels = ChartLabels.create(labelsString, BLACK_COLOR_STRING);

            return labels;
        }

        /// <summary>
        /// The default kind takes its background, data area and legend from ChartConfig, so changes
        /// there change this style as well.
        /// </summary>
        private static RSAreaFill createBackgroundDefaultStyle()
        {
            RSAreaFill background = ChartConfig.getDefaultBackground();

            return background;
        }

        private static RSChartTitle createTitleDefaultStyle(String titleText)
        {
            RSChartTitle title = RSChartTitle.create(true, RSChartLabel.create(titleText, ChartConfig.DEFAULT_TITLE_FONT), ChartConfig.DEFAULT_TITLE_AREA_FILL);

            return title;
        }

        private static RSChartDataArea createDataAreaDefaultStyle()
        {
            RSChartDataArea dataArea = ChartConfig.getDefaultDataArea();

            return dataArea;
        }

        private static RSChartLegend createLegendDefaultStyle()
        {
            RSChartLegend legend = ChartConfig.getDefaultLegend();

            return legend;
        }

        /// <summary>
        /// Follows the same null-label rule but takes its font and axis line from ChartConfig.
        /// </summary>
        private static RSChartAxe createAxeDefaultStyle(String labelOrNull)
        {
            RSChartLabel chLabel = RSChartLabel.create("",ChartConfig.DEFAULT_RSFONT);
            Boolean visible = false;

            if (labelOrNull != null)
            {
                chLabel = chLabel.setText(labelOrNull);
                visible = true;
            }

            RSChartAxe axe = RSChartAxe.create(true, chLabel, ChartConfig.DEFAULT_AXE_LINE, ChartConfig.DEFAULT_RSFONT, visible);

            return axe;
        }

        private static RSChartAxes createAxesDefaultStyle(String xLabelOrNull, String yLabelOrNull)
        {
            RSChartAxe xAxe = createAxeDefaultStyle(xLabelOrNull);
            RSChartAxe yAxe = createAxeDefaultStyle(yLabelOrNull);

            RSChartAxes axes = RSChartAxes.create(xAxe, yAxe);

            return axes;
        }

        private static ChartLabels createLabelsDefaultStyle(String labelsString)
        {
            ChartLabels labels = ChartLabels.create(labelsString, BLACK_COLOR_STRING);

            return labels;
        }

        /// <summary>
        /// Only the styling parts are rebuilt; everything else is copied from desc. The kinds are
        /// checked in the order default, classic, turquoise, printing. A null title, labels or axis
        /// object in desc makes the chained reads below throw before any branch runs.
        /// </summary>
        public static ChartDesc createChartDescStyle(ChartDesc desc, elmevio.ui.appLogic.mgrs.types.ChartStyleKind styleKind)
        {
            String Base = desc.getBase();
            Boolean BaseChanged = desc.getBaseChanged();
            Length Height = desc.getHeight();
            Length Width = desc.getWidth();
            Series Series = desc.getSeries();
            // Only the text of the old title and axis labels is kept; their fonts and fills are
            // replaced by the chosen kind.
            string Title = desc.getTitle().getTitle().getText();
            RSChartRange ValueRange = desc.getValueRange();
            Boolean Autoscale = desc.getAutoscale();
            ChartDataSizeLimit Limit = desc.getLimit();
            string Labels = desc.getLabels().getLabels();
            ExprFormat LabelsFormat = desc.getLabelsFormat();
            RSHAlign HAlign = desc.getHAlign();
            string Xlabel = desc.getAxes().getX().getLabel().getText();
            string Ylabel = desc.getAxes().getY().getLabel().getText();
            Length Indent = desc.getIndent();

            ChartDesc newDesc;

            // Series get alpha true in the first three kinds and false for printing. Each branch
            // passes the same fixed true flag, and ChartConfig's default grid wall for both
            // grid-wall arguments.
            if (styleKind.isDefault())
            {
                newDesc = ChartDesc.create
                (
                    desc.getType()
                    , createTitleDefaultStyle(Title)
                    , Width
                    , Height
                    , Base
                    , BaseChanged
                    , createLabelsDefaultStyle(Labels)
                    , LabelsFormat
                    , setAlpha(Series, true)
                    , createBackgroundDefaultStyle()
                    , createDataAreaDefaultStyle()
                    , createLegendDefaultStyle()
                    , createAxesDefaultStyle(Xlabel, Ylabel)
                    , ValueRange
                    , Autoscale
                    , desc.getIs3D()
                    , Limit
                    , true
                    , ChartConfig.getDefaultGridWall()
                    , ChartConfig.getDefaultGridWall()
                    , HAlign
                    , Indent
                    , desc.getSortOrder()
                ) ;
            }
            else if (styleKind.isClassic())
            {
                newDesc = ChartDesc.create
                (
                    desc.getType()
                    , createTitleClassic(Title)
                    , Width
                    , Height
                    , Base
                    , BaseChanged
                    , createLabelsClassic(Labels)
                    , LabelsFormat
                    , setAlpha(Series, true)
                    , createBackgroundClassic()
                    , createDataAreaClassic()
                    , createLegendClassic()
                    , createAxesClassic(Xlabel, Ylabel)
                    , ValueRange
                    , Autoscale
                    , desc.getIs3D()
                    , Limit
                    , true
                    , ChartConfig.getDefaultGridWall()
                    , ChartConfig.getDefaultGridWall()
                    , HAlign
                    , Indent
                    , desc.getSortOrder()
                ) ;
            }
            else if (styleKind.isTurquoise())
            {
                newDesc = ChartDesc.create
                (
                    desc.getType()
                    , createTitleStyle(Title)
                    , Width
                    , Height
                    , Base
                    , BaseChanged
                    , createLabelsStyle(Labels)
                    , LabelsFormat
                    , setAlpha(Series, true)
                    , createBackgroundStyle()
                    , createDataAreaStyle()
                    , createLegendStyle()
                    , createAxesStyle(Xlabel, Ylabel)
                    , ValueRange
                    , Autoscale
                    , desc.getIs3D()
                    , Limit
                    , true
                    , ChartConfig.getDefaultGridWall()
                    , ChartConfig.getDefaultGridWall()
                    , HAlign
                    , Indent
                    , desc.getSortOrder()
                ) ;
            }
            else if (styleKind.isForPrinting())
            {
                // Takes the prebuilt WHITE_FILL_WITH_LINE as its background instead of calling a
                // builder, and turns the alpha flag off on every series fill.
                newDesc = ChartDesc.create
                (
                    desc.getType()
                    , createTitleForPrinting(Title)
                    , Width
                    , Height
                    , Base
                    , BaseChanged
                    , createLabelsForPrinting(Labels)
                    , LabelsFormat
                    , setAlpha(Series, false)
                    , WHITE_FILL_WITH_LINE
                    , createDataAreaForPrinting()
                    , createLegendForPrinting()
                    , createAxesForPrinting(Xlabel, Ylabel)
                    , ValueRange
                    , Autoscale
                    , desc.getIs3D()
                    , Limit
                    , true
                    , ChartConfig.getDefaultGridWall()
                    , ChartConfig.getDefaultGridWall()
                    , HAlign
                    , Indent
                    , desc.getSortOrder()
                ) ;
            }
            else
            {
                // The exception from Err.errM is thrown, so newDesc is assigned on every path that
                // reaches the return.
                throw Err.errM(styleKind);
            }
            return newDesc;
        }

        /// <summary>
        /// Sets the given alpha flag on the fill style of each series. The fill style, the serie
        /// and the series collection are each updated through methods that return the updated
        /// value, and each result is reassigned; index i is replaced by put before the loop moves
        /// on. An empty collection skips the loop and is returned as received.
        /// </summary>
        private static Series setAlpha(Series series, Boolean isAlpha)
        {
            for (int i = 0; i < series.size(); i++)
            {
                Serie serie = series.get(i);
                RSSerieStyle fillStyle = serie.getFillColor();
                fillStyle = fillStyle.setIsAlpha(isAlpha);
                serie = serie.setFillColor(fillStyle);
                series = series.put(i, serie);
            }
            Series newSeries = series;
            return newSeries;
        }


    }
}
