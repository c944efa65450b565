/*
 * Defines the character vocabulary of encoded image names. All signs are distinct letters, so none
 * can be mistaken for the decimal digits that readInt collects, and the separator ends every
 * integer.
 */
namespace elmevio.sybelia.clipboard.html.exportHtml.external.impl
{
	public class Keywords
	{
		public const string IMAGE_EXTENSION = ".png";

		public const char INT_SEPARATOR = 'x';
		public const char MAIN_CONTENT_SIGN = 'M';
		public const char CONTENT_EDGE_SIGN = 'E';

		public const char TABLE_EDGE = 'T';
		public const char ITER_EDGE = 'I';
		public const char GRID_EDGE = 'G';

		public const char DETAIL_ITEREDGE_SIGN = 'D';
		public const char HEADER_ITEREDGE_SIGN = 'H';
		public const char FOOTER_ITEREDGE_SIGN = 'F';
	}
}
