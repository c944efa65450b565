/*
 * Shifts pointers after elem is inserted at position pos within context. Line pointers at this
 * level with a position of pos or greater move up by one. In map, a caret below the context that
 * passes through an edge at pos or greater has that edge's position moved up by one. A caret
 * sitting directly in the context either moves into the new element, when its suffix is empty
 * content, or has its inside position shifted the same way.
 */
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.manip.impl.shape.mappers
{
public class MapperInsertContentElem : AllMapper
{
	private readonly int pos;
	private readonly RSReportContPtr context;
	private readonly RSContentElem elem;
	public MapperInsertContentElem(RSReportContPtr context, int pos, RSContentElem elem)
	{
		this.pos = pos;
		this.context = context;
		this.elem = elem;
	}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
	{
		return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
	}

	private RSLinePtr mapToplevel(RSLinePtr pbreak)
	{
		// The element that was at pos moves to pos + 1. For example, with pos 2, positions 2 and 3
		// become 3 and 4, while 1 stays.
		if (pbreak.getPos() >= pos)
		{
			return pbreak.setPos(pbreak.getPos() + 1);
		}
		else
		{
			return pbreak;
		}
	}

	public virtual RSCaret map(RSCaret caret)
	{
		RSReportContPtr prefix = caret.getPrefix();
		RSContentEdge edge = ContextHelper.tryGetEdge(prefix, context);
		RSCaretPtr suffix = caret.getSufix();
		if (edge == null)
		{
			// A missing edge together with a prefix equal to the context means the caret sits
			// directly in this content rather than below it.
			if (ContextComparator.isSame(prefix, context))
			{
				if (suffix.isEmptyContent())
				{
					// Empty content now holds the new element, so the caret is placed at its
					// beginning.
					suffix = CaretHelper.createSuffixAtBeginOfContentElem(elem, pos);
				}
				else if (suffix.isInside())
				{
					RSCaretInsidePtr inside = suffix.asInside();
					if (inside.getPos() >= pos)
					{
						inside = inside.setPos(inside.getPos() + 1);
						suffix = RSCaretPtr.createInside(inside);
					}
				}
				else
				{
					// A suffix that is neither empty content nor inside means the caret does not
					// match the schema.
					throw ManipErrors.inconsistentSchema();
				}
				caret = caret.setSufix(suffix);
			}
		}
		else if (edge.getPos() >= pos)
		{
			edge = edge.setPos(edge.getPos() + 1);
			// The incremented edge replaces the one at the context level of the prefix.
			prefix = ContextHelper.setElemEdge(prefix, context, edge);
			caret = caret.setPrefix(prefix);
		}
		return caret;
	}

	public class ToplevelMapper : PBreakToplevelMapper
	{
		private MapperInsertContentElem owner;
		public ToplevelMapper(MapperInsertContentElem owner)
		{
			this.owner = owner;
		}

		public virtual RSLinePtr tryMap(RSLinePtr pbreak)
		{
			return owner.mapToplevel(pbreak);
		}
	}
}
}
