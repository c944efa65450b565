/*
 * Creates font-metrics providers backed by TrueType font data, either without font paths or with a
 * given list of font file paths.
 */
using System;
using elmevio.ui.appLogic.fmtr;
using elmevio.ui.host.@base.ttf_fmtr.impl;
namespace elmevio.ui.host.@base.ttf_fmtr {

	public class TTFFmtrFactory {

		public static FontsMetrics createTTFFontsMetrics() {
			return new FontsMetricsImpl();
		}

		public static FontsMetrics createTTFFontsMetrics(String[] ttfPaths) {
			return new FontsMetricsImpl(ttfPaths);
		}
	}
} /*FuncBlockEnd*/ /*ClassEnd*/
