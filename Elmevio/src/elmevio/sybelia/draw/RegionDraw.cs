/*
 * Turns the laid-out region tree of one page (optional header, optional footer and the main
 * content) into render draw commands. drawPage runs three passes in a fixed order: backgrounds,
 * then tokens and images, then borders, signs and charts. Each pass draws header and footer first
 * and content last, and before each part it recomputes, from the display mode, whether that part
 * is drawn inactive and whether special signs and fake borders are shown. Many commands are held
 * in accDrawCmds and flushed to the DrawingAccumulator by addAcumulate at the end of the pass, so
 * they come after the commands DrawUtils received directly during that pass. Border geometry uses
 * half thicknesses of each line and of its neighbours to shift and trim segments where lines meet.
 */
using System;
using elmevio.renderschema;

using Err = ocean.common.Err;

using RDOM = elmevio.sybelia.rdom.intf.RDOM;

using TokenPtr = elmevio.sybelia.sybelia_doc.TokenPtr;
using TokenHTabPtr = elmevio.sybelia.sybelia_doc.TokenHTabPtr;
using TokenImagePtr = elmevio.sybelia.sybelia_doc.TokenImagePtr;
using LToken = elmevio.sybelia.sybelia_doc.LToken;
using LText = elmevio.sybelia.sybelia_doc.LText;

using RSFont = elmevio.reportschema.document.RSFont;
using RSCell = elmevio.reportschema.document.RSCell;
using RSGridHeader = elmevio.reportschema.document.RSGridHeader;
using RSGridPageHeader = elmevio.reportschema.document.RSGridPageHeader;
using RSTable = elmevio.reportschema.document.RSTable;
using RSParBorder = elmevio.reportschema.document.RSParBorder;
using RSBorderLinesArray = elmevio.reportschema.document.RSBorderLinesArray;

using RSGridBorder = elmevio.reportschema.document.RSGridBorder;
using RSIterEdge = elmevio.reportschema.selAndPtrs.RSIterEdge;

using RSBorderLines = elmevio.reportschema.document.RSBorderLines;
using RSGrid = elmevio.reportschema.document.RSGrid;

using Color = elmevio.reportschema.@base.Color;
using BaseLineStyle = elmevio.reportschema.@base.LineStyle;
using RSBorderLine = elmevio.reportschema.@base.RSBorderLine;
using LengthHelper = elmevio.reportschema.@base.LengthHelper;

using DrawUtils = elmevio.sybelia.draw_utils.DrawUtils;
using DisplayMode = elmevio.sybelia.impltypes.DisplayMode;

using TCellRgn = elmevio.sybelia.sybelia_doc.TCellRgn;
using GCellRgn = elmevio.sybelia.sybelia_doc.GCellRgn;
using ContentRgn = elmevio.sybelia.sybelia_doc.ContentRgn;
using IterElemRgn = elmevio.sybelia.sybelia_doc.IterElemRgn;
using GridColSigns = elmevio.sybelia.sybelia_doc.GridColSigns;
using GridColSign = elmevio.sybelia.sybelia_doc.GridColSign;
using Rect = elmevio.sybelia.sybelia_doc.Rect;

using DelimitingSign = elmevio.sybelia.sybelia_doc.DelimitingSign;
using WeightText = elmevio.sybelia.sybelia_doc.WeightText;
using WeightTextHelper = elmevio.sybelia.common.WeightTextHelper;

using Region = elmevio.sybelia.ldom.intf.Region;
using RegionVariant = elmevio.sybelia.ldom.intf.LDOM.RegionVariant;

using LTokenObj = elmevio.sybelia.ldom.intf.LDOM.LTokenObj;
using GridRegion = elmevio.sybelia.ldom.intf.LDOM.GridRegion;
using TableRegion = elmevio.sybelia.ldom.intf.LDOM.TableRegion;
using IterRegion = elmevio.sybelia.ldom.intf.LDOM.IterRegion;
using TCellRegion = elmevio.sybelia.ldom.intf.LDOM.TCellRegion;
using GCellRegion = elmevio.sybelia.ldom.intf.LDOM.GCellRegion;
using PageBrRegion = elmevio.sybelia.ldom.intf.LDOM.PageBrRegion;
using ChartRegion = elmevio.sybelia.ldom.intf.LDOM.ChartRegion;
using IterElemRegion = elmevio.sybelia.ldom.intf.LDOM.IterElemRegion;
using LPageObj = elmevio.sybelia.ldom.intf.LDOM.LPageObj;
using ParRegion = elmevio.sybelia.ldom.intf.LDOM.ParRegion;
using ContentRegion = elmevio.sybelia.ldom.intf.LDOM.ContentRegion;

using ChartDraw = elmevio.sybelia.chart.draw.VChartDraw;
using SybeliaErr = elmevio.sybelia.common.SybeliaErr;
using DrawingAccumulator = elmevio.sybelia.draw_utils.DrawingAccumulator;
using DrawParams = elmevio.sybelia.impltypes.DrawParams;

namespace elmevio.sybelia.draw {
public class RegionDraw {
    private const bool DEBUG_REGIONS = false;
	/// <summary>
	/// Replaces every colour passed through color() while utils is in inactive mode, so greyed-out
	/// parts keep their geometry but lose their border colours.
	/// </summary>
	private const String INACTIVE_FG_COLOR = "#AAAAAA";
	/// <summary>
	/// Colour of the dotted fake borders that drawLine(x1, y1, x2, y2) emits for border sides whose
	/// style is none.
	/// </summary>
	private const String LINE_COLOR = "#c0c0c0";

	/// <summary>
	/// One tenth of a point in logical pixels. It is the stroke width of fake borders, half of it
	/// is the downward offset moveElem applies to backgrounds and images, and half of it stands in
	/// for the half thickness of style-none borders in drawHorizLine and drawVertLine.
	/// </summary>
	private static readonly long LINE_THICKNESS = LengthHelper.calcLogPx(LengthHelper.createPt(0.1d));
    private static readonly LineStyle LINE_STYLE = LineStyle.createDotted();

	/// <summary>
	/// Style, thickness and colour of the frame drawn around the header and footer areas;
	/// drawHeadersSurrounder draws it only in header/footer display mode.
	/// </summary>
	private static readonly LineStyle HEADRES_SURROUNDER_LINE = LineStyle.createSolid();
    private static readonly long HEADRES_SURROUNDER_THICKNESS = LengthHelper.calcLogPx(LengthHelper.createPt(1d));
    private static readonly Color HEADRES_SURROUNDER_COLOR = Color.createColor("#ff0000");

    /// <summary>
    /// Receives the commands that are drawn at once and holds the inactive flag that color(),
    /// drawRegion, drawLines and drawToken read and restore.
    /// </summary>
    private DrawUtils utils;
	/// <summary>
	/// Commands held back until addAcumulate; each pass starts and ends with this collection empty.
	/// </summary>
	private DrawCmds accDrawCmds;
    private readonly DrawParams initParams;
    /// <summary>
    /// Parameters for the part now being drawn, replaced before header/footer and again before
    /// content in every pass.
    /// </summary>
    private DrawParams @params;

    private RegionDraw(DrawParams initParams, DrawingAccumulator acc) {
        this.initParams = this.@params = initParams;
        this.utils = new DrawUtils(acc, this.@params.getShowSpecialSigns());
		this.accDrawCmds = DrawCmds.EMPTY;
    }

    /// <summary>
    /// Runs the three passes on one fresh accumulator, so backgrounds come first, tokens after them
    /// and borders last in the returned commands. Each pass flushes its own deferred commands
    /// before the next starts.
    /// </summary>
    public static DrawCmds drawPage(LPageObj pageObj, DrawParams @params) {
        DrawingAccumulator acc = new DrawingAccumulator();
        RegionDraw draw = new RegionDraw(@params, acc);

        draw.doDrawBackgrounds(pageObj);
        draw.doDrawPageNoBg(pageObj);
        draw.doDrawPageBorders(pageObj);

        // dispose hands back everything collected by the accumulator, including the flushed
        // deferred commands.
        DrawCmds result = acc.dispose();
        return result;
    }

    /// <summary>
    /// Builds its own parameters from the mode with both flags false, so only the mode matters to
    /// the caller. Unlike drawPage, the caller owns acc and must collect its commands.
    /// </summary>
    public static void drawBackgrounds(LPageObj pageObj, DisplayMode mode, DrawingAccumulator acc) {
        DrawParams @params = DrawParams.create(false, false, mode);
        RegionDraw draw = new RegionDraw(@params, acc);
        draw.doDrawBackgrounds(pageObj);
    }

    /// <summary>
    /// Runs only the token pass with the caller's parameters and accumulator; the flush at the end
    /// of the pass writes the deferred commands into acc.
    /// </summary>
    public static void drawPageNoBg(LPageObj pageObj, DrawParams @params, DrawingAccumulator acc) {
        RegionDraw draw = new RegionDraw(@params, acc);
        draw.doDrawPageNoBg(pageObj);
    }

    /// <summary>
    /// Runs only the border pass; like drawPageNoBg it leaves collecting the commands to the owner
    /// of acc.
    /// </summary>
    public static void drawPageBorders(LPageObj pageObj, DrawParams @params, DrawingAccumulator acc) {
        RegionDraw draw = new RegionDraw(@params, acc);
        draw.doDrawPageBorders(pageObj);
    }

    /// <summary>
    /// In header/footer mode frames the header and the footer. The header frame reaches down to the
    /// top of the content, not just the header's own height. Main-content and document modes draw
    /// nothing, and any other mode raises Err.errM.
    /// </summary>
    private void drawHeadersSurrounder(LPageObj pageObj) {
        DisplayMode mode = this.@params.getMode();
        if (mode.isHeaderFooter()) {
            ContentRgn content = pageObj.getContent().getRgn();

            ContentRegion headerOrNull = pageObj.tryGetHeader();
            if (headerOrNull != null) {
                ContentRgn header = headerOrNull.getRgn();
                // Height is content top minus header top: with the header at y 0 and the content
                // at y 500 the frame is 500 high, whatever the header's own height.
                this.drawSurrounder(header.getX(), header.getY(), header.getW(), content.getY() - header.getY());
            }

            ContentRegion footerOrNull = pageObj.tryGetFooter();
            if (footerOrNull != null) {
                ContentRgn footer = footerOrNull.getRgn();
                this.drawSurrounder(footer.getX(), footer.getY(), footer.getW(), footer.getH());
            }

        } else if (mode.isMainContent() || mode.isDocument()) {
            // nothing
        } else {
            throw Err.errM(mode);
        }
    }

    /// <summary>
    /// Background pass. Backgrounds are deferred through drawColorBgRect, so they all reach utils
    /// together at the flush at the end.
    /// </summary>
    private void doDrawBackgrounds(LPageObj pageObj) {

        // The inactive flag is set before updateShowSpecialSigns because shouldDrawInactive reads
        // the mode from the current @params.
        utils.setDrawInactive(this.shouldDrawInactive(true));
        this.@params = this.updateShowSpecialSigns(true);

        this.drawBackgrounds(pageObj.tryGetHeader());
        this.drawBackgrounds(pageObj.tryGetFooter());

        // The frame goes straight to utils through drawRect, ahead of every deferred background of
        // this pass, while the header/footer inactive setting is still in effect.
        this.drawHeadersSurrounder(pageObj);

        utils.setDrawInactive(this.shouldDrawInactive(false));
        this.@params = this.updateShowSpecialSigns(false);

        // Content is drawn last, after the inactive flag and the special-sign settings have been
        // switched to those for content.
        this.drawBackgrounds(pageObj.getContent());

        // Flushes the backgrounds collected for header, footer and content.
        this.addAcumulate();
    }

    /// <summary>
    /// Takes position and size separately so callers can pass a height that differs from the
    /// region's own.
    /// </summary>
    private void drawSurrounder(long x1, long y1, long w, long h) {
        utils.drawRect(this.conv(Rect.create(x1, y1, w, h)),
            HEADRES_SURROUNDER_LINE, HEADRES_SURROUNDER_THICKNESS, HEADRES_SURROUNDER_COLOR);
    }

    /// <summary>
    /// Token pass: walks the header and footer trees, then the content tree, drawing text, tab,
    /// image and sign tokens, with each part's own inactive and special-sign settings.
    /// </summary>
    private void doDrawPageNoBg(LPageObj pageObj) {

        utils.setDrawInactive(this.shouldDrawInactive(true));
        this.@params = this.updateShowSpecialSigns(true);

        this.drawRegion(pageObj.tryGetHeader(), false);
        this.drawRegion(pageObj.tryGetFooter(), false);

        utils.setDrawInactive(this.shouldDrawInactive(false));
        this.@params = this.updateShowSpecialSigns(false);

        this.drawRegion(pageObj.getContent(), false);

        this.addAcumulate();
    }

    /// <summary>
    /// Border pass: paragraph, table and grid borders, iteration lines, delimiting signs and
    /// charts, again header and footer before content.
    /// </summary>
    private void doDrawPageBorders(LPageObj pageObj) {

        utils.setDrawInactive(this.shouldDrawInactive(true));
        this.@params = this.updateShowSpecialSigns(true);

        this.drawLines(pageObj.tryGetHeader(), false);
        this.drawLines(pageObj.tryGetFooter(), false);

        utils.setDrawInactive(this.shouldDrawInactive(false));
        this.@params = this.updateShowSpecialSigns(false);

        this.drawLines(pageObj.getContent(), false);

        this.addAcumulate();
    }

    /// <summary>
    /// Sends the deferred commands to utils in the order they were added.
    /// </summary>
    private void addAcumulate() {
        DrawCmds accDrawCmd = accDrawCmds;
         
        for (int i = 0; i < accDrawCmd.size(); i++)
            utils.drawCmd(accDrawCmd.get(i));
        
        // Reset so that the next pass does not send these commands a second time.
        this.accDrawCmds = DrawCmds.EMPTY;
    }

    /// <summary>
    /// Decides whether the part about to be drawn is greyed out. In header/footer mode the content
    /// is inactive. In main-content mode the header and footer are inactive. In document mode
    /// nothing is. Any other mode raises Err.errM.
    /// </summary>
    private bool shouldDrawInactive(bool drawingHeaderFooter) {
        bool notDrawingHeaderFooter = true;
        DisplayMode mode = this.@params.getMode();
        // XOR with true negates the flag: in header/footer mode, true for header/footer gives
        // false and false for content gives true.
        return mode.isHeaderFooter() ? drawingHeaderFooter ^ notDrawingHeaderFooter :
               mode.isMainContent() ? drawingHeaderFooter :
               mode.isDocument() ? false :
               throw Err.errM(mode);
    }

    /// <summary>
    /// Turns off special signs and fake borders for the part not being edited: the content in
    /// header/footer mode, and the header and footer in main-content mode. Document mode keeps the
    /// initial settings; any other mode raises Err.errM.
    /// </summary>
    private DrawParams updateShowSpecialSigns(bool drawingHeaderFooter) {
        DisplayMode mode = this.initParams.getMode();

        // Always starts from initParams, so switching between header/footer and content never
        // stacks earlier changes.
        DrawParams result = this.initParams;

        if (mode.isHeaderFooter()) {
            if (!drawingHeaderFooter) {
                result = result.setShowSpecialSigns(false);
                result = result.setShowFakeBorders(false);
            }
        } else if (mode.isMainContent()) {
            if (drawingHeaderFooter) {
                result = result.setShowSpecialSigns(false);
                result = result.setShowFakeBorders(false);
            }

        } else if (mode.isDocument()) {
            // nothing
        } else {
            throw Err.errM(mode);
        }
        return result;
    }

    /// <summary>
    /// Sends a command to utils at once, bypassing the deferred list; such commands come before any
    /// deferred command of the same pass.
    /// </summary>
    private void drawCmd(DrawCmd drawCmd) {
        this.utils.drawCmd(drawCmd);
    }

    /// <summary>
    /// DrawCmds.add returns the collection to keep, which is stored back into the field.
    /// </summary>
    private void acumulateDrawCmd(DrawCmd drawCmd) {
        this.accDrawCmds = this.accDrawCmds.add(drawCmd);
    }

    /// <summary>
    /// Walks the region tree depth-first and defers a background rectangle for each coloured token,
    /// table cell and grid cell. A null region, such as a missing header or footer, is skipped.
    /// </summary>
    private void drawBackgrounds(Region regionOrNull) {
        if (regionOrNull == null)
            return;

        RegionVariant variant = regionOrNull.asVariant();
        // Tokens are leaves here: after the token's own background nothing below it is visited.
        if (variant.isLToken()) {
            this.drawLTokenBackground(variant.asLToken());
            return;
        }

        // The cell background is added before its children are walked, so backgrounds of tokens
        // inside the cell come after it in the deferred list.
        if (variant.isGCell()) {
            GCellRegion cellR = variant.asGCell();
            this.drawBgRect(cellR.getRect(), cellR.getBgColor());
        }

        if (variant.isTCell()) {
            TCellRegion cellR = variant.asTCell();
            this.drawBgRect(cellR.getRect(), cellR.getBgColor());
        }

        for (int i = 0, len = regionOrNull.size(); i < len; i++) 
            this.drawBackgrounds(regionOrNull.tryGetChild(i));
    }

    /// <summary>
    /// Finds the schema cell behind a table cell region by indexing the parent table's rows with
    /// the cell's row and then the row's cells with its column.
    /// </summary>
    private RSCell getRSCell(TCellRegion cell) {
        TCellRgn cellRgn = cell.getRgn();
        int row = cellRgn.getRow();
        int col = cellRgn.getCol();
        RSTable tableRS = cell.getParent().getNode().getRS();
        RSCell cellRS = tableRS.getRows().get(row).getCells().get(col).getCell();
        return cellRS;
    }

    /// <summary>
    /// Finds the schema cell behind a grid cell. Detail rows use the column's detail cell. Header,
    /// footer, page-header and page-footer rows read the cells of the matching optional object,
    /// after passing it to Err.errN. Any other row kind raises SybeliaErr.
    /// </summary>
    private RSCell getRSCell(GCellRegion cell) {
        GCellRgn cellRgn = cell.getRgn();
        RSIterEdge row = cellRgn.getRow();
        int col = cellRgn.getCol();
        RSGrid gridRS = cell.getParent().getNode().getRS();

        RSCell cellRS;
        if (row.isDetail())
            cellRS = gridRS.getColumns().get(col).getDetail();
        else if (row.isHeader()) {
            RSGridHeader header = gridRS.tryGetNormalHeader();
            Err.errN(header);
            cellRS = header.getCells().get(col);
        } else if (row.isFooter()) {
            RSGridHeader footer = gridRS.tryGetNormalFooter();
            Err.errN(footer);
            cellRS = footer.getCells().get(col);
        } else if (row.isPageHeader()) {
            RSGridPageHeader pageHeader = gridRS.tryGetPageHeader();
            Err.errN(pageHeader);
            cellRS = pageHeader.getHeader().getCells().get(col);
        } else if (row.isPageFooter()) {
            RSGridPageHeader pageFooter = gridRS.tryGetPageFooter();
            Err.errN(pageFooter);
            cellRS = pageFooter.getHeader().getCells().get(col);
        } else {
            throw SybeliaErr.err();
        }
        return cellRS;
    }

    /// <summary>
    /// Only tokens with a background colour paint one. Paragraph ends, line breaks, anchors, page
    /// breaks and empty-content markers paint it only when special signs are shown. Tabs, text and
    /// paragraph-break symbols always paint it. Images never do, and any other token kind raises
    /// Err.errM.
    /// </summary>
    private void drawLTokenBackground(LTokenObj tt) {
        Rect rect = tt.getRect();
        LToken token = tt.getToken();
        String bgColorOrNull = token.tryGetBgColor();
        if (bgColorOrNull != null) {
            bool drawSpecial = this.@params.getShowSpecialSigns();
            TokenPtr tokenPtr = token.getPtr();
            if (tokenPtr.isParEnd()) {
                if (drawSpecial) 
                    this.drawColorBgRect(rect, bgColorOrNull);
            } else if (tokenPtr.isBr()) {
                if (drawSpecial) 
                    this.drawColorBgRect(rect, bgColorOrNull);
            } else if (tokenPtr.isAnchor()) {
                if (drawSpecial) 
                    this.drawColorBgRect(rect, bgColorOrNull);
            } else if (tokenPtr.isHTab()) {
                this.drawColorBgRect(rect, bgColorOrNull);
            } else if (tokenPtr.isPagebr()) {
                if (drawSpecial) 
                    this.drawColorBgRect(rect, bgColorOrNull);
            } else if (tokenPtr.isText()) {
                this.drawColorBgRect(rect, bgColorOrNull);
            } else if (tokenPtr.isImage()) {
                // nothing
            } else if (tokenPtr.isEmptyContent()) {
                if (drawSpecial) 
                    this.drawColorBgRect(rect, bgColorOrNull);
            } else if (tokenPtr.isParBrSym()) {
                this.drawColorBgRect(rect, bgColorOrNull);
            } else {
                throw Err.errM(tokenPtr);
            }
        }
    }

    /// <summary>
    /// A transparent background draws nothing, a real colour is deferred as a rectangle, and any
    /// other colour kind raises Err.errM.
    /// </summary>
    private void drawBgRect(Rect rect, Color bgColor) {
        if (bgColor.isTransparent()) {
            // nothing
        } else if (bgColor.isColor()) {
            this.drawColorBgRect(rect, bgColor.asColor());
        } else {
            throw Err.errM(bgColor);
        }
    }

    /// <summary>
    /// Backgrounds are shifted by moveElem before they are deferred, the same shift drawImage
    /// applies to images.
    /// </summary>
    private void drawColorBgRect(Rect rect, String bgColor) {
        rect = this.moveElem(rect);

        this.acumulateDrawCmd(DrawCmd.createBgRect(DrawBgRect.create(
            this.conv(rect),
            bgColor
        )));
    }

    /// <summary>
    /// Keeps x, width and height and lowers y by half of LINE_THICKNESS with integer division: with
    /// LINE_THICKNESS 5, a rect at y 20 moves to y 22.
    /// </summary>
    private Rect moveElem(Rect rect) {
        Rect result = Rect.create(
            rect.getX(), rect.getY() + LINE_THICKNESS/2,
            rect.getW(), rect.getH());
        return result;
    }

    /// <summary>
    /// Token pass over the tree. Hidden state is inherited, so everything below a hidden element is
    /// drawn inactive. For a non-token region the inactive flag is restored after its children.
    /// </summary>
    private void drawRegion(Region regionOrNull, bool isHidden) {
        if (regionOrNull == null) 
            return;
        
        RegionVariant variant = regionOrNull.asVariant();
        // Once an ancestor is hidden, isHidden stays true for the whole subtree even if the
        // element itself is not hidden.
        isHidden = isHidden || this.isElemHidden(variant); 
        bool oldInactive = this.utils.getDrawInactive();
        if (isHidden)
            this.utils.setDrawInactive(true);

        if (variant.isLToken()) {
            this.drawLToken(variant.asLToken());
        } else {
            for (int i = 0, len = regionOrNull.size(); i < len; i++) 
                this.drawRegion(regionOrNull.tryGetChild(i), isHidden);
            this.utils.setDrawInactive(oldInactive);
        }
    }

    /// <summary>
    /// Border pass over the tree. The hidden state is inherited as in drawRegion. Only non-token
    /// regions draw here; token leaves just restore the flag.
    /// </summary>
    private void drawLines(Region regionOrNull, bool isHidden) {
        if (regionOrNull == null) 
            return;

        RegionVariant variant = regionOrNull.asVariant();
        isHidden = isHidden || this.isElemHidden(variant); 
        bool oldInactive = this.utils.getDrawInactive();
        if (isHidden)
            this.utils.setDrawInactive(true);

        if (!variant.isLToken()) {
            if (variant.isPar()) {
                this.drawParBorders(variant.asPar());
            } else if (variant.isGrid()) {
                GridRegion gridR = variant.asGrid();
                this.drawGridBorders(gridR);
                this.drawBeforeElemSign(gridR);
                this.drawAfterElemSign(gridR);
                // Column signs are editing aids, so they depend on the fake-border setting and not
                // on whether the grid itself is hidden.
                if (this.@params.getShowFakeBorders())
                    this.drawGridColSigns(gridR); 
            } else if (variant.isTable()) {
                TableRegion tableR = variant.asTable();
                this.drawTableBorders(tableR);
                this.drawBeforeElemSign(tableR);
                this.drawAfterElemSign(tableR);
            } else if (variant.isIter()) {
                IterRegion iterR = variant.asIter();
                this.drawIterLines(iterR);
                this.drawBeforeElemSign(iterR);
                this.drawAfterElemSign(iterR);
            } else if (variant.isPageBr()) {
                // A page break has no border; its sign and its after-element sign appear only with
                // special signs on.
                if (this.@params.getShowSpecialSigns()) {
                    this.drawPageBrSign(variant.asPageBr());
                    this.drawAfterElemSign(variant.asPageBr());
                }
            } else if (variant.isChart()) {
                ChartRegion chartR = variant.asChart();
                if (this.@params.getShowSpecialSigns()) {
                    this.drawBeforeElemSign(chartR);
                    this.drawAfterElemSign(chartR);
                }
                // The chart itself is drawn whether or not special signs are shown, directly
                // through utils and with whatever inactive state is in effect.
                ChartDraw.drawVChart(variant.asChart().getVChartRgn(), utils);
            }

            // Children are drawn after the element's own lines and signs, passing on the hidden
            // state.
            for (int i = 0, len = regionOrNull.size(); i < len; i++) 
                this.drawLines(regionOrNull.tryGetChild(i), isHidden);
        }

        this.utils.setDrawInactive(oldInactive);
    }

    /// <summary>
    /// Chart signs are read without a try getter and are positioned relative to the chart's
    /// rectangle.
    /// </summary>
    private void drawBeforeElemSign(ChartRegion region) {
        this.drawSpecialSign(region.getRect(), region.getBeforeElemSign());
    }

    private void drawAfterElemSign(ChartRegion region) {
        this.drawSpecialSign(region.getRect(), region.getAfterElemSign());
    }

    /// <summary>
    /// Reads the hidden flag of paragraphs, grids, tables, iterations, page breaks and charts.
    /// Charts keep it on the region rather than on its layout data, and every other kind, tokens
    /// included, counts as visible.
    /// </summary>
    private bool isElemHidden(RegionVariant variant) {
        return variant.isPar() ? variant.asPar().getRgn().getIsHidden() :
               variant.isGrid() ? variant.asGrid().getRgn().getIsHidden() :
               variant.isTable() ? variant.asTable().getRgn().getIsHidden() :
               variant.isIter() ? variant.asIter().getRgn().getIsHidden() :
               variant.isPageBr() ? variant.asPageBr().getRgn().getIsHidden() :
               variant.isChart() ? variant.asChart().getIsHidden() :
               false;
    }

    /// <summary>
    /// The page-break sign is positioned relative to the page-break region's rectangle, like the
    /// other delimiting signs.
    /// </summary>
    private void drawPageBrSign(PageBrRegion region) {
        this.drawSpecialSign(region.getRect(), region.getRgn().getPageBrSign());
    }

    /// <summary>
    /// Column sign rectangles are relative to the grid, so each is shifted by the grid's position
    /// before drawing.
    /// </summary>
    private void drawGridColSigns(GridRegion region) {
        Rect rect = region.getRect();
        GridColSigns signs = region.getRgn().getGridColSigns();
        for (int i = 0; i < signs.size(); i++) {
            GridColSign sign = signs.get(i);
            this.drawGridColSign(shiftRect(sign.getRect(), rect));
        }
    }

    /// <summary>
    /// Fills the sign with green and outlines it with a solid black one-point frame. Both are
    /// deferred, so they come after the direct commands of this pass.
    /// </summary>
    private void drawGridColSign(Rect rect) {
        LineStyle style = LineStyle.createSolid();
        long thickness = LengthHelper.calcLogPx(LengthHelper.createPt(1));
        this.acumulateDrawCmd(DrawCmd.createBgRect(DrawBgRect.create(this.conv(rect), "#00ff00")));
        this.drawColSignRect(this.conv(rect), style, thickness, "#000000");
    }

    /// <summary>
    /// Emits the four edges as separate deferred lines: top, bottom, left, then right.
    /// </summary>
    private void drawColSignRect(elmevio.renderschema.Rect rect, LineStyle style, long thickness, String color) {
        long x1 = rect.getX();
        long y1 = rect.getY();
        long x2 = x1 + rect.getW();
        long y2 = y1 + rect.getH();

        this.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x2, y1, style, thickness, color)));
        this.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x1, y2, x2, y2, style, thickness, color)));
        this.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x1, y2, style, thickness, color)));
        this.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x2, y1, x2, y2, style, thickness, color)));
    }

    /// <summary>
    /// Sign overloads for tables, grids, iterations and page breaks all pass the optional sign with
    /// the region's rectangle as origin; drawSpecialSign ignores a null sign.
    /// </summary>
    private void drawAfterElemSign(TableRegion region) {
        this.drawSpecialSign(region.getRect(), region.getRgn().tryGetAfterElemSign());
    }

    private void drawBeforeElemSign(TableRegion region) {
        this.drawSpecialSign(region.getRect(), region.getRgn().tryGetBeforeElemSign());
    }

    private void drawAfterElemSign(GridRegion region) {
        this.drawSpecialSign(region.getRect(), region.getRgn().tryGetAfterElemSign());
    }

    private void drawBeforeElemSign(GridRegion region) {
        this.drawSpecialSign(region.getRect(), region.getRgn().tryGetBeforeElemSign());
    }

    private void drawAfterElemSign(IterRegion region) {
        this.drawSpecialSign(region.getRect(), region.getRgn().tryGetAfterElemSign());
    }

    private void drawAfterElemSign(PageBrRegion region) {
        this.drawSpecialSign(region.getRect(), region.getRgn().tryGetAfterElemSign());
    }

    private void drawBeforeElemSign(IterRegion region) {
        this.drawSpecialSign(region.getRect(), region.getRgn().tryGetBeforeElemSign());
    }

    /// <summary>
    /// The sign's rectangle is relative to base. Its token is drawn with the sign's own height as
    /// line height, so signs follow the same token-kind rules as in drawToken.
    /// </summary>
    private void drawSpecialSign(Rect @base, DelimitingSign signOrNull) {
        if (signOrNull != null) {
            DelimitingSign sign = signOrNull;
            Rect rect = shiftRect(sign.getRect(), @base);

            this.drawToken(rect, sign.getToken(), rect.getH());
        }
    }

    /// <summary>
    /// Draws a small marker at the left edge of rect, centred vertically, 2 pt wide and 4 pt high.
    /// With pt1 = 4, x 0, y 100 and height 60 it spans x 0 to 8 and y 122 to 138. It is filled and
    /// outlined straight through utils.
    /// </summary>
    private void drawAfterTableMarg(Rect rect) {

        long pt1 = LengthHelper.calcLogPx(LengthHelper.createPt(1));
        long sizeW = 4 * pt1;
        long sizeH = 2 * pt1;

        Rect rect1 = Rect.create(
            rect.getX(), rect.getY() + rect.getH()/2 - sizeW/2,
            sizeH, sizeW
        );
        LineStyle style = LineStyle.createSolid();
        long thickness = pt1;

        utils.drawBg(this.conv(rect1), "#00ffff");
        utils.drawRect(this.conv(rect1), style, thickness, Color.createColor("#604040"));
    }

    /// <summary>
    /// Turns a rectangle stored relative to base into page coordinates: rect (5, 7, 20, 10) on base
    /// (100, 200) gives (105, 207, 20, 10).
    /// </summary>
    private static Rect shiftRect(Rect rect, Rect @base) {

        Rect result = Rect.create(
            @base.getX() + rect.getX(), @base.getY() + rect.getY(),
            rect.getW(), rect.getH()
        );
        return result;
    }

    /// <summary>
    /// Draws the four paragraph borders from their half thicknesses. Since mark is false, sides
    /// with style none produce no fake border.
    /// </summary>
    private void drawParBorders(ParRegion region) {
        Rect rect = region.getRect();
        RSParBorder border = region.getNode().getRS().getBorder();

        long topM = this.thicknessM(border.getTop());
        long bottomM = this.thicknessM(border.getBottom());
        long leftM = this.thicknessM(border.getLeft());
        long rightM = this.thicknessM(border.getRight());

        this.drawTopLine(rect, border.getTop(), topM, leftM, rightM, false);

        // With the border-thickness flag the bottom line is pulled up inside the box by its full
        // thickness, and the side lines are shortened to match.
        if (region.getRgn().getAddBorderThickness() == true) {
            this.drawBottomParLine(rect, border.getBottom(), bottomM, leftM, rightM, false);
            this.drawLeftParLine(rect, border.getLeft(), leftM, topM, bottomM, 0, false);
            this.drawRightParLine(rect, border.getRight(), rightM, topM, bottomM, 0, false);
        } else {
            this.drawBottomLine(rect, border.getBottom(), bottomM, leftM, rightM, false);
            this.drawLeftLine(rect, border.getLeft(), leftM, topM, bottomM, 0, false);
            this.drawRightLine(rect, border.getRight(), rightM, topM, bottomM, 0, false);
        }
    }

    /// <summary>
    /// Uses the height of the token's enclosing region as line height, so every token on a line is
    /// laid out against the same height.
    /// </summary>
    private void drawLToken(LTokenObj tt) {
        Rect rect = tt.getRect();
        LToken token = tt.getToken();

        // The parent is cast to Region only to read its rectangle.
        long lineH = ((Region)tt.getParent()).getRect().getH();

        this.drawToken(rect, token, lineH);
    }

    /// <summary>
    /// Draws one token in the token pass. A hidden token is drawn inactive, and the previous
    /// inactive flag is restored at the end so siblings are unaffected.
    /// </summary>
    private void drawToken(Rect rect, LToken token, long lineH) {
        // Baseline in page coordinates: token rect y 300 with base 12 gives 312.
        long textBase = rect.getY() + token.getBase();

        bool oldInactive = this.utils.getDrawInactive();
        if (token.getIsHidden()) 
            this.utils.setDrawInactive(true);

        bool drawSpecial = this.@params.getShowSpecialSigns();

        TokenPtr tokenPtr = token.getPtr();
        LText displayText = token.tryGetDisplayText();
        // Paragraph ends, line breaks, page breaks and empty-content markers appear only with
        // special signs and display text, and anchors only with special signs. Tabs, text and
        // paragraph-break symbols need only display text. Only plain text is passed with isText
        // true.
        if (tokenPtr.isParEnd()) {
            if (drawSpecial && displayText != null) 
                this.drawTextToken(displayText, textBase, rect, lineH, false);
        } else if (tokenPtr.isBr()) {
            if (drawSpecial && displayText != null)
                this.drawTextToken(displayText, textBase, rect, lineH, false);
        } else if (tokenPtr.isAnchor()) {
            if (drawSpecial)
                this.drawAnchor(rect);
        } else if (tokenPtr.isHTab()) {
            if (displayText != null)
                this.drawHTabToken(tokenPtr.asHTab(), displayText, textBase, rect, lineH, drawSpecial);
        } else if (tokenPtr.isPagebr()) {
            if (drawSpecial && displayText != null)
                this.drawTextToken(displayText, textBase, rect, lineH, false);
        } else if (tokenPtr.isText()) {
            if (displayText != null)
                this.drawTextToken(displayText, textBase, rect, lineH, true);
        } else if (tokenPtr.isImage()) {
            // Images are drawn whenever the token is reached, without any display-text or
            // special-sign check.
            this.drawImage(rect, tokenPtr.asImage());
        } else if (tokenPtr.isEmptyContent()) {
            if (drawSpecial && displayText != null)
                this.drawTextToken(displayText, textBase, rect, lineH, false);
        } else if (tokenPtr.isParBrSym()) {
            if (displayText != null)
                this.drawTextToken(displayText, textBase, rect, lineH, false);
        } else {
            throw Err.errM(tokenPtr);
        }

        this.utils.setDrawInactive(oldInactive);
    }

    /// <summary>
    /// Applies the same half-line downward shift as backgrounds, so an image lines up with its
    /// deferred background.
    /// </summary>
    private void drawImage(Rect rect, TokenImagePtr tip) {
        utils.drawImage(this.conv(this.moveElem(rect)), tip.getWidth(), tip.getHeight(), tip.getData());
    }

    /// <summary>
    /// Converts the weighted text to its display string and draws it with the text's own font at
    /// the given baseline and line height.
    /// </summary>
    private void drawTextToken(LText text, long textBase, Rect rect, long lineH, bool isText) {
        utils.drawString(
            this.getDisplayText(text),
            text.getFont(),
            textBase,
            this.conv(rect),
            lineH,
            isText
        );
    }

    /// <summary>
    /// A tab with a transparent font colour draws nothing. With a real colour, the tab sign is
    /// drawn only when special is set; drawTextSpecial runs either way. Any other colour kind
    /// raises Err.errM.
    /// </summary>
    private void drawHTabToken(TokenHTabPtr ptr, LText text, long textBase, Rect rect, long lineH, bool special) {

        Color textColor = text.getFont().getColor();
        if (textColor.isTransparent()) {
            // nothing
        } else if (textColor.isColor()) {

            // The sign uses its own width and font from the tab pointer, not the text's font.
            if (special) {
                long width = ptr.getSignWidth();
                RSFont font = ptr.getSignFont();
                utils.drawColorHTabToken(textColor.asColor(), width, font, this.getDisplayText(text), textBase, this.conv(rect));
            }

            utils.drawTextSpecial(
                this.conv(rect), textBase, lineH,
                text.getFont()
            );
        } else {
            throw Err.errM(textColor);
        }
    }

    /// <summary>
    /// The display string is derived by WeightTextHelper from the token's weighted text.
    /// </summary>
    private String getDisplayText(LText lText) {
        WeightText text = lText.getText();
        String result = WeightTextHelper.getDisplayText(text);
        return result;
    }

    /// <summary>
    /// Marks the bottom edge of each iteration element whose layout data asks for a line.
    /// </summary>
    private void drawIterLines(IterRegion region) {

        for (int i = 0; i < region.size(); i++) {
            IterElemRegion elem = region.getRegion(i);
            Rect rect = elem.getRect();
            IterElemRgn rgn = elem.getRgn();
            if (rgn.getHasLine()) 
                this.drawIterLine(rect, true);
        }
    }

    /// <summary>
    /// Draws a dashed grey one-point line along the bottom edge, straight to utils: rect (10, 20,
    /// 100, 30) gives a line from (10, 50) to (110, 50).
    /// </summary>
    private void drawIterLine(Rect rect, bool mark) {
        LineStyle style = LineStyle.createDashed();

        long x = rect.getX();
        long y = rect.getY();
        long h = rect.getH();
        long w = rect.getW();

        this.drawCmd(DrawCmd.createLine(DrawLine.create(
            x, y + h, x + w, y + h, 
            style, LengthHelper.calcLogPx(LengthHelper.createPt(1)), "#aaaaaa"
        )));
    }

    /// <summary>
    /// Draws a table slice in two passes over its cells: all horizontal lines first, then all
    /// vertical lines. The vertical pass needs the thicknesses of the horizontal lines around each
    /// corner to trim segments.
    /// </summary>
    private void drawTableBorders(TableRegion region) {
        RDOM.TableNode node = region.getNode();
        int lastCol = region.getRgn().getLastCol();

        // Horizontal borders are indexed [row][col], with row + 1 being a cell's bottom edge.
        // Vertical borders are indexed [row][col], with col + 1 being its right edge.
        RSBorderLinesArray hb = node.getRS().getHorizBorders();
        RSBorderLinesArray vb = node.getRS().getVertBorders();

        int lastRow = this.getLastRow(region);
        int firstRow = this.getFirstRow(region);

        // Every cell draws its top edge, so each line between rows is drawn once, by the cell
        // below it.
        for (int i = 0; i < region.size(); i++) {
            TCellRegion cell = region.getCell(i);
            Rect rect = cell.getRect();
            TCellRgn rgn = cell.getRgn();

            int row = rgn.getRow();
            int col = rgn.getCol();

            long leftM = this.thicknessM(vb.get(row).get(col));
            long rightM = this.thicknessM(vb.get(row).get(col + 1));
            long topM = this.thicknessM(hb.get(row).get(col));
            long bottomM = this.thicknessM(hb.get(row + 1).get(col));

            this.drawTopLine(rect, hb.get(row).get(col), topM, leftM, rightM, true);

            // A bottom edge is drawn only by cells in the last row of this slice that are flagged
            // as bottom cells.
            if (row == lastRow && rgn.getIsBottom()) 
                this.drawBottomLine(rect, hb.get(row + 1).get(col), bottomM, leftM, rightM, true);
        }

        // Every cell draws its left edge, so each line between columns is drawn once, by the cell
        // to its right.
        for (int i = 0; i < region.size(); i++) {
            TCellRegion cell = region.getCell(i);
            Rect rect = cell.getRect();
            TCellRgn rgn = cell.getRgn();

            int row = rgn.getRow();
            int col = rgn.getCol();

            long leftM = this.thicknessM(vb.get(row).get(col));
            long rightM = this.thicknessM(vb.get(row).get(col + 1));
            long topM = this.thicknessM(hb.get(row).get(col));
            long bottomM = this.thicknessM(hb.get(row + 1).get(col));

            long prevTopM = 0;
            long prevLeftM = 0;
            long prevBottomM = 0;
            long prevRightM = 0;

            // In rows below the slice's first row, the vertical lines of the row above decide
            // whether this segment gives way at the top.
            if (row != firstRow) {
                prevTopM = this.thicknessM(vb.get(row - 1).get(col));
                prevRightM = this.thicknessM(vb.get(row - 1).get(col + 1));                
            }

            // Past the first column, the horizontal lines of the left neighbour widen the top and
            // bottom trims, so the vertical line clears the thicker of the two joining
            // horizontals.
            if (col > 0) {
                prevBottomM = this.thicknessM(hb.get(row + 1).get(col - 1));
                prevLeftM = this.thicknessM(hb.get(row).get(col - 1));
            }

            this.drawLeftLine(rect, vb.get(row).get(col), leftM, java.lang.Math.max(topM, prevLeftM), java.lang.Math.max(bottomM, prevBottomM), prevTopM, true);
            // Only the last column draws the table's outer right edge.
            if (col == lastCol) 
                this.drawRightLine(rect, vb.get(row).get(col + 1), rightM, topM, bottomM, prevRightM, true);
        }
    }

    /// <summary>
    /// Last row index of the slice: rowFirst 3 with rowNum 4 gives 6.
    /// </summary>
    private int getLastRow(TableRegion region) {
        int result = region.getRgn().getRowFirst() + region.getRgn().getRowNum() - 1;
        return result;
    }

    private int getFirstRow(TableRegion region) {
        int result = region.getRgn().getRowFirst();
        return result;
    }

    private int getLastRow(GridRegion region) {
        int result = region.getRgn().getRowFirst() + region.getRgn().getRowNum() - 1;
        return result;
    }

    /// <summary>
    /// Draws a grid slice in two passes over its cells, horizontal lines first and then vertical
    /// ones; both passes share the same header, footer and row-range data.
    /// </summary>
    private void drawGridBorders(GridRegion region) {

        RDOM.GridNode node = region.getNode();
        int lastCol = region.getRgn().getLastCol();

        RSGridBorder border = node.getRS().getBorder();

        RSGridHeader header = node.getRS().tryGetNormalHeader();
        RSGridHeader footer = node.getRS().tryGetNormalFooter();
        RSGridPageHeader pageHeader = node.getRS().tryGetPageHeader();
        RSGridPageHeader pageFooter = node.getRS().tryGetPageFooter();

        RSGridHeader pageHeaderRow = pageHeader == null ? null : pageHeader.getHeader();
        RSGridHeader pageFooterRow = pageFooter == null ? null : pageFooter.getHeader();

        // The grid's total row count, used to tell whether a detail row is the last one in the
        // whole grid rather than only in this slice.
        int numRows = node.getNumRows();

        int firstRow = region.getRgn().getRowFirst();
        int lastRow = this.getLastRow(region);

        for (int i = 0; i < region.size(); i++) {
            GCellRegion cellR = region.getCell(i);
            this.drawGridBorderForRegion(lastCol + 1, border, cellR, header, footer, pageHeaderRow, pageFooterRow, firstRow, lastRow, numRows, true);
        }

        for (int i = 0; i < region.size(); i++) {
            GCellRegion cellR = region.getCell(i);
            this.drawGridBorderForRegion(lastCol + 1, border, cellR, header, footer, pageHeaderRow, pageFooterRow, firstRow, lastRow, numRows, false);
        }
    }

    /// <summary>
    /// Dispatches one grid cell to the border routine for its row kind. Header, footer, page-header
    /// and page-footer rows use the borders of the matching optional object, after passing it to
    /// Err.errN. Any other row kind raises SybeliaErr.errM.
    /// </summary>
    private void drawGridBorderForRegion(int numCols, RSGridBorder bd, GCellRegion cellRegion, RSGridHeader headerOrNull, RSGridHeader footerOrNull, RSGridHeader pageHeaderOrNull, RSGridHeader pageFooterOrNull, int firstRow, int lastRow, int numRows, bool drawHoriz) {
        Rect rect = cellRegion.getRect();
        GCellRgn cellRgn = cellRegion.getRgn();
        int col = cellRgn.getCol();
        RSIterEdge row = cellRgn.getRow();
        // The extra grid line next to a header or footer is drawn only in the horizontal pass.
        bool drawAdditional = cellRegion.getRgn().getDrawAdditionalBorder() && drawHoriz;

        if (row.isDetail()) {
            int rowInd = row.asDetail();

            // Detail rows are told whether they are first or last in the slice and first or last
            // in the whole grid: row 0 is the grid's first row, and row numRows - 1 is its last.
            this.drawDetailCellBorder(numCols, firstRow == rowInd, lastRow == rowInd, bd, rect, cellRgn, col, headerOrNull, numRows - 1 == rowInd, rowInd == 0, pageFooterOrNull, pageHeaderOrNull, drawHoriz);
        } else if (row.isHeader()) {
            Err.errN(headerOrNull);
            RSBorderLines topB = headerOrNull.getHorizBorders();
            RSBorderLines vertB = headerOrNull.getVertBorders();
            this.drawHeaderCellBorder(numCols, rect, col, bd, topB, vertB, drawHoriz);
            // Below a header row the grid's top border is added at the bottom of the header cell.
            if (drawAdditional) 
                this.drawDetailLine(rect, bd, col, true);
        } else if (row.isFooter()) {
            Err.errN(footerOrNull);

            RSBorderLines vertB = footerOrNull.getVertBorders();
            RSBorderLines bottomB = footerOrNull.getHorizBorders();
            this.drawFooterCellBorder(numCols, rect, col, bd, vertB, bottomB, drawHoriz);
            // Above a footer row the grid's bottom border is added at the top of the footer cell.
            if (drawAdditional) 
                this.drawDetailLine(rect, bd, col, false);
        } else if (row.isPageHeader()) {
            Err.errN(pageHeaderOrNull);
            RSBorderLines topB = pageHeaderOrNull.getHorizBorders();
            RSBorderLines vertB = pageHeaderOrNull.getVertBorders();
            this.drawHeaderCellBorder(numCols, rect, col, bd, topB, vertB, drawHoriz);
            if (drawAdditional) 
                this.drawDetailLine(rect, bd, col, true);
        } else if (row.isPageFooter()) {
            Err.errN(pageFooterOrNull);

            RSBorderLines vertB = pageFooterOrNull.getVertBorders();
            RSBorderLines bottomB = pageFooterOrNull.getHorizBorders();
            this.drawFooterCellBorder(numCols, rect, col, bd, vertB, bottomB, drawHoriz);
            if (drawAdditional) 
                this.drawDetailLine(rect, bd, col, false);
        } else {
            throw SybeliaErr.errM(row);
        }
    }

    /// <summary>
    /// Draws the grid's top border under a header cell, or the grid's bottom border on top of a
    /// footer cell, with the grid's vertical lines of this column as side thicknesses.
    /// </summary>
    private void drawDetailLine(Rect rect, RSGridBorder bd, int col, bool isHeader) {
        RSBorderLine bottomB;
        if (isHeader)
            bottomB = bd.getTop().get(col);
        else
            bottomB = bd.getBottom().get(col);

        long bottomM = this.thicknessM(bottomB);

        RSBorderLines vert = bd.getVertical();
        long leftM = this.thicknessM(vert.get(col));
        long rightM = this.thicknessM(vert.get(col + 1));

        if (isHeader) {
            this.drawBottomLine(rect, bottomB, bottomM, leftM, rightM, true);
        } else {
            this.drawTopLine(rect, bottomB, bottomM, leftM, rightM, true);
        }
    }

    /// <summary>
    /// Footer cells draw their own horizontal line at their bottom edge. In the vertical pass, the
    /// grid's bottom line at the top of the cell and the footer's line at its bottom set the trims.
    /// The last column also draws the right edge.
    /// </summary>
    private void drawFooterCellBorder(int numCols, Rect rect, int col, RSGridBorder bd, RSBorderLines vb, RSBorderLines hb, bool drawHoriz) {

        long topM = this.thicknessM(hb.get(col));
        long leftM = this.thicknessM(vb.get(col));
        long rightM = this.thicknessM(vb.get(col + 1));
        long bottomM = this.thicknessM(bd.getBottom().get(col));

        if (drawHoriz) {
            this.drawBottomLine(rect, hb.get(col), topM, leftM, rightM, true);
        } else {
            long prevBottomM = 0;
            long prevTopM = 0;
            long prevRightM = 0;
            long prevLeftM = 0;

            // Despite the names, prevRightM is the grid's vertical line at this column's left edge
            // and prevLeftM the one at its right edge; each is passed as the neighbour above for
            // the matching side line.
            prevRightM = this.thicknessM(bd.getVertical().get(col));
            prevLeftM = this.thicknessM(bd.getVertical().get(col + 1));
            if (col > 0) {
                prevTopM = this.thicknessM(hb.get(col - 1));
                prevBottomM = this.thicknessM(bd.getBottom().get(col - 1));
            }

            // Here the top trim comes from the grid's bottom line at the cell's top edge, widened
            // by the left neighbour's. The bottom trim comes from the footer's own horizontal
            // line, widened the same way.
            this.drawLeftLine(rect, vb.get(col), leftM, java.lang.Math.max(bottomM, prevBottomM), java.lang.Math.max(topM, prevTopM), prevRightM, true);
            if (col == numCols - 1)
                this.drawRightLine(rect, vb.get(numCols), rightM, java.lang.Math.max(bottomM, prevBottomM), topM, prevLeftM, true);
        }
    }

    /// <summary>
    /// Header cells draw their own horizontal line at the top. In the vertical pass, the grid's top
    /// border below them sets the bottom trim, widened by the left neighbour's. The last column
    /// also draws the right edge.
    /// </summary>
    private void drawHeaderCellBorder(int numCols, Rect rect, int col, RSGridBorder bd, RSBorderLines hb, RSBorderLines vb, bool drawHoriz) {

        long topM = this.thicknessM(hb.get(col));
        long leftM = this.thicknessM(vb.get(col));
        long rightM = this.thicknessM(vb.get(col + 1));

        if (drawHoriz) {
            this.drawTopLine(rect, hb.get(col), topM, leftM, rightM, true);
        } else {
            long bottomM = this.thicknessM(bd.getTop().get(col));
            long prevBottomM = 0;
            if (col > 0)
                prevBottomM = this.thicknessM(bd.getTop().get(col - 1));

            this.drawLeftLine(rect, vb.get(col), leftM, topM, java.lang.Math.max(bottomM, prevBottomM), 0, true);
            if (col == numCols - 1)
                this.drawRightLine(rect, vb.get(numCols), rightM, topM, bottomM, 0, true);
        }
    }

    /// <summary>
    /// Detail cells split into a horizontal and a vertical routine chosen by the pass flag.
    /// </summary>
    private void drawDetailCellBorder(int numCols, bool firstRow, bool lastRow, RSGridBorder bd, Rect rect, GCellRgn cell, int col, RSGridHeader headerOrNull, bool lastRowInGrid, bool firstRowInGrid, RSGridHeader pageFooterOrNull, RSGridHeader pageHeaderOrNull, bool drawHoriz) {

        if (drawHoriz) {
            this.drawHorizontalDetailCellBorder(firstRow, lastRow, firstRowInGrid, lastRowInGrid, bd, col, rect, pageFooterOrNull, pageHeaderOrNull);
        } else {
            this.drawVerticalDetailCellBorder(firstRow, lastRow, firstRowInGrid, lastRowInGrid, bd, col, rect, headerOrNull, numCols);
        }
    }

    /// <summary>
    /// Picks which horizontal lines bound this detail cell: the grid's top line for its first row,
    /// its bottom line for its last row, and the middle line otherwise. From those it trims the
    /// left line, and the right line in the last column.
    /// </summary>
    private void drawVerticalDetailCellBorder(bool firstRow, bool lastRow, bool firstRowInGrid, bool lastRowInGrid, RSGridBorder bd, int col, Rect rect, RSGridHeader headerOrNull, int numCols) {

        RSBorderLine topB = bd.getTop().get(col);
        RSBorderLine bottomB = bd.getBottom().get(col);
        RSBorderLine middleB = bd.getMiddle().get(col);
        RSBorderLine leftB = bd.getVertical().get(col);
        RSBorderLine rightB = bd.getVertical().get(col + 1);

        long topM = this.thicknessM(topB);
        long middleM = this.thicknessM(middleB);
        long bottomM = this.thicknessM(bottomB);
        long leftM = this.thicknessM(leftB);
        long rightM = this.thicknessM(rightB);

        long prevTopM = 0;
        long prevBottomM = 0;
        long prevLeftM = 0;
        long prevRightM = 0;

        // A slice of one row uses the top or middle line above and the bottom or middle line
        // below, depending on where the row sits in the whole grid.
        if (firstRow && lastRow) {
            if (firstRowInGrid) {
                if (col > 0)
                    prevTopM = this.thicknessM(bd.getTop().get(col - 1));
            } else {
                if (col > 0)
                    prevTopM = this.thicknessM(bd.getMiddle().get(col - 1));
                topM = middleM;
            }

            if (lastRowInGrid) {
                if (col > 0)
                    prevBottomM = this.thicknessM(bd.getBottom().get(col - 1));
            } else {
                if (col > 0)
                    prevBottomM = this.thicknessM(bd.getMiddle().get(col - 1));
                bottomM = middleM;
            }
        } else if (firstRow && !lastRow) {
            if (firstRowInGrid) {
                if (col > 0) {
                    prevBottomM = this.thicknessM(bd.getMiddle().get(col - 1));
                    prevTopM = this.thicknessM(bd.getTop().get(col - 1));
                }
                bottomM = middleM;
                // Only the grid's very first detail row, as the first row of a slice, looks at the
                // header's vertical lines above it to decide whether its side lines give way at
                // the top.
                if (headerOrNull != null) {
                    RSGridHeader header = headerOrNull;
                    prevLeftM = this.thicknessM(header.getVertBorders().get(col));
                    prevRightM = this.thicknessM(header.getVertBorders().get(col + 1));
                }
            } else {
                if (col > 0) {
                    prevBottomM = this.thicknessM(bd.getMiddle().get(col - 1));
                    prevTopM = this.thicknessM(bd.getMiddle().get(col - 1));
                }
                topM = middleM;
                bottomM = middleM;
            }
        } else if (!firstRow && lastRow) {
            if (lastRowInGrid) {
                if (col > 0) {
                    prevBottomM = this.thicknessM(bd.getBottom().get(col - 1));
                    prevTopM = this.thicknessM(bd.getMiddle().get(col - 1));
                }
                topM = middleM;
            } else {
                if (col > 0) {
                    prevBottomM = this.thicknessM(bd.getMiddle().get(col - 1));
                    prevTopM = this.thicknessM(bd.getMiddle().get(col - 1));
                }
                topM = middleM;
                bottomM = middleM;
            }
        } else if (!firstRow && !lastRow) {
            if (col > 0) {
                prevBottomM = this.thicknessM(bd.getMiddle().get(col - 1));
                prevTopM = this.thicknessM(bd.getMiddle().get(col - 1));
            }
            topM = middleM;
            bottomM = middleM;
        }

        // left
        this.drawLeftLine(rect, leftB, leftM, java.lang.Math.max(topM, prevTopM), java.lang.Math.max(bottomM, prevBottomM), prevLeftM, true);
        // Only the last column draws the right edge, trimmed by this cell's own lines without the
        // left neighbour's.
        if (col == numCols - 1)
            this.drawRightLine(rect, rightB, rightM, topM, bottomM, prevRightM, true);
    }

    /// <summary>
    /// Draws a detail cell's top edge and, in the slice's last row, its bottom edge. The top uses
    /// the grid's top line in the first row of the grid, or in a slice's first row when a page
    /// header repeats; otherwise it uses the middle line. The bottom follows the same rule with the
    /// bottom line and page footer.
    /// </summary>
    private void drawHorizontalDetailCellBorder(bool firstRow, bool lastRow, bool firstRowInGrid, bool lastRowInGrid, RSGridBorder bd, int col, Rect rect, RSGridHeader pageFooterOrNull, RSGridHeader pageHeaderOrNull) {


        RSBorderLine topB = bd.getTop().get(col);
        RSBorderLine bottomB = bd.getBottom().get(col);
        RSBorderLine middleB = bd.getMiddle().get(col);
        RSBorderLine leftB = bd.getVertical().get(col);
        RSBorderLine rightB = bd.getVertical().get(col + 1);

        long topM = this.thicknessM(topB);
        long middleM = this.thicknessM(middleB);
        long bottomM = this.thicknessM(bottomB);
        long leftM = this.thicknessM(leftB);
        long rightM = this.thicknessM(rightB);

        if (firstRow && lastRow) {
            if (firstRowInGrid) {
                this.drawTopLine(rect, topB, topM, leftM, rightM, true);
            } else if (pageHeaderOrNull == null) {
                this.drawTopLine(rect, middleB, middleM, leftM, rightM, true);
            } else {
                this.drawTopLine(rect, topB, topM, leftM, rightM, true);
            }

            if (lastRowInGrid) {
                this.drawBottomLine(rect, bottomB, bottomM, leftM, rightM, true);
            } else if (pageFooterOrNull == null) {
                this.drawBottomLine(rect, middleB, middleM, leftM, rightM, true);
            } else {
                this.drawBottomLine(rect, bottomB, bottomM, leftM, rightM, true);
            }
        } else if (firstRow && !lastRow) {
            if (firstRowInGrid || pageHeaderOrNull != null) {
                this.drawTopLine(rect, topB, topM, leftM, rightM, true);
            } else {
                this.drawTopLine(rect, middleB, middleM, leftM, rightM, true);
            }
        } else if (!firstRow && lastRow) {
            // Rows after the slice's first always get the middle line on top, so each separator is
            // drawn once by the cell below it.
            this.drawTopLine(rect, middleB, middleM, leftM, rightM, true);
            if (lastRowInGrid || pageFooterOrNull != null) {
                this.drawBottomLine(rect, bottomB, bottomM, leftM, rightM, true);
            } else {
                this.drawBottomLine(rect, middleB, middleM, leftM, rightM, true);
            }
        } else if (!firstRow && !lastRow) {
            this.drawTopLine(rect, middleB, middleM, leftM, rightM, true);
        }
    }

    /// <summary>
    /// Half the line's thickness in logical pixels, with integer division, for visible styles: 5 px
    /// gives 2. Style none gives 0, and any other style raises Err.err.
    /// </summary>
    private long thicknessM(RSBorderLine line) {
        BaseLineStyle style = line.getLineStyle();
        long result = style.isDashed() || style.isDotdash() || 
            style.isSolid() || style.isDotted() ? 
                LengthHelper.calcLogPx(line.getThickness()) / 2 : 
            style.isNone() ? 
                0 : 
            throw Err.err();
        return result;
    }

    /// <summary>
    /// Draws a horizontal segment shifted down by its half thickness and shortened by that much at
    /// both ends. With x 0, y 50, w 200 and lineM 2 it runs from (2, 52) to (198, 52). Style none
    /// uses half of LINE_THICKNESS instead.
    /// </summary>
    private void drawHorizLine(long x, long y, long w, RSBorderLine line, long lineM, long leftM, long rightM, bool mark) {
        BaseLineStyle style = line.getLineStyle();
        
        long hI;
        if (style.isNone()) {
            lineM = LINE_THICKNESS/2;
            hI = lineM;
        } else {
            if (!(style.isDashed() || style.isDotdash() || style.isDotted() || style.isSolid()))
                throw Err.err();
            hI = lineM;
        }

        this.drawLine(line, mark, x + lineM, y + hI, w - 2 * lineM, 0);
    }

    private void drawTopLine(Rect rect, RSBorderLine line, long lineM, long leftM, long rightM, bool mark) {

        this.drawHorizLine(rect.getX(), rect.getY(), rect.getW(), line, lineM, leftM, rightM, mark);
    }

    /// <summary>
    /// Moves the line up by the line's full thickness so that, after the half-thickness shift in
    /// drawHorizLine, it sits inside the paragraph box.
    /// </summary>
    private void drawBottomParLine(Rect rect, RSBorderLine line, long lineM, long leftM, long rightM, bool mark) {

        this.drawHorizLine(rect.getX(), rect.getY() + rect.getH() - 2*lineM, rect.getW(), line, lineM, leftM, rightM, mark);
    }

    /// <summary>
    /// Starts at the rect's bottom edge, so after the half-thickness shift the line lies just below
    /// the cell.
    /// </summary>
    private void drawBottomLine(Rect rect, RSBorderLine line, long lineM, long leftM, long rightM, bool mark) {

        this.drawHorizLine(rect.getX(), rect.getY() + rect.getH(), rect.getW(), line, lineM, leftM, rightM, mark);
    }

    /// <summary>
    /// Draws a vertical segment that starts after its own half thickness plus the full top line
    /// thickness, and ends its own half thickness before the bottom edge, extended by the full
    /// bottom line thickness. The top gap is kept only when the segment above is thicker than this
    /// one.
    /// </summary>
    private void drawVertLine(long x, long y, long h, RSBorderLine line, long lineM, long topM, long bottomM, long prevM, bool mark) {
        BaseLineStyle style = line.getLineStyle();

        // With y 0, h 100, lineM 1, topM 2 and bottomM 3: prevM 0 drops the top gap, so the line
        // runs y 1 to 105; prevM 4 keeps it, so the line runs y 5 to 105.
        if (lineM >= prevM)
            topM = 0;

        if (style.isNone()) {
            // A style-none side takes half of LINE_THICKNESS so its fake border lines up with real
            // lines.
            lineM = LINE_THICKNESS / 2;
        } else {
            if (!(style.isDashed() || style.isDotdash() || style.isDotted() || style.isSolid()))
                throw Err.err();
        }

        this.drawLine(line, mark, x, y + lineM + 2 * topM, 0, h - 2*lineM - 2*topM + 2*bottomM);
    }

    private void drawLeftLine(Rect rect, RSBorderLine line, long lineM, long topM, long bottomM, long prevM, bool mark) {

        this.drawVertLine(rect.getX(), rect.getY(), rect.getH(), line, lineM, topM, bottomM, prevM, mark);
    }

    private void drawRightLine(Rect rect, RSBorderLine line, long lineM, long topM, long bottomM, long prevM, bool mark) {

        this.drawVertLine(rect.getX() + rect.getW(), rect.getY(), rect.getH(), line, lineM, topM, bottomM, prevM, mark);
    }

    /// <summary>
    /// Paragraph side lines are shortened by the bottom line's full thickness to end where the
    /// raised bottom line of drawBottomParLine begins.
    /// </summary>
    private void drawLeftParLine(Rect rect, RSBorderLine line, long lineM, long topM, long bottomM, long prevM, bool mark) {

        this.drawVertLine(rect.getX(), rect.getY(), rect.getH() - 2*bottomM, line, lineM, topM, bottomM, prevM, mark);
    }

    private void drawRightParLine(Rect rect, RSBorderLine line, long lineM, long topM, long bottomM, long prevM, bool mark) {

        this.drawVertLine(rect.getX() + rect.getW(), rect.getY(), rect.getH() - 2*bottomM, line, lineM, topM, bottomM, prevM, mark);
    }

    /// <summary>
    /// Copies the layout rectangle into the render schema's rectangle type that draw commands
    /// expect.
    /// </summary>
    private elmevio.renderschema.Rect conv(Rect r) {
        return elmevio.renderschema.Rect.create(r.getX(), r.getY(), r.getW(), r.getH());
    }

    /// <summary>
    /// Outlines a rectangle and draws both its diagonals with the fake-border line style, straight
    /// to utils.
    /// </summary>
    private void drawRegionRect(Rect rect) {

        long x1 = rect.getX();
        long y1 = rect.getY();
        long x2 = x1 + rect.getW();
        long y2 = y1 + rect.getH();
        this.drawLine(x1, y1, x2, y1);
        this.drawLine(x1, y2, x2, y2);
        this.drawLine(x1, y1, x1, y2);
        this.drawLine(x2, y1, x2, y2);
        this.drawLine(x1, y1, x2, y2);
        this.drawLine(x1, y2, x2, y1);
    }

    /// <summary>
    /// Style none produces a dotted fake line, only for marked borders and only while fake borders
    /// are shown. A coloured line is deferred with its full thickness and a colour that becomes
    /// grey when inactive. Transparent lines draw nothing, and any other colour kind raises
    /// SybeliaErr.
    /// </summary>
    private void drawLine(RSBorderLine line, bool mark, long x, long y, long w, long h) {
        LineStyle styleOrNull = this.tryConvLineStyle(line.getLineStyle());
        
        if (styleOrNull == null) {
            if (mark && this.@params.getShowFakeBorders()) 
                this.drawLine(x, y, x + w, y + h);
        } else {
            Color color = line.getColor();
            if (color.isColor()) {
                this.acumulateDrawCmd(DrawCmd.createLine(DrawLine.create(x, y, x + w, y + h, styleOrNull, LengthHelper.calcLogPx(line.getThickness()), this.color(color.asColor()))));
            } else if (color.isTransparent()) {
                // nothing
            } else {
                throw SybeliaErr.err();
            }
        }
    }

    /// <summary>
    /// Maps the schema line style to a render line style. None gives null, which drawLine treats as
    /// having no real line; any other unknown style raises SybeliaErr.
    /// </summary>
    private LineStyle tryConvLineStyle(BaseLineStyle style) {
        LineStyle result = style.isNone() ? null :
                           style.isDashed() ? LineStyle.createDashed() :
                           style.isDotdash() ? LineStyle.createDotdash() :
                           style.isDotted() ? LineStyle.createDotted() :
                           style.isSolid() ? LineStyle.createSolid() :
                           throw SybeliaErr.err();
        return result;
    }

    /// <summary>
    /// Fake-border segment: dotted, LINE_THICKNESS wide, in LINE_COLOR or the inactive grey, sent
    /// to utils at once rather than deferred.
    /// </summary>
    private void drawLine(long x1, long y1, long x2, long y2) {
        this.drawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x2, y2, LINE_STYLE, LINE_THICKNESS, this.color(LINE_COLOR))));
    }

    /// <summary>
    /// Chooses the inactive grey over the requested colour whenever utils is in inactive mode.
    /// </summary>
    private String color(String color) {
        bool inactive = this.utils.getDrawInactive();
        String result = inactive ? INACTIVE_FG_COLOR : color;
        return result;
    }

    /// <summary>
    /// Draws an anchor marker: a one-pixel vertical line at the token's x from half a height above
    /// y to a full height below it, with a filled square of half the height to its upper left. With
    /// h 40: w is 10, x moves left 5 and back, the line spans y - 20 to y + 40, and the square
    /// spans (x - 20, y - 20) to (x, y).
    /// </summary>
    private void drawAnchor(Rect rect) {

        long x = rect.getX();
        long y = rect.getY();
        long w = rect.getW();
        long h = rect.getH();

        String outlineColor = "#5555ff";
        String fillColor = "#aaaaee";

        w = h/4;
        x = x - w/2;

        this.drawCmd(DrawCmd.createLine(DrawLine.create(
            x + w/2, y - h/2, x + w/2, y + h,
            LineStyle.createSolid(), 1, outlineColor
        )));

        long d = h/2;
        this.drawRect(x + w/2 - d, y - d, x + w/2, y, outlineColor, fillColor);
    }

    /// <summary>
    /// Fills the box from (x0, y0) to (x1, y1), then outlines it with four one-pixel solid lines,
    /// all sent to utils at once.
    /// </summary>
    private void drawRect(long x0, long y0, long x1, long y1, String color, String bgColor) {

        this.drawCmd(DrawCmd.createBgRect(DrawBgRect.create(elmevio.renderschema.Rect.create(x0, y0, x1-x0, y1-y0), bgColor)));
        this.drawCmd(DrawCmd.createLine(DrawLine.create(x0, y0, x1, y0, LineStyle.createSolid(), 1, color)));
        this.drawCmd(DrawCmd.createLine(DrawLine.create(x0, y0, x0, y1, LineStyle.createSolid(), 1, color)));
        this.drawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x1, y0, LineStyle.createSolid(), 1, color)));
        this.drawCmd(DrawCmd.createLine(DrawLine.create(x1, y1, x0, y1, LineStyle.createSolid(), 1, color)));
    }
}
}
