/*
 * Rewrites normal selections after the text element at index parPos in the paragraph at content
 * position pos is split at character cPos into two adjacent elements. Only pointers inside that
 * paragraph change. Later elements move up one index, and characters from cPos on move into the
 * new element parPos + 1 with cPos subtracted. Grid, iteration, table and grid-cell selections
 * pass through, null gives null, and other kinds throw.
 */
using elmevio;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.manip.impl.structmanip.mappers
{
	using RSCondSel = elmevio.reportschema.document.RSCondSel;
	using RSNormalCondSel = elmevio.reportschema.document.RSNormalCondSel;
	using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
	using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
	using ManipErrors = elmevio.manip.impl.err.ManipErrors;
	using RSSelParPtr = elmevio.reportschema.document.RSSelParPtr;
	using RSSelTextPtr = elmevio.reportschema.document.RSSelTextPtr;
	using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
	using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
	using CaretHelper = elmevio.manip.impl.helpers.CaretHelper;

	public class MapperSplitTextInParCond : CondSelMapper
	{
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			if (selOrNull.isNormal())
			{
				return this.mapNormalSel(selOrNull.asNormal());
			}
			else if (selOrNull.isGrid() || selOrNull.isIter() || selOrNull.isTable() || selOrNull.isGridCells())
			{
				return selOrNull;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private RSCondSel mapNormalSel(RSNormalCondSel sel)
		{
			// Begin and end go through the same mapSelPtr, because the split adds one element
			// inside a paragraph and changes no content position.
			RSCondSel ret = RSCondSel.createNormal(RSNormalCondSel.create(this.mapSelPtr(sel.getBegin()), this.mapSelPtr(sel.getEnd())));
			return ret;
		}

		private RSSelPtr mapSelPtr(RSSelPtr begin)
		{
			// Other content elements are untouched by a split inside one paragraph.
			if (begin.getPos() < this.pos)
			{
				return begin;
			}
			else if (begin.getPos() > this.pos)
			{
				return begin;
			}
			else
			{
				RSSelElemPtr ptr = begin.getElemPtr();
				if (!ptr.isPar())
				{
					throw ManipErrors.wrongData();
				}
				RSSelParPtr par = ptr.asPar();
				if (par.isParEnd())
				{
					return begin;
				}
				else
				{
					int dpos = CaretHelper.getPtrPos(par);
					if (dpos < this.parPos)
					{
						return begin;
					}
					else if (dpos > this.parPos)
					{
						if (par.isOtherElem())
						{
							return begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(dpos + 1)));
						}
						else if (par.isTextElem())
						{
							return begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createTextElem(par.asTextElem().setParElemPos(dpos + 1))));
						}
						else
						{
							throw ManipErrors.internalError();
						}
					}
					else
					{
						//dpos == this.parPos
						if (!par.isTextElem())
						{
							throw ManipErrors.wrongData();
						}
						RSSelTextPtr tp = par.asTextElem();
						// Example with cPos = 4: character 2 stays in element parPos, character 6
						// moves to element parPos + 1 as character 2, and character 4 becomes
						// character 0 of the new element.
						if (tp.getCharPos() < this.cPos)
						{
							return begin;
						}
						else
						{
							return begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createTextElem(par.asTextElem().setParElemPos(dpos + 1).setCharPos(tp.getCharPos() - this.cPos))));
						}
					}
				}
			}
		}
		private readonly int pos;
		private readonly int parPos;
		private readonly int cPos;
		private readonly RSReportContPtr context;

		public MapperSplitTextInParCond(RSReportContPtr context, int pos, int parPos, int cPos)
		{
			this.pos = pos;
			this.parPos = parPos;
			this.cPos = cPos;
			this.context = context;
		}
	}
}
