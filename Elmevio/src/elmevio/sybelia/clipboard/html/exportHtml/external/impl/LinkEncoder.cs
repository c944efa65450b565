/*
 * Turns a report link destination into the string used as a link. Repository links are encoded by
 * the link generator from the destination report and parameter values resolved at the given
 * content position, while external links use the value of their expression directly. When the
 * needed values cannot be resolved, the generator's invalid-link string is returned instead. The
 * report, data mode and generator given to the constructor are shared by all calls.
 */
using elmevio.sybelia.@params;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.sybelia.common;
using elmevio.odl.intf.types.query;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;

namespace elmevio.sybelia.clipboard.html.exportHtml.external.impl
{
	
	public class LinkEncoder
	{
		private readonly ReportSchema report;
		private readonly DataMode data;
		private readonly LinkGeneratorIntf linkGen;
		public LinkEncoder(ReportSchema report, DataMode data, LinkGeneratorIntf linkGen)
		{
			this.report = report;
			this.data = data;
			this.linkGen = linkGen;
		}
		
		/// <summary>
		/// Dispatches on the destination kind. A destination that is neither repository nor
		/// external throws.
		/// </summary>
		public System.String encode(RSContentLinkDest linkDest, RSReportContPtr contentPtr)
		{
			System.String r;
			
			if (linkDest.isRepository())
			{
				r = encode(linkDest.asRepository(), contentPtr);
			}
			else if (linkDest.isExternal())
			{
				r = encode(linkDest.asExternal(), contentPtr);
			}
			else
			{
				throw SybeliaErr.err();
			}
			
			return r;
		}
		
		/// <summary>
		/// For an external link, the resolved expression value is used verbatim as the link text.
		/// </summary>
		private System.String encode(ExprWithId expr, RSReportContPtr contentPtr)
		{
			System.String value = ParamValuesRetriever.tryGetValue(report, data, contentPtr, expr);
			System.String results;
			
			if (value == null)
			{
				results = linkGen.invalidLink();
			}
			else
			{
				results = value;
			}
			
			return results;
		}
		
		private System.String encode(elmevio.reportschema.document.RepositoryLink link, RSReportContPtr contentPtr)
		{
			RSLinkParams linkParams = link.getParams();
			ReposedReportPath destRep = link.getDestRep();
			RSQueryArgs linkVals;
			System.String results;
			
			// A link with no parameters gets the empty argument set without asking the retriever,
			// so it cannot become invalid through value lookup.
			if (linkParams.size() == 0)
			{
				linkVals = RSQueryArgs.EMPTY;
			}
			else
			{
				linkVals = ParamValuesRetriever.tryGetValues(report, data, contentPtr, linkParams);
			}
			
			// A null result from the retriever replaces the whole link with the invalid-link
			// string rather than encoding it.
			if (linkVals == null)
			{
				results = linkGen.invalidLink();
			}
			else
			{
				results = linkGen.encodeLinkParams(LinkedReposedReport.create(destRep, linkVals));
			}
			
			return results;
		}
	}
}
