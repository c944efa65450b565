/*
 * Shows paged report output from a view model in a WinForms control and sends keyboard, mouse,
 * wheel, drag-and-drop and context-menu input back to a ViewMM. create posts construction onto the
 * UI thread. The constructor attaches nested handlers to the control's events and registers
 * DoViewModelChanged on viewM through a WinFormsQueue over the control. DoViewModelChanged copies
 * the view's geometry into fields that getLoc uses to turn control pixels into a logical location
 * and page, and DoPaint uses to draw pages, caret and rewinder icon. The nested handlers share the
 * dragInside, allowChangeCursor and disposing flags, and every registration goes into one
 * MultiDisposer owned by the component handle.
 */
using java.lang;
namespace elmevio.ui.elmevioCompLib.dotnet.comps
{
    using elmevio.logic.intf;
    using elmevio.logic.intf.types;
    using elmevio.renderschema;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.compLib.dotnet.helpers;
    using elmevio.ui.framework;
    using elmevio.ui.framework.types;
    using elmevio.ui.elmevioCompLib.@base;
    using elmevio.ui.elmevioCompLib.dotnet.gdi;
    using elmevio.ui.elmevioCompLib.dotnet.helpers;
    using elmevio.ui.elmevioCompLib.dotnet.image;
    using elmevio.ui.elmevioCompLib.dotnet.resources;
    using elmevio.ui.elmevioCompLib.types;
    using zalvoza.ocean.sybelia;
    using ocean.common;
    using ocean.delegates;
    using ocean.models;
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using ContextMenu = elmevio.ui.compLib.@base.ContextMenu;
    using Menu = elmevio.ui.compLib.@base.Menu;
    using View = elmevio.ui.elmevioCompLib.types.View;
    using Math = global::System.Math;
    using DragState = elmevio.ui.elmevioCompLib.types.DragState;
    using Image = System.Drawing.Image;
    using Pnt = elmevio.logic.intf.types.Pnt;
    using Rect = elmevio.ui.framework.types.Rect;

    public partial class ReportView : ViewHandle
    {
        /// <summary>
        /// Registration on the current context-action model. updateContextMenuListener replaces it,
        /// and CtxActDisp disposes whichever registration is current when the component is
        /// disposed.
        /// </summary>
        private Disposable contextActionListenerDisp;
        /// <summary>
        /// Set by gotoClose. Once true, invalidate and DoViewModelChanged return at once.
        /// </summary>
        private bool disposing;
        private readonly MyControl view;
        private readonly FontMS fms;
        private readonly Model viewM;
        private readonly ViewMM viewMM;
        private Model contextActionM;
        private readonly MyContextMenu ctxMenu;
        private readonly ImageSet imageSet;
        /// <summary>
        /// Index into imageSet of the icon that doDrawRewinder centres on the rewind point.
        /// </summary>
        private readonly int contScrollIcon;
        private readonly MyEventHandler eventHandler;
        private readonly MyDragSourceHandler dragSourceHandler;
        private readonly MyDragTargetHandler dragTargetHandler;
        /// <summary>
        /// Drag state shared by the drag handlers. While it is true, DoViewModelChanged leaves the
        /// cursor as it is, and DoDragDrop and DoDragLeave clear it before they act, so each of
        /// them reports at most once.
        /// </summary>
        private bool dragInside;
        /// <summary>
        /// Cleared for as long as a context-menu popup is being shown, so model changes do not
        /// replace the cursor meanwhile.
        /// </summary>
        private bool allowChangeCursor;
        /// <summary>
        /// Geometry copied from the last View model by DoViewModelChanged. getLoc reads these, so
        /// they are only current after at least one View model has arrived.
        /// </summary>
        private int viewX;
        private int viewY;
        private int firstPage;
        private int pageH;
        private int firstPageOffset;
        private int marginW;
        private int marginH;
        private float zoom;
        /// <summary>
        /// Draws the caret and makes it blink. DoViewModelChanged sets its rectangle, and the
        /// disposer stops it together with the component.
        /// </summary>
        private BlinkingCaret caret;
        /// <summary>
        /// Render output of the current view, painted page by page. It is null when the model is
        /// None.
        /// </summary>
        private RenderDocPages renderPages;
        /// <summary>
        /// Maps logical positions to control pixels for the current scroll offset, margins and
        /// zoom. It is null before the first View model and after a None model. getLoc and DoPaint
        /// test for null, and MouseWheel catches the resulting exception instead.
        /// </summary>
        private PositionTranslator tr;
        /// <summary>
        /// Image cache that DoPaint hands to GdiPainter for every page.
        /// </summary>
        private readonly WinImageCache wic;
        private readonly CompHandle handle;
        /// <summary>
        /// Queue bound to the control. Model listeners are dispatched through it, so their
        /// callbacks run where the control can be touched.
        /// </summary>
        private readonly ProcDispatcher queue;
        /// <summary>
        /// Collects the model listener, CtxActDisp and the caret. createHandle hands it to the
        /// component handle, which owns disposal from then on.
        /// </summary>
        private readonly MultiDisposer disposer;
        /// <summary>
        /// Lock object passed along with the focus call that Focus marshals into the control.
        /// </summary>
        private readonly Monitor sync;
        /// <summary>
        /// Forces a repaint on the first DoViewModelChanged, when lastView still equals the current
        /// model.
        /// </summary>
        private bool first;
        /// <summary>
        /// Model seen by the previous DoViewModelChanged, compared with the new one to decide
        /// whether to repaint.
        /// </summary>
        private ViewOption lastView;
        /// <summary>
        /// Signature of invokeCreate, so the factory can be posted as a delegate with an argument
        /// array.
        /// </summary>
        private delegate ViewHandle Create(Model viewM, ViewMM viewMM, FontMS fms, Model contextActionM, ImageSet imageSet, int contScrollIcon);

        /// <exception cref="System.Exception"/>
        public static ViewHandle create(Model viewM, ViewMM viewMM, FontMS fms, Model contextActionM, ImageSet imageSet, int contScrollIcon)
        {
            // Posts invokeCreate with the six arguments in declaration order and casts what the
            // post returns, so the caller receives the view built on the UI thread.
            return (ViewHandle) UIThread.postDlg(new Create(ReportView.invokeCreate), new object[] { viewM, viewMM, fms, contextActionM, imageSet, contScrollIcon });
        }

        /// <exception cref="System.Exception"/>
        private static ViewHandle invokeCreate(Model viewM, ViewMM viewMM, FontMS fms, Model contextActionM, ImageSet imageSet, int contScrollIcon)
        {
            return new ReportView(viewM, viewMM, fms, contextActionM, imageSet, contScrollIcon);
        }

        /// <exception cref="System.Exception"/>
        private ReportView(Model viewM, ViewMM viewMM, FontMS fms, Model contextActionM, ImageSet imageSet, int contScrollIcon)
        {
            // Field setup comes first because the helpers built below read it. view must exist
            // before the queue and the event handlers, and the queue must exist before any
            // listener is registered.
            this.first = true;
            this.contextActionListenerDisp = NO_DISP;
            this.disposing = false;
            this.dragInside = false;
            this.allowChangeCursor = true;
            this.disposer = new MultiDisposer();
            this.sync = new Monitor();
            this.contextActionM = contextActionM;
            this.contextActionListenerDisp = NO_DISP;
            this.ctxMenu = new MyContextMenu(this);
            this.fms = fms;
            this.viewM = viewM;
            this.viewMM = viewMM;
            this.imageSet = imageSet;
            this.contScrollIcon = contScrollIcon;
            // Seeds lastView with the current model. The first needRepaint therefore compares the
            // model with itself, and the first flag is what forces that initial repaint.
            this.lastView = (ViewOption) viewM.get();
            this.caret = new BlinkingCaret(this);
            this.wic = WinImageCache.create();
            this.view = new MyControl();
            // Dark background shows around and between the white pages, because DoPaint clears the
            // whole control with this colour.
            this.view.BackColor = SystemColors.ControlDark;
            this.view.Paint += new PaintEventHandler(this.DoPaint);
            this.view.Resize += new EventHandler(this.DoViewSizeChanged);
            this.queue = new WinFormsQueue(this.view);
            // Registers on the context-action model given at construction, or on nothing when it
            // is null.
            this.updateContextMenuListener(contextActionM);
            this.eventHandler = new MyEventHandler(this);
            this.dragTargetHandler = new MyDragTargetHandler(this);
            // The source handler keeps the target handler so that a drop reported on the source
            // side can read the last location the target saw.
            this.dragSourceHandler = new MyDragSourceHandler(this, this.dragTargetHandler);
            Proc modelChanged = new ProcDelegate(new ProcHandler(this.DoViewModelChanged));
            // Runs the model handler once, synchronously, so geometry, cursor, pages and caret
            // match the current model before the first paint. The listener added below covers
            // later changes.
            modelChanged.run();
            this.disposer.add(viewM.addListener(this.queue, modelChanged));
            this.disposer.add(new CtxActDisp(this));
            this.disposer.add(this.caret);
            // Built last, after every disposable is in the disposer it takes over.
            this.handle = this.createHandle();
        }

        public void setContextActionModel(Model action)
        {
            // Posts the model swap to the UI thread, where the listener and the control are
            // handled.
            UIThread.postDlg(new SetContextActionModel(this.invokeSetContextAction), new object[] { action });
        }

        /// <exception cref="System.Exception"/>
        private void updateContextMenuListener(Model caMOrNull)
        {
            // Disposes the old registration before adding a new one, so at most one context-model
            // listener is active. NO_DISP makes the first call a no-op.
            this.contextActionListenerDisp.dispose();
            if (caMOrNull == null)
            {
                this.contextActionListenerDisp = NO_DISP;
            }
            else
            {
                this.contextActionListenerDisp = caMOrNull.addListener(this.queue, new ProcDelegate(new ProcHandler(this.DoCtxMenuModelChanged)));
            }
        }

        /// <exception cref="System.Exception"/>
        private delegate void SetContextActionModel(Model contextM);

        /// <exception cref="System.Exception"/>
        private void invokeSetContextAction(Model actionOrNull)
        {
            // The field is set before the listener so that DoCtxMenuModelChanged, which reads the
            // field, sees the new model.
            this.contextActionM = actionOrNull;
            this.updateContextMenuListener(actionOrNull);
        }

        /// <exception cref="System.Exception"/>
        private void DoCtxMenuModelChanged()
        {
            // Reads the field instead of a captured model, so the model set most recently is used.
            // Its value must be a ContextMenu, which ctxMenu.update turns into a popup when its
            // state is opened.
            Model model = this.contextActionM;
            this.ctxMenu.update((ContextMenu) model.get());
        }

        public CompHandle getHandle()
        {
            return this.handle;
        }

        /// <exception cref="System.Exception"/>
        private CompHandle createHandle()
        {
            // Uses a constant preferred size for the control. gotoClose is registered as the close
            // callback.
            Model constPreferredSizeModel = CompHelper.getConstPreferredSizeModel(this.view);
            return CompHelper.createHandleWithDisposer(this.view, constPreferredSizeModel, this.disposer, new CompHelper.GotoClose(this.gotoClose));
        }

        private void gotoClose()
        {
            // Only raises the flag. Any repaint request or model change arriving after close is
            // then ignored.
            this.disposing = true;
        }

        public void invalidate(Rectangle r)
        {
            if (this.disposing)
            {
                return;
            }
            // Invalidates only the given rectangle. The caret uses this to repaint just its own
            // area.
            this.view.Invalidate(r);
        }

        /// <exception cref="System.Exception"/>
        public Proc getFocusTransfer()
        {
            // Wraps Focus in a Proc, so the caller can move focus here later by running it.
            return new ProcDelegate(new ProcHandler(this.Focus));
        }

        /// <exception cref="System.Exception"/>
        private void Focus()
        {
            // Marshals the actual Focus call into the control's thread, together with the sync
            // lock.
            WinFormsHelper.invokeInsideWinForms((Control) this.view, new DelegateWithArgs(new ProcHandler(this.invokeFocus), this.sync, new object[0]));
        }

        private void invokeFocus()
        {
            this.view.Focus();
        }

        private int GetPage()
        {
            return this.firstPage;
        }

        private void Repaint()
        {
            if (Config.DEBUG_LEVEL > 0)
            {
                global::System.Console.WriteLine("View Repainting");
            }
            // Invalidate followed by Update paints at once, instead of waiting for the next paint
            // message.
            this.view.Invalidate();
            this.view.Update();
        }

        /// <exception cref="System.Exception"/>
        private ViewOption GetViewModel()
        {
            return (ViewOption) this.viewM.get();
        }

        private ViewMM GetViewMM()
        {
            return this.viewMM;
        }

        /// <exception cref="System.Exception"/>
        private Loc getLoc(Point pnt)
        {
            // x becomes relative to the left page edge. y also adds the vertical scroll and
            // removes the top margin and the first page's offset, so it is measured from the top
            // of firstPage.
            long x = checked(pnt.X - this.marginW);
            int y = checked(this.viewY + pnt.Y - this.marginH - this.firstPageOffset);
            int page = this.firstPage;
            // Without the pageH guard, a zero page height would loop forever. A negative y is not
            // moved up a page, so points above the first page stay on firstPage.
            if (this.pageH > 0)
            {
                // Uses a strict '>' test, so a point exactly on a boundary stays on the upper
                // page. With pageH 1000 and y 2500, the loop ends at y 500 on firstPage+2.
                while (y > this.pageH)
                {
                    y = checked(y - this.pageH);
                    page = checked(page + 1);
                }
            }
            // With no translator yet (no View model), the logical coordinates stay 0 and only the
            // page is computed.
            long logX = 0L;
            long logY = 0L;
            if (this.tr != null)
            {
                PositionTranslator positionTranslator = this.tr;
                // The horizontal scroll is added back before the conversion. The device pixels
                // become logical units through dpt and are divided by zoom, then truncated to int.
                // Example: pnt.X 110, marginW 10, viewX 0, zoom 2 gives GetLogPx(100) / 2.
                logX = checked((long) ((int) (positionTranslator.dpt.GetLogPx(checked(x + this.viewX)) / this.zoom)));
                logY = checked((long) ((int) (positionTranslator.dpt.GetLogPx((long) y) / this.zoom)));
            }
            return Loc.create(logX, logY, page);
        }

        /// <exception cref="System.Exception"/>
        private void PaintEmptyPages(Graphics g, View v)
        {
            // Draws a blank page outline for every visible page slot, from the first visible page
            // for up to visPages pages, without passing pagesCount. Real content is painted over
            // these afterwards.
            int pageHeight = v.getPageHeight();
            int firstVisPageNo = v.getFirstVisPageNo();
            int visPages = v.getVisPages();
            int pagesCount = v.getPagesCount();
            DpiTranslator dpiTranslator = new DpiTranslator((float) v.getDpi());
            // The translator is built from the view's own scroll and gap values, not from the
            // cached fields, so placeholders match the model being painted.
            PositionTranslator positionTranslator = checked(new PositionTranslator(dpiTranslator, (0 - v.getX()) + v.getXGap(), (0 - v.getY()) + v.getYGap(), (float) v.getZoom()));
            positionTranslator = positionTranslator.translate(0, v.getFirstVisPageOffset());
            for (int i = v.getFirstVisPageNo(); i < pagesCount && i < checked(firstVisPageNo + visPages); i = checked(i + 1))
            {
                RectangleF rectangleF = positionTranslator.scale(1f / positionTranslator.zoom).translateRelativeRectangle(0, 0, v.getPageWidth(), v.getPageHeight());
                // The shadow strips, 3 px wide and shifted 3 px right and down, are drawn before
                // the white fill and border so the page face sits on top.
                g.FillRectangle(Brushes.Black, rectangleF.Right, rectangleF.Top + 3f, 3f, rectangleF.Height);
                g.FillRectangle(Brushes.Black, rectangleF.Left + 3f, rectangleF.Bottom, rectangleF.Width, 3f);
                g.FillRectangle(Brushes.White, rectangleF);
                g.DrawRectangle(Pens.Black, rectangleF.X, rectangleF.Y, rectangleF.Width, rectangleF.Height);
                // Each following page starts one page height lower.
                positionTranslator = positionTranslator.translate(0, pageHeight);
            }
        }

        /// <exception cref="System.Exception"/>
        private void DoPaint(object sender, PaintEventArgs e)
        {
            Stopper stopper = null;
            if (Config.DEBUG_LEVEL > 2)
            {
                stopper = new Stopper();
            }
            Graphics graphics = e.Graphics;
            // Clears the whole control first. With a None model, or before tr exists, only this
            // background remains.
            graphics.Clear(this.view.BackColor);
            ViewOption viewModel = this.GetViewModel();
            if (viewModel.isView())
            {
                if (this.tr != null)
                {
                    View view = viewModel.asView();
                    int pageHeight = view.getPageHeight();
                    int firstPageOffset = view.getFirstPageOffset();
                    // Placeholders come first, so pages without render output still show as blank
                    // sheets beneath the rendered ones.
                    this.PaintEmptyPages(graphics, view);
                    // Rendered pages start at the view's first-page offset and step down one page
                    // height each, matching the layout getLoc assumes.
                    PositionTranslator positionTranslator = this.tr.translate(0, firstPageOffset);
                    for (int i = 0; i < this.renderPages.size(); i = checked(i + 1))
                    {
                        RectangleF rectangleF = positionTranslator.scale(1f / positionTranslator.zoom).translateRelativeRectangle(0, 0, view.getPageWidth(), view.getPageHeight());
                        graphics.FillRectangle(Brushes.White, rectangleF);
                        graphics.DrawRectangle(Pens.Black, rectangleF.X, rectangleF.Y, rectangleF.Width, rectangleF.Height);
                        // The clip rectangle is passed on so the painter can limit its work to the
                        // invalidated area, for example the caret's rectangle.
                        GdiPainter.paintPage(graphics, this.fms, positionTranslator, this.renderPages.get(i), this.wic, e.ClipRectangle);
                        if (this.renderPages.get(i).tryGetCaret() != null)
                        {
                            // The caret is drawn after the content of the page that holds it, so
                            // it ends up on top of the text.
                            this.caret.PaintCaret(graphics);
                        }
                        positionTranslator = positionTranslator.translate(0, pageHeight);
                    }
                    // Draws the rewinder icon only when the view reports a rewind point.
                    doDrawRewinder(graphics, this.imageSet, view.tryGetRewind(), this.contScrollIcon);
                }
            }
            else if (!viewModel.isNone())
            {
                // Any model that is neither View nor None is rejected.
                throw Err.err();
            }
            if (Config.DEBUG_LEVEL > 2)
            {
                // stopper is non-null here because it is created under the same DEBUG_LEVEL test.
                global::System.Console.WriteLine("[UI] Paint: " + ((object) stopper.getTime()));
            }
        }

        /// <summary>
        /// Centres the 32x32 icon on the rewind point. Example: a 32x32 image gives halfW and halfH
        /// of 16, so a point at (200, 300) draws the image at (184, 284).
        /// </summary>
        private static void doDrawRewinder(Graphics g, ImageSet imageSet, Pnt pointOrNull, int contScrollIcon)
        {
            if (pointOrNull != null)
            {
                Image image32x = imageSet.getImage32x32(contScrollIcon);
                int halfW = image32x.Size.Width / 2;
                int halfH = image32x.Size.Height / 2;
                checked
                {
                    g.DrawImage(image32x, pointOrNull.getX() - halfW, pointOrNull.getY() - halfH);
                }
            }
        }

        /// <exception cref="System.Exception"/>
        private void DoViewModelChanged()
        {
            // After gotoClose, model changes are dropped so the closing control is not touched.
            if (this.disposing)
            {
                return;
            }
            ViewOption viewModel = this.GetViewModel();
            if (viewModel.isNone())
            {
                // Clearing tr makes getLoc return (0, 0, firstPage) and makes painting show only
                // the background. A null cursor maps to the arrow.
                this.renderPages = null;
                this.tr = null;
                this.view.Cursor = this.getWinCursor(null);
            }
            else if (viewModel.isView())
            {
                View view = viewModel.asView();
                this.firstPage = view.getPageNo();
                this.firstPageOffset = view.getFirstVisPageOffset();
                this.zoom = (float) view.getZoom();
                this.viewX = view.getX();
                this.marginW = view.getXGap();
                this.viewY = view.getY();
                this.marginH = view.getYGap();
                this.pageH = view.getPageHeight();
                DpiTranslator dpiTranslator = new DpiTranslator((float) view.getDpi());
                // The origin is shifted left and up by the scroll position and right and down by
                // the margins. getLoc applies the inverse mapping.
                this.tr = checked(new PositionTranslator(dpiTranslator, (0 - this.viewX) + this.marginW, (0 - this.viewY) + this.marginH, this.zoom));
                // The cursor is left alone during an in-control drag and while a context menu is
                // open, so the drag or menu cursor is not overwritten.
                if (!this.dragInside && this.allowChangeCursor)
                {
                    this.view.Cursor = this.getWinCursor(view.getMouseCursor());
                }
                this.renderPages = view.getPages();
                // The caret rectangle is computed with a translator scaled by 1/zoom, the same
                // scaling DoPaint uses for the page frames.
                this.caret.SetShape(tryGetCaretRect(view, this.tr.scale(1f / this.zoom)));
            }
            else
            {
                Err.err();
            }
            // Repainting depends on PainterFunc comparing the previous model with the new one. On
            // the first call it is forced.
            bool repaint = PainterFunc.needRepaint(this.lastView, viewModel);
            if (this.first)
            {
                repaint = true;
                this.first = false;
            }
            // Stored after the comparison, so the next change is compared against this model.
            this.lastView = viewModel;
            if (repaint)
            {
                this.Repaint();
            }
        }

        /// <summary>
        /// Returns the caret's control-pixel rectangle, or Rectangle.Empty when there is no caret
        /// or no page carries one. Empty makes BlinkingCaret stop its timer.
        /// </summary>
        private static Rectangle tryGetCaretRect(View v, PositionTranslator tr)
        {
            RectOption caret = v.getCaret();
            if (caret.isNone())
            {
                return Rectangle.Empty;
            }
            if (caret.isRect())
            {
                // The caret is placed on the first render page that reports a caret. With no such
                // page the result is Empty.
                int pageIx = findCaretPageIx(v.getPages());
                if (pageIx < 0)
                {
                    return Rectangle.Empty;
                }
                int pageHeight = v.getPageHeight();
                int firstPageOffset = v.getFirstPageOffset();
                // Vertical origin of that page. Example: offset -200, pageHeight 1100 and pageIx 1
                // give pageY 900, which is added to the caret's own y.
                int pageY = checked(firstPageOffset + pageHeight * pageIx);
                Rect rect = caret.asRect();
                RectangleF rectangleF = tr.translateRelativeRectangle(rect.getX(), checked(rect.getY() + pageY), rect.getW(), rect.getH());
                // X, Y and height are rounded from the translated rectangle, while the width is
                // taken unchanged from the model rectangle.
                return checked(new Rectangle((int) Math.Round((double) rectangleF.X), (int) Math.Round((double) rectangleF.Y), rect.getW(), (int) Math.Round((double) rectangleF.Height)));
            }
            // A caret option that is neither None nor a rectangle is rejected.
            throw Err.errM(caret);
        }

        /// <summary>
        /// Linear scan returning the index of the first page with a caret, or -1 when none has one.
        /// </summary>
        private static int findCaretPageIx(RenderDocPages rdp)
        {
            for (int i = 0; i < rdp.size(); i = checked(i + 1))
            {
                if (rdp.get(i).tryGetCaret() != null)
                {
                    return i;
                }
            }
            return -1;
        }

        private void DoViewSizeChanged(object sender, EventArgs e)
        {
            // Negative sizes are clamped to 0 before the new size goes to viewMM.
            int width = this.view.Width;
            if (width < 0)
            {
                width = 0;
            }
            int height = this.view.Height;
            if (height < 0)
            {
                height = 0;
            }
            this.GetViewMM().setSize(width, height);
        }

        private Cursor getWinCursor(MouseCursor cursor)
        {
            // Starts as the default cursor, which is returned when no branch below matches. The
            // first matching test wins.
            Cursor @default = Cursors.Default;
            if (cursor == null || cursor.isArrow())
            {
                // A null cursor, used for a None model, is shown as the arrow.
                @default = Cursors.Arrow;
            }
            else if (cursor.isText())
            {
                @default = Cursors.IBeam;
            }
            else if (cursor.isHorizResize())
            {
                @default = Cursors.SizeWE;
            }
            else if (cursor.isVerticalResize())
            {
                @default = Cursors.SizeNS;
            }
            else if (cursor.isHvtlResize())
            {
                @default = Cursors.SizeNWSE;
            }
            else if (cursor.isHvtrResize())
            {
                @default = Cursors.SizeNESW;
            }
            else if (cursor.isHvblResize())
            {
                @default = Cursors.SizeNESW;
            }
            else if (cursor.isHvbrResize())
            {
                @default = Cursors.SizeNWSE;
            }
            else if (cursor.isColumnMove())
            {
                @default = Cursors.Hand;
            }
            else if (cursor.isOverSelection())
            {
                @default = Cursors.UpArrow;
            }
            else if (cursor.isReverse())
            {
                // Custom cursors are taken from imageSet by index.
                @default = this.imageSet.getCursor(0);
            }
            else if (cursor.isOverSelection())
            {
                @default = Cursors.UpArrow;
            }
            else if (cursor.isDropCopy())
            {
                @default = Cursors.Hand;
            }
            else if (cursor.isDropMove())
            {
                @default = Cursors.Hand;
            }
            else if (cursor.isDropIllegal())
            {
                @default = Cursors.No;
            }
            else if (cursor.isVerticRewinder())
            {
                @default = this.imageSet.getCursor(1);
            }
            else if (cursor.isVerticUpRewinder())
            {
                @default = this.imageSet.getCursor(2);
            }
            else if (cursor.isVerticDownRewinder())
            {
                @default = this.imageSet.getCursor(3);
            }
            return @default;
        }

        /// <summary>
        /// Shared no-op disposable, so dispose can be called on the listener field without a null
        /// check.
        /// </summary>
        private static Disposable NO_DISP = new NoDisp();

        /// <summary>
        /// Disposable whose dispose does nothing.
        /// </summary>
        private class NoDisp : Disposable
        {
            public void dispose()
            {
            }

            public NoDisp()
            {
            }
        }

        /// <summary>
        /// Disposes the parent's context-action registration as it stands at dispose time, not at
        /// construction. The field is reassigned each time the model is swapped.
        /// </summary>
        private class CtxActDisp : Disposable
        {
            private readonly ReportView parent;

            public CtxActDisp(ReportView parent)
            {
                this.parent = parent;
            }

            public void dispose()
            {
                this.parent.contextActionListenerDisp.dispose();
            }
        }

        /// <summary>
        /// Control that paints everything itself. UserPaint, DoubleBuffer and AllPaintingInWmPaint
        /// together make WinForms draw off-screen in one pass, which avoids flicker.
        /// </summary>
        private class MyControl : Control
        {
            public MyControl()
            {
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                CompHelper.initControl(this);
            }

            /// <exception cref="System.Exception"/>
            protected override bool IsInputKey(Keys keyData)
            {
                // Every key, including arrows and Tab, is treated as input. They reach KeyDown
                // instead of being used for focus navigation.
                return true;
            }
        }

        /// <summary>
        /// Shows the context menu described by the context-action model. The resources created for
        /// each popup go into its own disposer.
        /// </summary>
        private class MyContextMenu
        {
            private readonly ReportView parent;
            private MultiDisposer disposerContextMenu = new MultiDisposer();

            public MyContextMenu(ReportView parent)
            {
                this.parent = parent;
            }

            /// <exception cref="System.Exception"/>
            public void update(ContextMenu state)
            {
                // A closed state needs no action. An opened state shows its menu at the model's
                // point, and any other state throws.
                if (state.isClosed())
                {
                    return;
                }
                if (state.isOpened())
                {
                    this.openPopup(state.getX(), state.getY(), state.asOpened());
                    return;
                }
                throw Err.err();
            }

            /// <exception cref="System.Exception"/>
            private void openPopup(int x, int y, Menu om)
            {
                // An empty menu shows no popup, and in that case viewMM is not told that it
                // closed.
                if (om.getItems().size() == 0)
                {
                    return;
                }
                System.Windows.Forms.MenuItem[] menuItemArray = MenuHelper.createMenu(om, this.parent.imageSet, this.disposerContextMenu, this.parent.view);
                System.Windows.Forms.ContextMenu contextMenu = new System.Windows.Forms.ContextMenu();
                contextMenu.MenuItems.AddRange(menuItemArray);
                // Cursor updates are suspended and the menu is attached to the control while it is
                // shown.
                this.parent.allowChangeCursor = false;
                this.parent.view.ContextMenu = contextMenu;
                contextMenu.Show(this.parent.view, new Point(x, y));
                // These steps run once Show has returned. They detach the menu, report the close
                // at the same point, re-enable cursor updates and dispose what was built for the
                // items.
                this.parent.view.ContextMenu = null;
                this.parent.viewMM.contextMenuClosed(Pnt.create(x, y));
                this.parent.allowChangeCursor = true;
                this.disposerContextMenu.dispose();
            }
        }

        /// <summary>
        /// Handles the side of drag-and-drop where this control is the source, for drags started by
        /// DoDragDrop in MouseMove.
        /// </summary>
        private class MyDragSourceHandler
        {
            private readonly ReportView parent;
            private readonly MyDragTargetHandler dragHandler;
            /// <summary>
            /// Whether the latest feedback had a drop effect other than None. Drop or cancel is
            /// only reported when it is true.
            /// </summary>
            private bool drop;

            /// <exception cref="System.Exception"/>
            public MyDragSourceHandler(ReportView parent, MyDragTargetHandler dragHandler)
            {
                this.parent = parent;
                this.dragHandler = dragHandler;
                Control view = parent.view;
                view.QueryContinueDrag += new QueryContinueDragEventHandler(this.DoDragQuery);
                view.GiveFeedback += new GiveFeedbackEventHandler(this.DoGiveFeedback);
            }

            private void DoGiveFeedback(object sender, GiveFeedbackEventArgs e)
            {
                // Records whether the target under the pointer currently accepts the data.
                this.drop = !Equals(e.Effect, DragDropEffects.None);
            }

            /// <exception cref="System.Exception"/>
            private void DoDragQuery(object sender, QueryContinueDragEventArgs e)
            {
                // Acts only when the drag ends by drop or cancel. dragInside is read and cleared
                // here, and the viewMM call is deferred through a queue on the control instead of
                // running inside the drag event.
                if (this.drop && (e.Action == DragAction.Drop || e.Action == DragAction.Cancel))
                {
                    bool wasInside = this.parent.dragInside;
                    this.parent.dragInside = false;
                    Proc delegateWithArgs = new DelegateWithArgs(new DoDragQueryDlg(this.InvokeDoDragQuery), new Monitor(), new object[] { wasInside, e });
                    new WinFormsQueue(this.parent.view).postProc(delegateWithArgs);
                }
            }

            /// <exception cref="System.Exception"/>
            private void InvokeDoDragQuery(bool inside, QueryContinueDragEventArgs e)
            {
                if (e.Action == DragAction.Drop)
                {
                    if (inside == true)
                    {
                        Loc lastLoc = this.dragHandler.getLastLoc();
                        // KeyState bit 8 is the Ctrl key, so the flag is true when Ctrl is not
                        // held. A drop inside uses the target handler's last location.
                        this.parent.GetViewMM().dndStopInside(lastLoc, (e.KeyState & 8) == 0);
                    }
                    else
                    {
                        // Drop onto some other target, with the same Ctrl-based flag.
                        this.parent.GetViewMM().dropStopOutside((e.KeyState & 8) == 0);
                    }
                }
                else if (e.Action == DragAction.Cancel)
                {
                    this.parent.GetViewMM().dndCancel();
                }
                else
                {
                    Err.err();
                }
            }

            private delegate void DoDragQueryDlg(bool inside, QueryContinueDragEventArgs e);
        }

        private partial class MyDragTargetHandler
        {
            /// <summary>
            /// Handles the side of drag-and-drop where this control is the target. lastPnt is kept
            /// in screen coordinates, and getLastLoc converts it with PointToClient before getLoc.
            /// </summary>
            private readonly ReportView parent;
            private Point lastPnt;
            private int lastKey;

            /// <exception cref="System.Exception"/>
            public MyDragTargetHandler(ReportView parent)
            {
                this.parent = parent;
                Control view = parent.view;
                // Without AllowDrop the control would receive none of the drag events below.
                view.AllowDrop = true;
                view.DragEnter += new DragEventHandler(this.DoDragEnter);
                view.DragLeave += new EventHandler(this.DoDragLeave);
                view.DragDrop += new DragEventHandler(this.DoDragDrop);
                view.DragOver += new DragEventHandler(this.DoDragOver);
            }

            private void handle(System.Exception e)
            {
                PrintException.print(e);
            }

            /// <exception cref="System.Exception"/>
            private void DoDragDrop(object sender, DragEventArgs e)
            {
                // Reports the drop only if the drag is still marked inside, and clears the mark so
                // the source side does not report it a second time.
                if (this.parent.dragInside)
                {
                    this.parent.dragInside = false;
                    this.DoDrag(true, (e.KeyState & 8) == 0);
                }
            }

            /// <exception cref="System.Exception"/>
            private void DoDragLeave(object sender, EventArgs e)
            {
                // dndExit is sent once per stay inside the control.
                if (this.parent.dragInside)
                {
                    this.parent.dragInside = false;
                    this.parent.GetViewMM().dndExit();
                }
            }

            /// <exception cref="System.Exception"/>
            public Loc getLastLoc()
            {
                // Converts the stored screen point to control coordinates and then to a logical
                // location and page.
                Point point = this.parent.view.PointToClient(this.lastPnt);
                return this.parent.getLoc(point);
            }

            /// <exception cref="System.Exception"/>
            private void DoDrag(bool drop, bool delete)
            {
                Loc lastLoc = this.getLastLoc();
                if (drop)
                {
                    // A drop moves focus into the control first, then reports where the data
                    // landed.
                    this.parent.Focus();
                    this.parent.GetViewMM().dndStopInside(lastLoc, delete);
                }
                else
                {
                    this.parent.GetViewMM().dndMove(lastLoc);
                }
            }

            /// <summary>
            /// Chooses Move when Ctrl is not held and the source allows Move, otherwise Copy when
            /// allowed, otherwise None. Example: with Ctrl held and Move|Copy allowed, the result
            /// is Copy.
            /// </summary>
            private DragDropEffects getDragEffect(DragEventArgs e)
            {
                if ((e.KeyState & 8) == 0 && ((e.AllowedEffect & DragDropEffects.Move) > 0))
                {
                    return DragDropEffects.Move;
                }
                if ((e.AllowedEffect & DragDropEffects.Copy) > 0)
                {
                    return DragDropEffects.Copy;
                }
                return DragDropEffects.None;
            }
        }

        private partial class MyEventHandler
        {
            /// <summary>
            /// One wheel notch equals a delta of 120, the standard Windows wheel unit. Mouse input
            /// is tracked with a DragState machine: None, ShouldDragged for a pending data drag,
            /// IsDragged for an in-view drag with auto-scroll, IsRewind, and AfterFocusLost.
            /// </summary>
            private const int WHEEL_DATA = 120;
            private DragState state;
            private readonly ReportView parent;
            /// <summary>
            /// Set by KeyDown when the key was sent as a special key. KeyPress then skips the
            /// character produced by the same keystroke.
            /// </summary>
            private bool keyHandled;
            private bool leftMousePressed;
            private bool rightMousePressed;
            private bool middleMousePressed;
            /// <summary>
            /// Control point where the current press began. It is used as the drag origin and for
            /// the drag-size threshold.
            /// </summary>
            private Point dragStartPnt;
            private bool special;
            private Point lastClickPoint;
            private DateTime lastClickTime;
            private bool mouseMovedAfterClick;
            private int clickCount;
            private readonly AutoScrollTimer autoScrollTimer;

            /// <exception cref="System.Exception"/>
            public MyEventHandler(ReportView parent)
            {
                this.state = DragState.createNone();
                this.parent = parent;
                this.special = false;
                Control view = parent.view;
                view.KeyPress += new KeyPressEventHandler(this.KeyPress);
                view.KeyDown += new KeyEventHandler(this.KeyDown);
                view.MouseDown += new MouseEventHandler(this.MouseDown);
                view.MouseMove += new MouseEventHandler(this.MouseMove);
                view.MouseUp += new MouseEventHandler(this.MouseUp);
                view.MouseWheel += new MouseEventHandler(this.MouseWheel);
                view.LostFocus += new EventHandler(this.LostFocus);
                this.lastClickTime = DateTime.Now;
                this.autoScrollTimer = new AutoScrollTimer(this.parent);
            }

            /// <exception cref="System.Exception"/>
            private void ProcessMouseEvent(MouseGesture gesture, Point pnt)
            {
                // Modifiers are compared for equality, so a flag is set only when that modifier is
                // held alone. Ctrl+Shift, for example, sends all three flags as false.
                Keys modifierKeys = Control.ModifierKeys;
                bool alt = modifierKeys == Keys.Alt;
                bool ctrl = modifierKeys == Keys.Control;
                bool shift = modifierKeys == Keys.Shift;
                Loc loc = this.parent.getLoc(pnt);
                this.parent.GetViewMM().processMouseEvent(ELMouseEvent.create(alt, ctrl, shift, gesture, loc, Pnt.create(pnt.X, pnt.Y)));
            }

            private void LostFocus(object sender, EventArgs e)
            {
                DragState state = this.state;
                // Only states with an active gesture matter here. An IsDragged drag is cancelled
                // when focus is lost, its auto-scroll stopped and the button flags cleared, so
                // later moves are not read as a drag.
                if (!state.isNone() && !state.isShouldDragged() && !state.isIsRewind())
                {
                    if (state.isAfterFocusLost())
                    {
                        return;
                    }
                    if (state.isIsDragged())
                    {
                        this.autoScrollTimer.stop();
                        this.parent.GetViewMM().mouseDraggedCancel();
                        this.state = DragState.createAfterFocusLost();
                        this.leftMousePressed = false;
                        this.rightMousePressed = false;
                        this.middleMousePressed = false;
                        return;
                    }
                    // Any other active state is unexpected and throws.
                    throw Err.errM(state);
                }
            }

            /// <exception cref="System.Exception"/>
            private void MouseWheel(object sender, MouseEventArgs e)
            {
                try
                {
                    // The step is 8 font points converted to pixels. Example: a step of 11, a
                    // delta of 120 and 3 lines per notch give -11*120*3/120 = -33, so wheeling
                    // forward scrolls by a negative amount.
                    int step = checked((int) this.parent.tr.dpt.GetFontPx(8f));
                    int amount = checked(((0 - step) * e.Delta) * SystemInformation.MouseWheelScrollLines) / WHEEL_DATA;
                    this.parent.viewMM.scrollVertical(amount);
                }
                catch (NullReferenceException)
                {
                }
            }

            /// <exception cref="System.Exception"/>
            private void MouseMove(object sender, MouseEventArgs e)
            {
                // Marks that the mouse moved since the last click.
                this.mouseMovedAfterClick = true;
                ViewOption viewModel = this.parent.GetViewModel();
                if (viewModel.isNone())
                {
                    return;
                }
                if (viewModel.isView())
                {
                    // With no button pressed, the move is sent as a plain Move gesture.
                    if (!this.leftMousePressed && !this.rightMousePressed && !this.middleMousePressed)
                    {
                        this.ProcessMouseEvent(MouseGesture.createMove(), new Point(e.X, e.Y));
                    }
                    else if (this.state.isNone())
                    {
                        // The first move with a button down asks viewMM whether the press point
                        // starts a data drag. If it does, the state becomes ShouldDragged. If not,
                        // and the press is not special, an in-view drag starts with auto-scroll.
                        // On error nothing happens.
                        Loc loc = this.parent.getLoc(this.dragStartPnt);
                        DragStartResult dragStartResult = this.parent.GetViewMM().dragStart(loc, this.special);
                        if (dragStartResult.isDrag())
                        {
                            this.state = DragState.createShouldDragged();
                        }
                        else if (dragStartResult.isNotDrag())
                        {
                            if (!this.special)
                            {
                                this.state = DragState.createIsDragged();
                                this.ProcessMouseEvent(MouseGesture.createDragStart(), new Point(e.X, e.Y));
                                this.autoScrollTimer.setPos(new Point(e.X, e.Y));
                                this.autoScrollTimer.start();
                            }
                        }
                        else if (!dragStartResult.isError())
                        {
                            throw Err.err();
                        }
                    }
                    else if (this.state.isIsDragged())
                    {
                        // During an in-view drag, only the auto-scroll position is updated. The
                        // timer sends the scrolling.
                        this.autoScrollTimer.setPos(new Point(e.X, e.Y));
                    }
                    else if (!this.state.isAfterFocusLost())
                    {
                        if (this.state.isShouldDragged())
                        {
                            // The data drag starts once the pointer leaves the system drag
                            // rectangle on either axis. Example: DragSize 4x4, start (100, 100)
                            // and current point (103, 106) give dx 3 and dy 6, and 6 > 4 starts
                            // it.
                            Size dragSize = SystemInformation.DragSize;
                            int dx = Math.Abs(checked(e.X - this.dragStartPnt.X));
                            int dy = Math.Abs(checked(e.Y - this.dragStartPnt.Y));
                            if (dx > dragSize.Width || dy > dragSize.Height)
                            {
                                // Runs the drag through the source handler with every effect
                                // allowed. Afterwards buttons and state are reset, because the
                                // release is consumed by the drag.
                                this.parent.view.DoDragDrop(ImmOption.createNone(), DragDropEffects.All);
                                this.leftMousePressed = false;
                                this.rightMousePressed = false;
                                this.middleMousePressed = false;
                                this.state = DragState.createNone();
                            }
                        }
                        else
                        {
                            if (!this.state.isIsRewind())
                            {
                                throw Err.err();
                            }
                            // Any state other than ShouldDragged or IsRewind here is unexpected
                            // and throws.
                            this.mouseRewindMove(e, viewModel.asView());
                        }
                    }
                }
            }

            private bool isClickTimeOK(DateTime clickTime)
            {
                // True when the click comes within the system double-click time after the previous
                // one.
                int doubleClickTime = SystemInformation.DoubleClickTime;
                return clickTime.Subtract(this.lastClickTime).TotalMilliseconds <= doubleClickTime;
            }

            private bool isClickPointOK(Point clickPoint)
            {
                // Requires the exact same pixel as the previous click, with no tolerance.
                return clickPoint.X == this.lastClickPoint.X && clickPoint.Y == this.lastClickPoint.Y;
            }

            /// <exception cref="System.Exception"/>
            private void doMouseClicked(MouseEventArgs e)
            {
                MouseGesture gesture = null;
                // A right click becomes a gesture only when a context-action model exists.
                // Otherwise nothing is sent, but point and time are still recorded.
                if (Equals(e.Button, MouseButtons.Right))
                {
                    if (this.GetContextActionModel() != null)
                    {
                        gesture = MouseGesture.createRightClick();
                    }
                }
                else if (this.clickCount == 1)
                {
                    gesture = MouseGesture.createLeftClick();
                }
                else if (this.clickCount == 2)
                {
                    gesture = MouseGesture.createDoubleClick();
                }
                else
                {
                    // Any count other than 1 or 2, such as 3, becomes a multiclick carrying that
                    // count.
                    gesture = MouseGesture.createMulticlick(this.clickCount);
                }
                Point lastClickPoint = new Point(e.X, e.Y);
                if (gesture != null)
                {
                    this.ProcessMouseEvent(gesture, lastClickPoint);
                }
                // Point and time are recorded after dispatch, for the next click comparison.
                this.lastClickPoint = lastClickPoint;
                this.lastClickTime = DateTime.Now;
            }

            /// <exception cref="System.Exception"/>
            private void MouseUp(object sender, MouseEventArgs e)
            {
                if (Equals(e.Button, MouseButtons.Left))
                {
                    this.leftMousePressed = false;
                }
                if (Equals(e.Button, MouseButtons.Right))
                {
                    this.rightMousePressed = false;
                }
                if (Equals(e.Button, MouseButtons.Middle))
                {
                    this.middleMousePressed = false;
                }
                DragState state = this.state;
                // A release in None or ShouldDragged counts as a click, so a press that never
                // passed the drag threshold is still a click.
                if (state.isNone() || state.isShouldDragged())
                {
                    this.doMouseClicked(e);
                }
                else
                {
                    if (state.isIsDragged())
                    {
                        // Releasing the right button during an in-view drag does not end it. Any
                        // other button ends the drag and stops auto-scroll.
                        if (!Equals(e.Button, MouseButtons.Right))
                        {
                            this.state = DragState.createNone();
                            this.ProcessMouseEvent(MouseGesture.createDragEnd(), new Point(e.X, e.Y));
                            this.autoScrollTimer.stop();
                            return;
                        }
                        return;
                    }
                    if (state.isIsRewind())
                    {
                        this.mouseRewindEnd(e);
                        return;
                    }
                    // In AfterFocusLost the release is ignored and the state is left as it is.
                    if (state.isAfterFocusLost())
                    {
                        return;
                    }
                    throw Err.errM(state);
                }
            }

            /// <exception cref="System.Exception"/>
            private void mouseRewindStart(MouseEventArgs e)
            {
                // Enters rewind mode at the press point. viewMM stores it as the rewind base, and
                // a Rewind gesture with the middle direction is sent.
                this.state = DragState.createIsRewind();
                this.parent.viewMM.setRewindBase(ReportViewHelper.convert(new Point(e.X, e.Y)));
                this.ProcessMouseEvent(MouseGesture.createRewind(RewindDir.createMiddle()), new Point(e.X, e.Y));
            }

            /// <exception cref="System.Exception"/>
            private void mouseRewindMove(MouseEventArgs e, View view)
            {
                // Uses the rewind point held by the model. With none, the move is ignored.
                Pnt pnt = view.tryGetRewind();
                if (pnt != null)
                {
                    Point curPos = new Point(e.X, e.Y);
                    Err.errN(curPos);
                    // The vertical distance from the rewind point sets both the direction gesture
                    // and the speed of continuous scrolling.
                    int dist = ReportViewHelper.yDif(pnt, curPos);
                    this.ProcessMouseEvent(MouseGesture.createRewind(ReportViewHelper.getRewindDir(dist)), new Point(e.X, e.Y));
                    this.parent.viewMM.scrollVerticalContinuously(new Integer(dist));
                }
            }

            /// <exception cref="System.Exception"/>
            private void mouseRewindEnd(MouseEventArgs e)
            {
                // Leaves rewind mode by clearing the base and stopping continuous scroll with
                // null, then sends the end gesture.
                this.state = DragState.createNone();
                this.parent.viewMM.setRewindBase(null);
                this.parent.viewMM.scrollVerticalContinuously(null);
                this.ProcessMouseEvent(MouseGesture.createRewindEnd(), new Point(e.X, e.Y));
            }

            private ContextMenu GetContextActionModel()
            {
                // Null when no context-action model is set. doMouseClicked then drops right
                // clicks.
                if (this.parent.contextActionM == null)
                {
                    return null;
                }
                return (ContextMenu) this.parent.contextActionM.get();
            }

            /// <exception cref="System.Exception"/>
            private void KeyDown(object sender, KeyEventArgs e)
            {
                SpecialKey specialKey = null;
                Keys keyCode = e.KeyCode;
                // Here the modifiers are bit-tested, so combinations count, unlike
                // ProcessMouseEvent.
                Keys modifierKeys = Control.ModifierKeys;
                bool alt = (modifierKeys & Keys.Alt) != 0;
                bool ctrl = (modifierKeys & Keys.Control) != 0;
                bool shift = (modifierKeys & Keys.Shift) != 0;
                // Named keys map whatever the modifiers are, with the flags forwarded. Letter
                // shortcuts map only with Ctrl alone, F1, F5 and F11 only with no modifier, F2 and
                // F4 only with Ctrl alone, and F12 with or without Ctrl but never with Shift or
                // Alt.
                if (keyCode == Keys.Space)
                {
                    specialKey = SpecialKey.createSpacebar();
                }
                else if (keyCode == Keys.Return)
                {
                    specialKey = SpecialKey.createEnter();
                }
                else if (keyCode == Keys.Insert)
                {
                    specialKey = SpecialKey.createInsert();
                }
                else if (keyCode == Keys.Delete)
                {
                    specialKey = SpecialKey.createDelete();
                }
                else if (keyCode == Keys.Back)
                {
                    specialKey = SpecialKey.createBackspace();
                }
                else if (keyCode == Keys.Tab)
                {
                    specialKey = SpecialKey.createTab();
                }
                else if (keyCode == Keys.Home)
                {
                    specialKey = SpecialKey.createHome();
                }
                else if (keyCode == Keys.End)
                {
                    specialKey = SpecialKey.createEnd();
                }
                else if (keyCode == Keys.PageUp)
                {
                    specialKey = SpecialKey.createPageUp();
                }
                else if (keyCode == Keys.PageDown)
                {
                    specialKey = SpecialKey.createPageDown();
                }
                else if (keyCode == Keys.Left)
                {
                    specialKey = SpecialKey.createLeft();
                }
                else if (keyCode == Keys.Right)
                {
                    specialKey = SpecialKey.createRight();
                }
                else if (keyCode == Keys.Up)
                {
                    specialKey = SpecialKey.createUp();
                }
                else if (keyCode == Keys.Down)
                {
                    specialKey = SpecialKey.createDown();
                }
                else if (keyCode == Keys.A && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("a");
                }
                else if (keyCode == Keys.C && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("c");
                }
                else if (keyCode == Keys.V && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("v");
                }
                else if (keyCode == Keys.N && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("n");
                }
                else if (keyCode == Keys.O && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("o");
                }
                else if (keyCode == Keys.S && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("s");
                }
                else if (keyCode == Keys.Z && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("z");
                }
                else if (keyCode == Keys.Y && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("y");
                }
                else if (keyCode == Keys.X && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("x");
                }
                else if (keyCode == Keys.B && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("b");
                }
                else if (keyCode == Keys.I && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("i");
                }
                else if (keyCode == Keys.W && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("w");
                }
                else if (keyCode == Keys.F && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("f");
                }
                else if (keyCode == Keys.P && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("p");
                }
                else if (keyCode == Keys.G && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("g");
                }
                else if (keyCode == Keys.D && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("d");
                }
                else if (keyCode == Keys.U && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("u");
                }
                else if (keyCode == Keys.L && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("l");
                }
                else if (keyCode == Keys.R && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("r");
                }
                else if (keyCode == Keys.E && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("e");
                }
                else if (keyCode == Keys.J && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createOrdinary("j");
                }
                else if (keyCode == Keys.F1 && !ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createF1();
                }
                else if (keyCode == Keys.F2 && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createF2();
                }
                else if (keyCode == Keys.F4 && ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createF4();
                }
                else if (keyCode == Keys.F5 && !ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createF5();
                }
                else if (keyCode == Keys.F11 && !ctrl && !shift && !alt)
                {
                    specialKey = SpecialKey.createF11();
                }
                else if (keyCode == Keys.F12 && !shift && !alt)
                {
                    specialKey = SpecialKey.createF12();
                }
                // Mapped keys go to viewMM as special events and mark the keystroke handled.
                // Everything else is left to KeyPress.
                if (specialKey != null)
                {
                    this.keyHandled = true;
                    this.parent.GetViewMM().processKeyEvent(ELKeyboardEvent.createSpecial(ELSpecialKey.create(alt, ctrl, shift, specialKey)));
                }
                else
                {
                    this.keyHandled = false;
                }
            }

            private string convertToUnicode(char key)
            {
                // A character below 256 is taken as one byte in the system default code page and
                // converted to UTF-16. Larger characters are returned as they are. The byte cast
                // cannot overflow under this test.
                if (key < 256)
                {
                    Encoding unicode = global::System.Text.Encoding.Unicode;
                    Encoding encoding = global::System.Text.Encoding.Default;
                    byte[] sourceArray = global::System.Text.Encoding.Convert(encoding, unicode, new byte[] { checked((byte) key) });
                    char[] destinationArray = new char[unicode.GetCharCount(sourceArray, 0, sourceArray.Length)];
                    unicode.GetChars(sourceArray, 0, sourceArray.Length, destinationArray, 0);
                    return new string(destinationArray);
                }
                return Convert.ToString(key);
            }

            /// <exception cref="System.Exception"/>
            private void KeyPress(object sender, KeyPressEventArgs e)
            {
                // Runs only for keystrokes that KeyDown did not map. Example: a plain 'c' reaches
                // this point, while Ctrl+C was already sent by KeyDown.
                if (!this.keyHandled)
                {
                    if (Config.DEBUG_LEVEL > 0)
                    {
                        global::System.Console.WriteLine("Key Press");
                    }
                    int keyChar = (int) e.KeyChar;
                    // Control characters and space, codes up to 32, are not sent.
                    if (keyChar > 32)
                    {
                        char ch = e.KeyChar;
                        string ch2 = this.convertToUnicode(ch);
                        this.parent.GetViewMM().processKeyEvent(ELKeyboardEvent.createOrdinary(ch2));
                    }
                    // Every unmapped keystroke is marked handled, including the ones that were not
                    // sent.
                    e.Handled = true;
                }
            }

            /// <summary>
            /// Sends drag auto-scroll requests every 150 ms while an in-view drag is running. The
            /// pointer position is pushed in by MouseMove.
            /// </summary>
            private class AutoScrollTimer
            {
                private readonly Timer timer;
                private readonly ReportView parent;
                /// <summary>
                /// Last logical location that was sent. The -1 seed makes the first tick send,
                /// unless the location is itself (-1, -1).
                /// </summary>
                private long lastPosX;
                private long lastPosY;
                private Point pos;

                public AutoScrollTimer(ReportView parent)
                {
                    Timer timer = new Timer();
                    timer.Tick += new EventHandler(this.timerTickAction);
                    timer.Interval = 150;
                    this.timer = timer;
                    this.parent = parent;
                    this.lastPosX = -1L;
                    this.lastPosY = -1L;
                    this.pos = new Point();
                }

                /// <exception cref="System.Exception"/>
                private void timerTickAction(object sender, EventArgs e)
                {
                    Loc loc = this.parent.getLoc(new Point(this.pos.X, this.pos.Y));
                    // Sends only when the logical x or y changed. A change of page alone does not
                    // trigger a send.
                    if (this.lastPosX != loc.getX() || this.lastPosY != loc.getY())
                    {
                        this.parent.GetViewMM().setAutoScroll(AutoScroll.createDragScroll(loc));
                        this.lastPosX = loc.getX();
                        this.lastPosY = loc.getY();
                    }
                }

                public void setPos(Point pos)
                {
                    this.pos = pos;
                }

                public void start()
                {
                    this.timer.Start();
                }

                /// <summary>
                /// Stops ticking and tells viewMM to stop auto-scrolling. The last position is
                /// kept, so after a restart an unchanged location is not sent again.
                /// </summary>
                public void stop()
                {
                    this.timer.Stop();
                    this.parent.GetViewMM().setAutoScroll(AutoScroll.createNone());
                }
            }
        }

        /// <summary>
        /// Makes the caret blink every 500 ms while the control has focus and shows it steadily
        /// when it does not. The lock guards only the disposing flag.
        /// </summary>
        private class BlinkingCaret : Disposable
        {
            private bool disposing = false;
            private bool show;
            private Rectangle caretPos;
            private readonly Timer timer;
            private readonly Monitor sync = new Monitor();
            private readonly ReportView parent;

            public BlinkingCaret(ReportView parent)
            {
                Timer timer = new Timer();
                timer.Tick += new EventHandler(this.DoBlink);
                timer.Interval = 500;
                this.timer = timer;
                this.parent = parent;
                this.caretPos = Rectangle.Empty;
            }

            /// <exception cref="System.Exception"/>
            public void SetShape(Rectangle rect)
            {
                Monitor monitor = this.sync;
                global::System.Threading.Monitor.Enter(monitor);
                try
                {
                    if (this.disposing)
                    {
                        return;
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(monitor);
                }
                // Empty stops blinking and leaves show as it is. A new rectangle restarts the
                // cycle hidden. The same rectangle again leaves the timer running.
                if (rect == Rectangle.Empty)
                {
                    this.timer.Stop();
                }
                else if (!rect.Equals(this.caretPos))
                {
                    this.show = false;
                    this.timer.Start();
                }
                this.caretPos = rect;
            }

            /// <exception cref="System.Exception"/>
            private void DoBlink(object sender, EventArgs e)
            {
                Monitor monitor = this.sync;
                global::System.Threading.Monitor.Enter(monitor);
                try
                {
                    if (this.disposing)
                    {
                        return;
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(monitor);
                }
                bool newShow = this.show;
                // With focus the visibility toggles. Without focus it is forced on.
                if (this.parent.view.Focused)
                {
                    newShow = !newShow;
                }
                else
                {
                    newShow = true;
                }
                // Only the caret rectangle is invalidated, and only when visibility actually
                // changes.
                if (this.show != newShow)
                {
                    this.show = newShow;
                    this.parent.invalidate(this.caretPos);
                }
            }

            /// <exception cref="System.Exception"/>
            public void PaintCaret(Graphics g)
            {
                Monitor monitor = this.sync;
                global::System.Threading.Monitor.Enter(monitor);
                try
                {
                    if (this.disposing)
                    {
                        return;
                    }
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(monitor);
                }
                // Draws the caret only when it has a rectangle and is currently in its visible
                // phase, using the same rectangle that blinking invalidates.
                if (this.caretPos != Rectangle.Empty && this.show)
                {
                    Win32Gdi.invertOnGraphics(g, new RectInt(this.caretPos.X, this.caretPos.Y, this.caretPos.Width, this.caretPos.Height));
                }
            }

            /// <exception cref="System.Exception"/>
            public void dispose()
            {
                Monitor monitor = this.sync;
                global::System.Threading.Monitor.Enter(monitor);
                try
                {
                    // Repeated calls return early, so the timer is disposed once.
                    if (this.disposing)
                    {
                        return;
                    }
                    this.disposing = true;
                }
                finally
                {
                    global::System.Threading.Monitor.Exit(monitor);
                }
                this.timer.Dispose();
            }
        }
    }
}
