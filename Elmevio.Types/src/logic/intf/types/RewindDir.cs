/*
 * Three-way enumeration of directions, up, middle and down, stored as variant 0, 1 and 2. Only the
 * three shared constants call the private constructor, and createUp, createMiddle and createDown
 * hand those constants out, so the factories never allocate. The hash is not cached; it is
 * recomputed on each call from variant alone.
 */
using java.lang;
using elmevio.reportschema.document;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.datatypes;
using elmevio.logic.intf;
using java.util;
using System.Runtime.CompilerServices;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace elmevio.logic.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RewindDir : ImmObject
	{
		private const int TYPE_HASH = - 902741582;

		private readonly int variant;
        /// <summary>
        /// The static constants are initialised before any static member of the class is first
        /// used, so the factories never return null.
        /// </summary>
        private static readonly RewindDir CONST_UP = new RewindDir(0);
        private static readonly RewindDir CONST_MIDDLE = new RewindDir(1);
        private static readonly RewindDir CONST_DOWN = new RewindDir(2);
		private RewindDir(int variant)
		{
			this.variant = variant;
		}

		/// <summary>Create an instance of Up.</summary>
		public static RewindDir createUp()
		{
			RewindDir res = CONST_UP;
			return res;
		}

		/// <summary>Create an instance of Middle.</summary>
		public static RewindDir createMiddle()
		{
			RewindDir res = CONST_MIDDLE;
			return res;
		}

		/// <summary>Create an instance of Down.</summary>
		public static RewindDir createDown()
		{
			RewindDir res = CONST_DOWN;
			return res;
		}

		public virtual void match()
		{
			if (isUp())
			{
			}
			else if (isMiddle())
			{
			}
			else if (isDown())
			{
			}
			else
			{
				// Reachable only for a variant outside 0..2, which the factories never produce.
				throw Err.errM(this);
			}
		}

		public virtual System.Boolean isUp()
		{
			System.Boolean res = variant == 0;
			return res;
		}

		public virtual System.Boolean isMiddle()
		{
			System.Boolean res = variant == 1;
			return res;
		}

		public virtual System.Boolean isDown()
		{
			System.Boolean res = variant == 2;
			return res;
		}

		public override System.String ToString()
		{
			System.String res;
			if (isUp())
			{
				res = "up";
			}
			else if (isMiddle())
			{
				res = "middle";
			}
			else if (isDown())
			{
				res = "down";
			}
			else
			{
				throw SchemaException.err();
			}
			return res;
		}

		public virtual System.Boolean eq(RewindDir obj)
		{
			System.Boolean res;
			// Only the variant is compared, so two distinct objects of the same direction are
			// equal.
			if (((System.Object) obj) == null)
				res = false;
			else
				res = variant == obj.variant;
			return res;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			System.Boolean res = (obj is RewindDir) && eq((RewindDir) obj);
			return res;
		}

		/// <summary>Implementation of <code>hashCode</code> for immutables.  The hash
		/// value is computed on the fly, but not cached.
		/// </summary>
		public override int GetHashCode()
		{
			// Addition binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
			// Before the XOR, up gives 1601, middle 1*(-78)+1601 = 1523 and down 2*(-77)+1601 =
			// 1447.
			int res = variant * (variant - 79) + 1601 ^ TYPE_HASH;
			return res;
		}

		/// <summary>Shallow copying.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
