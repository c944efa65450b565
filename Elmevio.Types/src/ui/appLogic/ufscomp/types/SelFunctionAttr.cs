/*
 * Holds a three-way tagged value: variant 0 is a field carrying an AttrRef, 1 is a table carrying
 * AttrRefs, and 2 is "none" with no payload. variant__ decides which accessor may be used; asField
 * and asTable check the tag before casting value__. Instances only come from the factories, and
 * every "none" is the same shared instance. Equality needs the same variant and equal payloads,
 * and the hash is cached lazily as in SelEntityKind.
 */
namespace elmevio.ui.appLogic.ufscomp.types
{
	using java.lang;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using elmevio.odl.intf.types.erschema;
	using ocean.common;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SelFunctionAttr : ImmObject
	{
		private const int TYPE_HASH = -619239613;

		private int hash__;

		/// <summary>
		/// createNone returns this one instance every time, so "none" values compare equal by
		/// reference.
		/// </summary>
		private static readonly SelFunctionAttr CONST_NONE = new SelFunctionAttr(2);

		private readonly int variant__;

		private readonly object value__;

		private SelFunctionAttr(int variant) : base()
		{
			this.hash__ = 0;
			this.variant__ = variant;
			this.value__ = null;
		}

		/// <summary>
		/// Refuses a null payload, so createField(null) and createTable(null) fail here.
		/// </summary>
		private SelFunctionAttr(int variant, object value) : base()
		{
			this.hash__ = 0;
			SchemaException.ensure(value != null);
			this.variant__ = variant;
			this.value__ = value;
		}

		public static SelFunctionAttr createField(AttrRef value)
		{
			return new SelFunctionAttr(0, value);
		}

		public static SelFunctionAttr createTable(AttrRefs value)
		{
			return new SelFunctionAttr(1, value);
		}

		public static SelFunctionAttr createNone()
		{
			return CONST_NONE;
		}

		public virtual bool isField()
		{
			return variant__ == 0;
		}

		/// <summary>
		/// Calling this on a table or none value fails the tag check before any cast is tried.
		/// </summary>
		public virtual AttrRef asField()
		{
			SchemaException.ensure(isField());
			AttrRef res__ = (AttrRef)value__;
			return res__;
		}

		public virtual bool isTable()
		{
			return variant__ == 1;
		}

		public virtual AttrRefs asTable()
		{
			SchemaException.ensure(isTable());
			AttrRefs res__ = (AttrRefs)value__;
			return res__;
		}

		public virtual bool isNone()
		{
			return variant__ == 2;
		}

		/// <summary>
		/// Only a variant outside 0 to 2 reaches the throw, and the factories here use only 0, 1
		/// and 2.
		/// </summary>
		public virtual void match()
		{
			if (isField())
			{
			}
			else
			{
				if (isTable())
				{
				}
				else
				{
					if (isNone())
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
		/// Like match, but it also runs the matching accessor's check and cast, and the value is
		/// discarded.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (isField())
			{
				asField();
			}
			else
			{
				if (isTable())
				{
					asTable();
				}
				else
				{
					if (isNone())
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
		/// For example, a none value gives "none", and a field value gives "field(" plus the
		/// AttrRef's text plus ")".
		/// </summary>
		public override string ToString()
		{
			string res__;
			if (isField())
			{
				res__ = "field(" + asField() + ")";
			}
			else
			{
				if (isTable())
				{
					res__ = "table(" + asTable() + ")";
				}
				else
				{
					if (isNone())
					{
						res__ = "none";
					}
					else
					{
						throw SchemaException.err();
					}
				}
			}
			return res__;
		}

		public virtual bool eq(SelFunctionAttr obj__)
		{
			// Two "none" values have null payloads, so they match on variant alone.
			return obj__ != null && (this == obj__ || (variant__ == obj__.variant__ && (value__ != null ? obj__.value__ != null && value__.Equals(obj__.value__) : obj__.value__ == null)));
		}

		public override bool Equals(object obj__)
		{
			return obj__ is SelFunctionAttr && eq((SelFunctionAttr)obj__);
		}

		public override int GetHashCode()
		{
			int hash__ = this.hash__;
			if (hash__ == 0)
			{
				// A none value hashes as 2*(-77)+1601 = 1447 XOR TYPE_HASH; field and table start
				// from 1601 and 1523 and XOR in the payload hash.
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
				// A zero result is stored as TYPE_HASH, keeping 0 as the "not computed" marker.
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
