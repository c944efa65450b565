/*
 * An immutable column reference made of a required name and an optional table alias, where null
 * means no alias. The create method and the setters build new instances; setTableAlias accepts
 * null to drop the alias. Equality compares both strings and treats two null aliases as equal. The
 * hash is computed lazily from both fields and cached.
 */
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
		/// <summary>
		/// Cache for GetHashCode; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly string name;
		/// <summary>
		/// May be null. tryGetTableAlias returns the stored value as is.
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
			ColumnExpr result;
			// Only name is required. A null tableAliasOrNull is stored and means the column has no
			// table alias.
			SchemaException.ensure(name != null);
			result = new ColumnExpr(name, tableAliasOrNull);
			return result;
		}
		/// <summary>                                                       
		/// get: name
		/// </summary>
		public virtual string getName()
		{
			string result;
			result = name;
			return result;
		}
		/// <summary>                                                       
		/// get: tableAlias
		/// </summary>
		public virtual string tryGetTableAlias()
		{
			string result;
			result = tableAlias;
			return result;
		}
		/// <summary>                                                       
		/// set: name
		/// </summary>
		public virtual ColumnExpr setName(string name)
		{
			ColumnExpr result;
			SchemaException.ensure(name != null);
			result = new ColumnExpr(name, tableAlias);
			return result;
		}
		/// <summary>                                                       
		/// set: tableAlias
		/// </summary>
		public virtual ColumnExpr setTableAlias(string tableAliasOrNull)
		{
			ColumnExpr result;
			// Passing null removes the alias while keeping name.
			result = new ColumnExpr(name, tableAliasOrNull);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result;
			result = ((obj is ColumnExpr) && eq((ColumnExpr)obj));
			return result;
		}
		/// <summary>                                                       
		/// Tests deep value equality with given object.<br/>
		/// derived from: empty_record
		/// </summary>
		public virtual bool eq(ColumnExpr obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if ((this) == (obj))
			{
				result = true;
			}
			else 
				result = eqName(this, obj) && eqTableAlias(this, obj);
		
		
		
		
			return result;
		}
		private static bool eqName(ColumnExpr o1, ColumnExpr o2)
		{
			bool result;
			string f1 = o1.getName();
			string f2 = o2.getName();
			result = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return result;
		}
		private static bool eqTableAlias(ColumnExpr o1, ColumnExpr o2)
		{
			bool result;
			string f1 = o1.tryGetTableAlias();
			string f2 = o2.tryGetTableAlias();
			// Two null aliases are equal, and a null alias never equals a non-null one.
			result = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return result;
		}
		public override string ToString()
		{
			string result;
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("name=");
			buf.append(getName());
			buf.append(", ");
			buf.append("tableAlias=");
			// A missing alias is appended through StringBuffer.append with a null string.
			buf.append(tryGetTableAlias());
			buf.append("}");
			result = buf.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
			
			
			
				int h1 = TYPE_HASH;
				h1 ^= StringImpl.hashCode(name) + -605825061;
				// A null alias adds only the constant offset, so hashing never dereferences null.
				h1 ^= (tableAlias != null ? StringImpl.hashCode(tableAlias) + 668122226 : 668122226);
				// A result of 0 is replaced by TYPE_HASH, so the cache test above stays valid.
				hash = (h1 == 0 ? TYPE_HASH : h1);
			}
		
		
			result = hash;
			return result;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
