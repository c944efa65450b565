/*
 * Holds an immutable pair of optional x and y line sets for a chart grid, with value equality and
 * a cached hash. Instances come only from create or the set methods, and each of these builds a
 * new object and leaves the receiver as it was. Equals, eq and GetHashCode agree: two grids match
 * when each side is either null on both or equal by Lines.eq.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using schema.runtime;

namespace elmevio.sybelia.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VCGrid : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1768756333;
		
		/// <summary>
		/// Zero means the hash has not been computed yet; GetHashCode fills it on the first call
		/// and never stores zero.
		/// </summary>
		private int hash;
		
		private readonly Lines xlines;
		private readonly Lines ylines;
		
		private VCGrid(Lines xlines, Lines ylines)
		{
			this.hash = 0;
			this.xlines = xlines;
			this.ylines = ylines;
		}
		
		public static VCGrid create(Lines xlinesOrNull, Lines ylinesOrNull)
		{
			VCGrid vcgrid = new VCGrid(xlinesOrNull, ylinesOrNull);
			return vcgrid;
		}
		
		public virtual Lines tryGetXlines()
		{
			Lines lines = this.xlines;
			return lines;
		}
		
		public virtual Lines tryGetYlines()
		{
			Lines lines = this.ylines;
			return lines;
		}
		
		/// <summary>
		/// Returns a copy with only the x side replaced, and passing null clears that side.
		/// </summary>
		public virtual VCGrid setXlines(Lines xlinesOrNull)
		{
			VCGrid vcgrid = new VCGrid(xlinesOrNull, this.ylines);
			return vcgrid;
		}
		
		public virtual VCGrid setYlines(Lines ylinesOrNull)
		{
			VCGrid vcgrid = new VCGrid(this.xlines, ylinesOrNull);
			return vcgrid;
		}
		
		public override bool Equals(Object obj)
		{
			return obj is VCGrid && eq((VCGrid)obj);
		}
		
		public virtual bool eq(VCGrid obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// The same reference returns true without comparing the fields.
				if ((Object)this == (Object)obj)
				{
					result = true;
				}
				else
				{
					result = eqXlines(this, obj)&&eqYlines(this, obj);
				}
			}
			return result;
		}
		
		private static bool eqXlines(VCGrid o1, VCGrid o2)
		{
			Lines lines1 = o1.tryGetXlines();
			Lines lines2 = o2.tryGetXlines();
			return lines1==null?(lines2==null):(lines2!=null&&lines1.eq(lines2));
		}
		
		private static bool eqYlines(VCGrid o1, VCGrid o2)
		{
			Lines lines1 = o1.tryGetYlines();
			Lines lines2 = o2.tryGetYlines();
			return lines1==null?(lines2==null):(lines2!=null&&lines1.eq(lines2));
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("xlines=");
			stringBuffer.append(tryGetXlines());
			stringBuffer.append(", ");
			stringBuffer.append("ylines=");
			stringBuffer.append(tryGetYlines());
			stringBuffer.append("}");
			String s = stringBuffer.ToString();
			return s;
		}
		
		public override int GetHashCode()
		{
			// Both fields are readonly, so the hash is worked out once. A null side still adds its
			// constant, so a null side and a Lines whose hash is 0 XOR in the same value.
			if (this.hash == 0)
			{
				int result = VCGrid.TYPE_HASH;
				result ^= this.xlines != null?(this.xlines.GetHashCode()+-2080955689):-2080955689;
				result ^= this.ylines != null?(this.ylines.GetHashCode()+-2052326538):-2052326538;
				// A computed 0 would look uncomputed, so TYPE_HASH is cached in its place.
				this.hash = result != 0?result:VCGrid.TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
