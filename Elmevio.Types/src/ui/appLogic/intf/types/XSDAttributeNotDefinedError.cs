/*
 * Holds one non-null attribute name as an immutable value. create and setName check the string
 * through SchemaException.ensure and then build a fresh instance, so an existing object never
 * changes. Equality and the hash code depend only on the name, and the hash is computed on first
 * request and then cached.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.intf.types;

/// <summary>
/// Immutable payload naming an attribute, wrapped by ElmevioError as tag 11. name is never null,
/// because create and setName both check it before calling the private constructor.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XSDAttributeNotDefinedError : ImmObject
	{
		
		private const int TYPE_HASH = 921209727;
		
		/// <summary>
		/// Cache for GetHashCode, where 0 means not yet computed; a computed value is never stored
		/// as 0.
		/// </summary>
		private int hash;
	
	private readonly System.String name;
	
		private XSDAttributeNotDefinedError(System.String name)
		{
			hash = 0;
			this.name = name;
		}
		
		public static XSDAttributeNotDefinedError create(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null ? true : false);
			XSDAttributeNotDefinedError result = new XSDAttributeNotDefinedError(name);
			return result;
		}
		
		public virtual System.String getName()
		{
			System.String result = name;
			return result;
		}
		
		/// <summary>
		/// Returns a new instance holding the given name; the receiver keeps its old name.
		/// </summary>
		public virtual XSDAttributeNotDefinedError setName(System.String name)
		{
			SchemaException.ensure(name != null ? true : false);
			XSDAttributeNotDefinedError result = new XSDAttributeNotDefinedError(name);
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			// A null obj fails the is test, so Equals(null) returns false without calling eq.
			bool result = obj is XSDAttributeNotDefinedError && eq((XSDAttributeNotDefinedError) obj);
			return result;
		}
		
		public virtual bool eq(XSDAttributeNotDefinedError obj)
		{
			bool result;
			if (obj == null)
				{
					result = false;
				}
			else
				{
					// If both references are the same object, the result is true and the string
					// comparison is skipped.
					if (((object) this) == ((object) obj))
						{
							result = true;
						}
					else
						{
							result = eqName(this, obj);
						}
				}
			return result;
		}
		
		private static bool eqName(XSDAttributeNotDefinedError o1, XSDAttributeNotDefinedError o2)
		{
			System.String l = o1.getName();
			System.String r = o2.getName();
			// Two null names count as equal, and a null against a non-null as unequal; otherwise
			// StringImpl.equals compares the contents.
			bool result = l == null ? r == null : r != null && StringImpl.equals(l, (object) r);
			return result;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			// Output looks like {name=id}, which ElmevioError.ToString places inside its
			// parentheses.
			sb.Append(getName());
			sb.Append("}");
			System.String result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
				{
					result = TYPE_HASH;
					result ^= (StringImpl.hashCode(name) + -605825061);
					// If the XOR comes out as 0, TYPE_HASH is stored instead, so later calls still
					// find the cache filled and skip recomputing.
					hash = result != 0 ? result : TYPE_HASH;
				}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			object clone_ = com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The object returned is the shallow copy from base.MemberwiseClone, which also
			// carries the cached hash; that value stays correct because the name is the same.
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
