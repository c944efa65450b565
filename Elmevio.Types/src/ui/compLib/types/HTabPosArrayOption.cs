/*
 * Option-like value that is either none or carries one HTabPosStyle, tagged by an int variant (0
 * none, 1 style) with the payload in an untyped value field. createNone returns one shared
 * instance, while createHTabPosStyle and mkHTabPosStyle build new ones whose payload must be
 * non-null. Callers test isNone or isHTabPosStyle before asHTabPosStyle, which fails on the none
 * variant. ToString, match and matchUnpack throw for any other tag. Equality compares tag and
 * payload, and the hash is computed once and cached.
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
	public class HTabPosArrayOption:ImmObject
	{
		
		/// <summary>
		/// XORed into the hash when the payload is null (the none case), and used in place of a
		/// computed hash of zero.
		/// </summary>
		private const int TYPE_HASH = - 1685654329;
		
        /// <summary>
        /// Lazily filled hash cache, where 0 means not yet computed, which is why it is not
        /// readonly.
        /// </summary>
        private int hash;

        private static readonly HTabPosArrayOption CONST_NONE = new HTabPosArrayOption(0);
		
		private readonly int variant;
		
		private readonly System.Object value;
		
		/// <summary>
		/// Payload-free constructor, used only for CONST_NONE.
		/// </summary>
		private HTabPosArrayOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Rejects null, so a null value occurs only with the none variant, and eq and GetHashCode
		/// can tell the two cases apart by it.
		/// </summary>
		private HTabPosArrayOption(int variant, System.Object value)
		{
			hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static HTabPosArrayOption createNone()
		{
			return CONST_NONE;
		}
		
		public static HTabPosArrayOption createHTabPosStyle(HTabPosStyle value)
		{
			return new HTabPosArrayOption(1, value);
		}
		
		/// <summary>
		/// Builds the HTabPosStyle first, so a null firstParTabPos fails inside
		/// HTabPosStyle.create.
		/// </summary>
		public static HTabPosArrayOption mkHTabPosStyle(HTabPosArray firstParTabPos, bool equalInAllPar)
		{
			return createHTabPosStyle(HTabPosStyle.create(firstParTabPos, equalInAllPar));
		}
		
		public virtual bool isNone()
		{
			return variant == 0;
		}
		
		public virtual bool isHTabPosStyle()
		{
			return variant == 1;
		}
		
		public virtual HTabPosStyle asHTabPosStyle()
		{
			SchemaException.ensure(isHTabPosStyle());
			return (HTabPosStyle)value;
		}
		
		public virtual void match()
		{
			if (isNone())
			{
			}
			else if (isHTabPosStyle())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// For the style tag it runs asHTabPosStyle, so the tag check and cast happen here; an
		/// unknown tag throws via Err.errM.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isHTabPosStyle())
			{
				asHTabPosStyle();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public override System.String ToString()
		{
            System.String e;
			if (isNone())
			{
				e = "none";
			}
			else if (isHTabPosStyle())
			{
				e = "hTabPosStyle(" + asHTabPosStyle() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return e;
		}
		
		public virtual bool eq(HTabPosArrayOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Past the reference shortcut, the tags must match and the payloads must be Equal,
			// with two null payloads (both none) counting as equal.
			if (variant == obj.variant && (value == null?obj.value == null:value.Equals(obj.value)))
			{
				return true;
			}
			return false;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is HTabPosArrayOption) && eq((HTabPosArrayOption) obj);
		}
		
		/// <summary>
		/// none gives 0*(0-79)+1601 = 1601 XOR TYPE_HASH; style gives 1*(1-79)+1601 = 1523 XOR the
		/// payload's hash. A result of zero is replaced by TYPE_HASH so it is not mistaken for an
		/// empty cache.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int ch;
				ch = variant * (variant - 79) + 1601;
				if (value != null)
				{
					ch ^= value is System.String?StringImpl.hashCode((System.String) value):value.GetHashCode();
				}
				else
					ch ^= TYPE_HASH;
				hash = ch != 0?ch:TYPE_HASH;
			}
			return hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
            return base.MemberwiseClone();
		}

	}

}
