/*
 * Finds the link covering one grid cell among the links already selected for that grid; accessors
 * are built through create.
 */
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.common;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links
{
	public class GridLinkAccessor {
		private readonly GridLinks links;
		
		
		private GridLinkAccessor(GridLinks links) {
			this.links = links;
		}
		
		public static GridLinkAccessor create(GridLinks links) {
			return new GridLinkAccessor(links);
		}

		
		/// <summary>
		/// Returns the first link whose begin and end enclose the column and the row derived from
		/// edge, with bounds inclusive on both sides. Returns null if no link covers the cell.
		/// </summary>
		public virtual LinkData tryGetLink(RSIterEdge edge, int colNo) {
			RSIterRow row = GridRowHelper.asRow(edge);
			for (int i = 0; i < links.size(); i++) {
				GridLink link = links.get(i);
				if (link.getBegin().getCol() <= colNo && GridRowHelper.isBeforeOrEqual(link.getBegin().getRow(), row)
					&& link.getEnd().getCol() >= colNo && GridRowHelper.isAfterOrEqual(link.getEnd().getRow(), row))
				{
					return link.getData();
				}
			}
			return null;
		}
	}
}
