/*
 * Holds four StringInput values for server, db, user and password as an immutable record, built
 * only through create, which rejects any null argument via SchemaException.ensure. Each setter
 * returns a fresh instance with one field replaced and leaves the receiver unchanged, so callers
 * must keep the returned object. Equals and eq compare the four fields in turn through
 * StringInput.eq. GetHashCode folds the same four fields into one value and caches it in the hash
 * field on first use.
 */
namespace elmevio.ui.appLogic.mgrs.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DBDataSourceInputs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash computation, and the value stored instead when the combined hash comes
		/// out as zero.
		/// </summary>
		private const int TYPE_HASH = - 115549364;
		/// <summary>
		/// Lazily cached hash; zero means not yet computed, which is why GetHashCode never stores
		/// zero here.
		/// </summary>
		private int hash;
		
		private readonly elmevio.ui.appLogic.dialog.types.StringInput server;
		private readonly elmevio.ui.appLogic.dialog.types.StringInput db;
		private readonly elmevio.ui.appLogic.dialog.types.StringInput user;
		private readonly elmevio.ui.appLogic.dialog.types.StringInput password;
		/// <summary>
		/// Private, so instances come from create or a setter, each of which checks for null first;
		/// hash starts at zero so the first GetHashCode call computes it.
		/// </summary>
		private DBDataSourceInputs(elmevio.ui.appLogic.dialog.types.StringInput server, elmevio.ui.appLogic.dialog.types.StringInput db, elmevio.ui.appLogic.dialog.types.StringInput user, elmevio.ui.appLogic.dialog.types.StringInput password)
		{
			hash = 0;
			this.server = server;
			this.db = db;
			this.user = user;
			this.password = password;
		}
		/// <summary>
		/// Checks the arguments in the order server, db, user, password and fails on the first null
		/// before any object is allocated.
		/// </summary>
		public static DBDataSourceInputs create(elmevio.ui.appLogic.dialog.types.StringInput server, elmevio.ui.appLogic.dialog.types.StringInput db, elmevio.ui.appLogic.dialog.types.StringInput user, elmevio.ui.appLogic.dialog.types.StringInput password)
		{
			schema.runtime.err.SchemaException.ensure(server != null);
			schema.runtime.err.SchemaException.ensure(db != null);
			schema.runtime.err.SchemaException.ensure(user != null);
			schema.runtime.err.SchemaException.ensure(password != null);
			DBDataSourceInputs result = new DBDataSourceInputs(server, db, user, password);
			return result;
		}
		
		public virtual elmevio.ui.appLogic.dialog.types.StringInput getServer()
		{
			elmevio.ui.appLogic.dialog.types.StringInput result = this.server;
			return result;
		}
		
		public virtual elmevio.ui.appLogic.dialog.types.StringInput getDb()
		{
			elmevio.ui.appLogic.dialog.types.StringInput result = this.db;
			return result;
		}
		
		public virtual elmevio.ui.appLogic.dialog.types.StringInput getUser()
		{
			elmevio.ui.appLogic.dialog.types.StringInput result = this.user;
			return result;
		}
		
		public virtual elmevio.ui.appLogic.dialog.types.StringInput getPassword()
		{
			elmevio.ui.appLogic.dialog.types.StringInput result = this.password;
			return result;
		}
		
		/// <summary>
		/// The parameter shadows the field of the same name, so the constructor call takes the new
		/// server plus the receiver's db, user and password; renaming the parameter would silently
		/// copy the old server instead.
		/// </summary>
		public virtual DBDataSourceInputs setServer(elmevio.ui.appLogic.dialog.types.StringInput server)
		{
			schema.runtime.err.SchemaException.ensure(server != null);
			DBDataSourceInputs result = new DBDataSourceInputs(server, db, user, password);
			return result;
		}
		
		/// <summary>
		/// Same shadowing pattern as setServer: only db is replaced, the other three come from the
		/// receiver.
		/// </summary>
		public virtual DBDataSourceInputs setDb(elmevio.ui.appLogic.dialog.types.StringInput db)
		{
			schema.runtime.err.SchemaException.ensure(db != null);
			DBDataSourceInputs result = new DBDataSourceInputs(server, db, user, password);
			return result;
		}
		
		public virtual DBDataSourceInputs setUser(elmevio.ui.appLogic.dialog.types.StringInput user)
		{
			schema.runtime.err.SchemaException.ensure(user != null);
			DBDataSourceInputs result = new DBDataSourceInputs(server, db, user, password);
			return result;
		}
		
		public virtual DBDataSourceInputs setPassword(elmevio.ui.appLogic.dialog.types.StringInput password)
		{
			schema.runtime.err.SchemaException.ensure(password != null);
			DBDataSourceInputs result = new DBDataSourceInputs(server, db, user, password);
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result = ((obj is DBDataSourceInputs) && this.eq((DBDataSourceInputs) obj))?true:false;
			return result;
		}
		
		/// <summary>
		/// Null yields false and the same reference yields true without any field checks; otherwise
		/// the four comparisons run left to right and stop at the first mismatch.
		/// </summary>
		public virtual bool eq(DBDataSourceInputs obj)
		{
			bool result;
			if ((System.Object) obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				result = (DBDataSourceInputs.eqServer(this, obj) && DBDataSourceInputs.eqDb(this, obj) && DBDataSourceInputs.eqUser(this, obj) && DBDataSourceInputs.eqPassword(this, obj))?true:false;
			}
			return result;
		}
		
		/// <summary>
		/// Treats two null fields as equal and a single null as unequal, although create and the
		/// setters never store null; non-null values are compared through StringInput.eq.
		/// </summary>
		private static bool eqServer(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			bool result;
			elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getServer();
			elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getServer();
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = (((v2 != null) && v1.eq(v2))?true:false);
			}
			return result;
		}
		
		private static bool eqDb(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			bool result;
			elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getDb();
			elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getDb();
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = (((v2 != null) && v1.eq(v2))?true:false);
			}
			return result;
		}
		
		private static bool eqUser(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			bool result;
			elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getUser();
			elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getUser();
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = (((v2 != null) && v1.eq(v2))?true:false);
			}
			return result;
		}
		
		private static bool eqPassword(DBDataSourceInputs o1, DBDataSourceInputs o2)
		{
			bool result;
			elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getPassword();
			elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getPassword();
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = (((v2 != null) && v1.eq(v2))?true:false);
			}
			return result;
		}
		
		/// <summary>
		/// Renders as {server=..., db=..., user=..., password=...}, with each StringInput appended
		/// as an object, so its own string form appears in the output.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer s = new java.lang.StringBuffer();
			s.append("{");
			s.append("server=");
			s.append((System.Object) this.getServer());
			s.append(", ");
			s.append("db=");
			s.append((System.Object) this.getDb());
			s.append(", ");
			s.append("user=");
			s.append((System.Object) this.getUser());
			s.append(", ");
			s.append("password=");
			s.append((System.Object) this.getPassword());
			s.append("}");
			System.String result = s.ToString();
			return result;
		}
		
		/// <summary>
		/// XORs the seed with each field's hash plus a per-field offset, calling GetHashCode on all
		/// four fields, which create guarantees are non-null. A zero total is stored as TYPE_HASH
		/// so later calls see the cache as filled.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (server.GetHashCode() + 2064677011);
				h ^= (db.GetHashCode() + - 1345880626);
				h ^= (user.GetHashCode() + - 605599461);
				h ^= (password.GetHashCode() + - 282398741);
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			result = hash;
			return result;
		}

		/// <summary>
		/// Shallow copy through base.MemberwiseClone: the copy shares the four StringInput
		/// references and carries over the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
}
