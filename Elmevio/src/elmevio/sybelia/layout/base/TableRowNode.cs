/*
 * Pairs a table node with a row index and hands out cell handles for that row. createRow is the
 * factory the table layouter calls, and getCell builds a new cell handle for the given column on
 * every call. Neither the row nor its cells keep any state beyond the node and their indexes, so
 * handles are cheap to create and discard.
 */
namespace elmevio.sybelia.layout.@base{
	
	using elmevio.sybelia.rdom.intf;
	using elmevio.reportschema;
	using elmevio.reportschema.@base;
	using elmevio.reportschema.document;
	using java.lang;
	
	public class TableRowNode
	{
		
		
		
		
		private readonly elmevio.sybelia.rdom.intf.RDOM.TableNode node;
		
		private readonly int rowIx;
		
		public  TableRowNode(elmevio.sybelia.rdom.intf.RDOM.TableNode node, int rowIx)
		{
			this.node = node;
			this.rowIx = rowIx;
		}
		
		public static elmevio.sybelia.layout.@base.TableRowNode  createRow(elmevio.sybelia.rdom.intf.RDOM.TableNode node, int rowIx)
		{
			elmevio.sybelia.layout.@base.TableRowNode a = new elmevio.sybelia.layout.@base.TableRowNode(node, rowIx); return a;
		}
		
		public virtual elmevio.sybelia.layout.@base.TableCellNode  getCell(int colIx)
		{
			elmevio.sybelia.layout.@base.TableCellNode a = new elmevio.sybelia.layout.@base.TableCellNode(node, rowIx, colIx); return a;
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
