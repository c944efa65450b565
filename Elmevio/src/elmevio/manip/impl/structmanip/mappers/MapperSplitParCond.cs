/*
 * Rewrites a conditional selection after the paragraph at content position pos is split at element
 * index ppos into two paragraphs, at pos and pos + 1. Each content element after pos moves one
 * place down, so grid, grid-cell, iteration and table selections past pos get pos + 1, and so do
 * normal selection pointers past pos. Pointers inside the split paragraph are routed by
 * mapInsidePar. Elements before ppos stay at pos, and elements from ppos on move into the new
 * paragraph with their index reduced by ppos. Null input gives null, and an unknown selection kind
 * throws.
 */
using elmevio;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.manip.impl.structmanip.mappers
{
	using RSCondSel = elmevio.reportschema.document.RSCondSel;
	using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
	using ManipErrors = elmevio.manip.impl.err.ManipErrors;
	using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
	using RSSelParPtr = elmevio.reportschema.document.RSSelParPtr;
	using RSSelTextPtr = elmevio.reportschema.document.RSSelTextPtr;
	using RSGridCondSel = elmevio.reportschema.document.RSGridCondSel;
	using RSIterCondSel = elmevio.reportschema.document.RSIterCondSel;
	using RSNormalCondSel = elmevio.reportschema.document.RSNormalCondSel;
	using RSTableCondSel = elmevio.reportschema.document.RSTableCondSel;
	using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
	using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;

	public class MapperSplitParCond : CondSelMapper
	{
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			//RSCondSel.Visitor:
			if (selOrNull.isGrid())
			{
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
				throw ManipErrors.inconsistentSchema();
			}
		}

		private RSNormalCondSel mapNormal(RSNormalCondSel sel)
		{
			RSSelPtr begin = this.mapSelPtr(sel.getBegin());
			RSSelPtr end = this.mapSelPtr(sel.getEnd());
			RSNormalCondSel retsel = sel.setBegin(begin).setEnd(end);
			return retsel;
		}

		/// <summary>
		/// Three-way split on content position: before pos unchanged, after pos shifted by one for
		/// the inserted paragraph, and at pos resolved element by element.
		/// </summary>
		private RSSelPtr mapSelPtr(RSSelPtr ptr)
		{
			if (ptr.getPos() < this.pos)
			{
				return ptr;
			}
			else if (ptr.getPos() > this.pos)
			{
				return ptr.setPos(ptr.getPos() + 1);
			}
			else
			{
				return this.mapInside(ptr.getElemPtr());
			}
		}

		//zwraca RSSelPtr dla begin i end przy czym ptr pokazuje na sam element (bez pozycji)
		private RSSelPtr mapInside(RSSelElemPtr ptr)
		{
			// Only paragraph pointers are accepted inside the paragraph being split; anything else
			// throws wrongData.
			if (ptr.isPar())
			{
				return this.mapInsidePar(ptr.asPar());
			}
			else
			{
				throw ManipErrors.wrongData();
			}
		}

		private RSSelPtr mapInsidePar(RSSelParPtr ptr)
		{
			//RSSelParPtr.Visitor:
			if (ptr.isParEnd())
			{
				// The paragraph end belongs to the second half after the split, so it moves to pos
				// + 1.
				return RSSelPtr.create(this.pos + 1, RSSelElemPtr.createPar(ptr));
			}
			else if (ptr.isOtherElem())
			{
				return this.mapNearOther(ptr.asOtherElem());
			}
			else if (ptr.isTextElem())
			{
				return this.mapNearText(ptr.asTextElem());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Example with ppos = 3: a text pointer on element 1 stays at pos, one on element 5 goes
		/// to pos + 1 as element 2, and one on element 3 goes to mapText.
		/// </summary>
		private RSSelPtr mapNearText(RSSelTextPtr ptr)
		{
			if (ptr.getParElemPos() < this.ppos)
			{
				return RSSelPtr.create(this.pos, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(ptr)));
			}
			else if (ptr.getParElemPos() > this.ppos)
			{
				return RSSelPtr.create(this.pos + 1, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(ptr.setParElemPos(ptr.getParElemPos() - this.ppos))));
			}
			else
			{
				//ptr.getParElemPos() == ppos:
				return this.mapText(ptr);
			}
		}

		/// <summary>
		/// The text element at ppos becomes the first element of the new paragraph, so its index
		/// becomes 0 while its character position is kept.
		/// </summary>
		private RSSelPtr mapText(RSSelTextPtr ptr)
		{
			RSSelPtr ret = RSSelPtr.create(this.pos + 1, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(ptr.setParElemPos(0))));
			return ret;
		}

		/// <summary>
		/// Same rule as for text, except that the element at ppos itself falls into the else branch
		/// and becomes index 0 at pos + 1.
		/// </summary>
		private RSSelPtr mapNearOther(int ix)
		{
			if (ix < this.ppos)
			{
				return RSSelPtr.create(this.pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ix)));
			}
			else
			{
				return RSSelPtr.create(this.pos + 1, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ix - this.ppos)));
			}
		}

		/// <summary>
		/// Used for both grid and grid-cell selections. A selection at pos or before keeps its
		/// position, and only later ones shift.
		/// </summary>
		private RSGridCondSel mapGrid(RSGridCondSel sel)
		{
			if (sel.getPos() > this.pos)
			{
				return RSGridCondSel.create(sel.getPos() + 1, sel.getBegin(), sel.getEnd());
			}
			else
			{
				return sel;
			}
		}

		/// <summary>
		/// Same shift rule as mapGrid, applied to iteration selections. mapTable below repeats it
		/// for tables.
		/// </summary>
		private RSIterCondSel mapIter(RSIterCondSel sel)
		{
			if (sel.getPos() > this.pos)
			{
				return RSIterCondSel.create(sel.getPos() + 1, sel.getBegin(), sel.getEnd());
			}
			else
			{
				return sel;
			}
		}

		private RSTableCondSel mapTable(RSTableCondSel sel)
		{
			if (sel.getPos() > this.pos)
			{
				return RSTableCondSel.create(sel.getPos() + 1, sel.getBegin(), sel.getEnd());
			}
			else
			{
				return sel;
			}
		}
		private readonly int pos;
		/// <summary>
		/// Index of the first paragraph element that moves into the second paragraph.
		/// </summary>
		private readonly int ppos;
		private readonly RSReportContPtr context;

		public MapperSplitParCond(RSReportContPtr context, int pos, int ppos)
		{
			this.pos = pos;
			this.ppos = ppos;
			this.context = context;
		}
	}
}
