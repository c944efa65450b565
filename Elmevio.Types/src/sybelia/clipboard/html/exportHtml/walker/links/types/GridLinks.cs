/*
 * Holds an ordered list of GridLink values in an ObjectArray; every changing operation returns a
 * new GridLinks around the array produced by the matching ObjectArray method, while the existing
 * instance keeps its own readonly reference. size, get and find read through to the array, and get
 * casts the stored object back to GridLink. eq, Equals and GetHashCode defer entirely to the
 * wrapped array.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links.types
{
	/// <summary>Instancias imutáveis do tipo de dados.
	/// Quando precisarem de ser modificadas, será entregue uma nova instância. </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridLinks : ImmObject
	{
		/// <summary>
		/// Ready-made empty list; new GridLinks() produces an equivalent one on the same
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly GridLinks EMPTY = new GridLinks(ObjectArray.ZERO);

		private readonly ObjectArray arr;

		private GridLinks(ObjectArray arr)
		{
			this.arr = arr;
		}

		public GridLinks() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Reads obj.arr without a null test, so callers must pass a list; Equals does so after its
		/// type check.
		/// </summary>
		public virtual bool eq(GridLinks obj)
		{
			bool result = arr.Equals(obj.arr);
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result = (obj is GridLinks && eq((GridLinks)obj) ? 1 : 0) != 0;
			return result;
		}

		public virtual int size()
		{
			int result = arr.size();
			return result;
		}

		/// <summary>
		/// add, put and insert all reject a null GridLink before the array is touched; remove and
		/// move only rearrange or drop existing entries.
		/// </summary>
		public virtual GridLinks add(GridLink elem)
		{
			SchemaException.ensure(elem != null);

			GridLinks result = new GridLinks(arr.add(elem));
			return result;
		}

		public virtual GridLinks put(int i, GridLink elem)
		{
			SchemaException.ensure(elem != null);

			GridLinks result = new GridLinks(arr.put(i, elem));
			return result;
		}

		public virtual GridLinks insert(int pos, GridLink elem)
		{
			SchemaException.ensure(elem != null);

			GridLinks result = new GridLinks(arr.insert(pos, elem));
			return result;
		}

		public virtual GridLinks remove(int index)
		{
			GridLinks result = new GridLinks(arr.remove(index));
			return result;
		}

		public virtual GridLinks move(int oldpos, int newpos)
		{
			GridLinks result = new GridLinks(arr.move(oldpos, newpos));
			return result;
		}

		/// <summary>
		/// Appends the argument's elements in order through add, building one intermediate list per
		/// element. Example: [g1] concat [g2, g3] yields [g1, g2, g3]; an empty argument returns
		/// this unchanged.
		/// </summary>
		public virtual GridLinks concat(GridLinks obj)
		{
			GridLinks result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		/// <summary>
		/// The index is passed to the array without a range check here, and the result is cast back
		/// to GridLink.
		/// </summary>
		public virtual GridLink get(int ix)
		{
			GridLink result = (GridLink)arr.get(ix);
			return result;
		}

		public virtual int find(GridLink elem)
		{
			int result = arr.find(elem);
			return result;
		}

		/// <summary>
		/// Each element is printed with its own ToString and followed by ", " unless it is the
		/// last, giving "[]" for an empty list.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer s__ = new java.lang.StringBuffer();
			s__.append("[");
			for (int i__ = 0; i__ < size(); i__++)
			{
				s__.append((object)get(i__));
				if (i__ < size() - 1)
				{
					s__.append(", ");
				}
			}
			s__.append("]");
			System.String result = s__.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			int result = arr.GetHashCode();
			return result;
		}
	}
}
