/*
 * Holds the address, database, user and password of a SQL server as an immutable value. create and
 * the set methods check that each string is non-null through SchemaException.ensure and then build
 * a fresh instance, so no method changes an existing object. Equality compares all four strings
 * with StringImpl.equals. The hash code comes from the same four fields and is computed on first
 * use, then cached in hash. ToString renders the form {address=..., database=..., user=...,
 * password=...}.
 */
using java.lang;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.err;

namespace elmevio.odl.intf.types.server
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLServer : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash code, and the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 942662289;
		 
		/// <summary>
		/// Cached hash code; zero means it has not been computed yet, so GetHashCode never stores
		/// zero here.
		/// </summary>
		private int hash;
		private readonly string address;
		private readonly string database;
		private readonly string user;
		private readonly string password;
		
		/// <summary>
		/// Called only by create and the set methods, after their null checks; hash starts at zero
		/// so each new instance computes its own hash lazily.
		/// </summary>
		private SQLServer(string address, string database, string user, string password)
		{
			 
			this.hash = 0;
			this.address = address;
			this.database = database;
			this.user = user;
			this.password = password;
		}
		
		/// <summary>
		/// All four arguments must be non-null; they are checked one by one in parameter order
		/// through SchemaException.ensure before any object is built.
		/// </summary>
		public static elmevio.odl.intf.types.server.SQLServer create(string address, string database, string user, string password)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( address == null? false: true ) );
			}
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( database == null? false: true ) );
			}
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( user == null? false: true ) );
			}
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( password == null? false: true ) );
			}
			elmevio.odl.intf.types.server.SQLServer obj = new elmevio.odl.intf.types.server.SQLServer ( address, database, user, password );
			return obj;
		}
		
		public virtual string getAddress()
		{
			string val_ = address;
			return val_;
		}
		
		public virtual string getDatabase()
		{
			string val_ = database;
			return val_;
		}
		
		public virtual string getUser()
		{
			string val_ = user;
			return val_;
		}
		
		public virtual string getPassword()
		{
			string val_ = password;
			return val_;
		}
		
		/// <summary>
		/// Returns a new instance with only the address replaced, copying the other three fields
		/// from this one, which is left as it was; the new instance starts with hash zero, so its
		/// hash code follows its own contents. The other three set methods follow the same pattern.
		/// </summary>
		public virtual elmevio.odl.intf.types.server.SQLServer setAddress(string address)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( address == null? false: true ) );
			}
			elmevio.odl.intf.types.server.SQLServer res = new elmevio.odl.intf.types.server.SQLServer ( address, database, user, password );
			return res;
		}
		
		public virtual elmevio.odl.intf.types.server.SQLServer setDatabase(string database)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( database == null? false: true ) );
			}
			elmevio.odl.intf.types.server.SQLServer res = new elmevio.odl.intf.types.server.SQLServer ( address, database, user, password );
			return res;
		}
		
		public virtual elmevio.odl.intf.types.server.SQLServer setUser(string user)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( user == null? false: true ) );
			}
			elmevio.odl.intf.types.server.SQLServer res = new elmevio.odl.intf.types.server.SQLServer ( address, database, user, password );
			return res;
		}
		
		public virtual elmevio.odl.intf.types.server.SQLServer setPassword(string password)
		{
			{
				;
				schema.runtime.err.SchemaException.ensure ( ( password == null? false: true ) );
			}
			elmevio.odl.intf.types.server.SQLServer res = new elmevio.odl.intf.types.server.SQLServer ( address, database, user, password );
			return res;
		}
		
		/// <summary>
		/// The type test comes first, so null or any object that is not a SQLServer yields false
		/// before eq is reached.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool res = obj is elmevio.odl.intf.types.server.SQLServer && eq ( (elmevio.odl.intf.types.server.SQLServer) obj );
			return res;
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true without any field checks; otherwise
		/// fields are compared in the order address, database, user, password, and &amp;&amp; stops
		/// at the first mismatch.
		/// </summary>
		public virtual bool eq(elmevio.odl.intf.types.server.SQLServer obj)
		{
			bool res = obj == null? false: this == obj? true: elmevio.odl.intf.types.server.SQLServer.eqAddress ( this, obj ) && elmevio.odl.intf.types.server.SQLServer.eqDatabase ( this, obj ) && elmevio.odl.intf.types.server.SQLServer.eqUser ( this, obj ) && elmevio.odl.intf.types.server.SQLServer.eqPassword ( this, obj );
			return res;
		}
		
		/// <summary>
		/// Two nulls count as equal and one null as unequal; otherwise StringImpl.equals decides.
		/// The other eq helpers below use the same rule.
		/// </summary>
		private static bool eqAddress(elmevio.odl.intf.types.server.SQLServer o1, elmevio.odl.intf.types.server.SQLServer o2)
		{
			string v1 = o1.getAddress ();
			string v2 = o2.getAddress ();
			{{
						bool res = v1 == null?
							   v2 == null: v2 != null && StringImpl.equals(v1, v2);
						return res;
			}}
		}
		
		private static bool eqDatabase(elmevio.odl.intf.types.server.SQLServer o1, elmevio.odl.intf.types.server.SQLServer o2)
		{
			string v1 = o1.getDatabase ();
			string v2 = o2.getDatabase ();
			{{
						bool res = v1 == null?
							   v2 == null: v2 != null && StringImpl.equals(v1, v2);
						return res;
			}}
		}
		
		private static bool eqUser(elmevio.odl.intf.types.server.SQLServer o1, elmevio.odl.intf.types.server.SQLServer o2)
		{
			string v1 = o1.getUser ();
			string v2 = o2.getUser ();
			{{
						bool res = v1 == null?
							   v2 == null: v2 != null && StringImpl.equals(v1, v2);
						return res;
			}}
		}
		
		private static bool eqPassword(elmevio.odl.intf.types.server.SQLServer o1, elmevio.odl.intf.types.server.SQLServer o2)
		{
			string v1 = o1.getPassword ();
			string v2 = o2.getPassword ();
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
				sb0.append ( "address=" );
				sb0.append ( this.getAddress () );
				sb0.append ( ", " );
				sb0.append ( "database=" );
				sb0.append ( this.getDatabase () );
				sb0.append ( ", " );
				sb0.append ( "user=" );
				sb0.append ( this.getUser () );
				sb0.append ( ", " );
				sb0.append ( "password=" );
				sb0.append ( this.getPassword () );
				sb0.append ( "}" );
				string res = sb0.ToString ();
				return res;
			}
		}
		
		/// <summary>
		/// Each field's StringImpl.hashCode plus a fixed per-field offset is XORed into TYPE_HASH;
		/// a zero result is stored as TYPE_HASH so the zero check keeps meaning not computed. Any
		/// field added to eq must also be mixed in here so that equal objects keep equal hash
		/// codes.
		/// </summary>
		public override int GetHashCode()
		{
			{
				int hashcode;
				if ( hash == 0 )
				{
					hashcode = TYPE_HASH;
					hashcode ^= StringImpl.hashCode ( address ) + 743603364;
					hashcode ^= StringImpl.hashCode ( database ) + 290080459;
					hashcode ^= StringImpl.hashCode ( user ) + -605599461;
					hashcode ^= StringImpl.hashCode ( password ) + -282398741;
					hash = ( hashcode == 0? TYPE_HASH: hashcode );
				}
				;
				return hash;
			}
		}
		
		/// <summary>
		/// Calls ObjectImpl.clone first, then returns the shallow copy from base.MemberwiseClone,
		/// which carries the same field references and the cached hash.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;" )]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone ( this );
			object res = base.MemberwiseClone ();
			return res;
		}
	}
	
}
