/*
 * Maps a conditional selection across the removal of content elements from through to, inclusive.
 * Grid, grid-cell, iterator and table selections are dropped when their position is in the removed
 * range, kept when before it, and shifted down by to - from + 1 when after it. A normal selection
 * follows the same rules for each end. When exactly one end falls in the range, it is trimmed to
 * the nearest surviving element.
 */
using System;
using System.Runtime.CompilerServices;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.com;

using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.structmanip.intf;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.structmanip.mappers
{
	[JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperRemoveContentElemsCond : CondSelMapper
	{
		/// <summary>
		/// Inclusive element indexes of the removed range.
		/// </summary>
		private readonly int from;
		private readonly int to;
		/// <summary>
		/// Read at from - 1 and to + 1 to build replacement ends for trimmed selections.
		/// </summary>
		private readonly RSContentElems elems;
		private readonly RSReportContPtr context;

		public MapperRemoveContentElemsCond(RSReportContPtr context, int from, int to, RSContentElems elems)
		{
			this.from = from;
			this.to = to;
			this.elems = elems;
			this.context = context;
		}
		
		/// <summary>
		/// A null result means the selection does not survive; any unrecognised kind throws.
		/// </summary>
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			else if (selOrNull.isGrid())
			{
				RSGridCondSel mappedGrid = tryMapGrid(selOrNull.asGrid());
				if (mappedGrid == null)
				{
					return null;
				}
				return RSCondSel.createGrid(mappedGrid);
			}
			else if (selOrNull.isGridCells())
			{
				RSGridCondSel mappedCells = tryMapGrid(selOrNull.asGridCells());
				if (mappedCells == null)
				{
					return null;
				}
				return RSCondSel.createGridCells(mappedCells);
			}
			else if (selOrNull.isIter())
			{
				return mapIter(selOrNull.asIter());
			}
			else if (selOrNull.isNormal())
			{
				return mapNormal(selOrNull.asNormal());
			}
			else if (selOrNull.isTable())
			{
				return mapTable(selOrNull.asTable());
			}
			throw ManipErrors.inconsistentSchema();
		}
		
		private RSCondSel mapTable(RSTableCondSel sel)
		{
			if (sel.getPos() < from)
			{
				return RSCondSel.createTable(sel);
			}
			if (sel.getPos() <= to)
			{
				return null;
			}
			// pos - to + from - 1 moves back by the removed count; with from 2 and to 4, position
			// 7 becomes 4.
			return RSCondSel.createTable(sel.setPos(sel.getPos() - to + from - 1));
		}
		
		private RSCondSel mapNormal(RSNormalCondSel sel)
		{
		    // The order matters: untouched before the range, shifted after it, dropped when inside
		    // it, end shifted when spanning it. Only then come the one-sided cuts, each reached
		    // only with its other end outside the range.
		    if (sel.getEnd().getPos() < from)
		    {
				return RSCondSel.createNormal(sel);
			}
			if (sel.getBegin().getPos() > to)
			{
				sel = sel.setBegin(sel.getBegin().setPos(sel.getBegin().getPos() - to + from - 1));
				sel = sel.setEnd(sel.getEnd().setPos(sel.getEnd().getPos() - to + from - 1));
				return RSCondSel.createNormal(sel);
			}
			if (sel.getBegin().getPos() >= from && sel.getEnd().getPos() <= to)
			{
				return null;
			}
			if (sel.getBegin().getPos() < from && sel.getEnd().getPos() > to)
			{
				return RSCondSel.createNormal(sel.setEnd(sel.getEnd().setPos(sel.getEnd().getPos() - to + from - 1)));
			}
			// The begin lies before from here, so the end moves to the end of element from - 1.
			if (sel.getEnd().getPos() >= from && sel.getEnd().getPos() <= to)
			{
				return leftCutSel(sel.getBegin());
			}
			// The end lies after to here; the begin becomes the start of element to + 1, given
			// position from, where that element lands after the removal.
			if (sel.getBegin().getPos() >= from && sel.getBegin().getPos() <= to)
			{
				return rightCutSel(sel.getEnd().setPos(sel.getEnd().getPos() - to + from - 1));
			}
			throw ManipErrors.internalError();
		}
		
		private RSCondSel rightCutSel(RSSelPtr endPtr)
		{
			RSCondSel sel = RSCondSel.createNormal(RSNormalCondSel.create(SelHelper.createPtrToBeginOfContentElem(elems.get(to + 1), from), endPtr));
			return sel;
		}
		
		private RSCondSel leftCutSel(RSSelPtr beginPtr)
		{
			RSCondSel sel = RSCondSel.createNormal(RSNormalCondSel.create(beginPtr, SelHelper.createPtrToEndOfContentElem(elems.get(from - 1), from - 1)));
			return sel;
		}
		
		private RSCondSel mapIter(RSIterCondSel sel)
		{
		    if (sel.getPos() < from)
		    {
				return RSCondSel.createIter(sel);
			}
			if (sel.getPos() <= to)
			{
				return null;
			}
			return RSCondSel.createIter(sel.setPos(sel.getPos() - to + from - 1));
		}
		
		/// <summary>
		/// Grid and grid-cell selections share this rule; null tells tryMap to drop them.
		/// </summary>
		private RSGridCondSel tryMapGrid(RSGridCondSel sel)
		{
		    if (sel.getPos() < from)
		    {
				return sel;
			}
			if (sel.getPos() <= to)
			{
				return null;
			}
			return sel.setPos(sel.getPos() - to + from - 1);
		}
		
		#region java.lang.Object Emulation
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			string s = ObjectImpl.jloToString(this);
			return s;
		}
		#endregion
	}
}
