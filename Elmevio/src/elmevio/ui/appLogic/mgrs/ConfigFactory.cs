using elmevio.reportschema.@base;
using elmevio.reportschema.document;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Builds the configuration values the chart settings start from.
	/// </summary>
	public class ConfigFactory
	{
		public static RSMargin createMargin(Length left, Length right, Length top, Length bottom)
		{
			RSMargin result = RSMargin.create(left, right, top, bottom);
			return result;
		}
	}
}
