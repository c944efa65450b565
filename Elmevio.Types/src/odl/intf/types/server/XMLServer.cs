/*
 * Immutable value that pairs a uri with an xsd string; create and the set methods require both to
 * be non-null and return new instances instead of changing this one. eq compares the two strings
 * with StringImpl.equals, GetHashCode derives a cached value from the same two fields, and
 * ToString renders {uri=..., xsd=...}.
 */
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;

namespace elmevio.odl.intf.types.server
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class XMLServer : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Hash seed, and also the fallback value when mixing yields zero.
		/// </summary>
		private const int TYPE_HASH = 2114017818;
		 
		/// <summary>
		/// Cached hash; zero means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly string uri;
		private readonly string xsd;
		
		private XMLServer(string uri, string xsd)
		{
			 
			this.hash = 0;
			this.uri = uri;
			this.xsd = xsd;
		}
		
		/// <summary>
		/// Checks uri and then xsd through SchemaException.ensure before constructing.
		/// </summary>
		public static elmevio.odl.intf.types.server.XMLServer create(string uri, string xsd)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( uri == null? false: true ) );
			}
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( xsd == null? false: true ) );
			}
			elmevio.odl.intf.types.server.XMLServer obj = new elmevio.odl.intf.types.server.XMLServer ( uri, xsd );
			return obj;
		}
		
		public virtual string getUri()
		{
			string val_ = uri;
			return val_;
		}
		
		public virtual string getXsd()
		{
			string val_ = xsd;
			return val_;
		}
		
		/// <summary>
		/// Builds a new instance with the given uri and this object's xsd; setXsd below does the
		/// reverse.
		/// </summary>
		public virtual elmevio.odl.intf.types.server.XMLServer setUri(string uri)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( uri == null? false: true ) );
			}
			elmevio.odl.intf.types.server.XMLServer res = new elmevio.odl.intf.types.server.XMLServer ( uri, xsd );
			return res;
		}
		
		public virtual elmevio.odl.intf.types.server.XMLServer setXsd(string xsd)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( xsd == null? false: true ) );
			}
			elmevio.odl.intf.types.server.XMLServer res = new elmevio.odl.intf.types.server.XMLServer ( uri, xsd );
			return res;
		}
		
		public override bool Equals(object obj)
		{
			bool res = obj is elmevio.odl.intf.types.server.XMLServer && eq ( (elmevio.odl.intf.types.server.XMLServer) obj );
			return res;
		}
		
		public virtual bool eq(elmevio.odl.intf.types.server.XMLServer obj)
		{
			// Null is unequal and the same reference is equal; otherwise uri is compared first,
			// and xsd only if uri matched.
			bool res = obj == null? false: this == obj? true: elmevio.odl.intf.types.server.XMLServer.eqUri ( this, obj ) && elmevio.odl.intf.types.server.XMLServer.eqXsd ( this, obj );
			return res;
		}
		
		/// <summary>
		/// Treats two null values as equal and one null as unequal before calling
		/// StringImpl.equals; eqXsd follows the same rule.
		/// </summary>
		private static bool eqUri(elmevio.odl.intf.types.server.XMLServer o1, elmevio.odl.intf.types.server.XMLServer o2)
		{
			string v1 = o1.getUri ();
			string v2 = o2.getUri ();
			{{
						bool res = v1 == null?
							   v2 == null: v2 != null && StringImpl.equals(v1, v2);
						return res;
			}}
		}
		
		private static bool eqXsd(elmevio.odl.intf.types.server.XMLServer o1, elmevio.odl.intf.types.server.XMLServer o2)
		{
			string v1 = o1.getXsd ();
			string v2 = o2.getXsd ();
			{{
						bool res = v1 == null?
							   v2 == null: v2 != null && StringImpl.equals(v1, v2);
						return res;
			}}
		}
		
		public override string ToString()
		{
			StringBuffer sb0 = new StringBuffer ();
			{
				sb0.append ( "{" );
				sb0.append ( "uri=" );
				sb0.append ( this.getUri () );
				sb0.append ( ", " );
				sb0.append ( "xsd=" );
				sb0.append ( this.getXsd () );
				sb0.append ( "}" );
				string res = sb0.ToString ();
				return res;
			}
		}
		
		/// <summary>
		/// Computes TYPE_HASH XOR (uri hash + offset) XOR (xsd hash + offset) once and then reuses
		/// the cached hash; a zero result is replaced by TYPE_HASH so the cache check keeps
		/// working.
		/// </summary>
		public override int GetHashCode()
		{
			{
				int hashcode;
				if ( hash == 0 )
				{
					hashcode = TYPE_HASH;
					hashcode ^= StringImpl.hashCode ( uri ) + 1227390492;
					hashcode ^= StringImpl.hashCode ( xsd ) + 1227393401;
					hash = ( hashcode == 0? TYPE_HASH: hashcode );
				}
				;
				return hash;
			}
		}
		
		/// <summary>
		/// ObjectImpl.clone runs first; the object returned is the shallow copy from
		/// base.MemberwiseClone.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;" )]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone ( this );
			object res = base.MemberwiseClone ();
			return res;
		}
	}
	
}
