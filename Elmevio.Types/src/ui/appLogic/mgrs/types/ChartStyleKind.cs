/*
 * Represents a closed choice among four chart style kinds, held as an integer variant from 0 to 3:
 * default, classic, turquoise and forPrinting. The constructor is private and the create methods
 * hand out four static instances, so no other variant is built here. The is methods test the
 * variant, ToString maps it to a fixed name, and match walks the same four tests; both throw for
 * any other value. Equality compares only the variant.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;
	
	public class ChartStyleKind : ImmObject
	{
		
		private ChartStyleKind(int variant)
		{
			this.variant = variant;
		}
		
		public static ChartStyleKind createDefault()
		{
			ChartStyleKind ret = ChartStyleKind.CONST_DEFAULT;
			return ret;
		}
		public static ChartStyleKind createClassic()
		{
			ChartStyleKind ret = ChartStyleKind.CONST_CLASSIC;
			return ret;
		}
		public static ChartStyleKind createTurquoise()
		{
			ChartStyleKind ret = ChartStyleKind.CONST_TURQUOISE;
			return ret;
		}
		public static ChartStyleKind createForPrinting()
		{
			ChartStyleKind ret = ChartStyleKind.CONST_FORPRINTING;
			return ret;
		}
		
		/// <summary>
		/// Each branch is empty, so the call only succeeds when the variant is one of the four
		/// known values and otherwise throws the error from ocean.common.Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isDefault())
			{
			}
			else if (isClassic())
			{
			}
			else if (isTurquoise())
			{
			}
			else if (isForPrinting())
			{
			}
			else 
				throw ocean.common.Err.errM(this);
		}
		
		public virtual bool isDefault()
		{
			bool ret = variant == 0;
			return ret;
		}
		public virtual bool isClassic()
		{
			bool ret = variant == 1;
			return ret;
		}
		public virtual bool isTurquoise()
		{
			bool ret = variant == 2;
			return ret;
		}
		public virtual bool isForPrinting()
		{
			bool ret = variant == 3;
			return ret;
		}
		
		public override System.String ToString()
		{
			System.String ret;
			if (isDefault())
				ret = "default";
			else if (isClassic())
				ret = "classic";
			else if (isTurquoise())
				ret = "turquoise";
			else if (isForPrinting())
				ret = "forPrinting";
			else 
				throw SchemaException.err();
			return ret;
		}
		
		public virtual bool eq(ChartStyleKind obj)
		{
			bool ret;
			if (obj == null)
				ret = false;
			else
				ret = variant == obj.variant;
			return ret;
		}
		public  override bool Equals(System.Object obj)
		{
			bool ret = (obj is ChartStyleKind && eq((ChartStyleKind) obj));
			return ret;
		}
		public  override int GetHashCode()
		{
			// Since ^ binds looser than +, this is (variant * (variant - 79) + 1601) XOR
			// TYPE_HASH. Variants 0, 1, 2 and 3 give 1601, 1523, 1447 and 1373 before the XOR, so
			// each kind hashes differently. The value is recomputed on each call, not cached.
			int hash = variant * (variant - 79) + 1601 ^ ChartStyleKind.TYPE_HASH;
			return hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ChartStyleKind copy = (ChartStyleKind) base.MemberwiseClone();
			return copy;
		}
		
		private static readonly int TYPE_HASH = -826434873;
		private static readonly ChartStyleKind CONST_DEFAULT = new ChartStyleKind(0);
		private static readonly ChartStyleKind CONST_CLASSIC = new ChartStyleKind(1);
		private static readonly ChartStyleKind CONST_TURQUOISE = new ChartStyleKind(2);
		private static readonly ChartStyleKind CONST_FORPRINTING = new ChartStyleKind(3);
		private readonly int variant;
	}
}
