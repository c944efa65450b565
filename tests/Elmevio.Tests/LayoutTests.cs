using System.Drawing;
using System.Windows.Forms;
using Xunit;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.compLib.types;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.resources;
using ocean.common;
using ocean.models;
using Panel = elmevio.ui.framework.Panel;
using Size = System.Drawing.Size;
using TreeView = elmevio.ui.compLib.types.TreeView;

namespace Elmevio.Tests
{
	/// <summary>
	/// The component layer as the designer's windows use it, under Mono's WinForms.
	/// </summary>
	public class LayoutTests
	{
		/// <summary>
		/// A panel lays its children out again when its own bounds change (as the main window's
		/// split panel follows the window): the centre of a grid takes the new size.
		/// </summary>
		[Fact]
		public void PanelFollowsItsBounds()
		{
			Panel panel = FrameworkCreator.createPanel(new GridLayout());
			Panel centre = FrameworkCreator.createPanel(new PlainLayout(0, 0));
			panel.add(centre.getHandle(), GridLayout.createLocation(GridLocation.createCenter()));
			Control native = FrameworkGetter.getNativeComp(panel.getHandle().getComp());
			using (Form form = new Form()) {
				form.Controls.Add(native);
				native.SetBounds(0, 0, 300, 200);
				Assert.Equal(new Size(300, 200), FrameworkGetter.getNativeComp(centre.getHandle().getComp()).Size);
			}
		}
	}
}
