/*
 * Describes a tree node's children as one of three cases: none, lazy, or an explicit TreeViewNodes
 * collection. None and lazy are shared singletons with no payload. createChildren builds a new
 * instance that holds its collection in value, and asChildren casts it back while refusing the
 * other cases. Equality compares the variant and the payload, and GetHashCode mixes both into a
 * lazily cached hash.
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
	public class TreeChildren : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 450890717;
		/// <summary>
		/// Cached hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private static readonly TreeChildren CONST_NONE = new TreeChildren(0);
		private static readonly TreeChildren CONST_LAZY = new TreeChildren(1);
		private int variant;
		/// <summary>
		/// Null for none and lazy; for children it holds the TreeViewNodes payload.
		/// </summary>
		private System.Object value;
		private TreeChildren(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Used only for the payload-carrying variant, so it rejects a null value;
		/// createChildren(null) therefore fails here.
		/// </summary>
		private TreeChildren(int variant,System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static TreeChildren createNone()
		{
			return TreeChildren.CONST_NONE;
		}
		public static TreeChildren createLazy()
		{
			return TreeChildren.CONST_LAZY;
		}
		public static TreeChildren createChildren(TreeViewNodes value)
		{
			return new TreeChildren(2,value);
		}
		public virtual bool isNone()
		{
			return (this.variant == 0);
		}
		public virtual bool isLazy()
		{
			return (this.variant == 1);
		}
		public virtual bool isChildren()
		{
			return (this.variant == 2);
		}
		/// <summary>
		/// Fails SchemaException.ensure unless this is the children case, so callers test
		/// isChildren first.
		/// </summary>
		public virtual TreeViewNodes asChildren()
		{
			SchemaException.ensure(this.isChildren());
			return (TreeViewNodes)(TreeViewNodes)this.value;
		}
		public virtual void match()
		{
			if (isNone())
			{

			}
			else if (isLazy())
			{

			}
			else if (isChildren())
			{

			}
			else
			{
				throw ocean.common.Err.errM(this);
			}

		}

		/// <summary>
		/// Works like match, but in the children case it also calls asChildren, which re-checks the
		/// variant and casts the payload.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
			{

			}
			else if (isLazy())
			{

			}
			else if (isChildren())
			{
				asChildren();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}

		}

		public override System.String ToString()
		{
			if (isNone())
			{
				return "none";
			}
			else if (isLazy())
			{
				return "lazy";
			}
			else if (isChildren())
			{
				return "children(" + (asChildren() + ")");
			}
			else
			{
				throw SchemaException.err();
			}
		}
		/// <summary>
		/// The same reference is equal at once. Otherwise the variants must match and the payloads
		/// must be both null or equal by Equals, so two separate children instances with equal
		/// collections are equal.
		/// </summary>
		public virtual bool eq(TreeChildren obj)
		{
			return obj!=null && (((System.Object)this == (System.Object)obj) || ((this.variant == obj.variant && (this.value == null?(obj.value == null):( obj.value != null &&  this.value.Equals(obj.value))))));
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is TreeChildren) && this.eq((TreeChildren)(TreeChildren)obj);
		}
		/// <summary>
		/// Starts from variant*(variant-79)+1601, which is 1601 for none, 1523 for lazy and 1447
		/// for children. A payload's hash is XORed in, using StringImpl.hashCode for strings, while
		/// payload-less cases are XORed with TYPE_HASH. A zero result is stored as TYPE_HASH so
		/// that it stays cached.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					System.Object o = this.value;
					h = h ^ (((o is System.String))?( StringImpl.hashCode((System.String)(System.String)o)):(o.GetHashCode()));
				}
				else
				{
					h ^= TreeChildren.TYPE_HASH;
				}
				this.hash = (h == 0)?( TreeChildren.TYPE_HASH):(h);
			}
			return this.hash;
		}

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227076)]		public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
	}
}
