/*
 * Shows a preview of border settings: a white box with a gray frame, onto which the outer, middle
 * and center lines of a BorderModify are drawn, inset by a fixed margin. The model value is copied
 * into lastModify when the view is built and again on each change notification. Each paint draws
 * from that cached value, never from the model itself. Model changes after gotoClose are ignored.
 */
namespace elmevio.ui.elmevioCompLib.dotnet.comps {
	using Drawing=System.Drawing.Drawing2D;
	using System.Drawing;
	using System.Windows.Forms;
	using ocean.common;
	using elmevio.ui.framework;
	using elmevio.ui.framework.types;
	using elmevio.logic.intf.types;
	using ocean.delegates;
	using ocean.models;
	using elmevio.reportschema.@base;
	using elmevio.renderschema;
	using elmevio.ui.compLib.dotnet.helpers;
	using elmevio.ui.elmevioCompLib.dotnet.helpers;
	using elmevio.ui.compLib.dotnet.comps;
	using Painter = elmevio.ui.elmevioCompLib.dotnet.helpers.Painter;
	public class BorderView {
		private readonly Model borderM;
		private readonly PaintControl comp;
		private readonly Disposable disposer;
		/// <summary>
		/// Snapshot of the model taken on each change; doViewPaint reads only this.
		/// </summary>
		private BorderModify lastModify;
		/// <summary>
		/// Inset in pixels between the control edge and every border line drawn.
		/// </summary>
		private const int MARGIN = 10;
		private delegate CompHandle Create(Model m, Dim size);
		/// <summary>
		/// Builds the view through UIThread.postDlg and returns the CompHandle that invokeCreate
		/// produces.
		/// </summary>
		public static CompHandle create(Model m, Dim size) {
			return (CompHandle)UIThread.postDlg(new Create(invokeCreate), m, size);
		}
		private static CompHandle invokeCreate(Model m, Dim size) {
			return new BorderView(m, size).getHandle();
		}
		private BorderView(Model m, Dim size) {
			this.borderM = m;
			this.comp = PaintControl.create(new PaintControl.PaintHandler(this.doViewPaint));
			this.comp.getNativeComp().Size = new Size(size.getW(), size.getH());
			// comp must exist before proc.run, because doViewModelChanged calls comp.needPaint.
			// Running it once here fills lastModify, so the first paint has data before any
			// notification arrives.
			Proc proc = new ProcDelegate(new ProcHandler(this.doViewModelChanged));
			proc.run();
			// Later model changes are delivered through a queue tied to the native control. The
			// returned Disposable is handed to the handle in getHandle.
			disposer = borderM.addListener(new WinFormsQueue(this.comp.getNativeComp()), proc);
		}
		private CompHandle getHandle() {
			Model constPreferredSizeModel = CompHelper.getConstPreferredSizeModel(this.comp.getNativeComp());
			return CompHelper.createHandleWithDisposer(this.comp.getNativeComp(),
			constPreferredSizeModel, disposer, new CompHelper.GotoClose(gotoClose));
		}

		bool disposing = false;
		/// <summary>
		/// Called through the handle on close; after it, doViewModelChanged stops reading the model
		/// and stops requesting paints.
		/// </summary>
		private void gotoClose() {
			disposing = true;
		}

		private void doViewModelChanged() {
			if (disposing) return;
			lastModify = (BorderModify)borderM.get();
			comp.needPaint();
		}

		private void doViewPaint(Graphics g, Size size, System.Drawing.Color bg) {
			g.Clear(System.Drawing.Color.White);
			g.DrawRectangle(Pens.DarkGray, 0, 0, size.Width, size.Height);
			BorderModify bm = lastModify;
			RSBorderLine border;
			// Center and middle lines go first and the four outer edges after, so the edges are
			// drawn over the inner lines where they meet.
			border = bm.tryGetCenter(); if (border != null) drawVertical(g, size, border);
			border = bm.tryGetMiddle(); if (border != null) drawHorizontal(g, size, border);
			border = bm.tryGetLeft(); if (border != null) drawLeft(g, size, border);
			border = bm.tryGetRight(); if (border != null) drawRight(g, size, border);
			border = bm.tryGetTop(); if (border != null) drawTop(g, size, border);
			border = bm.tryGetBottom(); if (border != null) drawBottom(g, size, border);
		}

		private static void drawVertical(Graphics g, Size size, RSBorderLine line) {
			// Center draws two vertical lines that split the inner width into thirds: a width of
			// 130 gives mw = (130 - 20) / 3 = 36, so the lines sit at x = 46 and x = 82 and run
			// from y = 10 to height - 10.
			int mw = (size.Width - MARGIN * 2) / 3;
			int sy = MARGIN;
			int ey = size.Height - MARGIN;
			int x = MARGIN + mw;
			drawLine(g, line, x, sy, x, ey);
			x = MARGIN + mw * 2;
			drawLine(g, line, x, sy, x, ey);
		}

		private static void drawHorizontal(Graphics g, Size size, RSBorderLine line) {
			// Middle is a single horizontal line at half height, e.g. y = 50 for a height of 100,
			// spanning the inner width.
			int y = size.Height / 2;
			int sx = MARGIN;
			int ex = size.Width - MARGIN;
			drawLine(g, line, sx, y, ex, y);
		}

		private static void drawLeft(Graphics g, Size size, RSBorderLine line) {
			int x = MARGIN;
			int sy = MARGIN;
			int ey = size.Height - MARGIN;
			drawLine(g, line, x, sy, x, ey);
		}

		private static void drawRight(Graphics g, Size size, RSBorderLine line) {
			int x = size.Width - MARGIN;
			int sy = MARGIN;
			int ey = size.Height - MARGIN;
			drawLine(g, line, x, sy, x, ey);
		}

		private static void drawTop(Graphics g, Size size, RSBorderLine line) {
			int y = MARGIN;
			int sx = MARGIN;
			int ex = size.Width - MARGIN;
			drawLine(g, line, sx, y, ex, y);
		}

		private static void drawBottom(Graphics g, Size size, RSBorderLine line) {
			int y = size.Height - MARGIN;
			int sx = MARGIN;
			int ex = size.Width - MARGIN;
			drawLine(g, line, sx, y, ex, y);
		}
		private static void drawLine(Graphics g, RSBorderLine line, int sx, int sy, int ex, int ey) {
			// A line is drawn only when its colour is a real colour and its style is not none. A
			// transparent colour draws nothing, and any other colour kind throws.
			if (line.getColor().isColor()) {
				if (line.getLineStyle().isNone() == false) {
					System.Drawing.Color color = Painter.ParseColor(line.getColor().asColor());
					elmevio.renderschema.LineStyle lineStyle = convertLineStyle(line.getLineStyle());
					float tickness = (float)line.getThickness().getValue();
					Painter.PaintLine(g, tickness, color, lineStyle, sx, sy, ex, ey);
				}
			} else if (line.getColor().isTransparent()) {// do nothing
			} else throw Err.err();
		}
		/// <summary>
		/// Maps the report schema line style to the render schema one. None throws here, which
		/// drawLine avoids by checking isNone before calling.
		/// </summary>
		private static elmevio.renderschema.LineStyle convertLineStyle(elmevio.reportschema.@base.LineStyle style) {
			if (style.isSolid()) { return elmevio.renderschema.LineStyle.createSolid();
			} else if (style.isDashed()) { return elmevio.renderschema.LineStyle.createDashed();
			} else if (style.isDotted()) { return elmevio.renderschema.LineStyle.createDotted();
			} else if (style.isDotdash()) { return elmevio.renderschema.LineStyle.createDotdash();
			} else if (style.isNone()) throw Err.err("Render schema dosen't have empty line");
			else throw Err.err();
		}	
		}
	}
