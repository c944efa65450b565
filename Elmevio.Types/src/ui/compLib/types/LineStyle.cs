/*
 * Four-valued enumeration of line styles, solid, dotted, dashed and dotdash, held as variants 0 to
 * 3. The constructor is private and each create method returns one of four shared static
 * instances, so outside code gets only these tags. Because an instance carries only its tag,
 * equality compares tags alone. The hash is computed directly on each call, with no cache.
 */
using System;

using com.ms.vjsharp.lang;
using elmevio.ui.compLib.types;
using schema.runtime.datatypes;
using ocean.common;
using Err = ocean.common.Err;
using SchemaException = schema.runtime.err.SchemaException;
namespace elmevio.ui.compLib.types
{
    public class LineStyle : ImmObject
	{
		
		private const int TYPE_HASH = 196834813;

        /// <summary>
        /// Shared instances handed out by the factories. eq compares variant rather than
        /// references, so clones still equal them.
        /// </summary>
        private static readonly LineStyle CONST_SOLID = new LineStyle(0);
		
		private static readonly LineStyle CONST_DOTTED = new LineStyle(1);
		
		private static readonly LineStyle CONST_DASHED = new LineStyle(2);
		
		private static readonly LineStyle CONST_DOTDASH = new LineStyle(3);

        private readonly int variant;
		
		private LineStyle(int variant)
		{
			this.variant = variant;
		}
		
		public static LineStyle createSolid()
		{
			return CONST_SOLID;
		}
		
		public static LineStyle createDotted()
		{
			return CONST_DOTTED;
		}
		
		public static LineStyle createDashed()
		{
			return CONST_DASHED;
		}
		
		public static LineStyle createDotdash()
		{
			return CONST_DOTDASH;
		}
		
		/// <summary>
		/// Tags 0 to 3 each have a branch, so the throw is reached only for some other variant
		/// value.
		/// </summary>
		public virtual void match()
		{
			if (isSolid())
			{
			}
			else if (isDotted())
			{
			}
			else if (isDashed())
			{
			}
			else if (isDotdash())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}

        public virtual bool isSolid()
		{
			return variant == 0;
		}
		
		public virtual bool isDotted()
		{
			return variant == 1;
		}
		
		public virtual bool isDashed()
		{
			return variant == 2;
		}
		
		public virtual bool isDotdash()
		{
			return variant == 3;
		}
		
		public override System.String ToString()
		{
            System.String e;
			if (isSolid())
			{
				e = "solid";
			}
			else if (isDotted())
			{
				e = "dotted";
			}
			else if (isDashed())
			{
				e = "dashed";
			}
			else if (isDotdash())
			{
				e = "dotdash";
			}
			else
			{
				throw SchemaException.err();
			}
			return e;
		}
		
		/// <summary>
		/// The tag alone decides, so no reference shortcut is needed; null gives false.
		/// </summary>
		public virtual bool eq(LineStyle obj)
		{
			if (obj == null)
			{
				return false;
			}
			return variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is LineStyle) && eq((LineStyle) obj);
		}
		
		/// <summary>
		/// Computes (variant*(variant-79)+1601) XOR TYPE_HASH: solid 1601, dotted 1523, dashed
		/// 2*(-77)+1601 = 1447 and dotdash 3*(-76)+1601 = 1373, each XORed with the same constant.
		/// Distinct bases therefore keep the four hashes distinct.
		/// </summary>
		public override int GetHashCode()
		{
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}

	}

}
