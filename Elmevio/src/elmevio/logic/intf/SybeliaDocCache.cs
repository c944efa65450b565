namespace elmevio.logic.intf
{
    /// <summary>
    /// Interface providing pages of a report with data, that can't fail,
    /// instead write to the log.
    /// </summary>
    public interface SybeliaDocCache
    {
        /// <summary>
        /// pageNo together with pagesCount lets headers and footers show page numbers;
        /// editHeaderFooter renders pages for editing headers and footers.
        /// </summary>
        elmevio.sybelia.intf.types.PageWithNextBreak getPage(elmevio.sybelia.intf.types.ReportWithData rd, elmevio.reportschema.RSLinePtr ptr, int pageNo, int pagesCount, elmevio.sybelia.intf.types.PageBreaks pbreaks, bool editHeaderFooter);
    }
}
