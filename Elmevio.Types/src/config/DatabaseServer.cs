/*
 * Holds a server connection's three strings as one value. create builds the first instance, and
 * each setter copies the two unchanged fields into a new instance. eq, Equals and GetHashCode read
 * the same three fields, so instances with equal strings compare equal and hash alike. A new field
 * therefore has to be added to the constructor, create, every setter, eq, ToString and
 * GetHashCode.
 */
namespace elmevio.config
{
	/// <summary>
	/// Immutable address, database and user for a server connection, where set methods return new
	/// instances. All three strings must be non-null; create and each setter check this, so
	/// GetHashCode can hash them without null tests.
	/// </summary>
	public class DatabaseServer : schema.runtime.datatypes.ImmObject
	{

		private const int TYPE_HASH = 337948862;

		/// <summary>
		/// Cached result of GetHashCode, zero until the first call computes it; the fields are
		/// readonly, so the cached value cannot go stale.
		/// </summary>
		private int hash = 0;

		private readonly System.String address;

		public virtual System.String getAddress()
		{
			System.String result = address;
			return result;
		}

		private readonly System.String database;

		public virtual System.String getDatabase()
		{
			System.String result = database;
			return result;
		}

		private readonly System.String user;

		public virtual System.String getUser()
		{
			System.String result = user;
			return result;
		}

		/// <summary>
		/// Stores the strings as given, with no checks; within this class it is called only from
		/// create and the setters, after their null checks.
		/// </summary>
		private DatabaseServer(System.String address, System.String database, System.String user)
		{
			this.address = address;
			this.database = database;
			this.user = user;
		}

		public static elmevio.config.DatabaseServer create(System.String address, System.String database, System.String user)
		{
			schema.runtime.err.SchemaException.ensure(address != null);
			schema.runtime.err.SchemaException.ensure(database != null);
			schema.runtime.err.SchemaException.ensure(user != null);
			elmevio.config.DatabaseServer result = new elmevio.config.DatabaseServer(address, database, user);
			return result;
		}

		/// <summary>
		/// Only the address changes; the receiver keeps its old value, so callers must use the
		/// returned instance.
		/// </summary>
		public virtual elmevio.config.DatabaseServer setAddress(System.String address)
		{
			schema.runtime.err.SchemaException.ensure(address != null);
			elmevio.config.DatabaseServer result = new elmevio.config.DatabaseServer(address, database, user);
			return result;
		}

		public virtual elmevio.config.DatabaseServer setDatabase(System.String database)
		{
			schema.runtime.err.SchemaException.ensure(database != null);
			elmevio.config.DatabaseServer result = new elmevio.config.DatabaseServer(address, database, user);
			return result;
		}

		public virtual elmevio.config.DatabaseServer setUser(System.String user)
		{
			schema.runtime.err.SchemaException.ensure(user != null);
			elmevio.config.DatabaseServer result = new elmevio.config.DatabaseServer(address, database, user);
			return result;
		}

		/// <summary>
		/// Anything that is not a DatabaseServer, null included, gives false without calling eq.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool result = obj is elmevio.config.DatabaseServer && eq((elmevio.config.DatabaseServer) obj);
			return result;
		}

		public virtual bool eq(elmevio.config.DatabaseServer obj)
		{
			bool result;
			// A null argument gives false and the same reference gives true, without reading
			// fields; otherwise address, database and user are compared in that order, and the
			// first difference ends the comparison.
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				result = eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj);
			}
			return result;
		}

		private static bool eqAddress(elmevio.config.DatabaseServer o1, elmevio.config.DatabaseServer o2)
		{
			System.String o1Address = o1.getAddress();
			System.String o2Address = o2.getAddress();
			// String.Equals here is an ordinal, case-sensitive comparison, so values differing
			// only in letter case make different servers.
			bool result = (o1Address == null) ? (o2Address == null) : o1Address.Equals((System.Object) o2Address);
			return result;
		}

		private static bool eqDatabase(elmevio.config.DatabaseServer o1, elmevio.config.DatabaseServer o2)
		{
			System.String o1Database = o1.getDatabase();
			System.String o2Database = o2.getDatabase();
			bool result = (o1Database == null) ? (o2Database == null) : o1Database.Equals((System.Object) o2Database);
			return result;
		}

		private static bool eqUser(elmevio.config.DatabaseServer o1, elmevio.config.DatabaseServer o2)
		{
			System.String o1User = o1.getUser();
			System.String o2User = o2.getUser();
			bool result = (o1User == null) ? (o2User == null) : o1User.Equals((System.Object) o2User);
			return result;
		}

		/// <summary>
		/// All three values are printed verbatim, as "{address=..., database=..., user=...}".
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("{");
			result.append("address=");
			result.append(getAddress());
			result.append(", ");
			result.append("database=");
			result.append(getDatabase());
			result.append(", ");
			result.append("user=");
			result.append(getUser());
			result.append("}");
			System.String str = result.ToString();
			return str;
		}

		/// <summary>
		/// Strings are hashed with the J# runtime string hash rather than
		/// System.String.GetHashCode. As in CustomOptions, 0 marks "not computed", so a zero result
		/// is stored as TYPE_HASH.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				result = TYPE_HASH;
				// Each string hash gets its own offset before the XOR, so the same text
				// contributes a different value depending on which field holds it.
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459;
				result ^= com.ms.vjsharp.lang.StringImpl.hashCode(user) + - 605599461;
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Public method that hides the inherited protected MemberwiseClone. The shallow copy also
		/// carries the cached hash, which still matches because all three fields are readonly and
		/// copied unchanged.
		/// </summary>
		virtual public System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
