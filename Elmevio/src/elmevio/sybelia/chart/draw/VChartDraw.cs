/*
 * Turns a chart region tree into drawing commands that are appended to a DrawUtils sink, painting
 * back to front. The order is the outer shadow, then the background and border, the optional
 * title, the optional legend, and finally the chart area with its background, data, grid, axes and
 * optional extra label. Every private method only appends commands to the shared sink, so call
 * order is paint order and later commands cover earlier ones. Chart-model rectangles, fills and
 * line styles are converted to render-schema types at the moment each command is built. Depth
 * offsets produce the 3D look: bars and lines get faces shifted by the x/y depth, and pie slices
 * become a top ellipse, edge faces, a side band and a bottom ellipse.
 */
using elmevio.sybelia.chart.draw.impl;
using elmevio.sybelia.chart.intf.types.doc;
using elmevio.sybelia.chart.types;
using elmevio.sybelia.draw_utils;
using elmevio.renderschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using ocean.common;
using System;
using Color = elmevio.reportschema.@base.Color;
using Double = System.Double;
using FillColor = elmevio.sybelia.chart.types.FillColor;
using Gradient = elmevio.reportschema.document.Gradient;
using LineStyle = elmevio.renderschema.LineStyle;
using Math = java.lang.Math;
using Rect = elmevio.sybelia.chart.types.Rect;

//file:noinspection unused
namespace elmevio.sybelia.chart.draw {

// +VCTYPE
public class VChartDraw {

    private readonly VChartRgn rgn;
    private readonly DrawUtils utils;
    
    /// <summary>
    /// The constructor is private, so instances exist only inside the two static drawVChart entry
    /// points, each of which draws exactly once.
    /// </summary>
    private VChartDraw(VChartRgn rgn, DrawUtils utils) {
        this.rgn = rgn;
        this.utils = utils;
    }

    /// <summary>
    /// Appends the chart's commands to the caller's DrawUtils without disposing them, so the caller
    /// decides when the accumulated commands are collected.
    /// </summary>
    public static void drawVChart(VChartRgn rgn, DrawUtils utils) {
        VChartDraw mv = new VChartDraw(rgn, utils);
        mv.doDrawVChart(); 
    }
    
    /// <summary>
    /// Draws into a fresh accumulator and returns its commands as an ImageDesc whose size is the
    /// region's width and height converted by LengthHelper.logpx2px, plus a shadow adjustment.
    /// </summary>
    public static ImageDesc drawVChart(VChartRgn rgn) {
        DrawingAccumulator accum = new DrawingAccumulator();
        DrawUtils utils = new DrawUtils(accum, false);
        VChartDraw mv = new VChartDraw(rgn, utils);
        mv.doDrawVChart();
        Int32 /*!int*/ imgWidthAdjustment = 0;
        VCShadow shadow = rgn.tryGetShadow();
        if (shadow != null) { // dal punto di vista del layoutng il bordo dello shadow non appartiene all'immagine
            // The right shadow line's thickness is converted to logical px and then to px, and the
            // result is added to both the width and the height of the image.
            imgWidthAdjustment = LengthHelper.logpx2px(LengthHelper.calcLogPx(shadow.getRight().getLineStyle().getThickness()), 65536d);
        }
        // disposeDrawCmds hands over everything accumulated by doDrawVChart, so it must run after
        // drawing is complete.
        ImageDesc ret = ImageDesc.create(LengthHelper.logpx2px(rgn.getW(), 65536d) + imgWidthAdjustment, LengthHelper.logpx2px(rgn.getH(), 65536d) + imgWidthAdjustment, utils.disposeDrawCmds());
        return ret;
    }
    
    // OLD ChartCommons (not reducer) methods
    
    private void drawBackGround(RSChartBackground bg, Rect rect, RSBorderLine ls) {
        // The fill depends on the background kind. A transparent colour paints nothing, a solid
        // colour uses drawBg, a gradient becomes one gradient fill rect, and an image uses
        // drawImage. Any other kind throws.
        if (bg.isColor()) {
            Color cb = bg.asColor();
            if (cb.isTransparent()) {
            } else if (cb.isColor()) {
                utils.drawBg(convRect(rect), utils.color(cb.asColor()));
            } else {
                throw Err.errM(cb);
            }
        } else if (bg.isGradient()) {
            Gradient cb = bg.asGradient();
            utils.drawCmd(DrawCmd.createBgFillRect(DrawBgFillRect.create(convRect(rect), elmevio.renderschema.FillColor.mkGradient(utils.color(cb.getColor1()), cb.getColor2(), convRect(rect)))));
        } else if (bg.isImage()) {
            utils.drawImage(convRect(rect), bg.asImage());
        } else {
            throw Err.errM(bg);
        }
        // The border is stroked after the fill so that it stays visible above it, and this happens
        // even when the fill was transparent.
        drawRect(rect, ls);
    }
    
    private void drawShadow(VCShadow shadowOrNull, Int64 /*!long*/ x, Int64 /*!long*/ y) {
        // A null shadow draws nothing. Otherwise the bottom line and then the right line are drawn
        // at the coordinates they already carry.
        if (shadowOrNull != null) {
            Line bottom = shadowOrNull.getBottom();
            Line right = shadowOrNull.getRight();
            drawLine(bottom);
            drawLine(right);
        }
    }
    
    /// <summary>
    /// The order of steps sets the stacking: the shadow goes under the background, the background
    /// under the title and legend, and the chart area is painted last, on top of everything else.
    /// </summary>
    private void doDrawVChart() {
        Rect rgnRect = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
        //disegno sfondo generale in cui stanno le sottoregioni
        RSAreaFill bg = rgn.getBackground();
        RSBorderLine borderLine = bg.getBorderLine();
        RSChartBackground bgPict = bg.getBackground();
        // disegno shadow generale

        drawShadow(rgn.tryGetShadow(), rgn.getX(), rgn.getY());

        // bg colorato generale
        drawBackGround(bgPict, rgnRect, borderLine);
        //disegno la label del titolo
        VCTitleRgn ocTitleOrNull = rgn.tryGetTitleRgn();
        //se ho i parametri coerenti da BE
        if (ocTitleOrNull != null) {
            // The title gets its own background and border inside its rect, and its label is drawn
            // afterwards so the text sits above that fill.
            RSBorderLine bl = ocTitleOrNull.getLineStyle();
            RSChartBackground bgTitle = ocTitleOrNull.getBackground();
            Rect titleRect = Rect.create(ocTitleOrNull.getX(), ocTitleOrNull.getY(),
                ocTitleOrNull.getW(), ocTitleOrNull.getH());
            drawBackGround(bgTitle, titleRect, bl);
            drawLabel(ocTitleOrNull.getLabel());
        }
        //disegno la legenda
        VCLegendRgn legendRgnOrNull = rgn.tryGetLegendRgn();
        if (legendRgnOrNull != null) {
            // A legend is drawn only when the region provides one.
            drawVCLegendRegion(legendRgnOrNull);
        }   
        //disegno la sottoregione principale
        drawDataAreaRegion(rgn.getChartRgn());
    }
    
    /// <summary>
    /// Draws the legend shadow, then the background and border, then one swatch and one label per
    /// element, in list order.
    /// </summary>
    private void drawVCLegendRegion(VCLegendRgn legendrgn) {
        RSBorderLine bl = legendrgn.getLineStyle();
        RSChartBackground bg = legendrgn.getBackground();
        Rect legendRect = Rect.create(legendrgn.getX(), legendrgn.getY(),
            legendrgn.getW(), legendrgn.getH());
        drawShadow(legendrgn.tryGetShadow(), legendrgn.getX(), legendrgn.getY());
        drawBackGround(bg, legendRect, bl);
        VCLegendElemRgns elems = legendrgn.getElemRgns();
        for (Int32 /*!int*/ i = 0, n = elems.size(); i < n; i++) {
            VCLegendElemRgn elem = elems.get(i);
            Rect elemRect = elem.getPict().getRect();
            // Each swatch is drawn as a flat Bar whose solid fill and border come from the
            // element's picture.
            Bar pict = Bar.create(elemRect.getX(), elemRect.getY(),
                elemRect.getW(), elemRect.getH(), FillColor.createColor(elem.getPict().getFillColor()),
                elem.getPict().getLineStyle());
            drawBar(pict);
            VCLabel elemLabel = elem.getLabel();
            drawLabel(elemLabel);
        }
    }

    /// <summary>
    /// Extracts the bounding rect from whichever data-region variant is present, whether bar, line,
    /// stacked bar or pie. An unknown variant throws.
    /// </summary>
    private Rect getDataRgnRect(VCDataRgn dr) {
        VCDataRgn _cwv_0 = dr;
        //strategy
        Rect dataAreaRect;
        if ( _cwv_0.isBar()) {
            BarChartRgn w = _cwv_0.asBar();
            dataAreaRect = Rect.create(w.getX(), w.getY(), w.getW(), w.getH());
        } else if (_cwv_0.isLine()) {
            LineChartRgn w = _cwv_0.asLine();
            dataAreaRect = Rect.create(w.getX(), w.getY(), w.getW(), w.getH());
        } else if (_cwv_0.isStackedbar()) {
            StackedBarChartRgn w = _cwv_0.asStackedbar();
            dataAreaRect = Rect.create(w.getX(), w.getY(), w.getW(), w.getH());
        }else if (_cwv_0.isPie()) {
            PieChartRgn w = _cwv_0.asPie();
            dataAreaRect = Rect.create(w.getX(), w.getY(), w.getW(), w.getH());
        } else {
            throw Err.errM(_cwv_0);
        }
        dataAreaRect = Rect.create(dataAreaRect.getX(), dataAreaRect.getY(), dataAreaRect.getW(), dataAreaRect.getH());
        return dataAreaRect;
        

    }

    private void drawVCChartAxis(VCAxisRgns xAxisrgnsOrNull, VCAxisRgns yAxisrgnsOrNull) {
        if (xAxisrgnsOrNull != null) {
            drawVCAxisRgns(xAxisrgnsOrNull);
        }
        if (yAxisrgnsOrNull != null) {
            drawVCAxisRgns(yAxisrgnsOrNull);
        }
    }

    /// <summary>
    /// Paints the data-area background first, then the data with its grid and axes, and last the
    /// optional extra label so it stays on top.
    /// </summary>
    private void drawDataAreaRegion(VCChartRgn chartrgn) {
        Int64 /*!long*/ px = chartrgn.getX_depth();
        Int64 /*!long*/ py = chartrgn.getY_depth();
        //strategy
        VCDataRgn dataRgn = chartrgn.getDataRgn();
        Rect dataAreaRect = getDataRgnRect(dataRgn);
        // The rect is moved right by the y depth and up by the x depth. For example, a rect at
        // (100,200) with x_depth 10 and y_depth 15 ends up at (115,190).
        dataAreaRect = dataAreaRect.setX(dataAreaRect.getX() + py);
        dataAreaRect = dataAreaRect.setY(dataAreaRect.getY() - px);
        RSChartBackground dataAreaRectBg = chartrgn.getBackground();
        drawBackGround(dataAreaRectBg, dataAreaRect, chartrgn.getLineStyle());
        drawVCDataRgnWithGrid(chartrgn);
        drawMoreDataLabel(chartrgn);
    }
    
    private void drawMoreDataLabel(VCChartRgn chartrgn) {
        VCLabel labelOrNull = chartrgn.tryGetIsMoreData();
        if (labelOrNull != null) {
            drawLabel(labelOrNull);
        }
    }
    
    /// <summary>
    /// The axis line and its ticks come first, then every value label in list order, then the
    /// optional axis title label.
    /// </summary>
    private void drawVCAxisRgns(VCAxisRgns axisrgns) {
        VCAxisRgn axisrgn = axisrgns.getAxisRgn();
        VCAxisLabelRgn axisLabelRgnOrNull = axisrgns.tryGetAxisLabelRgn();
        VCLabels axisValueLabels = axisrgns.getAxisValuesRgn().getLabels();
        drawVCAxisRgn(axisrgn);
        Int32 /*!int*/ valueLabelszSize = axisValueLabels.size();
        for (Int32 /*!int*/ i = 0; i < valueLabelszSize; i++) {
            VCLabel label = axisValueLabels.get(i);
            drawLabel(label);
        }
        if (axisLabelRgnOrNull != null) {
            drawLabel(axisLabelRgnOrNull.getLabel());
        }
    }
    
    /// <summary>
    /// Draws the axis line, then one tick per entry in units. Each entry is an offset from the
    /// rect's left edge on a horizontal axis, or from its top edge on a vertical one.
    /// </summary>
    private void drawVCAxisRgn(VCAxisRgn rgn) {
        RSBorderLine axisLine = rgn.getAxis().getLineStyle();
        Rect axisrgnrect = Rect.create(rgn.getX(), rgn.getY(), rgn.getW(), rgn.getH());
        //disegno assi
        drawLine(rgn.getAxis());
        VCAxisDirection rgdirection = rgn.getDirection();
        Units units = rgn.getUnits();
        Int64 /*!long*/ x1, x2, y1, y2;
        if (rgdirection.isHorizontal()) {
            // Horizontal ticks run from mid-height down to the bottom edge. For example, with a
            // rect at x=100, y=50, h=20 and a unit of 30, the tick is (130,60)-(130,70). h/2
            // truncates for odd heights.
            y1 = axisrgnrect.getY() + axisrgnrect.getH() / 2;
            y2 = axisrgnrect.getY() + axisrgnrect.getH();
            Int32 /*!int*/ unitszSize = units.size();
            for (Int32 /*!int*/ i = 0; i < unitszSize; i++) {
                x1 = x2 = axisrgnrect.getX() + units.get(i);
                drawLine(Line.create(x1, y1, x2, y2, axisLine));
            }
        } else if (rgdirection.isVertical()) {
            // Vertical ticks run from the left edge to mid-width at y = top + unit. They reuse the
            // axis line's style.
            x1 = axisrgnrect.getX();
            x2 = axisrgnrect.getX() + axisrgnrect.getW() / 2;
            for (Int32 /*!int*/ i = 0, unitszSize = units.size(); i < unitszSize; i++) {
                y1 = y2 = axisrgnrect.getY() + units.get(i);
                drawLine(Line.create(x1, y1, x2, y2, axisLine));
            }
        } else {
            // Any direction other than horizontal or vertical throws.
            throw Err.errM(rgdirection);
        }
    }
    
    /// <summary>
    /// Each pie's centre is offset by the region origin. Its parts are drawn in list order, so
    /// later slices cover earlier ones, and its label is translated the same way and drawn after
    /// all of the parts.
    /// </summary>
    private void drawPieChart(PieChartRgn rgn) {
        Pies pies = rgn.getPies();
        for (Int32 /*!int*/ i1 = 0; i1 < pies.size(); i1++) {
            Pie pie = pies.get(i1);
            //concat translations
            Pieparts pieparts = pie.getPieparts();
            for (Int32 /*!int*/ i = 0; i < pieparts.size(); i++) {
                PiePart3D onePie = pieparts.get(i);
                drawPiePart3D(rgn.getX() + pie.getX(), rgn.getY() + pie.getY(), onePie);
            }
            VCLabel blabel = pie.getLabel();
            drawLabel(blabel.setX(blabel.getX() + rgn.getX()).setY(blabel.getY() + rgn.getY()));
        }
    }

    /// <summary>
    /// Builds a slice from a top and a bottom elliptical arc that are height apart. The draw order
    /// is top face, edge faces, side band and then bottom face.
    /// </summary>
    private void drawPiePart3D(Int64 /*!long*/ px, Int64 /*!long*/ py, PiePart3D pie) {
        PiePart pp = pie.getPiepart();
        Int64 /*!long*/ height = pie.getHeight();
        Int64 /*!long*/ radiusX = pp.getRadius();
        Int64 /*!long*/ radiusY;
        //mi serve per eliminare la pie in caso la vista 3D sia settata = 0
        //radiusY = 0 -> Length Issue
        if (height != 0) {
            // A nonzero height flattens the ellipse to half the radius vertically. For example,
            // radius 40 with height 10 gives radiusY 20, while height 0 keeps a circle of radius
            // 40.
            radiusY = radiusX / 2;
        } else {
            radiusY = radiusX;
        }
        // A non-positive radius would produce a degenerate ellipse, so the slice is skipped
        // entirely.
        if (radiusY <= 0 || radiusX <= 0)
            return;

        // stop holds the sweep rather than the end angle. For example, a start of 30 and a stop
        // angle of 120 give a sweep of 90.
        Double /*!double*/ start = pp.getStartangle(), stop = pp.getStopangle() - pp.getStartangle();
        FillColor fillcolor = pp.getFillcolor();
        RSBorderLine line = pp.getLineStyle();
        Boolean startEdge = pp.getAddStartEdge();
        Boolean endEdge = pp.getAddEndEdge();
        
        EllipseArcUtils topPlane = new EllipseArcUtils(px, py + height, radiusX, radiusY, start, stop, true);
        //disegno parte superiore
        drawPiePart(topPlane, line, fillcolor, startEdge, endEdge);

        //generazione parte inferiore
        EllipseArcUtils bottomPlane = new EllipseArcUtils(px, py, radiusX, radiusY, start, stop, true);
        //creazione del cilindro superiore
        Double /*!double*/ topPieStx = topPlane.getStartPointX();
        Double /*!double*/ topPieSty = topPlane.getStartPointY();
        Double /*!double*/ topPieEdx = topPlane.getEndPointX();
        Double /*!double*/ topPieEdy = topPlane.getEndPointY();
        Double /*!double*/ topPieCentroX = px;
        Double /*!double*/ topPieCentroY = py + height;

        Double /*!double*/ bottomPieStx = bottomPlane.getStartPointX();
        Double /*!double*/ bottomPieSty = bottomPlane.getStartPointY();
        Double /*!double*/ bottomPieEdx = bottomPlane.getEndPointX();
        Double /*!double*/ bottomPieEdy =  bottomPlane.getEndPointY();
        Double /*!double*/ bottomPieCentroX =px;
        Double /*!double*/ bottomPieCentroY = py;
        // Each requested edge face is a quadrilateral from the top arc's end point, through both
        // centres, to the bottom arc's end point. It is filled only, with no border.
        if (endEdge) {
            BezierPath endPath = new BezierPath(topPieEdx, topPieEdy);
            endPath.lineTo(topPieCentroX, topPieCentroY);
            endPath.lineTo(bottomPieCentroX, bottomPieCentroY);
            endPath.lineTo(bottomPieEdx, bottomPieEdy);
            endPath.closePath();
            Path drawingPath = generatePath(endPath);
            drawPath(drawingPath, null, fillcolor);
        }

        // The start edge face is built the same way from the start points of both arcs.
        if (startEdge) {
            BezierPath startPath = new BezierPath(topPieStx, topPieSty);
            startPath.lineTo(topPieCentroX, topPieCentroY);
            startPath.lineTo(bottomPieCentroX, bottomPieCentroY);
            startPath.lineTo(bottomPieStx, bottomPieSty);
            startPath.closePath();
            Path drawingPath = generatePath(startPath);
            drawPath(drawingPath, null, fillcolor);
        }
        
        //disegno parte cilindro inferiore
        drawPath(generatePiePartSide(topPlane, bottomPlane), line, fillcolor);
        //disegno parte inferiore
        drawPiePart(bottomPlane, line, fillcolor, startEdge, endEdge);

    }
    
    //might have format x1,y1 - x2,y2 atm round matches S4
    private void drawPiePart(EllipseArcUtils piepart, RSBorderLine borderLine, FillColor fill, 
            Boolean startEdge, Boolean endEdge) {
        // The slice shape is filled first. Then radius lines are stroked only for the requested
        // edges, and finally the arc outline is stroked with isPieSlice false so that no other
        // radii are drawn.
        drawPath(generatePath(piepart.ConvertToBezier()), null, fill);
        if (endEdge) {
            drawLine(Line.create(Math.round(piepart.getCenterX()), Math.round(piepart.getCenterY()),
                Math.round(piepart.getEndPointX()), Math.round(piepart.getEndPointY()), borderLine));
        }
        if (startEdge) {
            drawLine(Line.create(Math.round(piepart.getCenterX()), Math.round(piepart.getCenterY()),
                Math.round(piepart.getStartPointX()), Math.round(piepart.getStartPointY()), borderLine));
        }
        //remove the edges for line printing
        drawPath(generatePath(piepart.setIsPieSlice(false).ConvertToBezier()), borderLine, null);
    }

    /// <summary>
    /// Walks the BezierPath and rounds every coordinate to the nearest integer. A move-to sets the
    /// path start, line-to and cubic-to append segments, a close appends a close segment, and any
    /// other type, such as a quadratic, throws.
    /// </summary>
    private Path generatePath(BezierPath it) {
        //forma:[curveType][x,y] cordinate
        Int32 /*!int*/ curveSize = 6;
        Double /*!double*/[] segmentArray = new Double /*!double*/[curveSize];
        Double /*!double*/ cordx = 0, cordy = 0;
        Double /*!double*/ minX = 0, maxX = 0, minY = 0, maxY = 0;
        PathSegments segments = PathSegments.EMPTY;
        // Starts as a placeholder at (0,0) with an empty rect. The first move-to sets the real
        // start point, and the bounds are replaced at the end.
        Path path = Path.create(Convert.ToInt64(cordx), Convert.ToInt64(cordy), convRect(Rect.create(0, 0, 0, 0)), segments);
        while (it.hasMoreSegments()) {
            segmentArray = it.getCurrSegmentPoints();
            PathSegmentType segType = it.getSegmentType();
            if (segType.isSegMoveTo()) {
                cordx = segmentArray[0];
                cordy = segmentArray[1];
                path = path.setX(Math.round(cordx)).setY(Math.round(cordy));
            } else if (segType.isSegLineTo()) {
                segments = segments.add(PathSegment.mkLineTo(Math.round(segmentArray[0]), Math.round(segmentArray[1])));
                cordx = segmentArray[0];
                cordy = segmentArray[1];
            } else if (segType.isSegCubicTo()) {
                segments = segments.add(PathSegment.mkCubicTo(Math.round(segmentArray[0]), Math.round(segmentArray[1]), Math.round(segmentArray[2]), Math.round(segmentArray[3]), Math.round(segmentArray[4]), Math.round(segmentArray[5])));
                // Only a cubic's end point becomes the current point, so its control points never
                // widen the bounds computed below.
                cordx = segmentArray[4];
                cordy = segmentArray[5];
            } else if (segType.isSegClose()) {
                segments = segments.add(PathSegment.createClosePath());
            } else {
                //??? SEG_QUADTO
                throw Err.errM(segType);
            }

            //il path contiene un boundBox per eventuali calcoli di intersezioni del path
            minX = Math.min(cordx, minX);
            maxX = Math.max(cordx, maxX);
            minY = Math.min(cordy, minY);
            maxY = Math.max(cordy, maxY);
            it.nextSegment();
            
        }
        // The bounds rect is built from the rounded min/max, with width and height given as max
        // minus min.
        Path filledPath = path.setSegments(segments).setBounds(convRect(Rect.create(Math.round(minX), Math.round(minY), Math.round(maxX - minX), Math.round(maxY - minY))));
        return filledPath;
         
    }

    //potrebbe servire il boundbox per identificare la parte che deve essere riempita con il border fill
    private Path generatePiePartSide(EllipseArcUtils piePart, EllipseArcUtils piePartTop) {
        // Both arcs are made open curves. The arc passed second is reversed, the arc passed first
        // is appended and connected, and closing the path gives one band between them.
        // drawPiePart3D passes the top plane first.
        EllipseArcUtils top = new EllipseArcUtils(piePartTop);
        EllipseArcUtils bottom = new EllipseArcUtils(piePart);
        //risolvere il problema dello slice by slice
        bottom = bottom.setIsPieSlice(false);
        top = top.setIsPieSlice(false);
        //a questo punto ho una curva aperta che va da bottom a top
        BezierPath piePartSideBezier = new BezierPath(top.ConvertToBezier());
        piePartSideBezier = piePartSideBezier.reverse();
        //appendo la parte inferiore
        piePartSideBezier.append(bottom.ConvertToBezier(), true);
        piePartSideBezier.closePath();
        //ho generato un path unico
        Path piePartSide= generatePath(piePartSideBezier);
        return piePartSide;
      
    }
    
    /// <summary>
    /// The fill is drawn before the stroke so the outline stays visible. A null fill, a null line,
    /// a line style of none and a transparent colour each skip their part, and any other colour
    /// kind throws.
    /// </summary>
    private void drawPath(Path path, RSBorderLine lineOrNull, FillColor fillOrNull) {
        if (fillOrNull != null) {
            utils.drawCmd(DrawCmd.createBgPath(DrawBgPath.create(path, convFill(fillOrNull))));
        }
        if (lineOrNull == null) {
        } else {
            LineStyle lineStylez = tryConvLineStyle(lineOrNull.getLineStyle());
            if (lineStylez != null) {
                // Thickness is converted to logical px before being placed in the path command.
                Int64 /*!long*/ thick = LengthHelper.calcLogPx(lineOrNull.getThickness());
                Color color = lineOrNull.getColor();
                if (color.isTransparent()) {
                } else if (color.isColor()) {
                    utils.drawCmd(DrawCmd.createPath(DrawPath.create(path, lineStylez, thick, utils.color(color.asColor()))));
                } else {
                    throw Err.errM(color);
                }
            }
        }
        
    }
    
    /// <summary>
    /// Bars are drawn in list order through drawBar3D, so later bars cover earlier ones where they
    /// overlap.
    /// </summary>
    private void drawBars(Bars bars) {
        for (Int32 /*!int*/ i = 0; i < bars.size(); i++) {
            BarWithDepth bwd = bars.get(i);
            Bar b = bwd.getBar();
            bwd = BarWithDepth.create(Bar.create(b.getX(), b.getY(), b.getW(), b.getH(), b.getFill(), b.getLineStyle()), bwd.getSerieNumber(), bwd.getX_depth(), bwd.getY_depth());
            drawBar3D(bwd);
        }
    }

    /// <summary>
    /// Each line is drawn as a 3D ribbon through drawLine3D, in list order.
    /// </summary>
    private void drawLineChart(LinesWithDepth lines) {
        for (Int32 /*!int*/ i = 0, linezSize = lines.size(); i < linezSize; i++) {
            LineWithDepth onelinez = lines.get(i);
            Line l = onelinez.getLine();
            onelinez = onelinez.setLine(l);
            drawLine3D(onelinez);
        }
    }
    
    private void drawVCDataRgnWithGrid(VCChartRgn chartrgn) {
        Int64 /*!long*/ px = chartrgn.getX_depth();
        Int64 /*!long*/ py = chartrgn.getY_depth();
        VCAxisRgns xAxisRgnsOrNull = chartrgn.tryGetXAxisRgns();
        VCAxisRgns yAxisRgnsOrNull = chartrgn.tryGetYAxisRgns();
        VCDataRgn dataRgn = chartrgn.getDataRgn();
        VCGridWithDepth grid = chartrgn.getGrid();
        //disegno dati e griglia
        Rect dataAreaRect = getDataRgnRect(dataRgn);
        // Pie charts draw no axes. Bar and stacked bar charts draw the axes after their data, so
        // the axes sit on top, while line charts place their axes inside drawLineChartWithGrid.
        if (dataRgn.isPie()) {
            drawPieChartWithGrid(dataRgn.asPie(), grid);
        }
        else if (dataRgn.isBar()) {
            drawBarChartWithGrid(dataRgn.asBar(), grid);
            drawVCChartAxis(xAxisRgnsOrNull, yAxisRgnsOrNull);
        }
        else if (dataRgn.isStackedbar()) {
            drawStackedBarChartWithGrid(dataRgn.asStackedbar(), grid);
            drawVCChartAxis(xAxisRgnsOrNull, yAxisRgnsOrNull);
        }  else if (dataRgn.isLine()) {
            drawLineChartWithGrid(dataRgn.asLine(), grid, px, py, dataAreaRect, xAxisRgnsOrNull, yAxisRgnsOrNull);
        } else {
            throw Err.errM(dataRgn);
        }
    }
    
    private void drawPieChartWithGrid(PieChartRgn rgn, VCGridWithDepth grid) {
        drawPieChart(rgn);
    }
    
    private void drawBarChartWithGrid(BarChartRgn rgn, VCGridWithDepth grid) {
        drawBarsAndGrid(grid, rgn.getSplitBars().getBarsUnderAxe(), rgn.getSplitBars().getBarsAboveAxe());
    }
    
    private void drawStackedBarChartWithGrid(StackedBarChartRgn rgn, VCGridWithDepth grid) {
        drawBarsAndGrid(grid, rgn.getSplitBars().getBarsUnderAxe(), rgn.getSplitBars().getBarsAboveAxe());
    }
    
    /// <summary>
    /// The layering is left wall, grid lines, bars below the axis, bottom wall, then bars above the
    /// axis. Because of this, the bottom wall covers the lower bars but not the upper ones.
    /// </summary>
    private void drawBarsAndGrid(VCGridWithDepth grid, Bars barsUnderAxe, Bars barsAboveAxe) {
        //complessivi
        drawGridWall(grid.tryGetLeftWall());
        //puo' solo stare in lineChart perche' e' tutto allineato in altri tipi di chart
        drawGridLines(grid.getGrid().tryGetXlines());
        drawGridLines(grid.getGrid().tryGetYlines());
        drawBars(barsUnderAxe);
        drawGridWall(grid.tryGetBottomWall());
        drawBars(barsAboveAxe);
    }

    /// <summary>
    /// Uses the same layering as the bar charts, but the axes are drawn after the bottom wall and
    /// before the top lines, so the top lines cover the axes.
    /// </summary>
    private void drawLineChartWithGrid(LineChartRgn rgn, VCGridWithDepth gridWithDepth, Int64 /*!long*/ x_depth, Int64 /*!long*/ y_depth, Rect dataRgnRect, VCAxisRgns xAxisrgnsOrNull, VCAxisRgns yAxisrgnsOrNull) {
        VCGrid vcGrid = gridWithDepth.getGrid();
        LinesWithDepth lBottom = rgn.getSplitLines().getLinesBottom();
        LinesWithDepth lTop = rgn.getSplitLines().getLinesTop();
        
        VCGridWall wallsizquadrupedOrNull = gridWithDepth.tryGetLeftWall();
        drawGridWall(wallsizquadrupedOrNull);
        drawGridLines(vcGrid.tryGetXlines());
        drawGridLines(vcGrid.tryGetYlines());
        drawLineChart(lBottom);
        //finestre
        VCGridWall walldleftquadrupedOrNull = gridWithDepth.tryGetBottomWall();
        drawGridWall(walldleftquadrupedOrNull);
        walldleftquadrupedOrNull = gridWithDepth.tryGetBottomWall();
        //assi
        drawVCChartAxis(xAxisrgnsOrNull, yAxisrgnsOrNull);
        drawLineChart(lTop);
       
    }
    
    private void drawGridWall(VCGridWall wallOrNull) {
        if (wallOrNull != null) {
            //muro lineari
            Quadrangle wall = wallOrNull.getWall();
            // The bounds come from the quadrangle's extreme corners: left from the left corners,
            // top from the top ones, right from the right ones and bottom from the bottom ones.
            Int64 /*!long*/ x = Math.min(wall.getX_bl(), wall.getX_tl()), y = Math.min(wall.getY_tl(), wall.getY_tr());
            Rect rect = Rect.create(x, y, Math.max(wall.getX_br(), wall.getX_tr()) - x, Math.max(wall.getY_bl(), wall.getY_br()) - y);
            // NOTE: Quadrangle is defined TL, TR, BR, BL
            PathSegments sgs = PathSegments.EMPTY.add(PathSegment.mkLineTo(wall.getX_tr(), wall.getY_tr())).add(PathSegment.mkLineTo(wall.getX_br(), wall.getY_br())).add(PathSegment.mkLineTo(wall.getX_bl(), wall.getY_bl())).add(PathSegment.createClosePath());
            // The path starts at top-left and runs through top-right, bottom-right and bottom-left
            // before closing. It is filled without a border, and the wall's own lines are drawn
            // over it.
            Path path = Path.create(wall.getX_tl(), wall.getY_tl(), convRect(rect), sgs);
            drawPath(path, null, wallOrNull.getFill());
            drawGridLines(wallOrNull.getLines());
        }
    }
    
    private void drawBar(Bar bar) {
        Rect r = Rect.create(bar.getX(), bar.getY(), bar.getW(), bar.getH());
        // The fill goes first and the border is stroked over it.
        drawBgRect(r, bar.getFill());
        drawRect(r, bar.getLineStyle());
    }
    
    private void drawBar3D(BarWithDepth bar3D) {
        Int64 /*!long*/ px = bar3D.getX_depth(), py = bar3D.getY_depth();
        Bar bar = bar3D.getBar();
        // With no depth on either axis, the bar is drawn flat and no faces are added.
        if (px == 0 && py == 0) {
            drawBar(bar);
            return;
        }
        //pezzi laterali
        Rect rect = Rect.create(bar.getX(), bar.getY() - py, bar.getW() + px, bar.getH() + py);
        FillColor fill = bar.getFill();
        RSBorderLine line = bar.getLineStyle();
        // The back face is the bar rect shifted by (px, -py) and is filled first, so every other
        // face covers it.
        drawBgRect(Rect.create(bar.getX() + px, bar.getY() - py, bar.getW(), bar.getH()), fill);
        //sinistra
        PathSegments ps = PathSegments.EMPTY.add(PathSegment.mkLineTo(bar.getX() + px, bar.getY() + bar.getH() - py)).add(PathSegment.mkLineTo(bar.getX() + px + bar.getW(), bar.getY() - py + bar.getH())).add(PathSegment.mkLineTo(bar.getX() + bar.getW(), bar.getY() + bar.getH())).add(PathSegment.createClosePath());
        Path path = Path.create(bar.getX(), bar.getY() + bar.getH(), convRect(rect), ps);
        drawPath(path, line, fill);
        //sotto
        ps = PathSegments.EMPTY.add(PathSegment.mkLineTo(bar.getX() + px, bar.getY() - py + bar.getH())).add(PathSegment.mkLineTo(bar.getX(), bar.getY() + bar.getH())).add(PathSegment.mkLineTo(bar.getX(), bar.getY())).add(PathSegment.createClosePath());
        path = Path.create(bar.getX() + px, bar.getY() - py, convRect(rect), ps);
        drawPath(path, line, fill);
        //destra
        ps = PathSegments.EMPTY.add(PathSegment.mkLineTo(bar.getX() + bar.getW() + px, bar.getY() - py)).add(PathSegment.mkLineTo(bar.getX() + bar.getW() + px, bar.getY() + bar.getH() - py)).add(PathSegment.mkLineTo(bar.getX() + bar.getW(), bar.getY() + bar.getH())).add(PathSegment.createClosePath());
        path = Path.create(bar.getX() + bar.getW(), bar.getY(), convRect(rect), ps);
        drawPath(path, line, fill);
        //sopra
        ps = PathSegments.EMPTY.add(PathSegment.mkLineTo(bar.getX() + bar.getW() + px, bar.getY() - py)).add(PathSegment.mkLineTo(bar.getX() + bar.getW() , bar.getY())).add(PathSegment.mkLineTo(bar.getX() , bar.getY())).add(PathSegment.createClosePath());
        path = Path.create(bar.getX() + px, bar.getY() - py, convRect(rect), ps);
        drawPath(path, line, fill);

        //centro
        Rect r = Rect.create(bar.getX(), bar.getY(), bar.getW(), bar.getH());
        drawBgRect(r, fill);
        drawRect(r, line);

    }
    
    private void drawGridLines(Lines linesOrNull) {
        // Null lines draw nothing.
        if (linesOrNull != null) {
            for (Int32 i = 0; i < linesOrNull.size(); i++) {
                Line l = linesOrNull.get(i);
                drawLine(l);
            }
        }
        
    }
    
    private void drawLine3D(LineWithDepth line3D) {
        Line line = line3D.getLine();
        Int64 /*!long*/ px = line3D.getX_depth();
        Int64 /*!long*/ py = line3D.getY_depth();
        // With zero depth, the line is drawn as a plain line.
        if (px == 0 && py == 0) {
            drawLine(line);
            return;
        }
        // The bounds span from the smaller endpoint coordinates, moved up by py, to the larger
        // ones, extended right by px. For example, (0,100)-(50,80) with px=6 and py=4 gives
        // (0,76,56,24).
        Int64 x = Math.min(line.getX1(), line.getX2());
        Int64 y = Math.min(line.getY1(), line.getY2()) - py;
        Rect rect = Rect.create(x, y,
            Math.max(line.getX1(), line.getX2()) + px - x, Math.max(line.getY1(), line.getY2()) - y);
        // The ribbon quad runs from the first endpoint to the second, then to the second shifted
        // by (px,-py), then to the first shifted the same way. It is filled with the depth fill
        // and stroked with the line's style.
        PathSegments ps = PathSegments.EMPTY.add(PathSegment.mkLineTo(line.getX2(), line.getY2())).add(PathSegment.mkLineTo(line.getX2() + px, line.getY2() - py)).add(PathSegment.mkLineTo(line.getX1() + px, line.getY1() - py)).add(PathSegment.createClosePath());
        Path path = Path.create(line.getX1(), line.getY1(), convRect(rect), ps);
        drawPath(path, line.getLineStyle(), line3D.getFill());
    }
    
    private void drawLine(Line line) {
        // A line style of none means nothing is drawn at all.
        LineStyle tryConvLsz = tryConvLineStyle(line.getLineStyle().getLineStyle());
        if (tryConvLsz == null) {
            return;
        }
        Color color = line.getLineStyle().getColor();
        Int64 /*!long*/ thickness = LengthHelper.calcLogPx(line.getLineStyle().getThickness());
        utils.drawLine(line.getX1(), line.getY1(), line.getX2(), line.getY2(), tryConvLsz, thickness, color);
    }

    /// <summary>
    /// Each token is placed at the label origin plus the token offset plus the text rect origin.
    /// Its baseline is that y plus the token's base, and it is drawn rotated about a pivot that is
    /// shared by the whole label.
    /// </summary>
    private void drawLabel(VCLabel label) {
        VCLabelTokens tokens = label.getTokens();
        RSFont font = label.getFont();
        Rect rect = label.getTextrect();
        for (Int32 /*!int*/ i = 0, szSze = tokens.size(); i < szSze; i++) {
            VCLabelToken token = tokens.get(i);
            String text = token.getText();
            Int64 /*!long*/ vx = label.getX() + token.getX() + rect.getX();
            Int64 /*!long*/ vy = label.getY() + token.getY() + rect.getY();
            //il rect del label swappato se la rotazione non e' multipla di 90 + testo centrato
            if (label.getRotation() % 180 > 0) {
                vx -= (label.getW() - label.getH());
            }
            //questa operazione fa emergere il problema delle coordinate negative
            //e' più facile vedere che succede se c'è una rotazione < 0
            Int64 /*!long*/ vbase = vy + token.getBase();
            // Both pivot coordinates use half the label height. For example, a label at (10,20)
            // with h=16 pivots at (18,28).
            Int64 /*!long*/ rotX = (label.getX() + label.getH() / 2);
            Int64 /*!long*/ rotY = (label.getY() + label.getH() / 2);
            Rect tokenRect = Rect.create(vx, vy, token.getW(), token.getH());
            drawVCLabelToken(text, font, vbase, tokenRect, token.getH(), label.getRotation(), rotX, rotY);
        }
    }
    
    /// <summary>
    /// Draws into a separate accumulator so that the token's background and text can be wrapped in
    /// a single rotated command. The inactive flag is copied from the main sink so both sinks share
    /// that setting.
    /// </summary>
    private void drawVCLabelToken(String text, RSFont font, Int64 /*!long*/ textBase, Rect rect, Int64 /*!long*/ lineH, Double /*!double*/ rotation, Int64 /*!long*/ rotX, Int64 /*!long*/ rotY) {
        DrawingAccumulator accum = new DrawingAccumulator();
        DrawUtils duw = new DrawUtils(accum, false);
        duw.setDrawInactive(utils.getDrawInactive());
        Color bgcolor = font.getBgColor();
        if (bgcolor.isTransparent()) {
        } else if (bgcolor.isColor()) {
            duw.drawBg(convRect(rect), bgcolor.asColor());
        } else {
            throw Err.errM(bgcolor);
        }
        // The string is drawn after its background, so the text stays visible above the fill.
        duw.drawString(text, font, textBase, convRect(rect), lineH, true);
        DrawCmds drawCmds = accum.dispose();
        utils.drawCmd(DrawCmd.createRotatedCmds(DrawRotatedCmds.create(rotation, rotX, rotY, drawCmds)));
    }

    private void drawRect(Rect rect, RSBorderLine ls) {
        Int64 /*!long*/ thickness = LengthHelper.calcLogPx(ls.getThickness());
        Color color = ls.getColor();
        LineStyle tryConvLsz = tryConvLineStyle(ls.getLineStyle());
        // A line style of none skips the border, but it is checked only after the thickness and
        // colour have been read.
        if (tryConvLsz == null) {
            return;
        }
        utils.drawRect(convRect(rect), tryConvLsz, thickness, color);
    }
    
    private void drawBgRect(Rect rect, FillColor fill) {
        utils.drawCmd(DrawCmd.createBgFillRect(DrawBgFillRect.create(convRect(rect), convFill(fill))));
    }
    
    //OLD RectUtils
    
    private LineStyle tryConvLineStyle(elmevio.reportschema.@base.LineStyle style) {
        // Returns null for none, and every caller treats null as meaning "do not stroke". Unknown
        // styles throw.
        LineStyle ret;
        if (style.isNone()) {
            ret = null;
        } else if (style.isDashed()) {
            ret = LineStyle.createDashed();
        } else if (style.isDotdash()) {
            ret = LineStyle.createDotdash();
        } else if (style.isDotted()) {
            ret = LineStyle.createDotted();
        } else if (style.isSolid()) {
            ret = LineStyle.createSolid();
        } else {
            throw Err.errM(style);
        }
        return ret;
    }
    
    private elmevio.renderschema.Rect convRect(Rect r) {
        // The conversion copies x, y, w and h unchanged into the render-schema rect.
        elmevio.renderschema.Rect ret = elmevio.renderschema.Rect.create(r.getX(), r.getY(), r.getW(), r.getH());
        return ret;
    }
    
    // 1:1 Utils
    
    private elmevio.renderschema.FillColor convFill(FillColor fill) {
        // Maps each of the four chart fill kinds to its render-schema counterpart, converting
        // colours through utils.color. Any other kind throws.
        elmevio.renderschema.FillColor ret;
        if (fill.isColor()) {
            ret = elmevio.renderschema.FillColor.createColor(utils.color(fill.asColor()));
        } else if (fill.isAlphaColor()) {
            ret = elmevio.renderschema.FillColor.createAlphaColor(convAlpha(fill.asAlphaColor()));
        } else if (fill.isGradient()) {
            ret = elmevio.renderschema.FillColor.createGradient(convGradient(fill.asGradient()));
        } else if (fill.isTransparent()) {
            ret = elmevio.renderschema.FillColor.createTransparent();
        } else {
            throw Err.errM(fill);
        }
        return ret;
    }
    
    private elmevio.renderschema.AlphaColor convAlpha(elmevio.sybelia.chart.types.AlphaColor a) {
        // The colour is converted through utils.color and the alpha is passed through unchanged.
        elmevio.renderschema.AlphaColor ret = elmevio.renderschema.AlphaColor.create(utils.color(a.getColor()), a.getAlpha());
        return ret;
	}
    
    private elmevio.renderschema.Gradient convGradient(elmevio.sybelia.chart.types.Gradient g) {
        // Both colours go through utils.color, and the gradient's rect is converted 1:1.
        elmevio.renderschema.Gradient ret = elmevio.renderschema.Gradient.create(utils.color(g.getColor1()), utils.color(g.getColor2()), convRect(g.getRect()));
        return ret;
    }

}
}
