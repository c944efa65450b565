/*
 * Computes table column widths for converted content in a fixed order. Widths declared in the HTML
 * are collected first. Minimal and then optimal widths are measured from the report content using
 * the shared text metrics, with each stage consuming the earlier results. Finally the columns are
 * scaled to the available context length.
 */
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.columns;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.scaling;
using elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using elmevio.sybelia.clipboard.html.importHtml.types;
using elmevio.reportschema.@base;
namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths
{
public class ColWidths
{
private readonly OptimalColWidths optimalColWidths;
private readonly MinimalColWidths minimalColWidths;
public ColWidths(TextMetrics tm)
{
this.minimalColWidths = new MinimalColWidths(tm);
this.optimalColWidths = new OptimalColWidths(tm);
}
public virtual RSContent compute(SimplifiedHTMLNode simplNode, RSContent rsContent, Length context)
{
ExplicitContentData explicitContent = ExplicitColWidths.extract(simplNode);
MinContentData minContentData = minimalColWidths.extract(rsContent, explicitContent);
OptContentData widths = optimalColWidths.extract(rsContent, minContentData, explicitContent);
rsContent = Scaling.scaleColumns(rsContent, minContentData, widths, context);
return rsContent;
}
}
}
