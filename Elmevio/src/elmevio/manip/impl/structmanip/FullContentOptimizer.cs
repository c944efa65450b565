using System;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.manip.impl.structmanip.mappers;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.structmanip
{
	/// <summary>
	/// Runs the ParOptimizer over every paragraph of a content that a normal selection touches,
	/// joining neighbouring text elements of one font. Each paragraph's mapper carries the
	/// content's conditional selections and links along, the caret (which may be null) follows
	/// the joins, and the actions go to the shape. ContentManip.updateOptimizer takes the result.
	/// </summary>
	public class FullContentOptimizer
	{
		private RSContent content;
		private RSCaret caret;
		private ManipShape shape;
		private readonly RSReportContPtr context;
		private readonly RSSel area;

		public FullContentOptimizer(RSContent content, RSCaret caretOrNull, RSReportContPtr context, RSSel area)
		{
			this.content = content;
			this.caret = caretOrNull;
			this.context = context;
			this.area = area;
			this.shape = ManipShape.EMPTY;
		}

		/// <summary>
		/// Only a normal selection names a run of content elements; the non-paragraph elements in
		/// it are left as they are.
		/// </summary>
		public virtual void improve()
		{
			if (!area.isNormal())
			{
				throw ManipErrors.wrongData();
			}
			RSNormalSel sel = area.asNormal();
			int from = sel.getBegin().getPos();
			int to = sel.getEnd().getPos();
			for (int pos = from; pos <= to && pos < content.getElems().size(); pos++)
			{
				RSContentElem elem = content.getElems().get(pos);
				if (elem.isPar())
				{
					ParOptimizer optimizer = new ParOptimizer(elem.asPar(), new MapperIdentCond(), caret, RSContentElemPtr.create(context, pos), null);
					optimizer.improve();
					content = content.setElems(content.getElems().put(pos, RSContentElem.createPar(optimizer.getPar())));
					content = MapperHelper.mapContentCondSel(content, optimizer.getMapper());
					caret = optimizer.getCaret();
					shape = shape.concat(optimizer.getShape());
				}
				else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
				{
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		public virtual RSCaret getCaret()
		{
			return this.caret;
		}

		public virtual RSContent getContent()
		{
			return this.content;
		}

		public virtual ManipShape getShape()
		{
			return this.shape;
		}
	}
}
