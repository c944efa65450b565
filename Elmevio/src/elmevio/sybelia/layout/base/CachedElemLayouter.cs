/*
 * Sends paragraph and chart layout requests to two layouter objects that the constructor creates
 * once and keeps for the life of the instance. Each layout call passes its arguments through
 * unchanged and returns the delegate's result. clearDirty resets both delegates together, so
 * neither one keeps dirty state after the other has cleared its own.
 */
namespace elmevio.sybelia.layout.@base
{

    using elmevio.sybelia.chart.intf.types.desc;
    using elmevio.sybelia.chart.intf.types.doc;
    using elmevio.sybelia.fontms;
    using elmevio.sybelia.layout.types;
    using elmevio.sybelia.layout.typeset;
    using static elmevio.sybelia.rdom.intf.RDOM;
    using elmevio.sybelia.data.formating;
    using elmevio.reportschema;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using System;

    [JavaInterfaces("1;elmevio/sybelia/layout/base/ElemLayouter;")]
    public class CachedElemLayouter : ElemLayouter
    {
        /// <summary>
        /// Assigned only in the constructor, and used by both tryLayoutPar and clearDirty.
        /// </summary>
        private CachedParLayouter parLayouter;

        private CachedChartLayouter chartLayouter;

        public virtual SingleParRgn tryLayoutPar(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden)
        {
            SingleParRgn rgn;
            rgn = this.parLayouter.tryLayout(node,dim, sel, ptr, nextBreakOrNull, showHidden);
            return rgn;
        }

        public virtual VChartRgn layoutChart(ChartWithData chart, FontMS fms)
        {
            VChartRgn rgn;
            rgn = this.chartLayouter.layout(chart, fms);
            return rgn;
        }

        /// <summary>
        /// Clears the paragraph layouter before the chart layouter. Neither call uses the other's
        /// result.
        /// </summary>
        public virtual void clearDirty()
        {
            this.parLayouter.clearDirty();
            this.chartLayouter.clearDirty();
        }

        public CachedElemLayouter()
        {
            this.parLayouter = new CachedParLayouter();
            this.chartLayouter = new CachedChartLayouter();
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // The returned object comes from base.MemberwiseClone, which makes a shallow copy, so
            // the clone shares both layouters and their cached state with this instance.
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
