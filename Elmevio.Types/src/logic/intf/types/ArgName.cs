/*
 * Wraps a single required name string as an immutable value. create and setName reject null and
 * always construct a new instance. eq, GetHashCode and ToString all depend only on the name, and
 * GetHashCode caches its result after the first call. ArgNamesDict uses getName as the key under
 * which it files each ArgName.
 */
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ArgName : ImmObject
	{
		// Fields
		private readonly string name;
		
		// Constructor
		private ArgName(string name)
		{
			// Resets the cache marker so that GetHashCode computes the hash on first use.
			this.hash = 0;
			this.name = name;
		}
		
		// Factory methods
		public static ArgName create(string name)
		{
			// Rejects a null name, so GetHashCode can hash name without a null check.
			SchemaException.ensure(name != null);
			ArgName obj = new ArgName(name);
			
			
			return obj;
		}
		
		
		// Getters
		public virtual string getName()
		{
			System.String result = this.name;
			return result;
		}
		
		
		// "With" methods
		public virtual ArgName setName(string name)
		{
			SchemaException.ensure(name != null);
			// setName ignores the receiver's state, since name is the only field. It is the same
			// as create(name).
			ArgName result = new ArgName(name);
			return result;
		}
		
		
		// Comparison
		public override bool Equals(object obj)
		{
			bool result = obj is ArgName && this.eq((ArgName)obj);
			return result;
		}
		
		public virtual bool eq(ArgName obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// Only reached for two distinct objects. They are equal exactly when their
					// names are equal by content.
					result = eqName(this, obj);
				}
			}
			
			return result;
		}
		
		private static bool eqName(ArgName o1, ArgName o2)
		{
			System.String v1 = o1.getName();
			System.String v2 = o2.getName();
			bool result;
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				// StringImpl.equals compares the characters, not the references.
				result = v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2);
			}
			
			return result;
		}
		
		
		// ToString
		public override string ToString()
		{
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			builder.append("{");
			// A name "x" is written as "{name=x}".
			builder.append("name=");
			builder.append(this.getName());
			builder.append("}");
			System.String result = builder.ToString();
			
			return result;
		}
		
		
		// HashCode
		private const int TYPE_HASH = 919463393;
		private int hash = 0;
		public override int GetHashCode()
		{
			// The hash is computed once and reused. If the XOR gives 0, TYPE_HASH is stored so the
			// cache is never mistaken for empty.
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061);
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy of the object, including the cached hash.
			object result = base.MemberwiseClone();
			return result;
		}
		
	} // end of class: ArgName
} // end of package: elmevio.logic.intf.types
