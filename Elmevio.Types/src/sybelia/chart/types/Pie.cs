/*
 * Holds one immutable pie: a position and size as four integers, a non-null list of 3D slices and
 * a non-null label. Instances come only from create or the set methods. Each of these rejects null
 * for the reference field it takes and then goes through the private constructor. Equality
 * compares all six fields, leaving the slice list and label to their own eq. ToString nests the
 * slice list's bracketed text inside a braced field list.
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
	public class Pie : ImmObject
	{
		private int hash;
		private long x;
		private long y;
		private long w;
		private long h;
		private elmevio.sybelia.chart.types.Pieparts pieparts;
		private elmevio.sybelia.chart.types.VCLabel label;

		public override bool Equals(object obj)
		{
			// The type test runs first, so null or any other type returns false before the cast
			// happens.
			return (obj is elmevio.sybelia.chart.types.Pie && eq((elmevio.sybelia.chart.types.Pie) obj)); 
		}

	
		public virtual bool eq(elmevio.sybelia.chart.types.Pie obj)
		{
			// Reference identity short-circuits before any field is read. The six field checks
			// then run in declaration order and stop at the first mismatch.
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqX(this,obj) && eqY(this,obj) && eqW(this,obj) && eqH(this,obj) && eqPieparts(this,obj) && eqLabel(this,obj);
		}

		private static bool eqX(elmevio.sybelia.chart.types.Pie o1, elmevio.sybelia.chart.types.Pie o2)
		{
			long x1 = o1.getX(), x2 = o2.getX();
			return (x1 == x2);
		}

		private static bool eqY(elmevio.sybelia.chart.types.Pie o1, elmevio.sybelia.chart.types.Pie o2)
		{
			long y1 = o1.getY(), y2 = o2.getY();
			return (y1 == y2);
		}

		private static bool eqW(elmevio.sybelia.chart.types.Pie o1, elmevio.sybelia.chart.types.Pie o2)
		{
			long w1 = o1.getW(), w2 = o2.getW();
			return (w1 == w2);
		}

		private static bool eqH(elmevio.sybelia.chart.types.Pie o1, elmevio.sybelia.chart.types.Pie o2)
		{
			long h1 = o1.getH(), h2 = o2.getH();
			return (h1 == h2);
		}

		private static bool eqPieparts(elmevio.sybelia.chart.types.Pie o1, elmevio.sybelia.chart.types.Pie o2)
		{
			elmevio.sybelia.chart.types.Pieparts pieparts1 = o1.getPieparts(), pieparts2 = o2.getPieparts();
			// Two nulls count as equal and one null as unequal. Only when both are present does it
			// call Pieparts.eq, which compares the wrapped arrays. For example, a one-slice list
			// against Pieparts.EMPTY gives false.
			return !(pieparts1 == null ? pieparts2 != null : (pieparts2 == null || !pieparts1.eq(pieparts2)));
		}

		private static bool eqLabel(elmevio.sybelia.chart.types.Pie o1, elmevio.sybelia.chart.types.Pie o2)
		{
			elmevio.sybelia.chart.types.VCLabel label1 = o1.getLabel(), label2 = o2.getLabel();
			// Same null handling as eqPieparts, with the comparison itself left to VCLabel.eq.
			return !(label1 == null ? label2 != null : (label2 == null || !label1.eq(label2)));
		}

		private const int TYPE_HASH = 80236;

		/// <summary>
		/// Private, so outside code must go through create or a set method, which apply the null
		/// checks this constructor skips.
		/// </summary>
		private Pie(long x,long y,long w,long h,elmevio.sybelia.chart.types.Pieparts pieparts,elmevio.sybelia.chart.types.VCLabel label)
		{
			this.hash=0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.pieparts = pieparts;
			this.label = label;
		}

		public static Pie create(long x,long y,long w,long h,elmevio.sybelia.chart.types.Pieparts pieparts,elmevio.sybelia.chart.types.VCLabel label)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			// Only pieparts and label are checked for null; the four coordinates are stored as
			// given, including zero or negative values.
			SchemaException.ensure((pieparts==null)==false);
			SchemaException.ensure((label==null)==false);
			Pie result=new Pie(x,y,w,h,pieparts,label);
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

		public virtual elmevio.sybelia.chart.types.Pieparts getPieparts()
		{
			elmevio.sybelia.chart.types.Pieparts result=(this.pieparts);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.VCLabel getLabel()
		{
			elmevio.sybelia.chart.types.VCLabel result=(this.label);
			return result;
		}

		/// <summary>
		/// Returns a new Pie with only x replaced and leaves the receiver unchanged. The other
		/// fields are passed through as stored, so they keep the checks made when they were first
		/// set.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.Pie setX(long x)
		{
			SchemaException.ensure(true);
			Pie result=new Pie(x,y,w,h,pieparts,label);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.Pie setY(long y)
		{
			SchemaException.ensure(true);
			Pie result=new Pie(x,y,w,h,pieparts,label);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.Pie setW(long w)
		{
			SchemaException.ensure(true);
			Pie result=new Pie(x,y,w,h,pieparts,label);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.Pie setH(long h)
		{
			SchemaException.ensure(true);
			Pie result=new Pie(x,y,w,h,pieparts,label);
			return result;
		}

		/// <summary>
		/// Rejects null so the copy still has the non-null slice list that create requires.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.Pie setPieparts(elmevio.sybelia.chart.types.Pieparts pieparts)
		{
			SchemaException.ensure((pieparts==null)==false);
			Pie result=new Pie(x,y,w,h,pieparts,label);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.Pie setLabel(elmevio.sybelia.chart.types.VCLabel label)
		{
			SchemaException.ensure((label==null)==false);
			Pie result=new Pie(x,y,w,h,pieparts,label);
			return result;
		}

		/// <summary>
		/// Produces text shaped like {x=1, y=2, w=30, h=40, pieparts=[...], label=...}, with the
		/// slice list rendered by Pieparts.ToString.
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
			sb.append("pieparts=");
			sb.append((object)getPieparts());
			sb.append(", ");
			sb.append("label=");
			sb.append((object)getLabel());
			sb.append("}");
			return sb.ToString();
		
		}
	}
}
