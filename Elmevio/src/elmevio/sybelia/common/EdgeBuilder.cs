/*
 * Static factories for the edges that extend a content pointer one step into a table, a grid or an
 * iterated element. An RSIterEdge names a row band: detail, header, page header, footer or page
 * footer. An RSGridEdge pairs a column with such a band, and an RSContentEdge attaches an element
 * edge to a content position. addEdge appends one of these edges to the content pointer held by an
 * RSReportContPtr. No state is kept between calls.
 */
using System;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.sybelia.common
{
	public class EdgeBuilder : System.Object
	{
		/// <summary>
		/// Table edges take the row first and then the column. Grid edges below take the column
		/// first.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSContentEdge mkTableEdge(int contentPos, int row, int col)
		{
			elmevio.reportschema.selAndPtrs.RSTableEdge tbEdge = elmevio.reportschema.selAndPtrs.RSTableEdge.create(row, col);
			elmevio.reportschema.selAndPtrs.RSContentElemEdge elemEdge = elmevio.reportschema.selAndPtrs.RSContentElemEdge.createTable(tbEdge);
			elmevio.reportschema.selAndPtrs.RSContentEdge edge = elmevio.reportschema.selAndPtrs.RSContentEdge.create(contentPos, elemEdge);
			return edge;
		}
		
		/// <summary>
		/// The column comes before the row band, the reverse of mkTableEdge's order.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSContentEdge mkGridEdge(int contentPos, int col, elmevio.reportschema.selAndPtrs.RSIterEdge row)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge gridEdge = elmevio.reportschema.selAndPtrs.RSGridEdge.create(col, row);
			elmevio.reportschema.selAndPtrs.RSContentElemEdge elemEdge = elmevio.reportschema.selAndPtrs.RSContentElemEdge.createGrid(gridEdge);
			
			elmevio.reportschema.selAndPtrs.RSContentEdge edge = elmevio.reportschema.selAndPtrs.RSContentEdge.create(contentPos, elemEdge);
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge mkDetailEdge(int row)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge edge = elmevio.reportschema.selAndPtrs.RSIterEdge.createDetail(row);
			return edge;
		}
		
		/// <summary>
		/// Header and page-header edges take the row they come before; footer and page-footer edges
		/// take the row they come after.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSIterEdge mkHeaderEdge(int beforeRow)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge edge = elmevio.reportschema.selAndPtrs.RSIterEdge.createHeader(beforeRow);
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge mkPageHeaderEdge(int beforeRow)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge edge = elmevio.reportschema.selAndPtrs.RSIterEdge.createPageHeader(beforeRow);
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge mkFooterEdge(int afterRow)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge edge = elmevio.reportschema.selAndPtrs.RSIterEdge.createFooter(afterRow);
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSIterEdge mkPageFooterEdge(int afterRow)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge edge = elmevio.reportschema.selAndPtrs.RSIterEdge.createPageFooter(afterRow);
			return edge;
		}
		
		/// <summary>
		/// Example: mkGridDetailEdge(4, 1, 3) gives content element 4, column 1, detail row 3.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSContentEdge mkGridDetailEdge(int contentPos, int col, int row)
		{
			elmevio.reportschema.selAndPtrs.RSContentEdge edge = mkGridEdge(contentPos, col, mkDetailEdge(row));
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSContentEdge mkGridHeaderEdge(int contentPos, int col, int beforeRow)
		{
			elmevio.reportschema.selAndPtrs.RSContentEdge edge = mkGridEdge(contentPos, col, mkHeaderEdge(beforeRow));
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSContentEdge mkGridPageHeaderEdge(int contentPos, int col, int beforeRow)
		{
			elmevio.reportschema.selAndPtrs.RSContentEdge edge = mkGridEdge(contentPos, col, mkPageHeaderEdge(beforeRow));
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSContentEdge mkGridFooterEdge(int contentPos, int col, int afterRow)
		{
			elmevio.reportschema.selAndPtrs.RSContentEdge edge = mkGridEdge(contentPos, col, mkFooterEdge(afterRow));
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSContentEdge mkGridPageFooterEdge(int contentPos, int col, int afterRow)
		{
			elmevio.reportschema.selAndPtrs.RSContentEdge edge = mkGridEdge(contentPos, col, mkPageFooterEdge(afterRow));
			return edge;
		}
		
		/// <summary>
		/// Used for an iterated element that has no column; the band edge is attached directly at
		/// contentPos.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSContentEdge mkIterEdge(int contentPos, elmevio.reportschema.selAndPtrs.RSIterEdge edge)
		{
			elmevio.reportschema.selAndPtrs.RSContentElemEdge elemEdge = elmevio.reportschema.selAndPtrs.RSContentElemEdge.createIter(edge);
			elmevio.reportschema.selAndPtrs.RSContentEdge contEdge = elmevio.reportschema.selAndPtrs.RSContentEdge.create(contentPos, elemEdge);
			return contEdge;
		}
		
		/// <summary>
		/// From here the overloads return a bare RSGridEdge with no content position. The two-int
		/// mkDetailEdge, mkHeaderEdge and the others differ from the one-int forms above only by
		/// argument count, which decides whether an RSGridEdge or an RSIterEdge comes back.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSGridEdge mkGridEdge(int col, elmevio.reportschema.selAndPtrs.RSIterEdge row)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge edge = elmevio.reportschema.selAndPtrs.RSGridEdge.create(col, row);
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSGridEdge mkDetailEdge(int col, int row)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge edge = elmevio.reportschema.selAndPtrs.RSGridEdge.create(col, mkDetailEdge(row));
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSGridEdge mkHeaderEdge(int col, int beforeRow)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge edge = elmevio.reportschema.selAndPtrs.RSGridEdge.create(col, mkHeaderEdge(beforeRow));
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSGridEdge mkPageHeaderEdge(int col, int beforeRow)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge edge = elmevio.reportschema.selAndPtrs.RSGridEdge.create(col, mkPageHeaderEdge(beforeRow));
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSGridEdge mkFooterEdge(int col, int afterRow)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge edge = elmevio.reportschema.selAndPtrs.RSGridEdge.create(col, mkFooterEdge(afterRow));
			return edge;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSGridEdge mkPageFooterEdge(int col, int afterRow)
		{
			elmevio.reportschema.selAndPtrs.RSGridEdge edge = elmevio.reportschema.selAndPtrs.RSGridEdge.create(col, mkPageFooterEdge(afterRow));
			return edge;
		}
		
		/// <summary>
		/// The edge is added to the inner content pointer, and that pointer is put back with
		/// setPtr. The value returned is whatever setPtr gives back.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSReportContPtr addEdge(elmevio.reportschema.selAndPtrs.RSReportContPtr repContPtr, elmevio.reportschema.selAndPtrs.RSContentEdge edge)
		{
			elmevio.reportschema.selAndPtrs.RSContentPtr contPtr = repContPtr.getPtr().add(edge);
			elmevio.reportschema.selAndPtrs.RSReportContPtr repPtrOut = repContPtr.setPtr(contPtr);
			
			return repPtrOut;
		}
	}
}
