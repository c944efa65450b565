/*
 * Wraps a table node together with one row index and one column index, so layout code can read
 * that cell's schema data. The data covers the table margin, rowspan and colspan, the border lines
 * above and below the row, the content node and the background colour. Each getter reads from the
 * table node at call time and keeps nothing besides the node and the two indexes, so results
 * follow the node's current state.
 */
namespace elmevio.sybelia.layout.@base{
	
	using elmevio.sybelia.rdom.intf;
	using elmevio.sybelia;
	using elmevio.sybelia.data.formating;
	using elmevio.sybelia.layout.typeset;
	using elmevio.sybelia.intf.types;
	using elmevio.sybelia.layout.types;
	using elmevio.sybelia.sybelia_doc;
	using elmevio.reportschema.document;
	using java.lang;
	
	public class TableCellNode
	{
		
		
		
		
		private readonly elmevio.sybelia.rdom.intf.RDOM.TableNode node;
		
		private readonly int rowIx;
		
		private readonly int colIx;
		
		public  TableCellNode(elmevio.sybelia.rdom.intf.RDOM.TableNode node, int rowIx, int colIx)
		{
			this.node = node;
			this.rowIx = rowIx;
			this.colIx = colIx;
		}
		
		public virtual elmevio.reportschema.document.RSMargin  getMargin()
		{
			elmevio.reportschema.document.RSMargin a = node.getRS().getMargin(); return a;
		}
		
		public virtual int  getRow()
		{
			int a = rowIx; return a;
		}
		
		public virtual int  getCol()
		{
			int a = colIx; return a;
		}
		
		public virtual elmevio.sybelia.rdom.intf.RDOM.ContentNode  getContent()
		{
			// The table node's cell lookup takes the column index first and the row index second,
			// the reverse of the schema rows/cells path used below.
			elmevio.sybelia.rdom.intf.RDOM.ContentNode a = node.getCell(colIx, rowIx); return a;
		}
		
		public virtual int  getRowspan()
		{
			int a = getRSTableCell().getRowspan(); return a;
		}
		
		public virtual int  getColspan()
		{
			int a = getRSTableCell().getColspan(); return a;
		}
		
		/// <summary>
		/// Horizontal border lines are indexed by the gaps between rows: entry r lies above row r
		/// and entry r + 1 lies below it, so the bottom of the last row reads entry numRows.
		/// </summary>
		public virtual elmevio.reportschema.document.RSBorderLines  getUpperBorders()
		{
			elmevio.reportschema.document.RSBorderLines a = node.getRS().getHorizBorders().get(rowIx); return a;
		}
		
		public virtual elmevio.reportschema.document.RSBorderLines  getBottomBorders()
		{
			elmevio.reportschema.document.RSBorderLines a = node.getRS().getHorizBorders().get(rowIx + 1); return a;
		}
		
		private elmevio.reportschema.document.RSTableCell  getRSTableCell()
		{
			elmevio.reportschema.document.RSTableCell a = node.getRS().getRows().get(rowIx).getCells().get(colIx); return a;
		}
		
		/// <summary>
		/// A colour from the cell's content for the given selection wins; when that lookup gives
		/// null, the schema cell's own background colour is used instead.
		/// </summary>
		public virtual elmevio.reportschema.@base.Color  getCellBgColor(TableRowSelAccessor sel)
		{
			elmevio.reportschema.@base.Color a = node.getCell(colIx, rowIx).tryGetBgColor(sel.getContentSelAccessor(colIx));
			elmevio.reportschema.@base.Color b;
			if (a != null)
			{
				b = a;
			}
			 else
			{
				b = node.getRS().getRows().get(rowIx).getCells().get(colIx).getCell().getBgColor();
			}
            return b;
		}
		
		public virtual  object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this); object a = base.MemberwiseClone(); return a;
		}
		public override  string ToString()
		{
			string a = com.ms.vjsharp.lang.ObjectImpl.jloToString(this); return a;
		}
	}
}
