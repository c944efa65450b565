/*
 * Represents a call to a named scalar function together with its argument expressions. Both the
 * name and the argument list are required. create and each setter reject null and return a new
 * instance, leaving the original unchanged. Two calls are equal when their names match exactly and
 * their argument lists are equal by SqlExprs.eq. The hash combines both parts and is cached.
 */
using System;

using vjsystem = java.lang;
using collections = java.util;

using schema.runtime.datatypes;
using schema.runtime.err;

using elmevio.odl_sql.sql.types;
using schema.runtime.@internal.datatypes;

namespace elmevio.odl_sql.sql.types
{
	
	
	public class ScalarFunction : ImmObject
	{
		private const int TYPE_HASH = 517347332;
		
		private int hash;
		
		/// <summary>
		/// Compared with String.Equals, so matching is ordinal and case-sensitive: count and COUNT
		/// count as different names.
		/// </summary>
		private readonly string name;
		private readonly SqlExprs args;
		
		private ScalarFunction(string name, SqlExprs args)
		{
			this.hash = 0;
			this.name = name;
			this.args = args;
		}
		
		public static ScalarFunction create(string name, SqlExprs args)
		{
            SchemaException.ensure(name != null);
            SchemaException.ensure(args != null);
			
			ScalarFunction res = new ScalarFunction(name, args);
			return res;
		}
		
		public virtual string getName()
		{
			string res = this.name;
			return res;
		}
		
		public virtual SqlExprs getArgs()
		{
			SqlExprs res = this.args;
			return res;
		}
		
		public virtual ScalarFunction setName(string name)
		{
            SchemaException.ensure(name != null);
			
			ScalarFunction res = new ScalarFunction(name, this.args);
			return res;
		}
		
		public virtual ScalarFunction setArgs(SqlExprs args)
		{
            SchemaException.ensure(args != null);
			
			ScalarFunction res = new ScalarFunction(this.name, args);
			return res;
		}
		
		public  override bool Equals(System.Object obj)
		{
		    bool res = obj is ScalarFunction && this.eq((ScalarFunction) obj);
		    return res;
		}
		public virtual bool eq(ScalarFunction obj)
		{
		    bool res;
		    if (obj == null)
		        res = false;
		    else if (this == obj)
		        res = true;
		    else
		    {
		        // The name is compared first, so calls with different names are rejected without
		        // comparing their arguments.
		        res = ScalarFunction.eqName(this, obj) && ScalarFunction.eqArgs(this, obj);
		    }
		    return res;
		}
		
		private static bool eqName(ScalarFunction o1, ScalarFunction o2)
		{
			string s1 = o1.getName();
			string s2 = o2.getName();
		    bool res = s1 == null?s2 == null:(s2 != null && s1.Equals(s2));
		    return res;
		}
		
		private static bool eqArgs(ScalarFunction o1, ScalarFunction o2)
		{
			SqlExprs l1 = o1.getArgs();
			SqlExprs l2 = o2.getArgs();
            bool res = l1 == null ? l2 == null : (l2 != null && l1.eq((SqlExprs)l2));
            return res;
		}
		
		public  override System.String ToString()
		{
			// Gives {name=..., args=...}. The name is appended as raw text, without quotes.
			vjsystem.StringBuffer buf = new vjsystem.StringBuffer();
			buf.append("{");
			buf.append("name=");
			buf.append(this.getName());
			buf.append(", ");
			buf.append("args=");
			buf.append((System.Object) this.getArgs());
			buf.append("}");
			System.String res = buf.ToString();
			return res;
		}
		
		public  override int GetHashCode()
		{
			int hash;
			if (this.hash == 0)
			{
				// XORs TYPE_HASH with the name's hash and the argument list's hash, each offset by
				// its own constant. The name is hashed with StringImpl.hashCode, the same string
				// hash QueryExpr uses for string payloads. A result of 0 is stored as TYPE_HASH.
				hash = ScalarFunction.TYPE_HASH;
				hash ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + - 605825061;
				hash ^= getArgs().GetHashCode() + - 606196179;
				this.hash = hash == 0?ScalarFunction.TYPE_HASH:hash;
			}
			return this.hash;
		}
		
		public new virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
