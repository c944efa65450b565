/*
 * Represents one cell of a grid in the report tree, pairing the cell's own settings with its
 * content, its edge position and the grid node it belongs to. Vertical alignment and the fallback
 * background colour come from the cell. Margin, border and the header and footer border lines are
 * read from the grid node passed in.
 */
namespace elmevio.sybelia.rdom.impl
{

	using elmevio.reportschema.@base;
	using elmevio.sybelia.data.formating;
	using static elmevio.sybelia.rdom.intf.RDOM;
	using elmevio.reportschema.document;
	using elmevio.reportschema.selAndPtrs;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System;

	[JavaFlags(32), JavaInterfaces("1;elmevio/sybelia/rdom/intf/RDOM+GridCellNode;")]
	public class GridCellNodeImpl : GridCellNode
	{
		private readonly RSCell cell;

		private readonly ContentNode content;

		/// <summary>
		/// Supplies the column that getCellBgColor uses to look up this cell's content in the
		/// selection.
		/// </summary>
		private readonly RSGridEdge edge;

		private readonly GridNode node;

		public GridCellNodeImpl(RSCell cell, ContentNode content, RSGridEdge edge, GridNode node)
		{
			this.cell = cell;
			this.content = content;
			this.edge = edge;
			this.node = node;
		}

		public virtual ContentNode getContent()
		{
			ContentNode result;
			result = this.content;
			return result;
		}

		public virtual RSCell getCell()
		{
			RSCell result;
			result = this.cell;
			return result;
		}

		public virtual RSGridEdge getEdge()
		{
			RSGridEdge result;
			result = this.edge;
			return result;
		}

		public virtual RSMargin getMargin()
		{
			RSMargin margin;
			margin = this.node.getRS().getMargin();
			return margin;
		}

		public virtual RSVAlign getVAlign()
		{
			RSVAlign align;
			align = this.cell.getVAlign();
			return align;
		}

		public virtual RSGridBorder getBorder()
		{
			return this.node.getRS().getBorder();
		}

		public virtual RSBorderLines getHeaderHBorders()
		{
			RSBorderLines borders;
			borders = this.node.getHeaderHBorders();
			return borders;
		}

		public virtual RSBorderLines getFooterHBorders()
		{
			RSBorderLines borders;
			borders = this.node.getFooterHBorders();
			return borders;
		}

		public virtual Color getCellBgColor(GridSelAccessor sel)
		{
            Color contentColor;
            // The content's colour for this column's selection takes priority. Only when
            // tryGetBgColor returns null does the cell's own colour apply, so a cell with a fixed
            // colour keeps it unless its content supplies one.
            contentColor = getContent().tryGetBgColor(sel.getCellContent(edge.getCol()));
            Color bgColor;
            if (contentColor != null)
            {
                bgColor = contentColor;
            }
            else
            {
                bgColor = this.cell.getBgColor();
            }
			return bgColor;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			Object clone;
			clone = base.MemberwiseClone();
			return clone;
		}

		[JavaFlags(4227073)]
		public override String ToString()
		{
			String str;
			str = ObjectImpl.jloToString(this);
			return str;
		}
	}
}
