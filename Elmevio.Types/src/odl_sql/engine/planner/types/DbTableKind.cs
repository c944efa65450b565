/*
 * Tagged union of four cases, all, where, param and link, stored as an int variant plus an untyped
 * value holding the payload. The factories build each case, and the isX tests read the tag. The
 * asX accessors check the tag before casting, so reading the wrong case throws through
 * SchemaException.ensure. The all case has no payload and is one shared instance, and every other
 * case requires a non-null payload.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using System;
	using ocean.common;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;

	
	public class DbTableKind : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Cached hash, with 0 meaning not yet computed.
		/// </summary>
		private int hash = 0;
		/// <summary>
		/// Tag values. The factories pass the same numbers as literals, so the two must stay in
		/// step.
		/// </summary>
		private const int variant_ALL = 0;
		private const int variant_WHERE = 1;
		private const int variant_PARAM = 2;
		private const int variant_LINK = 3;

		
		public virtual bool isAll()
		{
			return variant == variant_ALL;
		}
		public virtual bool isWhere()
		{
			return variant == variant_WHERE;
		}
		/// <summary>
		/// Precondition: isWhere() must be true, otherwise ensure throws before the cast.
		/// </summary>
		public virtual CExpr asWhere()
		{
			schema.runtime.err.SchemaException.ensure(isWhere());
			CExpr result = (CExpr) value;
			return result;
		}
		public virtual bool isParam()
		{
			return variant == variant_PARAM;
		}
		public virtual ParamIdents asParam()
		{
			schema.runtime.err.SchemaException.ensure(isParam());
			ParamIdents result = (ParamIdents) value;
			return result;
		}
		public virtual bool isLink()
		{
			return variant == variant_LINK;
		}
		public virtual DbTableLink asLink()
		{
			schema.runtime.err.SchemaException.ensure(isLink());
			DbTableLink result = (DbTableLink) value;
			return result;
		}
		private DbTableKind(int variant)
		{
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Only payload-carrying cases use this constructor, and this null check is the only one
		/// their payloads get.
		/// </summary>
		private DbTableKind(int variant, object value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static DbTableKind createAll()
		{
			// Returns the shared CONST_ALL, so every all case made this way is the same object and
			// compares equal by reference.
			DbTableKind result = DbTableKind.CONST_ALL;
			return result;
		}
		public static DbTableKind createWhere(CExpr value)
		{
			DbTableKind result = new DbTableKind(1, value);
			return result;
		}
		public static DbTableKind createParam(ParamIdents value)
		{
			DbTableKind result = new DbTableKind(2, value);
			return result;
		}
		public static DbTableKind createLink(DbTableLink value)
		{
			DbTableKind result = new DbTableKind(3, value);
			return result;
		}
		/// <summary>
		/// Builds the DbTableLink first, so a null tbl or link fails inside DbTableLink.create
		/// before any kind exists.
		/// </summary>
		public static DbTableKind mkLink(int core, string tbl, elmevio.odl.intf.types.query.RelLink link)
		{
			DbTableKind result = createLink(DbTableLink.create(core, tbl, link));
			return result;
		}
		private readonly static DbTableKind CONST_ALL = new DbTableKind(0);
		public virtual void match()
		{
			// Dispatch skeleton over the four cases with empty branches. The final else throws
			// Err.errM for a tag outside 0 to 3.
			if (isAll())
			{
			}
			else if (isWhere())
			{
			}
			else if (isParam())
			{
			}
			else if (isLink())
			{
			}
			else
				throw Err.errM(this);
		}
		public virtual void matchUnpack()
		{
			// Like match, but calls the current case's accessor, which rechecks the tag and casts
			// the payload.
			if (isAll()) ;
			else if (isWhere())
				asWhere();
			else if (isParam())
				asParam();
			else if (isLink())
				asLink();
			else
				throw Err.errM(this);
		}
		public override string ToString()
		{
			string result;
			if (isAll())
				result = ((string) "all");
			else if (isWhere())
				result = "where(" + asWhere() + ")";
			else if (isParam())
				result = "param(" + asParam() + ")";
			else if (isLink())
				result = "link(" + asLink() + ")";
			else
				throw schema.runtime.err.SchemaException.err();
			return result;
		}
		public virtual bool eq(DbTableKind obj)
		{
			// Tags must match first. Payloads are then compared with Equals, so two where cases
			// are equal only if their CExpr values are equal.
			return (this==obj)
					? true
					: obj == null
						? false
						: variant == obj.variant
							&& ( value == null
								? (obj.value == null)
								: (obj.value == null)
									? false
									: value.Equals(obj.value) );
		}
		public override bool Equals(object obj)
		{
			bool result = (obj is DbTableKind) ? eq((DbTableKind) obj):false;
			return result;
		}
		private static int TYPE_HASH = (int)298073476;
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The seed depends on the tag alone: variant 0 gives 0*(0-79)+1601 = 1601, and
				// variant 2 gives 2*(2-79)+1601 = 1447. The payload's hash is XORed in, or
				// TYPE_HASH when there is no payload, as in the all case.
				int hc = variant * (variant - 79) + 1601;
				if (value != null)
				{
					hc = ( hc ^ ( ( value is System.String ) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode() ) );
				}
				else
				{
					hc = ( hc ^ TYPE_HASH );
				}
				// A zero result is replaced by TYPE_HASH to keep 0 free as the not-computed
				// marker.
				hash = ( ( hc == 0 ) ? TYPE_HASH : hc );
			}
			return hash;
		}
		private int variant;
		private object value;
		public new virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
