/*
 * Combines a required VCGrid with two optional VCGridWall values, one for the left wall and one
 * for the bottom, as an immutable value. create and setGrid check the grid with
 * SchemaException.ensure. Either wall may be null, and the wall setters pass null through to clear
 * it. Equality compares the grid first, then the left wall, then the bottom wall, each with its
 * own eq, so it reaches the lines, quadrangles and fills inside. The hash is built from the same
 * three parts and cached in the hash field.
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
	public class VCGridWithDepth : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 185024330;
		
		private int hash;
		
		private readonly VCGrid grid;
		private readonly VCGridWall leftWall;
		private readonly VCGridWall bottomWall;
		
		private VCGridWithDepth(VCGrid grid, VCGridWall leftWall, VCGridWall bottomWall)
		{
			this.hash = 0;
			this.grid = grid;
			this.leftWall = leftWall;
			this.bottomWall = bottomWall;
		}
		
		/// <summary>
		/// A grid without walls is valid: create(grid, null, null) gives an instance whose
		/// tryGetLeftWall and tryGetBottomWall both return null.
		/// </summary>
		public static VCGridWithDepth create(VCGrid grid, VCGridWall leftWallOrNull, VCGridWall bottomWallOrNull)
		{
			
			SchemaException.ensure(grid != null);
			
			VCGridWithDepth vcgridWithDepth = new VCGridWithDepth(grid, leftWallOrNull, bottomWallOrNull);
			return vcgridWithDepth;
		}
		
		public virtual VCGrid getGrid()
		{
			VCGrid vcGrid = this.grid;
			return vcGrid;
		}
		
		public virtual VCGridWall tryGetLeftWall()
		{
			VCGridWall vcgridWall = this.leftWall;
			return vcgridWall;
		}
		
		public virtual VCGridWall tryGetBottomWall()
		{
			VCGridWall vcgridWall = this.bottomWall;
			return vcgridWall;
		}
		
		public virtual VCGridWithDepth setGrid(VCGrid grid)
		{
			
			SchemaException.ensure(grid != null);
			
			VCGridWithDepth vcgridWithDepth = new VCGridWithDepth(grid, this.leftWall, this.bottomWall);
			return vcgridWithDepth;
		}
		
		/// <summary>
		/// There is no check here because a null left wall is allowed; the grid and bottom wall are
		/// carried over unchanged.
		/// </summary>
		public virtual VCGridWithDepth setLeftWall(VCGridWall leftWallOrNull)
		{
			VCGridWithDepth vcgridWithDepth = new VCGridWithDepth(this.grid, leftWallOrNull, this.bottomWall);
			return vcgridWithDepth;
		}
		
		public virtual VCGridWithDepth setBottomWall(VCGridWall bottomWallOrNull)
		{
			VCGridWithDepth vcgridWithDepth = new VCGridWithDepth(this.grid, this.leftWall, bottomWallOrNull);
			return vcgridWithDepth;
		}
		
		public override bool Equals(Object obj)
		{
			return obj is VCGridWithDepth && eq((VCGridWithDepth)obj);
		}
		
		public virtual bool eq(VCGridWithDepth obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// The same reference returns true at once, without walking the nested grids and
				// walls.
				if ((Object)this == (Object)obj)
				{
					result = true;
				}
				else
				{
					result = eqGrid(this, obj)&&eqLeftWall(this, obj)&&eqBottomWall(this, obj);
				}
			}
			return result;
		}
		
		private static bool eqGrid(VCGridWithDepth o1, VCGridWithDepth o2)
		{
			VCGrid vcGrid1 = o1.getGrid();
			VCGrid vcGrid2 = o2.getGrid();
			return vcGrid1==null?(vcGrid2==null):(vcGrid2!=null&&vcGrid1.eq(vcGrid2));
		}
		
		private static bool eqLeftWall(VCGridWithDepth o1, VCGridWithDepth o2)
		{
			VCGridWall vcgridWall1 = o1.tryGetLeftWall();
			VCGridWall vcgridWall2 = o2.tryGetLeftWall();
			// Two instances that both lack a left wall count as equal here, while one null and one
			// present do not.
			return vcgridWall1==null?(vcgridWall2==null):(vcgridWall2!=null&&vcgridWall1.eq(vcgridWall2));
		}
		
		private static bool eqBottomWall(VCGridWithDepth o1, VCGridWithDepth o2)
		{
			VCGridWall vcgridWall1 = o1.tryGetBottomWall();
			VCGridWall vcgridWall2 = o2.tryGetBottomWall();
			return vcgridWall1==null?(vcgridWall2==null):(vcgridWall2!=null&&vcgridWall1.eq(vcgridWall2));
		}
		
		public override String ToString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("grid=");
			stringBuffer.append(getGrid());
			stringBuffer.append(", ");
			stringBuffer.append("leftWall=");
			stringBuffer.append(tryGetLeftWall());
			stringBuffer.append(", ");
			stringBuffer.append("bottomWall=");
			stringBuffer.append(tryGetBottomWall());
			stringBuffer.append("}");
			String s = stringBuffer.ToString();
			return s;
		}
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int result = VCGridWithDepth.TYPE_HASH;
				// The grid is hashed directly because create and setGrid keep it non-null. An
				// absent wall falls back to its constant alone, so an absent wall and a present
				// one can hash the same, and eq still decides equality.
				result = result^(this.grid.GetHashCode()+-606017386);
				result = result^(this.leftWall != null?(this.leftWall.GetHashCode()+219119553):219119553);
				result = result^(this.bottomWall != null?(this.bottomWall.GetHashCode()+518042597):518042597);
				// As in the other types, a computed 0 is swapped for TYPE_HASH so the cache test
				// at the top keeps working.
				this.hash = result != 0?result:VCGridWithDepth.TYPE_HASH;
			}
			return this.hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
