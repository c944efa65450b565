/*
 * Keeps normal conditional selections on the same paragraph elements after an element is inserted
 * at index parPos into the paragraph at content position pos. tryMap sends only normal selections
 * to mapNormal, which passes both end pointers through mapSelPtr. Grid, grid-cell, table and
 * iterator selections pass unchanged, and null stays null.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip.intf;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.structmanip.mappers
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperInsertParElemCond : CondSelMapper
	{
		private readonly int pos;
		private readonly int parPos;
		private readonly RSReportContPtr context;
		
		public MapperInsertParElemCond(RSReportContPtr context, int pos, int parPos)
		{
			this.pos = pos;
			this.parPos = parPos;
			this.context = context;
		}
		
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			else if (selOrNull.isNormal())
			{
				return this.mapNormal(selOrNull.asNormal());
			}
			else if (selOrNull.isGrid() || selOrNull.isIter() || selOrNull.isTable() || selOrNull.isGridCells())
			{
				return selOrNull;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private RSCondSel mapNormal(RSNormalCondSel sel)
		{
			return RSCondSel.createNormal(sel.setBegin(this.mapSelPtr(sel.getBegin())).setEnd(this.mapSelPtr(sel.getEnd())));
		}
		
		/// <summary>
		/// Pointers at other positions and paragraph-end pointers are unaffected. So is any pointer
		/// whose element index from CaretHelper.getPtrPos is below parPos. A pointer at pos that is
		/// not a paragraph pointer is reported as wrong data.
		/// </summary>
		private RSSelPtr mapSelPtr(RSSelPtr begin)
		{
			if (begin.getPos() != this.pos)
			{
				return begin;
			}
			RSSelElemPtr ptr = begin.getElemPtr();
			if (ptr.isPar())
			{
				RSSelParPtr parPtr = ptr.asPar();
				if (parPtr.isParEnd())
				{
					return begin;
				}
				int parPtrPos = CaretHelper.getPtrPos(parPtr);
				// Example with parPos 2: a pointer to element 1 stays, while pointers to elements
				// 2 and 3 move to 3 and 4, since the new element takes index 2.
				if (parPtrPos < parPos)
				{
					return begin;
				}
				else
				{
					return this.shiftParElem(parPtr);
				}
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
		}
		
		/// <summary>
		/// The pointer is rebuilt at pos, which here equals its original position. For a text
		/// element only the element index is incremented, through setParElemPos.
		/// </summary>
		private RSSelPtr shiftParElem(RSSelParPtr ptr)
		{
			if (ptr.isOtherElem())
			{
				return RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ptr.asOtherElem() + 1)));
			}
			else if (ptr.isTextElem())
			{
				return RSSelPtr.create(pos, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(ptr.asTextElem().setParElemPos(ptr.asTextElem().getParElemPos() + 1))));
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.internalError();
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
