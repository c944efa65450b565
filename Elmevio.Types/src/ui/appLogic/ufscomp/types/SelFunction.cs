/*
 * Pairs a FunctionRef with a SelFunctionAttr that says what the function applies to. Both parts
 * are required: create and both setters refuse null, and each setter returns a new pair with one
 * part replaced. Equality compares the two parts with their own eq methods, and the hash is worked
 * out once and then cached per instance.
 */
namespace elmevio.ui.appLogic.ufscomp.types
{
	using java.lang;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using elmevio.odl.intf.types.erschema;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SelFunction : ImmObject
	{
		private const int TYPE_HASH = -1977073102;

		/// <summary>
		/// Cached hash, where 0 means not computed; each constructor call resets it.
		/// </summary>
		private int hash__;

		private readonly FunctionRef name__;

		private readonly SelFunctionAttr attr__;

		private SelFunction(FunctionRef name, SelFunctionAttr attr) : base()
		{
			this.hash__ = 0;
			this.name__ = name;
			this.attr__ = attr;
		}

		/// <summary>
		/// Both parts must be non-null; a SelFunctionAttr with no target is given as createNone(),
		/// not as null.
		/// </summary>
		public static SelFunction create(FunctionRef name, SelFunctionAttr attr)
		{
			SchemaException.ensure(name != null);
			SchemaException.ensure(attr != null);
			return new SelFunction(name, attr);
		}

		public virtual FunctionRef getName()
		{
			return name__;
		}

		public virtual SelFunctionAttr getAttr()
		{
			return attr__;
		}

		public virtual SelFunction setName(FunctionRef name)
		{
			SchemaException.ensure(name != null);
			return new SelFunction(name, attr__);
		}

		public virtual SelFunction setAttr(SelFunctionAttr attr)
		{
			SchemaException.ensure(attr != null);
			return new SelFunction(name__, attr);
		}

		public override bool Equals(object obj__)
		{
			return obj__ is SelFunction && eq((SelFunction)obj__);
		}

		public virtual bool eq(SelFunction obj__)
		{
			// Returns false for null, and true for the same reference; otherwise the name is
			// compared first and the attr only if the names match.
			return obj__ != null && (this == obj__ || (eqName(this, obj__) && eqAttr(this, obj__)));
		}

		private static bool eqName(SelFunction o1__, SelFunction o2__)
		{
			FunctionRef v1__ = o1__.getName();
			FunctionRef v2__ = o2__.getName();
			// This tolerates nulls on both sides, even though create and the setters never store
			// null.
			return v1__ == null ? v2__ == null : (v2__ != null && v1__.eq(v2__));
		}

		private static bool eqAttr(SelFunction o1__, SelFunction o2__)
		{
			SelFunctionAttr v1__ = o1__.getAttr();
			SelFunctionAttr v2__ = o2__.getAttr();
			return v1__ == null ? v2__ == null : (v2__ != null && v1__.eq(v2__));
		}

		public override string ToString()
		{
			StringBuffer sb__ = new StringBuffer();
			sb__.append("{");
			sb__.append("name=");
			sb__.append(getName());
			sb__.append(", ");
			sb__.append("attr=");
			sb__.append(getAttr());
			sb__.append("}");
			return sb__.ToString();
		}

		/// <summary>
		/// Starts from TYPE_HASH and XORs in each part's hash plus its own constant, then caches
		/// the result.
		/// </summary>
		public override int GetHashCode()
		{
			int hash__ = this.hash__;
			if (hash__ == 0)
			{
				hash__ = TYPE_HASH;
				hash__ ^= (name__ != null ? name__.GetHashCode() : 0) + -605825061;
				hash__ ^= (attr__ != null ? attr__.GetHashCode() : 0) + -606193855;
				// A zero result is stored as TYPE_HASH so it is not worked out again on later
				// calls.
				this.hash__ = hash__ != 0 ? hash__ : TYPE_HASH;
			}
			return this.hash__;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The copy comes from base.MemberwiseClone after the ObjectImpl.clone call.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
