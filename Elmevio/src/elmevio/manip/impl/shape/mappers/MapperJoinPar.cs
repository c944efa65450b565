/*
 * Remaps page-break lines and carets after the paragraph at pos + 1 in context is appended to the
 * paragraph at pos, which holds parLen elements. A pointer at pos or below is kept. A pointer at
 * pos + 1 moves to pos, with its element index raised by parLen. A pointer further on drops its
 * position by one. Lines go through MappingWalker and the nested ToplevelMapper, and carets
 * through map. map also fixes carets nested deeper, whose prefix crosses context past pos + 1.
 */
namespace elmevio.manip.impl.shape.mappers
{
	using AllMapper = elmevio.manip.impl.shape.intf.AllMapper;
	using ContextComparator = elmevio.manip.impl.helpers.ContextComparator;
	using ContextHelper = elmevio.manip.impl.helpers.ContextHelper;
	using RSContentEdge = elmevio.reportschema.selAndPtrs.RSContentEdge;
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
	public class MapperJoinPar:AllMapper
	{
		private readonly int pos;
		/// <summary>
		/// Element count of the first paragraph, added to every element index taken over from the
		/// second.
		/// </summary>
		private readonly int parLen;
		private readonly RSReportContPtr context;
		public MapperJoinPar(RSReportContPtr context, int pos, int parLen)
		{
			this.pos = pos;
			this.parLen = parLen;
			this.context = context;
		}
		public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
		{
			return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
		}
		private RSLinePtr mapToplevel(RSLinePtr pbreak)
		{
			// Example with pos 4: a line at 4 stays, a line at 5 becomes 4 with a remapped element
			// index, and a line at 7 becomes 6.
			if (pbreak.getPos() <= pos)
			{
				return pbreak;
			}
			else if (pbreak.getPos() > pos + 1)
			{
				return pbreak.setPos(pbreak.getPos() - 1);
			}
			else
			{
				return pbreak.setPos(pos).setLine(mapNextPar(pbreak.getLine()));
			}
		}
		/// <summary>
		/// A before-element line is kept, and a paragraph line gets parLen added to its element
		/// index: with parLen 3, index 1 becomes 4. Any other line kind here is wrong data.
		/// </summary>
		private LineType mapNextPar(LineType line)
		{
			if (line.isBeforeElem())
			{
				return line;
			}
			else if (line.isPar())
			{
				return LineType.createPar(line.asPar().setParPos(line.asPar().getParPos() + parLen));
			}
			else
			{
				throw ManipErrors.wrongData();
			}
		}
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
					// A caret in the second paragraph moves to pos and later ones shift up by one;
					// carets in the first one keep their element indices.
					if (i.getPos() == pos + 1)
					{
						if (i.getElemPtr().isPar())
						{
							RSCaretParPtr p = i.getElemPtr().asPar();
							// A caret at the end of the second paragraph goes to the end of the joined one.
							if (p.isParEnd())
							{
								s = RSCaretPtr.createInside(RSCaretInsidePtr.create(pos, i.getElemPtr()));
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
					} // caret na nasi nasledujucim elemente
					else if (i.getPos() > pos + 1)
					{
						// The second paragraph no longer exists, so every later position shifts
						// down by one.
						s = RSCaretPtr.createInside(RSCaretInsidePtr.create(i.getPos() - 1, i.getElemPtr()));
					}
				} // sufix je inside
				else
				{
					throw ManipErrors.inconsistentSchema();
				} // mapping context je rodic caretu
				caret = caret.setSufix(s);
			}
			else
			{
				// The caret sits deeper than context; the edge where its prefix crosses context
				// gets the same shift as a direct caret past pos + 1.
				RSContentEdge e = ContextHelper.tryGetEdge(caret.getPrefix(), context);
				if (e != null && e.getPos() > pos + 1)
				{
					caret = caret.setPrefix(ContextHelper.setElemEdge(caret.getPrefix(), context, e.setPos(e.getPos() - 1)));
				}
			}
			return caret;
		}
		/// <summary>
		/// Example with parLen 3: a caret at element 2 of the second paragraph becomes element 5 of
		/// the paragraph at pos.
		/// </summary>
		private RSCaretPtr mapInside(RSCaretElemPar caretElemPar)
		{
			caretElemPar = caretElemPar.setParPos(caretElemPar.getParPos() + parLen);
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
			public ToplevelMapper(MapperJoinPar enclosing_instance)
			{
				this.enclosing = enclosing_instance;
			}
			private MapperJoinPar enclosing;
		}
	}
}
