/*
 * Wraps one non-null element name in an immutable value. The only ways to get an instance are
 * create and setElem; both reject null through SchemaException.ensure before calling the private
 * constructor. Two instances are equal when their element strings match, and GetHashCode fills a
 * lazily computed cache from that string.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.intf.types;

/// <summary>
/// Immutable payload carrying an element name, wrapped by ElmevioError as tag 8. elem is never null,
/// because create and setElem both check it before calling the private constructor.
/// </summary>
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class XSDElemNotFoundError : ImmObject
	{
		
		private const int TYPE_HASH = 2109988321;
		
		/// <summary>
		/// Lazily filled hash cache; the value 0 is reserved to mean it has not been computed yet.
		/// </summary>
		private int hash;
	
	private readonly System.String elem;
	
		private XSDElemNotFoundError(System.String elem)
		{
			hash = 0;
			this.elem = elem;
		}
		
		public static XSDElemNotFoundError create(System.String elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null ? true : false);
			XSDElemNotFoundError result = new XSDElemNotFoundError(elem);
			return result;
		}
		
		public virtual System.String getElem()
		{
			System.String result = elem;
			return result;
		}
		
		/// <summary>
		/// Behaves like create and leaves this instance untouched, giving copy-on-change updates.
		/// </summary>
		public virtual XSDElemNotFoundError setElem(System.String elem)
		{
			SchemaException.ensure(elem != null ? true : false);
			XSDElemNotFoundError result = new XSDElemNotFoundError(elem);
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			// Objects of other types and null fail the is check, so the result is false.
			bool result = obj is XSDElemNotFoundError && eq((XSDElemNotFoundError) obj);
			return result;
		}
		
		public virtual bool eq(XSDElemNotFoundError obj)
		{
			bool result;
			if (obj == null)
				{
					result = false;
				}
			else
				{
					// Reference identity gives true at once, without comparing the strings.
					if (((object) this) == ((object) obj))
						{
							result = true;
						}
					else
						{
							result = eqElem(this, obj);
						}
				}
			return result;
		}
		
		private static bool eqElem(XSDElemNotFoundError o1, XSDElemNotFoundError o2)
		{
			System.String l = o1.getElem();
			System.String r = o2.getElem();
			// Comparison is null-tolerant, so two null elems match, and otherwise the contents are
			// compared with StringImpl.equals.
			bool result = l == null ? r == null : r != null && StringImpl.equals(l, (object) r);
			return result;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("elem=");
			// Output looks like {elem=Report}, which ElmevioError.ToString places inside its
			// parentheses.
			sb.Append(getElem());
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
					result ^= (StringImpl.hashCode(elem) + -606082849);
					// For example, if TYPE_HASH XOR (hash of elem + -606082849) is 0, the cache
					// gets 2109988321, so it never holds the unfilled marker after the first call.
					hash = result != 0 ? result : TYPE_HASH;
				}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			object clone_ = com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// The result is the shallow copy made by base.MemberwiseClone, so the clone shares
			// elem and any cached hash.
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
