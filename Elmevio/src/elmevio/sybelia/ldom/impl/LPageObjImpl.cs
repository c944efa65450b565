/*
 * Holds one laid-out page together with its dimensions, its number, the total page count and a
 * Report built from the report data. The region getters wrap the page's own content, header and
 * footer in new ContentRegionImpl objects that point back to this page. getContentNode, getMargin
 * and getPageOrient read from the Report's root instead. LPageContentImpl uses getPageNumber,
 * getNumPages and the region getters to decide what a page shows.
 */
namespace elmevio.sybelia.ldom.impl
{

    using elmevio.sybelia.common;
    using elmevio.sybelia.sybelia_doc;
    using elmevio.sybelia.intf.types;
    using static elmevio.sybelia.ldom.intf.LDOM;
    using elmevio.sybelia.rdom.@base;
    using elmevio.reportschema.document;
    using elmevio.reportschema.selAndPtrs;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using System;

    [JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+LPageObj;")]
    public class LPageObjImpl : LPageObj
    {
        private readonly LPage page;

        /// <summary>
        /// Returned by getPageHeight. It is set once, by either constructor.
        /// </summary>
        private readonly long h;

        private readonly long w;

        /// <summary>
        /// The total page count, taken from the pagesCount argument or read from the document.
        /// getNumPages returns it.
        /// </summary>
        private readonly int size;

        private readonly int pageNumber;

        /// <summary>
        /// Built anew in each constructor from the supplied ReportWithData rather than passed in.
        /// </summary>
        private readonly Report rdom;

        /// <summary>
        /// Takes the page size, number and count as arguments. The other constructor reads the same
        /// values from a SybeliaDoc.
        /// </summary>
        public LPageObjImpl(ReportWithData rd, LPage page, long h, long w, int pageNumber, int pagesCount)
        {
            this.page = page;
            this.h = h;
            this.w = w;
            this.size = pagesCount;
            this.pageNumber = pageNumber;
            this.rdom = new Report(rd);
        }

        public LPageObjImpl(ReportWithData rd, SybeliaDoc sybelia)
        {
            this.page = sybelia.getPage();
            this.h = sybelia.getPageHeight();
            this.w = sybelia.getPageWidth();
            this.size = sybelia.getPagesCount();
            this.pageNumber = sybelia.getPageNumber();
            this.rdom = new Report(rd);
        }

        public virtual LPage getLPage()
        {
            LPage result;
            result = this.page;
            return result;
        }

        public virtual ContentRegion getContent()
        {
            ContentRegion region;
            // Wraps the page's content in a new ContentRegionImpl on every call, so two calls
            // return distinct objects over the same content.
            region = new ContentRegionImpl(this.getLPage().getContent(),this);
            return region;
        }

        public virtual ContentRegion tryGetHeader()
        {
            ContentRgn rgn;
            rgn = this.getLPage().tryGetHeader();
            ContentRegion region;
            // A page without a header yields null instead of an empty wrapper. tryGetFooter
            // follows the same rule.
            if (rgn != null)
            {
                region = new ContentRegionImpl(rgn,this);
            }
            else
            {
                region = null;
            }
            return region;
        }

        public virtual ContentRegion tryGetFooter()
        {
            ContentRgn rgn;
            rgn = this.getLPage().tryGetFooter();
            ContentRegion region;
            if (rgn != null)
            {
                region = new ContentRegionImpl(rgn,this);
            }
            else
            {
                region = null;
            }
            return region;
        }

        /// <summary>
        /// Maps an element kind to the matching node under the Report's root. A header or footer
        /// kind picks its node through asHeader or asFooter and requires that node to exist. Any
        /// other kind raises Err.errM.
        /// </summary>
        public virtual elmevio.sybelia.rdom.intf.RDOM.ContentNode getContentNode(ReportElemPtr kind)
        {
            elmevio.sybelia.rdom.intf.RDOM.ContentNode node;
            if (kind.isMainContent())
            {
                node = this.getRdom().getRoot().getContent();
            }
            else
            {
                if (kind.isFooter())
                {
                    elmevio.sybelia.rdom.intf.RDOM.ContentNode footer = this.getRdom().getRoot().tryGetFooter(kind.asFooter());
                    SybeliaErr.ensure(!(footer == null));
                    node = footer;
                }
                else
                {
                    if (kind.isHeader())
                    {
                        elmevio.sybelia.rdom.intf.RDOM.ContentNode header = this.getRdom().getRoot().tryGetHeader(kind.asHeader());
                        SybeliaErr.ensure(!(header == null));
                        node = header;
                    }
                    else
                    {
                        throw ocean.common.Err.errM(kind);
                    }
                }
            }
            return node;
        }

        public virtual long getPageHeight()
        {
            long result;
            result = this.h;
            return result;
        }

        public virtual long getPageWidth()
        {
            long result;
            result = this.w;
            return result;
        }

        public virtual int getNumPages()
        {
            int result;
            result = this.size;
            return result;
        }

        public virtual int getPageNumber()
        {
            int result;
            result = this.pageNumber;
            return result;
        }

        public virtual Report getRdom()
        {
            Report result;
            result = this.rdom;
            return result;
        }

        public virtual RSMargin getMargin()
        {
            RSMargin margin;
            // Margin and orientation come from the settings of the Report's root, not from the
            // laid-out page object.
            margin = this.rdom.getRoot().getRS().getMargin();
            return margin;
        }

        public virtual RSPageOrient getPageOrient()
        {
            RSPageOrient orient;
            orient = this.rdom.getRoot().getRS().getPageSize().getOrient();
            return orient;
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
