/*
 * Provides font-metric sets per scale and the list of available font names, both using the
 * optional TrueType font paths given at construction. The name list is fetched on first request
 * and reused, and a null result from the font factory throws.
 */
using elmevio.ui.appLogic.fmtr;
using elmevio.pdfgenerator.ttf;
using ocean.common;
using elmevio.logic.intf;
namespace elmevio.ui.host.@base.ttf_fmtr.impl {

	public class FontsMetricsImpl : FontsMetrics {
		private string[] fontsOrNull; /*Optimizacija svakog pojedinacnog get funtse.*/
		private string[] ttfPathsOrNull;

		public FontsMetricsImpl() {
			this.fontsOrNull = null;
		}

		public FontsMetricsImpl(string[] ttfPaths) {
			this.fontsOrNull = null;
			this.ttfPathsOrNull = ttfPaths;
		}

		/// <summary>
		/// Returns a new set, with its own empty font cache, on every call.
		/// </summary>
		public virtual FontMS getFontMS(int scale) {
			return new FontMSImpl(scale, ttfPathsOrNull);
		}

		public virtual string[] getFonts() {
			string[] f = fontsOrNull;
			if (f ==  null) {
				fontsOrNull =  FontsFactory.getNames(ttfPathsOrNull);
                f=  fontsOrNull;
                if (f == null)
                    throw Err.err();
            }

            return f;

		}
	}
} /*FuncBlockEnd*/ /*ClassEnd*/
