using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using elmevio.logic.intf;
using elmevio.renderschema;
using elmevio.ui.appLogic.api;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.elmevioCompLib.dotnet.intf;
using elmevio.ui.elmevioCompLib.types;
using elmevio.ui.framework;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.resources;
using elmevio.ui.lang;
using ocean.models;

namespace Elmevio.Tests
{
	/// <summary>
	/// The print preview as File › Print preview and the viewer make it (PrintAndPreview), at
	/// 100%, driven by its scroll bar and the mouse wheel.
	/// </summary>
	public class PdfFontAndPreviewTests
	{
		private static IEnumerable<Control> all(Control c)
		{
			yield return c;
			foreach (Control child in c.Controls) {
				foreach (Control d in all(child)) {
					yield return d;
				}
			}
		}

		/// <summary>
		/// The model follows on the window's queue; this runs it until done holds (at most 5 s).
		/// </summary>
		private static void settle(System.Func<bool> done)
		{
			for (int i = 0; i < 250 && !done(); i++) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		/// <summary>
		/// The scroll bar stops inside page 1 (its lower part) and stays there, page 1 shown; a
		/// wheel notch then goes on a few rows, into page 2.
		/// </summary>
		[Fact]
		public void ScrollBarAndWheelMoveThroughThePageOnToTheNext()
		{
			ImageSet imageSet = FrameworkCreator.createImageSet(Images.getImages(), Images.getImages32x32(), Images.getCursors(),
				Images.getIcons(), Images.getAppImages());
			FontMS fms = FmtrFactory.createSystemFontsMetrics().getFontMS(65536);
			RenderDocDim dim = RenderDocDim.create(595 * 65536L / 72, 842 * 65536L / 72, RenderPageOrient.createPortrait(), RenderPageMargin.create(0, 0, 0, 0), 65536);
			PrintDoc doc = PrintDoc.create(PrintDocPages.EMPTY.add(PrintDocPage.create(DrawCmds.EMPTY)).add(PrintDocPage.create(DrawCmds.EMPTY)), dim);
			CompHandle preview = PrintAndPreview.createPreview(PrinterSettings.create("t", null, null, null, null, null, null), doc, fms,
				WinFormsCompsFactory.createCompsFactory(imageSet, 1, fms), WinFormsElmevioCompsFactory.createCompsFactory(),
				new Dictionary(new SimpleModel(new Lang("en")).getModel()), imageSet);
			using (Form form = new Form()) {
				Control native = FrameworkGetter.getNativeComp(preview.getComp());
				native.Dock = DockStyle.Fill;
				form.Size = new System.Drawing.Size(800, 600);
				form.Controls.Add(native);
				form.Show();
				VScrollBar bar = null;
				settle(() => (bar = (VScrollBar)new List<Control>(all(form)).Find(c => c is VScrollBar)) != null && bar.Maximum > 1000);
				int ph = (bar.Maximum - 20) / 2;
				Control label = new List<Control>(all(form)).Find(c => c.Text == "1 / 2");

				typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, ph - 10) });
				settle(() => bar.Value == ph - 10);
				Assert.Equal(ph - 10, bar.Value);
				Assert.Equal("1 / 2", label.Text);

				Control view = new List<Control>(all(form)).Find(c => c.GetType().Name == "MyControl");
				typeof(Control).GetMethod("OnMouseWheel", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(view, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120) });
				settle(() => label.Text == "2 / 2");
				Assert.Equal("2 / 2", label.Text);
				Assert.InRange(bar.Value, ph + 1, ph + 100);
			}
			preview.dispose();
		}
	}
}
