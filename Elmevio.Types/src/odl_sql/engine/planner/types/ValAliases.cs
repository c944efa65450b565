/*
 * Immutable ordered list of ValAlias values over an ObjectArray. Every edit goes to the array, and
 * the array it returns is wrapped in a new ValAliases, so old references keep their contents; add,
 * put and insert refuse null elements. get casts back to ValAlias, find searches the array, and
 * equality and hashing come from the array.
 */
namespace elmevio.odl_sql.engine.planner.types
{
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;
	using System.Text;

	public class ValAliases : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list, equal to new ValAliases().
		/// </summary>
		public static readonly ValAliases EMPTY = new ValAliases();
		private readonly ObjectArray arr;

		static ValAliases()
		{
			EMPTY = new ValAliases();
		}

		private ValAliases(ObjectArray arr)
		{
			this.arr = arr;
		}

		public ValAliases()
			: this(ObjectArray.ZERO)
		{
		}

		public virtual bool eq(ValAliases obj)
		{
			return this.arr.Equals(obj.arr);
		}

		public override bool Equals(Object obj)
		{
			return (obj is ValAliases && this.eq((ValAliases)(obj)));
		}

		public virtual int size()
		{
			return this.arr.size();
		}

		public virtual ValAliases add(ValAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new ValAliases(this.arr.add(elem));
		}

		/// <summary>
		/// Replaces position i in the returned copy; the receiver keeps its own element at i.
		/// </summary>
		public virtual ValAliases put(int i, ValAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new ValAliases(this.arr.put(i, elem));
		}

		public virtual ValAliases insert(int pos, ValAlias elem)
		{
			SchemaException.ensure(elem != null);
			return new ValAliases(this.arr.insert(pos, elem));
		}

		public virtual ValAliases remove(int index)
		{
			return new ValAliases(this.arr.remove(index));
		}

		/// <summary>
		/// The reordering itself is done by ObjectArray.move; this method only wraps its result.
		/// </summary>
		public virtual ValAliases move(int oldpos, int newpos)
		{
			return new ValAliases(this.arr.move(oldpos, newpos));
		}

		/// <summary>
		/// Appends each ValAlias of obj after the current ones, so [v1] plus [v2] gives [v1, v2];
		/// an empty obj returns this same instance.
		/// </summary>
		public virtual ValAliases concat(ValAliases obj)
		{
			ValAliases acc = this;
			for (int i = 0; i < obj.size(); i++)
			{
				acc = acc.add(obj.get(i));
			}
			return acc;
		}

		public virtual ValAlias get(int ix)
		{
			return (ValAlias)(this.arr.get(ix));
		}

		public virtual int find(ValAlias elem)
		{
			return this.arr.find(elem);
		}

		/// <summary>
		/// Each element prints through ValAlias.ToString, for example [{valref=r, colAlias=c}].
		/// </summary>
		override public String ToString()
		{
			StringBuilder sb = new StringBuilder();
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
