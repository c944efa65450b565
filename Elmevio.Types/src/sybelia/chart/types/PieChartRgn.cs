/*
 * Holds an immutable chart region: a position and size as four integers plus a non-null list of
 * pies. Like Pie, it is built only through create or the copy-producing set methods, which reject
 * a null list before calling the private constructor. Equality runs field by field and leaves the
 * list comparison to Pies.eq. ToString renders the fields in braces with the list's bracketed text
 * nested inside.
 */
using System.Runtime.CompilerServices;
using elmevio.sybelia.chart;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using IOException = java.io.IOException;
using BufferedReader = java.io.BufferedReader;
using SchemaException = schema.runtime.err.SchemaException;

namespace elmevio.sybelia.chart.types
{
	public class PieChartRgn : ImmObject
	{
		private int hash;
		private long x;
		private long y;
		private long w;
		private long h;
		private elmevio.sybelia.chart.types.Pies pies;

		public override bool Equals(object obj)
		{
			// Null and other types fail the type test, so eq only receives a PieChartRgn from
			// here.
			return (obj is elmevio.sybelia.chart.types.PieChartRgn && eq((elmevio.sybelia.chart.types.PieChartRgn) obj)); 
		}

	
		public virtual bool eq(elmevio.sybelia.chart.types.PieChartRgn obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Identity short-circuits. Otherwise the coordinates are compared first and the pie
			// list last, so a coordinate mismatch skips the list comparison.
			return eqX(this,obj) && eqY(this,obj) && eqW(this,obj) && eqH(this,obj) && eqPies(this,obj);
		}

		private static bool eqX(elmevio.sybelia.chart.types.PieChartRgn o1, elmevio.sybelia.chart.types.PieChartRgn o2)
		{
			long x1 = o1.getX(), x2 = o2.getX();
			return (x1 == x2);
		}

		private static bool eqY(elmevio.sybelia.chart.types.PieChartRgn o1, elmevio.sybelia.chart.types.PieChartRgn o2)
		{
			long y1 = o1.getY(), y2 = o2.getY();
			return (y1 == y2);
		}

		private static bool eqW(elmevio.sybelia.chart.types.PieChartRgn o1, elmevio.sybelia.chart.types.PieChartRgn o2)
		{
			long w1 = o1.getW(), w2 = o2.getW();
			return (w1 == w2);
		}

		private static bool eqH(elmevio.sybelia.chart.types.PieChartRgn o1, elmevio.sybelia.chart.types.PieChartRgn o2)
		{
			long h1 = o1.getH(), h2 = o2.getH();
			return (h1 == h2);
		}

		private static bool eqPies(elmevio.sybelia.chart.types.PieChartRgn o1, elmevio.sybelia.chart.types.PieChartRgn o2)
		{
			elmevio.sybelia.chart.types.Pies pies1 = o1.getPies(), pies2 = o2.getPies();
			// Both null counts as equal and one null as unequal. Two present lists are compared
			// through Pies.eq, which compares their wrapped arrays.
			return !(pies1 == null ? pies2 != null : (pies2 == null || !pies1.eq(pies2)));
		}

		private const int TYPE_HASH = -1844419161;

		private PieChartRgn(long x,long y,long w,long h,elmevio.sybelia.chart.types.Pies pies)
		{
			this.hash=0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.pies = pies;
		}

		public static PieChartRgn create(long x,long y,long w,long h,elmevio.sybelia.chart.types.Pies pies)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Only the pie list is checked, and coordinates may be zero or negative. An empty list
			// such as Pies.EMPTY passes, since only null is rejected.
			SchemaException.ensure((pies==null)==false);
			PieChartRgn result=new PieChartRgn(x,y,w,h,pies);
			return result;
		}

		public virtual long getX()
		{
			long result=(this.x);
			return result;
		}

		public virtual long getY()
		{
			long result=(this.y);
			return result;
		}

		public virtual long getW()
		{
			long result=(this.w);
			return result;
		}

		public virtual long getH()
		{
			long result=(this.h);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.Pies getPies()
		{
			elmevio.sybelia.chart.types.Pies result=(this.pies);
			return result;
		}

		/// <summary>
		/// Each setter copies all other fields into a new region and leaves this one unchanged. For
		/// example, setX(5) on a region at x=0 yields a second region at x=5 that shares the same
		/// pie list reference.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.PieChartRgn setX(long x)
		{
			SchemaException.ensure(true);
			PieChartRgn result=new PieChartRgn(x,y,w,h,pies);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PieChartRgn setY(long y)
		{
			SchemaException.ensure(true);
			PieChartRgn result=new PieChartRgn(x,y,w,h,pies);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PieChartRgn setW(long w)
		{
			SchemaException.ensure(true);
			PieChartRgn result=new PieChartRgn(x,y,w,h,pies);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PieChartRgn setH(long h)
		{
			SchemaException.ensure(true);
			PieChartRgn result=new PieChartRgn(x,y,w,h,pies);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PieChartRgn setPies(elmevio.sybelia.chart.types.Pies pies)
		{
			// Repeats create's null check so the copy keeps a pie list.
			SchemaException.ensure((pies==null)==false);
			PieChartRgn result=new PieChartRgn(x,y,w,h,pies);
			return result;
		}

		/// <summary>
		/// A region with an empty pie list prints as {x=0, y=0, w=100, h=80, pies=[]}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb=new java.lang.StringBuffer();
			sb.append("{");
			sb.append("x=");
			sb.append(getX());
			sb.append(", ");
			sb.append("y=");
			sb.append(getY());
			sb.append(", ");
			sb.append("w=");
			sb.append(getW());
			sb.append(", ");
			sb.append("h=");
			sb.append(getH());
			sb.append(", ");
			sb.append("pies=");
			sb.append((object)getPies());
			sb.append("}");
			return sb.ToString();
		
		}
	}
}
