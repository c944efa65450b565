/*
 * Holds an immutable triple of an identifier string, an item index and a grouping-details flag;
 * SelEntityKind uses it as the payload of its stack variant. create and setIdent refuse a null
 * ident. The index has no range check, so any int, including a negative one, is accepted. Each set
 * method returns a new instance with one field changed. Equality compares all three fields, and
 * the hash is worked out once and then cached in hash__.
 */
namespace elmevio.ui.appLogic.ufscomp.types
{
	using java.lang;
	using schema.runtime.err;
	using schema.runtime.datatypes;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SelEntityStackKind : ImmObject
	{
		/// <summary>
		/// Seeds the hash, and is also stored instead of a computed hash of 0.
		/// </summary>
		private const int TYPE_HASH = 88740351;

		/// <summary>
		/// Cached hash, where 0 means not yet computed; the constructor resets it for every new
		/// instance.
		/// </summary>
		private int hash__;

		private readonly string ident__;

		private readonly int itemIx__;

		private readonly bool isGroupingDetails__;

		private SelEntityStackKind(string ident, int itemIx, bool isGroupingDetails) : base()
		{
			this.hash__ = 0;
			this.ident__ = ident;
			this.itemIx__ = itemIx;
			this.isGroupingDetails__ = isGroupingDetails;
		}

		/// <summary>
		/// Only ident is checked; itemIx and isGroupingDetails are taken as given.
		/// </summary>
		public static SelEntityStackKind create(string ident, int itemIx, bool isGroupingDetails)
		{
			SchemaException.ensure(ident != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new SelEntityStackKind(ident, itemIx, isGroupingDetails);
		}

		public virtual string getIdent()
		{
			return ident__;
		}

		public virtual int getItemIx()
		{
			return itemIx__;
		}

		public virtual bool getIsGroupingDetails()
		{
			return isGroupingDetails__;
		}

		public virtual SelEntityStackKind setIdent(string ident)
		{
			SchemaException.ensure(ident != null);
			return new SelEntityStackKind(ident, itemIx__, isGroupingDetails__);
		}

		/// <summary>
		/// The new index is stored without bounds checking, and the ident and flag are carried
		/// over.
		/// </summary>
		public virtual SelEntityStackKind setItemIx(int itemIx)
		{
			SchemaException.ensure(true);
			return new SelEntityStackKind(ident__, itemIx, isGroupingDetails__);
		}

		public virtual SelEntityStackKind setIsGroupingDetails(bool isGroupingDetails)
		{
			SchemaException.ensure(true);
			return new SelEntityStackKind(ident__, itemIx__, isGroupingDetails);
		}

		public override bool Equals(object obj__)
		{
			return obj__ is SelEntityStackKind && eq((SelEntityStackKind)obj__);
		}

		public virtual bool eq(SelEntityStackKind obj__)
		{
			// Returns false for null, and true at once for the same reference; otherwise all three
			// fields must match.
			return obj__ != null && (this == obj__ || (eqIdent(this, obj__) && eqItemIx(this, obj__) && eqIsGroupingDetails(this, obj__)));
		}

		private static bool eqIdent(SelEntityStackKind o1__, SelEntityStackKind o2__)
		{
			string v1__ = o1__.getIdent();
			string v2__ = o2__.getIdent();
			// The identifier is compared by content with StringImpl.equals, not by reference.
			return v1__ == null ? v2__ == null : (v2__ != null && com.ms.vjsharp.lang.StringImpl.equals(v1__, v2__));
		}

		private static bool eqItemIx(SelEntityStackKind o1__, SelEntityStackKind o2__)
		{
			int v1__ = o1__.getItemIx();
			int v2__ = o2__.getItemIx();
			return v1__ == v2__;
		}

		private static bool eqIsGroupingDetails(SelEntityStackKind o1__, SelEntityStackKind o2__)
		{
			bool v1__ = o1__.getIsGroupingDetails();
			bool v2__ = o2__.getIsGroupingDetails();
			return v1__ == v2__;
		}

		/// <summary>
		/// For example, ident "a", itemIx 3 and false give "{ident=a, itemIx=3,
		/// isGroupingDetails=false}".
		/// </summary>
		public override string ToString()
		{
			StringBuffer sb__ = new StringBuffer();
			sb__.append("{");
			sb__.append("ident=");
			sb__.append(getIdent());
			sb__.append(", ");
			sb__.append("itemIx=");
			sb__.append(getItemIx());
			sb__.append(", ");
			sb__.append("isGroupingDetails=");
			sb__.append(getIsGroupingDetails());
			sb__.append("}");
			return sb__.ToString();
		}

		public override int GetHashCode()
		{
			// Built lazily from TYPE_HASH by XORing in each field's contribution, then cached.
			int hash__ = this.hash__;
			if (hash__ == 0)
			{
				hash__ = TYPE_HASH;
				hash__ ^= (ident__ != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ident__) : 0) + -1605243232;
				// A large itemIx makes this sum wrap past the int range, unless the build turns on
				// checked arithmetic.
				hash__ ^= (itemIx__ + 1791841522) + 0;
				// The flag adds one of two fixed constants, so true and false hash differently.
				hash__ ^= (isGroupingDetails__ ? 988744165 : -988744166) + 0;
				// Zero is replaced by TYPE_HASH so the cache check above stays meaningful.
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
