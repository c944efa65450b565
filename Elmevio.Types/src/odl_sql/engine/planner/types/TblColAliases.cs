/*
 * Immutable ordered list of TblColAlias values backed by an ObjectArray. Each edit (add, put,
 * insert, remove, move) is passed to the array, and the array it returns is wrapped in a new
 * TblColAliases. The receiver is therefore unchanged, and callers must keep the result. Elements
 * added through add, put and insert must be non-null.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;
	using System.Text;

	public class TblColAliases : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list; like the public constructor, it starts from ObjectArray.ZERO.
		/// </summary>
		public static readonly TblColAliases EMPTY = new TblColAliases();
		private readonly ObjectArray arr;
		
		static TblColAliases()
		{
			EMPTY = new TblColAliases();
		}

		private TblColAliases(ObjectArray arr)
		{
			this.arr = arr;
		}

		public TblColAliases()
			: this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Equality, like the hash code below, is delegated to the backing array, so two lists
		/// match when their arrays do.
		/// </summary>
		public virtual bool eq(TblColAliases obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return (obj is TblColAliases && this.eq((TblColAliases)(obj)));
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual TblColAliases add(TblColAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new TblColAliases(this.arr.add(elem));
		}

		public virtual TblColAliases put(int i, TblColAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new TblColAliases(this.arr.put(i, elem));
		}

		public virtual TblColAliases insert(int pos, TblColAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new TblColAliases(this.arr.insert(pos, elem));
		}

		public virtual TblColAliases remove(int index)
		{
			return new TblColAliases(this.arr.remove(index));
		}
		
		public virtual TblColAliases move(int oldpos, int newpos)
		{
			return new TblColAliases(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends obj's elements in order, one add at a time; for example, [a] concat [b, c]
		/// yields [a, b, c]. If obj is empty, this same instance is returned.
		/// </summary>
		public virtual TblColAliases concat(TblColAliases obj)
		{
			TblColAliases acc = this;
			for (int i = 0; i < obj.size(); i++)
			{
				acc = acc.add(obj.get(i));
			}
			return acc;
		}

		public virtual TblColAlias get(int ix)
		{
			// The cast is to TblColAlias because the edit methods accept only that type.
			return (TblColAlias)(this.arr.get(ix));
		}

		public virtual int find(TblColAlias elem)
		{
			return this.arr.find(elem);
		}

		override public String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			// The separator goes only between elements, so an empty list prints [] and a single
			// element prints [x].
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
