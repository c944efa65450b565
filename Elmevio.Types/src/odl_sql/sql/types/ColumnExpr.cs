using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.sql.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColumnExpr : ImmObject
	{
		private const int TYPE_HASH = -112442741;
		private int hash;
		private readonly string name;
		/// <summary>
		/// This may be null when the column is not qualified by a table alias. name is never null.
		/// </summary>
		private readonly string tableAlias;
		private ColumnExpr(string name, string tableAlias)
		{
			hash = 0;
			this.name = name;
			this.tableAlias = tableAlias;
		}
		/// <summary>                                                       
		/// create new instance
		/// </summary>
		public static ColumnExpr create(string name, string tableAliasOrNull)
		{
			ColumnExpr RETURN;
			SchemaException.ensure(name != null);
			// A null table alias is accepted and means an unqualified column.
			RETURN = new ColumnExpr(name, tableAliasOrNull);
			return RETURN;
		}
		/// <summary>                                                       
		/// get: name
		/// </summary>
		public virtual string getName()
		{
			string RETURN;
			RETURN = name;
			return RETURN;
		}
		/// <summary>                                                       
		/// get: tableAlias
		/// </summary>
		public virtual string tryGetTableAlias()
		{
			string RETURN;
			RETURN = tableAlias;
			return RETURN;
		}
		/// <summary>                                                       
		/// set: name
		/// </summary>
		public virtual ColumnExpr setName(string name)
		{
			ColumnExpr RETURN;
			SchemaException.ensure(name != null);
			RETURN = new ColumnExpr(name, tableAlias);
			return RETURN;
		}
		/// <summary>                                                       
		/// set: tableAlias
		/// </summary>
		public virtual ColumnExpr setTableAlias(string tableAliasOrNull)
		{
			ColumnExpr RETURN;
			// Passing null removes the table alias.
			RETURN = new ColumnExpr(name, tableAliasOrNull);
			return RETURN;
		}
		public override bool Equals(object obj)
		{
			bool RETURN;
			RETURN = ((obj is ColumnExpr) && eq((ColumnExpr)obj));
			return RETURN;
		}
		/// <summary>                                                       
		/// Tests deep value equality with given object.<br/>
		/// derived from: empty_record
		/// </summary>
		public virtual bool eq(ColumnExpr obj)
		{
			bool RETURN;
			if (obj == null)
			{
				RETURN = false;
			}
			else if ((this) == (obj))
			{
				RETURN = true;
			}
			else 
				RETURN = eqName(this, obj) && eqTableAlias(this, obj);
		
		
		
		
			return RETURN;
		}
		private static bool eqName(ColumnExpr o1, ColumnExpr o2)
		{
			bool RETURN;
			string f1 = o1.getName();
			string f2 = o2.getName();
			RETURN = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return RETURN;
		}
		private static bool eqTableAlias(ColumnExpr o1, ColumnExpr o2)
		{
			bool RETURN;
			string f1 = o1.tryGetTableAlias();
			string f2 = o2.tryGetTableAlias();
			// A column with no table alias never equals the same column with an alias.
			RETURN = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return RETURN;
		}
		public override string ToString()
		{
			string RETURN;
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("name=");
			buf.append(getName());
			buf.append(", ");
			buf.append("tableAlias=");
			// A null alias is appended as the text "null".
			buf.append(tryGetTableAlias());
			buf.append("}");
			RETURN = buf.ToString();
			return RETURN;
		}
		public override int GetHashCode()
		{
			int RETURN;
			if (hash == 0)
			{
			
			
			
				int h1 = TYPE_HASH;
				h1 ^= StringImpl.hashCode(name) + -605825061;
				// A null alias contributes only the bare offset.
				h1 ^= (tableAlias != null ? StringImpl.hashCode(tableAlias) + 668122226 : 668122226);
				// Zero is reserved for "not computed", so a combined zero is replaced by
				// TYPE_HASH.
				hash = (h1 == 0 ? TYPE_HASH : h1);
			}
		
		
			RETURN = hash;
			return RETURN;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object RETURN = base.MemberwiseClone();
			return RETURN;
		}
	}
}
