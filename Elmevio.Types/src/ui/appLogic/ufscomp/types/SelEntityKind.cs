/*
 * Holds a three-way tagged value: variant 0 is a stack kind carrying a SelEntityStackKind, 1 is a
 * parameter carrying a string, and 2 is "other" with no payload. variant__ decides which accessor
 * may be used; asStack and asParam check the tag before casting value__. The factories are the
 * only way to build instances, and all "other" values share one instance. Equality requires the
 * same variant and equal payloads, and the hash is cached lazily.
 */
namespace elmevio.ui.appLogic.ufscomp.types
{
	using java.lang;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SelEntityKind : ImmObject
	{
		private const int TYPE_HASH = 1282771441;

		private int hash__;

		/// <summary>
		/// createOther always returns this instance, so comparing two "other" kinds hits eq's
		/// reference shortcut.
		/// </summary>
		private static readonly SelEntityKind CONST_OTHER = new SelEntityKind(2);

		private readonly int variant__;

		private readonly object value__;

		private SelEntityKind(int variant) : base()
		{
			this.hash__ = 0;
			this.variant__ = variant;
			this.value__ = null;
		}

		/// <summary>
		/// Payload variants refuse null, so createStack(null) and createParam(null) fail here.
		/// </summary>
		private SelEntityKind(int variant, object value) : base()
		{
			this.hash__ = 0;
			SchemaException.ensure(value != null);
			this.variant__ = variant;
			this.value__ = value;
		}

		public static SelEntityKind createStack(SelEntityStackKind value)
		{
			return new SelEntityKind(0, value);
		}

		public static SelEntityKind createParam(string value)
		{
			return new SelEntityKind(1, value);
		}

		public static SelEntityKind createOther()
		{
			return CONST_OTHER;
		}

		/// <summary>
		/// Builds the stack payload and wraps it in one step; SelEntityStackKind.create still
		/// refuses a null ident.
		/// </summary>
		public static SelEntityKind mkStack(string ident, int itemIx, bool isGroupingDetails)
		{
			return createStack(SelEntityStackKind.create(ident, itemIx, isGroupingDetails));
		}

		public virtual bool isStack()
		{
			return variant__ == 0;
		}

		public virtual SelEntityStackKind asStack()
		{
			SchemaException.ensure(isStack());
			SelEntityStackKind res__ = (SelEntityStackKind)value__;
			return res__;
		}

		public virtual bool isParam()
		{
			return variant__ == 1;
		}

		public virtual string asParam()
		{
			SchemaException.ensure(isParam());
			string res__ = (string)value__;
			return res__;
		}

		public virtual bool isOther()
		{
			return variant__ == 2;
		}

		/// <summary>
		/// Tests the variants in order. The Err.errM throw is only reached for a variant outside 0
		/// to 2, and the factories here only use 0, 1 and 2.
		/// </summary>
		public virtual void match()
		{
			if (isStack())
			{
			}
			else
			{
				if (isParam())
				{
				}
				else
				{
					if (isOther())
					{
					}
					else
					{
						throw Err.errM(this);
					}
				}
			}
		}

		/// <summary>
		/// Unlike match, this also calls the variant's accessor, so its tag check and cast run; the
		/// unpacked value is discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isStack())
			{
				asStack();
			}
			else
			{
				if (isParam())
				{
					asParam();
				}
				else
				{
					if (isOther())
					{
					}
					else
					{
						throw Err.errM(this);
					}
				}
			}
		}

		public override string ToString()
		{
			string res__;
			if (isStack())
			{
				res__ = "stack(" + asStack() + ")";
			}
			else
			{
				if (isParam())
				{
					res__ = "param(" + asParam() + ")";
				}
				else
				{
					if (isOther())
					{
						res__ = "other";
					}
					else
					{
						// Reached only when the variant is not 0, 1 or 2.
						throw SchemaException.err();
					}
				}
			}
			return res__;
		}

		public virtual bool eq(SelEntityKind obj__)
		{
			// "Other" instances have a null payload on both sides, so they match on variant alone.
			return obj__ != null && (this == obj__ || (variant__ == obj__.variant__ && (value__ != null ? obj__.value__ != null && value__.Equals(obj__.value__) : obj__.value__ == null)));
		}

		public override bool Equals(object obj__)
		{
			return obj__ is SelEntityKind && eq((SelEntityKind)obj__);
		}

		public override int GetHashCode()
		{
			int hash__ = this.hash__;
			if (hash__ == 0)
			{
				// Gives each variant its own base value: 0 gives 1601, 1 gives 1*(-78)+1601 =
				// 1523, and 2 gives 2*(-77)+1601 = 1447. The payload's hash is then XORed in,
				// using StringImpl.hashCode for strings. With no payload, TYPE_HASH is XORed in
				// instead.
				hash__ = variant__ * (variant__ - 79) + 1601;
				if (value__ != null)
				{
					object val__ = value__;
					hash__ ^= !(val__ is string) ? val__.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)val__);
				}
				else
				{
					hash__ ^= TYPE_HASH;
				}
				// A zero result is stored as TYPE_HASH, so the cache marker 0 is never kept as a
				// real value.
				this.hash__ = hash__ != 0 ? hash__ : TYPE_HASH;
			}
			return this.hash__;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
