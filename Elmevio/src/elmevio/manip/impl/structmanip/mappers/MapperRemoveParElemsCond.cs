/*
 * Rewrites a conditional selection so it still fits after paragraph elements from..to (inclusive)
 * are removed from the paragraph at content position pos. Only normal selections change. Grid,
 * iteration, table and grid-cell selections pass through, null gives null, and any other kind
 * throws. mapNormal maps begin and end separately, and a pointer inside the removed range snaps
 * outward: begin goes to the first element after the range and end to the last element before it.
 * When the range touches a paragraph edge, the pointer spills into the neighbouring content
 * element before or after. The selection is dropped (null) when the end has nowhere to go or the
 * mapped begin passes the end.
 */
using elmevio;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
namespace elmevio.manip.impl.structmanip.mappers
{
	using RSCondSel = elmevio.reportschema.document.RSCondSel;
	using RSSelPtr = elmevio.reportschema.document.RSSelPtr;
	using RSParElems = elmevio.reportschema.document.RSParElems;
	using String = System.String;
	using Math = System.Math;
	using RSContentElem = elmevio.reportschema.document.RSContentElem;
	using RSParElemKind = elmevio.reportschema.document.RSParElemKind;
	using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
	using CondSel = elmevio.manip.impl.structmanip.intf.CondSelMapper;
	using ManipErrors = elmevio.manip.impl.err.ManipErrors;
	using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
	using SelCompare = elmevio.manip.impl.helpers.SelCompare;
	using RSSelParPtr = elmevio.reportschema.document.RSSelParPtr;
	using RSNormalCondSel = elmevio.reportschema.document.RSNormalCondSel;
	using RSSelTextPtr = elmevio.reportschema.document.RSSelTextPtr;
	using SelHelper = elmevio.manip.impl.helpers.SelHelper;
	using CaretHelper = elmevio.manip.impl.helpers.CaretHelper;

	public class MapperRemoveParElemsCond : CondSel
	{
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			if (selOrNull.isNormal())
			{
				return this.mapNormal(selOrNull.asNormal());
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

		private RSCondSel mapNormal(RSNormalCondSel sel)
		{
			RSSelPtr begin = this.mapBeginSelPtr(sel.getBegin());
			RSSelPtr end = this.tryMapEndSelPtr(sel.getEnd());
			if (end == null)
			{
				return null;
			}
			// Equal pointers survive as a caret unless both sit on a paragraph end, which is, for
			// instance, where begin lands when the removed range runs to the paragraph end and no
			// content element follows.
			if (SelCompare.isLess(begin, end) || begin.eq(end))
			{
				//select inside removed par - remove it
				if (begin.eq(end) && this.isParEndSelected(begin.getElemPtr()))
				{
					return null;
				}
				else
				{
					return RSCondSel.createNormal(sel.setBegin(begin).setEnd(end));
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns true only for a paragraph-end pointer. Grid rows, iterations, page breaks, table
		/// rows, charts, and text or other paragraph elements give false, and any other pointer
		/// kind throws inconsistentSchema.
		/// </summary>
		private bool isParEndSelected(RSSelElemPtr ptr)
		{
			if (ptr.isGridRow() || ptr.isIter() || ptr.isPageBr() || ptr.isTableRow() || ptr.isChart())
				return false;
			if (ptr.isPar())
			{
				RSSelParPtr par = ptr.asPar();
				if (par.isParEnd())
					return true;
				if (par.isOtherElem())
					return false;
				if (par.isTextElem())
					return false;
			}
			throw ManipErrors.inconsistentSchema();
		}

		//zwraca RSSelPtr na pozycje end po usunieciu ktoregos ze zbioru def-ow - jak wczesniej nie bylo pozycji w remove to ok
		private RSSelPtr tryMapEndSelPtr(RSSelPtr end)
		{
			// End pointers in other content elements keep their value, because removing elements
			// inside one paragraph changes no content position.
			if (end.getPos() < this.pos)
			{
				return end;
			}
			else if (end.getPos() > this.pos)
			{
				return end;
			}
			else
			{
				//end.getPos() == pos
				RSSelElemPtr ptr = end.getElemPtr();
				// At pos the pointer must point into the paragraph, so any other kind throws
				// wrongData.
				if (!ptr.isPar())
				{
					throw ManipErrors.wrongData();
				}
				RSSelParPtr par = ptr.asPar();
				// The paragraph end is not one of the removed elements, so it keeps its place.
				if (par.isParEnd())
				{
					return end;
				}
				else
				{
					int dpos = CaretHelper.getPtrPos(par);
					if (dpos < this.from)
					{
						return end;
					}
					else if (dpos > this.to)
					{
						if (par.isOtherElem())
						{
							return end.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(dpos - this.to + this.from - 1)));
						}
						else if (par.isTextElem())
						{
							return end.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createTextElem(par.asTextElem().setParElemPos(dpos - this.to + this.from - 1))));
						}
						else if (par.isParEnd())
						{
							throw ManipErrors.internalError();
						}
						else
						{
							ManipErrors.inconsistentSchema();
						}
					}
					//from <= dpos <= to:
					if (this.from == 0)
					{
						if (this.before != null)
						{
							RSSelPtr retp = SelHelper.createPtrToEndOfContentElem(this.before, end.getPos() - 1);
							return retp;
						}
						return null;
					}
					// Otherwise end snaps to the end of element from - 1, whose index is unchanged
					// by the removal.
					return this.createSelPtrToEndOfElem(this.from - 1);
				}
			}
		}

		//zwraca pozycje begin po usunieciu ktoregos z def-a (niezaleznie czy istnialo dla danej pozycji def -a czy jedynie dla ktorejs z poprzednio
		private RSSelPtr mapBeginSelPtr(RSSelPtr begin)
		{
			// Begin pointers in other content elements are returned as they are.
			if (begin.getPos() < this.pos)
			{
				return begin;
			}
			else if (begin.getPos() > this.pos)
			{
				return begin;
			}
			else
			{  //begin.getPos() == pos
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
					if (dpos < this.from)
					{
						return begin;
					}
					else if (dpos > this.to)
					{
						if (par.isOtherElem())
						{
							return begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(dpos - this.to + this.from - 1)));
						}
						else if (par.isTextElem())
						{
							return begin.setElemPtr(RSSelElemPtr.createPar(RSSelParPtr.createTextElem(par.asTextElem().setParElemPos(dpos - this.to + this.from - 1))));
						}
						else if (par.isParEnd())
						{
							throw ManipErrors.internalError();
						}
						else
						{
							ManipErrors.inconsistentSchema();
						}
					}
					//from <= dpos <= to:
					if (this.to == (this.elems.size() - 1))
					{
						if (this.after != null)
						{
							return SelHelper.createPtrToBeginOfContentElem(this.after, this.pos + 1);
						}
						//brak danych po wykropkowanej sekcji
						return RSSelPtr.create(this.pos, RSSelElemPtr.createPar(RSSelParPtr.createParEnd()));
					}
					return this.createSelPtrToBeginOfElem(this.to + 1);
				}
			}
		}

		/// <summary>
		/// Reads the kind of element ix from elems using its pre-removal index, then converts ix
		/// with mapIdx. A text element is pointed at character 0.
		/// </summary>
		private RSSelPtr createSelPtrToBeginOfElem(int ix)
		{
			RSParElemKind parEl = this.elems.get(ix).getKind();
			ix = this.mapIdx(ix);
			if (parEl.isText())
			{
				return RSSelPtr.create(this.pos, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(RSSelTextPtr.create(ix, 0))));
			}
			else
			{
				//DefaultRSParElems.isOtherElem:
				return RSSelPtr.create(this.pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ix)));
			}
		}

		/// <summary>
		/// End counterpart of createSelPtrToBeginOfElem: a text element is pointed at its last
		/// character, Length - 1.
		/// </summary>
		private RSSelPtr createSelPtrToEndOfElem(int ix)
		{
			RSParElemKind parEl = this.elems.get(ix).getKind();
			ix = this.mapIdx(ix);
			if (parEl.isText())
			{
				return RSSelPtr.create(this.pos, RSSelElemPtr.createPar(RSSelParPtr.createTextElem(RSSelTextPtr.create(ix, parEl.asText().Length - 1))));
			}
			else
			{
				//ParElemKind.isOtherElem:
				return RSSelPtr.create(this.pos, RSSelElemPtr.createPar(RSSelParPtr.createOtherElem(ix)));
			}
		}

		/// <summary>
		/// Converts a pre-removal element index to its post-removal one. Indices below from are
		/// kept and the rest drop by the removed count, so with from = 2 and to = 4, index 5
		/// becomes 2. Callers pass only from - 1 or to + 1, never an index inside the range.
		/// </summary>
		private int mapIdx(int idx)
		{
			if (idx < this.from)
			{
				return idx;
			}
			else
			{
				return idx - (this.to - this.from + 1);
			}
		}
		private readonly int pos;
		private readonly int from;
		private readonly int to;
		/// <summary>
		/// Element list indexed by pre-removal positions, since to + 1 and from - 1 are read from
		/// it before mapping.
		/// </summary>
		private readonly RSParElems elems;
		/// <summary>
		/// Content elements at pos - 1 and pos + 1, or null when absent. Pointers that leave the
		/// paragraph are placed into these.
		/// </summary>
		private readonly RSContentElem before;
		private readonly RSContentElem after;
		private readonly RSReportContPtr context;

		public MapperRemoveParElemsCond(RSReportContPtr context, int pos, int from, int to, RSParElems elems, RSContentElem before, RSContentElem after)
		{
			this.elems = elems;
			this.pos = pos;
			this.from = from;
			this.to = to;
			this.before = before;
			this.after = after;
			this.context = context;
		}

	}
}
