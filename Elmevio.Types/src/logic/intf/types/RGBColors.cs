using java.lang;
using elmevio.reportschema.document;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.datatypes;
using elmevio.logic.intf;
using java.util;
using System.Runtime.CompilerServices;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

namespace elmevio.logic.intf.types
{
	/// <summary>A list of <code>RGBColor</code>s.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RGBColors : ImmObject
	{
		/// <summary>The empty sequence.</summary>
		public static readonly RGBColors EMPTY = new RGBColors();

		/// <summary>
		/// The field is readonly. Every modifier wraps the array returned by the ObjectArray
		/// operation in a new RGBColors, and this instance keeps its own array.
		/// </summary>
		private readonly ObjectArray arr;

		/// <summary>Constructor.</summary>
		private RGBColors(ObjectArray arr)
		{
			this.arr = arr;
		}

		/// <summary>Create an empty sequence.</summary>
		public RGBColors() : this(ObjectArray.ZERO)
		{
		}

		public virtual System.Boolean eq(RGBColors obj)
		{
			// Equality and hashing are both delegated to the backing array, which keeps them
			// consistent with each other.
			System.Boolean res = ((System.Object) arr).Equals(obj.arr);
			return res;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			System.Boolean res = (obj is RGBColors) && eq((RGBColors) obj);
			return res;
		}

		/// <summary>Get the size.</summary>
		public virtual int size()
		{
			int res = arr.size();
			return res;
		}

		/// <summary>Add a new last element.</summary>
		public virtual RGBColors add(RGBColor elem)
		{
			// add, put and insert all refuse null, so elements only ever enter the list as
			// non-null RGBColor values.
			SchemaException.ensure(!(((object) elem) == null));
			RGBColors res = new RGBColors(arr.add(elem));
			return res;
		}

		/// <summary>Replace an element.</summary>
		public virtual RGBColors put(int i, RGBColor elem)
		{
			SchemaException.ensure(!(((object) elem) == null));
			RGBColors res = new RGBColors(arr.put(i, elem));
			return res;
		}

		/// <summary>Insert a new element before the given position.</summary>
		public virtual RGBColors insert(int pos, RGBColor elem)
		{
			SchemaException.ensure(!(((object) elem) == null));
			RGBColors res = new RGBColors(arr.insert(pos, elem));
			return res;
		}

		/// <summary>Delete an element.</summary>
		public virtual RGBColors remove(int index)
		{
			RGBColors res = new RGBColors(arr.remove(index));
			return res;
		}

		/// <summary>Move an element from one position to another.</summary>
		public virtual RGBColors move(int oldpos, int newpos)
		{
			RGBColors res = new RGBColors(arr.move(oldpos, newpos));
			return res;
		}

		/// <summary>Concatenate one sequence to another.</summary>
		public virtual RGBColors concat(RGBColors obj)
		{
			// Elements are appended one at a time, which builds a new list for each element. With
			// an empty obj the result is this same instance.
			RGBColors tmp = this;
			for (int i = 0; i < obj.size(); i++)
			{
				tmp = tmp.add(obj.get(i));
			}
			return tmp;
		}

		/// <summary>Get the element at the given index.</summary>
		public virtual RGBColor get(int ix)
		{
			RGBColor res = (RGBColor) arr.get(ix);
			return res;
		}

		/// <summary>Find the position of a specific element.</summary>
		public virtual int find(RGBColor elem)
		{
			int res = arr.find(elem);
			return res;
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// Separators go only between elements: an empty list prints "[]", and two colours
			// print "[{r=..}, {r=..}]".
			for (int i = 0; i < size(); i++)
			{
				buf.append(get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			string res = buf.ToString();
			return res;
		}

		/// <summary>Implementation of <code>hashCode</code> for immutable structural
		/// data, taken from the underlying sequence.
		/// </summary>
		public override int GetHashCode()
		{
			int res = arr.GetHashCode();
			return res;
		}

		/// <summary>Shallow copying.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy shares the backing array, which only matters if that array were
			// ever changed in place.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
