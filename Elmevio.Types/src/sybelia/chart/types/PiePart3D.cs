/*
 * Pairs one flat pie slice with a height to form an immutable 3D slice. create and setPiepart
 * reject a null slice, while the height is stored unchecked. Equality compares the slice through
 * PiePart.eq and then the height. ToString nests the slice's braced text.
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
	public class PiePart3D : ImmObject
	{
		private int hash;
		private elmevio.sybelia.chart.types.PiePart piepart;
		private long height;

		public override bool Equals(object obj)
		{
			return (obj is elmevio.sybelia.chart.types.PiePart3D && eq((elmevio.sybelia.chart.types.PiePart3D) obj)); 
		}

	
		public virtual bool eq(elmevio.sybelia.chart.types.PiePart3D obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Identity short-circuits. The slice is compared before the height, so a slice
			// mismatch skips the height check.
			return eqPiepart(this,obj) && eqHeight(this,obj);
		}

		private static bool eqPiepart(elmevio.sybelia.chart.types.PiePart3D o1, elmevio.sybelia.chart.types.PiePart3D o2)
		{
			elmevio.sybelia.chart.types.PiePart piepart1 = o1.getPiepart(), piepart2 = o2.getPiepart();
			// Two nulls count as equal and one null as unequal; otherwise PiePart.eq compares all
			// seven slice fields.
			return !(piepart1 == null ? piepart2 != null : (piepart2 == null || !piepart1.eq(piepart2)));
		}

		private static bool eqHeight(elmevio.sybelia.chart.types.PiePart3D o1, elmevio.sybelia.chart.types.PiePart3D o2)
		{
			long height1 = o1.getHeight(), height2 = o2.getHeight();
			return (height1 == height2);
		}

		private const int TYPE_HASH = 1571003952;

		private PiePart3D(elmevio.sybelia.chart.types.PiePart piepart,long height)
		{
			this.hash=0;
			this.piepart = piepart;
			this.height = height;
		}

		public static PiePart3D create(elmevio.sybelia.chart.types.PiePart piepart,long height)
		{
			// Only the slice is checked; a height of zero or below is accepted.
			SchemaException.ensure((piepart==null)==false);
			SchemaException.ensure(true);
			PiePart3D result=new PiePart3D(piepart,height);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PiePart getPiepart()
		{
			elmevio.sybelia.chart.types.PiePart result=(this.piepart);
			return result;
		}

		public virtual long getHeight()
		{
			long result=(this.height);
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PiePart3D setPiepart(elmevio.sybelia.chart.types.PiePart piepart)
		{
			SchemaException.ensure((piepart==null)==false);
			PiePart3D result=new PiePart3D(piepart,height);
			return result;
		}

		/// <summary>
		/// Returns a new 3D slice that reuses the same PiePart reference, with only the height
		/// replaced.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.PiePart3D setHeight(long height)
		{
			SchemaException.ensure(true);
			PiePart3D result=new PiePart3D(piepart,height);
			return result;
		}

		public override string ToString()
		{
			// Output looks like {piepart={startangle=..., ...}, height=10}.
			java.lang.StringBuffer sb=new java.lang.StringBuffer();
			sb.append("{");
			sb.append("piepart=");
			sb.append((object)getPiepart());
			sb.append(", ");
			sb.append("height=");
			sb.append(getHeight());
			sb.append("}");
			return sb.ToString();
		
		}
	}
}
