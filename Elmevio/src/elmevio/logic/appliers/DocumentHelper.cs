/*
 * Builds the starting ReportSchema for a new document, an A4-sized page (21 x 29.7 cm) with 1 cm
 * margins, empty content and default headers, and reports whether a document wrapper's inner
 * Document is flagged as associated.
 */
using elmevio.sybelia.intf.types;

using elmevio.logic.appliers.helpers;

using elmevio.logic.intf.appliers;

using elmevio.odl.intf.types.query;

using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;



namespace elmevio.logic.appliers
{
public class DocumentHelper
{

private static PageBreaks initPBreaks()
{
PageBreaks vResult = PageBreaks.create(RSLinePtrs.EMPTY,
HeadersLimits.EMPTY.add(HeadersLimit.create(0L, 0L)),
FirstDirtyPageNr.createNumber(0));
return vResult;
}



/// <summary>
/// Prefix given to IdentGenSeed with the start value 10000.
/// </summary>
private const string DEFAULT_UNIQUE_PREFIX = "unique";




public static ReportSchema createInitReportSchema()
{
Length vWidth = LengthHelper.createCm(21.0);
Length vHeight = LengthHelper.createCm(29.7);
PageDim vPageDim = PageDim.create(vWidth, vHeight, Config.PAGE_ORIENT);

Length vMSide = LengthHelper.createCm(1.0);
// Passed to ReportSchema.create after the seed, not used in the margin.
Length vMTopB = LengthHelper.createCm(1.25);
RSMargin vMargin = RSMargin.create(vMSide, vMSide, vMSide, vMSide);


ReportSchema vResult = ReportSchema.create(
vPageDim,
vMargin,
createEmptyContent(),
createInitReportHeaders(),
RSEntityParams.EMPTY,
IdentGenSeed.create(DEFAULT_UNIQUE_PREFIX, 10000),
vMTopB,
RSQueryValueParams.EMPTY
);
return vResult;
}


private static RSContent createEmptyContent()
{
RSContent vResult = RSContent.create(RSContentModifierArray.EMPTY,
RSContentLinks.EMPTY,
RSContentElems.EMPTY);
return vResult;
}


/// <summary>
/// Both leading header slots stay null; the single HeaderFooter gets the same empty RSContent
/// object for both parts.
/// </summary>
private static RSReportHeaders createInitReportHeaders()
{
Length vSide = LengthHelper.createCm(1.5);
Length vTopB = LengthHelper.createCm(1.5);
RSContent vCont =  createEmptyContent();

RSReportHeaders vResult =  RSReportHeaders.create(vSide,
vTopB,
(HeaderFooter)null, (HeaderFooter)null,
HeaderFooter.create(vCont, vCont));
return vResult;
}







/// <summary>
/// Yields false when tryGetDocument finds no Document, so callers need no null check.
/// </summary>
public static bool isAssociateWithUfn(DocumentDoc doc)
{
       Document vDoc = doc.getDocument().tryGetDocument();
return vDoc == null ? false : vDoc.getIsAssociate();
}

}
}
