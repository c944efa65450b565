/*
 * Runs the print preview over two models: printSM holds the progressive print document, or null
 * when the document is already finished, and stateSM holds an immutable State. docM turns printSM
 * into the PrintDoc laid out so far. The view, the scroll bars and the page label combine docM and
 * stateSM, so a change to either recomputes them. Zoom, page, scroll and resize controls each
 * replace the State with a new one. tryCreatePrintProc starts a background thread whose
 * PrintPreviewProc advances printSM, which in turn refreshes the document, the progress text and
 * the print action.
 */
using System;
using elmevio.logic.intf;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf.types;
using elmevio.renderschema;
using elmevio.reportschema.@base;
using elmevio.ui.appLogic.api;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;
using Action = elmevio.ui.compLib.@base.Action;
using Pnt = elmevio.logic.intf.types.Pnt;
using PrintDocAccess = elmevio.ui.appLogic.mgrs.PrintPreviewDialog.PrintDocAccess;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// The print preview's parts: the page view, page and zoom controls, scroll bars, the
	/// progress text while the document is still being laid out, printing and closing. The pages
	/// stand one under another and scroll through the view; the zoom is a factor, or fits the
	/// page width or the whole page into the view.
	/// </summary>
	public class PrintPreviewMgr
	{
		/// <summary>
		/// The margin in pixels kept around the pages. It is the view offset, and 2 * GAP is added
		/// to both scroll ranges.
		/// </summary>
		private const int GAP = 10;
		/// <summary>
		/// The icon index passed to ImageHelper.getImage for the print action.
		/// </summary>
		private const int PRINT_IMAGE = 8;

		public readonly Action showPrintDialogAction;
		public readonly Action closingAction;

		private readonly CompsFactory cFactory;
		private readonly ElmevioCompsFactory gFactory;
		private readonly ParentComp pc;
		private readonly PrinterSettings settings;
		private readonly PrintDocAccess access;
		private readonly InformMsgBox dialog;
		private readonly FontMS fms;
		private readonly Dictionary dictionary;
		private readonly ImageSet imageSet;

		/// <summary>
		/// The progressive document, or null for finished data; docM and the progress label derive
		/// from it.
		/// </summary>
		private readonly SimpleModel printSM;
		private readonly SimpleModel stateSM;
		private readonly Model docM;

		public PrintPreviewMgr(ParentComp pc, CompsFactory cFactory, ElmevioCompsFactory gFactory, PrinterSettings settings,
			AppCmd.MMIntf appMMOrNull, PrintDocAccess access, InformMsgBox dialog, FontMS fms, Proc closing, Dictionary dictionary,
			StatusBarOperation statusOrNull, ImageSet imageSet)
		{
			this.pc = pc;
			this.cFactory = cFactory;
			this.gFactory = gFactory;
			this.settings = settings;
			this.access = access;
			this.dialog = dialog;
			this.fms = fms;
			this.dictionary = dictionary;
			this.imageSet = imageSet;

			printSM = new SimpleModel(access.isProcess() ? access.asProcess().getProgressivePrintDoc() : null);
			// The starting State is page 0, zoom 1.0, no scroll and a view size of 0 × 0 until
			// setSize reports the real one.
			stateSM = new SimpleModel(new State(0, 1.0, 0, 0, 0, 0));
			docM = new FilterModel(printSM.getModel(), new DocFilter(this));

			// The print action becomes enabled only once docM gives a document.
			Model hasDoc = new FilterModel(docM, new NotNullFilter());
			showPrintDialogAction = new Action(new PrintProc(this), ImageHelper.getImage(PRINT_IMAGE), Shortcut.createNone(),
				dictionary.getPrint(), hasDoc, null);
			closingAction = new Action(closing, ImageOption.createNone(), Shortcut.createNone(), dictionary.getPrintPreviewClosing(),
				new ConstModel(java.lang.Boolean.TRUE), null);
		}

		/// <summary>
		/// The document laid out so far: the finished one, or what the print function gives for
		/// the current step (null before the first page).
		/// </summary>
		private PrintDoc tryGetDoc(object progressiveOrNull)
		{
			if (access.isData()) {
				// A finished document is returned whatever the model holds.
				return access.asData();
			}
			// This branch assumes the access is a process, since it is not data.
			return progressiveOrNull == null ? null : access.asProcess().getPrintFunc().tryExtractPrintDoc((ProgressivePrintDoc)progressiveOrNull);
		}

		private State getState()
		{
			return (State)stateSM.get();
		}

		private PrintDoc getDoc()
		{
			return (PrintDoc)docM.get();
		}

		public virtual ViewHandle createReportView()
		{
			// The view is recomputed by ViewFilter from both the document and the State.
			Model viewM = new MultiFilterModel(new Model[] { docM, stateSM.getModel() }, new ViewFilter());
			return gFactory.createReportView(viewM, new PreviewViewMM(this), fms, new SimpleModel(null).getModel(), imageSet, 0);
		}

		/// <summary>
		/// Lays out the rest of the document in the background; null for a finished one.
		/// </summary>
		public virtual PrintPreviewProc tryCreatePrintProc()
		{
			if (!access.isProcess()) {
				return null;
			}
			PrintPreviewProc proc = new PrintPreviewProc(printSM, access.asProcess().getPrintFunc());
			// The proc is given printSM and updates it from its own thread. The caller gets the
			// proc back.
			new java.lang.Thread(proc).start();
			return proc;
		}

		public virtual CompHandle createProgressControl()
		{
			return cFactory.createTextLabel(new FilterModel(printSM.getModel(), new ProgressFilter(this)));
		}

		public virtual CompHandle createZoomControl(Proc focusTransfer)
		{
			Panel p = FrameworkCreator.createPanel(new UniLayout(0, 1, 5, 0));
			Model t = new ConstModel(java.lang.Boolean.TRUE);
			CompsHelper.addToPanel(p, cFactory.createButton(new Action(new ZoomProc(this, 0), ImageOption.createNone(), Shortcut.createNone(), dictionary.getPageWidthZoom(), t, null), focusTransfer));
			CompsHelper.addToPanel(p, cFactory.createButton(new Action(new ZoomProc(this, 1), ImageOption.createNone(), Shortcut.createNone(), dictionary.getAllPageZoom(), t, null), focusTransfer));
			// The third button has a fixed label and sets zoom 2, which is 100%.
			CompsHelper.addToPanel(p, cFactory.createButton(new Action(new ZoomProc(this, 2), ImageOption.createNone(), Shortcut.createNone(), new ConstModel("100%"), t, null), focusTransfer));
			return p.getHandle();
		}

		public virtual CompHandle createPageControl(Proc focusTransfer)
		{
			Panel p = FrameworkCreator.createPanel(new UniLayout(0, 1, 5, 0));
			Model t = new ConstModel(java.lang.Boolean.TRUE);
			// The previous button moves by -1 and the next button by +1 through goPage.
			CompsHelper.addToPanel(p, cFactory.createButton(new Action(new PageProc(this, -1), ImageOption.createNone(), Shortcut.createNone(), dictionary.getPrevPageToolbar(), t, null), focusTransfer));
			CompsHelper.addToPanel(p, cFactory.createTextLabel(new MultiFilterModel(new Model[] { docM, stateSM.getModel() }, new PageLabelFilter())));
			CompsHelper.addToPanel(p, cFactory.createButton(new Action(new PageProc(this, 1), ImageOption.createNone(), Shortcut.createNone(), dictionary.getNextPageToolbar(), t, null), focusTransfer));
			return p.getHandle();
		}

		public virtual CompHandle createVScroll()
		{
			return cFactory.createScroll(Orientation.createVertical(),
				new MultiFilterModel(new Model[] { docM, stateSM.getModel() }, new ScrollFilter(true)), new VScrollProc(this));
		}

		public virtual CompHandle createHScroll()
		{
			return cFactory.createScroll(Orientation.createHorizontal(),
				new MultiFilterModel(new Model[] { docM, stateSM.getModel() }, new ScrollFilter(false)), new HScrollProc(this));
		}

		private void showPrintDialog()
		{
			PrintDoc doc = getDoc();
			if (doc != null) {
				gFactory.showPrintDialog(pc, dialog, settings, new PrintAndPreview.PDocGetter(doc), fms, dictionary, new PrintAndPreview.EmptyProc());
			}
		}

		private void goPage(int delta)
		{
			PrintDoc doc = getDoc();
			if (doc == null) {
				return;
			}
			State s = getState();
			// The page is clamped to the document. With 5 pages, page 4 plus 1 stays at 4, and
			// with no pages the result is 0. The offset inside the page resets to 0, and the
			// horizontal scroll is kept.
			int page = Math.Max(0, Math.Min(doc.getPages().size() - 1, s.page + delta));
			stateSM.set(new State(page, s.zoom, s.x, 0, s.w, s.h));
		}

		/// <summary>
		/// Moves the view to y pixels below the first page's top, or by y when by is set: the page
		/// holding that position and the offset inside it.
		/// </summary>
		private void scrollTo(int y, bool by)
		{
			PrintDoc doc = getDoc();
			if (doc == null) {
				return;
			}
			State s = getState();
			// The page height is at least 1, so the division below can never be by zero.
			int ph = Math.Max(1, pagePx(doc, s.zoom, true));
			// The range runs from 0 to all pages plus both gaps, less the view height. With by
			// set, y is added to the current absolute position, page × ph plus the offset.
			// Example: ph 1000, 3 pages and view height 600 give a maximum of 2420, so scrolling
			// to 2500 stops at 2420.
			y = Math.Max(0, Math.Min(ph * doc.getPages().size() + 2 * GAP - s.h, by ? ph * s.page + s.y + y : y));
			// Continuing the example, 2420 lands on page 2 with offset 420. Clamping the page
			// keeps a position past the last page's top on the last page.
			int page = Math.Min(doc.getPages().size() - 1, y / ph);
			stateSM.set(new State(page, s.zoom, s.x, y - ph * page, s.w, s.h));
		}

		/// <summary>
		/// 0 fits the page width, 1 the whole page, 2 is 100%.
		/// </summary>
		private void zoom(int how)
		{
			PrintDoc doc = getDoc();
			State s = getState();
			double z = 1.0;
			// 100%, no document, or a view not larger than both gaps leaves the zoom at 1.0.
			if (doc != null && how != 2 && s.w > 2 * GAP && s.h > 2 * GAP) {
				RenderDocDim dim = doc.getDim();
				// These are the page sizes in pixels at zoom 1, the base that the fit is scaled
				// from.
				double pw = LengthHelper.logpx2px(dim.getPageWidth(), dim.getLogPxDpi(), 1.0);
				double ph = LengthHelper.logpx2px(dim.getPageHeight(), dim.getLogPxDpi(), 1.0);
				if (pw > 0 && ph > 0) {
					// Fit to width: the view width less both gaps, over the page width. Example:
					// an 820-pixel view and an 800-pixel page give (820 - 20) / 800 = 1.0. For the
					// whole page, the smaller of the width and height ratios is taken.
					z = (s.w - 2 * GAP) / pw;
					if (how == 1) {
						z = Math.Min(z, (s.h - 2 * GAP) / ph);
					}
				}
			}
			// A new zoom keeps the page but resets both scroll offsets to 0.
			stateSM.set(new State(s.page, z, 0, 0, s.w, s.h));
		}

		/// <summary>
		/// Where the preview is: the page shown, the zoom, the horizontal scroll, the offset inside
		/// the page and the size of the view.
		/// </summary>
		private class State
		{
			public readonly int page;
			public readonly double zoom;
			public readonly int x;
			public readonly int y;
			public readonly int w;
			public readonly int h;
			public State(int page, double zoom, int x, int y, int w, int h) { this.page = page; this.zoom = zoom; this.x = x; this.y = y; this.w = w; this.h = h; }
		}

		private static int pagePx(PrintDoc doc, double zoom, bool height)
		{
			RenderDocDim dim = doc.getDim();
			// Converts the document's logical page width or height at its DPI into pixels at the
			// given zoom.
			return LengthHelper.logpx2px(height ? dim.getPageHeight() : dim.getPageWidth(), dim.getLogPxDpi(), zoom);
		}

		private class ViewFilter : MultiFilter
		{
			public virtual object filter(object[] os)
			{
				PrintDoc doc = (PrintDoc)os[0];
				State s = (State)os[1];
				// Without a document, or with no pages, the view shows nothing.
				if (doc == null || doc.getPages().size() == 0) {
					return ViewOption.createNone();
				}
				int count = doc.getPages().size();
				// The stored page is clamped into the document's range before use.
				int page = Math.Max(0, Math.Min(count - 1, s.page));
				int pw = pagePx(doc, s.zoom, false);
				int ph = pagePx(doc, s.zoom, true);
				// The current page is always drawn. Later pages are added while their top,
				// measured from the visible position, is still above the view's bottom. Example:
				// ph 1000, offset 400 and height 1500 add one more page (600 < 1500) and stop at
				// the next (1600).
				RenderDocPages pages = RenderDocPages.EMPTY.add(RenderDocPage.create(doc.getPages().get(page).getCmds(),
					SelectionArea.EMPTY, SelectionArea.EMPTY, null));
				for (int i = page + 1; i < count && ph * (i - page) - s.y < s.h; i++) {
					pages = pages.add(RenderDocPage.create(doc.getPages().get(i).getCmds(), SelectionArea.EMPTY, SelectionArea.EMPTY, null));
				}
				// offset is the absolute top of the current page, and adding s.y gives the
				// absolute scroll position the view draws from.
				int offset = ph * page;
				return ViewOption.mkView(pw, ph, page, GAP, GAP, s.x, offset + s.y, s.zoom, doc.getDim().getLogPxDpi(), pages,
					RectOption.createNone(), MouseCursor.createArrow(), count, pages.size(), offset, page, offset, null);
			}
		}

		private class ScrollFilter : MultiFilter
		{
			private readonly bool vertical;
			public ScrollFilter(bool vertical) { this.vertical = vertical; }
			public virtual object filter(object[] os)
			{
				PrintDoc doc = (PrintDoc)os[0];
				State s = (State)os[1];
				if (doc == null || doc.getPages().size() == 0) {
					// With nothing to show, a minimal fixed scroll is returned.
					return Scroll.create(1, 0, 1, 1);
				}
				if (vertical) {
					int ph = Math.Max(1, pagePx(doc, s.zoom, true));
					// The vertical scroll uses the same total length and absolute position that
					// scrollTo works with, so dragging the bar and the computed position agree.
					return Scroll.create(ph * doc.getPages().size() + 2 * GAP, ph * s.page + s.y, Math.Max(1, s.h), 4);
				}
				// The horizontal range is one page width plus both gaps, and the position is the
				// stored x.
				return Scroll.create(pagePx(doc, s.zoom, false) + 2 * GAP, s.x, Math.Max(1, s.w), 4);
			}
		}

		private class PageLabelFilter : MultiFilter
		{
			public virtual object filter(object[] os)
			{
				PrintDoc doc = (PrintDoc)os[0];
				State s = (State)os[1];
				int count = doc != null ? doc.getPages().size() : 0;
				// The label shows the current page counting from 1 over the page count, and reads
				// 0 / 0 while there are no pages.
				return (count > 0 ? s.page + 1 : 0) + " / " + count;
			}
		}

		private class DocFilter : Filter
		{
			private readonly PrintPreviewMgr owner;
			public DocFilter(PrintPreviewMgr owner) { this.owner = owner; }
			/// <summary>
			/// Turns the progressive document into the PrintDoc laid out so far through tryGetDoc.
			/// </summary>
			public virtual object filter(object o) { return owner.tryGetDoc(o); }
		}

		private class NotNullFilter : Filter
		{
			public virtual object filter(object o) { return o != null ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE; }
		}

		/// <summary>
		/// The layout's progress: preparing while steps remain, finished at the end.
		/// </summary>
		private class ProgressFilter : Filter
		{
			private readonly PrintPreviewMgr owner;
			public ProgressFilter(PrintPreviewMgr owner) { this.owner = owner; }
			public virtual object filter(object o)
			{
				if (owner.access.isData()) {
					return owner.dictionary.getPrintGenerationFinished().get();
				}
				// When the print function gives null or false, or there is no progressive document
				// yet, the text stays at prepare.
				java.lang.Boolean finished = o != null ? owner.access.asProcess().getPrintFunc().tryIsPrintFinished((ProgressivePrintDoc)o) : null;
				return finished != null && finished.booleanValue()
					? owner.dictionary.getPrintGenerationFinished().get()
					: owner.dictionary.getPrintPrepare().get();
			}
		}

		private class PrintProc : Proc
		{
			private readonly PrintPreviewMgr owner;
			public PrintProc(PrintPreviewMgr owner) { this.owner = owner; }
			public virtual void run() { owner.showPrintDialog(); }
		}

		private class ZoomProc : Proc
		{
			private readonly PrintPreviewMgr owner;
			private readonly int how;
			public ZoomProc(PrintPreviewMgr owner, int how) { this.owner = owner; this.how = how; }
			public virtual void run() { owner.zoom(how); }
		}

		private class PageProc : Proc
		{
			private readonly PrintPreviewMgr owner;
			private readonly int delta;
			public PageProc(PrintPreviewMgr owner, int delta) { this.owner = owner; this.delta = delta; }
			public virtual void run() { owner.goPage(delta); }
		}

		private class VScrollProc : ArgProc
		{
			private readonly PrintPreviewMgr owner;
			public VScrollProc(PrintPreviewMgr owner) { this.owner = owner; }
			public virtual void run(object o)
			{
				// The bar reports an absolute position, so scrollTo is called with by false.
				owner.scrollTo(((java.lang.Integer)o).intValue(), false);
			}
		}

		private class HScrollProc : ArgProc
		{
			private readonly PrintPreviewMgr owner;
			public HScrollProc(PrintPreviewMgr owner) { this.owner = owner; }
			public virtual void run(object o)
			{
				State s = owner.getState();
				// Only the horizontal position changes; it is stored as the bar gives it.
				owner.stateSM.set(new State(s.page, s.zoom, ((java.lang.Integer)o).intValue(), s.y, s.w, s.h));
			}
		}

		/// <summary>
		/// The preview only follows its size and the wheel (through the page); nothing is edited
		/// or dragged.
		/// </summary>
		private class PreviewViewMM : ViewMM
		{
			private readonly PrintPreviewMgr owner;
			public PreviewViewMM(PrintPreviewMgr owner) { this.owner = owner; }
			public virtual void setSize(int width, int height)
			{
				State s = owner.getState();
				// A new view size is stored, but the zoom is not recomputed; the fit buttons use
				// this size the next time they are pressed.
				owner.stateSM.set(new State(s.page, s.zoom, s.x, s.y, width, height));
			}
			public virtual void processMouseEvent(ELMouseEvent @event) { }
			public virtual void processKeyEvent(ELKeyboardEvent @event) { }
			public virtual bool dropEnter() { return false; }
			public virtual DragStartResult dragStart(Loc loc, bool special) { return DragStartResult.createNotDrag(); }
			public virtual void dndMove(Loc loc) { }
			public virtual void dndExit() { }
			public virtual void dndCancel() { }
			public virtual void dndStopInside(Loc loc, bool delete) { }
			public virtual void dropStopOutside(bool delete) { }
			/// <summary>
			/// The wheel gives a relative amount, so scrollTo is called with by true.
			/// </summary>
			public virtual void scrollVertical(int px) { owner.scrollTo(px, true); }
			public virtual void setRewindBase(Pnt pntOrNull) { }
			public virtual void scrollVerticalContinuously(java.lang.Integer pxOrNull) { }
			public virtual void setAutoScroll(AutoScroll autoScroll) { }
			public virtual void mouseDraggedCancel() { }
			public virtual void contextMenuClosed(Pnt loc) { }
		}
	}
}
