namespace elmevio.ui.compLib.@base.comps.colorChooser.impl
{
	/// <summary>
	/// What the colour chooser logic asks of its owner: to cancel, or to accept a content. Only
	/// the model-manipulator view is used; ColorChooserImpl.LogicExternalCmd implements it.
	/// </summary>
	public class CCLogicExternalCmd
	{
		public interface MMIntf
		{
			void cancel();

			void accept(elmevio.ui.compLib.types.ColorChooserContent content);
		}
	}
}
