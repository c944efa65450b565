/*
 * Edits one iteration element of a report schema by adding, removing or toggling its normal and
 * page headers and footers, and keeps the edited copy in iter. Each removal also does two more
 * things: it records an iteration-headers-cut action in shape, and it combines the current mapper
 * with a matching cut mapper. So after a series of calls, getResult, getMapper and getShape
 * together reflect the removals in the order they were made. The insert and show/hide methods only
 * replace iter. The context and position given at construction go into every recorded action, and
 * the neighbouring elements before and after go into each cut mapper.
 */
using elmevio.reportschema.selAndPtrs;
using RSIter = elmevio.reportschema.document.RSIter;
using RSContentElem = elmevio.reportschema.document.RSContentElem;
using CondSelMapper = elmevio.manip.impl.structmanip.intf.CondSelMapper;
using ManipShape = elmevio.manip.impl.types.ManipShape;
using ManipAction = elmevio.manip.impl.types.ManipAction;
using ActionKind = elmevio.manip.impl.types.ActionKind;
using IterHeadersCutAction = elmevio.manip.impl.types.IterHeadersCutAction;
using IterHeadersCutCond = elmevio.manip.impl.structmanip.mappers.MapperIterHeadersCutCond;
using CombinerCond = elmevio.manip.impl.structmanip.mappers.MapperCombinerCond;

namespace elmevio.manip.impl.structmanip
{
    public class IterManip
    {
		/// <summary>
		/// Current state of the edited iteration; every edit replaces it, and getResult returns
		/// whatever it holds last.
		/// </summary>
		private RSIter iter;
		/// <summary>
		/// Starts as the caller's mapper and gains one combiner layer per removal.
		/// </summary>
		private CondSelMapper mapper;
		private readonly int pos;
		/// <summary>
		/// Starts empty and gets one action appended per removal.
		/// </summary>
		private ManipShape shape;
		private RSReportContPtr context;
		/// <summary>
		/// The content elements around the iteration, used only when building the cut mappers.
		/// </summary>
		private readonly RSContentElem before;
		private readonly RSContentElem after;

		public IterManip(CondSelMapper mapper, RSReportContPtr context, int pos, RSIter iter, RSContentElem before, RSContentElem after)
		{
			this.pos = pos;
			this.iter = iter;
			this.mapper = mapper;
			this.shape = ManipShape.EMPTY;
			this.context = context;
			this.before = before;
			this.after = after;
		}

		/// <summary>
		/// Clears the footer of the normal header/footer pair. Each setter's result is reassigned
		/// outward until this.iter holds the change. The cut mapper and the action are built after
		/// that, so both receive the iteration without the footer. Across the four removal methods,
		/// the first flag picks header (true) or footer (false), and the second picks page (true)
		/// or normal (false); here both are false.
		/// </summary>
		public virtual void  removeFooter()
		{
			elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
			elmevio.reportschema.document.RSHeaderFooter normal = iterHeaders.getNormal();
			normal = normal.setFooter(null);
			iterHeaders = iterHeaders.setNormal(normal);
			this.iter = this.iter.setHeaders(iterHeaders);
			IterHeadersCutCond iterCutter = new IterHeadersCutCond(context, pos, iter, before, after, false, false);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createIterHeadersCut(IterHeadersCutAction.create(iter, false, false, pos))));
			// The previous mapper stays inside the combiner, so mappings from earlier edits are
			// kept alongside the new cut.
			this.mapper = new CombinerCond(this.mapper, iterCutter);
		}

		/// <summary>
		/// Same steps as removeFooter, with flags true, false for the normal header.
		/// </summary>
		public virtual void  removeHeader()
		{
			elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
			elmevio.reportschema.document.RSHeaderFooter normal = iterHeaders.getNormal();
			normal = normal.setHeader(null);
			iterHeaders = iterHeaders.setNormal(normal);
			this.iter = this.iter.setHeaders(iterHeaders);
			IterHeadersCutCond iterCutter = new IterHeadersCutCond(context, pos, iter, before, after, true, false);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createIterHeadersCut(IterHeadersCutAction.create(iter, true, false, pos))));
			this.mapper = new CombinerCond(this.mapper, iterCutter);
		}

		/// <summary>
		/// Same steps with flags false, true for the page footer.
		/// </summary>
		public virtual void  removePageFooter()
		{
			elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
			elmevio.reportschema.document.RSPageHeaderFooter normal = iterHeaders.getPage();
			normal = normal.setFooter(null);
			iterHeaders = iterHeaders.setPage(normal);
			this.iter = this.iter.setHeaders(iterHeaders);
			IterHeadersCutCond iterCutter = new IterHeadersCutCond(context, pos, iter, before, after, false, true);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createIterHeadersCut(IterHeadersCutAction.create(iter, false, true, pos))));
			this.mapper = new CombinerCond(this.mapper, iterCutter);
		}

		/// <summary>
		/// Same steps with flags true, true for the page header.
		/// </summary>
		public virtual void  removePageHeader()
		{
			elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
			elmevio.reportschema.document.RSPageHeaderFooter normal = iterHeaders.getPage();
			normal = normal.setHeader(null);
			iterHeaders = iterHeaders.setPage(normal);
			this.iter = this.iter.setHeaders(iterHeaders);
			IterHeadersCutCond iterCutter = new IterHeadersCutCond(context, pos, iter, before, after, true, true);
			this.shape = this.shape.add(ManipAction.create(context, ActionKind.createIterHeadersCut(IterHeadersCutAction.create(iter, true, true, pos))));
			this.mapper = new CombinerCond(this.mapper, iterCutter);
		}

		public virtual CondSelMapper getMapper()
		{
			return this.mapper;
		}

		public virtual int getPos()
		{
			return this.pos;
		}

		public virtual RSIter getResult()
		{
			return this.iter;
		}

		public virtual ManipShape getShape()
		{
			return this.shape;
		}

		/// <summary>
		/// Sets the normal header only when there is none, so an existing header is never
		/// overwritten. Unlike the removals, it records no action and leaves the mapper as it is.
		/// </summary>
		public virtual void  insertHeader(elmevio.reportschema.document.RSContent content)
		{
			if (this.iter.getHeaders().getNormal().tryGetHeader() == null)
			{
				elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
				elmevio.reportschema.document.RSHeaderFooter normal = iterHeaders.getNormal();
				this.iter = this.iter.setHeaders(iterHeaders.setNormal(normal.setHeader(content)));
			}
		}

		/// <summary>
		/// Same rule for the normal footer: only an absent footer is filled.
		/// </summary>
		public virtual void  insertFooter(elmevio.reportschema.document.RSContent content)
		{
			if (this.iter.getHeaders().getNormal().tryGetFooter() == null)
			{
				elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
				elmevio.reportschema.document.RSHeaderFooter normal = iterHeaders.getNormal();
				this.iter = this.iter.setHeaders(iterHeaders.setNormal(normal.setFooter(content)));
			}
		}

		/// <summary>
		/// Same rule for the page header.
		/// </summary>
		public virtual void  insertPageHeader(elmevio.reportschema.document.RSPageHeader header)
		{
			if (this.iter.getHeaders().getPage().tryGetHeader() == null)
			{
				elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
				elmevio.reportschema.document.RSPageHeaderFooter normal = iterHeaders.getPage();
				this.iter = this.iter.setHeaders(iterHeaders.setPage(normal.setHeader(header)));
			}
		}

		/// <summary>
		/// Same rule for the page footer; the argument has the page header type, the same type
		/// tryGetFooter yields further down.
		/// </summary>
		public virtual void  insertPageFooter(elmevio.reportschema.document.RSPageHeader header)
		{
			if (this.iter.getHeaders().getPage().tryGetFooter() == null)
			{
				elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
				elmevio.reportschema.document.RSPageHeaderFooter normal = iterHeaders.getPage();
				this.iter = this.iter.setHeaders(iterHeaders.setPage(normal.setFooter(header)));
			}
		}

		/// <summary>
		/// Flips the page header's always flag, since XOR with true negates it: true becomes false
		/// and false becomes true. Without a page header nothing changes, and no action or mapper
		/// is recorded either way.
		/// </summary>
		public virtual void  showHideFirstPageHeader()
		{
			bool firstPos = true;
			if (this.iter.getHeaders().getPage().tryGetHeader() != null)
			{
				elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
				elmevio.reportschema.document.RSPageHeaderFooter page = iterHeaders.getPage();
				elmevio.reportschema.document.RSPageHeader header = page.tryGetHeader();
				header = header.setAlways(header.getAlways() ^ firstPos);
				this.iter = this.iter.setHeaders(iterHeaders.setPage(page.setHeader(header)));
			}
		}

		/// <summary>
		/// Same toggle applied to the page footer's always flag.
		/// </summary>
		public virtual void  showHideLastPageFooter()
		{
			bool firstPos = true;
			if (this.iter.getHeaders().getPage().tryGetFooter() != null)
			{
				elmevio.reportschema.document.RSIterHeaders iterHeaders = this.iter.getHeaders();
				elmevio.reportschema.document.RSPageHeaderFooter page = iterHeaders.getPage();
				elmevio.reportschema.document.RSPageHeader footer = page.tryGetFooter();
				footer = footer.setAlways(footer.getAlways() ^ firstPos);
				this.iter = this.iter.setHeaders(iterHeaders.setPage(page.setFooter(footer)));
			}
		}
    }
}
