/*
 * Wraps an ObjectArray of ParLink values as an ordered list that is replaced rather than edited:
 * add, put, insert, remove, move and concat each return a new ParLinks built from the array the
 * ObjectArray call hands back. Lookups go straight to the array, with get casting to ParLink, and
 * equality and hashing are the wrapped array's.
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
	public class ParLinks : ImmObject
	{
		/// <summary>
		/// Shared empty instance over ObjectArray.ZERO, the array the public constructor also
		/// starts from.
		/// </summary>
		public static readonly ParLinks EMPTY = new ParLinks(ObjectArray.ZERO);
		
		private readonly ObjectArray arr;
		
		private ParLinks(ObjectArray arr)
		{
			this.arr = arr;
		}
		
		public ParLinks() : this(ObjectArray.ZERO)
		{
		}
		
		/// <summary>
		/// Dereferences obj.arr directly, so obj must not be null; Equals reaches here only after
		/// its type test succeeds.
		/// </summary>
		public virtual bool eq(ParLinks obj)
		{
			bool result = arr.Equals(obj.arr);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result = (((obj is ParLinks) && eq((ParLinks)obj))?1:0) != 0;
			return result;
		}
		
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		
		/// <summary>
		/// A null ParLink is refused here, and in put and insert, before the array sees it.
		/// </summary>
		public virtual ParLinks add(ParLink elem)
		{
			SchemaException.ensure(elem != null);
			
			ParLinks result = new ParLinks(this.arr.add(elem));
			return result;
		}
		
		public virtual ParLinks put(int i, ParLink elem)
		{
			SchemaException.ensure(elem != null);
			
			ParLinks result = new ParLinks(this.arr.put(i,elem));
			return result;
		}

		public virtual ParLinks insert(int pos, ParLink elem)
		{
			SchemaException.ensure(elem != null);
			
			ParLinks result = new ParLinks(this.arr.insert(pos,elem));
			return result;
		}

		/// <summary>
		/// Index handling for remove and move is left to ObjectArray.
		/// </summary>
		public virtual ParLinks remove(int index)
		{
			ParLinks result = new ParLinks(this.arr.remove(index));
			return result;
		}

		public virtual ParLinks move(int oldpos, int newpos)
		{
			ParLinks result = new ParLinks(this.arr.move(oldpos,newpos));
			return result;
		}
		
		/// <summary>
		/// Copies the argument's entries onto the end one by one via add. Example: [p1, p2] concat
		/// [p3] gives [p1, p2, p3]; an empty argument returns this same instance.
		/// </summary>
		public virtual ParLinks concat(ParLinks obj)
		{
			ParLinks result = this;
			for (int i = 0; i < obj.size(); i++)
			{ result = result.add(obj.get(i)); }
			return result;
		}
		
		public virtual ParLink get(int ix)
		{
			ParLink result = (ParLink)this.arr.get(ix);
			return result;
		}
		
		public virtual int find(ParLink elem)
		{
			int result = this.arr.find(elem);
			return result;
		}
		
		/// <summary>
		/// Writes ", " after every element except the last, so one element prints as "[x]" and none
		/// as "[]".
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer s = new java.lang.StringBuffer();
			s.append("[");
			for (int i = 0; i < this.size(); i++)
			{
				s.append((object)this.get(i));
				if (i < this.size()-1)
				{
					s.append(", ");
				}
			}
			s.append("]");
			System.String result = s.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			int result = this.arr.GetHashCode();
			return result;
		}
	}
}
