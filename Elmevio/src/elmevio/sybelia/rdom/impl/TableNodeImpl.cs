/*
 * Exposes a report-schema table as a tree node under a content element, giving its column and row
 * counts from the schema and building a content node for any cell on demand. A cell's content
 * pointer is the pointer of the content that holds the table, extended by one table edge made from
 * the table's position in that content, the row and the column. Hidden checks go to the shared
 * data context.
 */
using TableNode = elmevio.sybelia.rdom.intf.RDOM.TableNode;
using ContentNode = elmevio.sybelia.rdom.intf.RDOM.ContentNode;
using ContentElemNode = elmevio.sybelia.rdom.intf.RDOM.ContentElemNode;
using RNodeVariant = elmevio.sybelia.rdom.intf.RDOM.RNodeVariant;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.data;
using elmevio.sybelia.common;
namespace elmevio.sybelia.rdom.impl {

	public class TableNodeImpl : TableNode {
		private readonly ContentElemNodeImpl parentNode;
		private readonly RSTable rs;
		private readonly DataContext data;

		public TableNodeImpl(ContentElemNodeImpl parent, RSTable rs, DataContext data)
		{
			this.parentNode = parent;
			this.rs = rs;
			this.data = data;
		}

		public virtual RSTable getRS()
		{
			return rs;
		}

		public virtual int getNumCols()
		{
			return rs.getCols().size();
		}

		public virtual int getNumRows()
		{
			return rs.getRows().size();
		}

		/// <summary>
		/// col indexes the row's cell list and row indexes the row list; each call makes a new cell
		/// node whose parent is this table.
		/// </summary>
		public virtual ContentNode getCell(int col, int row)
		{
            RSReportContPtr cptr = this.getContent().getPtr();
            cptr = cptr.setPtr(cptr.getPtr().add(this.mkCellEdge(col, row)));
            ContentNode res= new ContentNodeImpl(cptr, this, this.getRSCell(col, row).getContent(), data);
			return res;
		}

		private RSContentEdge mkCellEdge(int col, int row)
		{
			// The builder takes position, row, column, in a different order from this method's own
			// parameters.
			RSContentEdge res = EdgeBuilder.mkTableEdge(parentNode.getContentPos(), row, col);
			return res;
		}

		private RSCell getRSCell(int col, int row)
		{
			// The row is looked up first, then the cell within that row, so the valid column range
			// comes from that row's cell list rather than from getNumCols.
			RSCell cell = rs.getRows().get(row).getCells().get(col).getCell();
			return cell;
		}

		/// <summary>
		/// The content node holding the table is the parent of the table's parent element; its
		/// pointer is the base for every cell pointer.
		/// </summary>
		private ContentNode getContent() {
        	ContentNode res = parentNode.getParent();
        	return res;
		}

		public virtual RNodeVariant asVariant()
		{
			return new RNodeVariantImpl(this);
		}

		public virtual elmevio.sybelia.rdom.intf.RNode parent()
		{
		    return parentNode;
		}

		public virtual ContentElemNode getParent()
		{
			return parentNode;
		}

		public virtual bool isHidden(RSContentModifierArray modifiers, data.types.ExprValues selValues)
		{
			return data.haveHiddenEfect(modifiers, selValues);
		}
	}
} /*FuncBlockEnd*/ /*ClassEnd*/
