/*
 * Finds the region of a laid-out page that holds a given element kind: main content, header or
 * footer. tryGetContent first asks pageNumMatch whether the kind applies to this page's number and
 * returns null when it does not. Otherwise it fetches the region from the page. Headers and
 * footers share one matching rule with three cases, and pages are counted from zero. Any other
 * kind raises the error from Err.errM.
 */
namespace elmevio.sybelia.ldom.impl
{

    using elmevio.sybelia.common;
    using static elmevio.sybelia.ldom.intf.LDOM;
    using elmevio.reportschema.selAndPtrs;
    using elmevio.reportschema;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using System;

    [JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+LPageContent;")]
    public class LPageContentImpl : LPageContent
    {
        /// <summary>
        /// The page whose number and page count decide the match, and whose regions are returned.
        /// </summary>
        private readonly LPageObj page;

        /// <summary>
        /// Selects main content, a header or a footer. Both pageNumMatch and tryGetContent branch
        /// on it.
        /// </summary>
        private readonly ReportElemPtr kind;

        public LPageContentImpl(LPageObj page, ReportElemPtr kind)
        {
            this.page = page;
            this.kind = kind;
        }

        public virtual LPageObj getPage()
        {
            LPageObj result;
            result = this.page;
            return result;
        }

        public virtual ContentRegion tryGetContent()
        {
            ReportElemPtr elemKind = this.kind;
            ContentRegion region;

            // A header or footer meant for another page yields null rather than an error. Main
            // content always passes this check.
            if (!(this.pageNumMatch(this.page,elemKind)))
            {
                region = null;
            }
            else
            {
                if (elemKind.isMainContent())
                {
                    region = this.page.getContent();
                }
                else
                {
                    if (elemKind.isFooter())
                    {
                        // Once the page number has matched, the page is required to have a footer.
                        // Each tryGetFooter call builds a fresh region wrapper, so the object
                        // checked here and the object returned are distinct.
                        SybeliaErr.ensure(!(this.page.tryGetFooter() == null));
                        region = this.page.tryGetFooter();
                    }
                    else
                    {
                        if (!(elemKind.isHeader()))
                        {
                            throw ocean.common.Err.errM(this.kind);
                        }
                        SybeliaErr.ensure(!(this.page.tryGetHeader() == null));
                        region = this.page.tryGetHeader();
                    }
                }
            }

            return region;
        }

        private bool pageNumMatch(LPageObj layt, ReportElemPtr kind)
        {
            int pageNo = layt.getPageNumber();

            int pagesCount = layt.getNumPages();

            bool matches;

            if (kind.isMainContent())
            {
                matches = true;
            }
            else
            {
                if (kind.isFooter())
                {
                    matches = this.pageNumMatch(kind.asFooter(), pageNo, pagesCount);
                }
                else
                {
                    if (kind.isHeader())
                    {
                        matches = this.pageNumMatch(kind.asHeader(), pageNo, pagesCount);
                    }
                    else
                    {
                        throw ocean.common.Err.errM(kind);
                    }
                }
            }

            return matches;
        }

        private bool pageNumMatch(HeadersPtr kind, int pageNo, int pagesCount)
        {
            int index;
            bool matches;

            if (kind.isNormal())
            {
                index = kind.asNormal();
                // A normal header matches its own page, and an index past the last page matches
                // every page. With 3 pages, index 1 matches only page 1, while index 5 matches
                // pages 0, 1 and 2.
                matches = (index == pageNo) || (index > (pagesCount - 1));
            }
            else
            {
                if (kind.isFirstPage())
                {
                    // The first-page kind matches only page 0, which shows that page numbers start
                    // at zero.
                    matches = (pageNo == 0);
                }
                else
                {
                    if (!(kind.isLastPage()))
                    {
                        throw ocean.common.Err.errM(kind);
                    }
                    // The >= test makes any page at or after the final index count as the last
                    // page. With 3 pages only page 2 matches, and with a count of 0 every page
                    // matches.
                    matches = (pageNo >= (pagesCount - 1));
                }
            }

            return matches;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            Object clone;
            clone = base.MemberwiseClone();
            return clone;
        }

        [JavaFlags(4227073)]
        public override String ToString()
        {
            String str;
            str = ObjectImpl.jloToString(this);
            return str;
        }
    }
}
