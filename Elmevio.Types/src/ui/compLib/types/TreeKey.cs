/*
 * Names one of four keys (ctrlS, escape, delete, F3) as an immutable value holding a variant
 * number from 0 to 3. Each create method hands back a shared instance. Equality, hashing and the
 * text form all go by the variant number alone.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeKey : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 600980929;
		/// <summary>
		/// The numbers 0 to 3 given here are what the is methods test, so changing one means
		/// changing its test as well.
		/// </summary>
		private static readonly TreeKey CONST_CTRLS = new TreeKey(0);
		private static readonly TreeKey CONST_ESCAPE = new TreeKey(1);
		private static readonly TreeKey CONST_DELETE = new TreeKey(2);
		private static readonly TreeKey CONST_F3 = new TreeKey(3);
		private System.Int32 variant;
		private TreeKey(System.Int32 variant)
		{
			this.variant = variant;
		}
		public static TreeKey createCtrlS()
		{
			return TreeKey.CONST_CTRLS;
		}
		public static TreeKey createEscape()
		{
			return TreeKey.CONST_ESCAPE;
		}
		public static TreeKey createDelete()
		{
			return TreeKey.CONST_DELETE;
		}
		public static TreeKey createF3()
		{
			return TreeKey.CONST_F3;
		}
		/// <summary>
		/// Accepts each known variant and throws Err.errM for anything else.
		/// </summary>
		public virtual void match()
		{
			if (isCtrlS())
			{

			}
			else if (isEscape())
			{

			}
			else if (isDelete())
			{

			}
			else if (isF3())
			{

			}
			else
			{
				throw ocean.common.Err.errM(this);
			}

		}

		public virtual bool isCtrlS()
		{
			return (this.variant == 0);
		}
		public virtual bool isEscape()
		{
			return (this.variant == 1);
		}
		public virtual bool isDelete()
		{
			return (this.variant == 2);
		}
		public virtual bool isF3()
		{
			return (this.variant == 3);
		}
		/// <summary>
		/// Returns the key's name as it appears in the create method names, for example "ctrlS" or
		/// "F3"; any other variant throws SchemaException.err.
		/// </summary>
		public override System.String ToString()
		{
			if (isCtrlS())
			{
				return "ctrlS";
			}
			else if (isEscape())
			{
				return "escape";
			}
			else if (isDelete())
			{
				return "delete";
			}
			else if (isF3())
			{
				return "F3";
			}
			else
			{
				throw SchemaException.err();
			}
		}
		public virtual bool eq(TreeKey obj)
		{
			return ((obj != null) && (this.variant == obj.variant));
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is TreeKey) && this.eq((TreeKey)(TreeKey)obj);
		}
		/// <summary>
		/// Computes (variant*(variant-79)+1601) XOR TYPE_HASH: ctrlS gives 1601, escape 1523,
		/// delete 1447 and F3 1373 before the XOR, so the four keys hash differently.
		/// </summary>
		public override int GetHashCode()
		{
			return this.variant * (this.variant - 79) + 1601 ^ TreeKey.TYPE_HASH;
		}

/// <summary>
/// Runs ObjectImpl.clone and returns a shallow copy with the same variant.
/// </summary>
[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227076)]		public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
	}
}
