/*
 * Previews a fill style by rendering the DrawCmds held in the model onto a white control with the
 * shared GDI painter. Unlike the border and font views, it caches nothing: a model change only
 * requests a repaint, and doViewPaint reads the model each time. Changes after gotoClose are
 * ignored.
 */
namespace elmevio.ui.elmevioCompLib.dotnet.comps {
	using System.Drawing;
	using ocean.common;
	using elmevio.ui.compLib.dotnet.comps;
	using elmevio.ui.compLib.dotnet.helpers;
	using elmevio.ui.framework;
	using elmevio.ui.framework.types;
	using elmevio.ui.elmevioCompLib.dotnet.helpers;
	using elmevio.ui.elmevioCompLib.dotnet.image;
	using elmevio.logic.intf;
	using ocean.delegates;
	using ocean.models;
	using elmevio.renderschema;
	using elmevio.reportschema.@base;
	using System.Drawing.Text;
	using elmevio.logic.intf.types;
	using elmevio.ui.lang;
	using System.Drawing.Imaging;
	using System.Windows.Forms;
	using Drawing=System.Drawing.Drawing2D;

	using Imaging = System.Drawing.Imaging;
	public class FillStyleView {
		private readonly Model fillM;
		private readonly PaintControl comp;
		private readonly Disposable disposer;
		private Dim size;
		/// <summary>
		/// Fixed value passed to DpiTranslator on every paint.
		/// </summary>
		static float DPI = 0x10000;
		private readonly FontMS fms;
		private delegate CompHandle Create(Model m, Dim dim, FontMS fms);
		public static CompHandle create(Model m, Dim size, FontMS fms) {
			return (CompHandle)UIThread.postDlg(new Create(invokeCreate), m, size, fms);
		}
		private static CompHandle invokeCreate(Model m, Dim size, FontMS fms) {
			return new FillStyleView(m, size, fms).getHandle();
		}
		private FillStyleView(Model m, Dim size, FontMS fms) {
			this.fillM = m;
			this.size = size;
			this.fms = fms;
			this.comp = PaintControl.create(new PaintControl.PaintHandler(this.doViewPaint));
			// The control is one pixel larger than the requested size in each direction, and
			// doViewPaint likewise adds one pixel to the size it receives when building the render
			// rectangle.
			this.comp.getNativeComp().Size = new Size(size.getW() + 1, size.getH() + 1);
			Proc proc = new ProcDelegate(new ProcHandler(this.doViewModelChanged));
			// Runs once before the listener is attached; here that only requests an initial paint.
			proc.run();
			disposer = fillM.addListener(new WinFormsQueue(this.comp.getNativeComp()), proc);
		}
		private CompHandle getHandle() {
			Model constPreferredSizeModel = CompHelper.getConstPreferredSizeModel(this.comp.getNativeComp());
			return CompHelper.createHandleWithDisposer(this.comp.getNativeComp(),
			constPreferredSizeModel, disposer, new CompHelper.GotoClose(gotoClose));
		}

		bool disposing = false;
		private void gotoClose() {
			disposing = true;
		}

		/// <summary>
		/// Only schedules a repaint; the model value is fetched inside doViewPaint.
		/// </summary>
		private void doViewModelChanged() {
			if (disposing) return;
			comp.needPaint();
		}

		private void doViewPaint(Graphics g, Size size, System.Drawing.Color bg) {
			// The model value must be a DrawCmds, or the cast throws.
			DrawCmds dcs = (DrawCmds)fillM.get();
			RectangleF rec = new RectangleF(0, 0, size.Width + 1, size.Height + 1);
			// A new image cache and translator are built for every paint, so nothing is kept
			// between paints.
			WinImageCache wic = WinImageCache.create();
			PositionTranslator pp =
				new PositionTranslator(new DpiTranslator(DPI), 0, 0, 1); 
			g.Clear(System.Drawing.Color.White);
			GdiPainter.renderDrawComands(g, dcs, wic, pp, fms, rec);
		}
		
	}
}
