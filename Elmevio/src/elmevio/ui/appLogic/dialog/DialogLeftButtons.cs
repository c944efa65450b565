using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using elmevio.ui.framework.types;

namespace elmevio.ui.appLogic.dialog
{
	/// <summary>
	/// The row of extra buttons a dialog shows at the left of OK and Cancel
	/// (OkCancelDialog.showWithLeftButtons puts getHandle into the left cell).
	/// </summary>
	public class DialogLeftButtons
	{
		private readonly CompsFactory cFactory;
		private readonly Panel panel;

		public DialogLeftButtons(CompsFactory cFactory)
		{
			this.cFactory = cFactory;
			this.panel = FrameworkCreator.createPanelWithInsets(Insets.create(12, 12, 12, 12), new ButtonsLayout(false));
		}

		public virtual void addButton(Action action)
		{
			CompsHelper.addToPanel(panel, CompsHelper.createButton(cFactory, action));
		}

		public virtual CompHandle getHandle()
		{
			CompHandle rval = panel.getHandle();
			return rval;
		}
	}
}
