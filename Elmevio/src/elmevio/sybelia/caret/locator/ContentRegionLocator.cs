/*
 * Decides whether a page point falls in the header band, the footer band or the main content, and
 * returns the layout region that editing at that point should use. The header band is everything
 * above the body's top edge and the footer band everything below the footer's top; each band
 * applies only when that part exists. x is passed through, but only y is compared.
 */
using elmevio.sybelia.intf.types;
using elmevio.sybelia.sybelia_doc;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.sybelia.intf.types;
using ocean.common;

namespace elmevio.sybelia.caret.locator
{
	public class ContentRegionLocator
	{
		/// <summary>
		/// In header/footer editing mode, a point in the body gives null. Outside that mode, a
		/// point in either band gives null and only a body point returns the body.
		/// </summary>
		public static ContentRegion tryFindTopContentRegion(LPageObj obj, long x, long y,
            bool editHeaderFooter) {

			bool isHeader = isHeaderArea(obj.getLPage(), x,y);
			bool isFooter = isFooterArea(obj.getLPage(), x,y);

			if (editHeaderFooter) {
				if (isHeader) {
					return obj.tryGetHeader();
				} else if (isFooter) {
					return obj.tryGetFooter();
				} else {
					return null;
				}
			} else {
				if (!isHeader && !isFooter)
                {
                    return obj.getContent();
                }
				return null;
			}
        }

		private static bool isHeaderArea(LPage obj, long x, long y) {
			if (obj.tryGetHeader() != null) {
				return y  < ((LPage) obj).getContent().getY();
			} else {
				return false;

			}
        }

        private static bool isFooterArea(LPage obj, long x, long y)
        {
            /*
             * An error shows up when the footer does not exist.
             * The method should support the option of not existing the footer
             * - Add condition to check if the Footer exists
             */
            ContentRgn footerRgn = ((LPage)obj).tryGetFooter();
            if (footerRgn != null)
            {
                return y > footerRgn.getY();
            }
            else
            {
                return false;
            }

        }

		/// <summary>
		/// Unlike tryFindTopContentRegion, editing mode always picks the header or the footer: the
		/// upper half of the body goes to the header and any other point to the footer. Outside
		/// editing mode the body is returned.
		/// </summary>
		public static ContentRegion tryFindGridPlaceRegion(LPageObj obj, long x,
				long y, bool editHeaderFooter) {
			
			bool isHeader = isHeaderArea(obj.getLPage(), x, y);
			bool isUpper = isUpperContent(obj.getLPage(), x, y);

			if (editHeaderFooter) {
				if (isHeader || isUpper) {
					return obj.tryGetHeader();
				} else {
					return obj.tryGetFooter();
				}
			} else {
				return obj.getContent();
			}
		}

		private static bool isUpperContent(LPage obj, long x, long y) {
			ContentRgn rgn = obj.getContent();
            // The body's vertical midpoint; for example y 100 and height 600 split at 400.
            return y < rgn.getY() + rgn.getH() / 2L;

        }

        /// <summary>
        /// The header test runs first, so a point that passes both tests is reported as header.
        /// </summary>
        public static ClickedAreaKind figureClickedArea(SybeliaDoc sybeliaDoc, long x, long y)
        {
            if (isHeaderArea(sybeliaDoc.getPage(), x, y))
            {
                return ClickedAreaKind.createHeader();
            }
            else if (isFooterArea(sybeliaDoc.getPage(), x, y))
            {
                return ClickedAreaKind.createFooter();
            }
            else
            {
                return ClickedAreaKind.createMainContent();
            }
        }

	}
}
