/*
 * Null input yields null; otherwise tryMapSel tests the selection kind in turn and returns null
 * when its position equals pos, returns it unchanged when it does not, and raises an
 * inconsistent-schema error for any kind it does not recognise.
 */
using System;
using com.ms.vjsharp.cor;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using elmevio.manip.impl.err;
using elmevio.manip.impl.structmanip.intf;
namespace elmevio.manip.impl.structmanip.mappers
{
	/// <summary>
	/// Removes selections that touch the group dissolved at position pos; table selections are
	/// always kept.
	/// </summary>
	[JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperUngroupCond : CondSelMapper
	{
		private readonly int pos;
		private readonly RSContentElemPtr ptr;
		
		public MapperUngroupCond(int pos, RSContentElemPtr ptr)
		{
			
			this.pos = pos;
			this.ptr = ptr;
		}
		
		
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
				return null;
			else
				return tryMapSel(selOrNull);
		}
		
		private RSCondSel tryMapSel(RSCondSel sel)
		{
			if (sel.isNormal())
			{
				RSNormalCondSel normalSel = sel.asNormal();
				// Either end at pos is enough to drop the selection: with pos 5, a selection
				// running from position 2 to position 5 returns null.
				if (normalSel.getBegin().getPos() == pos || normalSel.getEnd().getPos() == pos)
					return null;
				else
					return sel;
			}
			else if (sel.isGrid())
			{
				if (sel.asGrid().getPos() == pos)
					return null;
				else
					return sel;
			}
			else if (sel.isGridCells())
			{
				if (sel.asGridCells().getPos() == pos)
					return null;
				else
					return sel;
			}
			else if (sel.isTable())
			{
				// Table selections are returned unchanged, even when their position equals pos.
				return sel;
			}
			else if (sel.isIter())
			{
				// An iterator selection is read through asIter here to get its position.
				if (sel.asIter().getPos() == pos)
					return null;
				else
					return sel;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
	}
}
