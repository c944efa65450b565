/*
 * Folds an ELState into a Viewport by copying the mouse cursor and the render document, recording
 * the caret page and possibly scrolling to it, choosing which caret to draw, and finally applying
 * drag auto-scroll through AutoScrollHelper. Every step returns a new Viewport from the setters
 * and hands it on, so later steps see the earlier changes. The caret scrolling only moves logX and
 * logY toward the caret with the configured spacing and floors them at 0; ViewportApplier.update
 * then runs the zoom, margin and clamping steps on the result.
 */
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.renderschema;

namespace elmevio.logic.appliers.helpers
{
    
    
    public class LogicConverter
    {
        
        /// <summary>
        /// The render view is set before the caret and auto-scroll steps because both read its
        /// pages and dimensions.
        /// </summary>
        public static Viewport convert(ELState logic, Viewport v)
        {
            v = v.setMouseCursor(logic.getMouseCursor());
            RenderDoc renderDoc = logic.getView();
            v = LogicConverter.update(renderDoc, v);
            v = LogicConverter.updateCaret(v, renderDoc, logic.getCaretState());
            v = AutoScrollHelper.updateAutoScroll(logic.getAutoscroll(), v);
            return v;
        }
        
        private static Viewport update(RenderDoc renderDoc, Viewport v)
        {
            Viewport result = v.setRenderView(renderDoc);
            return result;
        }
        
        private static Viewport updateCaret(Viewport v, RenderDoc renderDoc, CaretState state)
        {
            RenderCaretState caretState = state.getRcs();
            // The caret page is stored only when a go-to-caret is requested; actually scrolling
            // also needs a valid caret state and no search in progress.
            if (caretState.getGoToCaret())
            {
                v = v.setCaretPage(caretState.getPage());
                if (state.getIsValid() && !caretState.getSearching())
                {
                    v = LogicConverter.jumpToCaret(v);
                }
            }
            // Resets the caret and then keeps the last page in the list that reports one.
            v = LogicConverter.setCaret(null, v);
            int i;
            for (i = 0; i < renderDoc.getPages().size(); i++)
            {
                RenderCaret caret = renderDoc.getPages().get(i).tryGetCaret();
                if (caret != null)
                {
                    v = LogicConverter.setCaret(caret.getPos(), v);
                }
            }
            return v;
        }
        
        private static Viewport setCaret(CaretCoord caretOrNull, Viewport v)
        {
            if (caretOrNull == null)
            {
                v = v.setCaret(CaretOption.createNone());
            }
            else
            {
                v = v.setCaret(CaretOption.createCaret(caretOrNull));
            }
            return v;
        }
        
        private static Viewport jumpToCaret(Viewport v)
        {
            RenderDoc renderDoc = v.getRenderView();
            int caretPage = v.getCaretPage();
            // Scrolls only when the caret page lies among the pages currently rendered in the
            // document.
            if (renderDoc.getFirstPage() <= caretPage && renderDoc.getFirstPage() + renderDoc.getPages().size() > caretPage)
            {
                // The page list is indexed from the document's first rendered page, e.g. first
                // page 4 and caret page 6 read index 2.
                RenderCaret caret = renderDoc.getPages().get(caretPage - renderDoc.getFirstPage()).tryGetCaret();
                // A page that reports no caret passes null, which falls back to bringing the whole
                // page into view.
                CaretCoord coord = caret == null ? null : caret.getPos();
                v = LogicConverter.scrollToCaretCoord(v, coord, caretPage);
            }
            return v;
        }
        
        private static Viewport scrollToCaretCoord(Viewport view, CaretCoord coordOrNull, int pageNo)
        {
            long pageHeight = view.getRenderView().getDim().getPageHeight();
            // The vertical gap is added once through caretY below, so the absolute caret y is page
            // top plus gap plus the caret offset on the page.
            long pageTop = pageNo * pageHeight;
            if (coordOrNull != null)
            {
                long caretHeight = coordOrNull.getHeight();
                long caretX = coordOrNull.getX() + view.getLogXGap();
                // Moves up by the caret height so the y value points to the caret top.
                long caretY = coordOrNull.getY() + view.getLogYGap() - caretHeight;
                view = view.setLogX(LogicConverter.scrollXToCaret(view, caretX));
                view = view.setLogY(LogicConverter.scrollYToCaret(view, pageTop + caretY, caretHeight));
            }
            else if (pageTop + pageHeight < view.getLogY() || pageTop > view.getLogY() + view.getLogH())
            {
                // Without a caret position the view jumps to the page top only when the page lies
                // wholly above or below the visible range.
                view = view.setLogY(pageTop);
            }
            return view;
        }
        
        /// <summary>
        /// Returns the new logX, leaving it unchanged while the caret x is already inside the view.
        /// </summary>
        private static long scrollXToCaret(Viewport view, long cx)
        {
            long space = Config.SCROLL_HORIZONTAL_SPACE;
            long width = view.getLogW();
            long result;
            if (cx < view.getLogX())
            {
                long x = cx - space;
                if (x < 0L)
                {
                    x = 0L;
                }
                result = x;
            }
            else if (cx > view.getLogX() + width)
            {
                // Places the caret space units inside the right edge, e.g. logX 100, width 500,
                // caret 700 and space 20 give 100 + 100 + 20 = 220, showing 220 to 720.
                long x = view.getLogX() + (cx - (view.getLogX() + width)) + space;
                long pageWidth = view.getRenderView().getDim().getPageWidth();
                if (x + width > pageWidth)
                {
                    // The right clamp to the page width runs before the floor at 0, so a view
                    // wider than the page ends at 0.
                    x = pageWidth - width;
                }
                if (x < 0L)
                {
                    x = 0L;
                }
                result = x;
            }
            else
            {
                result = view.getLogX();
            }
            return result;
        }
        
        /// <summary>
        /// Returns the new logY for a caret whose top is absCaretY and whose height is caretH,
        /// leaving it unchanged while the whole caret is visible.
        /// </summary>
        private static long scrollYToCaret(Viewport view, long absCaretY, long caretH)
        {
            long space = Config.SCROLL_VERTICAL_SPACE;
            long height = view.getLogH();
            long top = view.getLogY();
            long result;
            // A caret taller than the view minus spacing is centred instead of aligned to an edge.
            if (caretH > height - space)
            {
                // Centres the caret middle, e.g. caret top 500, height 900 and view height 800
                // give 500 + 450 - 400 = 550.
                long y = absCaretY + caretH / 2L - height / 2L;
                if (y < 0L)
                {
                    y = 0L;
                }
                result = y;
            }
            else if (absCaretY < top)
            {
                // Puts the caret top space units below the view top, never scrolling above 0.
                long y = absCaretY - space;
                if (y < 0L)
                {
                    y = 0L;
                }
                result = y;
            }
            else if (absCaretY + caretH > top + height)
            {
                // Puts the caret bottom space units above the view bottom, e.g. top 1000, height
                // 800, caret at 1790 with height 30 and space 20 give 1040, so the caret ends at
                // 1820 of 1840.
                long y = absCaretY + space - height + caretH;
                if (y < 0L)
                {
                    y = 0L;
                }
                result = y;
            }
            else
            {
                result = top;
            }
            return result;
        }
        
        public LogicConverter()
        {
        }
    }
}
