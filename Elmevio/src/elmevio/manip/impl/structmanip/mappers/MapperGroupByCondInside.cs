/*
 * Maps conditional selections for a group-by inside a grid. Only a grid or grid-cell selection
 * whose position equals pos keeps a result, rewrapped with its position set to 1. Every other
 * selection maps to null: normal, table and iterator selections, grids at other positions, and a
 * null input.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.structmanip.mappers
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperGroupByCondInside : CondSelMapper
	{
		private readonly int pos;
		
		public MapperGroupByCondInside(int pos)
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
		/// The empty branches fall through to the final null. Only an unknown kind throws, as an
		/// inconsistent schema.
		/// </summary>
		private RSCondSel tryMapSel(RSCondSel sel)
		{
			if (sel.isNormal())
			{
			}
			else if (sel.isGrid())
			{
				RSGridCondSel gridSel = sel.asGrid();
				if (gridSel.getPos() == pos)
				{
					return RSCondSel.createGrid(gridSel.setPos(1));
				}
			}
			else if (sel.isTable())
			{
			}
			else if (sel.isIter())
			{
			}
			else if (sel.isGridCells())
			{
				RSGridCondSel gridSel = sel.asGridCells();
				if (gridSel.getPos() == pos)
				{
					return RSCondSel.createGridCells(gridSel.setPos(1));
				}
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			// Reached by every kind that was not rewritten above.
			return null;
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
