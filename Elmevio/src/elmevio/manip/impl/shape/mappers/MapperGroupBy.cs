/*
 * Rewrites pointers when the content element at position pos is wrapped into a grid for grouping.
 * Line pointers at pos collapse to a before-element line. A caret that passes through the element
 * gets a new grid level for column 0 of detail row 0 at pos, and its old edge moves one level
 * deeper with its position set to 1.
 */
using elmevio.manip.impl.shape.intf;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.shape.mappers
{
public class MapperGroupBy : AllMapper
{
	private readonly RSReportContPtr context;
	private readonly int pos;
	public MapperGroupBy(RSReportContPtr context, int pos)
	{
		this.context = context;
		this.pos = pos;
	}

	public virtual RSCaret map(RSCaret caret)
	{
		RSReportContPtr prefix = caret.getPrefix();
		RSContentEdge edge = ContextHelper.tryGetEdge(prefix, context);
		// Only carets that pass through this context at the grouped element's position are
		// rewritten.
		if (edge != null && edge.getPos() == pos)
		{
			// len is the depth of the context, so index len in the prefix holds the edge directly
			// below the context.
			int len = context.getPtr().size();
			edge = prefix.getPtr().get(len).setPos(1);

			prefix = ContextHelper.putEdge(prefix, len, edge);

			RSContentEdge iterEdge = RSContentEdge.create(pos, RSContentElemEdge.mkGrid(0, RSIterEdge.createDetail(0)));
			// Inserting at len pushes the repositioned edge one level down. For example, context
			// plus [3: …] becomes context plus [3: grid col 0, detail row 0] plus [1: …].
			prefix = ContextHelper.insertEdge(prefix, len, iterEdge);

			return caret.setPrefix(prefix);
		}
		return caret;
	}

	public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
	{
		return MappingWalker.map(pBrOrNull, context, new ToplevelMapper(this));
	}

	private RSLinePtr mapToplevel(RSLinePtr pbreak)
	{
		if (pbreak.getPos() == pos)
		{
			// The pointer's inner line detail is dropped and it now points just before the
			// element.
			return RSLinePtr.create(pos, LineType.createBeforeElem());
		}
		else
		{
			return pbreak;
		}
	}

	public class ToplevelMapper : PBreakToplevelMapper
	{
		private MapperGroupBy owner;
		public ToplevelMapper(MapperGroupBy owner)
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
