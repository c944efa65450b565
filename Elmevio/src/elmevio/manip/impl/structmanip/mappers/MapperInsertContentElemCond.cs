/*
 * Updates a conditional selection after one content element is inserted at pos, so that it keeps
 * pointing at the same elements. tryMap dispatches on the selection kind. Grid, grid-cells, iter
 * and table selections shift their single position. Normal selections shift begin and end
 * separately through mapNormalPtr. All five kinds use the same at-or-after rule. Null passes
 * through unchanged, and an unknown kind throws.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.structmanip.mappers
{
	/// <summary>
	/// Shifts selections after one content element is inserted at pos. Every position at or after
	/// pos moves up by one, and positions before it stay.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperInsertContentElemCond : CondSelMapper
	{
		private readonly int pos;
		private readonly RSReportContPtr context;
		
		public MapperInsertContentElemCond(RSReportContPtr context, int pos)
		{
			this.pos = pos;
			this.context = context;
		}
		
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			else if (selOrNull.isGrid())
			{
				// Grid and grid-cells selections are both RSGridCondSel, so they share mapGrid and
				// are rewrapped in the kind they came in as.
				return RSCondSel.createGrid(this.mapGrid(selOrNull.asGrid()));
			}
			else if (selOrNull.isGridCells())
			{
				return RSCondSel.createGridCells(this.mapGrid(selOrNull.asGridCells()));
			}
			else if (selOrNull.isIter())
			{
				return RSCondSel.createIter(this.mapIter(selOrNull.asIter()));
			}
			else if (selOrNull.isNormal())
			{
				return RSCondSel.createNormal(this.mapNormal(selOrNull.asNormal()));
			}
			else if (selOrNull.isTable())
			{
				return RSCondSel.createTable(this.mapTable(selOrNull.asTable()));
			}
			else
			{
				// Reached only when the selection reports none of the five kinds tested above.
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private RSNormalCondSel mapNormal(RSNormalCondSel sel)
		{
			// Begin and end move independently, so a range that straddles pos widens. With pos 2,
			// begin 1 and end 3 become 1 and 4, taking in the new element.
			sel = sel.setBegin(this.mapNormalPtr(sel.getBegin()));
			sel = sel.setEnd(this.mapNormalPtr(sel.getEnd()));
			return sel;
		}
		
		private RSSelPtr mapNormalPtr(RSSelPtr ptr)
		{
			// The test uses >=, so a selection that started exactly at pos follows its element to
			// pos+1 instead of landing on the inserted one.
			if (ptr.getPos() >= this.pos)
			{
				return ptr.setPos(ptr.getPos() + 1);
			}
			else
			{
				return ptr;
			}
		}
		
		private RSTableCondSel mapTable(RSTableCondSel sel)
		{
			if (sel.getPos() >= this.pos)
			{
				// With pos 2, a table selection at 2 moves to 3 and one at 1 stays at 1.
				return sel.setPos(sel.getPos() + 1);
			}
			else
			{
				return sel;
			}
		}
		
		private RSIterCondSel mapIter(RSIterCondSel sel)
		{
			if (sel.getPos() >= this.pos)
			{
				return sel.setPos(sel.getPos() + 1);
			}
			else
			{
				return sel;
			}
		}
		
		private RSGridCondSel mapGrid(RSGridCondSel sel)
		{
			if (sel.getPos() >= this.pos)
			{
				// A grid at pos is pushed past the inserted element, and the same applies to
				// grid-cells selections.
				return sel.setPos(sel.getPos() + 1);
			}
			else
			{
				return sel;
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
