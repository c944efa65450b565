/*
 * Wraps one region so callers can test its kind and view it as that kind. Each is method is a C#
 * type test, so it returns false when the held region is null or does not implement that
 * interface. Each matching as method is a plain cast: it returns null for a null region and throws
 * InvalidCastException when the type does not match. Calling an as method without first getting
 * true from the matching is method can therefore throw.
 */
namespace elmevio.sybelia.ldom.impl
{
    using elmevio.sybelia.ldom.intf;
    using static elmevio.sybelia.ldom.intf.LDOM;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using System;

    [JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+RegionVariant;")]
    public class RegionVariantImpl : RegionVariant
    {
        /// <summary>
        /// The wrapped region. It is set once and never replaced, so every test and cast on one
        /// wrapper gives the same answer.
        /// </summary>
        private readonly Region region;

        public RegionVariantImpl(Region region)
        {
            this.region = region;
        }

        public virtual Region getRegion()
        {
            Region result;
            result = this.region;
            return result;
        }

        public virtual bool isContent()
        {
            bool result;
            // True for any region that implements ContentRegion, including the content, header and
            // footer wrappers that LPageObjImpl builds.
            result = this.region is ContentRegion;
            return result;
        }

        public virtual ContentRegion asContent()
        {
            ContentRegion result;
            // The cast does not convert anything. It returns the same object, typed as
            // ContentRegion.
            result = (ContentRegion) this.region;
            return result;
        }

        public virtual bool isContentElem()
        {
            bool result;
            result = this.region is ContentElemRegion;
            return result;
        }

        public virtual ContentElemRegion asContentElem()
        {
            ContentElemRegion result;
            result = (ContentElemRegion) this.region;
            return result;
        }

        public virtual bool isPar()
        {
            bool result;
            // Each test is independent of the others. If a region implements several of these
            // interfaces, more than one is method returns true, and the order in which a caller
            // tests decides which kind it handles.
            result = this.region is ParRegion;
            return result;
        }

        public virtual ParRegion asPar()
        {
            ParRegion result;
            result = (ParRegion) this.region;
            return result;
        }

        public virtual bool isTable()
        {
            bool result;
            result = this.region is TableRegion;
            return result;
        }

        public virtual TableRegion asTable()
        {
            TableRegion result;
            result = (TableRegion) this.region;
            return result;
        }

        public virtual bool isTCell()
        {
            bool result;
            result = this.region is TCellRegion;
            return result;
        }

        public virtual TCellRegion asTCell()
        {
            TCellRegion result;
            result = (TCellRegion) this.region;
            return result;
        }

        public virtual bool isGrid()
        {
            bool result;
            result = this.region is GridRegion;
            return result;
        }

        public virtual GridRegion asGrid()
        {
            GridRegion result;
            result = (GridRegion) this.region;
            return result;
        }

        public virtual bool isGCell()
        {
            bool result;
            result = this.region is GCellRegion;
            return result;
        }

        public virtual GCellRegion asGCell()
        {
            GCellRegion result;
            result = (GCellRegion) this.region;
            return result;
        }

        public virtual bool isIterElem()
        {
            bool result;
            // isIterElem and isIter test different interfaces, IterElemRegion and IterRegion, so a
            // true result from one says nothing about the other.
            result = this.region is IterElemRegion;
            return result;
        }

        public virtual IterElemRegion asIterElem()
        {
            IterElemRegion result;
            result = (IterElemRegion) this.region;
            return result;
        }

        public virtual bool isIter()
        {
            bool result;
            result = this.region is IterRegion;
            return result;
        }

        public virtual IterRegion asIter()
        {
            IterRegion result;
            result = (IterRegion) this.region;
            return result;
        }

        public virtual bool isPageBr()
        {
            bool result;
            result = this.region is PageBrRegion;
            return result;
        }

        public virtual PageBrRegion asPageBr()
        {
            PageBrRegion result;
            // The cast pairs with isPageBr. A region that fails that test throws here.
            result = (PageBrRegion) this.region;
            return result;
        }

        public virtual bool isTextLine()
        {
            bool result;
            result = this.region is TextLineRegion;
            return result;
        }

        public virtual TextLineRegion asTextLine()
        {
            TextLineRegion result;
            result = (TextLineRegion) this.region;
            return result;
        }

        public virtual bool isLToken()
        {
            bool result;
            // The token kind is tested against LTokenObj, whose name does not follow the Region
            // suffix used by the other kinds.
            result = this.region is LTokenObj;
            return result;
        }

        public virtual LTokenObj asLToken()
        {
            LTokenObj result;
            result = (LTokenObj) this.region;
            return result;
        }

        public virtual bool isChart()
        {
            bool result;
            result = this.region is ChartRegion;
            return result;
        }

        public virtual ChartRegion asChart()
        {
            ChartRegion result;
            result = (ChartRegion) this.region;
            return result;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual Object MemberwiseClone()
        {
            // The clone comes from base.MemberwiseClone, a shallow copy, so it holds the same
            // region object.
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
