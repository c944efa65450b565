/*
 * Picks printer page settings for a document page. The page width and height are converted through
 * a DpiTranslator from the document's logical pixel DPI to the printer resolution. They are
 * swapped when the page is landscape and then compared against every paper size the printer
 * offers. The closest paper that is not too small wins, a Custom paper of the computed size is
 * used when none fits, and the settings take their landscape flag from the orientation.
 */
using System.Drawing.Printing;
using elmevio.renderschema;

namespace elmevio.ui.elmevioCompLib.dotnet.helpers {
    public class PaperSizesUtil {
        /// <summary>
        /// Pairs with the hundredths of an inch in which PaperSize gives its Width and Height.
        /// </summary>
        public static readonly float PRINTER_RESOLUTION = 100;


        public static PageSettings getBestPageSettings(PrintDocument printDocument, RenderDocDim dim) {
            var dpt = new DpiTranslator((float) dim.getLogPxDpi(), PRINTER_RESOLUTION);
            PrinterSettings.PaperSizeCollection supportedSizes = printDocument.PrinterSettings.PaperSizes;

            return doGetBestPageSettings(supportedSizes, dim, dpt);
        }

        private static readonly double PAGESIZE_TOLERANCE = 0.005;//0.5 per cent diference is tolerable

        private static PageSettings doGetBestPageSettings(PrinterSettings.PaperSizeCollection supportedSizes,
            RenderDocDim dim, DpiTranslator dpt) {

            var orient = dim.getOrient();
            // For landscape the paper is measured upright, so w takes the page height and h the
            // page width; the Landscape flag on the settings turns it back.
            var w = getPaperDim(dpt, orient, dim.getPageWidth(), dim.getPageHeight());
            var h = getPaperDim(dpt, orient, dim.getPageHeight(), dim.getPageWidth());

            var actualPaper = tryFindBestFitting(supportedSizes, w, h);

            if (actualPaper == null) {
                // Fractions are truncated, so the custom paper can be up to one unit smaller than
                // computed.
                actualPaper = new PaperSize("Custom", (int)w, (int)h);
            }

            var res = getPageSettings(actualPaper, orient);

            return res;
        }


        private static PaperSize tryFindBestFitting(PrinterSettings.PaperSizeCollection supportedSizes, float w, float h) {

            PaperSize bestPaper = null;

            for (int i = 0; i < supportedSizes.Count; i++) {
                PaperSize actualPaper = supportedSizes[i];

                if (fitsBetter(w, h, actualPaper, bestPaper)) {
                    bestPaper = actualPaper;
                }
            }

            return bestPaper;
        }

        private static bool fitsBetter(float w, float h, PaperSize actualPaper, PaperSize bestPaperOrNull) {
            // A paper is rejected only if the page exceeds it by more than 0.5 per cent of that
            // side. For example, a paper width of 850 still accepts w up to 854.25.
            if ((w - actualPaper.Width > actualPaper.Width * PAGESIZE_TOLERANCE) ||
                (h - actualPaper.Height > actualPaper.Height * PAGESIZE_TOLERANCE)) {
                //when paper is to small then exit
                return false;
            }

            if (bestPaperOrNull == null) {
                return true;
            }

            double actualPaperDifference = difference(w, h, actualPaper);
            double bestPaperDifference = difference(w, h, bestPaperOrNull);

            // The smaller squared distance wins; on a tie, the earlier paper in the collection
            // stays.
            return actualPaperDifference < bestPaperDifference;
        }

        private static double difference(float w, float h, PaperSize paperSize) {
            double dw = paperSize.Width - w;
            double dh = paperSize.Height - h;
            return dw * dw + dh * dh;
        }

        private static PageSettings getPageSettings(PaperSize paperSize, RenderPageOrient orient) {
            var ps = new PageSettings();

            ps.PaperSize = paperSize;
            ps.Landscape = isPaperLandscape(orient);

            return ps;
        }

        private static float getPaperDim(DpiTranslator dpt, RenderPageOrient orient, long normalDim, long rotatedDim) {
            long dim;

            if (isPaperLandscape(orient)) {
                dim = rotatedDim;
            }else{
                dim = normalDim;
            }

            return dpt.GetPx(dim);
        }

        static bool isPaperLandscape(RenderPageOrient orient) {
            if (orient.isLandscape())
                return true;

            if (orient.isPortrait())
                return false;

            throw ocean.common.Err.err();
        }

    }
}
