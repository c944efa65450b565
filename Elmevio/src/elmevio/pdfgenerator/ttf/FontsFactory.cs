/*
 * Looks up font metrics, or lists font names, by building a new Fonts collection from the optional
 * TrueType paths on every call. All of those collections share the one static RefNumberGenerator,
 * and nothing else is kept between calls.
 */
namespace elmevio.pdfgenerator.ttf {
    using elmevio.pdfgenerator.fonts;
    using elmevio.pdfgenerator.intf;
    using elmevio.pdfgenerator.utils;

    public class FontsFactory {
        private static readonly RefNumberGenerator NUMBER_REF_GENERATOR = new RefNumberGenerator();
        public static FontMetric tryCreate(string fontName, bool bold, bool italic, string[] ttfPathsOrNull) {
            Fonts fonts = FontsFactory.createFonts(ttfPathsOrNull);
            Font font = fonts.tryGetFont(new FontEntry(fontName, bold, italic));
            // The Font found is handed back only through its FontMetric view.
            FontMetric result = font;
            return result;
        }
        public static string[] getNames(string[] ttfPathsOrNull) {
            string[] result = FontsFactory.createFonts(ttfPathsOrNull).getNames();
            return result;
        }
        private static Fonts createFonts(string[] ttfPathsOrNull) {
            Fonts result = new Fonts(NUMBER_REF_GENERATOR, ttfPathsOrNull);
            return result;
        }
    }
}
