/*
 * Immutable description of a table key: its own qualified name, the qualified name of the table it
 * belongs to, its column list and its kind (primary, unique, or foreign with a target). Instances
 * are made only through create, which rejects null for every part, and through the set methods,
 * which return a fresh copy with one part replaced and leave the receiver unchanged. Equality
 * compares the four parts in order through their own eq methods. The hash is built from the same
 * four parts and cached on first use.
 */
namespace elmevio.odl_sql.metadata.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	
	//--- Classname: ISKey
	//--- Package: types
	
	public class ISKey : ImmObject
	{
		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet, because GetHashCode never
		/// stores zero.
		/// </summary>
		private int hash;
		private readonly ISQName name;
		private readonly ISQName table;
		private readonly ColumnNameList columns;
		private readonly ISKeyType kind;
		private const int TYPE_HASH = 69965013;
		
		//--- constructors
		private ISKey(ISQName name, ISQName table, ColumnNameList columns, ISKeyType kind)
		{
			// Every new instance starts with no cached hash, including copies made by the setters.
			this.hash = 0;
			this.name = name;
			this.table = table;
			this.columns = columns;
			this.kind = kind;
			return ;
		}
		public static ISKey create(ISQName name, ISQName table, ColumnNameList columns, ISKeyType kind)
		{
			// All four parts must be present. GetHashCode dereferences each of them without a null
			// check, so this guard keeps hashing from failing.
			SchemaException.ensure(name != null);
			SchemaException.ensure(table != null);
			SchemaException.ensure(columns != null);
			SchemaException.ensure(kind != null);
			ISKey res = new ISKey(name, table, columns, kind);
			return res;
		}
		//--- getters
		public virtual ISQName getName()
		{
			ISQName res = this.name;
			return res;
		}
		public virtual ISQName getTable()
		{
			ISQName res = this.table;
			return res;
		}
		public virtual ColumnNameList getColumns()
		{
			ColumnNameList res = this.columns;
			return res;
		}
		public virtual ISKeyType getKind()
		{
			ISKeyType res = this.kind;
			return res;
		}
		//--- setters
		public virtual ISKey setName(ISQName name)
		{
			SchemaException.ensure(name != null);
			// Copies the other three parts into a new key. The new object recomputes its hash
			// lazily instead of copying it, because the replaced part changes the hash.
			ISKey res = new ISKey(name, table, columns, kind);
			return res;
		}
		public virtual ISKey setTable(ISQName table)
		{
			SchemaException.ensure(table != null);
			ISKey res = new ISKey(name, table, columns, kind);
			return res;
		}
		public virtual ISKey setColumns(ColumnNameList columns)
		{
			SchemaException.ensure(columns != null);
			ISKey res = new ISKey(name, table, columns, kind);
			return res;
		}
		public virtual ISKey setKind(ISKeyType kind)
		{
			SchemaException.ensure(kind != null);
			ISKey res = new ISKey(name, table, columns, kind);
			return res;
		}
		public  override bool Equals(System.Object obj)
		{
			// A non-ISKey argument, including null, compares unequal. Otherwise the typed eq does
			// the comparison.
			bool res = (obj is ISKey) && eq((ISKey) obj);
			return res;
		}
		public virtual bool eq(ISKey obj)
		{
			bool res;
			if (obj == null)
			{
				res = false;
			}
			else if (System.Object.ReferenceEquals(this, obj))
			{
				res = true;
			}
			else
			{
				// Short-circuits on the first differing part, checked in the order name, table,
				// columns, kind.
				res = eqName(this, obj) && eqTable(this, obj) && eqColumns(this, obj) && eqKind(this, obj);
			}
			return res;
		}
		
		//--- equals -> fields
		private static bool eqName(ISKey o1, ISKey o2)
		{
			ISQName f1 = o1.getName();
			ISQName f2 = o2.getName();
			// Null-tolerant comparison: two nulls match and one null does not. Since create
			// forbids nulls, in practice this reduces to f1.eq(f2).
			bool res = f1 == null?f2 == null:f2 != null && f1.eq(f2);
			return res;
		}
		private static bool eqTable(ISKey o1, ISKey o2)
		{
			ISQName f1 = o1.getTable();
			ISQName f2 = o2.getTable();
			bool res = f1 == null?f2 == null:f2 != null && f1.eq(f2);
			return res;
		}
		private static bool eqColumns(ISKey o1, ISKey o2)
		{
			ColumnNameList f1 = o1.getColumns();
			ColumnNameList f2 = o2.getColumns();
			bool res = f1 == null?f2 == null:f2 != null && f1.eq(f2);
			return res;
		}
		private static bool eqKind(ISKey o1, ISKey o2)
		{
			ISKeyType f1 = o1.getKind();
			ISKeyType f2 = o2.getKind();
			bool res = f1 == null?f2 == null:f2 != null && f1.eq(f2);
			return res;
		}
		public  override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("name=");
			// Append(object) writes each part's own ToString, so a key prints like
			// {name={name=..., schema=..., packageName=...}, table=..., columns=...,
			// kind=primary}.
			buf.Append(getName());
			buf.Append(", ");
			buf.Append("table=");
			buf.Append(getTable());
			buf.Append(", ");
			buf.Append("columns=");
			buf.Append(getColumns());
			buf.Append(", ");
			buf.Append("kind=");
			buf.Append(getKind());
			buf.Append("}");
			System.String res = buf.ToString();
			return res;
		}
		public  override int GetHashCode()
		{
			int res;
			if (hash == 0)
			{
				// Each part's hash is offset by its own constant before the XOR. Swapping
				// equal-hashing values between name and table therefore still changes the result.
				res = TYPE_HASH;
				res ^= name.GetHashCode() + -605825061;
				res ^= table.GetHashCode() + -1595176834;
				res ^= columns.GetHashCode() + -1453950835;
				res ^= kind.GetHashCode() + -605906716;
				
				// A computed value of zero is replaced by TYPE_HASH so that the cache check above
				// still sees the hash as stored.
				hash = (res != 0)?res:TYPE_HASH;
			}
			res = hash;
			return res;
		}
	}
}
