/*
 * An immutable record that pairs a non-null alias string with a non-null ColumnItem expression.
 * Instances come from create, and setAlias and setExpr each return a new instance that copies the
 * untouched field. Equality compares the alias text and then the expression through ColumnItem.eq.
 * The hash is built from both fields and cached after its first computation.
 */
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.sql.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColumnAliasItem : ImmObject
	{
		/// <summary>
		/// Seed for the hash, and also used as the hash when the mixed value would otherwise be 0.
		/// </summary>
		private const int TYPE_HASH = -892845395;
		/// <summary>
		/// Cache for GetHashCode; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly string @alias;
		private readonly ColumnItem expr;
		private ColumnAliasItem(string @alias, ColumnItem expr)
		{
			hash = 0;
			this.alias = alias;
			this.expr = expr;
		}
		/// <summary>                                                       
		/// create new instance
		/// </summary>
		public static ColumnAliasItem create(string @alias, ColumnItem expr)
		{
			ColumnAliasItem result;
			// Both fields are required, so every instance holds a non-null alias and expr.
			SchemaException.ensure(@alias != null);
			SchemaException.ensure(expr != null);
			result = new ColumnAliasItem(alias, expr);
			return result;
		}
		/// <summary>                                                       
		/// get: alias
		/// </summary>
		public virtual string getAlias()
		{
			string result;
			result = alias;
			return result;
		}
		/// <summary>                                                       
		/// get: expr
		/// </summary>
		public virtual ColumnItem getExpr()
		{
			ColumnItem result;
			result = expr;
			return result;
		}
		/// <summary>                                                       
		/// set: alias
		/// </summary>
		public virtual ColumnAliasItem setAlias(string @alias)
		{
			ColumnAliasItem result;
			SchemaException.ensure(@alias != null);
			// Here alias is the parameter, which hides the field, so the new instance gets the new
			// alias and keeps the current expr.
			result = new ColumnAliasItem(alias, expr);
			return result;
		}
		/// <summary>                                                       
		/// set: expr
		/// </summary>
		public virtual ColumnAliasItem setExpr(ColumnItem expr)
		{
			ColumnAliasItem result;
			SchemaException.ensure(expr != null);
			result = new ColumnAliasItem(alias, expr);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result;
			result = ((obj is ColumnAliasItem) && eq((ColumnAliasItem)obj));
			return result;
		}
		/// <summary>                                                       
		/// Tests deep value equality with given object.<br/>
		/// derived from: empty_record
		/// </summary>
		public virtual bool eq(ColumnAliasItem obj)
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
				result = eqAlias(this, obj) && eqExpr(this, obj);
		
		
		
		
			return result;
		}
		private static bool eqAlias(ColumnAliasItem o1, ColumnAliasItem o2)
		{
			bool result;
			string f1 = o1.getAlias();
			string f2 = o2.getAlias();
			// Null-safe text comparison, although create and the setters keep alias non-null.
			result = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return result;
		}
		private static bool eqExpr(ColumnAliasItem o1, ColumnAliasItem o2)
		{
			bool result;
			ColumnItem f1 = o1.getExpr();
			ColumnItem f2 = o2.getExpr();
			// Delegates to ColumnItem.eq, which returns false when f2 is null.
			result = (f1 == null ? f2 == null : f1.eq(f2));
			return result;
		}
		public override string ToString()
		{
			string result;
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("alias=");
			buf.append(getAlias());
			buf.append(", ");
			buf.append("expr=");
			buf.append((object)getExpr());
			buf.append("}");
			result = buf.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
		
			
			
				// Each field's hash is offset by its own constant before being XORed into the
				// seed, so the alias and expr contributions are mixed in differently.
				int h1 = TYPE_HASH;
				h1 ^= StringImpl.hashCode(alias) + -1612389632;
				h1 ^= expr.GetHashCode() + -606070971;
				// A result of 0 is replaced by TYPE_HASH, which keeps 0 free as the "not computed"
				// marker.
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
