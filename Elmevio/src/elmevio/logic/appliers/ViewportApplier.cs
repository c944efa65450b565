/*
 * Keeps the state of a document viewport, either hidden (only a width, height and zoom) or shown
 * (a full Viewport with offsets, gaps, zoom variant and render document), and changes it through
 * the commands of the nested ViewportMM. Every command reads the applier's single doc field,
 * builds a new Viewport by chaining setters, and stores a new ViewportDoc back into that field.
 * Shown-state commands mostly run the same pipeline: zoom, then gaps, then clamped offsets, then
 * the window of pages to render. While hidden, most commands return without effect; setViewSize,
 * show and hide are the exceptions. dispose hands the doc back and clears the field.
 */
using elmevio.logic.appliers.helpers;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.renderschema;
using elmevio.reportschema.@base;

namespace elmevio.logic.appliers
{
    
    
    public class ViewportApplier
    {
        
        private static readonly RenderDocPage emptyPage = RenderDocPage.create(DrawCmds.EMPTY, SelectionArea.EMPTY, SelectionArea.EMPTY, null);
        
        private static readonly Viewport EMPTY_VIEWPORT = Viewport.create(0L, 0L, 0L, 0L, 0, 1.0, ZoomVariant.createNormal(), 0L, 0L, 0, RenderDoc.create(RenderDocPages.EMPTY.add(emptyPage), RenderDocDim.create(0L, 0L, RenderPageOrient.createPortrait(), RenderPageMargin.create(0L, 0L, 0L, 0L), 65536.0), 1, 0), CaretOption.createNone(), MouseCursor.createArrow(), 0, false, false, null); // one empty page of no size; show() sets zoom and size
        
        /// <summary>
        /// Current state shared by every ViewportMM made by getMM; each command reads it and
        /// replaces it with a newly built ViewportDoc.
        /// </summary>
        private ViewportDoc doc;
        
        public ViewportApplier(ViewportDoc doc)
        {
            this.doc = doc;
        }
        
        public virtual ViewportCmd.MMIntf getMM()
        {
            ViewportCmd.MMIntf mm = this.createViewportMM();
            return mm;
        }
        
        public virtual ViewportDoc dispose()
        {
            ViewportDoc result = this.doc;
            this.doc = null;
            // Checks that a doc was still held; a second call would find the field already null.
            ocean.common.Err.ensure(result != null);
            return result;
        }
        
        private ViewportCmd.MMIntf createViewportMM()
        {
            // Each call builds a new handler around this applier, so all handlers read and write
            // the same doc field.
            ViewportCmd.MMIntf mm = new ViewportApplier.ViewportMM(this);
            return mm;
        }
        
        private static ViewportDoc changeShown(Viewport viewport)
        {
            ViewportDoc result = ViewportDoc.createShown(viewport);
            return result;
        }
        
        private static ViewportDoc createHidden(ViewportDim dim)
        {
            ViewportDoc result = ViewportDoc.createHidden(dim);
            return result;
        }
        
        public class ViewportMM : ViewportCmd.MMIntf
        {
            
            private ViewportApplier owner;
            
            public ViewportMM(ViewportApplier owner)
            {
                this.owner = owner;
            }
            
            public virtual void setLogX(long x)
            {
                // A hidden doc holds no offsets, so scroll requests are dropped rather than
                // stored.
                if (owner.doc.isHidden())
                {
                    return ;
                }
                // Only the lower bound is checked here; updatePosition, in the pipeline below,
                // pulls the offset back if it runs past the content.
                ocean.common.Err.ensure(x >= 0L);
                owner.doc = ViewportApplier.changeShown(this.updateViewAndVW(owner.doc.asShown().setLogX(x), false, false));
            }
            
            public virtual void setLogY(long y)
            {
                if (owner.doc.isHidden())
                {
                    return ;
                }
                ocean.common.Err.ensure(y >= 0L);
                owner.doc = ViewportApplier.changeShown(this.updateViewAndVW(owner.doc.asShown().setLogY(y), false, false));
            }
            
            public virtual void setViewSize(int wPx, int hPx)
            {
                ocean.common.Err.ensure(wPx >= 0);
                ocean.common.Err.ensure(hPx >= 0);
                if (owner.doc.isHidden())
                {
                    // Divides by zoom first, so for zoom 2.0 an 800 px width converts 400 px. The
                    // fixed 65536.0 matches the dpi of EMPTY_VIEWPORT's render doc, which show()
                    // builds from, so the stored sizes keep their meaning after show().
                    long logW = LengthHelper.px2logpx(wPx / owner.doc.asHidden().getZoom(), 65536.0);
                    long logH = LengthHelper.px2logpx(hPx / owner.doc.asHidden().getZoom(), 65536.0);
                    owner.doc = ViewportApplier.createHidden(owner.doc.asHidden().setW(logW).setH(logH));
                }
                else if (owner.doc.isShown())
                {
                    Viewport view = owner.doc.asShown();
                    double dpi = view.getRenderView().getDim().getLogPxDpi();
                    // Logical sizes scale inversely with zoom: the same 800 px at zoom 0.5
                    // converts 1600 px, so more of the document fits.
                    long logW = LengthHelper.px2logpx(wPx / view.getZoom(), dpi);
                    long logH = LengthHelper.px2logpx(hPx / view.getZoom(), dpi);
                    owner.doc = ViewportApplier.changeShown(this.updateViewAndVW(view.setLogW(logW).setLogH(logH), false, false));
                }
                else
                {
                    throw ocean.common.Err.err();
                }
            }
            
            private Viewport updateViewAndVW(Viewport v, bool goToCaret, bool searchingCaret)
            {
                // Order matters: the zoom step can change logW and logH, which the X gap depends
                // on; the gaps set by updateView feed the position clamp; the page window uses the
                // final logY.
                v = this.updateZoom(v, v.getZoomVariant());
                v = this.updateView(v);
                Viewport result = this.updateViewportWindow(v, goToCaret, searchingCaret);
                return result;
            }
            
            private Viewport updateView(Viewport v)
            {
                v = this.updateMargin(v);
                Viewport result = this.updatePosition(v);
                return result;
            }
            
            /// <summary>
            /// Re-applies the stored variant: normal keeps the current factor, while page width and
            /// all page recompute the factor from the current size.
            /// </summary>
            private Viewport updateZoom(Viewport v, ZoomVariant zoom)
            {
                Viewport result;
                if (zoom.isNormal())
                {
                    result = this.updateZoom(v, Zoom.createNormal(v.getZoom()));
                }
                else if (zoom.isPageWidth())
                {
                    result = this.updateZoom(v, Zoom.createPageWidth());
                }
                else if (zoom.isAllPage())
                {
                    result = this.updateZoom(v, Zoom.createAllPage());
                }
                else
                {
                    throw ocean.common.Err.errM(zoom);
                }
                return result;
            }
            
            private Viewport updateZoom(Viewport v, Zoom zoom)
            {
                double newZoom;
                if (zoom.isNormal())
                {
                    v = v.setZoomVariant(ZoomVariant.createNormal());
                    newZoom = zoom.asNormal();
                }
                else if (zoom.isPageWidth())
                {
                    // The variant is set before MarginHelper is called so the gap is that of
                    // page-width mode, always MIN_VIEWPORT_MARGIN_X.
                    v = v.setZoomVariant(ZoomVariant.createPageWidth());
                    double visibleWidth = v.getLogW() * v.getZoom();
                    long pageWidth = v.getRenderView().getDim().getPageWidth();
                    long gap = MarginHelper.getXGap(v);
                    // Example: logW 1000 at zoom 1.0, page width 800, gap 40 gives 1000 / 880 ≈
                    // 1.136, so one page and two gaps fill the visible width.
                    newZoom = visibleWidth / (pageWidth + 2L * gap);
                }
                else if (zoom.isAllPage())
                {
                    v = v.setZoomVariant(ZoomVariant.createAllPage());
                    // Uses the smaller side so the whole page height plus two Y gaps, fixed at
                    // MIN_VIEWPORT_MARGIN_Y in this mode, fits the smaller of logH and logW.
                    double visibleSize = System.Math.Min(v.getLogH(), v.getLogW()) * v.getZoom();
                    long pageHeight = v.getRenderView().getDim().getPageHeight();
                    long gap = MarginHelper.getYGap(v);
                    newZoom = visibleSize / (pageHeight + 2L * gap);
                }
                else
                {
                    throw ocean.common.Err.errM(zoom);
                }
                Viewport result;
                // A zero visible size, such as a 0 px view, yields zero; zoom and sizes are then
                // left as they are, which avoids dividing by zero below.
                if (newZoom == 0.0)
                {
                    result = v;
                }
                else
                {
                    ocean.common.Err.ensure(newZoom > 0.0);
                    // Rescales the logical size so the on-screen size, logW times zoom, stays
                    // fixed: logW 1000 at zoom 1.0 becomes 500 at zoom 2.0.
                    long logW = (long) (v.getLogW() * v.getZoom() / newZoom);
                    long logH = (long) (v.getLogH() * v.getZoom() / newZoom);
                    result = v.setZoom(newZoom).setLogW(logW).setLogH(logH);
                }
                return result;
            }
            
            /// <summary>
            /// Unlike updateViewAndVW this applies the requested zoom and variant, not the stored
            /// one, then runs the rest of the pipeline without a caret jump.
            /// </summary>
            public virtual void setZoom(Zoom zoom)
            {
                ViewportDoc current = owner.doc;
                if (current.isHidden())
                {
                    return ;
                }
                if (current.isShown())
                {
                    Viewport view = current.asShown();
                    view = this.updateZoom(view, zoom);
                    view = this.updateView(view);
                    owner.doc = ViewportApplier.changeShown(this.updateViewportWindow(view, false, false));
                    return ;
                }
                throw ocean.common.Err.errM(current);
            }
            
            /// <summary>
            /// Only the page count changes; offsets and the page window are not reclamped until the
            /// next pipeline command.
            /// </summary>
            public virtual void setPagesCount(int nr)
            {
                if (owner.doc.isHidden())
                {
                    return ;
                }
                RenderDoc renderView = owner.doc.asShown().getRenderView();
                owner.doc = ViewportApplier.changeShown(owner.doc.asShown().setRenderView(renderView.setPagesCount(nr)));
            }
            
            /// <summary>
            /// Only size and zoom carry over; anything else in a previously shown viewport is
            /// replaced by the empty viewport's values. setZoom then sets the variant and runs the
            /// pipeline, which fills in gaps, offsets and the page window.
            /// </summary>
            public virtual void show(Zoom z)
            {
                long logW;
                long logH;
                double zoom;
                if (owner.doc.isHidden())
                {
                    ViewportDim dim = owner.doc.asHidden();
                    logW = dim.getW();
                    logH = dim.getH();
                    zoom = dim.getZoom();
                }
                else if (owner.doc.isShown())
                {
                    Viewport view = owner.doc.asShown();
                    logW = view.getLogW();
                    logH = view.getLogH();
                    zoom = view.getZoom();
                }
                else
                {
                    throw ocean.common.Err.err();
                }
                Viewport shown = ViewportApplier.EMPTY_VIEWPORT.setZoom(zoom).setLogW(logW).setLogH(logH);
                owner.doc = ViewportDoc.createShown(shown);
                this.setZoom(z);
            }
            
            /// <summary>
            /// Keeps only logical width, height and zoom, the fields a hidden doc can hold.
            /// </summary>
            public virtual void hide()
            {
                if (owner.doc.isHidden())
                {
                    return ;
                }
                if (owner.doc.isShown())
                {
                    owner.doc = ViewportDoc.createHidden(ViewportDim.create(owner.doc.asShown().getLogW(), owner.doc.asShown().getLogH(), owner.doc.asShown().getZoom()));
                    return ;
                }
                throw ocean.common.Err.err();
            }
            
            /// <summary>
            /// LogicConverter copies the logic state into the view; the caret flags then let
            /// updateViewportWindow move the window to the caret page.
            /// </summary>
            public virtual void update(ELState logic)
            {
                if (owner.doc.isHidden())
                {
                    return ;
                }
                Viewport view = owner.doc.asShown();
                view = LogicConverter.convert(logic, view);
                RenderCaretState caretState = logic.getCaretState().getRcs();
                view = this.updateViewAndVW(view, caretState.getGoToCaret(), caretState.getSearching());
                owner.doc = ViewportApplier.changeShown(view);
            }
            
            /// <summary>
            /// Clamps only the upper end: offsets are pulled back so the view does not run past the
            /// content's right or bottom edge.
            /// </summary>
            private Viewport updatePosition(Viewport view)
            {
                RenderDocDim dim = view.getRenderView().getDim();
                long pageHeight = dim.getPageHeight();
                long totalWidth = 2L * view.getLogXGap() + dim.getPageWidth();
                if (totalWidth < view.getLogX() + view.getLogW())
                {
                    long maxX = totalWidth - view.getLogW();
                    // Example: page width 800 and gap 40 give a total of 880; with logW 500 and
                    // logX 600 the end 1100 exceeds it, so logX becomes 380. A view wider than the
                    // content gets 0.
                    view = view.setLogX(maxX >= 0L ? maxX : 0L);
                }
                // Content height is every page stacked with one Y gap above and below, none
                // between pages.
                long totalHeight = 2L * view.getLogYGap() + pageHeight * view.getRenderView().getPagesCount();
                if (totalHeight < view.getLogY() + view.getLogH())
                {
                    long maxY = totalHeight - view.getLogH();
                    view = view.setLogY(maxY >= 0L ? maxY : 0L);
                }
                return view;
            }
            
            private Viewport updateViewportWindow(Viewport view, bool goToCaret, bool searchingCaret)
            {
                RenderDoc renderView = view.getRenderView();
                long pageHeight = renderView.getDim().getPageHeight();
                // Reset first so the flag ends true only when this call changes the window below.
                view = view.setUpdateViewportWindow(false);
                Viewport result;
                // A page height of zero or less would divide by zero, so the window is left alone.
                if (pageHeight <= 0L)
                {
                    result = view;
                }
                else
                {
                    // Example: page height 1000, Y gap 20, logY 2520 gives top page 2.
                    int topPage = (int) ((view.getLogY() - view.getLogYGap()) / pageHeight);
                    int firstPage = topPage;
                    if (goToCaret && !searchingCaret)
                    {
                        // The caret page is compared with the previous visible count; a caret
                        // already inside the window keeps the top page as first page.
                        if (view.getCaretPage() < topPage || view.getCaretPage() >= topPage + view.getVisiblePages())
                        {
                            firstPage = view.getCaretPage();
                        }
                    }
                    // Two pages beyond the whole pages covered allow for partly shown pages at the
                    // top and bottom; logH 2500 with page height 1000 gives 4.
                    int visiblePages = (int) (view.getLogH() / pageHeight + 2L);
                    // Any change to first page, page count or caret flag, or a first page that
                    // differs from the top page because of a caret jump, marks the window for
                    // refresh.
                    if (view.getFirstPageNo() != topPage || view.getFirstPageNo() != firstPage || view.getVisiblePages() != visiblePages || view.getGoToCaret() != goToCaret)
                    {
                        view = view.setFirstPageNo(firstPage);
                        view = view.setVisiblePages(visiblePages);
                        view = view.setGoToCaret(goToCaret);
                        view = view.setUpdateViewportWindow(true);
                    }
                    result = view;
                }
                return result;
            }
            
            private Viewport updateMargin(Viewport v)
            {
                // The X gap is stored first; MarginHelper's Y gap reads only the variant and the
                // minimum, so this order does not change it.
                v = v.setLogXGap(MarginHelper.getXGap(v));
                Viewport result = v.setLogYGap(MarginHelper.getYGap(v));
                return result;
            }
            
            public virtual void setUserPage(int value)
            {
                if (owner.doc.isHidden())
                {
                    return ;
                }
                if (owner.doc.isShown())
                {
                    Viewport view = owner.doc.asShown();
                    // Puts the page's top just below the Y gap: page 3 with page height 1000 and
                    // gap 20 gives logY 3020; updatePosition may pull this back near the end.
                    view = view.setLogY(value * view.getRenderView().getDim().getPageHeight() + view.getLogYGap());
                    owner.doc = ViewportApplier.changeShown(this.updateViewAndVW(view, false, false));
                    return ;
                }
                throw ocean.common.Err.errM(owner.doc);
            }
            
            public virtual void incPageNo(int value)
            {
                if (owner.doc.isHidden())
                {
                    return ;
                }
                if (owner.doc.isShown())
                {
                    // Counts from the first page of the window, which after a caret jump is the
                    // caret page rather than the page at the top of the view.
                    this.setUserPage(owner.doc.asShown().getFirstPageNo() + value);
                    return ;
                }
                throw ocean.common.Err.errM(owner.doc);
            }
            
            public virtual void setRewind(PntOption pntOption)
            {
                ViewportDoc current = owner.doc;
                if (current.isHidden())
                {
                    return ;
                }
                if (current.isShown())
                {
                    Viewport view = current.asShown();
                    // Stores the result of tryGetPnt as is, without running the pipeline.
                    view = view.setRewind(pntOption.tryGetPnt());
                    current = ViewportDoc.createShown(view);
                }
                else
                {
                    throw ocean.common.Err.errM(current);
                }
                owner.doc = current;
            }
        }
    }
}
