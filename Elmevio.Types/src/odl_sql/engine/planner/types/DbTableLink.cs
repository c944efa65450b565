/*
 * Immutable triple of an int core, a table name tbl and a RelLink. create and the setters reject a
 * null tbl or link, while core may be any int. Updates return new instances, equality compares all
 * three fields, and the hash is computed once from them and cached. DbTableKind.mkLink builds one
 * of these and wraps it as a link case.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using System;
	using ocean.common;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;

	public class DbTableLink : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash, where 0 marks it as not yet computed.
		/// </summary>
		private int hash = 0;
		public virtual int getCore()
		{
			int result = core;
			return result;
		}
		public virtual string getTbl()
		{
			string result = tbl;
			return result;
		}
		public virtual elmevio.odl.intf.types.query.RelLink getLink()
		{
			elmevio.odl.intf.types.query.RelLink result = link;
			return result;
		}
		/// <summary>
		/// core has no precondition, and ensure(true) always passes.
		/// </summary>
		public virtual DbTableLink setCore(int core)
		{
			schema.runtime.err.SchemaException.ensure(true);
			DbTableLink result = new DbTableLink(core, this.tbl, this.link);
			return result;
		}
		/// <summary>
		/// Returns a copy with the new name. The receiver is not modified.
		/// </summary>
		public virtual DbTableLink setTbl(string tbl)
		{
			schema.runtime.err.SchemaException.ensure(tbl != null);
			DbTableLink result = new DbTableLink(this.core, tbl, this.link);
			return result;
		}
		public virtual DbTableLink setLink(elmevio.odl.intf.types.query.RelLink link)
		{
			schema.runtime.err.SchemaException.ensure(link != null);
			DbTableLink result = new DbTableLink(this.core, this.tbl, link);
			return result;
		}
		/// <summary>
		/// Reached only through create and the setters, so tbl and link are non-null here.
		/// </summary>
		private DbTableLink(int core, string tbl, elmevio.odl.intf.types.query.RelLink link)
		{
			this.core = core;
			this.tbl = tbl;
			this.link = link;
		}
		public static DbTableLink create(int core, string tbl, elmevio.odl.intf.types.query.RelLink link)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(tbl != null);
			schema.runtime.err.SchemaException.ensure(link != null);
			DbTableLink result = new DbTableLink(core, tbl, link);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = (obj is DbTableLink) ? eq((DbTableLink) obj):false;
			return result;
		}
		public virtual bool eq(DbTableLink obj)
		{
			// Reference check first, then core, tbl and link in that order, stopping at the first
			// difference.
			return (this==obj)
					? true
					: obj == null
						? false
						: DbTableLink.eqCore(this, obj) && DbTableLink.eqTbl(this, obj) && DbTableLink.eqLink(this, obj);
		}
		private static bool eqCore(DbTableLink o1, DbTableLink o2)
		{
			int lft = o1.getCore();
			int rht = o2.getCore();
			bool result = lft == rht;
			return result;
		}
		private static bool eqTbl(DbTableLink o1, DbTableLink o2)
		{
			string lft = o1.getTbl();
			string rht = o2.getTbl();
			// Table names are compared ordinally and case-sensitively.
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.Equals(rht);
			return result;
		}
		private static bool eqLink(DbTableLink o1, DbTableLink o2)
		{
			elmevio.odl.intf.types.query.RelLink lft = o1.getLink();
			elmevio.odl.intf.types.query.RelLink rht = o2.getLink();
			// Delegates to RelLink.eq for the relation link.
			bool result = lft == null
						? (rht == null)
						: (rht == null)
							? false
							: lft.eq(rht);
			return result;
		}
		public override string ToString()
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("core=");
			// core is written in decimal through StringBuilder.Append(int).
			str.Append(getCore());
			str.Append(", ");
			str.Append("tbl=");
			str.Append(getTbl());
			str.Append(", ");
			str.Append("link=");
			str.Append(getLink());
			str.Append("}");
			return str.ToString();
		}
		private static int TYPE_HASH = (int)298103274;
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int hc = TYPE_HASH;
				// core is added straight to its offset, so core 0 contributes -606139153 before
				// the XOR. tbl and link are dereferenced directly, relying on the non-null rule.
				hc = ( hc ^ (core + (int) -606139153 ) );
				hc = ( hc ^ (com.ms.vjsharp.lang.StringImpl.hashCode(tbl) + (int) 1227389038 ) );
				hc = ( hc ^ (link.GetHashCode() + (int) -605876918 ) );
				// A zero result becomes TYPE_HASH, so the cache never holds the sentinel.
				hash = ( ( hc == 0 ) ? TYPE_HASH : hc );
			}
			return hash;
		}
		public new virtual object MemberwiseClone()
		{
			// Shallow copy that shares tbl and link and keeps the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		private int core;
		private string tbl;
		private elmevio.odl.intf.types.query.RelLink link;
	}
}
