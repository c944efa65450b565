/*
 * Tagged union with two variants. none (variant 0) is always the single shared CONST_NONE
 * instance. moveFromTree (variant 1) carries a non-null ReposedReportPath in value. Callers test
 * the case with isNone or isMoveFromTree and then read the payload through asMoveFromTree, which
 * fails for the other variant. Equality compares variant and payload, and the hash is built from
 * both and cached.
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
	public class RRepNodeCmd : ImmObject
	{
		private const int TYPE_HASH = - 1014299027;
		private int hash;

		/// <summary>
		/// 0 means none and 1 means moveFromTree. The shown factories produce no other value.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;

		private RRepNodeCmd(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}

		private RRepNodeCmd(int variant, System.Object value)
		{
			hash = 0;
			// A payload variant must carry a value, so createMoveFromTree(null) fails here.
			SchemaException.ensure(!(value == null));
			this.variant = variant;
			this.value = value;
		}

		public static RRepNodeCmd createNone()
		{
			RRepNodeCmd res = CONST_NONE;
			return res;
		}
        
		public static RRepNodeCmd createMoveFromTree(ReposedReportPath value)
		{
			RRepNodeCmd res = new RRepNodeCmd(1, value);
			return res;
		}

		public virtual System.Boolean isNone()
		{
			System.Boolean res = variant == 0;
			return res;
		}

		public virtual System.Boolean isMoveFromTree()
		{
			System.Boolean res = variant == 1;
			return res;
		}

		public virtual ReposedReportPath asMoveFromTree()
		{
			// Calling this on none fails this check instead of returning null.
			SchemaException.ensure(isMoveFromTree());
			ReposedReportPath res = (ReposedReportPath) value;
			return res;
		}

		public virtual void match()
		{
			if (isNone())
			{
			}
			else if (isMoveFromTree())
			{
			}
			else
			{
				// Reached only when variant is neither 0 nor 1. The two recognised branches take
				// no action.
				throw Err.errM(this);
			}
		}

		public virtual void matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isMoveFromTree())
			{
				asMoveFromTree();
			}
			else
			{
				throw Err.errM(this);
			}
		}

		public override System.String ToString()
		{
			System.String res;
			if (isNone())
			{
				res = "none";
			}
			else if (isMoveFromTree())
			{
				res = "moveFromTree(" + asMoveFromTree() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return res;
		}

		public virtual System.Boolean eq(RRepNodeCmd obj)
		{
			System.Boolean res;
			if (((object) obj) == null)
				res = false;
			else if (((object) this) == ((object) obj))
				res = true;
			else
				res = this.variant == obj.variant && (this.value == null?obj.value == null:(obj.value != null && this.value.Equals(obj.value)));
			return res;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			System.Boolean res = (obj is RRepNodeCmd) && eq((RRepNodeCmd) obj);
			return res;
		}

		/// <summary>Implementation of <code>hashCode</code> for immutables.  The hash
		/// value is computed once and then cached for
		/// future use.  The hash caching works as long as all immutables are
		/// constructed via the <code>create*</code> methods.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Example: none gives 0*(0-79)+1601 = 1601 and, having no payload, is XORed with
				// TYPE_HASH. moveFromTree gives 1*(1-79)+1601 = 1523, which is then XORed with the
				// path's hash.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					System.Object v = value;
					// String payloads are hashed through StringImpl.hashCode. Any other payload
					// uses its own GetHashCode.
					h ^= (v is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string) v):v.GetHashCode();
				}
				else
					h ^= TYPE_HASH;
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// Shared none instance. createNone returns it, so no further none instance is allocated.
		/// </summary>
		private static readonly RRepNodeCmd CONST_NONE = new RRepNodeCmd(0);
	}
}
