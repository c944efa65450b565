/*
 * Converts chart settings between the stored report-schema form (ChartDesc, RSChartBackground,
 * RSChartRange, line styles) and the dialog input models, and builds the draw commands for the
 * dialog's background, gradient and image previews. Loading goes through
 * createChartInputsFromDesc, which fans out to the title, background, serie, grid-wall and length
 * helpers; saving goes back through tryGetChartBackground, createRSRange and
 * getStyleLineDifference. Preview drawing starts at tryGenerateDrawCmds or
 * tryGenerateDrawImageCmds, which size a rectangle from a Dim and add fill, image and border
 * commands. No mutable state is shared; an empty colour string stands for transparent or unset in
 * both directions, and white is substituted wherever a drawable colour is required.
 */
namespace elmevio.ui.appLogic.mgrs {
using Color = elmevio.reportschema.@base.Color;
using Length = elmevio.reportschema.@base.Length;
using RSBorderLine = elmevio.reportschema.@base.RSBorderLine;
using LengthHelper = elmevio.reportschema.@base.LengthHelper;
using LineStyle = elmevio.reportschema.@base.LineStyle;
using RSImage = elmevio.reportschema.@base.RSImage;
using RSStyleBorderLine = elmevio.reportschema.document.RSStyleBorderLine;
using Serie = elmevio.reportschema.document.Serie;
using ChartDesc = elmevio.reportschema.document.ChartDesc;
using RSChartRangeValue = elmevio.reportschema.document.RSChartRangeValue;
using RSChartBackground = elmevio.reportschema.document.RSChartBackground;
using RSChartAxe = elmevio.reportschema.document.RSChartAxe;
using RSChartGridWall = elmevio.reportschema.document.RSChartGridWall;
using RSChartWallColor = elmevio.reportschema.document.RSChartWallColor;
using RSChartImage = elmevio.reportschema.document.RSChartImage;
using RSChartRange = elmevio.reportschema.document.RSChartRange;
using RSChartSerieColor = elmevio.reportschema.document.RSChartSerieColor;
using RSSerieStyle = elmevio.reportschema.document.RSSerieStyle;
using Gradient = elmevio.reportschema.document.Gradient;
using Dim = elmevio.ui.framework.types.Dim;
using Dictionary = elmevio.ui.lang.Dictionary;
using DoubleInput = elmevio.ui.appLogic.dialog.types.DoubleInput;
using DoubleInputBody = elmevio.ui.appLogic.dialog.types.DoubleInputBody;
using StringInput = elmevio.ui.appLogic.dialog.types.StringInput;
using InputHelper = elmevio.ui.appLogic.dialog.InputHelper;
using ColorHelper = elmevio.ui.appLogic.helpers.ColorHelper;
using LengthInterpreter = elmevio.ui.appLogic.helpers.LengthInterpreter;
using InputChartBackgroundKind = elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind;
using ChartInputs = elmevio.ui.appLogic.mgrs.types.ChartInputs;
using InputChartRange = elmevio.ui.appLogic.mgrs.types.InputChartRange;
using InputChartValueRange = elmevio.ui.appLogic.mgrs.types.InputChartValueRange;
using InputChartBackground = elmevio.ui.appLogic.mgrs.types.InputChartBackground;
using InputChartGradient = elmevio.ui.appLogic.mgrs.types.InputChartGradient;
using InputChartFillKind = elmevio.ui.appLogic.mgrs.types.InputChartFillKind;
using ChartAlphaFillInput = elmevio.ui.appLogic.mgrs.types.ChartAlphaFillInput;
using ValueKind = elmevio.ui.appLogic.mgrs.types.ValueKind;
using ChartSerieInputs = elmevio.ui.appLogic.mgrs.types.ChartSerieInputs;
using ChartSerieInputsArray = elmevio.ui.appLogic.mgrs.types.ChartSerieInputsArray;
using ImageFactory = elmevio.ui.elmevioCompLib.@base.ImageFactory;
using FSPath = elmevio.ui.compLib.types.FSPath;
using CompColor = elmevio.ui.compLib.types.Color;
using BdStyle = elmevio.logic.intf.types.BdStyle;
using BorderLine = elmevio.logic.intf.types.BorderLine;
using Rect = elmevio.renderschema.Rect;
using DrawCmds = elmevio.renderschema.DrawCmds;
using DrawCmd = elmevio.renderschema.DrawCmd;
using DrawImage = elmevio.renderschema.DrawImage;
using DrawLine = elmevio.renderschema.DrawLine;
using RenderLineStyle = elmevio.renderschema.LineStyle;
using FillColor = elmevio.renderschema.FillColor;
using DrawBgFillRect = elmevio.renderschema.DrawBgFillRect;

/// <summary>
/// Every conversion and drawing helper here is static; only the clone and string members act on an
/// instance.
/// </summary>
public class ChartDialogHelper {
    /// <summary>
    /// Colour text given to the dialog when a serie has the default colour or a grid wall or axis
    /// is transparent, so the colour field holds a parsable hex value while the accompanying flag
    /// records the real state.
    /// </summary>
    private const string DUMMY_SERIE_COLOR = "#FFFFFF";

    /// <summary>
    /// Preview sizes, given as pixel counts; createDrawRect turns them into logical pixels for the
    /// draw commands.
    /// </summary>
    public static readonly Dim GRADIENT_VIEW_SIZE = Dim.create(440, 125);

    public static readonly Dim BACKGROUND_VIEW_SIZE = Dim.create(130, 125);

    public static readonly Dim IMAGE_VIEW_SIZE = Dim.create(310, 125);

    /// <summary>
    /// Lower-case white, the fallback for empty gradient ends and empty fill colours; string
    /// matches against it are case-sensitive.
    /// </summary>
    private const string WHITE = "#ffffff";

    /// <summary>
    /// Second gradient stop paired with white so a white start still gives a visible fade.
    /// </summary>
    private const string GREY = "#cccccc";

    /// <summary>
    /// Maps a stored background to dialog state, also filling the fields of the kinds that are not
    /// active so switching kind starts from sensible values. A white colour gets a white-to-grey
    /// gradient; any other colour, e.g. "#ff0000", gets ("#ff0000", "#ffffff"). Only the exact
    /// lower-case "#ffffff" selects the grey pair.
    /// </summary>
    public static InputChartBackground getBackgroundInput(RSChartBackground background) {
        InputChartBackground input;
        if (background.isColor()) {
            Color color = background.asColor();
            string inputColor = "";
            // Transparent leaves inputColor empty and drops through to the shared assignment after
            // the chain, which pairs it with a flat white gradient.
            if (color.isTransparent()) {
            }
            else if (color.isColor()) {
                inputColor = color.asColor();
                InputChartGradient gradient;
                if (com.ms.vjsharp.lang.StringImpl.equals(inputColor, WHITE)) {
                    gradient = InputChartGradient.create(WHITE, GREY);
                }
                else {
                    gradient = InputChartGradient.create(inputColor, WHITE);
                }
                input = InputChartBackground.create(inputColor, "", gradient, InputChartFillKind.createColor(), InputChartBackgroundKind.createColor());
                // Early return so the transparent-case assignment below does not overwrite this
                // input.
                return input;
            }
            else {
                // Any Color state other than transparent or colour is rejected.
                throw ocean.common.Err.errM(color);
            }
            input = InputChartBackground.create(inputColor, "", InputChartGradient.create(WHITE, WHITE), InputChartFillKind.createColor(), InputChartBackgroundKind.createColor());
        }
        else if (background.isGradient()) {
            // The first gradient stop also seeds the plain colour field, so switching to the
            // colour kind starts from it.
            Gradient gradient = background.asGradient();
            input = InputChartBackground.create(gradient.getColor1(), "", InputChartGradient.create(gradient.getColor1(), gradient.getColor2()), InputChartFillKind.createMore(), InputChartBackgroundKind.createGradient());
        }
        else if (background.isImage()) {
            // The stored image data is not carried in the input; callers get it separately through
            // tryGetImage(RSChartBackground).
            input = InputChartBackground.create("", "", InputChartGradient.create(WHITE, GREY), InputChartFillKind.createMore(), InputChartBackgroundKind.createImage());
        }
        else {
            throw ocean.common.Err.errM(background);
        }
        return input;
    }

    /// <summary>
    /// Builds the background to store from the dialog input. Three outcomes need care: an empty
    /// colour becomes transparent, empty gradient stops become white, and for the image kind a
    /// blank path returns oldBg unchanged while a path that cannot be loaded returns null.
    /// </summary>
    public static RSChartBackground tryGetChartBackground(InputChartBackground background, RSChartBackground oldBg, ImageFactory iFactory) {
        InputChartBackgroundKind kind = background.getKind();
        RSChartBackground bg;
        if (kind.isColor()) {
            if (com.ms.vjsharp.lang.StringImpl.equals(background.getColor(), "")) {
                bg = RSChartBackground.createColor(Color.createTransparent());
            }
            else {
                bg = RSChartBackground.createColor(Color.createColor(background.getColor()));
            }
        }
        else if (kind.isGradient()) {
            InputChartGradient gradient = background.getGradient();
            string color1 = gradient.getColor1();
            string color2 = gradient.getColor2();
            if (com.ms.vjsharp.lang.StringImpl.equals(color1, "")) {
                color1 = WHITE;
            }
            if (com.ms.vjsharp.lang.StringImpl.equals(color2, "")) {
                color2 = WHITE;
            }
            bg = RSChartBackground.createGradient(Gradient.create(color1, color2));
        }
        else if (kind.isImage()) {
            string image = background.getImage();
            // Trimming makes a whitespace-only path count as blank.
            image = com.ms.vjsharp.lang.StringImpl.trim(image);
            if (com.ms.vjsharp.lang.StringImpl.equals(image, "")) {
                // Keeps whatever background was stored before, which need not itself be an image.
                bg = oldBg;
            }
            else {
                RSImage img = iFactory.tryCreateImage(FSPath.create(image));
                if (img != null) {
                    bg = RSChartBackground.createImage(RSChartImage.create(img.getWidth(), img.getHeigth(), img.getData()));
                }
                else {
                    // Null tells the caller the load failed, which is distinct from the blank-path
                    // case above.
                    bg = null;
                }
            }
        }
        else {
            throw ocean.common.Err.errM(background);
        }
        return bg;
    }

    /// <summary>
    /// Same trim-and-load steps as the image branch of tryGetChartBackground, but with no fallback:
    /// null for a blank path or for a failed load.
    /// </summary>
    private static RSChartImage tryGetImage(string img, ImageFactory iFactory) {
        string image = com.ms.vjsharp.lang.StringImpl.trim(img);
        RSChartImage result;
        if (com.ms.vjsharp.lang.StringImpl.equals(image, "")) {
            result = null;
        }
        else {
            RSImage chartImage = iFactory.tryCreateImage(FSPath.create(image));
            if (chartImage == null) {
                result = null;
            }
            else {
                result = RSChartImage.create(chartImage.getWidth(), chartImage.getHeigth(), chartImage.getData());
            }
        }
        return result;
    }

    /// <summary>
    /// Fills every dialog field from the stored chart; stored texts are wrapped as valid inputs,
    /// while the base reference may come back invalid. Width, height and indent are printed with
    /// the locale decimal character. The argument order must match ChartInputs.create exactly,
    /// since many neighbouring parameters share a type.
    /// </summary>
    public static ChartInputs createChartInputsFromDesc(ChartDesc desc, Dictionary dictionary) {
        // Only the first character of the dictionary's decimal point string is used, and charAt
        // needs that string to be non-empty.
        char localeDecimalChar = com.ms.vjsharp.lang.StringImpl.charAt((string) dictionary.getDecimalPoint().@get(), 0);
        ChartInputs chartInput = ChartInputs.create(desc.getTitle().getVisible(), StringInput.createValid(getTitleText(desc)), getTitleColor(desc), getBackgroundInput(desc.getBackground().getBackground()), desc.getType(), StringInput.createValid(LengthInterpreter.print(desc.getWidth(), localeDecimalChar)), StringInput.createValid(LengthInterpreter.print(desc.getHeight(), localeDecimalChar)), getBaseRefInput(desc.getBase()), desc.getBaseChanged(), desc.getBase(), StringInput.createValid(desc.getLabels().getLabels()), desc.getLabels().getLabelsColor(), getSerieInputs(desc), 0, desc.getLegend().getVisible(), desc.getAxes().getX().getVisible(), StringInput.createValid(desc.getAxes().getX().getLabel().getText()), desc.getAxes().getX().getLabelVisible(), StringInput.createValid(desc.getAxes().getY().getLabel().getText()), desc.getAxes().getY().getLabelVisible(), desc.getAutoscale(), desc.getIs3D(), desc.getDataArea().getHGridVisible(), desc.getDataArea().getVGridVisible(), desc.getRotation(), createGridWallInput(desc.getVGridWall()), createGridWallInput(desc.getHGridWall()), StringInput.createValid(LengthInterpreter.print(desc.getIndent(), localeDecimalChar)), desc.getSortOrder());
        return chartInput;
    }

    /// <summary>
    /// An empty base is returned as a semantic-invalid input holding the raw value, so the dialog
    /// can flag it; any non-empty base is valid.
    /// </summary>
    private static StringInput getBaseRefInput(string @base) {
        StringInput baseInput;
        if (com.ms.vjsharp.lang.StringImpl.length(@base) > 0) {
            baseInput = StringInput.createValid(@base);
        }
        else {
            baseInput = StringInput.mkSemInvalid("", @base);
        }
        return baseInput;
    }

    /// <summary>
    /// The first flag, which serie inputs use for the default colour, here marks a transparent
    /// wall; its colour text is then DUMMY_SERIE_COLOR. Line style and alpha pass through
    /// unchanged.
    /// </summary>
    public static ChartAlphaFillInput createGridWallInput(RSChartGridWall wall) {
        RSChartWallColor rsFillColor = wall.getFillColor();
        Color color = rsFillColor.getColor();
        ChartAlphaFillInput input;
        if (color.isTransparent()) {
            input = ChartAlphaFillInput.create(true, DUMMY_SERIE_COLOR, wall.getLineStyle(), rsFillColor.getIsAlpha());
        }
        else if (color.isColor()) {
            input = ChartAlphaFillInput.create(false, color.asColor(), wall.getLineStyle(), rsFillColor.getIsAlpha());
        }
        else {
            throw ocean.common.Err.errM(color);
        }
        return input;
    }

    private static string getTitleText(ChartDesc desc) {
        string titleText = desc.getTitle().getTitle().getText();
        return titleText;
    }

    /// <summary>
    /// Transparent becomes "", which convertColor(string) turns back into a transparent colour.
    /// </summary>
    private static string getTitleColor(ChartDesc desc) {
        Color titleColor = desc.getTitle().getTitle().getFont().getColor();
        string newTitleColor;
        if (titleColor.isTransparent()) {
            newTitleColor = "";
        }
        else if (titleColor.isColor()) {
            newTitleColor = titleColor.asColor();
        }
        else {
            throw ocean.common.Err.errM(titleColor);
        }
        return newTitleColor;
    }

    /// <summary>
    /// Each add result is reassigned, so the array keeps the series in the order of
    /// desc.getSeries(); a chart with no series yields EMPTY.
    /// </summary>
    private static ChartSerieInputsArray getSerieInputs(ChartDesc desc) {
        ChartSerieInputsArray inputs = ChartSerieInputsArray.EMPTY;
        for (int i = 0; i < desc.getSeries().size(); i++) {
            Serie chartSerie = desc.getSeries().@get(i);
            inputs = inputs.@add(getSerieInput(chartSerie));
        }
        ChartSerieInputsArray localInputs = inputs;
        return localInputs;
    }

    /// <summary>
    /// getIsDefaultSerie and getCustomColor split the same two colour cases, so a default colour
    /// gives (true, DUMMY_SERIE_COLOR) and a custom colour gives (false, that colour).
    /// </summary>
    public static ChartSerieInputs getSerieInput(Serie serie) {
        string serieName = getSerieName(serie);
        RSChartSerieColor rsSerieColor = serie.getFillColor().getColor();
        // The expression is turned into text with valueOf and stored as a valid input.
        ChartSerieInputs input = ChartSerieInputs.create(StringInput.createValid(serieName), StringInput.createValid(com.ms.vjsharp.lang.StringImpl.valueOf(serie.getExpr())), ChartAlphaFillInput.create(getIsDefaultSerie(rsSerieColor), getCustomColor(rsSerieColor), serie.getLineStyle(), serie.getFillColor().getIsAlpha()));
        return input;
    }

    /// <summary>
    /// Unlike the Serie overload, a default colour yields an empty colour string here rather than
    /// DUMMY_SERIE_COLOR.
    /// </summary>
    public static ChartAlphaFillInput getSerieInput(RSSerieStyle fillColor, RSBorderLine lineStyle) {
        string serieColor = "";
        bool isDefault = true;
        bool isAlpha = fillColor.getIsAlpha();
        RSChartSerieColor rsSerieColor = fillColor.getColor();
        if (rsSerieColor.isDefault()) {
        }
        else if (rsSerieColor.isCustom()) {
            isDefault = false;
            serieColor = rsSerieColor.asCustom();
        }
        else {
            throw ocean.common.Err.errM(rsSerieColor);
        }
        ChartAlphaFillInput input = ChartAlphaFillInput.create(isDefault, serieColor, lineStyle, isAlpha);
        return input;
    }

    /// <summary>
    /// Reads the axis line colour; transparent is reported as DUMMY_SERIE_COLOR, not as "".
    /// </summary>
    private static string getAxesColor(RSChartAxe axe) {
        Color color = axe.getLineStyle().getColor();
        string cString;
        if (color.isTransparent()) {
            cString = DUMMY_SERIE_COLOR;
        }
        else if (color.isColor()) {
            cString = color.asColor();
        }
        else {
            throw ocean.common.Err.errM(color);
        }
        return cString;
    }

    /// <summary>
    /// Colour text for a serie: the custom value, or DUMMY_SERIE_COLOR for the default colour.
    /// </summary>
    private static string getCustomColor(RSChartSerieColor serieColor) {
        string color;
        if (serieColor.isCustom()) {
            color = serieColor.asCustom();
        }
        else if (serieColor.isDefault()) {
            color = DUMMY_SERIE_COLOR;
        }
        else {
            throw ocean.common.Err.errM(serieColor);
        }
        return color;
    }

    /// <summary>
    /// True only for the default colour; any unknown state throws, as in getCustomColor.
    /// </summary>
    private static bool getIsDefaultSerie(RSChartSerieColor serieColor) {
        bool isDefault;
        if (serieColor.isCustom()) {
            isDefault = false;
        }
        else if (serieColor.isDefault()) {
            isDefault = true;
        }
        else {
            throw ocean.common.Err.errM(serieColor);
        }
        return isDefault;
    }

    private static string getSerieName(Serie chartSerie) {
        string serieName = chartSerie.getName().getText();
        return serieName;
    }

    /// <summary>
    /// Auto is shown as the text "0" with a valid 0, so the field already holds a number if the
    /// user switches to a fixed value. A fixed value such as 2.5 is shown through valueOf as "2.5",
    /// with a dot whatever the locale.
    /// </summary>
    private static InputChartValueRange createInput(RSChartRangeValue range) {
        InputChartValueRange input;
        if (range.isAuto()) {
            input = InputChartValueRange.create(DoubleInput.create("0", DoubleInputBody.createValid(0d)), ValueKind.createAuto());
        }
        else if (range.isValue()) {
            input = InputChartValueRange.create(DoubleInput.create(com.ms.vjsharp.lang.StringImpl.valueOf(range.asValue()), DoubleInputBody.createValid(range.asValue())), ValueKind.createValue());
        }
        else {
            throw ocean.common.Err.errM(range);
        }
        return input;
    }

    /// <summary>
    /// Min, max and unit are converted independently, so each can be auto or fixed on its own.
    /// </summary>
    public static InputChartRange createInput(RSChartRange range) {
        InputChartRange input = InputChartRange.create(createInput(range.getMin()), createInput(range.getMax()), createInput(range.getUnit()));
        return input;
    }

    /// <summary>
    /// Inverse of createInput; each of the three values keeps its own auto or fixed kind.
    /// </summary>
    public static RSChartRange createRSRange(InputChartRange range) {
        RSChartRange rsRange = RSChartRange.create(createRSRangeValue(range.getMin()), createRSRangeValue(range.getMax()), createRSRangeValue(range.getUnit()));
        return rsRange;
    }

    private static RSChartRangeValue createRSRangeValue(InputChartValueRange input) {
        ValueKind kind = input.getKind();
        RSChartRangeValue rangeValue;
        if (kind.isAuto()) {
            rangeValue = RSChartRangeValue.createAuto();
        }
        else if (kind.isValue()) {
            // The number comes from the parsed body of the input through InputHelper, not from its
            // text.
            rangeValue = RSChartRangeValue.createValue(InputHelper.getDouble(input.getValue()));
        }
        else {
            throw ocean.common.Err.errM(kind);
        }
        return rangeValue;
    }

    /// <summary>
    /// Returns only what changed: each of style, thickness and colour that equals the old line is
    /// set to null. For example, a new colour with the same style and thickness gives (null, null,
    /// newColor); an unchanged line gives all three null.
    /// </summary>
    public static RSStyleBorderLine getStyleLineDifference(RSBorderLine oldLine, RSBorderLine newLine) {
        LineStyle newStyle = newLine.getLineStyle();
        if (newStyle.eq(oldLine.getLineStyle())) {
            newStyle = null;
        }
        Length newSize = newLine.getThickness();
        // Thicknesses are compared with LengthHelper.cmp rather than by reference.
        if (LengthHelper.cmp(newSize, oldLine.getThickness()) == 0) {
            newSize = null;
        }
        Color newColor = newLine.getColor();
        if (newColor.eq(oldLine.getColor())) {
            newColor = null;
        }
        RSStyleBorderLine lineStyle = RSStyleBorderLine.create(newStyle, newSize, newColor);
        return lineStyle;
    }

    /// <summary>
    /// Transparent becomes ""; any other colour is printed to text by ColorHelper.
    /// </summary>
    public static string convertColor(CompColor color) {
        string res;
        if (color.isTransparent()) {
            res = "";
        }
        else if (color.isColor()) {
            res = ColorHelper.toString(color.asColor());
        }
        else {
            throw ocean.common.Err.errM(color);
        }
        return res;
    }

    /// <summary>
    /// Gradient stops cannot be empty, so "" becomes white and any other text is returned as is.
    /// </summary>
    public static string convertColorToGradient(string color) {
        string res;
        if (!com.ms.vjsharp.lang.StringImpl.equals(color, "")) {
            res = color;
        }
        else {
            res = WHITE;
        }
        return res;
    }

    /// <summary>
    /// Same mapping as the CompColor overload, but the schema colour already holds its text.
    /// </summary>
    public static string convertColor(Color color) {
        string res;
        if (color.isTransparent()) {
            res = "";
        }
        else if (color.isColor()) {
            res = color.asColor();
        }
        else {
            throw ocean.common.Err.errM(color);
        }
        return res;
    }

    /// <summary>
    /// Inverse of the converters above: "" becomes transparent and anything else is parsed by
    /// ColorHelper.
    /// </summary>
    public static CompColor convertColor(string color) {
        CompColor res;
        if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(color, "")) {
            res = CompColor.createTransparent();
        }
        else {
            res = ColorHelper.toColor(color);
        }
        return res;
    }

    /// <summary>
    /// The Dim width and height are taken as pixel lengths and converted to logical pixels; the
    /// rectangle always starts at 0,0.
    /// </summary>
    private static Rect createDrawRect(Dim dim) {
        long width = LengthHelper.calcLogPx(LengthHelper.createPx(dim.getW()));
        long height = LengthHelper.calcLogPx(LengthHelper.createPx(dim.getH()));
        Rect rect = Rect.create(0L, 0L, width, height);
        return rect;
    }

    /// <summary>
    /// Adds four separate edge lines (top, right, left, bottom), each spanning the full width or
    /// height, so corners overlap. Nothing is added when the style is none or the colour is
    /// transparent, and the incoming list is then returned unchanged.
    /// </summary>
    private static DrawCmds generateDrawLineCmds(DrawCmds drawCmds, RSBorderLine ls, Rect rect) {
        string colorString = tryConvertColor(ls.getColor());
        RenderLineStyle lineStyle = tryConvert(ls.getLineStyle());
        if (lineStyle != null && colorString != null) {
            // Despite its name, isRound holds the line thickness in logical pixels and is used as
            // the drawn width.
            long isRound = LengthHelper.calcLogPx(ls.getThickness());
            long roundValue = isRound / 2;
            // Edges are moved inward by half the thickness minus one. For a thickness of 10 the
            // offset is 4, so the top edge is at y+4 and the right edge at x+w-4; for a thickness
            // of 1 the offset is -1, which puts each edge one unit outward.
            roundValue--;
            DrawCmd cmd = createDrawLineCmd(rect.getX(), rect.getY() + roundValue, rect.getX() + rect.getW(), rect.getY() + roundValue, isRound, lineStyle, colorString);
            drawCmds = drawCmds.@add(cmd);
            cmd = createDrawLineCmd(rect.getX() + rect.getW() - roundValue, rect.getY(), rect.getX() + rect.getW() - roundValue, rect.getY() + rect.getH(), isRound, lineStyle, colorString);
            drawCmds = drawCmds.@add(cmd);
            cmd = createDrawLineCmd(rect.getX() + roundValue, rect.getY(), rect.getX() + roundValue, rect.getY() + rect.getH(), isRound, lineStyle, colorString);
            drawCmds = drawCmds.@add(cmd);
            cmd = createDrawLineCmd(rect.getX(), rect.getY() + rect.getH() - roundValue, rect.getX() + rect.getW(), rect.getY() + rect.getH() - roundValue, isRound, lineStyle, colorString);
            drawCmds = drawCmds.@add(cmd);
        }
        DrawCmds localDrawCmds = drawCmds;
        return localDrawCmds;
    }

    /// <summary>
    /// DrawLine.create takes the style before the thickness, the reverse of this method's parameter
    /// order.
    /// </summary>
    private static DrawCmd createDrawLineCmd(long x1, long y1, long x2, long y2, long thickness, RenderLineStyle lineStyle, string color) {
        DrawLine line = DrawLine.create(x1, y1, x2, y2, lineStyle, thickness, color);
        DrawCmd cmd = DrawCmd.createLine(line);
        return cmd;
    }

    /// <summary>
    /// Null for transparent, which generateDrawLineCmds uses to skip the border entirely.
    /// </summary>
    private static string tryConvertColor(Color color) {
        string result;
        if (color.isTransparent()) {
            result = null;
        }
        else if (color.isColor()) {
            result = color.asColor();
        }
        else {
            throw ocean.common.Err.errM(color);
        }
        return result;
    }

    /// <summary>
    /// Maps each schema line style to its render style; none gives null, which also suppresses the
    /// border.
    /// </summary>
    private static RenderLineStyle tryConvert(LineStyle ls) {
        RenderLineStyle result;
        if (ls.isNone()) {
            result = null;
        }
        else if (ls.isSolid()) {
            result = RenderLineStyle.createSolid();
        }
        else if (ls.isDotted()) {
            result = RenderLineStyle.createDotted();
        }
        else if (ls.isDashed()) {
            result = RenderLineStyle.createDashed();
        }
        else if (ls.isDotdash()) {
            result = RenderLineStyle.createDotdash();
        }
        else {
            throw ocean.common.Err.errM(ls);
        }
        return result;
    }

    /// <summary>
    /// Empty stops become white, as in tryGetChartBackground; the gradient is laid across rectangle
    /// r.
    /// </summary>
    private static elmevio.renderschema.Gradient getGradient(InputChartGradient input, Rect r) {
        string color1 = input.getColor1();
        string color2 = input.getColor2();
        if (com.ms.vjsharp.lang.StringImpl.equals(color1, "")) {
            color1 = WHITE;
        }
        if (com.ms.vjsharp.lang.StringImpl.equals(color2, "")) {
            color2 = WHITE;
        }
        elmevio.renderschema.Gradient gradient = elmevio.renderschema.Gradient.create(color1, color2, r);
        return gradient;
    }

    /// <summary>
    /// Builds the preview: a single background command first, then the border lines, so the border
    /// is painted over the fill. lsOrNull may be null for no border. The result is null only for
    /// the image kind when neither the typed path nor imageOrNull gives an image.
    /// </summary>
    public static DrawCmds tryGenerateDrawCmds(InputChartBackground input, RSBorderLine lsOrNull, Dim size, ImageFactory iFactory, RSChartImage imageOrNull) {
        Rect rect = createDrawRect(size);
        DrawCmds drawCmds = DrawCmds.EMPTY;
        InputChartBackgroundKind kind = input.getKind();
        DrawCmd command;
        if (kind.isColor()) {
            command = createDrawBgRect(input.getColor(), rect);
        }
        else if (kind.isGradient()) {
            command = createGradientRect(input.getGradient(), rect);
        }
        else if (kind.isImage()) {
            command = tryCreateImageRect(input.getImage(), rect, iFactory, imageOrNull);
            if (command == null) {
                // Returns null instead of a list without a background.
                return null;
            }
        }
        else {
            throw ocean.common.Err.errM(kind);
        }
        drawCmds = drawCmds.@add(command);
        if (lsOrNull != null) {
            drawCmds = generateDrawLineCmds(drawCmds, lsOrNull, rect);
        }
        return drawCmds;
    }

    /// <summary>
    /// An image freshly loaded from the typed path takes precedence; otherwise the given
    /// imageOrNull, such as one from tryGetImage(RSChartBackground), is drawn; null if there is
    /// neither.
    /// </summary>
    private static DrawCmd tryCreateImageRect(string imageInput, Rect rect, ImageFactory iFactory, RSChartImage imageOrNull) {
        RSChartImage image = tryGetImage(imageInput, iFactory);
        DrawCmd result;
        if (image == null) {
            if (imageOrNull != null) {
                result = drawImage(rect, imageOrNull);
            }
            else {
                result = null;
            }
        }
        else {
            result = drawImage(rect, image);
        }
        return result;
    }

    /// <summary>
    /// The gradient fill covers the whole preview rectangle.
    /// </summary>
    private static DrawCmd createGradientRect(InputChartGradient gradient, Rect rect) {
        FillColor fillColor = FillColor.createGradient(getGradient(gradient, rect));
        DrawBgFillRect background = DrawBgFillRect.create(rect, fillColor);
        DrawCmd cmdFinal = DrawCmd.createBgFillRect(background);
        return cmdFinal;
    }

    /// <summary>
    /// An empty, meaning transparent, colour is previewed as white.
    /// </summary>
    private static DrawCmd createDrawBgRect(string color, Rect rect) {
        FillColor fillColor;
        if (!com.ms.vjsharp.lang.StringImpl.equals(color, "")) {
            fillColor = FillColor.createColor(color);
        }
        else {
            fillColor = FillColor.createColor(WHITE);
        }
        DrawBgFillRect background = DrawBgFillRect.create(rect, fillColor);
        DrawCmd cmdFinal = DrawCmd.createBgFillRect(background);
        return cmdFinal;
    }

    /// <summary>
    /// Extracts the stored image so it can serve as the fallback for tryCreateImageRect; colour and
    /// gradient backgrounds give null.
    /// </summary>
    public static RSChartImage tryGetImage(RSChartBackground bg) {
        RSChartImage imageOrNull;
        if (bg.isColor() || bg.isGradient()) {
            imageOrNull = null;
        }
        else if (bg.isImage()) {
            imageOrNull = bg.asImage();
        }
        else {
            throw ocean.common.Err.errM(bg);
        }
        return imageOrNull;
    }

    /// <summary>
    /// Loads the image named by the dialog input's path; null for a blank path or a failed load.
    /// </summary>
    public static RSChartImage tryGetImage(InputChartBackground input, ImageFactory iFactory) {
        RSChartImage chartImage = tryGetImage(input.getImage(), iFactory);
        return chartImage;
    }

    /// <summary>
    /// Both the image's own size and the target rectangle size are passed in height-then-width
    /// order, matching DrawImage.create's parameters.
    /// </summary>
    private static DrawCmd drawImage(Rect rect, RSChartImage image) {
        long x = rect.getX();
        long y = rect.getY();
        long width = rect.getW();
        long height = rect.getH();
        DrawCmd cmd = DrawCmd.createImage(DrawImage.create(x, y, image.getHeigth(), image.getWidth(), height, width, image.getData()));
        return cmd;
    }

    /// <summary>
    /// Null when there is no image; otherwise a list with one image command sized to the preview.
    /// </summary>
    public static DrawCmds tryGenerateDrawImageCmds(Dim size, RSChartImage imageOrNull) {
        DrawCmds drawCmds = DrawCmds.EMPTY;
        DrawCmds result;
        if (imageOrNull != null) {
            Rect rect = createDrawRect(size);
            drawCmds = drawCmds.@add(drawImage(rect, imageOrNull));
            result = drawCmds;
        }
        else {
            result = null;
        }
        return result;
    }

    /// <summary>
    /// Uses the same case split as tryGetImage(RSChartBackground): true only for an image
    /// background.
    /// </summary>
    public static bool isImageSelected(RSChartBackground bg) {
        bool result;
        if (bg.isColor() || bg.isGradient()) {
            result = false;
        }
        else if (bg.isImage()) {
            result = true;
        }
        else {
            throw ocean.common.Err.errM(bg);
        }
        return result;
    }

    /// <summary>
    /// A style of none is turned into a solid transparent line, so the description always carries a
    /// drawable style while nothing visible is drawn. Only the seventh BdStyle argument, the border
    /// line, is set; the other six are null.
    /// </summary>
    public static BdStyle createLineDesc(RSBorderLine ls) {
        LineStyle lineStyle = ls.getLineStyle();
        Color color = ls.getColor();
        if (lineStyle.eq(LineStyle.createNone())) {
            lineStyle = LineStyle.createSolid();
            color = Color.createTransparent();
        }
        BorderLine bl = BorderLine.create(lineStyle, ls.getThickness(), color);
        BdStyle desc = BdStyle.create(null, null, null, null, null, null, bl);
        return desc;
    }

    /// <summary>
    /// A single white fill command covering the given size, with no border.
    /// </summary>
    public static DrawCmds getNoFill(Dim size) {
        Rect rect = createDrawRect(size);
        DrawCmds drawCmds = DrawCmds.EMPTY;
        drawCmds = drawCmds.@add(createDrawBgRect(WHITE, rect));
        DrawCmds result = drawCmds;
        return result;
    }

    /// <summary>
    /// Calls ObjectImpl.clone on this and discards its result, then returns the shallow copy made
    /// by base.MemberwiseClone.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        object res = base.MemberwiseClone();
        return res;
    }

    /// <summary>
    /// Text comes from ObjectImpl.jloToString rather than the default .NET form.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227073)]
    public override string ToString() {
        string res = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        return res;
    }
}
}
