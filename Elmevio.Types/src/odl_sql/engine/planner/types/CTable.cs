/*
 * Describes one table entry as an immutable record of a string key, an EntityRef, a CTableSource,
 * a CTableDeps list and an isGroupItem flag. create checks every reference field for null with
 * SchemaException.ensure, and each setter copies the other four fields into a new CTable with one
 * field swapped. eq compares the five fields in a fixed order with per-type equality. GetHashCode
 * folds the same five fields into a hash that is cached after the first call.
 */
namespace elmevio.odl_sql.engine.planner.types {

	using System;

	using schema.runtime.datatypes;

	using schema.runtime.err;

	using com.ms.vjsharp.lang;

	using System.Text;

using elmevio.odl.intf.types.erschema;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CTable : ImmObject
	{
		private const int TYPE_HASH = 1998716235;
		
		private CTable(String key, EntityRef ent, CTableSource source, CTableDeps dependants, bool isGroupItem) : base()
		{
			this.hash = 0;
			this.key = key;
			this.ent = ent;
			this.source = source;
			this.dependants = dependants;
			this.isGroupItem = isGroupItem;
		}

		public static CTable create(String key, EntityRef ent, CTableSource source, CTableDeps dependants, bool isGroupItem)
		{
			SchemaException.ensure(key != null);
			SchemaException.ensure(ent != null);
			SchemaException.ensure(source != null);
			SchemaException.ensure(dependants != null);
			// The bool flag has no condition to test, so this ensure call always passes.
			SchemaException.ensure(true);
			CTable rv = new CTable(key, ent, source, dependants, isGroupItem);
			
			return rv;
		}

		public virtual String getKey()
		{
			String rv = this.key;
			
			return rv;
		}

		public virtual EntityRef getEnt()
		{
			EntityRef rv = this.ent;
			
			return rv;
		}

		public virtual CTableSource getSource()
		{
			CTableSource rv = this.source;
			
			return rv;
		}

		public virtual CTableDeps getDependants()
		{
			CTableDeps rv = this.dependants;
			
			return rv;
		}

		public virtual bool getIsGroupItem()
		{
			bool rv = this.isGroupItem;
			
			return rv;
		}

		public virtual CTable setKey(String key)
		{
			SchemaException.ensure(key != null);
			CTable rv = new CTable(key, this.ent, this.source, this.dependants, this.isGroupItem);
			
			return rv;
		}

		public virtual CTable setEnt(EntityRef ent)
		{
			SchemaException.ensure(ent != null);
			CTable rv = new CTable(this.key, ent, this.source, this.dependants, this.isGroupItem);
			
			return rv;
		}

		public virtual CTable setSource(CTableSource source)
		{
			SchemaException.ensure(source != null);
			CTable rv = new CTable(this.key, this.ent, source, this.dependants, this.isGroupItem);
			
			return rv;
		}

		public virtual CTable setDependants(CTableDeps dependants)
		{
			SchemaException.ensure(dependants != null);
			CTable rv = new CTable(this.key, this.ent, this.source, dependants, this.isGroupItem);
			
			return rv;
		}

		/// <summary>
		/// Builds a new CTable even when the flag is unchanged, so the result is a distinct object
		/// that still compares equal to this one.
		/// </summary>
		public virtual CTable setIsGroupItem(bool isGroupItem)
		{
			SchemaException.ensure(true);
			CTable rv = new CTable(this.key, this.ent, this.source, this.dependants, isGroupItem);
			
			return rv;
		}

		public override bool Equals(Object obj)
		{
			bool rv;
			rv = (obj is CTable && this.eq((CTable)obj)) ? true : false;
			
			return rv;
		}

		public virtual bool eq(CTable obj)
		{
			bool rv;
			if (obj == null)
			{
				rv = false;
			}
			else if (this == obj)
			{
				rv = true;
			}
			else
			{
				// Fields are checked in the order key, ent, source, dependants, then isGroupItem,
				// and the && chain stops at the first mismatch. Equality of dependants goes
				// through CTableDeps.eq and so through its wrapped ObjectArray.
				rv = (CTable.eqKey(this, obj) && CTable.eqEnt(this, obj) && CTable.eqSource(this, obj) && CTable.eqDependants(this, obj) && CTable.eqIsGroupItem(this, obj)) ? true : false;
			}
			
			return rv;
		}

		private static bool eqKey(CTable o1, CTable o2)
		{
			String v1 = o1.getKey();
			String v2 = o2.getKey();
			// Keys are compared by content with StringImpl.equals rather than by reference.
			bool rv = (v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, v2)) ? true : false;
			
			return rv;
		}

		private static bool eqEnt(CTable o1, CTable o2)
		{
			EntityRef v1 = o1.getEnt();
			EntityRef v2 = o2.getEnt();
			bool rv = (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
			
			return rv;
		}

		private static bool eqSource(CTable o1, CTable o2)
		{
			CTableSource v1 = o1.getSource();
			CTableSource v2 = o2.getSource();
			bool rv = (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
			
			return rv;
		}

		private static bool eqDependants(CTable o1, CTable o2)
		{
			CTableDeps v1 = o1.getDependants();
			CTableDeps v2 = o2.getDependants();
			bool rv = (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
			
			return rv;
		}

		private static bool eqIsGroupItem(CTable o1, CTable o2)
		{
			bool v1 = o1.getIsGroupItem();
			bool v2 = o2.getIsGroupItem();
			bool rv = (v1 == v2) ? true : false;
			
			return rv;
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("key=");
			sb.Append(this.getKey());
			sb.Append(", ");
			sb.Append("ent=");
			sb.Append(this.getEnt());
			sb.Append(", ");
			sb.Append("source=");
			sb.Append(this.getSource());
			sb.Append(", ");
			sb.Append("dependants=");
			sb.Append(this.getDependants());
			sb.Append(", ");
			sb.Append("isGroupItem=");
			// The flag prints as true or false, while the other fields use their own ToString. The
			// whole record renders like {key=..., ent=..., source=..., dependants=[...],
			// isGroupItem=false}.
			sb.Append(this.getIsGroupItem() ? "true" : "false");
			sb.Append("}");
			String rv = sb.ToString();
			
			return rv;
		}

		/// <summary>
		/// Computed only while hash is zero: TYPE_HASH is XORed with each field's hash plus its own
		/// fixed offset, and isGroupItem adds one of two constants depending on its value. If the
		/// XOR of all five lands on zero, TYPE_HASH is stored instead, keeping zero free to mean
		/// not yet computed.
		/// </summary>
		public override int GetHashCode()
		{
			int rv;
			if (this.hash == 0)
			{
				rv = CTable.TYPE_HASH;
				rv ^= StringImpl.hashCode(this.key) + 1227380495;
				rv ^= this.ent.GetHashCode() + 1227375003;
				rv ^= this.source.GetHashCode() + 2073997675;
				rv ^= this.dependants.GetHashCode() + -2120866520;
				rv ^= (!this.isGroupItem ? 808527655 : -808527656);
				this.hash = ((rv == 0) ? (CTable.TYPE_HASH) : rv);
			}
			rv = this.hash;
			return rv;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly String key;

		private readonly EntityRef ent;

		private readonly CTableSource source;

		private readonly CTableDeps dependants;

		private readonly bool isGroupItem;

		/// <summary>
		/// This is the only mutable field and serves as the cache for GetHashCode. It begins at
		/// zero in every constructor, so a CTable returned by a setter works out its own hash.
		/// </summary>
		private int hash;
	}
}
