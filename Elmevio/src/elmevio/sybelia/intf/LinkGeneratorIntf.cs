/*
 * Declares link handling for reports. encodeLinkParams turns a LinkedReposedReport into a String,
 * and tryDecodeLinkParams maps LinkParams back to a LinkedReposedReport.
 */
using com.ms.vjsharp.cor;
using LinkParams = elmevio.reportschema.LinkParams;
using LinkedReposedReport = elmevio.reportschema.LinkedReposedReport;
namespace elmevio.sybelia.intf
{
	
	[JavaInterface]
	public interface LinkGeneratorIntf
	{
		System.String invalidLink();
		LinkedReposedReport tryDecodeLinkParams(LinkParams @params);
		System.String encodeLinkParams(LinkedReposedReport link);
		System.String createImageLink(System.String imageName);
	}
}
