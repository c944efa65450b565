/*
 * Builds the application's font-metrics providers: one backed by the installed system fonts, the
 * other delegated to TTFFmtrFactory.
 */
using FontsMetrics = elmevio.ui.appLogic.fmtr.FontsMetrics;
using FontsMetricsImpl = elmevio.ui.host.dotnet.fmtr.impl.FontsMetricsImpl;
using elmevio.ui.host.@base.ttf_fmtr;

namespace elmevio.ui.host.dotnet.fmtr
{
	public class FmtrFactory
	{
		public static FontsMetrics createSystemFontsMetrics()
		{
			return new FontsMetricsImpl();
		}
		
		public static FontsMetrics createTTFFontsMetrics()
		{
			return TTFFmtrFactory.createTTFFontsMetrics();
		}
	}
}
