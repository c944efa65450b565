/*
 * Immutable value for a table as the planner holds it: the EntityRef it reads, its alias, a
 * DbTableKind, a Columns set of marks, and two flags, singular and domainTable. Instances come
 * from create, which rejects null references, and every setX builds a new instance with one field
 * changed, so the four reference fields are never null. eq compares all six fields, GetHashCode
 * mixes the same six into a cached value, and ToString prints them in declaration order.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using System;
	using ocean.common;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;

	
	public class DbTable : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash code, where 0 means not yet computed.
		/// </summary>
		private int hash = 0;
		public virtual elmevio.odl.intf.types.erschema.EntityRef getEnt()
		{
			elmevio.odl.intf.types.erschema.EntityRef result = ent;
			return result;
		}
		public virtual string getTableAlias()
		{
			string result = tableAlias;
			return result;
		}
		public virtual DbTableKind getKind()
		{
			DbTableKind result = kind;
			return result;
		}
		public virtual Columns getMarks()
		{
			Columns result = marks;
			return result;
		}
		public virtual bool getSingular()
		{
			bool result = singular;
			return result;
		}
		public virtual bool getDomainTable()
		{
			bool result = domainTable;
			return result;
		}
		/// <summary>
		/// Every setter copies the other five fields unchanged into a new instance, so callers must
		/// use the returned object; the receiver keeps its old value.
		/// </summary>
		public virtual DbTable setEnt(elmevio.odl.intf.types.erschema.EntityRef ent)
		{
			schema.runtime.err.SchemaException.ensure(ent != null);
			DbTable result = new DbTable(ent, this.tableAlias, this.kind, this.marks, this.singular, this.domainTable);
			return result;
		}
		public virtual DbTable setTableAlias(string tableAlias)
		{
			schema.runtime.err.SchemaException.ensure(tableAlias != null);
			DbTable result = new DbTable(this.ent, tableAlias, this.kind, this.marks, this.singular, this.domainTable);
			return result;
		}
		public virtual DbTable setKind(DbTableKind kind)
		{
			schema.runtime.err.SchemaException.ensure(kind != null);
			DbTable result = new DbTable(this.ent, this.tableAlias, kind, this.marks, this.singular, this.domainTable);
			return result;
		}
		public virtual DbTable setMarks(Columns marks)
		{
			schema.runtime.err.SchemaException.ensure(marks != null);
			DbTable result = new DbTable(this.ent, this.tableAlias, this.kind, marks, this.singular, this.domainTable);
			return result;
		}
		/// <summary>
		/// The boolean setters have no real precondition, and ensure(true) always passes.
		/// </summary>
		public virtual DbTable setSingular(bool singular)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DbTable result = new DbTable(this.ent, this.tableAlias, this.kind, this.marks, singular, this.domainTable);
			return result;
		}
		public virtual DbTable setDomainTable(bool domainTable)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DbTable result = new DbTable(this.ent, this.tableAlias, this.kind, this.marks, this.singular, domainTable);
			return result;
		}
		/// <summary>
		/// Only create and the setters call this constructor, and they have already checked for
		/// null.
		/// </summary>
		private DbTable(elmevio.odl.intf.types.erschema.EntityRef ent, string tableAlias, DbTableKind kind, Columns marks, bool singular, bool domainTable)
		{
			this.ent = ent;
			this.tableAlias = tableAlias;
			this.kind = kind;
			this.marks = marks;
			this.singular = singular;
			this.domainTable = domainTable;
		}
		/// <summary>
		/// Null checks cover the four reference parameters. The two ensure(true) calls stand for
		/// the booleans, which cannot be null.
		/// </summary>
		public static DbTable create(elmevio.odl.intf.types.erschema.EntityRef ent, string tableAlias, DbTableKind kind, Columns marks, bool singular, bool domainTable)
		{
			schema.runtime.err.SchemaException.ensure(ent != null);
			schema.runtime.err.SchemaException.ensure(tableAlias != null);
			schema.runtime.err.SchemaException.ensure(kind != null);
			schema.runtime.err.SchemaException.ensure(marks != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			DbTable result = new DbTable(ent, tableAlias, kind, marks, singular, domainTable);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = (obj is DbTable) ? eq((DbTable) obj):false;
			return result;
		}
		public virtual bool eq(DbTable obj)
		{
			// Compares fields in declaration order and stops at the first mismatch. The two
			// booleans are compared by value.
			return (this==obj)
					? true
					: obj == null
						? false
						: DbTable.eqEnt(this, obj) && DbTable.eqTableAlias(this, obj) && DbTable.eqKind(this, obj) && DbTable.eqMarks(this, obj) && DbTable.eqSingular(this, obj) && DbTable.eqDomainTable(this, obj);
		}
		private static bool eqEnt(DbTable o1, DbTable o2)
		{
			elmevio.odl.intf.types.erschema.EntityRef lft = o1.getEnt();
			elmevio.odl.intf.types.erschema.EntityRef rht = o2.getEnt();
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		private static bool eqTableAlias(DbTable o1, DbTable o2)
		{
			string lft = o1.getTableAlias();
			string rht = o2.getTableAlias();
			// Ordinal string comparison, so the alias must match exactly, including case.
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.Equals(rht);
			return result;
		}
		private static bool eqKind(DbTable o1, DbTable o2)
		{
			DbTableKind lft = o1.getKind();
			DbTableKind rht = o2.getKind();
			// Delegates to DbTableKind.eq, which requires the same case tag and an equal payload.
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		private static bool eqMarks(DbTable o1, DbTable o2)
		{
			Columns lft = o1.getMarks();
			Columns rht = o2.getMarks();
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		private static bool eqSingular(DbTable o1, DbTable o2)
		{
			bool lft = o1.getSingular();
			bool rht = o2.getSingular();
			bool result = lft == rht;
			return result;
		}
		private static bool eqDomainTable(DbTable o1, DbTable o2)
		{
			bool lft = o1.getDomainTable();
			bool rht = o2.getDomainTable();
			bool result = lft == rht;
			return result;
		}
		public override string ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("ent=");
			str.Append(getEnt());
			str.Append(", ");
			str.Append("tableAlias=");
			str.Append(getTableAlias());
			str.Append(", ");
			str.Append("kind=");
			str.Append(getKind());
			str.Append(", ");
			str.Append("marks=");
			str.Append(getMarks());
			str.Append(", ");
			str.Append("singular=");
			// Booleans are written as lower-case true or false. StringBuilder.Append(bool) would
			// write True or False.
			str.Append(getSingular() ? "true" : "false");
			str.Append(", ");
			str.Append("domainTable=");
			str.Append(getDomainTable() ? "true" : "false");
			str.Append("}");
			return str.ToString();
		}
		private static int TYPE_HASH = (int)-1188039216;
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Dereferences ent, tableAlias, kind and marks directly, which is valid only
				// because create and the setters never let them be null.
				int hc = TYPE_HASH;
				hc = ( hc ^ (ent.GetHashCode() + (int) 1227375003 ) );
				hc = ( hc ^ (com.ms.vjsharp.lang.StringImpl.hashCode(tableAlias) + (int) 668122226 ) );
				hc = ( hc ^ (kind.GetHashCode() + (int) -605906716 ) );
				hc = ( hc ^ (marks.GetHashCode() + (int) -1601626122 ) );
				// Each flag contributes one of two constants, and the true constant is the bitwise
				// complement of the false one (~993131160 = -993131161). Flipping a flag therefore
				// flips every bit of its contribution.
				hc = ( hc ^ ( ( !singular ? 993131160 : -993131161 ) ) );
				hc = ( hc ^ ( ( !domainTable ? 410068453 : -410068454 ) ) );
				// Substitutes TYPE_HASH for a zero result, so the cache is not mistaken for empty.
				hash = ( ( hc == 0 ) ? TYPE_HASH : hc );
			}
			return hash;
		}
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy: the clone shares ent, kind and marks and keeps the cached hash.
			return base.MemberwiseClone();
		}
		private elmevio.odl.intf.types.erschema.EntityRef ent;
		private string tableAlias;
		private DbTableKind kind;
		private Columns marks;
		private bool singular;
		private bool domainTable;
	}
}
