/*
 * Stores an ordered list of CTable records in a private ObjectArray and is never changed after
 * construction: add, put, insert, remove, move and concat all return a new CTables built over the
 * array produced by the ObjectArray call. The add, put and insert methods refuse a null CTable
 * through SchemaException.ensure. Equals and GetHashCode forward to the wrapped array.
 */
namespace elmevio.odl_sql.engine.planner.types {

	using System;

	using schema.runtime.datatypes;

	using schema.runtime.@internal.datatypes;

	using schema.runtime.err;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CTables : ImmObject
	{
		public static readonly CTables EMPTY = new CTables();

		
		private CTables(ObjectArray arr) : base()
		{
			this.arr = arr;
		}

		public CTables() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Reads obj.arr directly, so obj must not be null here; Equals does the type and null
		/// check first.
		/// </summary>
		public virtual bool eq(CTables obj)
		{
			bool rv = this.arr.Equals(obj.arr);
			
			return rv;
		}

		public override bool Equals(Object obj)
		{
			bool rv;
			rv = (obj is CTables && this.eq((CTables)obj)) ? true : false;
			
			return rv;
		}

		public virtual int size()
		{
			int rv;
			rv = this.arr.size();
			
			return rv;
		}

		public virtual CTables add(CTable elem)
		{
			SchemaException.ensure(elem != null);
			CTables rv = new CTables(this.arr.add(elem));
			
			return rv;
		}

		public virtual CTables put(int i, CTable elem)
		{
			SchemaException.ensure(elem != null);
			CTables rv = new CTables(this.arr.put(i, elem));
			
			return rv;
		}

		public virtual CTables insert(int pos, CTable elem)
		{
			SchemaException.ensure(elem != null);
			CTables rv = new CTables(this.arr.insert(pos, elem));
			
			return rv;
		}

		public virtual CTables remove(int index)
		{
			CTables rv = new CTables(this.arr.remove(index));
			
			return rv;
		}

		public virtual CTables move(int oldpos, int newpos)
		{
			CTables rv = new CTables(this.arr.move(oldpos, newpos));
			
			return rv;
		}

		/// <summary>
		/// Each element of obj goes through add, which repeats the null check; when obj is empty
		/// the loop never runs and this instance is returned.
		/// </summary>
		public virtual CTables concat(CTables obj)
		{
			CTables rv = this;
			for (int i = 0; i < obj.size(); i++)
			{
				rv = rv.add(obj.get(i));
			}
			
			return rv;
		}

		public virtual CTable get(int ix)
		{
			CTable rv = (CTable)this.arr.get(ix);
			
			return rv;
		}

		public virtual int find(CTable elem)
		{
			int rv = this.arr.find(elem);
			
			return rv;
		}

		/// <summary>
		/// Produces an opening bracket, each table's ToString joined by a comma and a space, then a
		/// closing bracket, so an empty list prints as [].
		/// </summary>
		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			String rv = sb.ToString();
			
			return rv;
		}

		public override int GetHashCode()
		{
			int rv = this.arr.GetHashCode();
			return rv;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)][com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly ObjectArray arr;
	}
}
