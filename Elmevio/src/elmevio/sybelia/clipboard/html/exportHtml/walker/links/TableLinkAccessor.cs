/*
 * Looks up which link, if any, covers one table cell. The links are rectangles given by begin and
 * end cells, both inclusive.
 */
using elmevio.sybelia;
using elmevio.sybelia.clipboard.html;
using elmevio.sybelia.clipboard.html.exportHtml;
using elmevio.sybelia.clipboard.html.exportHtml.walker;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.clipboard.html.importHtml;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.sybelia.common;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links
{
	public class TableLinkAccessor
	{
		public static TableLinkAccessor create(TableLinks links)
		{
			return new TableLinkAccessor(links);
		}

		private readonly TableLinks links;

		private TableLinkAccessor(TableLinks links)
		{
			this.links = links;
		}

		public virtual LinkData tryGetLink(int rowNo, int colNo)
		{
			for (int i = 0; i < links.size(); i++)
			{
				TableLink link = links.get(i);
				// Example: a link from row 1, column 0 to row 3, column 2 covers row 2, column 1.
				// When links overlap, the earliest in the list wins, and a cell outside every link
				// gives null.
				if (link.getBegin().getCol() <= colNo && link.getBegin().getRow() <= rowNo && link.getEnd().getCol() >= colNo && link.getEnd().getRow() >= rowNo)
				{
					return link.getData();
				}
			}
			return null;
		}
	}
}
