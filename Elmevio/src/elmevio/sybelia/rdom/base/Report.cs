/*
 * Gives access to a report's content tree: it holds the root node, built from the report and its
 * data or passed in ready-made, and resolves a content pointer by picking the main content, a
 * header or a footer and then walking the pointer's edges one by one.
 */
using ocean.common;
using elmevio.sybelia.intf.types;
using elmevio.sybelia.rdom.intf;
using elmevio.sybelia.rdom.impl;
using elmevio.sybelia.data;
using elmevio.sybelia.data.expr;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.common;

namespace elmevio.sybelia.rdom.@base
{
	public class Report
	{
		private readonly RDOM.ReportRoot root;

		/// <summary>
		/// The expression environment is passed into the data context; the other constructor builds
		/// the context from the data alone.
		/// </summary>
		public Report(ReportWithData rd, ExprEnv env)
		{
			root = new ReportRootImpl(rd.getReport(), DataContext.create(rd.getData(), env) );
		}

		public Report(ReportWithData rd)
		{
			root = new ReportRootImpl(rd.getReport(), DataContext.create(rd.getData() ) );
		}

		public Report(RDOM.ReportRoot root)
		{
			this.root = root;
		}

		public virtual RDOM.ReportRoot getRoot()
		{
			return root;
		}

		/// <summary>
		/// The walk starts at the top node for the pointer's kind and applies each edge in order.
		/// An empty path returns the top node itself; with two edges the result is the child
		/// reached by the second edge from the child reached by the first.
		/// </summary>
		public virtual RDOM.ContentNode getContentNode(RSReportContPtr prefix)
		{
			RDOM.ContentNode contNode = tryGetTopContent(prefix.getKind() );

			// Header and footer come from try-lookups, so the top node is passed to Err.errN
			// before the walk begins.
			Err.errN(contNode);

			RSContentPtr path = prefix.getPtr();
			for (int i = 0; i < path.size(); i++)
			{
				contNode = ContentEdgeUtils.getSubContent(contNode,
					path.get(i) );
			}
			return contNode;
		}

		/// <summary>
		/// Header and footer lookups take the variant carried by the pointer kind; any other kind
		/// throws.
		/// </summary>
		public virtual RDOM.ContentNode tryGetTopContent(ReportElemPtr kind)
		{
			RDOM.ContentNode retVal;
			if (kind.isMainContent() )
			{
				retVal = root.getContent();
			}
			else if (kind.isFooter() )
			{
				retVal = root.tryGetFooter(
					kind.asFooter() );
			}
			else if (kind.isHeader() )
			{
				retVal = root.tryGetHeader(
					kind.asHeader() );
			}
			else
			{
				throw Err.errM(kind);
			}
			return retVal;
		}
	}
}
