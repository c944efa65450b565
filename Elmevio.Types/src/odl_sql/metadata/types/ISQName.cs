/*
 * Immutable qualified name made of a name, a schema and an optional package name. create and the
 * setters require name and schema but accept null for the package, and tryGetPackageName returns
 * that null as is. Equality compares all three strings ordinally, treating two null packages as
 * equal. The cached hash gives a missing package its own fixed contribution.
 */
namespace elmevio.odl_sql.metadata.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	
	//--- Classname: ISQName
	//--- Package: types
	
	public class ISQName : ImmObject
	{
		/// <summary>
		/// Cached hash. Zero means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly System.String name;
		private readonly System.String schema;
		private readonly System.String packageName;
		private const int TYPE_HASH = -1478262894;
		
		//--- constructors
		private ISQName(System.String name, System.String schema, System.String packageName)
		{
			this.hash = 0;
			this.name = name;
			this.schema = schema;
			this.packageName = packageName;
			return ;
		}
		public static ISQName create(System.String name, System.String schema, System.String packageNameOrNull)
		{
			// Only name and schema are checked, so a call like create("orders", "sales", null) is
			// valid.
			SchemaException.ensure(name != null);
			SchemaException.ensure(schema != null);
			ISQName res = new ISQName(name, schema, packageNameOrNull);
			return res;
		}
		//--- getters
		public virtual System.String getName()
		{
			System.String res = this.name;
			return res;
		}
		public virtual System.String getSchema()
		{
			System.String res = this.schema;
			return res;
		}
		public virtual System.String tryGetPackageName()
		{
			System.String res = this.packageName;
			return res;
		}
		//--- setters
		public virtual ISQName setName(System.String name)
		{
			SchemaException.ensure(name != null);
			ISQName res = new ISQName(name, this.schema, packageName);
			return res;
		}
		public virtual ISQName setSchema(System.String schema)
		{
			SchemaException.ensure(schema != null);
			ISQName res = new ISQName(name, schema, packageName);
			return res;
		}
		/// <summary>
		/// Keeps name and schema. Passing null removes the package part.
		/// </summary>
		public virtual ISQName setPackageName(System.String packageNameOrNull)
		{
			ISQName res = new ISQName(name, this.schema, packageNameOrNull);
			return res;
		}
		public  override bool Equals(System.Object obj)
		{
			bool res = (obj is ISQName) && eq((ISQName) obj);
			return res;
		}
		public virtual bool eq(ISQName obj)
		{
			bool res;
			if (obj == null)
			{
				res = false;
			}
			else if (System.Object.ReferenceEquals(this, obj))
			{
				res = true;
			}
			else
			{
				// Compares in the order name, schema, package and stops at the first difference.
				res = eqName(this, obj) && eqSchema(this, obj) && eqPackageName(this, obj);
			}
			return res;
		}
		
		//--- equals -> fields
		private static bool eqName(ISQName o1, ISQName o2)
		{
			System.String f1 = o1.getName();
			System.String f2 = o2.getName();
			bool res = f1 == null?f2 == null:f2 != null && f1.Equals(f2);
			return res;
		}
		private static bool eqSchema(ISQName o1, ISQName o2)
		{
			System.String f1 = o1.getSchema();
			System.String f2 = o2.getSchema();
			bool res = f1 == null?f2 == null:f2 != null && f1.Equals(f2);
			return res;
		}
		private static bool eqPackageName(ISQName o1, ISQName o2)
		{
			System.String f1 = o1.tryGetPackageName();
			System.String f2 = o2.tryGetPackageName();
			// The null handling matters here because the package is the one field that can be
			// null: two names without a package match, while one without and one with a package
			// differ.
			bool res = f1 == null?f2 == null:f2 != null && f1.Equals(f2);
			return res;
		}
		public  override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("name=");
			buf.Append(getName());
			buf.Append(", ");
			buf.Append("schema=");
			buf.Append(getSchema());
			buf.Append(", ");
			buf.Append("packageName=");
			// StringBuilder appends nothing for a null string, so a missing package prints as
			// "packageName=}".
			buf.Append(tryGetPackageName());
			buf.Append("}");
			System.String res = buf.ToString();
			return res;
		}
		public  override int GetHashCode()
		{
			int res;
			if (hash == 0)
			{
				res = TYPE_HASH;
				res ^= name.GetHashCode() + -605825061;
				res ^= schema.GetHashCode() + 2062515953;
				// A null package contributes just the offset 405117089, while a present package
				// adds its string hash to that same offset.
				res ^= (packageName != null)?packageName.GetHashCode() + 405117089:405117089;
				
				// Zero is replaced by TYPE_HASH so the lazy check above sees the hash as stored.
				hash = (res != 0)?res:TYPE_HASH;
			}
			res = hash;
			return res;
		}
	}
}
