namespace elmevio.ui.appLogic.intf.types
{
	using System;
	
	/// <summary>
	/// Class <code>FileNotExistsError</code> models <code>FileNotExistsError</code> product data type
	/// of Elmevio schema.
	/// 
	/// <p>Its values are constructed using
	/// the following algebraic construction operations:
	/// <pre>
	/// FileNotExistsError: RECORD{ name STRING}
	/// </pre>
	/// 
	/// </summary>
	public class FileNotExistsError : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Starting value of the hash. The name's hash plus a fixed offset is XORed into it.
		/// </summary>
		private	const int TYPE_HASH = 174622453;
		
		/// <summary>
		/// Cached hash code. Zero means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly System.String name;
		
		/// <returns>				* @private.
		/// 
		/// </returns>
		private FileNotExistsError(System.String name)
		{
			// No null check here. create and setName both check first, so name is never null.
			hash = 0;
			this.name = name;
		}
		
		/// <summary> * Create an instance of product type <code>FileNotExistsError</code>.
		/// 
		/// </summary>
		/// <returns>		an instance of the product type <code>FileNotExistsError</code>
		/// * constructed with the given content.
		/// 
		/// </returns>
		public static FileNotExistsError create(System.String name)
		{
			schema.runtime.err.SchemaException.ensure(name != null);
			FileNotExistsError result = new FileNotExistsError(name);
			return result;
		}
		
		/// <summary> * Get the slot <code>name</code> of <code>FileNotExistsError</code> object.
		/// 
		/// </summary>
		/// <returns>		the slot value of <code>name</code> of this object.
		/// 
		/// </returns>
		public virtual System.String getName()
		{
			System.String result = name;
			return result;
		}
		
		/// <summary> * Create a new <code>FileNotExistsError</code> object from this 
		/// * with the updated value for the slot <code>name</code>.
		/// 
		/// </summary>
		/// <returns>		an updated value.
		/// 
		/// </returns>
		public virtual FileNotExistsError setName(System.String name)
		{
			// Builds a new error with the name replaced. This instance stays as it was.
			schema.runtime.err.SchemaException.ensure(name != null);
			FileNotExistsError result = new FileNotExistsError(name);
			return result;
		}
		
		/// <param name="obj">		The reference object with which to compare.
		/// </param>
		/// <returns>				<strong>true</strong> if obj is an FileNotExistsError instance and <br>
		/// * all the slots of <code>obj</code> are "equal" to the corresponding slots of 
		/// * this <code>FileNotExistsError</code> instance; <strong>false</strong> otherwise.
		/// 
		/// </returns>
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is FileNotExistsError && eq((FileNotExistsError) obj);
			return result;
		}
		
		/// <param name="obj">		A value to compare for equality with <code>FileNotExistsError</code> object.
		/// </param>
		public virtual bool eq(FileNotExistsError obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (System.Object.ReferenceEquals(this, obj))
			{
				result = true;
			}
			else
			{
				result = eqName(this, obj);
			}
			return result;
		}
		
		private static bool eqName(FileNotExistsError o1, FileNotExistsError o2)
		{
			System.String lhs = o1.getName();
			System.String rhs = o2.getName();
			// String.Equals is ordinal and case-sensitive, so names that differ only in letter
			// case are different errors.
			bool result = lhs == null?rhs == null:rhs != null && lhs.Equals(rhs);
			return result;
		}
		
		/// <returns>* @public.
		/// 
		/// </returns>
		public  override System.String ToString()
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("{");
			result.Append("name=");
			// Prints as {name=...} with the name unquoted.
			result.Append(getName());
			result.Append("}");
			System.String resultStr = result.ToString();
			return resultStr;
		}
		
		/// <returns>* @return	a hash code value for this <code>FileNotExistsError</code> object.
		/// 
		/// </returns>
		public  override int GetHashCode()
		{
			int theHash = hash;
			if (theHash == 0)
			{
				theHash = TYPE_HASH;
				// name is never null here because of the construction rule, so no check is needed
				// before hashing it.
				theHash ^= name.GetHashCode() + -605825061;
				// A computed zero is replaced by TYPE_HASH so that the cache is not read as empty.
				hash = theHash == 0?TYPE_HASH:theHash;
			}
			return hash;
		}
		
	}
}
