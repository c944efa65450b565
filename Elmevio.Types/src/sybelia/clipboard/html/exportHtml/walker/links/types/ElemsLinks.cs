/*
 * Keeps an ordered sequence of ElemsLink values inside an ObjectArray and offers list operations
 * that each return a new ElemsLinks wrapping the array the matching ObjectArray call hands back.
 * Reads go straight through to the array, with get casting each stored object back to ElemsLink.
 * Equality and hashing are those of the wrapped ObjectArray, so two lists compare by their arrays.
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
	public class ElemsLinks : ImmObject
	{
		/// <summary>
		/// Shared empty list built on ObjectArray.ZERO; the public parameterless constructor starts
		/// from the same array.
		/// </summary>
		public static readonly ElemsLinks EMPTY = new ElemsLinks(ObjectArray.ZERO);

		private readonly ObjectArray arr;

		private ElemsLinks(ObjectArray arr)
		{
			this.arr = arr;
		}

		public ElemsLinks() : this(ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// obj must not be null, because its arr field is read directly; Equals reaches this only
		/// after its type test passes.
		/// </summary>
		public virtual bool eq(ElemsLinks obj)
		{
			bool result = arr.Equals(obj.arr);
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result = (obj is ElemsLinks && eq((ElemsLinks)obj) ? 1 : 0) != 0;
			return result;
		}

		public virtual int size()
		{
			int result = arr.size();
			return result;
		}

		/// <summary>
		/// Rejects a null element before the array is asked to append it; put and insert do the
		/// same, while remove and move take no element.
		/// </summary>
		public virtual ElemsLinks add(ElemsLink elem)
		{
			SchemaException.ensure(elem != null);

			ElemsLinks result = new ElemsLinks(arr.add(elem));
			return result;
		}

		public virtual ElemsLinks put(int i, ElemsLink elem)
		{
			SchemaException.ensure(elem != null);

			ElemsLinks result = new ElemsLinks(arr.put(i, elem));
			return result;
		}

		public virtual ElemsLinks insert(int pos, ElemsLink elem)
		{
			SchemaException.ensure(elem != null);

			ElemsLinks result = new ElemsLinks(arr.insert(pos, elem));
			return result;
		}

		public virtual ElemsLinks remove(int index)
		{
			ElemsLinks result = new ElemsLinks(arr.remove(index));
			return result;
		}

		public virtual ElemsLinks move(int oldpos, int newpos)
		{
			ElemsLinks result = new ElemsLinks(arr.move(oldpos, newpos));
			return result;
		}

		/// <summary>
		/// Appends the other list's elements one at a time, each add yielding a new wrapper.
		/// Example: [a, b] concat [c] gives [a, b, c]; with an empty argument the loop never runs
		/// and this same instance is returned.
		/// </summary>
		public virtual ElemsLinks concat(ElemsLinks obj)
		{
			ElemsLinks result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual ElemsLink get(int ix)
		{
			ElemsLink result = (ElemsLink)arr.get(ix);
			return result;
		}

		public virtual int find(ElemsLink elem)
		{
			int result = arr.find(elem);
			return result;
		}

		/// <summary>
		/// A separator follows every element but the last, so two links print as "[x, y]" and an
		/// empty list as "[]".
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
