/*
 * Computes the small square handles drawn to show which chart element is selected. makeSelection
 * builds a drawer for one chart and one element pointer, and getRectFromChart dispatches on the
 * pointer's kind to a getter that reads that element's laid-out geometry. Box-shaped elements
 * (title, legend, axes, axis labels, background, data area, bar and pie series) give bounding
 * rectangles, which generateRects turns into four corner squares each. Lines, grid lines and grid
 * walls get squares at their points straight from makeRect. Every square's size comes from the
 * chart's width and height, read through the chart field all getters share.
 */
namespace elmevio.sybelia.chart.draw {
    using elmevio.renderschema;
    using Rect = elmevio.renderschema.Rect;
    using elmevio.reportschema.document;
    using elmevio.sybelia.chart.types;
    using elmevio.sybelia.chart.intf.types.doc;
    using elmevio;

    /// <summary>
    /// Holds one chart and one element pointer for a single selection computation; each getter
    /// builds a fresh SelectionArea from EMPTY and returns it, so no result is kept between calls.
    /// </summary>
    public class SelectionDrawer {
        
        /// <summary>
        /// Private, so instances come only from makeSelection, which uses each drawer once and
        /// drops it.
        /// </summary>
        private SelectionDrawer(VChartRgn chart, ChartElemPtr elemPtr) {
            // Divisor for the handle size in makeRect: a value of 100 makes each handle about one
            // hundredth of the chart's larger dimension.
            this.SELECTION_RECT_PERCENT = 100;
            this.chart = chart;
            this.chartElemPtr = elemPtr;
        }
        
        /// <summary>
        /// Single public entry point: returns the handle squares for elemPtr on chart, an empty
        /// area for a value-range pointer, or throws through Err.errM for an unrecognised element
        /// or data-region kind.
        /// </summary>
        public static SelectionArea makeSelection(VChartRgn chart, ChartElemPtr elemPtr) {
            SelectionDrawer drawer = new SelectionDrawer(chart, elemPtr);
            SelectionArea selection = drawer.select();
            return selection;
        }
        
        /// <summary>
        /// Builds one square handle centred on (x, y) whose side is the larger of W/100 and H/100
        /// in integer division. Example: a 640 by 480 chart gives max(6, 4) = 6, so a point at
        /// (100, 50) yields the square at (97, 47) of size 6. A chart narrower and shorter than 100
        /// units gives side 0. With an odd side such as 5, s / 2 truncates to 2, so the square
        /// reaches 3 units past the point on the right and bottom.
        /// </summary>
        private Rect makeRect(System.Int64 x, System.Int64 y) {
            System.Int64 s;
            s = System.Math.Max(this.chart.getW() / this.SELECTION_RECT_PERCENT, this.chart.getH() / this.SELECTION_RECT_PERCENT);
            Rect selectedRgn;
            selectedRgn = Rect.create(x - s / 2, y - s / 2, s, s);
            return selectedRgn;
        }
        
        /// <summary>
        /// Replaces each input rectangle by four handles at its corners, in the order top-left,
        /// top-right, bottom-left, bottom-right, so n rectangles give 4n handles and an empty area
        /// gives an empty area. The input rectangles themselves are not part of the result.
        /// </summary>
        private SelectionArea generateRects(SelectionArea rects) {
            SelectionArea handles = SelectionArea.EMPTY;
            System.Int32 rectIx = 0;
            for (; rectIx < rects.size(); rectIx++) {
                System.Int32 i = rectIx;
                {
                    Rect rect = rects.get(i);
                    handles = handles.add(this.makeRect(rect.getX(), rect.getY()));
                    handles = handles.add(this.makeRect(rect.getX() + rect.getW(), rect.getY()));
                    handles = handles.add(this.makeRect(rect.getX(), rect.getY() + rect.getH()));
                    handles = handles.add(this.makeRect(rect.getX() + rect.getW(), rect.getY() + rect.getH()));
                }
            }
            return handles;
        }
        
        /// <summary>
        /// Returns the dispatch result unchanged; the EMPTY start value is overwritten at once.
        /// </summary>
        private SelectionArea select() {
            SelectionArea selectedRect = SelectionArea.EMPTY;
            selectedRect = this.getRectFromChart();
            return selectedRect;
        }
        
        /// <summary>
        /// Picks the bounding box of the plotted data region for whichever of the four data-region
        /// kinds it holds (bar, line, stacked bar, pie); any other kind is thrown through Err.errM
        /// instead of returning null.
        /// </summary>
        private Rect getDataRgnRect(VCDataRgn dr) {
            VCDataRgn tempDr = dr;
            Rect res = null;
            if (tempDr.isBar()) {
                BarChartRgn bar = tempDr.asBar();
                res = Rect.create(bar.getX(), bar.getY(), bar.getW(), bar.getH());
            } else if (tempDr.isLine()) {
                LineChartRgn line = tempDr.asLine();
                res = Rect.create(line.getX(), line.getY(), line.getW(), line.getH());
            } else if (tempDr.isStackedbar()) {
                StackedBarChartRgn stackedbar = tempDr.asStackedbar();
                res = Rect.create(stackedbar.getX(), stackedbar.getY(), stackedbar.getW(), stackedbar.getH());
            } else if (tempDr.isPie()) {
                PieChartRgn pie = tempDr.asPie();
                res = Rect.create(pie.getX(), pie.getY(), pie.getW(), pie.getH());
            } else {
                throw ocean.common.Err.errM(tempDr);
            }
            return res;
        }
        
        /// <summary>
        /// Gives one rectangle around the X axis value labels, or an empty area when the chart has
        /// no X axis regions. Only the axes container is null-checked here; the values region is
        /// read without a check.
        /// </summary>
        private SelectionArea getRectFromXValuesLabels() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCAxisRgns axes;
            axes = this.chart.getChartRgn().tryGetXAxisRgns();
            if (axes != null) {
                VCAxisValuesRgn axisValuesRgn = axes.getAxisValuesRgn();
                Rect rectSelected = Rect.create(axisValuesRgn.getX(), axisValuesRgn.getY(), axisValuesRgn.getW(), axisValuesRgn.getH());
                selectedRgn = selectedRgn.add(rectSelected);
                return selectedRgn;
            } else {
                return selectedRgn;
            }
        }
        
        /// <summary>
        /// Same as the X version but reads the Y axis regions: one rectangle around the value
        /// labels, or empty when there is no Y axis.
        /// </summary>
        private SelectionArea getRectFromYValuesLabels() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCAxisRgns axes;
            axes = this.chart.getChartRgn().tryGetYAxisRgns();
            if (axes != null) {
                VCAxisValuesRgn axisValuesRgn = axes.getAxisValuesRgn();
                Rect rectSelected = Rect.create(axisValuesRgn.getX(), axisValuesRgn.getY(), axisValuesRgn.getW(), axisValuesRgn.getH());
                selectedRgn = selectedRgn.add(rectSelected);
                return selectedRgn;
            } else {
                return selectedRgn;
            }
        }
        
        /// <summary>
        /// The title is optional, so a null from tryGetTitleRgn gives an empty area and so no
        /// handles later.
        /// </summary>
        private SelectionArea getRectFromTitle() {
            VCTitleRgn title = this.chart.tryGetTitleRgn();
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            Rect rectSelected;
            if (title != null) {
                rectSelected = Rect.create(title.getX(), title.getY(), title.getW(), title.getH());
                return selectedRgn.add(rectSelected);
            } else {
                return selectedRgn;
            }
        }
        
        /// <summary>
        /// Works like getRectFromTitle but for the legend region; the local is named title even
        /// though it holds the legend.
        /// </summary>
        private SelectionArea getRectFromLegend() {
            VCLegendRgn title = this.chart.tryGetLegendRgn();
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            Rect rectSelected;
            if (title != null) {
                rectSelected = Rect.create(title.getX(), title.getY(), title.getW(), title.getH());
                return selectedRgn.add(rectSelected);
            } else {
                return selectedRgn;
            }
        }
        
        /// <summary>
        /// The axis line region itself, as opposed to its value labels or caption; empty when the
        /// chart has no X axis.
        /// </summary>
        private SelectionArea getRectFromAxeX() {
            VCAxisRgns axes = this.chart.getChartRgn().tryGetXAxisRgns();
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            if (axes != null) {
                VCAxisRgn axe = axes.getAxisRgn();
                Rect rectSelected = Rect.create(axe.getX(), axe.getY(), axe.getW(), axe.getH());
                selectedRgn = selectedRgn.add(rectSelected);
                return selectedRgn;
            } else {
                return selectedRgn;
            }
        }
        
        /// <summary>
        /// Two optional levels: both the X axis regions and their label region may be missing, and
        /// either null gives an empty area.
        /// </summary>
        private SelectionArea getRectFromXLabel() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCAxisRgns axes = this.chart.getChartRgn().tryGetXAxisRgns();
            if (axes != null) {
                VCAxisLabelRgn label = axes.tryGetAxisLabelRgn();
                if (label != null) {
                    return (selectedRgn = selectedRgn.add(Rect.create(label.getX(), label.getY(), label.getW(), label.getH())));
                } else {
                    return selectedRgn;
                }
            } else {
                return selectedRgn;
            }
        }
        
        /// <summary>
        /// Mirror of getRectFromXLabel for the Y axis.
        /// </summary>
        private SelectionArea getRectFromYLabel() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCAxisRgns axes = this.chart.getChartRgn().tryGetYAxisRgns();
            if (axes != null) {
                VCAxisLabelRgn label = axes.tryGetAxisLabelRgn();
                if (label != null) {
                    return (selectedRgn = selectedRgn.add(Rect.create(label.getX(), label.getY(), label.getW(), label.getH())));
                } else {
                    return selectedRgn;
                }
            } else {
                return selectedRgn;
            }
        }
        
        /// <summary>
        /// Mirror of getRectFromAxeX for the Y axis; the local is named label but holds the axis
        /// line region.
        /// </summary>
        private SelectionArea getRectFromAxeY() {
            VCAxisRgns axes = this.chart.getChartRgn().tryGetYAxisRgns();
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            if (axes != null) {
                VCAxisRgn label = axes.getAxisRgn();
                Rect rectSelected = Rect.create(label.getX(), label.getY(), label.getW(), label.getH());
                selectedRgn = selectedRgn.add(rectSelected);
                return selectedRgn;
            } else {
                return selectedRgn;
            }
        }
        
        /// <summary>
        /// The whole chart bounds; both the background and border pointers use this single
        /// rectangle.
        /// </summary>
        private Rect getRectFromBackground() {
            Rect selectedRgn = Rect.create(this.chart.getX(), this.chart.getY(), this.chart.getW(), this.chart.getH());
            return selectedRgn;
        }
        
        /// <summary>
        /// Builds a new Rect from the same X, Y, width and height, so the result has the input's
        /// position and size.
        /// </summary>
        private Rect move(Rect rect) {
            Rect selectedRgn = Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
            return selectedRgn;
        }
        
        private Rect getRectFromBar(Bar bar) {
            Rect selectedRgn = Rect.create(bar.getX(), bar.getY(), bar.getW(), bar.getH());
            return selectedRgn;
        }
        
        /// <summary>
        /// Only the front bar's rectangle is used; the depth part of a BarWithDepth adds no
        /// handles.
        /// </summary>
        private SelectionArea getAreaFromBarWD(BarWithDepth bar) {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            Rect rectSelected = this.getRectFromBar(bar.getBar());
            selectedRgn = selectedRgn.add(this.move(rectSelected));
            return selectedRgn;
        }
        
        /// <summary>
        /// Two handles, one at each end of the line, with no box around the segment.
        /// </summary>
        private SelectionArea getLineSelection(Line line2D) {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            selectedRgn = selectedRgn.add(this.makeRect(line2D.getX1(), line2D.getY1()));
            selectedRgn = selectedRgn.add(this.makeRect(line2D.getX2(), line2D.getY2()));
            return selectedRgn;
        }
        
        /// <summary>
        /// With both depths above zero, gives four handles: the two end points plus the same points
        /// moved right by the X depth and up by the Y depth. Example: line (10, 50)-(30, 40) with
        /// depths 5 and 5 gives points (10, 50), (30, 40), (15, 45) and (35, 35). With both depths
        /// zero, only the two end points are used. Mixed or negative depths match neither test and
        /// give an empty area.
        /// </summary>
        private SelectionArea getAreaFromLine(LineWithDepth line) {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            if (line.getX_depth() > 0 && line.getY_depth() > 0) {
                System.Int64 xDepth = line.getX_depth();
                System.Int64 yDepth = line.getY_depth();
                Line plottedLine = line.getLine();
                selectedRgn = selectedRgn.add(this.makeRect(plottedLine.getX1(), plottedLine.getY1()));
                selectedRgn = selectedRgn.add(this.makeRect(plottedLine.getX2(), plottedLine.getY2()));
                selectedRgn = selectedRgn.add(this.makeRect(plottedLine.getX1() + xDepth, plottedLine.getY1() - yDepth));
                selectedRgn = selectedRgn.add(this.makeRect(plottedLine.getX2() + xDepth, plottedLine.getY2() - yDepth));
            }
            if (line.getX_depth() == 0 && line.getY_depth() == 0) {
                Line plottedLine = line.getLine();
                selectedRgn = selectedRgn.add(this.makeRect(plottedLine.getX1(), plottedLine.getY1()));
                selectedRgn = selectedRgn.add(this.makeRect(plottedLine.getX2(), plottedLine.getY2()));
            }
            return selectedRgn;
        }
        
        /// <summary>
        /// Collects the rectangle of every plotted bar whose series number matches, first from the
        /// bars above the axis and then from those below, so a series crossing the axis gets boxes
        /// on both sides. getRectFromSerie then turns each rectangle into four corner handles.
        /// </summary>
        private SelectionArea getSelectionAreaFromBar(BarChartRgn barChartRgn, System.Int32 serieNumber) {
            SelectionArea selectedArea = SelectionArea.EMPTY;
            SplitBars plottedBars = barChartRgn.getSplitBars();
            System.Int32 aboveIx = 0;
            for (; aboveIx < plottedBars.getBarsAboveAxe().size(); aboveIx++) {
                System.Int32 i = aboveIx;
                {
                    BarWithDepth selectedBar = plottedBars.getBarsAboveAxe().get(i);
                    if (selectedBar.getSerieNumber() == serieNumber) {
                        selectedArea = selectedArea.concat(this.getAreaFromBarWD(selectedBar));
                    }
                }
            }
            System.Int32 underIx = 0;
            for (; underIx < plottedBars.getBarsUnderAxe().size(); underIx++) {
                System.Int32 i1 = underIx;
                {
                    BarWithDepth selectedBar1 = plottedBars.getBarsUnderAxe().get(i1);
                    if (selectedBar1.getSerieNumber() == serieNumber) {
                        selectedArea = selectedArea.concat(this.getAreaFromBarWD(selectedBar1));
                    }
                }
            }
            return selectedArea;
        }
        
        /// <summary>
        /// Same walk as getSelectionAreaFromBar, applied to the split bars of a stacked bar chart.
        /// </summary>
        private SelectionArea getSelectionAreaFromStackedBar(StackedBarChartRgn barChartRgn, System.Int32 serieNumber) {
            SelectionArea selectedArea = SelectionArea.EMPTY;
            SplitBars plottedBars = barChartRgn.getSplitBars();
            System.Int32 aboveIx = 0;
            for (; aboveIx < plottedBars.getBarsAboveAxe().size(); aboveIx++) {
                System.Int32 i = aboveIx;
                {
                    BarWithDepth selectedBar = plottedBars.getBarsAboveAxe().get(i);
                    if (selectedBar.getSerieNumber() == serieNumber) {
                        selectedArea = selectedArea.concat(this.getAreaFromBarWD(selectedBar));
                    }
                }
            }
            System.Int32 underIx = 0;
            for (; underIx < plottedBars.getBarsUnderAxe().size(); underIx++) {
                System.Int32 i1 = underIx;
                {
                    BarWithDepth selectedBar1 = plottedBars.getBarsUnderAxe().get(i1);
                    if (selectedBar1.getSerieNumber() == serieNumber) {
                        selectedArea = selectedArea.concat(this.getAreaFromBarWD(selectedBar1));
                    }
                }
            }
            return selectedArea;
        }
        
        /// <summary>
        /// Vertical grid style reads the Y lines of the grid; every line adds two end point
        /// handles, and a missing line set gives an empty area.
        /// </summary>
        private SelectionArea getRectsFromVGrid() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCChartRgn chartRgn = this.chart.getChartRgn();
            Lines Lines;
            if ((Lines = chartRgn.getGrid().getGrid().tryGetYlines()) != null) {
                System.Int32 lineIx = 0;
                for (; lineIx < Lines.size(); lineIx++) {
                    System.Int32 i = lineIx;
                    {
                        selectedRgn = selectedRgn.concat(this.getLineSelection(Lines.get(i)));
                    }
                }
            }
            return selectedRgn;
        }
        
        /// <summary>
        /// Horizontal grid style reads the X lines; like the vertical version, these points are
        /// returned as handles without passing through generateRects.
        /// </summary>
        private SelectionArea getRectsFromHGrid() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCChartRgn chartRgn = this.chart.getChartRgn();
            Lines lines;
            if ((lines = chartRgn.getGrid().getGrid().tryGetXlines()) != null) {
                System.Int32 lineIx = 0;
                for (; lineIx < lines.size(); lineIx++) {
                    System.Int32 i = lineIx;
                    {
                        selectedRgn = selectedRgn.concat(this.getLineSelection(lines.get(i)));
                    }
                }
            }
            return selectedRgn;
        }
        
        /// <summary>
        /// Returns handles directly, not rectangles: each matching line gives two or four squares
        /// from getAreaFromLine. Both lists are walked from last to first, top lines before bottom
        /// lines, so the handle order runs backwards through each list.
        /// </summary>
        private SelectionArea getSelectionAreaFromLine(LineChartRgn lineChartRgn, System.Int32 serieNumber) {
            SelectionArea selectedArea = SelectionArea.EMPTY;
            SplitLinesWithDepth plottedLines = lineChartRgn.getSplitLines();
            System.Int32 topIx = plottedLines.getLinesTop().size() - 1;
            for (; topIx >= 0; topIx += -1) {
                System.Int32 i = topIx;
                {
                    LineWithDepth selectedLine = plottedLines.getLinesTop().get(i);
                    if (selectedLine.getSerieNumber() == serieNumber) {
                        selectedArea = selectedArea.concat(this.getAreaFromLine(selectedLine));
                    }
                }
            }
            System.Int32 bottomIx = plottedLines.getLinesBottom().size() - 1;
            for (; bottomIx >= 0; bottomIx += -1) {
                System.Int32 i1 = bottomIx;
                {
                    LineWithDepth selectedLine1 = plottedLines.getLinesBottom().get(i1);
                    if (selectedLine1.getSerieNumber() == serieNumber) {
                        selectedArea = selectedArea.concat(this.getAreaFromLine(selectedLine1));
                    }
                }
            }
            return selectedArea;
        }
        
        /// <summary>
        /// The series number is used as an index into the pie list, and the radius comes from the
        /// pie's first part, so the pie needs at least one part. Pie coordinates are offset by the
        /// pie region's origin. Example: region X 100, pie X 50 and radius 20 give left edge 130
        /// and width 40. The result is the square around the circle.
        /// </summary>
        private SelectionArea getSelectionAreaFromPie(PieChartRgn pieChartRgn, System.Int32 serieNumber) {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            Pie pie = pieChartRgn.getPies().get(serieNumber);
            System.Int64 radius = pie.getPieparts().get(0).getPiepart().getRadius();
            selectedRgn = selectedRgn.add(Rect.create(pieChartRgn.getX() + pie.getX() - radius, pieChartRgn.getY() + pie.getY() - radius, radius * 2, radius * 2));
            return selectedRgn;
        }
        
        /// <summary>
        /// Dispatches on the kind of the chart's data region. Bar, stacked bar and pie series give
        /// rectangles that are turned into corner handles here, while the line case already returns
        /// handles. Other kinds throw through Err.errM.
        /// </summary>
        private SelectionArea getRectFromSerie(System.Int32 i) {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCDataRgn dataRgn = this.chart.getChartRgn().getDataRgn();
            if (dataRgn.isBar()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getSelectionAreaFromBar(dataRgn.asBar(), i)));
            } else if (dataRgn.isStackedbar()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getSelectionAreaFromStackedBar(dataRgn.asStackedbar(), i)));
            } else if (dataRgn.isLine()) {
                selectedRgn = selectedRgn.concat(this.getSelectionAreaFromLine(dataRgn.asLine(), i));
            } else if (dataRgn.isPie()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getSelectionAreaFromPie(dataRgn.asPie(), i)));
            } else {
                throw ocean.common.Err.errM(dataRgn);
            }
            return selectedRgn;
        }
        
        /// <summary>
        /// The bottom wall is a quadrangle that need not be a rectangle, so its four corners get a
        /// handle each (top-left, top-right, bottom-right, bottom-left) instead of a bounding box;
        /// no bottom wall gives empty.
        /// </summary>
        private SelectionArea getRectFromHGridWall() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCChartRgn chartRgn = this.chart.getChartRgn();
            VCGridWall grid;
            if ((grid = chartRgn.getGrid().tryGetBottomWall()) != null) {
                Quadrangle wall = grid.getWall();
                selectedRgn = selectedRgn.add(this.makeRect(wall.getX_tl(), wall.getY_tl()));
                selectedRgn = selectedRgn.add(this.makeRect(wall.getX_tr(), wall.getY_tr()));
                selectedRgn = selectedRgn.add(this.makeRect(wall.getX_br(), wall.getY_br()));
                selectedRgn = selectedRgn.add(this.makeRect(wall.getX_bl(), wall.getY_bl()));
            }
            return selectedRgn;
        }
        
        /// <summary>
        /// Same as the bottom wall, but for the left wall returned by tryGetLeftWall.
        /// </summary>
        private SelectionArea getRectFromVGridWall() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCChartRgn chartRgn = this.chart.getChartRgn();
            VCGridWall grid;
            if ((grid = chartRgn.getGrid().tryGetLeftWall()) != null) {
                Quadrangle wall = grid.getWall();
                selectedRgn = selectedRgn.add(this.makeRect(wall.getX_tl(), wall.getY_tl()));
                selectedRgn = selectedRgn.add(this.makeRect(wall.getX_tr(), wall.getY_tr()));
                selectedRgn = selectedRgn.add(this.makeRect(wall.getX_br(), wall.getY_br()));
                selectedRgn = selectedRgn.add(this.makeRect(wall.getX_bl(), wall.getY_bl()));
            }
            return selectedRgn;
        }
        
        /// <summary>
        /// Uses the chart region's depths, not the data region's. With both depths zero, the data
        /// rectangle is added unchanged (each setX and setY call writes back the same value). With
        /// both non-zero, it moves right by the X depth and up by the Y depth. If only one depth is
        /// zero, neither test matches and the area stays empty.
        /// </summary>
        private SelectionArea getRectFromDataArea() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            VCDataRgn dataRgn = this.chart.getChartRgn().getDataRgn();
            VCChartRgn chartRgn = this.chart.getChartRgn();
            Rect dataRect;
            dataRect = this.getDataRgnRect(dataRgn);
            if (chartRgn.getX_depth() == 0 && chartRgn.getY_depth() == 0) {
                dataRect = dataRect.setX(dataRect.getX());
                dataRect = dataRect.setY(dataRect.getY());
                selectedRgn = selectedRgn.add(dataRect);
            }
            if (chartRgn.getX_depth() != 0 && chartRgn.getY_depth() != 0) {
                dataRect = dataRect.setX(dataRect.getX() + chartRgn.getX_depth());
                dataRect = dataRect.setY(dataRect.getY() - chartRgn.getY_depth());
                selectedRgn = selectedRgn.add(dataRect);
            }
            return selectedRgn;
        }
        
        /// <summary>
        /// Maps each element kind to its geometry and decides whether rectangles become corner
        /// handles. Grid lines, grid walls and line series yield points and skip generateRects.
        /// Background and border return early with the corner handles of the full chart bounds. A
        /// value-range pointer falls through and yields an empty area. Any other kind throws
        /// through Err.errM.
        /// </summary>
        private SelectionArea getRectFromChart() {
            SelectionArea selectedRgn = SelectionArea.EMPTY;
            ChartElemPtr elemPtr = this.chartElemPtr;
            if (elemPtr.isTitle()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromTitle()));
            } else if (elemPtr.isSerie()) {
                selectedRgn = selectedRgn.concat(this.getRectFromSerie(elemPtr.asSerie()));
            } else if (elemPtr.isXValueLabels()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromXValuesLabels()));
            } else if (elemPtr.isYValueLabels()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromYValuesLabels()));
            } else if (elemPtr.isBackground()) {
                return (this.generateRects(selectedRgn.add(this.getRectFromBackground())));
            } else if (elemPtr.isDataArea()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromDataArea()));
            } else if (elemPtr.isHGridStyle()) {
                selectedRgn = selectedRgn.concat(this.getRectsFromHGrid());
            } else if (elemPtr.isVGridStyle()) {
                selectedRgn = selectedRgn.concat(this.getRectsFromVGrid());
            } else if (elemPtr.isLegend()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromLegend()));
            } else if (elemPtr.isAxeX()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromAxeX()));
            } else if (elemPtr.isAxeY()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromAxeY()));
            } else if (elemPtr.isAxeXLabel()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromXLabel()));
            } else if (elemPtr.isAxeYLabel()) {
                selectedRgn = selectedRgn.concat(this.generateRects(this.getRectFromYLabel()));
            } else if (elemPtr.isHGridWall()) {
                selectedRgn = selectedRgn.concat(this.getRectFromHGridWall());
            } else if (elemPtr.isVGridWall()) {
                selectedRgn = selectedRgn.concat(this.getRectFromVGridWall());
            } else if (elemPtr.isValueRange()) {
            } else if (elemPtr.isBorder()) {
                return (this.generateRects(selectedRgn.add(this.getRectFromBackground())));
            } else {
                throw ocean.common.Err.errM(elemPtr);
            }
            return selectedRgn;
        }
        /// <summary>
        /// The element whose selection is drawn; read once by getRectFromChart.
        /// </summary>
        private readonly ChartElemPtr chartElemPtr;
        
        /// <summary>
        /// Set only in the constructor, always to 100; used only by makeRect as the divisor of
        /// chart width and height.
        /// </summary>
        private readonly System.Int64 SELECTION_RECT_PERCENT;
        
        /// <summary>
        /// The chart whose laid-out regions all getters read; its width and height also set the
        /// handle size.
        /// </summary>
        private readonly VChartRgn chart;
    }
}
