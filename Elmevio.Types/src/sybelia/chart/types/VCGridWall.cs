/*
 * Immutable record of one grid wall: its lines, the quadrangle it occupies and its fill colour,
 * all three required. create and each set method pass the incoming value to SchemaException.ensure
 * before building a new instance, so every instance holds three non-null fields. The set methods
 * return a copy and leave the receiver as it was. eq compares lines, then wall, then fill, and
 * stops at the first mismatch. GetHashCode relies on the non-null rule to call each field's hash
 * directly.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using schema.runtime;
using schema.runtime.err;

namespace elmevio.sybelia.chart.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class VCGridWall : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -177868803;
		
		private int hash;
		
		private readonly Lines lines;
		private readonly Quadrangle wall;
		private readonly FillColor fill;
		
		private VCGridWall(Lines lines, Quadrangle wall, FillColor fill)
		{
			this.hash = 0;
			this.lines = lines;
			this.wall = wall;
			this.fill = fill;
		}
		
		public static VCGridWall create(Lines lines, Quadrangle wall, FillColor fill)
		{
			
			// GetHashCode and the set methods depend on these checks, and a wall is built only
			// after all three pass.
			SchemaException.ensure(lines != null);
			
			SchemaException.ensure(wall != null);
			
			SchemaException.ensure(fill != null);
			
			VCGridWall vcgridWall = new VCGridWall(lines, wall, fill);
			return vcgridWall;
		}
		
		public virtual Lines getLines()
		{
			Lines lines = this.lines;
			return lines;
		}
		
		public virtual Quadrangle getWall()
		{
			Quadrangle quadrangle = this.wall;
			return quadrangle;
		}
		
		public virtual FillColor getFill()
		{
			FillColor fillColor = this.fill;
			return fillColor;
		}
		
		public virtual VCGridWall setLines(Lines lines)
		{
			
			// Only the new value needs checking, because wall and fill come from this instance,
			// which already passed the checks.
			SchemaException.ensure(lines != null);
			
			VCGridWall vcgridWall = new VCGridWall(lines, this.wall, this.fill);
			return vcgridWall;
		}
		
		public virtual VCGridWall setWall(Quadrangle wall)
		{
			
			SchemaException.ensure(wall != null);
			
			VCGridWall vcgridWall = new VCGridWall(this.lines, wall, this.fill);
			return vcgridWall;
		}
		
		public virtual VCGridWall setFill(FillColor fill)
		{
			
			SchemaException.ensure(fill != null);
			
			VCGridWall vcgridWall = new VCGridWall(this.lines, this.wall, fill);
			return vcgridWall;
		}
		
		public override bool Equals(Object obj)
		{
			return obj is VCGridWall && eq((VCGridWall)obj);
		}
		
		/// <summary>
		/// Returns false on null and true on the same reference. Otherwise it returns the
		/// field-by-field result.
		/// </summary>
		public virtual bool eq(VCGridWall obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if ((Object)this == (Object)obj)
				{
					result = true;
				}
				else
				{
					result = eqLines(this, obj)&&eqWall(this, obj)&&eqFill(this, obj);
				}
			}
			return result;
		}
		
		private static bool eqLines(VCGridWall o1, VCGridWall o2)
		{
			Lines lines1 = o1.getLines();
			Lines lines2 = o2.getLines();
			return lines1==null?(lines2==null):(lines2!=null&&lines1.eq(lines2));
		}
		
		private static bool eqWall(VCGridWall o1, VCGridWall o2)
		{
			Quadrangle quadrangle1 = o1.getWall();
			Quadrangle quadrangle2 = o2.getWall();
			return quadrangle1==null?(quadrangle2==null):(quadrangle2!=null&&quadrangle1.eq(quadrangle2));
		}
		
		private static bool eqFill(VCGridWall o1, VCGridWall o2)
		{
			FillColor fillColor1 = o1.getFill();
			FillColor fillColor2 = o2.getFill();
			return fillColor1==null?(fillColor2==null):(fillColor2!=null&&fillColor1.eq(fillColor2));
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("lines=");
			stringBuffer.append(getLines());
			stringBuffer.append(", ");
			stringBuffer.append("wall=");
			stringBuffer.append(getWall());
			stringBuffer.append(", ");
			stringBuffer.append("fill=");
			stringBuffer.append(getFill());
			stringBuffer.append("}");
			String s = stringBuffer.ToString();
			return s;
		}
		
		public override int GetHashCode()
		{
			// The hash is cached as in the other grid types. Zero means not computed, and a
			// computed zero is replaced by TYPE_HASH so the work is not redone on every call.
			if (this.hash == 0)
			{
				int result = VCGridWall.TYPE_HASH;
				// There is no null guard here, unlike the optional fields of VCGrid, because
				// create and the setters keep every field non-null.
				result = result^(this.lines.GetHashCode()+-1602315345);
				result = result^(this.wall.GetHashCode()+-605556966);
				result = result^(this.fill.GetHashCode()+-606055725);
				this.hash = result != 0?result:VCGridWall.TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// Returns a shallow copy from Object.MemberwiseClone. The copy shares the field
			// references and also carries any cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
