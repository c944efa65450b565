using System.Windows.Forms;
using Xunit;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.resources;
using elmevio.ui.lang;
using ocean.models;

namespace Elmevio.Tests
{
	/// <summary>
	/// The parameter prompting dialog (the engine's Prompting, Tools › Ask for all parameters) and
	/// the colour box of Format › Borders, on a window of their own.
	/// </summary>
	public class PromptingTests
	{
		private readonly Dictionary dictionary = new Dictionary(new SimpleModel(Lang.createEn()).getModel());
		private readonly CompsFactory cFactory = WinFormsCompsFactory.createCompsFactory(FrameworkCreator.createImageSet(Images.getImages(),
			Images.getImages32x32(), Images.getCursors(), Images.getIcons(), Images.getAppImages()), 1, FmtrFactory.createSystemFontsMetrics().getFontMS(65536));

		private bool scrolls;

		private void typeInto(Control c)
		{
			if (c is TextBox)
				c.Text = c.Text == "Value" ? "Gdansk" : "2027-03-04";
			if (c is ScrollableControl && ((ScrollableControl) c).AutoScroll)
				scrolls = ((ScrollableControl) c).HorizontalScroll.Visible || ((ScrollableControl) c).VerticalScroll.Visible;
			foreach (Control child in c.Controls)
				typeInto(child);
		}

		/// <summary>
		/// A Text and a Date parameter each get a text box, both in view without scroll bars (the
		/// area counts the gap between rows, and the box is no wider than the area under Mono); what
		/// is typed there comes back.
		/// </summary>
		[Fact]
		public void TypedValuesComeBack()
		{
			RSQueryValueParams vparams = RSQueryValueParams.EMPTY.put("Miasto", ParamDataType.create(DataType.createString(), false))
				.put("Dzien", ParamDataType.create(DataType.createDatetime(), false));
			using (Form owner = new Form())
			using (Timer timer = new Timer())
			{
				timer.Tick += delegate {
					foreach (Form f in Application.OpenForms)
						if (f != owner) { timer.Stop(); typeInto(f); f.Close(); return; }
				};
				timer.Start();
				RSQueryArgs args = ParamsPromptDialog.show(RSQueryArgs.EMPTY, RSEntityParams.EMPTY, vparams, null, null, cFactory,
					FrameworkCreator.createParentCompFromFrame(owner), dictionary, null, null, false);
				Assert.Contains("Gdansk", args.ToString());
				Assert.Contains("2027-03-04", args.ToString());
				Assert.False(scrolls);
			}
		}

		/// <summary>
		/// The colour box is as wide as asked and as high as it paints itself, not 1x1.
		/// </summary>
		[Fact]
		public void ColourBoxTakesItsSize()
		{
			using (Form owner = new Form())
			{
				BorderMgr mgr = new BorderMgr(FrameworkCreator.createParentCompFromFrame(owner), cFactory, null, null, new ConstModel(null), null,
					new ConstModel(java.lang.Boolean.TRUE), null, null, dictionary, new ConstModel(null), null);
				CompHandle box = mgr.createColorControl(100);
				Assert.Equal(Dim.create(100, 21), box.getComp().getPreferredSizeModel().get());
				box.dispose();
			}
		}
	}
}
