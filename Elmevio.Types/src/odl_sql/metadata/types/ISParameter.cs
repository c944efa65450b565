/*
 * Immutable record of a routine parameter: its name, datatype text and parameter_mode text, all
 * stored as plain strings with no validation beyond non-null. Instances come from create or from a
 * setter, which copies the other two fields into a new object. Equality compares the three strings
 * with string.Equals, and the hash combines their string hashes and is cached per instance.
 */
namespace elmevio.odl_sql.metadata.types
{
	using ImmObject = schema.runtime.datatypes.ImmObject;
	using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException = schema.runtime.err.SchemaException;
	
	//--- Classname: ISParameter
	//--- Package: types
	
	public class ISParameter : ImmObject
	{
		/// <summary>
		/// Lazily computed hash. Zero means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly System.String name;
		private readonly System.String datatype;
		private readonly System.String parameter_mode;
		private const int TYPE_HASH = -1795720801;
		
		//--- constructors
		private ISParameter(System.String name, System.String datatype, System.String parameter_mode)
		{
			this.hash = 0;
			this.name = name;
			this.datatype = datatype;
			this.parameter_mode = parameter_mode;
			return ;
		}
		public static ISParameter create(System.String name, System.String datatype, System.String parameter_mode)
		{
			// All three strings are required, and GetHashCode calls GetHashCode on each without a
			// null check. An empty string passes this check.
			SchemaException.ensure(name != null);
			SchemaException.ensure(datatype != null);
			SchemaException.ensure(parameter_mode != null);
			ISParameter res = new ISParameter(name, datatype, parameter_mode);
			return res;
		}
		//--- getters
		public virtual System.String getName()
		{
			System.String res = this.name;
			return res;
		}
		public virtual System.String getDatatype()
		{
			System.String res = this.datatype;
			return res;
		}
		public virtual System.String getParameter_mode()
		{
			System.String res = this.parameter_mode;
			return res;
		}
		//--- setters
		public virtual ISParameter setName(System.String name)
		{
			SchemaException.ensure(name != null);
			// Returns a new parameter. The receiver, and any hash it has cached, stay as they
			// were.
			ISParameter res = new ISParameter(name, datatype, parameter_mode);
			return res;
		}
		public virtual ISParameter setDatatype(System.String datatype)
		{
			SchemaException.ensure(datatype != null);
			ISParameter res = new ISParameter(name, datatype, parameter_mode);
			return res;
		}
		public virtual ISParameter setParameter_mode(System.String parameter_mode)
		{
			SchemaException.ensure(parameter_mode != null);
			ISParameter res = new ISParameter(name, datatype, parameter_mode);
			return res;
		}
		public  override bool Equals(System.Object obj)
		{
			// Null or any other type yields false before eq is reached.
			bool res = (obj is ISParameter) && eq((ISParameter) obj);
			return res;
		}
		public virtual bool eq(ISParameter obj)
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
				// Compares in the order name, datatype, parameter_mode and stops at the first
				// mismatch.
				res = eqName(this, obj) && eqDatatype(this, obj) && eqParameter_mode(this, obj);
			}
			return res;
		}
		
		//--- equals -> fields
		private static bool eqName(ISParameter o1, ISParameter o2)
		{
			System.String f1 = o1.getName();
			System.String f2 = o2.getName();
			// string.Equals is ordinal and case-sensitive, so "IN" and "in" count as different
			// values.
			bool res = f1 == null?f2 == null:f2 != null && f1.Equals(f2);
			return res;
		}
		private static bool eqDatatype(ISParameter o1, ISParameter o2)
		{
			System.String f1 = o1.getDatatype();
			System.String f2 = o2.getDatatype();
			bool res = f1 == null?f2 == null:f2 != null && f1.Equals(f2);
			return res;
		}
		private static bool eqParameter_mode(ISParameter o1, ISParameter o2)
		{
			System.String f1 = o1.getParameter_mode();
			System.String f2 = o2.getParameter_mode();
			bool res = f1 == null?f2 == null:f2 != null && f1.Equals(f2);
			return res;
		}
		public  override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("name=");
			// Example output: {name=p1, datatype=int, parameter_mode=IN}.
			buf.Append(getName());
			buf.Append(", ");
			buf.Append("datatype=");
			buf.Append(getDatatype());
			buf.Append(", ");
			buf.Append("parameter_mode=");
			buf.Append(getParameter_mode());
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
				// Each field's hash gets its own offset, so identical text in two fields does not
				// cancel out under XOR.
				res ^= name.GetHashCode() + -605825061;
				res ^= datatype.GetHashCode() + 290639668;
				res ^= parameter_mode.GetHashCode() + -543024695;
				
				// Zero is swapped for TYPE_HASH so the cache test keeps working. String hashes can
				// differ between process runs in .NET, so the cached value is meaningful only
				// within one process.
				hash = (res != 0)?res:TYPE_HASH;
			}
			res = hash;
			return res;
		}
	}
}
