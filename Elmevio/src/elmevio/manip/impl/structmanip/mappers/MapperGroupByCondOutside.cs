/*
 * Maps conditional selections for a group-by placed outside the element at content position pos.
 * Normal selections are kept, but each end pointer at pos is redirected to a grid detail row.
 * Tables, and grid, grid-cell or iterator selections at other positions, are returned unchanged.
 * Grid, grid-cell or iterator selections at pos map to null.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip.mappers
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperGroupByCondOutside : CondSelMapper
	{
		private readonly int pos;
		
		public MapperGroupByCondOutside(int pos)
		{
			this.pos = pos;
		}
		
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			else
			{
				return this.tryMapSel(selOrNull);
			}
		}
		
		/// <summary>
		/// An unrecognised selection kind throws an inconsistent-schema error rather than returning
		/// null.
		/// </summary>
		private RSCondSel tryMapSel(RSCondSel sel)
		{
			if (sel.isNormal())
			{
				RSNormalCondSel normalSel = sel.asNormal();
				return RSCondSel.mkNormal(this.mapSelPtr(normalSel.getBegin()), this.mapSelPtr(normalSel.getEnd()));
			}
			else if (sel.isGrid())
			{
				RSGridCondSel gridSel = sel.asGrid();
				if (gridSel.getPos() != this.pos)
				{
					return sel;
				}
			}
			else if (sel.isTable())
			{
				return sel;
			}
			else if (sel.isIter())
			{
				RSIterCondSel iterSel = sel.asIter();
				if (iterSel.getPos() != this.pos)
				{
					return sel;
				}
			}
			else if (sel.isGridCells())
			{
				RSGridCondSel gridSel = sel.asGridCells();
				if (gridSel.getPos() != this.pos)
				{
					return sel;
				}
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			// Only grid, iterator or grid-cell selections at pos reach this point.
			return null;
		}
		
		/// <summary>
		/// Example with pos 4: a pointer at position 4 keeps its position, but its element part
		/// becomes the grid detail row. A pointer at position 3 is returned as is.
		/// </summary>
		private RSSelPtr mapSelPtr(RSSelPtr ptr)
		{
			if (ptr.getPos() == this.pos)
			{
				return ptr.setElemPtr(RSSelElemPtr.createGridRow(RSIterRow.createDetail()));
			}
			else
			{
				return ptr;
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			try
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			catch (System.Exception _ex)
			{
				com.ms.vjsharp.lang.ObjectImpl.bind(_ex);
				throw new com.ms.vjsharp.lang.ThrowableWrapper(_ex);
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
