/*
 * Holds an immutable record that ties an entity reference to a root LinkPath, an optional ufn
 * name, a SelEntityKind and two flags. Instances come from create, which refuses a null entity,
 * rootPath or kind but accepts a null ufn name. Each set method returns a new instance with one
 * field replaced. The setters for entity, rootPath and kind repeat create's null checks, so copies
 * keep the same rules. Equality compares all six fields, and the hash is worked out lazily and
 * cached per instance.
 */
namespace elmevio.ui.appLogic.ufscomp.types
{
	using elmevio.odl.intf.types.query;
	using java.lang;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	using elmevio.odl.intf.types.erschema;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SelEntity : ImmObject
	{
		/// <summary>
		/// Seeds the hash calculation, and is also stored instead of a computed hash of 0.
		/// </summary>
		private const int TYPE_HASH = -617971523;

		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed. It is the only field that is not
		/// readonly, and every constructor call resets it, so a copy made by a setter never carries
		/// a stale hash.
		/// </summary>
		private int hash__;

		private readonly elmevio.odl.intf.types.erschema.EntityRef entity__;

		private readonly LinkPath rootPath__;

		private readonly string ufnName__;

		private readonly SelEntityKind kind__;

		private readonly bool isUserDefTable__;

		private readonly bool isValid__;

		private SelEntity(elmevio.odl.intf.types.erschema.EntityRef entity, LinkPath rootPath, string ufnName, SelEntityKind kind, bool isUserDefTable, bool isValid) : base()
		{
			this.hash__ = 0;
			this.entity__ = entity;
			this.rootPath__ = rootPath;
			this.ufnName__ = ufnName;
			this.kind__ = kind;
			this.isUserDefTable__ = isUserDefTable;
			this.isValid__ = isValid;
		}

		/// <summary>
		/// Only the reference fields are checked for null; ufnNameOrNull may be null, and the two
		/// flag arguments are not constrained.
		/// </summary>
		public static SelEntity create(elmevio.odl.intf.types.erschema.EntityRef entity, LinkPath rootPath, string ufnNameOrNull, SelEntityKind kind, bool isUserDefTable, bool isValid)
		{
			SchemaException.ensure(entity != null);
			SchemaException.ensure(rootPath != null);
			SchemaException.ensure(kind != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new SelEntity(entity, rootPath, ufnNameOrNull, kind, isUserDefTable, isValid);
		}

		public virtual elmevio.odl.intf.types.erschema.EntityRef getEntity()
		{
			return entity__;
		}

		public virtual LinkPath getRootPath()
		{
			return rootPath__;
		}

		public virtual string tryGetUfnName()
		{
			return ufnName__;
		}

		public virtual SelEntityKind getKind()
		{
			return kind__;
		}

		public virtual bool getIsUserDefTable()
		{
			return isUserDefTable__;
		}

		public virtual bool getIsValid()
		{
			return isValid__;
		}

		public virtual SelEntity setEntity(elmevio.odl.intf.types.erschema.EntityRef entity)
		{
			SchemaException.ensure(entity != null);
			return new SelEntity(entity, rootPath__, ufnName__, kind__, isUserDefTable__, isValid__);
		}

		public virtual SelEntity setRootPath(LinkPath rootPath)
		{
			SchemaException.ensure(rootPath != null);
			return new SelEntity(entity__, rootPath, ufnName__, kind__, isUserDefTable__, isValid__);
		}

		/// <summary>
		/// Passing null clears the name; no check is made, matching create.
		/// </summary>
		public virtual SelEntity setUfnName(string ufnNameOrNull)
		{
			return new SelEntity(entity__, rootPath__, ufnNameOrNull, kind__, isUserDefTable__, isValid__);
		}

		public virtual SelEntity setKind(SelEntityKind kind)
		{
			SchemaException.ensure(kind != null);
			return new SelEntity(entity__, rootPath__, ufnName__, kind, isUserDefTable__, isValid__);
		}

		public virtual SelEntity setIsUserDefTable(bool isUserDefTable)
		{
			SchemaException.ensure(true);
			return new SelEntity(entity__, rootPath__, ufnName__, kind__, isUserDefTable, isValid__);
		}

		public virtual SelEntity setIsValid(bool isValid)
		{
			SchemaException.ensure(true);
			return new SelEntity(entity__, rootPath__, ufnName__, kind__, isUserDefTable__, isValid);
		}

		public override bool Equals(object obj__)
		{
			return obj__ is SelEntity && eq((SelEntity)obj__);
		}

		public virtual bool eq(SelEntity obj__)
		{
			// Returns false for null. Identical references match at once; otherwise the fields are
			// compared in order, and the comparison stops at the first difference.
			return obj__ != null && (this == obj__ || (eqEntity(this, obj__) && eqRootPath(this, obj__) && eqUfnName(this, obj__) && eqKind(this, obj__) && eqIsUserDefTable(this, obj__) && eqIsValid(this, obj__)));
		}

		private static bool eqEntity(SelEntity o1__, SelEntity o2__)
		{
			elmevio.odl.intf.types.erschema.EntityRef v1__ = o1__.getEntity();
			elmevio.odl.intf.types.erschema.EntityRef v2__ = o2__.getEntity();
			// This tolerates nulls on both sides, even though create and the setters never let a
			// null entity in.
			return v1__ == null ? v2__ == null : (v2__ != null && v1__.eq(v2__));
		}

		private static bool eqRootPath(SelEntity o1__, SelEntity o2__)
		{
			LinkPath v1__ = o1__.getRootPath();
			LinkPath v2__ = o2__.getRootPath();
			return v1__ == null ? v2__ == null : (v2__ != null && v1__.eq(v2__));
		}

		private static bool eqUfnName(SelEntity o1__, SelEntity o2__)
		{
			string v1__ = o1__.tryGetUfnName();
			string v2__ = o2__.tryGetUfnName();
			// Strings are compared by content with StringImpl.equals; a null name only equals
			// another null name.
			return v1__ == null ? v2__ == null : (v2__ != null && com.ms.vjsharp.lang.StringImpl.equals(v1__, v2__));
		}

		private static bool eqKind(SelEntity o1__, SelEntity o2__)
		{
			SelEntityKind v1__ = o1__.getKind();
			SelEntityKind v2__ = o2__.getKind();
			return v1__ == null ? v2__ == null : (v2__ != null && v1__.eq(v2__));
		}

		private static bool eqIsUserDefTable(SelEntity o1__, SelEntity o2__)
		{
			bool v1__ = o1__.getIsUserDefTable();
			bool v2__ = o2__.getIsUserDefTable();
			return v1__ == v2__;
		}

		private static bool eqIsValid(SelEntity o1__, SelEntity o2__)
		{
			bool v1__ = o1__.getIsValid();
			bool v2__ = o2__.getIsValid();
			return v1__ == v2__;
		}

		public override string ToString()
		{
			StringBuffer sb__ = new StringBuffer();
			sb__.append("{");
			sb__.append("entity=");
			sb__.append(getEntity());
			sb__.append(", ");
			sb__.append("rootPath=");
			sb__.append(getRootPath());
			sb__.append(", ");
			sb__.append("ufnName=");
			sb__.append(tryGetUfnName());
			sb__.append(", ");
			sb__.append("kind=");
			sb__.append(getKind());
			sb__.append(", ");
			sb__.append("isUserDefTable=");
			sb__.append(getIsUserDefTable());
			sb__.append(", ");
			sb__.append("isValid=");
			sb__.append(getIsValid());
			sb__.append("}");
			return sb__.ToString();
		}

		/// <summary>
		/// The local copy lets the cached value be read once. Each field's hash, or 0 when the
		/// field is null, is added to its own constant and XORed in; each flag adds one of two
		/// fixed constants depending on its value.
		/// </summary>
		public override int GetHashCode()
		{
			int hash__ = this.hash__;
			if (hash__ == 0)
			{
				hash__ = TYPE_HASH;
				hash__ ^= (entity__ != null ? entity__.GetHashCode() : 0) + 1672228147;
				hash__ ^= (rootPath__ != null ? rootPath__.GetHashCode() : 0) + -1666364041;
				hash__ ^= (ufnName__ != null ? com.ms.vjsharp.lang.StringImpl.hashCode(ufnName__) : 0) + 1379224792;
				hash__ ^= (kind__ != null ? kind__.GetHashCode() : 0) + -605906716;
				hash__ ^= (isUserDefTable__ ? 1721221966 : -1721221967) + 0;
				hash__ ^= (isValid__ ? -330293854 : 330293853) + 0;
				// A result of exactly 0 is replaced by TYPE_HASH, so 0 keeps meaning "not
				// computed" and the hash is not worked out again on every call.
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
