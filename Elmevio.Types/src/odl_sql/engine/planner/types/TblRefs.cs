/*
 * Immutable ordered list of non-null strings over an ObjectArray. Each change wraps the array's
 * result in a fresh TblRefs and leaves the receiver as it was. get casts elements back to String,
 * find searches the array, and equality and hashing come straight from the array.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;
	using System.Text;

	public class TblRefs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance, equal to any new TblRefs().
		/// </summary>
		public static readonly TblRefs EMPTY = new TblRefs();
		private readonly ObjectArray arr;

		static TblRefs()
		{
			EMPTY = new TblRefs();
		}

		private TblRefs(ObjectArray arr)
		{
			this.arr = arr;
		}

		public TblRefs()
			: this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(TblRefs obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return (obj is TblRefs && this.eq((TblRefs)(obj)));
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		/// <summary>
		/// Null strings are rejected here and in put and insert, so every element stored through
		/// this class is non-null.
		/// </summary>
		public virtual TblRefs add(String elem)
		{
			SchemaException.ensure(elem != null);
			return new TblRefs(this.arr.add(elem));
		}

		public virtual TblRefs put(int i, String elem)
		{
			SchemaException.ensure(elem != null);
			return new TblRefs(this.arr.put(i, elem));
		}

		public virtual TblRefs insert(int pos, String elem)
		{
			SchemaException.ensure(elem != null);
			return new TblRefs(this.arr.insert(pos, elem));
		}

		public virtual TblRefs remove(int index)
		{
			return new TblRefs(this.arr.remove(index));
		}
		
		public virtual TblRefs move(int oldpos, int newpos)
		{
			return new TblRefs(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Adds obj's strings after this list's own, in order; an empty obj returns this same
		/// instance.
		/// </summary>
		public virtual TblRefs concat(TblRefs obj)
		{
			TblRefs acc = this;
			for (int i = 0; i < obj.size(); i++)
			{
				acc = acc.add(obj.get(i));
			}
			return acc;
		}

		public virtual String get(int ix)
		{
			return (String)(this.arr.get(ix));
		}

		public virtual int find(String elem)
		{
			return this.arr.find(elem);
		}

		override public String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			// Prints the strings comma-separated inside brackets, for example [t1, t2].
			for (int i = 0; i < this.size(); i++)
			{
				sb.Append(this.get(i));
				if (i < this.size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
