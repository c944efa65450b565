/*
 * Hands out ElemLayouter implementations that lay out paragraphs and charts. Each create method
 * returns a new instance, and the two nested layouters hold no fields. Both nested layouters
 * typeset paragraphs the same way, through ParTypesetter.tryLayout. They differ only for charts:
 * SimpleElemLayouter does a full chart layout with font metrics, while SizeOnlyElemLayouter
 * computes only the chart's size.
 */
namespace elmevio.sybelia.layout.@base
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	public class ElemLayouterFactory
	{
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// The value from ObjectImpl.clone is discarded; the object returned is the shallow
			// copy made by base.MemberwiseClone.
			ObjectImpl.clone(this);
			System.Object _tmp = base.MemberwiseClone();
			return _tmp;
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			// The text comes from ObjectImpl.jloToString, not from the default Object.ToString.
			System.String _tmp = ObjectImpl.jloToString(this);
			return _tmp;
		}
		
		/// <summary>
		/// Returns a fresh layouter that does full chart layout.
		/// </summary>
		public static ElemLayouter createSimple()
		{
			ElemLayouter _tmp = new elmevio.sybelia.layout.@base.ElemLayouterFactory.SimpleElemLayouter();
			return _tmp;
		}
		
		/// <summary>
		/// Unlike the other two factory methods, the declared return type is CachedElemLayouter
		/// itself rather than ElemLayouter.
		/// </summary>
		public static CachedElemLayouter createCached()
		{
			CachedElemLayouter _tmp = new CachedElemLayouter();
			return _tmp;
		}
		
		/// <summary>
		/// Returns a fresh layouter whose chart results carry only size.
		/// </summary>
		public static ElemLayouter createSizeOnly()
		{
			ElemLayouter _tmp = new elmevio.sybelia.layout.@base.ElemLayouterFactory.SizeOnlyElemLayouter();
			return _tmp;
		}
		
		[JavaInterfaces("1;elmevio/sybelia/layout/base/ElemLayouter;")]
		[InnerAttribute()]
		[JavaFlags(32)]
		public class SimpleElemLayouter : ElemLayouter
		{
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227076)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				System.Object _tmp = base.MemberwiseClone();
				return _tmp;
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				System.String _tmp = ObjectImpl.jloToString(this);
				return _tmp;
			}
			
			public virtual elmevio.sybelia.layout.types.SingleParRgn tryLayoutPar(elmevio.sybelia.rdom.intf.RDOM.ParNode node, elmevio.sybelia.layout.typeset.LayDim dim, elmevio.sybelia.data.formating.ParSelAccessor sel, elmevio.reportschema.ParLinePtr ptr, elmevio.sybelia.layout.types.LParLinePtr nextBreakOrNull, bool showHidden)
			{
                // Every argument goes unchanged to ParTypesetter.tryLayout, so this layouter adds
                // no paragraph behaviour of its own.
                elmevio.sybelia.layout.types.SingleParRgn _tmp = elmevio.sybelia.layout.typeset.ParTypesetter.tryLayout(node, dim, sel, ptr, nextBreakOrNull, showHidden);
				return _tmp;
			}
			
			public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn layoutChart(elmevio.sybelia.chart.intf.types.desc.ChartWithData chart, elmevio.sybelia.fontms.FontMS fms)
			{
                // Charts are fully laid out, and the font metrics in fms are passed on to
                // VChartLayouter.layout.
                elmevio.sybelia.chart.intf.types.doc.VChartRgn _tmp = elmevio.sybelia.chart.layout.VChartLayouter.layout(chart, fms);
				return _tmp;
			}
		}
		
		[JavaInterfaces("1;elmevio/sybelia/layout/base/ElemLayouter;")]
		[InnerAttribute()]
		[JavaFlags(32)]
		public class SizeOnlyElemLayouter : ElemLayouter
		{
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[JavaFlags(4227076)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				System.Object _tmp = base.MemberwiseClone();
				return _tmp;
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				System.String _tmp = ObjectImpl.jloToString(this);
				return _tmp;
			}
			
			public virtual elmevio.sybelia.layout.types.SingleParRgn tryLayoutPar(elmevio.sybelia.rdom.intf.RDOM.ParNode node, elmevio.sybelia.layout.typeset.LayDim dim, elmevio.sybelia.data.formating.ParSelAccessor sel, elmevio.reportschema.ParLinePtr ptr, elmevio.sybelia.layout.types.LParLinePtr nextBreakOrNull, bool showHidden)
			{
                // Same paragraph path as SimpleElemLayouter, so changing paragraph behaviour means
                // changing it in both classes.
                elmevio.sybelia.layout.types.SingleParRgn _tmp = elmevio.sybelia.layout.typeset.ParTypesetter.tryLayout(node, dim, sel, ptr, nextBreakOrNull, showHidden);
				return _tmp;
			}
			
			public virtual elmevio.sybelia.chart.intf.types.doc.VChartRgn layoutChart(elmevio.sybelia.chart.intf.types.desc.ChartWithData chart, elmevio.sybelia.fontms.FontMS fms)
			{
                // fms is ignored here, because VChartLayouter.layoutSize takes only the chart.
                elmevio.sybelia.chart.intf.types.doc.VChartRgn _tmp = elmevio.sybelia.chart.layout.VChartLayouter.layoutSize(chart);
				return _tmp;
			}
		}
	}
}
