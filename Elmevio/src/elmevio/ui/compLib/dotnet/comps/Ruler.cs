/*
 * Builds a ruler control on the UI thread that paints a page strip along one axis: dark margins, a
 * white writable area, unit numbers with tick marks and the first paragraph's tab stops. The ruler
 * model is copied into lastData by DoRulerChanged, once in the constructor and then on each change
 * through a WinForms queue, and painting reads only that copy. The mouse handlers share drag state
 * with painting: dragging a margin handle changes dragDx, which shifts the painted margin until
 * the new margin arrives from the model. A plain click between the margins adds, removes or
 * re-inserts a tab stop through rulerMM, and the handle's preferred size is derived from the same
 * model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.compLib.types;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using ocean.common;
using ocean.delegates;
using ocean.models;
using Orientation = elmevio.ui.compLib.types.Orientation;
using Size = System.Drawing.Size;
using Color = System.Drawing.Color;

namespace elmevio.ui.compLib.dotnet.comps {
/// <summary>
/// Ruler.
/// </summary>
public class Ruler {
    //
    // private delegate
    //

    private delegate CompHandle Create(
        int size, Orientation orientation, Model rulerM, RulerMM rulerMM);
        
    //
    // public methods
    //

    public static CompHandle create(
        int size, Orientation orientation, Model rulerM, RulerMM rulerMM)
    {
        // The control and its handle are built inside UIThread.postDlg through invokeCreate, so
        // construction happens on the UI thread and the caller gets back the handle that call
        // returns.
        return (CompHandle) UIThread.postDlg(
            new Create(invokeCreate),
            new Object[] {
                size, orientation, rulerM, rulerMM
            }
        );
    }

    private static CompHandle invokeCreate(
        int size, Orientation orientation, Model rulerM, RulerMM rulerMM)
    {
        return new Ruler(
                size, orientation, rulerM, rulerMM).getHandle();
    }
    
    //
    // private fields
    //

    private readonly Orientation orientation;
    /// <summary>
    /// Thickness across the ruler in pixels: the width when vertical, the height when horizontal;
    /// DoPaint derives the bar height from it and rulerSize reports it as the preferred size on
    /// that axis.
    /// </summary>
    private readonly int size;

    private readonly Model rulerM;
    /// <summary>
    /// Receives every edit, margin changes on mouse-up and tab stop inserts or removes, while
    /// rulerM is only read and listened to.
    /// </summary>
    private readonly RulerMM rulerMM;

    private readonly PaintControl comp;
    
    /// <summary>
    /// Removes the rulerM listener added in the constructor; getHandle hands it to the component
    /// handle.
    /// </summary>
    private readonly Disposable disposer;
        
    //
    // private constructors
    //
    
    private Ruler(
        int size,
        Orientation orientation, Model rulerM, RulerMM rulerMM
    ) {
        
        this.orientation = orientation;
        this.size = size;

        this.rulerM = rulerM;
        this.rulerMM = rulerMM;

        // The paint handler reads lastData, so DoRulerChanged has to run before the first paint;
        // it does below, before the listener is registered.
        comp = PaintControl.create(new PaintControl.PaintHandler(DoPaint));
        Control control = comp.getNativeComp();
        // Only the cross-axis size is fixed here; the length along the axis is left to layout.
        if (orientation.isVertical()) {
            control.Width = size;
        } else {
            control.Height = size;
        }
        
        control.MouseDown += new MouseEventHandler(MouseDown);
        control.MouseMove += new MouseEventHandler(MouseMove);
        control.MouseUp += new MouseEventHandler(MouseUp);
        CompHelper.initControl(control);

        ProcDispatcher uiProcDispatcher = new WinFormsQueue(control);
        // Called directly once so lastData, tabPosOpt and both margin handle positions exist
        // before any paint or mouse event; later calls arrive through the queue on the UI thread.
        DoRulerChanged();
        disposer = rulerM.addListener(
            uiProcDispatcher, new ProcDelegate(new ProcHandler(DoRulerChanged)));
    }

    //
    // private methods
    //
    private bool disposing = false;
    
    /// <summary>
    /// Maps each ruler value to the handle's preferred size: a ruler equal to one built from zeros
    /// with no tab option takes no space, otherwise the thickness goes on the cross axis and 0
    /// along it. Example: vertical with size 20 gives 20x0. A value that is not a Ruler also gives
    /// 0x0.
    /// </summary>
    private object rulerSize(object o) {
        elmevio.ui.compLib.types.Ruler nothing = elmevio.ui.compLib.types.Ruler.create(
            0d, 0, 0, 0, 0, HTabPosArrayOption.createNone());
        if (o is elmevio.ui.compLib.types.Ruler) {
            elmevio.ui.compLib.types.Ruler ruler = (elmevio.ui.compLib.types.Ruler) o;
            if (ruler.eq(nothing)) {
                return Dim.create(0, 0);
            } else if (orientation.isVertical()) {
                return Dim.create(size, 0);
            } else {
                return Dim.create(0, size);
            }
        }
        return Dim.create(0, 0);
    }

    private CompHandle getHandle() {
        // The size model is derived from the same rulerM through rulerSize, then wrapped in a
        // CachedModel that compares values with equals.
        Filter filter = new FilterDelegate(new FilterHandler(rulerSize));
        Model filtered = new CachedModel(new FilterModel(rulerM, filter),
                                         Comparators.getEqualsComparator());
        return CompHelper.createHandleWithDisposer(
            comp.getNativeComp(),
            filtered, 
            disposer,
            new CompHelper.GotoClose(gotoClose)
        );
    }
    
    private void gotoClose() {
        // Set when the handle closes; from then on DoRulerChanged ignores model changes still in
        // the queue.
        disposing = true;
    }

    private elmevio.ui.compLib.types.Ruler getRulerData() {
        return (elmevio.ui.compLib.types.Ruler) rulerM.get();
    }

    // ruler
    private elmevio.ui.compLib.types.Ruler lastData; // cache
    
    /// <summary>
    /// While a drag is running the handle positions are left alone, so the drag stays anchored to
    /// where it began. Start handle = offset + startMargin, end handle = offset + total -
    /// endMargin; e.g. offset 10, total 200, margins 30 and 20 put the handles at 40 and 190.
    /// </summary>
    private void DoRulerChanged() {
        if (disposing) {
            return;
        }
        lastData = getRulerData();
        tabPosOpt = lastData.getHTabPos();
        if (!dragStart && !dragEnd) {
            marginStartPosition =
                new DragPosition(lastData.getOffset(),
                                 lastData.getStartMargin());
            marginEndPosition =
                new DragPosition(lastData.getOffset() + lastData.getTotal(),
                                 0 - lastData.getEndMargin());
        }
        // The new margins are now in lastData, so the drag delta kept since the last mouse-up must
        // no longer be applied.
        drawDragStart = false;
        drawDragEnd = false;
        comp.needPaint();
    }


    // margin
    private DragPosition marginStartPosition;
    private DragPosition marginEndPosition;
    /// <summary>
    /// Handle position at drag start minus its dragged position, negative when the handle moves
    /// toward higher coordinates; DoPaint subtracts it from the start margin and adds it to the end
    /// margin.
    /// </summary>
    private int dragDx;
    /// <summary>
    /// Handle position minus the mouse at mouse-down, added to later mouse coordinates so the
    /// handle keeps its distance to the cursor instead of jumping onto it.
    /// </summary>
    private int dragOffset;
    /// <summary>
    /// At most one of dragStart and dragEnd is set; MouseDown tests the start handle first.
    /// </summary>
    private bool dragStart;
    private bool dragEnd;
    // in order to deal with the event listener (which runs async),
    // which fires after mouse-up
    private bool drawDragStart;
    private bool drawDragEnd;
    /// <summary>
    /// Records whether the resize cursor is showing, so MouseMove sets the cursor only when this
    /// changes.
    /// </summary>
    private bool sizeCursor;
    // tab pos
    private HTabPosArrayOption tabPosOpt;

    //
    // paint
    //
    
    private void DoPaint(Graphics g, Size s, Color bg) {
        // Paints from the cached copy, not the model; with a total of 0 or less nothing but the
        // background appears.
        elmevio.ui.compLib.types.Ruler ruler = lastData;
        if (ruler.getTotal() > 0) {
            int startM = ruler.getStartMargin();
            // During a drag, and after mouse-up until the model catches up, the margins are drawn
            // shifted by dragDx. Example: a start margin of 30 dragged 15 pixels right has dragDx
            // -15 and is drawn as 45.
            if (dragStart || drawDragStart) {
                startM -= dragDx;
            }
            int endM = ruler.getEndMargin();
            if (dragEnd || drawDragEnd) {
                endM += dragDx;
            }
            // The bar leaves 3 pixels on each side: size 20 gives a 14-pixel bar from 3 to 17.
            int pTop = 3;
            int pHeight = size - pTop * 2;
            paint(g, orientation,
                  ruler.getUnit(), ruler.getOffset(),
                  ruler.getOffset() + ruler.getTotal(),
                  startM, endM, pTop, pHeight);
        }
    }

    //
    // paint
    //

    private void paint(Graphics g,
                       Orientation orientation, double cm,
                       int start, int end, int mStart, int mEnd,
                       int pTop, int pHeight) {
        // mStart and mEnd are margin widths measured in from start and end, not positions.
        // Horizontally the strip is dark from start for mStart pixels, white in between, dark for
        // the last mEnd pixels, then a 2-pixel light bar straddles each margin edge as the handle;
        // the vertical branch swaps x and y.
        using (Brush brushMargin 
                = new SolidBrush(SystemColors.ControlDark)) {
            using (Brush brushEnd
                    = new SolidBrush(SystemColors.Control)) {
                if (orientation.isHorizontal()) {
                    g.FillRectangle(brushMargin,
                                    start, pTop, mStart, pHeight);
                    g.FillRectangle(Brushes.White,
                                    start + mStart, pTop,
                                    end - start - mEnd - mStart, pHeight);
                    g.FillRectangle(brushMargin,
                                    end - mEnd, pTop, mEnd, pHeight);
                    g.FillRectangle(brushEnd,
                                    start + mStart - 1, pTop, 2, pHeight);
                    g.FillRectangle(brushEnd,
                                    end - mEnd - 1, pTop, 2, pHeight);
                } else {
                    g.FillRectangle(brushMargin,
                                    pTop, start, pHeight, mStart);
                    g.FillRectangle(Brushes.White, 
                                    pTop, start + mStart,
                                    pHeight, end - start - mEnd - mStart);
                    g.FillRectangle(brushMargin, pTop, end - mEnd,
                                    pHeight, mEnd);
                    g.FillRectangle(brushEnd,
                                    pTop, start + mStart - 1, pHeight, 2);
                    g.FillRectangle(brushEnd,
                                    pTop, end - mEnd - 1, pHeight, 2);
                }
            }
        }
            
        // Numbers and ticks sit on the bar's middle line and count from the left margin; tab signs
        // are drawn from the left margin with their foot on the bar's bottom edge and are dropped
        // past end.
        int baseLine = pTop + pHeight / 2;
        drawNumbers(orientation, g, start, end, mStart, cm, baseLine);
        if (tabPosOpt.isHTabPosStyle()) {
            drawHTabPosArray(
                tabPosOpt.asHTabPosStyle(),
                g, cm, start + mStart, pTop + pHeight, end, pHeight);
        }
    }

    private static void drawNumbers(
        Orientation orientation, Graphics g,
        int start, int end, int offset, double cm,
        int baseLine) {

        // A unit is split into quarters; the walk runs once forward and once backward from the
        // margin, so units are counted in both directions, each starting at 0 on the margin.
        Font font = FontFactory.createFont("Tahoma", 7.0f);
        float dx = (float) (cm / 4.0);
        drawNumbers(orientation, g, font, dx, start, end, offset, baseLine);
        drawNumbers(orientation, g, font, -dx, start, end, offset, baseLine);
    }

    private static void drawNumbers(
        Orientation orientation, Graphics g, Font font,
        float dx,
        int start, int end, int offset,
        int baseLine) {

        // Each round covers one unit: label n (skipped for 0, the margin itself), ticks at one
        // quarter, one half and three quarters, then step to the next unit. The range is checked
        // only at unit starts, so ticks past it are left to drawLine to drop; with negative dx the
        // walk heads toward start.
        float next = start + offset; // initial position
        float sep = next; // different numbers separator
        int n = 0; // number
        while (next >= start && next <= end) {
            if (n != 0) {
                String num = Convert.ToString(n);
                SizeF numSize = g.MeasureString(num, font);
                // A label is drawn only when it lies more than its own width from the last drawn
                // one, so labels thin out instead of overlapping on small units; sep starts at the
                // unlabelled margin.
                if (System.Math.Abs(sep - next) > numSize.Width) {
                    sep = next;
                    if (orientation.isHorizontal()) {
                        g.DrawString(num, font, Brushes.Black,
                                     next - numSize.Width / 2,
                                     baseLine - numSize.Height / 2 + 1);
                    } else {
                        g.DrawString(num, font, Brushes.Black,
                                     baseLine - numSize.Width / 2 + 1,
                                     next - numSize.Height / 2);
                    }
                }
            }
            next += dx;
            // Quarter ticks pass dx/2 as their spacing and half ticks dx, so with drawLine's limit
            // of 4 quarter ticks need a unit over 32 pixels and half ticks over 16. Example: a
            // unit of 30 gives dx 7.5; quarter spacing 3.75 is skipped, the half tick is drawn.
            drawLine(orientation, g, dx / 2, start, end,
                     next, baseLine - 1, next, baseLine + 1);
            next += dx;
            drawLine(orientation, g, dx, start, end,
                     next, baseLine - 2, next, baseLine + 2);
            next += dx;
            drawLine(orientation, g, dx / 2, start, end,
                     next, baseLine - 1, next, baseLine + 1);
            next += dx;
            n++;
        }
    }

    private static void drawLine(Orientation orientation, Graphics g,
                                 double space,
                                 int start, int end,
                                 float sx, float sy,
                                 float ex, float ey) {
        // Drops ticks outside start..end and ticks packed too close; the absolute value lets the
        // backward walk's negative spacing pass the same test.
        if (sx >= start && sx <= end && System.Math.Abs(space) > 4) {
            if (orientation.isHorizontal()) {
                g.DrawLine(Pens.Black, sx, sy, ex, ey);
            } else {
                g.DrawLine(Pens.Black, sy, sx, ey ,ex);
            }
        }
    }
    
    //
    // margin
    //
    
    private class DragPosition {
        /// <summary>
        /// point is the page edge the margin is measured from and offset the signed margin, so
        /// getPos is the handle position; MouseDrag also uses point as a limit the handle cannot
        /// pass.
        /// </summary>
        public readonly int point;
        public readonly int offset;
        
        public DragPosition(int point, int offset) {
            this.point = point;
            this.offset = offset;
        }

        public int getPos() {
            return point + offset;
        }
    }

    /// <summary>
    /// A drag starts only when the press lands within TOLLERANCE of a handle; presses elsewhere
    /// leave both drag flags unset, so MouseUp treats the release as a click.
    /// </summary>
    private void MouseDown(Object sender, MouseEventArgs e) {
        int mouse = getMouseCoord(orientation, e);
        if (isInsideStartHandler(mouse)) {
            dragOffset = marginStartPosition.getPos() - mouse;
            dragDx = 0;
            dragStart = true;
        } else if (isInsideEndHandler(mouse)) {
            dragOffset = marginEndPosition.getPos() - mouse;
            dragDx = 0;
            dragEnd = true;
        }
    }

    /// <summary>
    /// A finished drag writes the new margin and sets the drawDrag flag so the dragged margin stays
    /// on screen until the model change arrives. Example: an end margin of 20 dragged 15 pixels
    /// left has dragDx 15 and sends setEndMargin(35).
    /// </summary>
    private void MouseUp(Object sender, MouseEventArgs e) {
        if (dragStart) {
            dragStart = false;
            drawDragStart = true;
            rulerMM.setStartMargin(marginStartPosition.offset - dragDx);
        } else if (dragEnd) {
            dragEnd = false;
            drawDragEnd = true;
            rulerMM.setEndMargin(0 - marginEndPosition.offset + dragDx);
        } else {
            int mouse = getMouseCoord(orientation, e);
            if (tabPosOpt.isHTabPosStyle() && isInsideWritableDoc(mouse)) {
                HTabPosArray orig
                    = tabPosOpt.asHTabPosStyle().getFirstParTabPos();
                bool equalInAllPar
                    = tabPosOpt.asHTabPosStyle().getEqualInAllPar();
                // The hit tolerance is half the bar height (size 20 gives 7), the same height
                // drawHTabPos gives a tab sign.
                int tabPlace = (size - 6) / 2;
                int pos = convertToTabPos(mouse);
                // The stops are kept in pixels at zoom 1 and drawn scaled by the zoom, while
                // rulerMM takes ruler pixels at the current zoom (it divides by the zoom), so the
                // hit test runs at zoom 1 and a found stop goes back to the current zoom.
                double zoom = getZoomFactor(getRulerData().getUnit());
                // Both the click position and the tolerance are scaled down to zoom 1 before
                // comparing with the stored stops.
                int at = getTabPosIndexAt(orig, (int) System.Math.Round(pos / zoom),
                    (int) System.Math.Round(tabPlace / zoom));
                if (at == -1) {
                    // No stop was hit, so the position snaps to the nearest multiple of 0.3 units.
                    // Example: a unit of 37.8 gives an 11.34 step; pos 50 is 4.41 steps, rounded
                    // to 4, so 45 is inserted.
                    double cm = getRulerData().getUnit() * 0.3;
                    pos = (int) (System.Math.Round(pos / cm) * cm);
                    rulerMM.insertTabPos(pos);
                } else {
                    pos = (int) System.Math.Round(orig.get(at).getPos() * zoom);
                    // A stop shared by all paragraphs (drawn black) is removed, one not shared
                    // (drawn grey) is inserted; either way the found stop's position is sent, not
                    // the click's.
                    if (equalInAllPar) {
                        rulerMM.removeTabPos(pos);
                    } else {
                        rulerMM.insertTabPos(pos);
                    }
                }
            }
        }
        // Repaints after every release, which also shows the margin kept from a finished drag.
        comp.needPaint();
    }
    
    /// <summary>
    /// While a drag runs, moves go to MouseDrag; otherwise the cursor only shows whether the
    /// pointer hovers over a handle.
    /// </summary>
    private void MouseMove(Object sender, MouseEventArgs e) {
        if (dragStart || dragEnd) {
            if (!sizeCursor) {
                sizeCursor = true;
                bool isHoriz = orientation.isHorizontal();
                setSizeCursor(isHoriz, !isHoriz);
            }
            MouseDrag(sender, e);
        } else if (marginStartPosition != null && marginEndPosition != null) {
            int mouse = getMouseCoord(orientation, e);
            if (isInsideStartHandler(mouse) || isInsideEndHandler(mouse)) {
                if (!sizeCursor) {
                    sizeCursor = true;
                    bool isHoriz = orientation.isHorizontal();
                    setSizeCursor(isHoriz, !isHoriz);
                }
            } else {
                sizeCursor = false;
                comp.getNativeComp().Cursor = Cursors.Arrow;
            }
        }
    }

    private void setSizeCursor(bool horiz, bool vert) {            
        // At most one axis may be asked for; both false leaves the cursor unchanged.
        Err.ensure(!horiz || !vert);
        if (horiz) {
            comp.getNativeComp().Cursor = Cursors.SizeWE;
        }
        if (vert) {
            comp.getNativeComp().Cursor = Cursors.SizeNS;
        }
    }

    /// <summary>
    /// Half-width in pixels of the grab zone around each handle: a handle at 40 accepts 35 to 45.
    /// </summary>
    private const int TOLLERANCE = 5;
    
    private bool isInsideStartHandler(int mouseCoord) {
        return mouseCoord >= marginStartPosition.getPos() - TOLLERANCE
            && mouseCoord <= marginStartPosition.getPos() + TOLLERANCE; 
    }

    private bool isInsideEndHandler(int mouseCoord) {
        return mouseCoord >= marginEndPosition.getPos() - TOLLERANCE
            && mouseCoord <= marginEndPosition.getPos() + TOLLERANCE;
    }

    /// <summary>
    /// mouse plus dragOffset is where the handle would be. The start handle must stay at or after
    /// the page start and before the end handle; the end handle must stay after the start handle
    /// and at or before the page end. Moves beyond keep the last dragDx, so the handle stays at its
    /// last valid place. Example: start handle at 40, dragOffset 2, mouse 53 gives 55 and dragDx
    /// -15.
    /// </summary>
    private void MouseDrag(Object sender, MouseEventArgs e) {
        int mouse = getMouseCoord(orientation, e);
        mouse += dragOffset;
        if (dragStart) {
            if (mouse >= marginStartPosition.point
                    && mouse < marginEndPosition.getPos()) {
                dragDx = marginStartPosition.getPos() - mouse;
                comp.needPaint();
            }
        } else if (dragEnd) {
            if (mouse > marginStartPosition.getPos()
                    && mouse <= marginEndPosition.point) {
                dragDx = marginEndPosition.getPos() - mouse;
                comp.needPaint();
            }
        }
    }

    private static int getMouseCoord(Orientation orientation, MouseEventArgs e) {
        if (orientation.isHorizontal()) {
            return e.X;
        } else {
            return e.Y;
        }
    }

    //
    // tab pos
    //
    
    private bool isInsideWritableDoc(int mouse) {
        // Tested against the model's margins, strictly between them, so a click exactly on a
        // margin edge is not a tab click.
        elmevio.ui.compLib.types.Ruler data = getRulerData();
        return    mouse >
                            data.getOffset() + data.getStartMargin()
               && mouse < 
                            data.getTotal() + data.getOffset()
                          - data.getEndMargin();
    }

    private int convertToTabPos(int mouse) {
        elmevio.ui.compLib.types.Ruler data = getRulerData();
        // Tab positions are relative to the left margin: mouse 100 with offset 10 and start margin
        // 30 gives 60.
        return mouse - data.getOffset() - data.getStartMargin();
    }

    private int getTabPosIndexAt(HTabPosArray tabPos,
                                 int mouseCoordPx, int tolerancePx) {
        // minDist starts at tolerance + 1 so a stop exactly at the tolerance still counts; the
        // nearest stop wins, ties keep the lower index, and -1 means no stop was close enough, as
        // with an empty array.
        int minDist = tolerancePx + 1;
        int at = -1;
        for (int i = 0; i < tabPos.size(); i++) {
            int tabPosCoordPx = tabPos.get(i).getPos();
            int dist = System.Math.Abs(mouseCoordPx - tabPosCoordPx);
            if (dist < minDist) {
                minDist = dist;
                at = i;
            }
        }
        return at;
    }

    private static readonly int TAB_SIGN_WIDTH = 2;

    private void drawHTabPosArray(
        HTabPosStyle tabPosStyle, Graphics g,
        double cm,
        int baseX, int baseY,
        int drawingWidth, int totalHight) {

        // Only the first paragraph's stops are drawn, black when all paragraphs share them and
        // grey otherwise, matching the remove-or-insert choice in MouseUp.
        HTabPosArray tabPos = tabPosStyle.getFirstParTabPos();
        Color col;
        if (tabPosStyle.getEqualInAllPar()) {
            col = Color.Black;
        } else {
            col = Color.Gray;
        }
        for (int i = 0; i < tabPos.size(); i++) {
            drawHTabPos(
                tabPos.get(i), col,
                g, cm, baseX, baseY, drawingWidth, totalHight);
        }
    }

    private void drawHTabPos(
        HTabPos tabPos, Color col,
        Graphics g,
        double cm,
        int baseX, int baseY,
        int drawingWidth, int totalHight ) {
        int pos = tabPos.getPos();
        
        // The sign is half the bar tall. Stored positions are at zoom 1 and are scaled here: pos
        // 50 at zoom 2 from baseX 40 lands at 140. Signs beyond drawingWidth are skipped.
        int high = (int) (totalHight/2.0);
        int posX = (int) (baseX + (pos) * getZoomFactor(cm));
        if (posX > drawingWidth) {
            return;
        }
        int posY = baseY;

        SolidBrush brush = new SolidBrush(col);
        HPosType kind = tabPos.getKind();
        if (kind.isLeft()) {
            drawLeftTab(g, brush, posX, posY, high);
        } else if (kind.isRight()) {
            drawRightTab(g, brush, posX, posY, high);
        } else if (kind.isCenter()) {
            drawCenterTab(g, brush, posX, posY, high);
        } else {
            // Any kind other than left, right or center throws.
            throw Err.err("HPosType match not exhaustive");
        }
    }
    
    private double getZoomFactor(double cm) {
        // Dividing the unit's size in pixels by this constant gives the zoom used to scale tab
        // positions; a unit equal to the constant means zoom 1.
        double pixelCm = 37.79527559055118;
        return cm / pixelCm;
    }

    private void drawCenterTab(
        Graphics g,
        Brush brush,
        int posX, int posY, int high
    ) {        
        // Each sign is a 2-pixel stem of height high standing on posY plus a 2-pixel foot along
        // posY; here the foot spans both sides, from posX - high + 2 to posX + high, e.g. from
        // posX - 5 for 12 pixels when high is 7.
        g.FillRectangle(brush, posX, posY - high, TAB_SIGN_WIDTH, high);
        g.FillRectangle(
            brush,
            posX - high + TAB_SIGN_WIDTH, posY - TAB_SIGN_WIDTH,
            2 * high - TAB_SIGN_WIDTH, TAB_SIGN_WIDTH
        );
    }
    
    private void drawRightTab(
        Graphics g,
        Brush brush,
        int posX, int posY, int high
    ) {
        // The foot runs to the left of the stem, from posX - high + 2 up to the stem's right edge
        // at posX + 2.
        g.FillRectangle(brush, posX, posY - high, TAB_SIGN_WIDTH, high);
        g.FillRectangle(brush,
                        posX - high + TAB_SIGN_WIDTH, posY - TAB_SIGN_WIDTH,
                        high, TAB_SIGN_WIDTH);
    }

    private void drawLeftTab(
        Graphics g,
        Brush brush,
        int posX, int posY, int high
    ) {        
        // The foot runs to the right, starting at the stem's left edge and reaching high pixels.
        g.FillRectangle(brush, posX, posY - high, TAB_SIGN_WIDTH, high);
        g.FillRectangle(brush, posX, posY - TAB_SIGN_WIDTH, high, TAB_SIGN_WIDTH);
    }
}
}
