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
		/// Shared empty instance. new GridLinks() wraps the same ObjectArray.ZERO.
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
		/// Equality and the hash both go to arr, so element comparison is ObjectArray's.
		/// </summary>
		public virtual bool eq(GridLinks obj)
		{
			bool ret__ = arr.Equals(obj.arr);
			return ret__;
		}

		public override bool Equals(object obj)
		{
			bool ret__ = (obj is GridLinks && eq((GridLinks)obj) ? 1 : 0) != 0;
			return ret__;
		}

		public virtual int size()
		{
			int ret__ = arr.size();
			return ret__;
		}

		/// <summary>
		/// The result wraps what arr.add returns, and this list keeps its own arr. A null link is
		/// refused here.
		/// </summary>
		public virtual GridLinks add(GridLink elem)
		{
			SchemaException.ensure(elem != null);

			GridLinks ret__ = new GridLinks(arr.add(elem));
			return ret__;
		}

		public virtual GridLinks put(int i, GridLink elem)
		{
			SchemaException.ensure(elem != null);

			GridLinks ret__ = new GridLinks(arr.put(i, elem));
			return ret__;
		}

		public virtual GridLinks insert(int pos, GridLink elem)
		{
			SchemaException.ensure(elem != null);

			GridLinks ret__ = new GridLinks(arr.insert(pos, elem));
			return ret__;
		}

		public virtual GridLinks remove(int index)
		{
			GridLinks ret__ = new GridLinks(arr.remove(index));
			return ret__;
		}

		public virtual GridLinks move(int oldpos, int newpos)
		{
			GridLinks ret__ = new GridLinks(arr.move(oldpos, newpos));
			return ret__;
		}

		/// <summary>
		/// Appends obj's links in order after this list's. An empty obj yields this very instance.
		/// </summary>
		public virtual GridLinks concat(GridLinks obj)
		{
			GridLinks lel__ = this;
			for (int i__ = 0; i__ < obj.size(); i__++)
			{
				lel__ = lel__.add(obj.get(i__));
			}
			GridLinks ret__ = lel__;
			return ret__;
		}

		/// <summary>
		/// The cast is sound because only add, put and insert store elements, and all of them are
		/// typed GridLink.
		/// </summary>
		public virtual GridLink get(int ix)
		{
			GridLink ret__ = (GridLink)arr.get(ix);
			return ret__;
		}

		public virtual int find(GridLink elem)
		{
			int ret__ = arr.find(elem);
			return ret__;
		}

		/// <summary>
		/// ", " is written only between items, so an empty list gives "[]".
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
			System.String ret__ = s__.ToString();
			return ret__;
		}

		public override int GetHashCode()
		{
			int ret__ = arr.GetHashCode();
			return ret__;
		}
	}
}
