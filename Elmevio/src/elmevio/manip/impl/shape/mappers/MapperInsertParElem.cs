/*
 * Rewrites page-break lines and carets after one element is inserted at index parPos into the
 * paragraph at top-level position pos of context. Lines go through MappingWalker with a nested
 * ToplevelMapper that routes each one back to mapToplevel, while carets go through map directly.
 * In both paths, a paragraph element index at or above parPos grows by one and a lower index is
 * kept. Pointers at other positions or in other contexts come back unchanged.
 */
namespace elmevio.manip.impl.shape.mappers
{
	using AllMapper = elmevio.manip.impl.shape.intf.AllMapper;
	using ContextComparator = elmevio.manip.impl.helpers.ContextComparator;
	using ManipErrors = elmevio.manip.impl.err.ManipErrors;
	using ParLinePtr = elmevio.reportschema.ParLinePtr;
	using RSLinePtr = elmevio.reportschema.RSLinePtr;
	using LineType = elmevio.reportschema.LineType;
	using PBreakToplevelMapper = elmevio.manip.impl.shape.intf.PBreakToplevelMapper;
	using RSReportContPtr = elmevio.reportschema.selAndPtrs.RSReportContPtr;
	using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
	using RSCaretElemPar = elmevio.reportschema.selAndPtrs.RSCaretElemPar;
	using RSCaretElemPtr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr;
	using RSCaretInsidePtr = elmevio.reportschema.selAndPtrs.RSCaretInsidePtr;
	using RSCaretParPtr = elmevio.reportschema.selAndPtrs.RSCaretParPtr;
	using RSCaretPtr = elmevio.reportschema.selAndPtrs.RSCaretPtr;
	public class MapperInsertParElem:AllMapper
	{
		/// <summary>
		/// Top-level index, within context, of the paragraph that received the new element.
		/// </summary>
		private readonly int pos;
		/// <summary>
		/// Index of the inserted element; pointers at or past it move up by one.
		/// </summary>
		private readonly int parPos;
		private readonly RSReportContPtr context;
		public MapperInsertParElem(RSReportContPtr context, int pos, int parPos)
		{
			this.pos = pos;
			this.parPos = parPos;
			this.context = context;
		}
		/// <summary>
		/// Hands the line to MappingWalker together with context and a ToplevelMapper bound to this
		/// instance, which calls mapToplevel.
		/// </summary>
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		private RSLinePtr mapToplevel(RSLinePtr pBrOrNull)
		{
			// Only the line at pos can point into the changed paragraph, so every other line is
			// returned as is.
			if (pBrOrNull.getPos() != pos)
			{
				return pBrOrNull;
			}
			else
			{
				LineType l = pBrOrNull.getLine();
				if (!l.isPar())
				{
					// nedotknute (file start, file end, ...)
					return pBrOrNull;
				}
				else
				{
					ParLinePtr p = l.asPar();
					return pBrOrNull.setLine(LineType.createPar(mapParElem(p)));
				}
			}
		}
		/// <summary>
		/// Example with parPos 3: index 2 stays 2, while index 3 becomes 4 because the element it
		/// named now sits after the inserted one.
		/// </summary>
		private ParLinePtr mapParElem(ParLinePtr pPtr)
		{
			if (pPtr.getParPos() < parPos)
			{
				return pPtr;
			}
			else
			{
				return pPtr.setParPos(pPtr.getParPos() + 1);
			}
		}
		/// <summary>
		/// A caret whose prefix is not the same as context is returned unchanged. Inside context,
		/// an empty-content suffix is wrong data and a suffix that is not inside is an inconsistent
		/// schema.
		/// </summary>
		public virtual RSCaret map(RSCaret caret)
		{
			RSCaretPtr s = caret.getSufix();
			if (ContextComparator.isSame(caret.getPrefix(), context))
			{
				if (s.isEmptyContent())
				{
					throw ManipErrors.wrongData();
				}
				if (s.isInside())
				{
					RSCaretInsidePtr i = s.asInside();
					// Carets at other positions keep their suffix, although it is still written
					// back through setSufix below.
					if (i.getPos() == pos)
					{
						if (i.getElemPtr().isPar())
						{
							RSCaretParPtr p = i.getElemPtr().asPar();
							if (p.isParEnd())
							{
								// nedotknuty
							}
							else if (p.isInside())
							{
								s = mapInside(p.asInside());
							}
							else
							{
								throw ManipErrors.inconsistentSchema();
							}
						} // touched
						else if (i.getElemPtr().isAfterElem() || i.getElemPtr().isBeforeElem())
						{
							// nedotknute caret na prazdnom elemente, bud before, alebo after
						}
						else
						{
							throw ManipErrors.inconsistentSchema();
						}
					} // caret na nasom elemente
				} // sufix je inside
				else
				{
					throw ManipErrors.inconsistentSchema();
				} // mapping context je rodic caretu
				caret = caret.setSufix(s);
			}
			return caret;
		}
		/// <summary>
		/// Applies the same shift rule as mapParElem, then rebuilds the suffix chain as inside(pos,
		/// par(inside(elemPar))).
		/// </summary>
		private RSCaretPtr mapInside(RSCaretElemPar caretElemPar)
		{
			if (caretElemPar.getParPos() >= parPos)
			{
				caretElemPar = caretElemPar.setParPos(caretElemPar.getParPos() + 1);
			}
			RSCaretPtr result = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, RSCaretElemPtr.createPar(RSCaretParPtr.createInside(caretElemPar))));
			return result;
		}
		
		/// <summary>
		/// Adapter passed to MappingWalker that forwards each line to the enclosing mapper's
		/// mapToplevel.
		/// </summary>
		public class ToplevelMapper:PBreakToplevelMapper
		{
			public virtual RSLinePtr tryMap(RSLinePtr pbreak)
			{
				RSLinePtr result = this.enclosing.mapToplevel(pbreak);
				return result;
			}
			public ToplevelMapper(MapperInsertParElem enclosing_instance)
			{
				this.enclosing = enclosing_instance;
			}
			private MapperInsertParElem enclosing;
		}
	}
}
